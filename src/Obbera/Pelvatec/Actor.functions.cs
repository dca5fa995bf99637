/*
 * Gives indicator code its vocabulary for series math. Price and volume series come from Owner by
 * type, and Time comes from a copy of Owner's time series. The remaining helpers build new
 * DataSeries from their inputs: shifts delegate to the DataSeries shift operators, elementwise
 * helpers clone or allocate a result and fill it, and the moving statistics walk the input from
 * index 0, each result depending on earlier positions. None of these helpers writes into an
 * input's data array.
 */
using System;
using YES.Pelvatec;

namespace Obbera.Pelvatec
{
    public partial class Actor
    {
        #region DataSeriesTime

        protected DataSeriesTime Time
        {
            get
            {
                // Returns a copy made by clone, so changes to the returned array do not reach
                // Owner's own time data.
                return Owner.Time.clone();
            }
        }

        #endregion DataSeriesTime

        #region DataSeries

        /// <summary>
        /// Each of these price and volume properties asks Owner for the series of the matching
        /// SeriesType on every access.
        /// </summary>
        protected DataSeries Open
        {
            get
            {
                return Owner.Get(Chart.SeriesType.Open);
            }
        }

        protected DataSeries High
        {
            get
            {
                return Owner.Get(Chart.SeriesType.High);
            }
        }

        protected DataSeries Low
        {
            get
            {
                return Owner.Get(Chart.SeriesType.Low);
            }
        }

        protected DataSeries Close
        {
            get
            {
                return Owner.Get(Chart.SeriesType.Close);
            }
        }

        protected DataSeries Volume
        {
            get
            {
                return Owner.Get(Chart.SeriesType.Volume);
            }
        }

        protected DataSeries Amount
        {
            get
            {
                return Owner.Get(Chart.SeriesType.Amount);
            }
        }

        protected DataSeries Lots
        {
            get
            {
                return Owner.Get(Chart.SeriesType.Lots);
            }
        }

        /// <summary>
        /// These aliases return exactly what Open, High, Low, Close, Volume, Amount and Lots
        /// return.
        /// </summary>
        protected DataSeries 開
        {
            get
            {
                return Open;
            }
        }

        protected DataSeries 高
        {
            get
            {
                return High;
            }
        }

        protected DataSeries 低
        {
            get
            {
                return Low;
            }
        }

        protected DataSeries 收
        {
            get
            {
                return Close;
            }
        }

        protected DataSeries 成交量
        {
            get
            {
                return Volume;
            }
        }

        protected DataSeries 成交額
        {
            get
            {
                return Amount;
            }
        }

        protected DataSeries 成交數
        {
            get
            {
                return Lots;
            }
        }

        /// <summary>
        /// advanced N period
        /// </summary>
        /// <param name="series">target DataSeries</param>
        /// <param name="period">period</param>
        protected DataSeries Forward(DataSeries series, ushort period)
        {
            // Uses the << operator. With period 1, [1,2,3] becomes [2,3,NaN], so index i sees the
            // value from i+1.
            return series << period;
        }

        /// <summary>
        /// delay N period
        /// </summary>
        /// <param name="series">target DataSeries</param>
        /// <param name="period">period</param>
        protected DataSeries Backward(DataSeries series, ushort period)
        {
            // Uses the >> operator. With period 1, [1,2,3] becomes [NaN,1,2], so index i sees the
            // value from i-1.
            return series >> period;
        }

        protected DataSeries Abs(DataSeries series)
        {
            // Works on a clone, leaving the input's values unchanged; NaN stays NaN.
            var rv = series.clone();
            for (int i = 0; i < rv.data.Length; ++i)
            {
                rv.data[i] = Math.Abs(rv.data[i]);
            }
            return rv;
        }

        protected double Abs(double value)
        {
            return Math.Abs(value);
        }

        protected DataSeries Max(DataSeries left, DataSeries right)
        {
            // The result takes the longer length (the right input's when equal), and positions
            // past the shorter input become NaN. Example: [1,5,2] and [3,4] give [3,5,NaN].
            var rv = left.data.Length > right.data.Length ? left.shallow() : right.shallow();
            var min = Math.Min(left.data.Length, right.data.Length);
            for (int i = 0; i < min; ++i)
            {
                rv.data[i] = Math.Max(left.data[i], right.data[i]);
            }

            for (int i = min; i < rv.data.Length; ++i)
            {
                rv.data[i] = double.NaN;
            }

            return rv;
        }

        protected DataSeries Max(DataSeries left, double right)
        {
            // The scalar forms clone the series and compare each value with the scalar.
            var rv = left.clone();
            for (int i = 0; i < rv.data.Length; ++i)
            {
                rv.data[i] = Math.Max(rv.data[i], right);
            }
            return rv;
        }

        protected DataSeries Max(double left, DataSeries right)
        {
            var rv = right.clone();
            for (int i = 0; i < rv.data.Length; ++i)
            {
                rv.data[i] = Math.Max(left, rv.data[i]);
            }
            return rv;
        }

        protected double Max(double left, double right)
        {
            return Math.Max(left, right);
        }

        protected DataSeries Min(DataSeries left, DataSeries right)
        {
            // Same length and NaN rules as the two-series Max, keeping the smaller value instead.
            var rv = left.data.Length > right.data.Length ? left.shallow() : right.shallow();
            var min = Math.Min(left.data.Length, right.data.Length);
            for (int i = 0; i < min; ++i)
            {
                rv.data[i] = Math.Min(left.data[i], right.data[i]);
            }

            for (int i = min; i < rv.data.Length; ++i)
            {
                rv.data[i] = double.NaN;
            }

            return rv;
        }

        protected DataSeries Min(DataSeries left, double right)
        {
            var rv = left.clone();
            for (int i = 0; i < rv.data.Length; ++i)
            {
                rv.data[i] = Math.Min(rv.data[i], right);
            }
            return rv;
        }

        protected DataSeries Min(double left, DataSeries right)
        {
            var rv = right.clone();
            for (int i = 0; i < rv.data.Length; ++i)
            {
                rv.data[i] = Math.Min(left, rv.data[i]);
            }
            return rv;
        }

        protected double Min(double left, double right)
        {
            return Math.Min(left, right);
        }

        /// <summary>
        /// Simple moving average with a running sum: the value leaving the window (index i-period)
        /// is subtracted before the new one is added, and the first period-1 results are NaN.
        /// Example with period 3 over [1,2,3,4]: sums 1 and 3 are built silently, index 2 gives
        /// 6/3=2, and index 3 drops 1 and adds 4 for 9/3=3.
        /// </summary>
        protected DataSeries MA(DataSeries series, int period)
        {
            // An empty input is returned as is, not copied.
            if (series.data.Length == 0) { return series; }
            var rv = series.shallow();
            // A negative period returns an all-zero series of the same length.
            if (period < 0) { return rv; }

            var sum = 0.0;
            for (int i = 0; i < rv.data.Length; ++i)
            {
                if (i < period - 1)
                {
                    rv.data[i] = double.NaN;

                    // NaN inputs are left out of the sum, but later divisions still use the full
                    // period, and a NaN at i gives NaN at i.
                    if (!double.IsNaN(series.data[i]))
                    {
                        sum += series.data[i];
                    }
                    continue;
                }

                // Only windows ending at or past index period have a value to drop. The NaN check
                // mirrors the skip applied when that value was added.
                if (i >= period && !double.IsNaN(series.data[i - period]))
                {
                    sum -= series.data[i - period];
                }

                if (double.IsNaN(series.data[i]))
                {
                    rv.data[i] = double.NaN;
                }
                else
                {
                    sum += series.data[i];
                    rv.data[i] = sum / period;
                }
            }
            return rv;
        }

        /// <summary>
        /// Weighted smoothing: each result combines the new value times weight with the previous
        /// result times (period - weight), divided by period. Example with period 3 and weight 1
        /// over [3,6]: index 0 copies 3, and index 1 is (1*6+2*3)/3 = 4.
        /// </summary>
        protected DataSeries SMA(DataSeries series, int period, int weight)
        {
            if (series.data.Length == 0) { return series; }
            var rv = series.shallow();
            if (period < 0) { return rv; }
            // Weight is capped at period, so the previous result never gets a negative share.
            if (period < weight) { weight = period; }

            rv.data[0] = series.data[0];
            for (int i = 1; i < series.data.Length; ++i)
            {
                rv.data[i] = (weight * series.data[i] + (period - weight) * rv.data[i - 1]) / period;
            }
            return rv;
        }

        /// <summary>
        /// Exponential average seeded with the first input value. Example: period 3 gives a
        /// multiplier of 2/4 = 0.5, so [2,4] becomes [2,3].
        /// </summary>
        protected DataSeries EMA(DataSeries series, int period)
        {
            if (series.data.Length == 0) { return series; }
            var rv = series.shallow();
            if (period < 0) { return rv; }
            // Period is capped at the series length, which raises the multiplier for short series.
            period = Math.Min(series.data.Length, period);
            var multiplier = 2.0 / (period + 1.0);

            rv.data[0] = series.data[0];
            for (int i = 1; i < series.data.Length; ++i)
            {
                rv.data[i] = rv.data[i - 1] + multiplier * (series.data[i] - rv.data[i - 1]);
            }
            return rv;
        }

        /// <summary>
        /// Rolling maximum over the last period values ending at i, with the window cut at index 0
        /// for early indexes. Example with period 3: at i=4 it scans indexes 4, 3 and 2, and at i=1
        /// it scans 1 and 0.
        /// </summary>
        protected DataSeries Highest(DataSeries series, int period)
        {
            if (series.data.Length == 0) { return series; }
            var rv = series.shallow();
            if (period < 0) { return rv; }
            period = Math.Min(series.data.Length, period);

            rv.data[0] = series.data[0];
            for (int i = 1; i < series.data.Length; ++i)
            {
                var max = series.data[i];
                var start = i >= period ? i - period + 1 : 0;
                for (int j = i; j >= start; --j)
                {
                    max = Math.Max(max, series.data[j]);
                }
                rv.data[i] = max;
            }
            return rv;
        }

        /// <summary>
        /// Rolling minimum over the same window as Highest.
        /// </summary>
        protected DataSeries Lowest(DataSeries series, int period)
        {
            if (series.data.Length == 0) { return series; }
            var rv = series.shallow();
            if (period < 0) { return rv; }
            period = Math.Min(series.data.Length, period);

            rv.data[0] = series.data[0];
            for (int i = 1; i < series.data.Length; ++i)
            {
                var min = series.data[i];
                var start = i >= period ? i - period + 1 : 0;
                for (int j = i; j >= start; --j)
                {
                    min = Math.Min(min, series.data[j]);
                }
                rv.data[i] = min;
            }
            return rv;
        }
        #endregion DataSeries
    }
}
