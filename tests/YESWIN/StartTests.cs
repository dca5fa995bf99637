/*
 * Checks what the main window shows at start. The menu bar and query buttons follow the markets of
 * the login's accounts, and the quote captions follow the granted markets. Items are removed for
 * rights not granted. Futures positions load only for the login's accounts, and the toolbar choice
 * persists across a Profile save and load. Item fetches menu and toolbar items by field name, and
 * Holds looks only at a menu's direct drop-down items.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using YES.Forms;
using YES.Report;

namespace YES.Tests.YESWIN
{
    public class StartTests
    {
        static ToolStripItem Item(FormMain main, string name) => Start.Field<ToolStripItem>(main, name);

        static bool Holds(ToolStripMenuItem menu, string name) => menu.DropDownItems.Cast<ToolStripItem>().Any(i => i.Name == name);

        [Fact]
        public void StartOpensTheMainWindowWithItsMenuAndTheQueriesOfTheAccountsMarkets()
        {
            Start.Data();
            var main = Start.MainWindow();
            Assert.True(main.Visible);
            Assert.Equal(new[] { "即時報價", "下單回報", "帳務查詢", "電子文件", "技術分析", "盤中零股", "系統設定" },
                main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            // The default accounts cover all three markets, so every query button shows.
            Assert.True(Item(main, "toolStripButtonQueryStock").Available && Item(main, "toolStripButtonQueryFuture").Available && Item(main, "toolStripButtonQueryYDE").Available);
            main.Dispose();
        }

        [Fact]
        public void QueryItemsShowOnlyForTheMarketsHeld()
        {
            // Only the futures account is A123456789's; the securities and foreign accounts belong
            // to another UID and must not count.
            Start.Data("accounts.csv", "UID,Broker,Account,Name,Password,CANumber,Market,CanDayTrade\nA123456789,9A00,F1,A,p,CA,2,false\n" +
                "Z999999999,9A00,S1,Z,p,CA,1,false\nZ999999999,9A00,Y1,Z,p,CA,4,false\n");
            var main = Start.MainWindow();
            var query = (ToolStripMenuItem)Item(main, "menuItemQuery");
            Assert.All(query.DropDownItems.Cast<ToolStripItem>().Where(i => i.Text.StartsWith("證券-") || i.Text.StartsWith("外國證券-")), i => Assert.False(i.Available));
            // Only enabled futures items are required to show.
            Assert.All(query.DropDownItems.Cast<ToolStripItem>().Where(i => i.Text.StartsWith("期權-") && i.Enabled), i => Assert.True(i.Available));
            Assert.False(Item(main, "toolStripButtonQueryStock").Available);
            Assert.True(Item(main, "toolStripButtonQueryFuture").Available);

            // With no accounts the window still opens, with no query buttons at all.
            Start.Data("accounts.csv", "UID,Broker,Account,Name,Password,CANumber,Market,CanDayTrade\n");
            main = Start.MainWindow();
            Assert.True(main.Visible);
            Assert.False(Item(main, "toolStripButtonQueryFuture").Available || Item(main, "toolStripButtonQueryStock").Available || Item(main, "toolStripButtonQueryYDE").Available);
            main.Dispose();
        }

        [Fact]
        public void QuoteCaptionsGainTheForeignMarketsOfTheRightsThenETN()
        {
            Start.Data("rights.csv", "Market,Right\n9,1\n1,1\n6,2\n");
            var main = Start.MainWindow();
            var captions = ((ToolStripMenuItem)Item(main, "menuItemQuote")).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToList();
            // The foreign captions from the rights file follow 投顧TOP, and ETN comes after them.
            Assert.Equal(new[] { "外國證券-香港股市", "外國證券-深圳股市", "外國證券-韓國股市", "ETN" }, captions.Skip(captions.IndexOf("投顧TOP") + 1));
            main.Dispose();
        }

        [Fact]
        public void RightsNotGrantedTakeTheirItemsAway()
        {
            Start.Data("login.csv", "LoginUID,CanTurstAuthorization\nA123456789,false\n",
                "accounts.csv", "UID,Broker,Account,Name,Password,CANumber,Market,CanDayTrade\nA123456789,9A00,1,A,p,CA,1,false\n");
            var main = Start.MainWindow();
            var trade = (ToolStripMenuItem)Item(main, "menuItemTrade");
            // Without the rights, the VIP, multi-VIP, overseas VIP and download items are removed,
            // not just hidden.
            Assert.False(Holds(trade, "menuItemOrderEasyVIP") || Holds(trade, "menuItemOrderEasyMutiVIP") || Holds(trade, "menuItemOrderEasyOVIP") || Holds(trade, "menuItemDownloadYW1nner"));
            Assert.True(Holds(trade, "menuItemOrderEasy"));
            Assert.DoesNotContain(main.MainMenuStrip.Items.Cast<ToolStripItem>(), i => i.Name == "menuItemStrategyPlatform");
            Assert.False(Holds((ToolStripMenuItem)Item(main, "menuItemQueryS11"), "menuItemQueryS1004"));

            // Granting VIP and trust brings back only their own items; multi-VIP stays out.
            main = Start.MainWindow(grant: list => { list.IsEasyVIPAuthority = true; list.CanTurstAuthorization = true; });
            Assert.True(Holds((ToolStripMenuItem)Item(main, "menuItemTrade"), "menuItemOrderEasyVIP"));
            Assert.False(Holds((ToolStripMenuItem)Item(main, "menuItemTrade"), "menuItemOrderEasyMutiVIP"));
            Assert.True(Holds((ToolStripMenuItem)Item(main, "menuItemQueryS11"), "menuItemQueryS1004"));
            main.Dispose();
        }

        [Fact]
        public void MarketReadyReloadsThePositionsOfTheLoginsFuturesAccounts()
        {
            Start.Data("accounts.csv", "UID,Broker,Account,Name,Password,CANumber,Market,CanDayTrade\nA123456789,9A00,F1,A,p,CA,2,false\n" +
                "A123456789,9A00,S1,A,p,CA,1,false\nZ999999999,9A00,F2,Z,p,CA,2,false\n",
                "positions.csv", "Broker,Account,Mode,Commodity,Month,NetLotsBuy,NetLotSell,StrikePrice,CP\n9A00,F1,M1,TXF,202701,2,0,,\n9A00,F2,M1,MXF,202701,0,3,,\n");
            var main = Start.MainWindow();
            // Waits until F1's positions load after the market is ready.
            Assert.True(Start.Pump(() => ReportManager.Instance.Positions.Keys.Any(a => a.Account == "F1")));
            // Single proves that F2, held by another UID, was not loaded.
            var held = ReportManager.Instance.Positions.Single();
            Assert.Equal(new[] { "TXF" }, held.Value.Items.Select(i => i.Commodity));
            main.Dispose();
        }

        [Fact]
        public void TheToolbarChoiceIsKeptAcrossARestart()
        {
            Start.Data();
            var main = Start.MainWindow();
            Start.Click(main, "menuItemToolBar");
            // Clicking the toolbar item hides the button strip.
            Assert.False(Start.Field<Control>(main, "toolStripButtons").Visible);
            // Closing before Save makes the saved profile hold the choice.
            main.Close();
            Profile.Save();

            Profile.Load();
            main = Start.MainWindow();
            // After reload the new window starts with the item unchecked and the strip hidden.
            Assert.False(((ToolStripMenuItem)Item(main, "menuItemToolBar")).Checked);
            Assert.False(Start.Field<Control>(main, "toolStripButtons").Visible);
            main.Dispose();
        }
    }
}
