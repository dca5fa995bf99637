/*
 * Checks the beta hedge panel of the hedge window against the fixed portfolio. It covers futures
 * and option lots for the bear and bull hedge and for a changed hedge ratio, held and needed lots
 * from a positions file, and orders sent by clicking the grids. Each Hedge call opens a fresh main
 * window with the portfolio profile and the test's files, then waits for the inventory and
 * option-list workers. Rows turns a C1FlexGrid into sorted text, and Click imitates a user's press
 * on a named cell.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;
using YES.Modules.FASTWIN;
using YES.Modules.FASTWIN.Controls;
using YES.Modules.YESWIN.YF;

namespace YES.Tests.FASTWIN
{
    public class HedgeTests
    {
        /// <summary>Portfolio A 2,000,000 at beta 2 and B 1,000,000 at -0.5: beta 1.1667 on 3,000,000; TXF and MXF at 10,000.</summary>
        const string Portfolio = "{\";BetaPortfolio;Hedge\": \"A,0,2000,2.0,1.0;B,0,2000,-0.5,-1.0\"}";

        static BetaHedge Hedge(params string[] files)
        {
            var form = (FormHedge)Fastwin.Open(new[] { "profile.json", Portfolio }.Concat(files).ToArray()).GetBaseForm(typeof(FormHedge));
            var hedge = Start.Field<BetaHedge>(form, "betaHedgeControl");
            // Waits until the positions are read and, when at least two futures rows exist, until
            // the option list is built; with fewer futures rows the option worker is not waited
            // for.
            Fastwin.Until(() => !Busy(hedge, "bgWorkerGetInventory") && (Rows(hedge, "c1Future").Length < 2 || !Busy(hedge, "bgWorkerInitOptionList")));
            return hedge;
        }

        static bool Busy(BetaHedge hedge, string worker) => Start.Field<BackgroundWorker>(hedge, worker).IsBusy;

        /// <summary>Each row as "name hedge held need".</summary>
        static string[] Rows(BetaHedge hedge, string grid)
        {
            var c1 = Start.Field<C1FlexGrid>(hedge, grid);
            // Skips header row 0, joins columns 0, 5, 6 and 7, and sorts the rows ordinally, so
            // their order in the grid does not matter.
            return Enumerable.Range(1, c1.Rows.Count - 1).Select(r => string.Join(" ", new[] { 0, 5, 6, 7 }.Select(c => c1[r, c]))).OrderBy(s => s, System.StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void LotsFollowBetaValueRatioAndDirection()
        {
            var hedge = Hedge();
            // 3,500,000 of beta-weighted value over TXF 200 × 10,000 is 1.75 → 2 lots, and over
            // MXF 50 × 10,000 it is 7; both are short in the default bear hedge, and only near
            // months appear.
            Assert.Equal(new[] { "台指12 -2 0 -2", "小台12 -7 0 -7" }, Rows(hedge, "c1Future"));
            // Puts take 3,500,000 / (50 × 10,000 × |delta|): the 10,000 put at 0.5 gives 14, the
            // 9,900 put at 0.4 gives 17.5 → 18, and the 9,800 put at 0.3 gives 23.3 → 23.
            Assert.Equal(new[] { "TXO 10000P 14 0 14", "TXO 10100P 12 0 12", "TXO 10200P 10 0 10", "TXO 9800P 23 0 23", "TXO 9900P 18 0 18" }, Rows(hedge, "c1Option"));

            Start.Field<RadioButton>(hedge, "radioButtonBullHedge").PerformClick();
            // The bull hedge switches to calls; the wait ends once the option list has been
            // rebuilt with them.
            Fastwin.Until(() => !Busy(hedge, "bgWorkerInitOptionList") && Rows(hedge, "c1Option")[0].Contains("C"));
            var ratio = Start.Field<TextBox>(hedge, "textBoxHedgeRatio");
            ratio.Text = "5a";
            // 5a is refused with a message when the box loses focus.
            Assert.Equal(new[] { "避險比率不是正確值" }, Dialogs.Run(() => Start.Call(hedge, "textBoxHedgeRatio_Leave", null, null)));
            ratio.Text = "50";
            Start.Call(hedge, "textBoxHedgeRatio_Leave", null, null);
            // At 50% half the value is hedged, long: 1,750,000 / 2,000,000 = 0.875 → 1, 1,750,000
            // / 500,000 = 3.5 → 4, and the 10,000 call gives 1,750,000 / 250,000 = 7.
            Assert.Equal(new[] { "台指12 1 0 1", "小台12 4 0 4" }, Rows(hedge, "c1Future"));
            Assert.Equal("TXO 10000C 7 0 7", Rows(hedge, "c1Option")[0]);

            ratio.Text = "";
            // With the box emptied, a small decrement of the scroll bar writes 51, one past the
            // ratio last set.
            Start.Call(hedge, "vScrollBarHedgeRatio_Scroll", null, new ScrollEventArgs(ScrollEventType.SmallDecrement, 0));
            Assert.Equal("51", ratio.Text);
        }

        [Fact]
        public void PositionsFillHeldAndNeed()
        {
            var hedge = Hedge("positions.csv", "Broker,Account,Mode,Commodity,Month,NetLotsBuy,NetLotSell,StrikePrice,CP\n" +
                "9A00,F000123,M1,TXF,202612,0,1,,\n9A00,F000123,M1,MXF,202612,3,0,,\n9A00,F000123,M2,TXO,202612,2,0,10000,P\n9A00,F000123,M2,TXO,202612,1,0,9900,C\n");
            // Need is hedge less held: TXF −2 − (−1) = −1 and MXF −7 − 3 = −10.
            Assert.Equal(new[] { "台指12 -2 -1 -1", "小台12 -7 3 -10" }, Rows(hedge, "c1Future"));
            // The 2 held puts at 10,000 cut that row's need to 12; the held 9,900 call leaves the
            // 9,900 put row at 0 held.
            Assert.Equal("TXO 10000P 14 2 12", Rows(hedge, "c1Option")[0]);
            Assert.Equal("TXO 9900P 18 0 18", Rows(hedge, "c1Option")[4]);
        }

        /// <summary>A user's click on the grid's cell of the item's row and the column.</summary>
        static void Click(BetaHedge hedge, string grid, string item, string column)
        {
            var c1 = Start.Field<C1FlexGrid>(hedge, grid);
            var row = Enumerable.Range(1, c1.Rows.Count - 1).First(r => (string)c1[r, 0] == item);
            // x falls inside the wanted column: the widths of all columns before it plus 2 pixels.
            var x = Enumerable.Range(0, c1.Cols[column].Index).Sum(c => c1.Cols[c].Width) + 2;
            // y counts every row at the default height, header included, so row r starts at r ×
            // DefaultSize.
            Start.Call(c1, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, row * c1.Rows.DefaultSize + 2, 0));
            // Sends mouse down and then click, in the order the grid gets them from a user.
            Start.Call(c1, "OnClick", System.EventArgs.Empty);
        }

        [Fact]
        public void ClickingLotsSendsIocOrderListedInReport()
        {
            var hedge = Hedge("positions.csv", "Broker,Account,Mode,Commodity,Month,NetLotsBuy,NetLotSell,StrikePrice,CP\n9A00,F000123,M2,TXO,202612,2,0,10000,P\n");
            // HedgeAmount sends the full hedge, NeedHedgeAmount the need after holdings, and the
            // BidPrice click sends 18 lots of the 9,900 put at its bid of 99.
            Click(hedge, "c1Future", "台指12", "HedgeAmount");
            Click(hedge, "c1Option", "TXO 10000P", "NeedHedgeAmount");
            Click(hedge, "c1Option", "TXO 9900P", "BidPrice");

            var report = Start.Field<ListView>(Start.Field<ReportPage>(hedge.FindForm(), "reportPage"), "list");
            Fastwin.Until(() => report.Items.Count == 3);
            // The report lists the newest order first, the reverse of the order of the clicks.
            Assert.Equal(new[] { "TXO9900P202612 Buy 99 18", "TXO10000P202612 Buy 100 12", "TXF202612 Sell 10000 2" },
                report.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems[2].Text, i.SubItems[3].Text, i.SubItems[4].Text, i.SubItems[5].Text)));
            Assert.All(report.Items.Cast<ListViewItem>(), i => Assert.Equal("委託成功", i.SubItems[7].Text));
            // Every order that reached the order server is IOC at an assigned price.
            Assert.All(Stubs.OrderServer.Orders().Rows.Cast<System.Data.DataRow>(), r => Assert.Equal("IOC Assign", r["Kind"] + " " + r["PriceFlag"]));
        }

        [Fact]
        public void AnOrderWithoutPriceOrFuturesAccountIsShownNotSent()
        {
            var hedge = Hedge("securities.csv", Fastwin.Securities.Replace("MXF,0,1,9990,10000,,,,9999,10001", "MXF,0,1,,,,,,,"),
                "positions.csv", "Broker,Account,Mode,Commodity,Month,NetLotsBuy,NetLotSell,StrikePrice,CP\n9A00,F000123,M1,MXF,202612,1,0,,\n");
            // MXF without a price gets 0 lots to hedge, and the 1 lot held bought leaves a need of
            // −1.
            Assert.Equal("小台12 0 1 -1", Rows(hedge, "c1Future")[1]);
            // Clicking that row shows 無委託價格 and sends nothing.
            Assert.Equal(new[] { "無委託價格" }, Dialogs.Run(() => { Click(hedge, "c1Future", "小台12", "NeedHedgeAmount"); Application.DoEvents(); }));
            Assert.Equal(0, Stubs.OrderServer.Orders().Rows.Count);

            // The accounts are replaced by the single account 1234567, without the F000123 that
            // took the futures orders above, so the click asks for an order account instead.
            hedge = Hedge("accounts.csv", "UID,Broker,Account,Name,Password,CANumber,Market,CanDayTrade\nA123456789,9A00,1234567,王小明,pass1234,CA0001,1,true\n");
            Assert.Equal(new[] { "請選擇下單帳號" }, Dialogs.Run(() => { Click(hedge, "c1Future", "台指12", "HedgeAmount"); Application.DoEvents(); }));
            Assert.Equal(0, Stubs.OrderServer.Orders().Rows.Count);
        }

        [Fact]
        public void StrikesAtTheEndOfTheListAndNoTaiexFollowee()
        {
            // Near TXF at 9,710 makes 9,700, the first strike in the list, the nearest, so only it
            // and the two strikes above it are offered.
            var hedge = Hedge("securities.csv", Fastwin.Securities.Replace("TXF202612,台指12,Future,AFT002,TXF,0,1,9990,10000", "TXF202612,台指12,Future,AFT002,TXF,0,1,9990,9710"));
            Assert.Equal(new[] { "TXO 9700P", "TXO 9800P", "TXO 9900P" }, Rows(hedge, "c1Option").Select(r => r.Substring(0, 9)));

            // Moving both TXF contracts out of their group leaves MXF as the only futures row.
            hedge = Hedge("securities.csv", Fastwin.Securities.Replace("Future,AFT002,TXF", "Future,AFT002,None"));
            Assert.Equal(new[] { "小台12 -7 0 -7" }, Rows(hedge, "c1Future"));
        }
    }
}
