/*
 * Declares the order centre and a set of empty BaseForm windows that are known only by their
 * Description captions. The order centre reacts to ActionEvent signals. An AddOrder signal
 * carrying an OrderListObject goes to the inherited box list, which uses the box's chosen account
 * when the order has none. A NewQuote signal carrying a SECItem becomes Current, and its symbol is
 * added to the title.
 */
using System.ComponentModel;
using YES.Data;
using YES.Flow;
using YES.Trade;

namespace YES.Modules.YESWIN.Order
{
    /// <summary>下單中心: the strategy platform's orders (AddOrder), listed as the order box lists them, and the security they name (NewQuote).</summary>
    [Description("下單中心")]
    public class FormOrder : FormOrderBox
    {
        public FormOrder()
        {
            ActionEvent += e =>
            {
                // A signal of another kind, or one whose Source is not of the expected type, is
                // ignored.
                if (e.Action == ActionSignals.AddOrder && e.Source is OrderListObject order)
                    ADD_c1PreOrderBox(order);
                else if (e.Action == ActionSignals.NewQuote && e.Source is SECItem item)
                {
                    Current = item;
                    Text = Title(GetType()) + " - " + item.Symbol;
                }
            };
        }
    }

    [Description("下單小子")]
    public class FormOrderBoy : BaseForm
    {
    }

    [Description("期選下單")]
    public class FormOrderBoy2 : BaseForm
    {
    }

    [Description("下單快手")]
    public class FormOrderBaron : BaseForm
    {
    }

    [Description("帳務查詢")]
    public class BookForm : BaseForm
    {
    }

    [Description("證券-銀行餘額/資金管理帳戶")]
    public class BankBrowser : BaseForm
    {
    }

    [Description("損益試算")]
    public class Portfolio : BaseForm
    {
    }

    [Description("承銷申購/競拍")]
    public class Subscribe : BaseForm
    {
    }

    [Description("盤中零股")]
    public class FormOrderForOdd : BaseForm
    {
    }
}
