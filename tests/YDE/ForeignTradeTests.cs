/*
 * Drives the foreign-securities tax window (ForeignTax) and history window (HistoryPL) through the
 * main window against a trades.csv built from short trade lines. Open writes both data files, then
 * asks the main window for the requested form. The tests then act on that form: picking a year,
 * clicking a summary row, or pressing the query button. Each assertion reads cells through Column,
 * which flattens one grid column to display strings. The failure test rewrites trades.csv
 * mid-test, so it must restore the good text before its second half.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using YES.Modules.YESWIN.YDE;

namespace YES.Tests.YDE
{
    /// <summary>外國證券-海外所得 (ForeignTax) and 外國證券-歷史損益 (HistoryPL), opened by the main window, against trades.csv of the test's own.</summary>
    public class ForeignTradeTests
    {
        /// <summary>
        /// Two accounts of the same UID, both market 4, so the account combo has a second entry for
        /// AnotherAccountShowsItsOwnFigures to switch to.
        /// </summary>
        const string Accounts = "UID,Broker,Account,Name,Password,CANumber,Market,CanDayTrade\n" +
            "A123456789,9A00,8888888,王小明,pass1234,CA0001,4,false\nA123456789,9A00,7777777,王小明,pass1234,CA0001,4,false\n";

        /// <summary>
        /// Invariant culture keeps the slash separators whatever the machine's culture is, so the
        /// result matches the yyyy/MM/dd dates the grids show. Example: with today 2024/06/10,
        /// Day(-3) gives "2024/06/07".
        /// </summary>
        static string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

        /// <summary>One trade per "account stock date buysell profit" line: 10 shares at 200, unit cost 100.5, rate 30.5.</summary>
        static BaseForm Open(Type window, params string[] trades)
        {
            // Each trade line must hold exactly five space-separated fields (account, stock, date,
            // B/S, profit), or the index into t fails. The name column is the stock plus 名, and
            // every other figure is fixed, so the detail assertions can expect the same values on
            // every row.
            Start.Data("accounts.csv", Accounts, "trades.csv",
                "Broker,Account,Market,StockID,Name,TradeDate,TradeType,BuySell,TradeCcy,SettleCcy,Unitcost,Netamtb,Tradeqty,Costprz,Netamt,Botrate,Profit,Note\n" +
                string.Concat(trades.Select(t => t.Split(' ')).Select(t => $"9A00,{t[0]},US,{t[1]},{t[1]}名,{t[2]},現股,{t[3]},USD,USD,100.5,2000,10,200,1990,30.5,{t[4]},\n")));
            return Start.MainWindow().GetBaseForm(window);
        }

        static DataGridView Grid(Form form, string name) => Start.Field<DataGridView>(form, name);

        /// <summary>
        /// The new-row placeholder is skipped, and interpolation turns a null cell into "", which
        /// is why the total row's blank stock cell reads as "".
        /// </summary>
        static string[] Column(DataGridView grid, int column) =>
            grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => $"{r.Cells[column].Value}").ToArray();

        /// <summary>
        /// OnCellClick is protected on DataGridView, so it is reached through Start.Call; column 1
        /// is a stock cell, not the 明細 link column.
        /// </summary>
        static void Click(DataGridView grid, int row) => Start.Call(grid, "OnCellClick", new DataGridViewCellEventArgs(1, row));

        /// <summary>
        /// Only setting the year is done here; the tests rely on the selection change itself
        /// running the year query.
        /// </summary>
        static void Year(Form form, string year) => Start.Field<ComboBox>(form, "comboBoxYear").SelectedItem = year;

        [Fact]
        public void YearListsEachStockSoldOnceWithTheTotalInDarkBlue()
        {
            // Only 2015 sales of account 8888888 count: AAPL 100 + 50.5 = 150.50 and MSFT -20.00,
            // giving a total of 130.50. The buy, the 2016 sale and the 7777777 sale are all left
            // out.
            var form = Open(typeof(ForeignTax), "8888888 AAPL 2015/02/01 B 0", "8888888 AAPL 2015/03/02 S 100", "8888888 MSFT 2015/04/01 S -20",
                "8888888 AAPL 2015/09/30 S 50.5", "8888888 AAPL 2016/01/05 S 999", "7777777 AAPL 2015/03/02 S 777");
            Year(form, "2015");

            var grid = Grid(form, "dataGridViewSummary");
            Assert.Equal(new[] { "AAPL", "MSFT", "" }, Column(grid, 1));
            Assert.Equal(new[] { "150.50", "-20.00", "130.50" }, Column(grid, 3));
            // Stock rows carry 明細 in column 4, while the total row shows 總結 in column 0 instead of
            // a stock.
            Assert.Equal(new[] { "明細", "明細", "總結" }, new[] { $"{grid[4, 0].Value}", $"{grid[4, 1].Value}", $"{grid[0, 2].Value}" });
            Assert.Equal(Color.DarkBlue, grid.Rows[2].DefaultCellStyle.ForeColor);
            // Column listed three non-new rows, so Rows[3] is the trailing new row; it must not
            // take the total's dark blue.
            Assert.NotEqual(Color.DarkBlue, grid.Rows[3].DefaultCellStyle.ForeColor);
        }

        [Fact]
        public void ClickedStockShowsItsSalesOfThatYear()
        {
            // MSFT's sale is listed first here, so AAPL lands on summary row 1, which is the row
            // clicked.
            var form = Open(typeof(ForeignTax), "8888888 MSFT 2015/01/05 S 1", "8888888 AAPL 2015/02/01 B 0", "8888888 AAPL 2015/09/30 S 50.5",
                "8888888 AAPL 2015/03/02 S 1234.567", "8888888 AAPL 2016/01/05 S 999");
            Year(form, "2015");
            Click(Grid(form, "dataGridViewSummary"), 1);

            var detail = Grid(form, "dataGridView1Detail");
            Assert.Equal("AAPL", Start.Field<Label>(form, "label1StockID").Text);
            // Detail rows come out in date order even though trades.csv holds 09/30 before 03/02,
            // and the buy and the 2016 sale are dropped.
            Assert.Equal(new[] { "2015/03/02", "2015/09/30" }, Column(detail, 2));
            // A long profit is rounded to two places with a thousands separator (1234.567 to
            // "1,234.57"), while 50.5 is shown as given.
            Assert.Equal(new[] { "1,234.57", "50.5" }, Column(detail, 12));
            // Columns 6 to 11 carry the fixed CSV figures Unitcost, Netamtb, Tradeqty, Costprz,
            // Netamt and Botrate, with thousands separators on 2000 and 1990.
            Assert.Equal(new[] { "100.5", "2,000", "10", "200", "1,990", "30.5" }, Enumerable.Range(6, 6).Select(c => $"{detail[c, 0].Value}"));
            Assert.Equal("單位成本", detail.Columns[6].HeaderText);
            Assert.Equal((13, "已實現損益"), (detail.Columns.Count, detail.Columns[12].HeaderText));
        }

        [Fact]
        public void TermListsTheStocksTradesBetweenTheDatesAndAsksForAStock()
        {
            // Unlike the year view, term mode lists buys as well as sales.
            var form = Open(typeof(ForeignTax), "8888888 AAPL 2015/02/01 B 0", "8888888 AAPL 2015/03/02 S 100", "8888888 MSFT 2015/04/01 S -20",
                $"8888888 AAPL {Day(-30)} B 0", $"8888888 AAPL {Day(-3)} S 5");
            Start.Field<RadioButton>(form, "rbTerm").Checked = true;
            var query = Start.Field<Button>(form, "butQuery");
            // With an empty stock ID the query only asks for one, and no search runs.
            Assert.Contains("請輸入股票代號", Dialogs.Run(query.PerformClick));

            Start.Field<TextBox>(form, "txtStockID").Text = "AAPL";
            Start.Field<DateTimePicker>(form, "dateTimePickerStart").Value = new DateTime(2015, 3, 1);
            Dialogs.Run(query.PerformClick);

            var grid = Grid(form, "dataGridViewSummary");
            // The 02/01 buy falls before the start date and MSFT is another stock, so both are
            // left out. The expected list also holds no row for the three-day-old sale.
            Assert.Equal(new[] { "2015/03/02", Day(-30) }, Column(grid, 2));
            Assert.Equal(new[] { "S", "B" }, Column(grid, 4));
            Assert.Equal("應收(付)交割款", grid.Columns[9].HeaderText);
        }

        [Fact]
        public void AnotherAccountShowsItsOwnFigures()
        {
            var form = Open(typeof(ForeignTax), "8888888 AAPL 2015/03/02 S 100", "7777777 MSFT 2010/03/02 S 30", "7777777 AAPL 2015/03/02 S 70");
            Year(form, "2015");
            var grid = Grid(form, "dataGridViewSummary");
            // One AAPL row of 100 plus a total of the same 100.
            Assert.Equal(new[] { "100.00", "100.00" }, Column(grid, 3));

            Start.Field<YES.Modules.Common.AccountOrder>(form, "combox_Account").SelectedIndex = 1;
            // Changing the account re-queries at once, and the grid shows 7777777's 2010 MSFT sale
            // rather than its 2015 one.
            Assert.Equal(new[] { "MSFT", "" }, Column(grid, 1));
            // Picking 2015 again re-runs the year query, so only the 70 AAPL sale of 7777777
            // shows, as both the row and the total.
            Year(form, "2015");
            Assert.Equal(new[] { "70.00", "70.00" }, Column(grid, 3));
        }

        [Fact]
        public void EmptyYearShowsTheServersMessage()
        {
            var form = Open(typeof(ForeignTax), "8888888 AAPL 2015/03/02 S 100");
            // The year query raises exactly one dialog, the no-data message, and nothing else.
            Assert.Equal(new[] { "查無資料" }, Dialogs.Run(() => Year(form, "2011")));
        }

        [Fact]
        public void AFailedQueryShowsItsErrorAndEmptiesTheGridItFills()
        {
            var form = Open(typeof(ForeignTax), "8888888 AAPL 2015/03/02 S 100");
            // The data folder comes from YES_DATA; the good file text is kept so it can be written
            // back for the term half of the test.
            string file = Path.Combine(Environment.GetEnvironmentVariable("YES_DATA"), "trades.csv"), good = File.ReadAllText(file);
            var summary = Grid(form, "dataGridViewSummary");
            Year(form, "2015");
            // A successful detail query first, so the later empty detail grid proves the failure
            // cleared rows that had been filled.
            Click(summary, 0);
            File.WriteAllText(file, "Broker,Broker\n"); // the server fails on its own data
            // One error dialog per failed query.
            Assert.Single(Dialogs.Run(() => Click(summary, 0)));
            Assert.Empty(Column(Grid(form, "dataGridView1Detail"), 2));
            Assert.Single(Dialogs.Run(() => Year(form, "2016")));
            Assert.Empty(Column(summary, 1));

            // Restored before switching to term mode so the first term query succeeds and fills
            // one row.
            File.WriteAllText(file, good);
            Start.Field<RadioButton>(form, "rbTerm").Checked = true;
            Start.Field<TextBox>(form, "txtStockID").Text = "AAPL";
            Start.Field<DateTimePicker>(form, "dateTimePickerStart").Value = new DateTime(2015, 3, 1);
            var query = Start.Field<Button>(form, "butQuery");
            Dialogs.Run(query.PerformClick);
            Assert.Single(Column(summary, 1));
            File.WriteAllText(file, "Broker,Broker\n");
            // Besides the error, the query may also show the 外國證券交易所得須知 notice; exactly one other
            // message must appear.
            Assert.Single(Dialogs.Run(query.PerformClick), m => m != "外國證券交易所得須知");
            Assert.Empty(Column(summary, 1));
        }

        static BaseForm History()
        {
            // Dates are relative to today so the default range keeps working. Only NVDA -100 and
            // -60, plus TSLA -90, are expected; the -400 and -5 sales, the buy and the 7777777
            // sale are not.
            var form = Open(typeof(HistoryPL), $"8888888 NVDA {Day(-400)} S 1", $"8888888 NVDA {Day(-200)} B 0", $"8888888 NVDA {Day(-100)} S 20.25",
                $"8888888 TSLA {Day(-90)} S -5", $"8888888 NVDA {Day(-60)} S 4", $"8888888 NVDA {Day(-5)} S 1", $"7777777 NVDA {Day(-60)} S 9");
            // The history query runs with the window's default dates, and any dialogs are absorbed
            // by Dialogs.Run.
            Dialogs.Run(Start.Field<Button>(form, "butQuery").PerformClick);
            return form;
        }

        [Fact]
        public void HistoryListsTheStocksSoldInTheRangeWithTheTotal()
        {
            var grid = Grid(History(), "dataGridViewSummary");
            Assert.Equal(new[] { "NVDA", "TSLA", "" }, Column(grid, 1));
            // NVDA 20.25 + 4 = 24.25, TSLA -5.00, total 19.25.
            Assert.Equal(new[] { "24.25", "-5.00", "19.25" }, Column(grid, 3));
            Assert.Equal(Color.DarkBlue, grid.Rows[2].DefaultCellStyle.ForeColor);
        }

        [Fact]
        public void HistoryClickedStockShowsItsSalesInTheRange()
        {
            var form = History();
            Click(Grid(form, "dataGridViewSummary"), 0);
            var detail = Grid(form, "dataGridView1Detail");
            Assert.Equal(new[] { Day(-100), Day(-60) }, Column(detail, 2));
            // The history detail has a 14th column numbering the rows from 1, which the ForeignTax
            // detail (13 columns) lacks.
            Assert.Equal(new[] { "1", "2" }, Column(detail, 13));
            Assert.Equal("序號", detail.Columns[13].HeaderText);
        }
    }
}
