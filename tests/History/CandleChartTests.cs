/*
 * Drives the candle chart window end to end against a fresh copy of the sample data, with any CSV
 * text written over it. Each test opens the window from the main window. It picks a period, types
 * a symbol and presses Go, then reads the window's private bar list and the chart's series by
 * reflection. Show waits for the window's refresh counter and then raises UpdateUI, so the history
 * is drawn before any assertion. Later Tick signals merge live quotes and appended minute rows
 * into that same list. The tests use period index 0 for days, 1 for weeks, 2 for months, 3 for
 * five minutes and 4 for single minutes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Obbera.Pelvatec;
using Obbera.Pelvatec.DefaultActors;
using Xunit;
using YES.Data;
using YES.Flow;
using YES.Modules.Common.History;
using YES.Query.Flow;
using Chart = YES.Pelvatec.Chart;

namespace YES.Tests.History
{
    public class CandleChartTests
    {
        /// <summary>
        /// Two index minutes in one five-minute slot, which merge to open 100, high 102, low 99 and
        /// close 101; the tests expect their volume to land in Amount while Lots stays 0.
        /// </summary>
        const string TseMinutes = "Time,Open,High,Low,Close,Volume\n2026/12/11 09:00,100,101,99,100,50\n2026/12/11 09:01,100,102,100,101,70\n";

        /// <summary>The window, opened from the main window after the program's start on the sample data with these files over it.</summary>
        static CandleChartPelvatec Open(params string[] files)
        {
            // Start.Data takes path and text pairs, writes them over a new copy of the sample
            // folder, and points YES_DATA and YES_PROFILE at that copy, so no test sees another's
            // files or saved layout.
            Start.Data(files);
            // MainWindow first disposes every open form, so an earlier window never lingers; the
            // cast throws if GetBaseForm returns a different form type.
            var window = (CandleChartPelvatec)Start.MainWindow().GetBaseForm(typeof(CandleChartPelvatec));
            // Lets the new window finish its load messages before its fields are read.
            Application.DoEvents();
            return window;
        }

        /// <summary>Picks the period, enters the symbol and Go, then lets the heartbeat draw the queried history.</summary>
        static List<CandleItem> Show(CandleChartPelvatec window, string symbol, int period = 0)
        {
            // The period must be chosen before Go, because the click starts the query with the
            // selected index.
            Start.Field<ToolStripComboBox>(window, "toolStripComboBoxPeriod").SelectedIndex = period;
            Start.Field<ToolStripTextBox>(window, "toolStripTextBoxSymbol").Text = symbol;
            Start.Field<ToolStripButton>(window, "toolStripButtonGo").PerformClick();
            // Waits at most 5 seconds for the counter to pass 2; a timeout is ignored here and
            // only shows up as a failed assertion later.
            SpinWait.SpinUntil(() => Start.Field<sbyte>(window, "delayRefresh") > 2, 5000);
            // UpdateUI is what moves the queried bars into the chart's series.
            Manager.RaiseAction(new ActionSignal { Action = ActionSignals.UpdateUI });
            // Returns the window's own list object, so later Tick signals and Show calls change
            // what the caller already holds.
            return Start.Field<List<CandleItem>>(window, "full");
        }

        static Chart Chart(CandleChartPelvatec window) => Start.Field<Chart>(window, "pelvatecChart");

        /// <summary>
        /// The button name is built from the suffix, e.g. "R2" gives toolStripButtonLayoutR2.
        /// </summary>
        static void Layout(CandleChartPelvatec window, string button) => Start.Field<ToolStripButton>(window, "toolStripButtonLayout" + button).PerformClick();

        [Fact]
        public void SymbolAndGoShowTheDailyHistory()
        {
            var window = Open();
            var full = Show(window, "2330");

            // Series keys have the form pane.chart type.name; the first pane holds the
            // candlesticks.
            var candles = Chart(window).WorkChart.Series["ChartArea0.Candlestick.Candlestick0"];
            // Each of the 261 daily bars becomes exactly one candlestick point.
            Assert.Equal((261, 261), (full.Count, candles.Points.Count));
            // Candlestick YValues run high, low, open, close, so here high is 1466.91, low
            // 1459.76, open 1465.14 and close 1463.26.
            Assert.Equal(new[] { 1466.91, 1459.76, 1465.14, 1463.26 }, candles.Points[260].YValues);
            Assert.Equal(6364, Chart(window).WorkChart.Series["ChartArea1.Column.量"].Points[260].YValues[0]);
        }

        [Fact]
        public void WeekBarsSpanMondayToFriday()
        {
            var window = Open();
            // The queried weeks alone: merging the day's quote sets the week's lots to the day's volume.
            MarketData.Instance["2330"].Date = 0;
            var full = Show(window, "2330", 1);

            // The checks mean no bar runs longer than four days and none wraps past a weekend into
            // the next week.
            Assert.All(full, b => Assert.True(b.EndTime >= b.Time && (b.EndTime - b.Time).TotalDays <= 4 && b.EndTime.DayOfWeek >= b.Time.DayOfWeek));
            var last = full.Last();
            // The last week runs from a Monday to the following Friday.
            Assert.Equal((new DateTime(2026, 12, 7), new DateTime(2026, 12, 11)), (last.Time, last.EndTime));
            Assert.Equal((1431.47m, 1469.89m, 1421.28m, 1463.26m, 58330L), (last.Open, last.High, last.Low, last.Close, last.Lots));
        }

        [Fact]
        public void IndexFiveMinuteBarsTakeTheAmountAsVolume()
        {
            var window = Open("minutes/TSE.csv", TseMinutes);
            // Sets the quote's day to the day of the minute rows, so those rows are taken as
            // today's.
            MarketData.Instance["TSE"].Date = 20261211;
            var full = Show(window, "TSE", 3);

            // Lots stays 0 and the traded volume is carried as Amount 1200.
            Assert.Equal((100m, 102m, 99m, 101m, 0L, 1200L), (full[0].Open, full[0].High, full[0].Low, full[0].Close, full[0].Lots, full[0].Amount));
            Assert.Single(full);
            // The index's volume column shows Amount in hundred thousands: 1200 / 100000 = 0.012,
            // compared to six decimals.
            Assert.Equal(0.012, Chart(window).WorkChart.Series["ChartArea1.Column.量"].Points[0].YValues[0], 6);
        }

        [Fact]
        public void OneMinuteOfDataMakesOneFiveMinuteBar()
        {
            var window = Open("minutes/2330.csv", "Time,Open,High,Low,Close,Volume\n2026/12/11 09:00,1465.14,1466,1464.5,1465.5,80\n");
            MarketData.Instance["2330"].Date = 20261211;
            var full = Show(window, "2330", 3);

            // A lone minute at 09:00 makes the five-minute bar that starts at 09:00 and takes that
            // minute's close and volume.
            Assert.Equal((new DateTime(2026, 12, 11, 9, 0, 0), 1465.5m, 80L), (full.Single().Time, full.Single().Close, full.Single().Lots));
        }

        [Fact]
        public void FiveMinuteBarsWhenTheDaysOnlyMinuteHadNoTrades()
        {
            // The last day's only minute has empty prices and zero volume; the previous day's
            // 13:25 minute has trades.
            var window = Open("minutes/2330.csv", "Time,Open,High,Low,Close,Volume\n2026/12/10 13:25,1460,1461,1459,1460,10\n2026/12/11 09:00,,,,,0\n");
            var full = Show(window, "2330", 3);
            // Only the earlier day's bar is left, so the empty minute added nothing.
            Assert.Equal(new DateTime(2026, 12, 10, 13, 25, 0), full.Single().Time);
        }

        [Fact]
        public void LiveQuoteAndMinuteReachTheChart()
        {
            var window = Open();
            // Read after Open, so this is the test's own copy that Start.Data set, not the sample
            // folder.
            var folder = Environment.GetEnvironmentVariable("YES_DATA");
            var full = Show(window, "2330");
            var securities = Path.Combine(folder, "securities.csv");
            // Two quote fields of the 2330 row become 1470, which is what the assertion then
            // expects as the last daily bar's high and close.
            File.WriteAllText(securities, File.ReadAllText(securities).Replace("2330,台積電,Stock,SEC001,None,2,1000,20261211,1465.14,1463.26,1465.14,1466.91", "2330,台積電,Stock,SEC001,None,2,1000,20261211,1465.14,1470,1465.14,1470"));
            // Tick rereads the quote and merges it into the last bar of the list that Show
            // returned earlier.
            Manager.RaiseAction(new ActionSignal { Action = ActionSignals.Tick });
            Assert.Equal((1470m, 1470m), (full.Last().High, full.Last().Close));

            // Switching to single minutes refills the same list object, so full still tracks it
            // even though this return value is dropped.
            Show(window, "2330", 4);
            // Appends a 10:00 minute row to the copy's minute file, to be picked up on the next
            // Tick.
            File.AppendAllText(Path.Combine(folder, "minutes", "2330.csv"), "2026/12/11 10:00,1464.22,1465,1464.1,1464.9,30\n");
            Manager.RaiseAction(new ActionSignal { Action = ActionSignals.Tick });
            // The tick adds a bar: 61 bars now, the new 10:00 minute last with close 1464.9.
            Assert.Equal((61, new DateTime(2026, 12, 11, 10, 0, 0), 1464.9m), (full.Count, full.Last().Time, full.Last().Close));
        }

        [Fact]
        public void MinuteWithoutTradesLeavesNoBar()
        {
            var window = Open("minutes/2330.csv", "Time,Open,High,Low,Close,Volume\n2026/12/11 09:00,,,,,0\n2026/12/11 09:01,1465,1466,1464,1465.5,80\n2026/12/11 09:02,1465.5,1467,1465,1466,40\n");
            var full = Show(window, "2330", 4);
            // Only the traded minutes :01 and :02 form bars; the empty :00 minute is dropped.
            Assert.Equal(new[] { (1, 1464m), (2, 1465m) }, full.Select(b => (b.Time.Minute, b.Low)));

            full = Show(window, "2330", 3);
            // The five-minute bar is labelled by its slot start, minute 0, even though trades
            // begin at :01. It opens at 1465 from :01 and takes the lower low of the two minutes,
            // 1464.
            Assert.Equal((0, 1465m, 1464m), (full.Single().Time.Minute, full.Single().Open, full.Single().Low));
        }

        [Fact]
        public void WeekAndMonthBarsEndingYesterdayTakeTodaysQuote()
        {
            // Two daily bars, the last one the day before the quote's day, so each week or month
            // bar must also take in today's quote.
            var window = Open("candles/2330.csv", "Date,Open,High,Low,Close,Lots,Amount,OI\n2026/12/09,1459.65,1459.68,1447.05,1453.13,5757,0,0\n2026/12/10,1453.13,1469.89,1447.75,1465.14,9539,0,0\n");
            foreach (var period in new[] { 1, 2 })
            {
                var bar = Show(window, "2330", period).Single();
                // High 1469.89 comes from the second bar and low 1447.05 from the first. The close
                // 1463.26 and the end time come from today's quote.
                Assert.Equal((new DateTime(2026, 12, 9), new DateTime(2026, 12, 11), 1469.89m, 1447.05m, 1463.26m), (bar.Time, bar.EndTime, bar.High, bar.Low, bar.Close));
            }
            // A week with no trades between: the day's bar starts on its own week's Sunday.
            window = Open("candles/2330.csv", "Date,Open,High,Low,Close,Lots,Amount,OI\n2026/11/25,1459.65,1459.68,1447.05,1453.13,5757,0,0\n");
            Assert.Equal(new DateTime(2026, 12, 6), Show(window, "2330", 1).Last().Time);
        }

        [Fact]
        public void MonthBarOfAMonthsLastDayStaysInThatMonth()
        {
            var window = Open();
            // Puts the quote's day on the 31st, the month's last day.
            MarketData.Instance["2330"].Date = 20261231;
            var full = Show(window, "2330", 2);

            // The month bar runs from the 1st through the 31st and closes at the quote's close.
            Assert.Equal((new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), 1463.26m), (full.Last().Time, full.Last().EndTime, full.Last().Close));
        }

        [Fact]
        public void LayoutButtonsSetOneToThreePanes()
        {
            var window = Open();
            Show(window, "2330");

            Layout(window, "R1");
            // R1 leaves only the first pane, the candlesticks.
            Assert.Equal(new[] { "ChartArea0" }, Chart(window).WorkChart.ChartAreas.Select(a => a.Name));
            Layout(window, "R2");
            Assert.Equal(2, Chart(window).WorkChart.ChartAreas.Count);
            // The second pane, added back by R2, gets one volume point per daily bar.
            Assert.Equal(261, Chart(window).WorkChart.Series["ChartArea1.Column.量"].Points.Count);
            Layout(window, "R3");
            // R3 adds a third pane carrying the %K line.
            Assert.Equal(261, Chart(window).WorkChart.Series["ChartArea2.FastLine.%K"].Points.Count);
        }

        [Fact]
        public void LayoutAndParametersComeBackAfterTheProgramRestarts()
        {
            var window = Open();
            // Single throws unless exactly one main window is open.
            var main = Application.OpenForms.OfType<YES.Forms.FormMain>().Single();
            Layout(window, "R2");
            var chart = Chart(window);
            // Runs Cancel first and then Submit, so only the submitted value 10 should survive the
            // restart.
            foreach (var button in new[] { "buttonCancel", "buttonSubmit" })
            {
                bool done = false;
                // Opens the menu at nine tenths of the height, in the lower of the two panes left
                // by R2, which holds the volume actor.
                chart.ContextMenuStrip.Show(chart.WorkChart, new Point(chart.WorkChart.Width / 2, chart.WorkChart.Height * 9 / 10));
                Dialogs.Run(() => chart.ContextMenuStrip.Items["toolStripMenuItemChartAreaSetting"].PerformClick(), dialog =>
                {
                    // The dialog timer keeps firing every 50 ms while the dialog is open. Without
                    // this flag, the cell would be rewritten and the button clicked again on each
                    // tick.
                    if (done) return;
                    done = true;
                    ((DataGridView)dialog.Controls.Find("dataGridViewParameter", true)[0])[1, 0].Value = "10";
                    // Queues the click so the timer handler returns before the dialog closes.
                    dialog.BeginInvoke(new Action(() => ((Button)dialog.Controls[button]).PerformClick()));
                });
                // After each answer, both windows must be usable again, so the modal dialog has
                // released its owners.
                Assert.True(window.Enabled && main.Enabled);
            }
            main.Close();
            Assert.True(main.IsDisposed);
            // The profile is saved only after the main window is closed and disposed.
            Profile.Save();

            // Reloads the same profile without a new data copy, so the saved layout is what the
            // reopened window reads.
            Profile.Load();
            var again = (CandleChartPelvatec)Start.MainWindow().GetBaseForm(typeof(CandleChartPelvatec));
            Application.DoEvents();

            var actors = Start.Field<List<Actor>>(Chart(again), "actorList");
            // Only the two actors of the R2 layout come back, in order.
            Assert.Equal(new[] { typeof(DefaultCandle), typeof(DefaultVolume) }, actors.Select(a => a.GetType()));
            Assert.Equal(10, ((DefaultVolume)actors[1]).MA1);
        }

        /// <summary>
        /// Colours are compared by ARGB because Color equality also compares how the colour was
        /// made.
        /// </summary>
        static (int, ChartDashStyle, int) Style(CandleChartPelvatec window, string series)
        {
            var s = Chart(window).WorkChart.Series[series];
            return (s.Color.ToArgb(), s.BorderDashStyle, s.BorderWidth);
        }

        [Fact]
        public void LineStylesStayThroughQuotesPeriodsAndRestart()
        {
            var window = Open();
            var main = Application.OpenForms.OfType<YES.Forms.FormMain>().Single();
            Show(window, "2330");
            // Sets the style of the %D line in the third pane only.
            Chart(window).SetSeriesProperties("ChartArea2", "%D", Color.Magenta, ChartDashStyle.Dash, 3);
            var chosen = (Color.Magenta.ToArgb(), ChartDashStyle.Dash, 3);

            Manager.RaiseAction(new ActionSignal { Action = ActionSignals.Tick });
            // A tick and a switch to five-minute bars both replot the chart; the chosen style must
            // survive both.
            Show(window, "2330", 3);
            Assert.Equal(chosen, Style(window, "ChartArea2.FastLine.%D"));
            // The untouched %K line keeps its own style, so the change did not spread to other
            // series.
            Assert.Equal((Color.Tomato.ToArgb(), ChartDashStyle.Solid, 1), Style(window, "ChartArea2.FastLine.%K"));
            main.Close();
            Profile.Save();

            Profile.Load();
            var again = (CandleChartPelvatec)Start.MainWindow().GetBaseForm(typeof(CandleChartPelvatec));
            Application.DoEvents();
            // After the restart, the style must come back once the history is drawn again.
            Show(again, "2330");
            Assert.Equal(chosen, Style(again, "ChartArea2.FastLine.%D"));
        }

        [Fact]
        public void UnknownSymbolLeavesTheChart()
        {
            var window = Open();
            var full = Show(window, "2454");
            // Keeps the label text shown for 2454 to compare after the failed query.
            var label = Start.Field<ToolStripLabel>(window, "toolStripLabelCurrent").Text;

            Start.Field<ToolStripTextBox>(window, "toolStripTextBoxSymbol").Text = "9999";
            // No wait on the refresh counter here; a symbol with no data is not expected to
            // refresh.
            Start.Field<ToolStripButton>(window, "toolStripButtonGo").PerformClick();
            Manager.RaiseAction(new ActionSignal { Action = ActionSignals.UpdateUI });

            // The label still names the previous symbol, while the text box keeps what was typed.
            Assert.Equal((label, "9999"), (Start.Field<ToolStripLabel>(window, "toolStripLabelCurrent").Text, Start.Field<ToolStripTextBox>(window, "toolStripTextBoxSymbol").Text));
            // The list still holds 2454's 261 bars; the fourth bar's open shows they are that
            // symbol's.
            Assert.Equal((261, 1301.24m), (full.Count, full[3].Open));
            Assert.Equal(261, Chart(window).WorkChart.Series["ChartArea0.Candlestick.Candlestick0"].Points.Count);
        }
    }
}
