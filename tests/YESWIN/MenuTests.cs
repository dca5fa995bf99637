/*
 * Clicks main-window menu items and toolbar buttons and checks which window each opens, with which
 * title, and whether an open window is reused. Menu items are found by caption through a recursive
 * search; toolbar buttons are clicked by field name. Web items are checked through a browser log
 * file named by YES_BROWSER_LOG, which Pages polls. The last test edits watch lists in a dialog,
 * then saves and reloads Profile to prove they persist.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using YES.Forms;
using YES.Modules.Common.Realtime;
using YES.Modules.YESWIN.Order;
using YES.Modules.YESWIN.YDE;
using YES.Modules.YESWIN.YF.Adjustion;

namespace YES.Tests.YESWIN
{
    public class MenuTests
    {
        /// <summary>
        /// Depth-first: each item either matches or yields the first match among its drop-down
        /// items, so the first match in menu order wins and null means none.
        /// </summary>
        static ToolStripItem Find(ToolStripItemCollection items, string text) =>
            items.OfType<ToolStripMenuItem>().Select(i => i.Text == text ? i : Find(i.DropDownItems, text)).FirstOrDefault(i => i != null);

        /// <summary>
        /// An unknown caption gives a null item and a NullReferenceException here.
        /// </summary>
        static void Click(FormMain main, string text) => Find(main.MainMenuStrip.Items, text).PerformClick();

        /// <summary>
        /// Single also asserts that exactly one window of that type is open, so repeated clicks
        /// must reuse it.
        /// </summary>
        static T Open<T>() where T : Form => Application.OpenForms.OfType<T>().Single();

        /// <summary>The pages the stand-in browser was handed, waiting a little for it.</summary>
        static string[] Pages(string log, int count)
        {
            // Polls up to 50 times at 100 ms, about 5 seconds, until the log has at least count
            // lines.
            for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++)
                Thread.Sleep(100);
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        [Fact]
        public void QueryItemsRouteByMarketPrefixToTheirWindows()
        {
            Start.Data();
            var main = Start.MainWindow();
            Click(main, "證券-預約委託");
            // The title carries the market number, 1 for securities, 2 for futures and options, 4
            // for foreign, then the page name.
            Assert.Equal("帳務查詢 - 1;預約委託", Open<BookForm>().Text);
            Click(main, "期權-財務查詢");
            // The same BookForm is retargeted, or Open would find two.
            Assert.Equal("帳務查詢 - 2;財務查詢", Open<BookForm>().Text);
            Click(main, "期權-有價證券抵繳");
            Open<ConvertStock>();
            Click(main, "外國證券-委託回報");
            Assert.Equal("外國證券帳務查詢 - 4;委託回報", Open<BookForm_YDE>().Text);
            Click(main, "外國證券-當沖損益試算");
            Open<Profit_HK>();
            // Opening Profit_HK leaves the foreign book window and its page unchanged.
            Assert.Equal("外國證券帳務查詢 - 4;委託回報", Open<BookForm_YDE>().Text);
            main.Dispose();
        }

        [Fact]
        public void ToolbarButtonsOpenTheirWindowsOnceWithTheirCommands()
        {
            Start.Data();
            var main = Start.MainWindow();
            Start.Click(main, "toolStripButtonQueryStock");
            var book = Open<BookForm>();
            Assert.Equal("帳務查詢 - 1;預約委託", book.Text);
            Start.Click(main, "toolStripButtonQueryFuture");
            // The futures button reuses the securities book window and only switches its page.
            Assert.Same(book, Open<BookForm>());
            Assert.Equal("帳務查詢 - 2;財務查詢", book.Text);
            Start.Click(main, "toolStripButtonNews");
            Assert.Equal("即時新聞 - 2", Open<NewsPages>().Text);
            main.Dispose();
        }

        [Fact]
        public void WebItemsOpenTheServersPageOnlyWhenItAnswersSuccess()
        {
            // Only 6024 answers 00000; the bond and asset entries answer 99999.
            var data = Start.Data("weburl.csv", "Function,ResultID,URL\n6024,00000,https://web.example/sso?to=\n9003,99999,https://web.example/bond\nTotalAssets,99999,\n");
            var log = Path.Combine(data, "browser.log");
            Environment.SetEnvironmentVariable("YES_BROWSER_LOG", log);
            var main = Start.MainWindow();
            Click(main, "證券-預繳圈存");
            Click(main, "熱門海外債");
            // The page is the server's URL with the item's path appended. A one-line log also
            // proves the failed bond item opened nothing.
            Assert.Equal(new[] { "https://web.example/sso?to=NexusWebTrade/PrePay" }, Pages(log, 1));
            Click(main, "資產總覽");
            // The asset overview still opens a page despite its failed answer, the fixed login URL
            // carrying urlid 6006.
            Assert.Equal("https://global.broker.example/NexusWebTrade/Login/UserLogin?urlid=6006", Pages(log, 2).Last());
            main.Dispose();
        }

        [Fact]
        public void OpeningTheTradeMenuReadsTheRegistryAndOffersTheDownload()
        {
            Start.Data();
            var main = Start.MainWindow(grant: list => list.IsYesWinPro = true);
            var trade = (ToolStripMenuItem)Start.Field<ToolStripItem>(main, "menuItemTrade");
            // Showing the drop-down runs its opening handler, which sets the download item's
            // caption.
            trade.ShowDropDown();
            Assert.Equal("閃電快手 - 下載", Start.Field<ToolStripItem>(main, "menuItemDownloadYW1nner").Text);
            trade.HideDropDown();
            main.Dispose();
        }

        [Fact]
        public void CreateControlListsTheWindowsAndOpensThePickedOne()
        {
            Start.Data();
            var main = Start.MainWindow();
            string[] listed = null;
            Dialogs.Run(() => Start.Click(main, "toolStripButtonNew"), dialog =>
            {
                var list = Dialogs.Controls(dialog).OfType<ListBox>().Single();
                listed = list.Items.Cast<string>().ToArray();
                // Picking the 9006 entry and confirming opens ForeignTax.
                list.SelectedItem = "[9006]海外所得";
                dialog.DialogResult = DialogResult.OK;
            });
            Open<ForeignTax>();
            // Among the listed entries, only FormArbitrage and FormHedge start with Form.
            Assert.Equal(new[] { "FormArbitrage", "FormHedge" }, listed.Where(t => t.StartsWith("Form")));
            main.Dispose();
        }

        [Fact]
        public void WatchListsEditedAreKeptAcrossARestart()
        {
            Start.Data();
            var main = Start.MainWindow();
            Dialogs.Run(() => Start.Click(main, "toolStripButtonUserSelect"), dialog =>
            {
                var grid = Dialogs.Controls(dialog).OfType<DataGridView>().Single();
                grid[0, 1].Value = "半導體";
                // The comma-separated stock list is stored split and trimmed into Portfolio[1].
                grid[1, 1].Value = "2330, 2454";
                dialog.DialogResult = DialogResult.OK;
            });
            // Close, then Save, then Load, so the values read back come from the saved profile
            // rather than memory.
            main.Close();
            Profile.Save();
            Profile.Load();
            Assert.Equal("半導體", Profile.Get(";UserSelectName;1", ""));
            Assert.Equal(new[] { "2330", "2454" }, Profile.Portfolio[1]);
        }
    }
}
