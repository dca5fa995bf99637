/*
 * Declares three plain windows whose captions come from BaseForm.Title for their own type. Two
 * open themselves through a static Show that hides Form.Show, and the bank window clears the
 * static Instance when it closes.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace YES.Modules.YESWIN.FlashorderVIP
{
    [Description("帳務")]
    public class BookFormMutiVIP : Form
    {
        /// <summary>
        /// The cast to Form makes this call Form's instance Show, so the static Show does not call
        /// itself.
        /// </summary>
        public static new void Show() => ((Form)new BookFormMutiVIP { Text = BaseForm.Title(typeof(BookFormMutiVIP)) }).Show();
    }

    [Description("回報")]
    public class FormOrderEasyBox : Form
    {
        public static new void Show() => ((Form)new FormOrderEasyBox { Text = BaseForm.Title(typeof(FormOrderEasyBox)) }).Show();
    }

    /// <summary>銀行: one window at a time for an account.</summary>
    [Description("銀行")]
    public class BankBrowserMutiVIP : Form
    {
        public static BankBrowserMutiVIP Instance { get; set; }

        public BankBrowserMutiVIP(string account)
        {
            Text = BaseForm.Title(GetType()) + " - " + account;
            FormClosed += (s, e) => Instance = null;
        }
    }
}
