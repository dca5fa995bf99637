using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using YES.Flow;

namespace YES.Data
{
    /// <summary>A security's live detail as the quote server gives it: the minute bars of its trading day, one detail a security.</summary>
    public static class DetailData
    {
        static readonly Dictionary<SECItem, DetailItem> items = new Dictionary<SECItem, DetailItem>();

        public static DetailItem Get(SECItem item)
        {
            if (!items.TryGetValue(item, out var detail))
                items[item] = detail = new DetailItem(item);
            return detail;
        }
    }

    /// <summary>
    /// Follows its owner's quotes (Subscriber): on each quote it reads the minute bars again and raises TickDataOnly
    /// for the owner, then CandleDataUpdated when the minute bars changed (Manager.RaiseData).
    /// </summary>
    public class DetailItem
    {
        public SECItem Owner { get; }

        /// <summary>The one-minute bars of the owner's trading day (its Date), by time.</summary>
        public MinuteCandles CandleDataMinute1 { get; private set; } = new MinuteCandles();

        public DetailItem(SECItem owner)
        {
            Owner = owner;
            Read();
            Subscriber.Subscribe(owner, DataType.Quote, this);
            Manager.ActionEvent += e =>
            {
                if (e.Action != ActionSignals.ValueChanged || !(e.Source is List<SECItem> quoted && quoted.Contains(owner)))
                    return;
                var changed = Read();
                Manager.RaiseData(new DataSignal { Data = DataSignals.TickDataOnly, Source = owner });
                if (changed)
                    Manager.RaiseData(new DataSignal { Data = DataSignals.CandleDataUpdated, Source = owner });
            };
        }

        /// <summary>Reads the minute bars from the quote server; tells whether they changed.</summary>
        bool Read()
        {
            var minutes = new MinuteCandles();
            var scale = Math.Pow(10, Owner.ShowPrice);
            foreach (DataRow row in Stubs.QuoteServer.Minutes(Owner.Symbol).Rows)
            {
                int raw(string column) => decimal.TryParse(row[column] as string, NumberStyles.Float, CultureInfo.InvariantCulture, out var price) ? (int)Math.Round((double)price * scale) : int.MinValue;
                var time = DateTime.Parse((string)row["Time"], CultureInfo.InvariantCulture);
                if (Owner.Date > 0 && time.Date == Obbera.Helper.Utility.GetDateTimeFromObberaDate(Owner.Date))
                    minutes[time] = new MinuteCandle { Time = time, Open = raw("Open"), High = raw("High"), Low = raw("Low"), Close = raw("Close"),
                        Volume = int.TryParse(row["Volume"] as string, out var volume) ? volume : 0 };
            }
            var changed = !minutes.Values.SequenceEqual(CandleDataMinute1.Values);
            CandleDataMinute1 = minutes;
            return changed;
        }
    }

    /// <summary>One minute of trading in raw prices (see SECItem.PriceDouble); a Close of int.MinValue marks a minute without trades.</summary>
    public struct MinuteCandle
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
