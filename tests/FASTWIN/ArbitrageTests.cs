/*
 * Drives the arbitrage window on the test market with the index lowered to 9,980, so each TAIEX
 * future trades at a premium over it. The tests read the index strip and the spread grid, the lots
 * and strikes of the futures and option grids, and the pre-order estimate dialog. That dialog's
 * buttons send the futures order to the report page and the stock leg to the order box. Each
 * window comes from Fastwin.Open, with the portfolio passed in the profile under the arbitrage
 * key.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using YES.Flow;
using YES.Modules.FASTWIN;
using YES.Modules.FASTWIN.Controls;
using YES.Modules.YESWIN.Order;
using YES.Modules.YESWIN.YF;

namespace YES.Tests.FASTWIN
{
    public class ArbitrageTests
    {
        /// <summary>The index at 9,980: TXF 10,000 and 10,050, EXF 603 and 598 against EIDX 601.</summary>
        static FormArbitrage Arbitrage(string portfolio) =>
            (FormArbitrage)Fastwin.Open("securities.csv", Fastwin.Securities.Replace("IDX,加權,Index,Index,None,2,1,9990,10000", "IDX,加權,Index,Index,None,2,1,9990,9980"),
                "profile.json", "{\";BetaPortfolio;Arbitage\": \"" + portfolio + "\"}").GetBaseForm(typeof(FormArbitrage));

        /// <summary>
        /// Joins each listed row's formatted cells, left to right, with single spaces, so a row
        /// reads as the text a user sees; empty cells leave runs of spaces, as in the profit and
        /// return rows of the estimate.
        /// </summary>
        static string[] Cells(DataGridView grid, params int[] rows) =>
            rows.Select(r => string.Join(" ", Enumerable.Range(0, grid.ColumnCount).Select(c => grid[c, r].FormattedValue))).ToArray();

        [Fact]
        public void StripAndSpreadFollowTheChosenGroup()
        {
            var form = Arbitrage("");
            var strip = Start.Field<ArbitrageIndexDisplay>(form, "arbitrageIndexDisplayControl");
            var spread = Start.Field<DataGridView>(form.GetArbitrageDisplay(), "dgArbitrage");
            Manager.RaiseAction(new ActionSignal { Action = ActionSignals.Tick });
            // The index at 9,980 against its reference of 9,990 reads as a fall of 10.00; only the
            // first three words are compared, so any later cells are left out.
            Assert.Equal("加權 9980 ▼10.00", string.Join(" ", Cells(Start.Field<DataGridView>(strip, "dgIndex"), 0)[0].Split(' ').Take(3)));
            // The spread is future minus index: 10,000 − 9,980 = 20 and 10,050 − 9,980 = 70, and
            // at the TXF point value of 200 these give 4,000 and 14,000.
            Assert.Equal(new[] { "商品名稱 台指12 台指01", "期貨價 10000 10050", "價  差 20.00 70.00", "價差市值 4,000 14,000", "到期日 2026/12/16 2027/01/20" }, Cells(spread, 0, 1, 2, 3, 4));

            // Choosing 電子期 moves the strip to EIDX at 601 and the spread and futures grids to the
            // EXF contracts.
            Start.Field<ComboBox>(strip, "comboBoxFuture").SelectedItem = "電子期";
            Assert.Equal("電子 601", string.Join(" ", Cells(Start.Field<DataGridView>(strip, "dgIndex"), 0)[0].Split(' ').Take(2)));
            // 603 − 601 = 2 and 598 − 601 = −3 points at 4,000 a point give 8,000, and 12,000 for
            // the −3, so the market value is shown without its sign.
            Assert.Equal(new[] { "期貨價 603 598", "價  差 2.00 -3.00", "價差市值 8,000 12,000" }, Cells(spread, 1, 2, 3));
            Assert.Equal(new[] { "電子12", "電子01" }, Cells(Start.Field<DataGridView>(form.GetBetaArbitrageControl(), "dgFuture"), 0, 1).Select(r => r.Split(' ')[0]));
        }

        [Fact]
        public void LotsAndPriceFollowDirection()
        {
            // A and B each hold 2,000 shares: 2,000,000 at beta 2 plus 1,000,000 at −0.5 gives
            // 3,500,000 of beta-weighted value.
            var form = Arbitrage("A,0,2000,2.0,1.0;B,0,2000,-0.5,-1.0");
            var arbitrage = form.GetBetaArbitrageControl();
            var futures = Start.Field<DataGridView>(arbitrage, "dgFuture");
            var options = Start.Field<DataGridView>(arbitrage, "dgOption");
            // Column 5 holds lots: 3,500,000 over one TXF lot (200 × 10,000 = 2,000,000) is about
            // 1.75, shown as 2 on both months.
            Assert.Equal(new[] { "2", "2" }, Enumerable.Range(0, 2).Select(r => futures[5, r].FormattedValue));
            // Option lots divide the same value by 50 × 10,000 × delta: 0.5 at 10,000 gives 14,
            // 0.4 at 10,100 gives 17.5 → 18, and 0.7 at 9,800 gives 10; the strikes sit two on
            // either side of 10,000.
            Assert.Equal(new[] { "TXO 10000C 14", "TXO 10100C 18", "TXO 10200C 23", "TXO 9800C 10", "TXO 9900C 12" },
                Enumerable.Range(0, 5).Select(r => options[0, r].Value + " " + options[5, r].Value).OrderBy(s => s, System.StringComparer.Ordinal));

            // Long securities flips the hedge: futures go short, puts replace calls at the same
            // lot counts, and the analysis switches to ask prices.
            Start.Field<RadioButton>(arbitrage, "radioButtonLongSecurities").PerformClick();
            Assert.Equal(new[] { "-2", "-2" }, Enumerable.Range(0, 2).Select(r => futures[5, r].FormattedValue));
            Assert.Equal("TXO 10000P 14", Enumerable.Range(0, 5).Select(r => options[0, r].Value + " " + options[5, r].Value).OrderBy(s => s, System.StringComparer.Ordinal).First());
            Assert.Equal(VisibleWhatPrice.AskPrice, form.GetBetaAnalysisControl().WhatPrice);
        }

        [Fact]
        public void StrikesAtTheEndOfTheList()
        {
            // With near TXF at 10,290 the nearest strike is 10,300, the last in the list, so only
            // it and the two strikes below it appear.
            var form = (FormArbitrage)Fastwin.Open("securities.csv", Fastwin.Securities.Replace("TXF,0,1,9990,10000", "TXF,0,1,9990,10290")).GetBaseForm(typeof(FormArbitrage));
            var options = Start.Field<DataGridView>(form.GetBetaArbitrageControl(), "dgOption");
            Assert.Equal(new[] { "TXO 10100C", "TXO 10200C", "TXO 10300C" }, Enumerable.Range(0, options.RowCount).Select(r => (string)options[0, r].Value).OrderBy(s => s, System.StringComparer.Ordinal));
        }

        [Fact]
        public void EstimateThenFuturesOrderAndStockLeg()
        {
            // 2,000,000 shares of A at 1,000 make 2,000,000,000, which at beta 2 needs 2,000 TXF
            // lots of 2,000,000 each.
            var form = Arbitrage("A,0,2000000,2.0,1.0");
            var arbitrage = form.GetBetaArbitrageControl();
            string[] estimate = null;
            Color profit = Color.Empty;
            // Opens the pre-order dialog through the click handler of dgFuture at column 6, row 0,
            // reads the estimate and the colour of the profit cell once, then presses the named
            // button.
            void trial(string button)
            {
                bool done = false;
                Dialogs.Run(() => Start.Call(arbitrage, "dgFuture_CellClick", null, new DataGridViewCellEventArgs(6, 0)), dialog =>
                {
                    // done keeps any later dialog, such as one the pressed button opens, from
                    // running this body again.
                    if (done || !(dialog is FormArbitragePreOrder preOrder)) return;
                    done = true;
                    Manager.RaiseAction(new ActionSignal { Action = ActionSignals.ValueChanged });
                    var grid = Start.Field<DataGridView>(preOrder, "dgView");
                    estimate = Cells(grid, 1, 2, 3, 4);
                    var style = new DataGridViewCellStyle();
                    // Calls the formatting handler directly on cell (3,3), the profit figure, with
                    // a fresh style, so the colour the handler sets can be read back.
                    Start.Call(preOrder, "dgView_CellFormatting", grid, new DataGridViewCellFormattingEventArgs(3, 3, grid[3, 3].Value, typeof(string), style));
                    profit = style.ForeColor;
                    // The click is posted with BeginInvoke, so it runs from the message queue
                    // after this callback has returned.
                    preOrder.BeginInvoke(new System.Action(() => Fastwin.Find<Button>(preOrder, button).PerformClick()));
                });
                // Once the dialog is gone, both the arbitrage window and the main window must be
                // enabled again.
                Assert.True(form.Enabled && arbitrage.GetFormMain().Enabled);
            }
            trial("期權下單");
            // Required: 2,000,000,000 of stock plus 2,000 × 100,000 of margin. Fees are 0.285% of
            // the stock (5,700,000) and 180 a lot (360,000). Profit is the spread value of 4,000
            // less 6,060,000, and −6,056,000 / 2,200,000,000 ≈ −0.275% is shown as −0.28%.
            Assert.Equal(new[]
            {
                "需備金額(期權為維持保證金) 2,000,000,000 200,000,000 $2,200,000,000",
                "手續費(買+賣) 5,700,000 360,000 $6,060,000",
                "理論獲利(價差市值-手續費)   -6,056,000",
                "理論報酬率(理論獲利 / 總金額)   -0.28%",
            }, estimate);
            // A loss is drawn in red.
            Assert.Equal(Color.Red, profit);
            var report = Start.Field<ListView>(Start.Field<ReportPage>(form, "reportPage"), "list");
            // Pumps messages until the order has reached the report.
            Fastwin.Until(() => report.Items.Count == 1);
            // Drops the first subitem, empty cells and the 00001 text, leaving account, contract,
            // side, price, lots and status.
            Assert.Equal("9A00-F000123 TXF202612 Buy 10000 2000 委託成功",
                string.Join(" ", report.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text).Where(t => t.Length > 0 && t != "00001")));

            trial("現貨送至下單匣");
            var box = (FormOrderBox)arbitrage.GetFormMain().GetBaseForm(typeof(FormOrderBox));
            // The stock leg sells the 2,000 lots of A at 1,000 from the stock account, opposite to
            // the futures that were bought.
            Assert.Equal(new[] { "9A00-1234567 王小明 Sell A 2000@1000" }, Start.Field<ListBox>(box, "orders").Items.Cast<string>());
        }

        [Fact]
        public void EstimateWithoutCapitalShowsNoReturn()
        {
            // An empty portfolio gives zero capital: the required row is 0 and the return row
            // stays blank rather than showing a ratio.
            var form = Arbitrage("");
            string[] estimate = null;
            Dialogs.Run(() => Start.Call(form.GetBetaArbitrageControl(), "dgFuture_CellClick", null, new DataGridViewCellEventArgs(6, 0)), dialog =>
            {
                if (estimate != null || !(dialog is FormArbitragePreOrder preOrder)) return;
                Manager.RaiseAction(new ActionSignal { Action = ActionSignals.ValueChanged });
                estimate = Cells(Start.Field<DataGridView>(preOrder, "dgView"), 1, 4);
                // Closes the dialog here, since no button is pressed.
                preOrder.Close();
            });
            Assert.Equal(new[] { "需備金額(期權為維持保證金) 0 0 $0", "理論報酬率(理論獲利 / 總金額)   " }, estimate);
        }
    }
}
