/*
 * A mutable bar record whose constructor fills all nine properties in order, with the last
 * argument, position, going to OI. QueryHost builds one bar per table row with Time equal to
 * EndTime, then merges groups of bars into new ones for longer periods.
 */
using System;

namespace YES.Query.Flow
{
    /// <summary>One bar of a security's history: its period, prices, lots, amount and open interest.</summary>
    public class CandleItem
    {
        public DateTime Time { get; set; }
        public DateTime EndTime { get; set; }
        public decimal Open { get; set; }
        public decimal High { get; set; }
        public decimal Low { get; set; }
        public decimal Close { get; set; }
        public long Lots { get; set; }
        public long Amount { get; set; }
        public int OI { get; set; }

        public CandleItem(DateTime time, DateTime endTime, decimal open, decimal high, decimal low, decimal close, long lots, long amount, int position)
        {
            Time = time;
            EndTime = endTime;
            Open = open;
            High = high;
            Low = low;
            Close = close;
            Lots = lots;
            Amount = amount;
            OI = position;
        }
    }
}
