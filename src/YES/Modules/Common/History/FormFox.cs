/*
 * Declares the advanced chart window. Run opens or brings forward its single instance through the
 * first open main window, and throws if no main window is open.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using YES.Forms;

namespace YES.Modules.Common.History
{
    [Description("進階版_V5.2")]
    public class FormFox : BaseForm
    {
        /// <summary>Opens the advanced chart window.</summary>
        public static void Run(bool show, object sender) =>
            Application.OpenForms.OfType<FormMain>().First().GetBaseForm(typeof(FormFox));
    }
}
