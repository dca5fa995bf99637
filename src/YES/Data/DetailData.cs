using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace YES.Data
{
    /// <summary>A security's live detail as the quote server gives it: the minute bars of its trading day.</summary>
    public static class DetailData
    {
        public static DetailItem Get(SECItem item) => new DetailItem(item);
    }

    public class DetailItem
    {
        public SECItem Owner { get; }

        /// <summary>The one-minute bars of the owner's trading day (its Date), by time.</summary>
        public MinuteCandles CandleDataMinute1 { get; } = new MinuteCandles();

        public DetailItem(SECItem owner)
        {
            Owner = owner;
            var scale = Math.Pow(10, owner.ShowPrice);
            foreach (DataRow row in Stubs.QuoteServer.Minutes(owner.Symbol).Rows)
            {
                int raw(string column) => decimal.TryParse(row[column] as string, NumberStyles.Float, CultureInfo.InvariantCulture, out var price) ? (int)Math.Round((double)price * scale) : int.MinValue;
                var time = DateTime.Parse((string)row["Time"], CultureInfo.InvariantCulture);
                if (owner.Date > 0 && time.Date == Obbera.Helper.Utility.GetDateTimeFromObberaDate(owner.Date))
                    CandleDataMinute1[time] = new MinuteCandle { Time = time, Open = raw("Open"), High = raw("High"), Low = raw("Low"), Close = raw("Close"),
                        Volume = int.TryParse(row["Volume"] as string, out var volume) ? volume : 0 };
            }
        }
    }

    /// <summary>One minute of trading in raw prices (see SECItem.PriceDouble); a Close of int.MinValue marks a minute without trades.</summary>
    public class MinuteCandle
    {
        public DateTime Time;
        public int Open, High, Low, Close, Volume;
    }

    public class MinuteCandles : SortedList<DateTime, MinuteCandle>
    {
        public DateTime MinTime => Keys[0];
        public DateTime MaxTime => Keys[Count - 1];
    }
}
