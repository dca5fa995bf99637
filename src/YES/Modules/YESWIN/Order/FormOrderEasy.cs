using System.ComponentModel;
using System.Windows.Forms;
using YES.Data;

namespace YES.Modules.YESWIN.Order
{
    /// <summary>證券閃電快手: the quick-order window, opened only after its notice and signature.</summary>
    [Description("證券閃電快手")]
    public class FormOrderEasy : Form
    {
        public Form ownerForm;

        public FormOrderEasy()
        {
            Text = BaseForm.Title(GetType());
        }
    }

    [Description("證券閃電快手VIP")]
    public class FormOrderEasyOVIP : FormOrderEasy
    {
    }

    [Description("閃電快手VIP")]
    public class FormOrderEasyVIP : FormOrderEasy
    {
        public enum TradeType { Buy, Sell }

        /// <summary>Primes the window with a security, a side and a quantity.</summary>
        public void SetVolume(SECItem item, TradeType type, int volume) =>
            Text = BaseForm.Title(GetType()) + " - " + item.Symbol + " " + type + " " + volume;

        /// <summary>Shows the window's start-up hint.</summary>
        public void Process啟用提示訊息()
        {
        }
    }

    [Description("閃電快手VIP(V2)")]
    public class FormOrderEasyMutiVIP : FormOrderEasy
    {
        public static int FormOrderEasyMutiVIPInstanceCount;

        public class FormOrderEasyMutiVIPRecordCount
        {
            /// <summary>How many of these windows the user had open.</summary>
            public int Count;
        }

        public bool DarkMode { get; set; }

        public FormOrderEasyMutiVIP(bool restore)
        {
        }

        public void SetQuteBinding(SECItem item, MarketType market) => Text = BaseForm.Title(GetType()) + " - " + item.Symbol;

        public void Process啟用提示訊息()
        {
        }
    }

    /// <summary>現股當沖策略贏家: reached only through its menu item, after approval.</summary>
    [Description("現股當沖策略贏家")]
    public class FormOrderDayTrading : BaseForm
    {
        internal FormOrderDayTrading()
        {
        }
    }
}
