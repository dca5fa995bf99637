// Stand-in for the broker's quote server: securities, quote rights, the server clock and
// candle history, quotes and reference lists, all read from the data folder (see README: securities.csv,
// rights.csv, clock.csv, candles/<symbol>.csv, minutes/<symbol>.csv, information/<name>.csv).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Stubs
{
    public static class QuoteServer
    {
        /// <summary>securities.csv: one row a security with its kind, market, group and last quote.</summary>
        public static DataTable Securities() => DataFolder.Read("securities");

        /// <summary>rights.csv (Market,Right): the quote rights per market number, 0 where not listed.</summary>
        public static int[] UserRights()
        {
            var rights = new int[10];
            foreach (DataRow row in DataFolder.Read("rights").Rows)
                if (int.TryParse((string)row["Market"], out var market) && market >= 0 && market < rights.Length)
                    rights[market] = int.Parse((string)row["Right"]);
            return rights;
        }

        /// <summary>How far the server's clock is from this machine's: clock.csv (Time, as HH:mm:ss) sets it, else none.</summary>
        public static TimeSpan ClockOffset
        {
            get
            {
                if (clockOffset == null || clockFolder != DataFolder.Path)
                {
                    clockFolder = DataFolder.Path;
                    var table = DataFolder.Read("clock");
                    clockOffset = table.Rows.Count == 0 ? TimeSpan.Zero
                        : DateTime.Today + TimeSpan.Parse((string)table.Rows[0]["Time"], CultureInfo.InvariantCulture) - DateTime.Now;
                }
                return clockOffset.Value;
            }
        }
        static TimeSpan? clockOffset;
        static string clockFolder;

        /// <summary>candles/&lt;symbol&gt;.csv (Date,Open,High,Low,Close,Lots,Amount,OI): a security's daily bars, oldest first.</summary>
        public static DataTable Candles(string symbol) => DataFolder.Read(System.IO.Path.Combine("candles", symbol));

        /// <summary>minutes/&lt;symbol&gt;.csv (Time,Open,High,Low,Close,Volume): a security's minute bars, oldest first.</summary>
        public static DataTable Minutes(string symbol) => DataFolder.Read(System.IO.Path.Combine("minutes", symbol));

        /// <summary>The last quote of each of the securities: their rows of securities.csv as it is now.</summary>
        public static DataTable Quotes(IEnumerable<string> symbols)
        {
            var wanted = new HashSet<string>(symbols);
            var table = Securities();
            foreach (var row in table.Rows.Cast<DataRow>().Where(r => !wanted.Contains((string)r["Symbol"])).ToList())
                table.Rows.Remove(row);
            return table;
        }

        /// <summary>information/&lt;name&gt;.csv: a reference list, one line a row with its cells joined by commas (G.TW: ID,Name,Kind,…,Symbols with ';' between symbols).</summary>
        public static List<string> Information(string name) =>
            DataFolder.Read(System.IO.Path.Combine("information", name)).Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)).ToList();
    }
}
