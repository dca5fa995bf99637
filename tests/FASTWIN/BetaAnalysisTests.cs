/*
 * Checks the beta analysis panel of the hedge window: beta and correlation taken from the candle
 * files, the 自訂組合 dialog that adds a category or watch list to the portfolio, and the messages and
 * window states its buttons leave behind. The Custom helper opens that dialog through Dialogs.Run,
 * picks the category from G.TW.csv and, after a posted add-all, hands the dialog to each test's
 * work. Its return value is the list of texts Dialogs.Run reported. Portfolios, watch lists and
 * their names come in through profile.json.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using YES.Data;
using YES.Modules.FASTWIN;
using YES.Modules.FASTWIN.Controls;

namespace YES.Tests.FASTWIN
{
    public class BetaAnalysisTests
    {
        /// <summary>
        /// Returns the beta analysis control of the hedge window, opened over the given files.
        /// </summary>
        static BetaAnalysis Analysis(params string[] files) =>
            ((FormHedge)Fastwin.Open(files).GetBaseForm(typeof(FormHedge))).GetBetaAnalysisControl();

        /// <summary>Runs 自訂組合: picks the category, adds all its stocks and does the work, out of the dialog timer so message boxes get answered.</summary>
        static string[] Custom(BetaAnalysis analysis, System.Action<FormCustomPortfolio> work)
        {
            bool done = false;
            return Dialogs.Run(() => Fastwin.Find<Button>(analysis, "自訂組合").PerformClick(), form =>
            {
                // done lets only the first FormCustomPortfolio be driven; message boxes raised
                // later pass through untouched.
                if (done || !(form is FormCustomPortfolio custom)) return;
                done = true;
                var tree = Start.Field<TreeView>(custom, "treeViewKind");
                // Group 0 holds the watch lists; the profile names list 0 我的, which is shown as
                // 1:我的.
                Assert.Equal("1:我的", tree.Nodes[0].Nodes[0].Text);
                // The first child of node 4 is selected as the category; its stocks come from
                // G.TW.csv.
                tree.Nodes[4].Expand();
                tree.SelectedNode = tree.Nodes[4].Nodes[0];
                // Posting lets this callback return first; add-all and the work then run from the
                // dialog's message queue.
                custom.BeginInvoke(new System.Action(() =>
                {
                    Start.Field<Button>(custom, "buttonAddAll").PerformClick();
                    work(custom);
                }));
            }).ToArray();
        }

        [Fact]
        public void CustomPortfolioAddsCategoryStocksWithBetaAndValue()
        {
            // D is already held short (kind 2) with 1,000 shares at beta 0.5 and correlation 0.3.
            var analysis = Analysis("profile.json", "{\";UserSelectName;0\": \"我的\", \";BetaPortfolio;Hedge\": \"D,2,1000,0.5,0.3\"}");
            Custom(analysis, custom =>
            {
                // Sets 2 lots of 1,000 shares for every added stock.
                Start.Field<TextBox>(custom, "textBoxAmount").Text = "2";
                Start.Field<Button>(custom, "buttonOK").PerformClick();
            });

            var rows = Start.Field<BindingList<BetaItem>>(analysis, "items");
            // C, which has no candle file, is not among the added rows.
            Assert.Equal(new[] { "D", "A", "B" }, rows.Select(r => r.Symbol));
            Assert.Equal(new[] { "融券", "現貨", "現貨" }, rows.Select(r => r.InvType));
            Assert.Equal(new[] { 1000, 2000, 2000 }, rows.Select(r => r.Amount));
            Assert.Equal(new[] { "0.5", "2.0", "-0.5" }, rows.Select(r => r.Beta));
            Assert.Equal(new[] { "0.3", "1.0", "-1.0" }, rows.Select(r => r.Correlation));
            // D short at 30 gives −30,000; A is 2,000 × 1,000 and B is 2,000 × 500.
            Assert.Equal(new[] { "-30,000", "2,000,000", "1,000,000" }, rows.Select(r => r.MarketValue));
            // 2,970,000 is the signed sum of the rows; beta weights each value by its beta:
            // 3,485,000 / 2,970,000 ≈ 1.1734.
            Assert.Equal(2970000m, analysis.MarketValue);
            Assert.Equal((0.5m * -30000 + 2 * 2000000 - 0.5m * 1000000) / 2970000, analysis.Beta);

            // At ask prices A is worth 2,000 × 1,001 = 2,002,000.
            analysis.ShowWhatPrice(VisibleWhatPrice.AskPrice);
            Assert.Equal("2,002,000", rows[1].MarketValue);
        }

        [Fact]
        public void AWatchListOffersItsFuturesNotItsStocks()
        {
            // The watch list holds the stock A and the future TXF202612; only the future is
            // listed.
            var analysis = Analysis("profile.json", "{\";UserSelectName;0\": \"我的\", \";UserSelect;0\": \"A,TXF202612\"}");
            string[] listed = null;
            Dialogs.Run(() => Fastwin.Find<Button>(analysis, "自訂組合").PerformClick(), form =>
            {
                if (listed != null || !(form is FormCustomPortfolio custom)) return;
                var tree = Start.Field<TreeView>(custom, "treeViewKind");
                tree.Nodes[0].Expand();
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                listed = Start.Field<ListView>(custom, "listViewDetail").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // Cancelling closes the dialog without adding anything.
                custom.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal(new[] { "TXF202612" }, listed);
        }

        [Fact]
        public void CustomPortfolioClosedByEachButtonLeavesTheWindowsUsable()
        {
            // The profile holds no portfolio, so the rows start empty.
            var analysis = Analysis("profile.json", "{\";UserSelectName;0\": \"我的\"}");
            foreach (var button in new[] { "buttonCancel", "buttonOK" })
            {
                // Each run must report the dialog title among its texts, and afterwards both the
                // hedge window and the main window are enabled.
                Assert.Contains("避險自選組合設定", Custom(analysis, custom => Start.Field<Button>(custom, button).PerformClick()));
                Assert.True(analysis.FindForm().Enabled && analysis.GetFormMain().Enabled);
            }
            // Only the OK run adds rows; the cancelled run left none.
            Assert.Equal(new[] { "A", "B" }, Start.Field<BindingList<BetaItem>>(analysis, "items").Select(r => r.Symbol));
        }

        [Fact]
        public void CancelWhileTheBatchRunsAddsNothing()
        {
            var analysis = Analysis("profile.json", "{\";UserSelectName;0\": \"我的\"}");
            BackgroundWorker worker = null;
            var clicked = new System.Threading.ManualResetEventSlim();
            Custom(analysis, custom =>
            {
                // The batch waits for both clicks, so it cannot end before Cancel reaches it.
                worker = Start.Field<BackgroundWorker>(custom, "backgroundWorkerBatchAdd");
                // Builds a delegate to the dialog's own DoWork handler, so it can be unhooked and
                // wrapped by one that first waits for both clicks.
                var batch = (DoWorkEventHandler)System.Delegate.CreateDelegate(typeof(DoWorkEventHandler), custom, "backgroundWorkerBatchAdd_DoWork");
                worker.DoWork -= batch;
                worker.DoWork += (sender, e) => { clicked.Wait(); batch(sender, e); };
                Start.Field<Button>(custom, "buttonOK").PerformClick();
                Start.Field<Button>(custom, "buttonCancel").PerformClick();
                clicked.Set();
            });
            // Waits for the worker to stop before checking that the cancelled batch left no rows.
            Fastwin.Until(() => !worker.IsBusy);
            Assert.Empty(Start.Field<BindingList<BetaItem>>(analysis, "items"));
        }

        [Fact]
        public void BetaAndCorrelationOfKnownSeries()
        {
            // Only the default files: IDX closes of 100, 110, 99 and 108.9 give returns of +10%,
            // −10% and +10%.
            var analysis = Analysis();
            // A closes at 100, 120, 96 and 115.2: +20%, −20%, +20%, twice the index and in step
            // with it, so beta 2 and correlation 1.
            Assert.Equal(2, analysis.GetBeta(MarketData.Instance["A"]), 9);
            Assert.Equal(1, analysis.GetCorrelation(MarketData.Instance["A"]), 9);
            // B has a close of 500 on a day the index lacks; on the shared days 200, 190, 199.5
            // and 189.525 give −5%, +5%, −5%, which matches beta −0.5 and correlation −1 only if
            // that extra day goes unused.
            Assert.Equal(-0.5, analysis.GetBeta(MarketData.Instance["B"]), 9);
            Assert.Equal(-1, analysis.GetCorrelation(MarketData.Instance["B"]), 9);
            // C has no candles and D has only two days, one return; both give NaN.
            Assert.True(double.IsNaN(analysis.GetBeta(MarketData.Instance["C"])));
            Assert.True(double.IsNaN(analysis.GetBeta(MarketData.Instance["D"])));
        }

        [Fact]
        public void WrongLotCountAndOverLimitAreRefused()
        {
            // 131 stocks, one over the limit of 130.
            var symbols = string.Join(";", Enumerable.Range(1, 131).Select(i => "S" + i));
            // Replaces the securities with a short file of the index, A and S1–S131, and gives
            // category X1 all of S1–S131.
            var analysis = Analysis("securities.csv", "Symbol,Name,Kind,Market\nIDX,加權,Index,Index\nA,甲,Stock,SEC001\n" + string.Concat(Enumerable.Range(1, 131).Select(i => $"S{i},股{i},Stock,SEC001\n")),
                "information/G.TW.csv", "ID,Name,Kind,Updated,Count,Symbols\nX1,大類,A1,,," + symbols + "\n", "profile.json", "{\";UserSelectName;0\": \"我的\"}");
            int listed = 0;
            var seen = Custom(analysis, custom =>
            {
                listed = Start.Field<ListView>(custom, "listViewPortfolio").Items.Count;
                // x is not a lot count, so OK is refused with the second message.
                Start.Field<TextBox>(custom, "textBoxAmount").Text = "x";
                Start.Field<Button>(custom, "buttonOK").PerformClick();
                // Disposes the dialog directly to end it after the refused OK.
                custom.Dispose();
            });
            // Add-all stops at 130 and reports the limit.
            Assert.Equal(130, listed);
            // With the title filtered out, the two messages come in this order.
            Assert.Equal(new[] { "已達組合上限130檔!", "預設張數不是正確值" }, seen.Where(s => s != "避險自選組合設定"));
        }
    }
}
