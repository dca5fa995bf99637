using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace YES.Data
{
    /// <summary>A security's market; the futures market (AFT002) and the foreign one (YDE) go under other names too.</summary>
    public enum MarketType { SEC001, SEC006, AFT002, YDE, Portfolio, Index, Stock, Option, Futures = AFT002, Foreign = YDE }

    /// <summary>A market's groups; the TAIEX futures (TXF) and their options (STD_TXO) go under other names too, IDX_T2 is the mini-TAIEX.</summary>
    public enum GroupType { None, TXF, MXF, EXF, FXF, XIF, GTF, STD_TXO, INDEX_FUTURE = TXF, IDX_T = TXF, IDX_T2 = MXF, OPT_ON_TAIEX_FUTURE = STD_TXO }

    public enum DataType { Quote }

    public enum OptionType { Call, Put }

    public static class MarketDefine
    {
        /// <summary>How many watch lists (自選股) the profile keeps.</summary>
        public const int PortfolioLoadGroupCount = 12;
    }

    /// <summary>The securities of the market and the user's quote rights, as the quote server gives them.</summary>
    public class MarketData
    {
        public static MarketData Instance { get; private set; } = new MarketData();

        readonly Dictionary<string, SECItem> items = new Dictionary<string, SECItem>();

        /// <summary>Quote rights per market (1 HK, 3 US, 4 Shanghai, 5 Japan, 6 Korea, 9 Shenzhen).</summary>
        public int[] UserRights = new int[10];

        public IEnumerable<SECItem> Items => items.Values;

        public SECItem this[string symbol] => symbol != null && items.TryGetValue(symbol, out var item) ? item : null;

        /// <summary>A market's group by symbol, as the old list API gives it.</summary>
        public SortedList GetListOld(MarketType market, GroupType group)
        {
            var list = new SortedList();
            foreach (var item in items.Values.Where(i => i.Market == market && i.Group == group))
                list[item.Symbol] = item;
            return list;
        }

        /// <summary>Loads the securities and rights from the quote server.</summary>
        public static void Load()
        {
            var data = new MarketData();
            foreach (DataRow row in Stubs.QuoteServer.Securities().Rows)
            {
                var item = Create(row);
                data.items[item.Symbol] = item;
            }
            data.UserRights = Stubs.QuoteServer.UserRights();
            Instance = data;
        }

        /// <summary>Takes the quote the quote server sends for a security.</summary>
        internal static void Quote(SECItem item, DataRow row)
        {
            var quote = Create(row);
            item.Reference = quote.Reference;
            item.Price = quote.Price;
            item.Open = quote.Open;
            item.High = quote.High;
            item.Low = quote.Low;
            item.BidPrice = quote.BidPrice;
            item.AskPrice = quote.AskPrice;
            item.CumulativeVolume = quote.CumulativeVolume;
            if (item is SECOption option && quote is SECOption sent)
                option.Delta = sent.Delta;
        }

        static SECItem Create(DataRow row)
        {
            string text(string column) => Stubs.DataFolder.Text(row, column);
            double number(string column) => double.TryParse(text(column), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : double.NaN;
            int whole(string column, int empty) => int.TryParse(text(column), out var value) ? value : empty;
            T kind<T>(string column, T empty) where T : struct => Enum.TryParse(text(column), out T value) ? value : empty;

            SECItem item;
            switch (text("Kind"))
            {
                case "Index": item = new SECIndex(); break;
                case "Future": item = new SECFuture { Expire = DateTime.TryParseExact(text("Expire"), "yyyyMMdd", null, DateTimeStyles.None, out var expire) ? expire : DateTime.MaxValue }; break;
                case "Option": item = new SECOption { OrderContract = text("Contract"), OptionType = kind("OptionType", OptionType.Call), ExecutePrice = number("ExecutePrice"), Delta = number("Delta") }; break;
                default: item = new SECTW(); break;
            }
            if (item is SECDerivative derivative)
            {
                derivative.Commodity = text("Commodity");
                derivative.Contract = text("Contract");
                derivative.PointValue = whole("PointValue", 1);
                derivative.Margin = double.IsNaN(number("Margin")) ? 0 : number("Margin");
                derivative.Underlying = text("Underlying");
            }
            item.Symbol = text("Symbol");
            item.Name = text("Name");
            item.Market = kind("Market", MarketType.SEC001);
            item.Group = kind("Group", GroupType.None);
            item.ShowPrice = whole("ShowPrice", 2);
            item.LotShares = whole("LotShares", 1);
            item.Date = whole("Date", 0);
            item.Reference = number("Reference");
            item.Price = number("Price");
            item.Open = number("Open");
            item.High = number("High");
            item.Low = number("Low");
            item.BidPrice = number("BidPrice");
            item.AskPrice = number("AskPrice");
            item.CumulativeVolume = double.IsNaN(number("Volume")) ? 0 : number("Volume");
            return item;
        }
    }
}
