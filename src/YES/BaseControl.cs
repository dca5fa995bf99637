using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using YES.Data;
using YES.Flow;
using YES.Forms;

namespace YES
{
    /// <summary>A function panel inside a window: it shows a security and takes the program's signals and its subscribed quotes.</summary>
    public class BaseControl : UserControl
    {
        public event ActionEventDelegate ActionEvent;
        public event QuoteEventDelegate QuoteEvent;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SECItem Current { get; set; }

        public FormMain GetFormMain() => Application.OpenForms.OfType<FormMain>().FirstOrDefault();

        /// <summary>The controls of a kind inside a control, at any depth.</summary>
        internal static IEnumerable<T> Within<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T control)
                    yield return control;
                foreach (var inner in Within<T>(child))
                    yield return inner;
            }
        }

        internal void RaiseAction(ActionSignal signal) => ActionEvent?.Invoke(signal);

        internal void RaiseQuote(QuoteSignal signal) => QuoteEvent?.Invoke(signal);

        /// <summary>Mono moves a panel that scales its own children without sizing it when its window scales; .NET sizes it too.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) =>
            base.ScaleControl(factor, specified == BoundsSpecified.Location && AutoScaleMode != AutoScaleMode.Inherit ? BoundsSpecified.All : specified);
    }
}
