/*
 * Binds an indicator to a chart and draws its results. Initialize gives the instance its owning
 * chart and key and picks a display name. Subclasses override Setup and Perform, and plot through
 * the protected helpers. Each helper asks Owner for a series of the right chart type under Key,
 * then writes one point per source value, paired with Owner.Time at the same index. Each plot also
 * pushes the largest and smallest plotted values to the series' chart area through Owner.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace Obbera.Pelvatec
{
    public partial class Actor
    {
        /// <summary>
        /// Reset to 0 on every Initialize.
        /// </summary>
        internal ushort Backtrack = 0;

        internal YES.Pelvatec.Chart Owner { get; set; }

        internal string Key { get; set; }

        internal string DisplayName { get; set; }

        internal void Initialize(YES.Pelvatec.Chart owner, string key)
        {
            this.Owner = owner;
            this.Key = key;
            this.Backtrack = 0;

            // The attribute is looked up only on the concrete runtime type (inherit is false), so
            // a DisplayNameAttribute on a base class is not picked up. Without one, the type's
            // full name is used.
            DisplayNameAttribute displayNameAttribute =
                Attribute.GetCustomAttribute(this.GetType(), typeof(DisplayNameAttribute), false)
                    as DisplayNameAttribute;
            this.DisplayName = displayNameAttribute == null ? this.GetType().ToString() : displayNameAttribute.DisplayName;
        }

        /// <summary>
        /// Empty hooks for subclasses; the base class does nothing in either.
        /// </summary>
        public virtual void Setup() { }
        public virtual void Perform() { }

        #region plot
        protected void PlotCandle(string displayName = null)
        {
            // Draws the chart's own Open, High, Low and Close, passing Red as the up color and
            // Green as the down color.
            PlotCandle(Open, High, Low, Close, Color.Red, Color.Green, displayName);
        }

        protected void PlotCandle(DataSeries open, DataSeries high, DataSeries low, DataSeries close, Color priceUpColor, Color priceDownColor, string displayName = null)
        {
            // Obtained from Owner per Key and display name. Its points are overwritten by index,
            // so plotting again updates the same points instead of adding new ones.
            var series = Owner.GetSeries(SeriesChartType.Candlestick,
                Key, displayName, Color.AliceBlue, ChartDashStyle.Solid, 1);

            // Candlestick up and down colors are set as custom series properties holding HTML
            // color text.
            series["PriceUpColor"] = ColorTranslator.ToHtml(priceUpColor);
            series["PriceDownColor"] = ColorTranslator.ToHtml(priceDownColor);

            // The maximum starts at 0, so it is pushed only when some high is positive. The
            // minimum starts at double.MaxValue, so it is pushed only once a low has been seen.
            // NaN values fail both comparisons and never affect either bound.
            var maximum = 0.0;
            var minimum = double.MaxValue;

            // close.count sets how many points are written, so open, high, low and Owner.Time must
            // each hold at least that many values.
            for (int i = 0; i < close.count; ++i)
            {
                // Appends when the series has no point at index i yet; otherwise rewrites point i
                // in place.
                if (series.Points.Count <= i)
                {
                    series.Points.AddXY(Owner.Time.data[i], high.data[i], low.data[i], open.data[i], close.data[i]);
                }
                else
                {
                    series.Points[i].SetValueXY(Owner.Time.data[i], high.data[i], low.data[i], open.data[i], close.data[i]);
                }

                if (maximum < high.data[i])
                {
                    maximum = high.data[i];
                }

                if (minimum > low.data[i])
                {
                    minimum = low.data[i];
                }
            }

            if (maximum > 0)
            {
                Owner.SetChartAreaMaximum(series.ChartArea, maximum);
            }

            if (minimum != double.MaxValue)
            {
                Owner.SetChartAreaMinimum(series.ChartArea, minimum);
            }
        }

        protected void PlotVolume(string displayName = null)
        {
            PlotStick(Volume, displayName);
        }

        protected void PlotVolume(string displayName, Color seriesColor, ChartDashStyle chartDashStyle = ChartDashStyle.Solid, int width = 1)
        {
            PlotStick(Volume, displayName, seriesColor, chartDashStyle, width);
        }

        protected void PlotStick(DataSeries source, string displayName = null)
        {
            // The default color comes from Owner.GetNextSeriesColor for this Key, with a solid
            // style and width 1.
            PlotStick(source, displayName, Owner.GetNextSeriesColor(Key), ChartDashStyle.Solid, 1);
        }

        protected void PlotStick(DataSeries source, string displayName, Color seriesColor, ChartDashStyle chartDashStyle = ChartDashStyle.Solid, int width = 1)
        {
            // Column chart type, one bar per value.
            var series = Owner.GetSeries(SeriesChartType.Column, Key, displayName, seriesColor, chartDashStyle, width);
            updateSeries(series, source);
        }

        protected void PlotLine(DataSeries source, string displayName = null)
        {
            PlotLine(source, displayName, Owner.GetNextSeriesColor(Key), ChartDashStyle.Solid, 1);
        }

        protected void PlotLine(DataSeries source, string displayName, Color seriesColor, ChartDashStyle chartDashStyle = ChartDashStyle.Solid, int width = 1)
        {
            // FastLine chart type.
            var series = Owner.GetSeries(SeriesChartType.FastLine, Key, displayName, seriesColor, chartDashStyle, width);
            updateSeries(series, source);
        }

        /// <summary>
        /// Writes source into the series point by point, appending or overwriting by index, and
        /// updates the chart area bounds as PlotCandle does, using the one source for both bounds.
        /// Example: values [-2, 5] push a maximum of 5 and a minimum of -2, while [-3, -1] push
        /// only the minimum -3 because the maximum stays 0.
        /// </summary>
        private void updateSeries(Series series, DataSeries source)
        {
            var maximum = 0.0;
            var minimum = double.MaxValue;

            //當動態指標參數調整後有可能造成Point數少於source相對時間數導致Exception
            //https://stackoverflow.com/questions/26883344/adding-a-data-point-to-a-chart-to-all-series
            for (int i = 0; i < source.count; ++i)
            {
                if (series.Points.Count <= i)
                {
                    series.Points.AddXY(Owner.Time.data[i], source.data[i]);
                }
                else
                {
                    series.Points[i].SetValueXY(Owner.Time.data[i], source.data[i]);
                }

                if (maximum < source.data[i]) { maximum = source.data[i]; }
                if (minimum > source.data[i]) { minimum = source.data[i]; }
            }
            if (maximum > 0) { Owner.SetChartAreaMaximum(series.ChartArea, maximum); }
            if (minimum != double.MaxValue) { Owner.SetChartAreaMinimum(series.ChartArea, minimum); }
        }

        #endregion plot
    }
}
