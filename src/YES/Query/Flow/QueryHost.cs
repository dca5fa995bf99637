/*
 * Reads a security's bars from the quote server's day or minute table and rolls them up into week,
 * month or n-minute bars. AddQuery runs the load on a thread-pool thread and then raises
 * ProgressChanged and Completed, in that order, on that same thread. GetCandleData runs the same
 * load on the caller's thread and returns the bars. QueryDataItem names a query and gives it a
 * text key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using Obbera.Helper;
using YES.Data;

namespace YES.Query.Flow
{
    public enum ClientQueryCandleEnum { USE_AUTO }

    public enum IntervalType { Day, Week, Month, Minute }

    /// <summary>A query of a security's candle history at an interval of n days, weeks, months or minutes.</summary>
    public class QueryDataItem
    {
        public SECItem Item;
        public IntervalType Interval;
        public int Count;

        public QueryDataItem(SECItem item, ClientQueryCandleEnum mode, IntervalType interval, int count)
        {
            Item = item;
            Interval = interval;
            Count = count;
        }

        /// <summary>
        /// For example, symbol 2330 with Minute and 5 gives "2330|Minute|5".
        /// </summary>
        public string Key => Item.Symbol + "|" + Interval + "|" + Count;
    }

    public class QueryProgressChangedEventArgs : EventArgs
    {
        public QueryDataItem Item;
    }

    public class QueryCompletedEventArgs : EventArgs
    {
        public QueryDataItem Item;
        public bool Result;
    }

    /// <summary>Fetches candle history from the quote server in the background.</summary>
    public static class QueryHost
    {
        public static event Action<QueryProgressChangedEventArgs> ProgressChanged;
        public static event Action<QueryCompletedEventArgs> Completed;

        /// <summary>
        /// Handlers run on the pool thread, so one that touches WinForms controls has to marshal
        /// through Invoke.
        /// </summary>
        public static void AddQuery(QueryDataItem item) => ThreadPool.QueueUserWorkItem(s =>
        {
            var data = Load(item);
            ProgressChanged?.Invoke(new QueryProgressChangedEventArgs { Item = item });
            // Result is false when the load found no bars.
            Completed?.Invoke(new QueryCompletedEventArgs { Item = item, Result = data.Count > 0 });
        });

        /// <summary>The history of a query, oldest first, fetched now.</summary>
        public static IEnumerable<CandleItem> GetCandleData(QueryDataItem item, bool reload) => Load(item);

        static List<CandleItem> Load(QueryDataItem query)
        {
            var minute = query.Interval == IntervalType.Minute;
            // Only Minute reads the minute table; Day, Week and Month all start from the candle
            // table.
            var table = minute ? Stubs.QuoteServer.Minutes(query.Item.Symbol) : Stubs.QuoteServer.Candles(query.Item.Symbol);
            // A minute without trades (no Close) is left out, as DetailData has it.
            var bars = table.Rows.Cast<DataRow>().Where(r => !minute || decimal.TryParse(r["Close"] as string, NumberStyles.Float, CultureInfo.InvariantCulture, out _)).Select(Bar).ToList();
            // For an index, the minute volume moves to Amount times ten and Lots becomes zero:
            // Lots 350 gives Amount 3500 and Lots 0.
            if (minute && query.Item is SECIndex)
                bars.ForEach(b => { b.Amount = b.Lots * 10; b.Lots = 0; });
            Func<CandleItem, DateTime> period;
            switch (query.Interval)
            {
                // Weeks start on Monday. Sunday (0) steps back (0+6)%7 = 6 days, and Wednesday (3)
                // steps back 2 days.
                case IntervalType.Week: period = b => b.Time.Date.AddDays(-(((int)b.Time.DayOfWeek + 6) % 7)); break;
                case IntervalType.Month: period = b => new DateTime(b.Time.Year, b.Time.Month, 1); break;
                // Minutes since midnight are floored to a multiple of Count. With Count 5, 09:07
                // is 547 minutes, which floors to 545, so the bar falls in the 09:05 group.
                case IntervalType.Minute: period = b => b.Time.Date.AddMinutes(Math.Floor((b.Time - b.Time.Date).TotalMinutes / query.Count) * query.Count); break;
                // Day bars come back unmerged, so Count only affects Minute queries.
                default: return bars;
            }
            // Each group keeps the first Open, the highest High, the lowest Low, and the last
            // Close, EndTime and OI, with Lots and Amount summed. GroupBy keeps the source order,
            // so this relies on rows arriving oldest first. The start time is the period key for
            // minutes but the first bar's own time for weeks and months.
            return bars.GroupBy(period).Select(g => new CandleItem(minute ? g.Key : g.First().Time, g.Last().EndTime, g.First().Open, g.Max(b => b.High), g.Min(b => b.Low),
                g.Last().Close, g.Sum(b => b.Lots), g.Sum(b => b.Amount), g.Last().OI)).ToList();
        }

        static CandleItem Bar(DataRow row)
        {
            string text(string column) => Stubs.DataFolder.Text(row, column);
            decimal number(string column) => Strings.GetDecimal(text(column), 0);
            // Uses the Date column when the table has one, otherwise Time, and parses it with the
            // invariant culture. A value that does not parse throws FormatException.
            var time = DateTime.Parse(text(row.Table.Columns.Contains("Date") ? "Date" : "Time"), CultureInfo.InvariantCulture);
            // Volume is taken from Volume when that column exists, otherwise from Lots. The casts
            // to long and int truncate toward zero.
            return new CandleItem(time, time, number("Open"), number("High"), number("Low"), number("Close"),
                (long)number(row.Table.Columns.Contains("Volume") ? "Volume" : "Lots"), (long)number("Amount"), (int)number("OI"));
        }
    }
}
