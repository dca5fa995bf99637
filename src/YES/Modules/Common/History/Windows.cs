/*
 * Declares the history and browser windows. Each is a BaseForm with a parameterless constructor,
 * so 開啟新功能 lists it, and its Description gives the caption.
 */
using System.ComponentModel;

namespace YES.Modules.Common.History
{
    [Description("證券-借貸未實損")]
    public class DebitCreditBrowser : BaseForm
    {
    }

    [Description("資訊瀏覽器")]
    public class Browser : BaseForm
    {
    }

    [Description("簽署信用增補契約")]
    public class CreditBrowser : BaseForm
    {
    }

    [Description("訂閱電子月對帳單")]
    public class StamentBrowser : BaseForm
    {
    }

    [Description("歷史線圖速覽")]
    public class CandleChartExpress : BaseForm
    {
    }

    [Description("網頁盤後版")]
    public class CandleChartWeb : BaseForm
    {
    }

    [Description("網頁即時版")]
    public class CandleChartWebRealtime : BaseForm
    {
    }
}
