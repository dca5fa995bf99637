/*
 * Shows a label and a drop-down of the futures accounts, with the first one chosen. GetAccountData
 * returns the chosen account for the strategy's orders.
 */
using System.Drawing;
using System.Windows.Forms;
using YES.Modules.Common;
using YES.Trade;

namespace YES.Modules.FASTWIN.UserControls
{
    /// <summary>The strategy window's order bar: the futures account its orders go to.</summary>
    public class Bar : BaseControl
    {
        readonly AccountOrder accountFuture = new AccountOrder { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 8), Width = 220 };

        public Bar()
        {
            Controls.Add(new Label { Text = "期貨帳號", Location = new Point(8, 12), AutoSize = true });
            Controls.Add(accountFuture);
            // Market "2" lists the futures accounts; when there is none, nothing is chosen.
            accountFuture.ChangeMarket("2");
        }

        /// <summary>
        /// Returns null when no account is chosen.
        /// </summary>
        public AccountData GetAccountData() => accountFuture.account;
    }
}
