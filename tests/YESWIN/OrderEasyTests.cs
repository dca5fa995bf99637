/*
 * Checks when the quick-order (FormOrderEasy) and VIP windows open: after the risk notice and
 * signature, without them later that same day, not at all on a refused signature or without a
 * securities account, and straight away for a guest. StartFormeasy is checked under the rights
 * granted through MainWindow's grant callback, including the case where a single shared window is
 * reused. OpenCount counts open forms of a type, so each test can see that nothing, or one more
 * window, opened.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using YES.Data;
using YES.Modules.YESWIN.Order;

namespace YES.Tests.YESWIN
{
    public class OrderEasyTests
    {
        static int OpenCount<T>() where T : Form => Application.OpenForms.OfType<T>().Count();

        [Fact]
        public void TheQuickOrderWindowOpensAfterTheNoticeAndSignatureThenWithoutThemThatDay()
        {
            Start.Data();
            var main = Start.MainWindow();
            Assert.Equal(new[] { "證券閃電快手風險預告" }, Dialogs.Run(() => Start.Click(main, "menuItemOrderEasy")));
            Assert.Equal(1, OpenCount<FormOrderEasy>());
            // The day's signature stands, so the second click shows no dialog yet still opens a
            // second window.
            Assert.Empty(Dialogs.Run(() => Start.Click(main, "menuItemOrderEasy")));
            Assert.Equal(2, OpenCount<FormOrderEasy>());
            main.Dispose();
        }

        [Fact]
        public void ASignatureTheServerRefusesOpensNothing()
        {
            // A certificate number the server refuses, so signing fails.
            Start.Data("certificates.csv", "UID,CANumber\nA123456789,CA9999\n");
            var main = Start.MainWindow();
            var shown = Dialogs.Run(() => Start.Click(main, "menuItemOrderEasy"));
            // The failure message comes last, after the notice.
            Assert.Contains("勾選失敗", shown.Last());
            Assert.Equal(0, OpenCount<FormOrderEasy>());
            main.Dispose();
        }

        [Fact]
        public void WithoutASecuritiesAccountOnlyTheMessageShows()
        {
            // Only a market-2 account, so the securities-only message shows instead.
            Start.Data("accounts.csv", "UID,Broker,Account,Name,Password,CANumber,Market,CanDayTrade\nA123456789,9A00,F1,A,p,CA0001,2,false\n");
            var main = Start.MainWindow();
            Assert.Equal(new[] { "證券閃電快手僅開放國內證券下單" }, Dialogs.Run(() => Start.Click(main, "menuItemOrderEasy")));
            Assert.Equal(0, OpenCount<FormOrderEasy>());
            main.Dispose();
        }

        [Fact]
        public void AGuestGetsThePlainWindowAtOnce()
        {
            // A guest with no accounts gets no notice and no signing.
            Start.Data("login.csv", "LoginUID,CanTurstAuthorization\nGUEST,false\n", "accounts.csv", "UID,Broker,Account,Name,Password,CANumber,Market,CanDayTrade\n");
            var main = Start.MainWindow();
            Assert.Empty(Dialogs.Run(() => Start.Click(main, "menuItemOrderEasy")));
            Assert.Equal(1, OpenCount<FormOrderEasy>());
            main.Dispose();
        }

        [Fact]
        public void StartFormeasyOpensOneSharedWindowOnlyUnderARight()
        {
            Start.Data();
            var main = Start.MainWindow();
            // Without the hit-price right StartFormeasy opens nothing.
            main.StartFormeasy(MarketData.Instance["2330"]);
            Assert.Equal(0, OpenCount<FormOrderEasy>());

            main = Start.MainWindow(grant: list => list.IsHitPriceAuthority = true);
            main.StartFormeasy(MarketData.Instance["2330"]);
            main.StartFormeasy(MarketData.Instance["2317"]);
            // The second call reuses the one VIP window and retargets it to 2317.
            Assert.Equal("閃電快手VIP - 2317 Buy 1", Application.OpenForms.OfType<FormOrderEasyVIP>().Single().Text);
            Assert.True(main.HasShareInstance);

            main = Start.MainWindow(grant: list => { list.IsHitPriceAuthority = true; list.IsMutiEasyVIPAuthority = true; });
            main.StartFormeasy(MarketData.Instance["2330"]);
            var shared = Start.Field<Form>(main, "Share1316");
            main.StartFormeasy(MarketData.Instance["2454"]);
            // With the multi-VIP right both calls go to the same Share1316 form, and no plain VIP
            // window opens.
            Assert.Same(shared, Start.Field<Form>(main, "Share1316"));
            Assert.Equal("閃電快手VIP(V2) - 2454", shared.Text);
            Assert.Empty(Application.OpenForms.OfType<FormOrderEasyVIP>());
            main.Dispose();
        }

        [Fact]
        public void TheVipItemSignsThenOpensTheVipWindow()
        {
            Start.Data();
            // The VIP item needs this right and shows its own risk notice before opening.
            var main = Start.MainWindow(grant: list => list.IsEasyVIPAuthority = true);
            Assert.Equal(new[] { "閃電快手VIP風險預告" }, Dialogs.Run(() => Start.Click(main, "menuItemOrderEasyVIP")));
            Assert.Equal(1, OpenCount<FormOrderEasyVIP>());
            main.Dispose();
        }
    }
}
