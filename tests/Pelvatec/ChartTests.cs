/*
 * Checks the chart control on its own, without the program. Bars are built from closing prices,
 * actors are handed to SetActors and the bars to SetPriceVolume, then the tests read series keyed
 * pane.type.name. Hand-worked numbers check the default indicators, axis ranges and colours. Other
 * tests cover the configuration string round trip, the parameter dialog, and the pane context
 * menu, which needs the chart docked in a shown form so that menu heights land in known panes. The
 * last tests check the DataSeries helpers and their shift and add operators, which pad with NaN.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Obbera.Pelvatec;
using Obbera.Pelvatec.DefaultActors;
using Xunit;
using YES.Data;
using YES.Pelvatec;
using YES.Query.Flow;
using Chart = YES.Pelvatec.Chart;

namespace YES.Tests.Pelvatec
{
    public class ChartTests
    {
        /// <summary>
        /// Stands for an empty slot in the expected arrays; xUnit's double comparison treats NaN as
        /// equal to NaN.
        /// </summary>
        const double N = double.NaN;

        /// <summary>One bar a day: open close-0.5, high close+1, low close-1, lots 100, 200, …</summary>
        static List<CandleItem> Candles(params double[] closes) =>
            closes.Select((c, i) => new CandleItem(new DateTime(2024, 1, 1).AddDays(i), new DateTime(2024, 1, 1).AddDays(i),
                (decimal)c - 0.5m, (decimal)c + 1, (decimal)c - 1, (decimal)c, 100 * (i + 1), 1000000 * (i + 1), 0)).ToList();

        /// <summary>
        /// Rounds to three places so expected values can be written out; rounding leaves NaN as
        /// NaN.
        /// </summary>
        static double[] Y(Chart chart, string series) =>
            chart.WorkChart.Series[series].Points.Select(p => Math.Round(p.YValues[0], 3)).ToArray();

        /// <summary>
        /// Actors must be set before the data, since SetPriceVolume is what plots them.
        /// </summary>
        static Chart Plot(List<CandleItem> data, SECItem item, params Actor[] actors)
        {
            var chart = new Chart();
            chart.SetActors(actors);
            chart.SetPriceVolume(item, data);
            return chart;
        }

        [Fact]
        public void DefaultActorsPlotTheirIndicators()
        {
            // Six closes (20, 22, 21, 23, 25, 24) with short periods, so each indicator has values
            // within six bars.
            var chart = Plot(Candles(20, 22, 21, 23, 25, 24), new SECItem(), new DefaultCandle { MA1 = 2, MA2 = 3 }, new DefaultVolume { MA1 = 2 },
                new DefaultKD { N = 3 }, new DefaultMACD { N1 = 2, N2 = 3, M = 2 }, new DefaultRSI { N1 = 2 });

            var candle = chart.WorkChart.Series["ChartArea0.Candlestick.Candlestick0"];
            // Second bar, close 22: high 23, low 21 and open 21.5 follow from Candles, in the
            // order high, low, open, close.
            Assert.Equal(new[] { 23, 21, 21.5, 22 }, candle.Points[1].YValues);
            Assert.Equal("Green", candle["PriceDownColor"]);
            // The series named MA5 uses MA1 = 2: NaN, then (20+22)/2 = 21, then (22+21)/2 = 21.5.
            Assert.Equal(new[] { N, 21, 21.5, 22, 24, 24.5 }, Y(chart, "ChartArea0.FastLine.MA5"));
            // The series named MA20 uses MA2 = 3: the first full window gives (20+22+21)/3 = 21.
            Assert.Equal(new[] { N, N, 21, 22, 23, 24 }, Y(chart, "ChartArea0.FastLine.MA20"));
            // The default third average of 60 days cannot fill with six bars, so every point is
            // NaN.
            Assert.All(Y(chart, "ChartArea0.FastLine.MA60"), v => Assert.True(double.IsNaN(v)));
            // Highs reach 26 and lows 19, so the axis leaves room beyond the bars on both sides.
            Assert.Equal(27, chart.WorkChart.ChartAreas["ChartArea0"].AxisY.Maximum);
            Assert.Equal(18, chart.WorkChart.ChartAreas["ChartArea0"].AxisY.Minimum);

            // Volume is each bar's lots, 100 to 600.
            Assert.Equal(new double[] { 100, 200, 300, 400, 500, 600 }, Y(chart, "ChartArea1.Column.量"));
            // A two-bar average of lots, e.g. (100+200)/2 = 150.
            Assert.Equal(new[] { N, 150, 250, 350, 450, 550 }, Y(chart, "ChartArea1.FastLine.FastLine1"));

            // RSV 50, 75, 50, 75, 83.333, 50; K = RSV/3 + 2K'/3, D = K/3 + 2D'/3
            Assert.Equal(new[] { 50, 58.333, 55.556, 62.037, 69.136, 62.757 }, Y(chart, "ChartArea2.FastLine.%K"));
            // D starts at the first K and then moves a third of the way toward K, e.g. 58.333/3 +
            // 2·50/3 = 52.778.
            Assert.Equal(new[] { 50, 52.778, 53.704, 56.481, 60.7, 61.385 }, Y(chart, "ChartArea2.FastLine.%D"));

            // EMA2 steps 2/3, EMA3 steps 1/2: 20, 21.333, 21.111, … less 20, 21, 21, 22, 23.5, 23.75
            Assert.Equal(new[] { 0, 0.333, 0.111, 0.37, 0.623, 0.291 }, Y(chart, "ChartArea3.FastLine.DIFF"));
            // DEA is a two-step EMA of DIFF: 0 + 2/3·0.333 = 0.222.
            Assert.Equal(new[] { 0, 0.222, 0.148, 0.296, 0.514, 0.366 }, Y(chart, "ChartArea3.FastLine.DEA"));
            // The column is twice DIFF less DEA: 2·(0.111 − 0.148) = −0.074.
            Assert.Equal(new[] { 0, 0.222, -0.074, 0.148, 0.218, -0.149 }, Y(chart, "ChartArea3.Column.MACD"));
            // The largest value is 0.623, and the axis top sits above it at 0.7.
            Assert.Equal(0.7, chart.WorkChart.ChartAreas["ChartArea3"].AxisY.Maximum);

            // moves NaN, 2, -1, 2, 2, -1: rises over all moves, two bars at a time
            Assert.Equal(new[] { N, 100, 66.667, 66.667, 100, 66.667 }, Y(chart, "ChartArea4.FastLine.6日"));
        }

        [Fact]
        public void IndexVolumeIsAmountInHundredThousands()
        {
            // For an index, the volume column is Amount in hundred thousands: 1000000 / 100000 =
            // 10.
            var chart = Plot(Candles(20, 22), new SECIndex(), new DefaultVolume());
            Assert.Equal(new double[] { 10, 20 }, Y(chart, "ChartArea0.Column.量"));
        }

        /// <summary>An indicator of another assembly, with a parameter that has no range.</summary>
        [Category("測試"), DisplayName("雙色K線")]
        public class Painted : Actor
        {
            /// <summary>
            /// Declares no range, so the dialog must still refuse negatives; it stays 3 unless a
            /// valid value is submitted.
            /// </summary>
            public int Days = 3;
            /// <summary>
            /// Up bars are drawn blue and down bars orange.
            /// </summary>
            public override void Perform() => PlotCandle(Open, High, Low, Close, Color.Blue, Color.Orange);
        }

        [Fact]
        public void CandlesTakeTheColoursAsked()
        {
            // The colours are read back as colour names from the series' custom properties.
            var candle = Plot(Candles(20, 22), new SECItem(), new Painted()).WorkChart.Series["ChartArea0.Candlestick.Candlestick0"];
            Assert.Equal(("Blue", "Orange"), (candle["PriceUpColor"], candle["PriceDownColor"]));
        }

        [Fact]
        public void StockUnderTenStillPlots()
        {
            var chart = Plot(Candles(5.2, 4.8, 5.1), new SECItem(), new DefaultCandle());
            Assert.Equal(3, chart.WorkChart.Series["ChartArea0.Candlestick.Candlestick0"].Points.Count);
            // Bars lie between 3.8 and 6.2; the axis must still frame them for prices under ten,
            // here from 2 to 7.
            Assert.Equal(7, chart.WorkChart.ChartAreas["ChartArea0"].AxisY.Maximum);
            Assert.Equal(2, chart.WorkChart.ChartAreas["ChartArea0"].AxisY.Minimum);
        }

        [Fact]
        public void ConfigurationReadsBackIntoSameActorsAndStyles()
        {
            var data = Candles(20, 22, 21, 23);
            var chart = Plot(data, new SECItem(), new DefaultCandle { MA1 = 7 }, new DefaultKD { N = 5, M2 = 4 });
            // KD is the second actor, so its lines sit in the second pane.
            chart.SetSeriesProperties("ChartArea1", "%K", Color.Red, ChartDashStyle.Dash, 3);

            // Round trip through the configuration string; the actors are rebuilt from the text.
            var configure = chart.DeserializeConfigure(chart.SerializeConfigure());
            var actors = configure.GetActors();
            Assert.Equal(new[] { typeof(DefaultCandle), typeof(DefaultKD) }, actors.Select(a => a.GetType()));
            // Only MA1 was changed; MA2 and MA3 come back at their defaults of 20 and 60.
            Assert.Equal(new[] { 7, 20, 60 }, new[] { ((DefaultCandle)actors[0]).MA1, ((DefaultCandle)actors[0]).MA2, ((DefaultCandle)actors[0]).MA3 });
            // M1 keeps its default of 3, while N and M2 keep the values set.
            Assert.Equal(new[] { 5, 3, 4 }, new[] { ((DefaultKD)actors[1]).N, ((DefaultKD)actors[1]).M1, ((DefaultKD)actors[1]).M2 });

            var again = new Chart();
            again.SetActors(actors);
            // Passing the configuration reapplies the saved series styles on the new chart.
            again.SetPriceVolume(new SECItem(), data, configure);
            var k = again.WorkChart.Series["ChartArea1.FastLine.%K"];
            Assert.Equal((Color.Red.ToArgb(), ChartDashStyle.Dash, 3), (k.Color.ToArgb(), k.BorderDashStyle, k.BorderWidth));
        }

        [Fact]
        public void SeriesStylesWithoutActorsReadBack()
        {
            var configure = new ConfigureChart();
            configure.Add(new ConfigureSeries("ChartArea0.FastLine.MA5", Color.Red, ChartDashStyle.Dash, 2));
            // A configuration holding only a series style must still parse back; the ?. turns a
            // missing entry into null so the assertion fails instead of throwing.
            Assert.Equal(ChartDashStyle.Dash, ConfigureChart.FromString(configure.ToString()).GetConfigureSeries("ChartArea0.FastLine.MA5")?.DashStyle);
        }

        [Fact]
        public void ParameterDialogSubmitChangesParameterAndReplots()
        {
            var candle = new DefaultCandle { MA1 = 2 };
            var chart = Plot(Candles(20, 22, 21, 23, 25, 24), new SECItem(), candle);
            using (var dialog = new ChartParameterDialog { OwnerActor = candle })
            {
                dialog.Show();
                var grid = (DataGridView)dialog.Controls.Find("dataGridViewParameter", true).Single();
                // The first column shows the parameter name with its allowed range.
                Assert.Equal("MA1 (1-60)", grid[0, 0].Value);
                // The grid takes the new value as text.
                grid[1, 0].Value = "3";
                ((Button)dialog.Controls["buttonSubmit"]).PerformClick();
            }
            Assert.Equal(3, candle.MA1);
            // Submit writes 3 into the actor and replots, so the MA5 series now averages three
            // bars: (20+22+21)/3 = 21.
            Assert.Equal(new[] { N, N, 21, 22, 23, 24 }, Y(chart, "ChartArea0.FastLine.MA5"));
        }

        [Fact]
        public void ParameterDialogRefusesNegativeForParameterWithoutRange()
        {
            var painted = new Painted();
            Plot(Candles(20, 22), new SECItem(), painted);
            using (var dialog = new ChartParameterDialog { OwnerActor = painted })
            {
                dialog.Show();
                var grid = (DataGridView)dialog.Controls.Find("dataGridViewParameter", true).Single();
                grid.CurrentCell = grid[1, 0];
                grid.BeginEdit(true);
                // Types through the editing control so that ending the edit runs the grid's
                // validation.
                grid.EditingControl.Text = "-1";
                // Dialogs.Run closes the message box that validation opens and returns its text;
                // exactly one message is expected.
                Assert.Equal(new[] { "請輸入正確的數值" }, Dialogs.Run(() => grid.EndEdit()));
                ((Button)dialog.Controls["buttonSubmit"]).PerformClick();
            }
            // After the refusal, Submit leaves the default in place.
            Assert.Equal(3, painted.Days);
        }

        [Fact]
        public void RemoveMenuActsOnPaneWhereMenuOpened()
        {
            var chart = Plot(Candles(20, 22, 21), new SECItem(), new DefaultCandle(), new DefaultVolume(), new DefaultKD());
            // A shown 600 by 600 form at a fixed place, so chart coordinates map to known panes.
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(600, 600) })
            {
                chart.Dock = DockStyle.Fill;
                form.Controls.Add(chart);
                form.Show();
                // The cursor sits at a different height from where the menu opens, so the result
                // shows that the menu's own position picks the pane.
                System.Windows.Forms.Cursor.Position = chart.WorkChart.PointToScreen(new Point(300, 300));
                chart.ContextMenuStrip.Show(chart.WorkChart, new Point(300, 450));
                chart.ContextMenuStrip.Items["toolStripMenuItemChartAreaRemove"].PerformClick();
            }
            Assert.Equal(new[] { "ChartArea0", "ChartArea1" }, chart.WorkChart.ChartAreas.Select(a => a.Name));
        }

        [Fact]
        public void SmallNegativeMacdDraws()
        {
            // DIFF 0, -0.00167, -0.00139
            var chart = Plot(Candles(20, 19.99, 19.99), new SECItem(), new DefaultMACD { N1 = 2, N2 = 3, M = 2 });
            // DIFF stays just below zero, and the axis still spans it, from −0.01 to 0.
            Assert.Equal((-0.01, 0), (chart.WorkChart.ChartAreas["ChartArea0"].AxisY.Minimum, chart.WorkChart.ChartAreas["ChartArea0"].AxisY.Maximum));
        }

        /// <summary>Opens the context menu at the height y of the chart and clicks an item, or the indicator under it.</summary>
        static void Menu(Chart chart, int y, string item, string indicator = null)
        {
            chart.ContextMenuStrip.Show(chart.WorkChart, new Point(300, y));
            // Menu items are looked up by their Name.
            var menu = (ToolStripMenuItem)chart.ContextMenuStrip.Items[item];
            (indicator == null ? menu : menu.DropDownItems.Cast<ToolStripMenuItem>().SelectMany(c => c.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text == indicator)).PerformClick();
        }

        /// <summary>The panes' actors in order, each keyed by its own pane's unique name, and every series in a pane.</summary>
        static void Panes(Chart chart, params Type[] actors)
        {
            // Pane names, in their current order.
            var names = chart.WorkChart.ChartAreas.Select(a => a.Name).ToList();
            var list = Start.Field<List<Actor>>(chart, "actorList");
            Assert.Equal(actors, list.Select(a => a.GetType()));
            // Each actor's Key must equal the name of the pane it draws in.
            Assert.Equal(names, list.Select(a => a.Key));
            Assert.Equal(names.Count, names.Distinct().Count());
            // No series may be left pointing at a pane that no longer exists.
            Assert.All(chart.WorkChart.Series, s => Assert.Contains(s.ChartArea, names));
        }

        [Fact]
        public void PanesAfterTheMiddleOneIsRemovedKeepTheirNamesAndActors()
        {
            var data = Candles(20, 22, 21);
            var chart = Plot(data, new SECItem(), new DefaultCandle(), new DefaultVolume(), new DefaultKD());
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(600, 600) })
            {
                chart.Dock = DockStyle.Fill;
                form.Controls.Add(chart);
                form.Show();
                // At height 300 the menu sits in the middle of the three panes, which is removed.
                Menu(chart, 300, "toolStripMenuItemChartAreaRemove");
                // With two panes left, height 450 falls in the lower one, whose KD is replaced by
                // MACD.
                Menu(chart, 450, "toolStripMenuItemChartAreaChange", "MACD");
                Panes(chart, typeof(DefaultCandle), typeof(DefaultMACD));
                // New adds RSI as a third pane after the others.
                Menu(chart, 450, "toolStripMenuItemChartAreaNew", "RSI");
                Panes(chart, typeof(DefaultCandle), typeof(DefaultMACD), typeof(DefaultRSI));
            }
            // Setting actors again rebuilds the panes to exactly this list, after the menu
            // changes.
            chart.SetActors(new DefaultCandle(), new DefaultVolume(), new DefaultKD());
            chart.SetPriceVolume(new SECItem(), data);
            Panes(chart, typeof(DefaultCandle), typeof(DefaultVolume), typeof(DefaultKD));
            // Fewer actors leave fewer panes, with no leftover names.
            chart.SetActors(new DefaultCandle(), new DefaultVolume());
            chart.SetPriceVolume(new SECItem(), data);
            Panes(chart, typeof(DefaultCandle), typeof(DefaultVolume));
        }

        [Fact]
        public void IndicatorOfAnotherAssemblyIsAddedAndReadBack()
        {
            var chart = Plot(Candles(20, 22, 21), new SECItem(), new DefaultCandle());
            // The indicator is found by its DisplayName, two submenu levels down under its
            // category.
            Menu(chart, 100, "toolStripMenuItemChartAreaNew", "雙色K線");
            Panes(chart, typeof(DefaultCandle), typeof(Painted));
            // The round trip must also rebuild an actor type declared in the test assembly.
            Assert.Equal(new[] { typeof(DefaultCandle), typeof(Painted) }, chart.DeserializeConfigure(chart.SerializeConfigure()).GetActors().Select(a => a.GetType()));
        }

        /// <summary>
        /// Exposes the actor's protected series functions so they can be called directly.
        /// </summary>
        class Fx : Actor
        {
            public DataSeries Ma(DataSeries s, int p) => MA(s, p);
            public DataSeries Sma(DataSeries s, int p, int w) => SMA(s, p, w);
            public DataSeries Ema(DataSeries s, int p) => EMA(s, p);
            public DataSeries Hi(DataSeries s, int p) => Highest(s, p);
            public DataSeries Lo(DataSeries s, int p) => Lowest(s, p);
            public DataSeries Most(DataSeries a, DataSeries b) => Max(a, b);
        }

        static DataSeries S(params double[] v) => new DataSeries(null, v);

        /// <summary>
        /// Reads the series' data field and rounds to three places.
        /// </summary>
        static double[] V(DataSeries s) => s.data.Select(v => Math.Round(v, 3)).ToArray();

        [Fact]
        public void FunctionsOnShortAndGappedSeries()
        {
            var fx = new Fx();
            // A period longer than the series gives only NaN.
            Assert.Equal(new[] { N, N }, V(fx.Ma(S(1, 2), 3)));
            Assert.Equal(new[] { N, N, 1.5, 4 }, V(fx.Ma(S(1, N, 3, 5), 2)));
            // An empty series stays empty.
            Assert.Empty(V(fx.Ma(S(), 2)));
            // Each step is (X·weight + previous·(period − weight)) / period: (6 + 2·3)/3 = 4, then
            // (9 + 2·4)/3 = 5.667.
            Assert.Equal(new[] { 3, 4, 5.667 }, V(fx.Sma(S(3, 6, 9), 3, 1)));
            // With a weight larger than the period, the values come back unchanged.
            Assert.Equal(new double[] { 3, 6, 9 }, V(fx.Sma(S(3, 6, 9), 2, 5)));
            // The second value steps 2/3 of the way, as a two-period EMA does: 1 + 2/3·2 = 2.333.
            Assert.Equal(new[] { 1, 2.333 }, V(fx.Ema(S(1, 3), 9)));
            // The window is shorter at the start: 1, then max(1,5) = 5, and 5 stays inside every
            // later window.
            Assert.Equal(new double[] { 1, 5, 5, 5 }, V(fx.Hi(S(1, 5, 2, 0), 3)));
            // Two-value windows: 4, min(4,2) = 2, min(2,3) = 2, min(3,5) = 3.
            Assert.Equal(new double[] { 4, 2, 2, 3 }, V(fx.Lo(S(4, 2, 3, 5), 2)));
        }

        [Fact]
        public void OperatorsShiftAndPadWithNaN()
        {
            // A positive shift moves values later and fills the front with NaN.
            Assert.Equal(new[] { N, 1, 2 }, V(S(1, 2, 3) >> 1));
            // A negative shift moves values earlier and fills the end with NaN.
            Assert.Equal(new[] { 2, 3, N }, V(S(1, 2, 3) >> -1));
            // Shifting by the length or more leaves only NaN, in either direction.
            Assert.Equal(new[] { N, N, N }, V(S(1, 2, 3) >> 5));
            Assert.Equal(new[] { N, N, N }, V(S(1, 2, 3) << 3));
            // The result takes the longer length, and slots missing from either side become NaN.
            Assert.Equal(new[] { 2, 3, N }, V(S(1, 2, 3) + S(1, 1)));
            // Max pads the shorter series with NaN in the same way.
            Assert.Equal(new[] { 2, 5, N }, V(new Fx().Most(S(1, 5), S(2, 2, 2))));
        }
    }
}
