/*
 * Declares the real-time quote and chart windows. Each is an empty BaseForm labelled by its
 * Description, so each can be opened from 開啟新功能.
 */
using System.ComponentModel;

namespace YES.Modules.Common.Realtime
{
    [Description("報價表")]
    public class QuoteTable : BaseForm
    {
    }

    [Description("指數走勢圖")]
    public class RealtimeMarketChart : BaseForm
    {
    }

    [Description("即時走勢圖")]
    public class RealtimeChart : BaseForm
    {
    }

    [Description("分時價量表")]
    public class TickPages : BaseForm
    {
    }

    [Description("漲跌家數")]
    public class CeilFloorTable : BaseForm
    {
    }

    [Description("比較分析")]
    public class IndexBar : BaseForm
    {
    }

    [Description("市場概況")]
    public class MarketOverview : BaseForm
    {
    }

    [Description("江波圖")]
    public class WaveChart : BaseForm
    {
    }

    [Description("即時新聞")]
    public class NewsPages : BaseForm
    {
        /// <summary>
        /// The only command value the news window declares.
        /// </summary>
        public enum InvokeItem { Show }
    }
}
