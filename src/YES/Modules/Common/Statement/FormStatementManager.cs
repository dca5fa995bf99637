/*
 * Declares the statement reader, a plain Form rather than a BaseForm, that records itself in a
 * static Instance while it is open. It also declares the electronic consent window, which Operator
 * opens and passes the uid to through DoCommand.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using YES.Forms;

namespace YES.Modules.Common.Statement
{
    /// <summary>讀取對帳單（歷史）: one window at a time.</summary>
    [Description("讀取對帳單（歷史）")]
    public class FormStatementManager : Form
    {
        public static FormStatementManager Instance { get; private set; }

        public FormStatementManager()
        {
            Text = BaseForm.Title(GetType());
            // The newest instance replaces any earlier one.
            Instance = this;
            // Closing any instance clears Instance, even if a newer one is still open.
            FormClosed += (s, e) => Instance = null;
        }
    }

    [Description("簽署電子同意書")]
    public class FormElectronicDocument : BaseForm
    {
    }

    public static class Operator
    {
        /// <summary>Opens the customer's electronic consent signing window.</summary>
        public static void OpenElectronicDocumentStatus(string uid) =>
            Application.OpenForms.OfType<FormMain>().First().GetBaseForm(typeof(FormElectronicDocument)).DoCommand(uid);
    }
}
