using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using YES.ConfigureStyle;
using YES.Data;
using YES.Flow;

namespace YES
{
    /// <summary>Every function window's base: titled by its [Description] or type name, it takes the program's signals and commands.</summary>
    public class BaseForm : Form
    {
        public event ActionEventDelegate ActionEvent;
        public event DataEventDelegate DataEvent;

        /// <summary>The security the window shows.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SECItem Current { get; set; }

        public BaseForm()
        {
            Text = Title(GetType());
        }

        public static string Title(Type type) =>
            type.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault()?.Description ?? type.Name;

        /// <summary>Takes a command from a menu: a caption, tag, page number or "market;item" text; the window shows which.</summary>
        public virtual void DoCommand(object command)
        {
            Text = Title(GetType()) + " - " + command;
        }

        internal void RaiseAction(ActionSignal signal)
        {
            ActionEvent?.Invoke(signal);
            foreach (var control in BaseControl.Within<BaseControl>(this))
                control.RaiseAction(signal);
        }

        internal void RaiseData(DataSignal signal) => DataEvent?.Invoke(signal);

        /// <summary>
        /// Mono's DataGridView sizes columns by their cells while binding adds them one by one, before the new-row
        /// placeholder has a cell for each, and throws; nor does it size them again when a cell changes. Under Mono
        /// the grids of the window size their columns by cells once the binding is complete and on each change.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (Type.GetType("Mono.Runtime") != null)
                foreach (var grid in BaseControl.Within<DataGridView>(this).Where(g => g.AutoSizeColumnsMode.ToString().Contains("Cells")))
                {
                    var mode = (DataGridViewAutoSizeColumnMode)grid.AutoSizeColumnsMode;
                    grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                    grid.DataBindingComplete += (s, a) => { foreach (DataGridViewColumn column in grid.Columns) column.AutoSizeMode = mode; };
                    grid.CellValueChanged += (s, a) => grid.AutoResizeColumn(a.ColumnIndex, mode);
                }
            ConfigureAttribute.Restore(this);
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            ConfigureAttribute.Store(this);
            base.OnFormClosing(e);
        }
    }
}
