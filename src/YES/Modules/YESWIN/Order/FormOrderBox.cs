using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using YES.Modules.Common;
using YES.Trade;

namespace YES.Modules.YESWIN.Order
{
    /// <summary>下單匣: the orders put in the box, listed under their own account, or the one chosen above them where they have none.</summary>
    [Description("下單匣")]
    public class FormOrderBox : BaseForm
    {
        public AccountOrder combox_Account = new AccountOrder { Dock = DockStyle.Top };
        readonly ListBox orders = new ListBox { Dock = DockStyle.Fill };

        public int OrderGridHeightLevel { get; set; }

        public FormOrderBox()
        {
            Controls.Add(orders);
            Controls.Add(combox_Account);
            combox_Account.Items.AddRange(AccountList.CurrentList.ToArray<object>());
        }

        public void ADD_c1PreOrderBox(OrderListObject order) =>
            orders.Items.Add(string.Format("{0} {1} {2} {3}@{4}", order.Account ?? combox_Account.account, order.BuySell, order.Symbol, order.Quantity, order.Price));
    }
}
