/*
 * Exercises the main window's background work: the heartbeat signals raised on
 * Manager.ActionEvent, the daily-beginning activity browser and its read list in Profile, a day
 * rollover on the server clock, the statement check and the day-trading menu and reminder. It also
 * covers WM_COPYDATA messages from an outside agent. Each test seeds data with Start.Data, opens a
 * main window, and waits with Start.Pump for the asynchronous effect. The Send helpers encrypt a
 * JSON message with the window's own AES key and IV and feed it straight to WndProc, which the
 * agent tests depend on.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Obbera.Helper;
using Xunit;
using YES.Flow;
using YES.Forms;
using YES.Modules.Common;
using YES.Modules.Common.Realtime;
using YES.Modules.YESWIN;
using YES.Modules.YESWIN.Order;
using YES.Trade;

namespace YES.Tests.YESWIN
{
    public class BackgroundTests
    {
        /// <summary>
        /// File read for day-trading approvals; the second half of the day-trading test omits it to
        /// get a window without approval.
        /// </summary>
        const string DayTradeApprovals = "daytrade.csv";

        [Fact]
        public void TheHeartbeatStartsTheDayThenTicksAndUpdates()
        {
            Start.Data();
            int begun = 0, ticks = 0, updates = 0;
            // Counts each signal kind the heartbeat raises.
            ActionEventDelegate count = e =>
            {
                if (e.Action == ActionSignals.DailyBeginning) begun++;
                if (e.Action == ActionSignals.Tick) ticks++;
                if (e.Action == ActionSignals.UpdateUI) updates++;
            };
            Manager.ActionEvent += count;
            var main = Start.MainWindow();
            // Waits up to 3000 ms for two ticks.
            Start.Pump(() => ticks >= 2, 3000);
            // Unsubscribed before the asserts so later windows' events do not run this counter.
            Manager.ActionEvent -= count;
            Assert.Equal(1, begun);
            // Each tick is accompanied by at least one UI update, so updates outnumber ticks. The
            // daily beginning fires only once.
            Assert.True(ticks >= 2 && updates > ticks);
            main.Dispose();
        }

        [Fact]
        public void DailyBeginningShowsTheNewWebActivitiesAndWritesTheReadsBack()
        {
            Start.Data("activities.csv", "Function,NotificationAction,Title,URL\nF1,webviewurl,活動一,https://web.example/a1\nF2,webviewurl,活動二,https://web.example/a2\nF3,none,活動三,\n");
            // F0 was read on an old date and F2 today, so F2 must not reopen; F3 has no web
            // action.
            Profile.ActivesString = "F0|2020/01/02;F2|" + DateTime.Today.ToString("yyyy/MM/dd");
            var main = Start.MainWindow();
            Assert.True(Start.Pump(() => Application.OpenForms.OfType<ActiveBrowser>().Any()));
            // Only F1, new and with a web URL, opens a browser.
            Assert.Equal(new[] { "活動一" }, Application.OpenForms.OfType<ActiveBrowser>().Select(f => f.Text));
            var reads = Profile.ActivesString.Split(';').Select(r => r.Split('|')[0]);
            // Existing reads keep their order, and the newly seen F1 and F3 are appended, F3
            // included even though it opened nothing.
            Assert.Equal(new[] { "F0", "F2", "F1", "F3" }, reads);
            main.Dispose();
        }

        [Fact]
        public void ANewDayOnTheServersClockBeginsTheDayAgain()
        {
            // The server clock stands three seconds before midnight, so the day rolls over soon
            // after start.
            Start.Data("clock.csv", "Time\n23:59:57\n", "activities.csv", "Function,NotificationAction,Title,URL\nF1,webviewurl,活動一,https://web.example/a1\n");
            var main = Start.MainWindow();
            // The first click shows the quick-order risk notice and signs it for the day.
            Assert.Equal(new[] { "證券閃電快手風險預告" }, Dialogs.Run(() => Start.Click(main, "menuItemOrderEasy")));
            // One browser at start, then a second one within 6000 ms once the clock passes
            // midnight and the day begins again.
            Assert.True(Start.Pump(() => Application.OpenForms.OfType<ActiveBrowser>().Count() == 1));
            Assert.True(Start.Pump(() => Application.OpenForms.OfType<ActiveBrowser>().Count() == 2, 6000));
            // After the new day the notice shows again, unlike a second click on the same day in
            // OrderEasyTests.
            Assert.Equal(new[] { "證券閃電快手風險預告" }, Dialogs.Run(() => Start.Click(main, "menuItemOrderEasy")));
            main.Dispose();
        }

        [Fact]
        public void TheStatementCheckTurnsTheElectronicDocumentItems()
        {
            // Unapplied statements for markets 1, 2 and 4.
            Start.Data("clock.csv", "Time\n12:00:00\n", "statement.csv", "Kind,Market,Broker,Account,Date\nUnapplied,1,9A00,1234567,\nUnapplied,2,9A00,F000123,\nUnapplied,4,9A00,8888888,\n");
            var main = Start.MainWindow();
            var browse = Start.Field<ToolStripItem>(main, "toolStripMenuItemStatementBrowse");
            // With statements unapplied, browsing is hidden and applying is offered instead.
            Assert.True(Start.Pump(() => !browse.Available));
            Assert.True(Start.Field<ToolStripItem>(main, "toolStripMenuItemStatementApplyF").Available);
            // Securities and foreign securities share one apply item, whose caption names both.
            Assert.Equal("訂閱電子月對帳單-證券/外國證券", Start.Field<ToolStripItem>(main, "toolStripMenuItemStatementApplyS").Text);
            main.Dispose();
        }

        [Fact]
        public void DayTradingShowsOnlyWithApprovalAndItsClickOpensTheWindow()
        {
            Start.Data(DayTradeApprovals, "UID,Broker,Account,IsOffset\nA123456789,9A00,1234567,N\n");
            var main = Start.MainWindow();
            var item = Start.Field<ToolStripItem>(main, "menuItemDayTrading");
            // The approval makes the item show, and the market-1 account 1234567 gains the
            // day-trading right.
            Assert.True(Start.Pump(() => item.Available));
            Assert.True(AccountList.CurrentList.Single(a => a.Market == "1").DayTradingOrder);
            item.PerformClick();
            Assert.Single(Application.OpenForms.OfType<FormOrderDayTrading>());

            Start.Data();
            main = Start.MainWindow();
            item = Start.Field<ToolStripItem>(main, "menuItemDayTrading");
            // Without approval the item stays hidden for the whole 1500 ms.
            Assert.False(Start.Pump(() => item.Available, 1500));
            // Clicking the hidden item shows only the apply-first message and opens nothing.
            Assert.Equal(new[] { "請先申請現股當沖策略贏家權限" }, Dialogs.Run(() => item.PerformClick()));
            Assert.Empty(Application.OpenForms.OfType<FormOrderDayTrading>());
            main.Dispose();
        }

        [Fact]
        public void TheDayTradeReminderNamesTheOpenAccountsOnceBefore1329()
        {
            // IsOffset Y with a 13:20 clock, before the 13:29 cut-off.
            Start.Data(DayTradeApprovals, "UID,Broker,Account,IsOffset\nA123456789,9A00,1234567,Y\n", "clock.csv", "Time\n13:20:00\n");
            var main = Start.MainWindow();
            Start.Pump(() => AccountList.CurrentList.Any(a => a.DayTradingOrder));
            // timer2_Tick is called directly instead of waiting for the timer.
            var shown = Dialogs.Run(() => Start.Call(main, "timer2_Tick", null, EventArgs.Empty));
            Assert.Contains("帳號：9A00-1234567", shown.Single());
            // The reminder shows once and then stops its timer.
            Assert.False(Start.Field<Timer>(main, "timer2").Enabled);

            Start.Data(DayTradeApprovals, "UID,Broker,Account,IsOffset\nA123456789,9A00,1234567,Y\n", "clock.csv", "Time\n13:40:00\n");
            main = Start.MainWindow();
            Start.Pump(() => AccountList.CurrentList.Any(a => a.DayTradingOrder));
            // At 13:40 the tick shows nothing but still leaves the timer off.
            Assert.Empty(Dialogs.Run(() => Start.Call(main, "timer2_Tick", null, EventArgs.Empty)));
            Assert.False(Start.Field<Timer>(main, "timer2").Enabled);
            main.Dispose();
        }

        static void Send(FormMain main, object message)
        {
            // The window's own key and IV are used, so its decryption succeeds.
            string key = Start.Field<string>(main, "AesKey"), iv = Start.Field<string>(main, "AesIv");
            var text = AES.EncryptAES256(JSONHelper.Serialize(message), key, iv);
            // cbData is a byte count; a UTF-16 string uses two bytes per char, so "abc" gives 6.
            var data = new FormYESWIN.CopyDataStruct { lpData = Marshal.StringToHGlobalUni(text), cbData = text.Length * 2 };
            var pointer = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            // The struct is copied to unmanaged memory so its pointer can travel as the message's
            // lParam, as WM_COPYDATA requires.
            Marshal.StructureToPtr(data, pointer, false);
            var m = Message.Create(main.Handle, FormYESWIN.WM_COPYDATA, IntPtr.Zero, pointer);
            // WndProc is protected on the form, so it is invoked through reflection.
            typeof(FormYESWIN).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { m });
        }

        /// <summary>The strategy platform's "Order" message, its order encrypted inside.</summary>
        static void Send(FormMain main, FormYESWIN.OrderFormat order) =>
            Send(main, new FormYESWIN.Win32MessageOutputFormat { Function = "Order", OutData = AES.EncryptAES256(JSONHelper.Serialize(order), Start.Field<string>(main, "AesKey"), Start.Field<string>(main, "AesIv")) });

        [Fact]
        public void AgentMessagesAreDecodedIntoOrdersWindowsAndToggles()
        {
            Start.Data();
            var main = Start.MainWindow();
            // ScreenId 9004 goes to the order box, and 2000 shares show as 2 lots in the list
            // line.
            Send(main, new FormYESWIN.OrderFormat { ScreenId = "9004", Broker = "9A00", Account = "1234567", Side = "S", Symbol = "2330", Quantity = 2000, Price = 1460 });
            var box = Application.OpenForms.OfType<FormOrderBox>().Single();
            Assert.Equal(new[] { "9A00-1234567 王小明 Sell 2330 2@1460" }, Dialogs.Controls(box).OfType<ListBox>().Single().Items.Cast<string>());
            // ScreenId 9001 opens the order center with the symbol in its title and the order
            // listed, 3000 shares as 3.
            Send(main, new FormYESWIN.OrderFormat { ScreenId = "9001", Broker = "9A00", Account = "1234567", Side = "B", Symbol = "2317", Quantity = 3000, Price = 219.5 });
            var center = Application.OpenForms.OfType<FormOrder>().Single();
            Assert.True(Start.Pump(() => center.Text == "下單中心 - 2317"));
            Assert.Equal(new[] { "9A00-1234567 王小明 Buy 2317 3@219.5" }, Dialogs.Controls(center).OfType<ListBox>().Single().Items.Cast<string>());

            // A futures order keeps its quantity of 1. The 7654321 order adds no line, so the box
            // ends with two entries.
            Send(main, new FormYESWIN.OrderFormat { ScreenId = "9004", Broker = "9A00", Account = "F000123", Side = "B", Symbol = "TXF202612", Quantity = 1, Price = 27480 });
            Send(main, new FormYESWIN.OrderFormat { ScreenId = "9004", Broker = "9A00", Account = "7654321", Side = "B", Symbol = "2330", Quantity = 1000, Price = 1460 });
            var items = Dialogs.Controls(box).OfType<ListBox>().Single().Items.Cast<string>().ToList();
            Assert.Equal((2, "9A00-F000123 王小明 Buy TXF202612 1@27480"), (items.Count, items.Last()));

            // Invoke opens the news pages, and Toggle leaves exactly one order center.
            Send(main, new FormYESWIN.Win32MessageOutputFormat { Function = "Invoke" });
            Assert.Equal("即時新聞 - Show", Application.OpenForms.OfType<NewsPages>().Single().Text);
            Send(main, new FormYESWIN.Win32MessageOutputFormat { Function = "Toggle" });
            Assert.Single(Application.OpenForms.OfType<FormOrder>());
            main.Dispose();
        }
    }
}
