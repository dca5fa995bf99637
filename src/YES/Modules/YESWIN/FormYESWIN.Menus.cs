/*
 * Menu, toolbar and signal handlers for the main trading window. Most handlers open or focus a
 * child form through GetBaseForm, and some then pass that form a command through DoCommand, built
 * from the item's caption or tag. FormDefault_ActionEvent reacts to daily-start, market-ready and
 * tick signals. On daily start it refreshes the query menu, pushes the market "1" accounts to an
 * agent window if one is already open, starts the day-trading approval worker and reconciles saved
 * activity dates with the server. reloadYSTraderAgentWorker launches that agent and connects to
 * it, sending the same message shape, serialized to JSON and then AES-encrypted with AesKey and
 * AesIv.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Obbera.Helper;
using Obbera.Server;
using Obbera.Server.RB4;
using global::YES.Data;
using global::YES.Flow;
using global::YES.Forms;
using global::YES.Modules.Common;
using global::YES.Modules.Common.History;
using global::YES.Modules.YESWIN.Order;
using global::YES.Modules.YESWIN.YDE;
using global::YES.Trade;

namespace YES.Modules.YESWIN
{
    public sealed partial class FormYESWIN : YES.Forms.FormMain
    {
        private void MenuItemTrade_DropDownOpening(object sender, EventArgs e)
        {
            // The path is looked up again each time the menu opens, so the caption reflects
            // whether the file exists right now. The stored path is shared with other code in the
            // class.
            _yW1nnerExePath = GetYW1nnerExePath();
            if (File.Exists(_yW1nnerExePath))
            {
                // The item's caption switches between run and download wording, based only on
                // whether the executable file is present.
                menuItemDownloadYW1nner.Text = "閃電快手 - 執行";
            }
            else
            {
                menuItemDownloadYW1nner.Text = "閃電快手 - 下載";
            }
        }

        #region ToolStripMenuItem Events

        private void menuItemQuote_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null) return;
            var quoteTable = GetBaseForm(typeof(Modules.Common.Realtime.QuoteTable));
            // The clicked item's visible caption is the command, so QuoteTable must recognize
            // these captions as they are written.
            quoteTable.DoCommand(item.Text);
        }

        private void menuItemQueryS1003_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.Common.History.DebitCreditBrowser));
        }

        private void menuItemQuery_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem target = sender as ToolStripMenuItem;
            if (target == null) return;
            // Holds the market code taken from the caption prefix. It stays empty for an unknown
            // prefix, and then none of the branches below runs.
            string 查詢市場 = string.Empty; // 判斷選項欄位是否帶入市場判斷
            // Captions are expected to look like "prefix-page". Only a split into exactly two
            // parts is handled, so a caption with no dash, or with two dashes, does nothing.
            string[] captionParts = target.Text.Split(new char[] { '-' });
            if (captionParts.Length == 2)
            {
                switch (captionParts[0])
                {
                    case "證券":
                        查詢市場 = "1";
                        break;
                    case "期權":
                        查詢市場 = "2";
                        break;
                    case "外國證券":
                        查詢市場 = "4";
                        break;
                }

                if (查詢市場 == "1")
                {
                    BaseForm baseForm = GetBaseForm(typeof(Modules.YESWIN.Order.BookForm));
                    if (baseForm != null)
                    {
                        // Builds "market;page". For example, a caption whose prefix maps to "1"
                        // and whose page is 預約委託 sends "1;預約委託" to BookForm.
                        baseForm.DoCommand("1;" + captionParts[1]);
                    }
                }
                else if (查詢市場 == "2")
                {
                    // For market "2", four page names open their own forms or a web page. Every
                    // other page name goes to BookForm as "2;page".
                    switch (captionParts[1])
                    {
                        case "有價證券抵繳":
                            GetBaseForm(typeof(Modules.YESWIN.YF.Adjustion.ConvertStock));
                            break;
                        case "股票期貨保證金":
                            Obbera.Unportable.Windows.OpenWeb("http://futures.broker.example/TradeInfo/marginlistSTKF.aspx");
                            break;
                        case "國內買賣報告書":
                            GetBaseForm(typeof(Modules.YESWIN.YF.Adjustion.FutureStatement));
                            break;
                        case "國外買賣報告書":
                            GetBaseForm(typeof(Modules.YESWIN.YF.Adjustion.ForeignFutureStatement));
                            break;
                        default:
                            BaseForm baseForm = GetBaseForm(typeof(Modules.YESWIN.Order.BookForm));
                            if (baseForm != null)
                            {
                                baseForm.DoCommand("2;" + captionParts[1]);
                            }
                            break;
                    }
                }
                else if (查詢市場 == "4")
                {
                    BaseForm baseForm = null;
                    // This one page opens Profit_HK and returns straight away. Every other market
                    // "4" page goes to BookForm_YDE as "4;page".
                    if (captionParts[1] == "當沖損益試算")
                    {
                        baseForm = GetBaseForm(typeof(Profit_HK));
                        return;
                    }
                    else
                    {
                        baseForm = GetBaseForm(typeof(Modules.YESWIN.YDE.BookForm_YDE));
                        if (baseForm != null)
                        {
                            baseForm.DoCommand("4;" + captionParts[1]);
                        }
                    }
                }
            }

        }

        private void menuItemPortfolio_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.Order.Portfolio));
        }

        private void menuItemTrade_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null) return;
            // The caption is passed to FormOrder as its command, as with the quote menu.
            GetBaseForm(typeof(Modules.YESWIN.Order.FormOrder)).DoCommand(item.Text);
        }

        private void menuItemChartMarket_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.Common.Realtime.RealtimeMarketChart));
        }

        private void menuItemChartSEC_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.Common.Realtime.RealtimeChart));
        }

        private void menuItemCandleChartWeb_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(CandleChartWeb));
        }

        private void menuItemCandleChartExpress_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(CandleChartExpress));
        }

        private void menuItemQueryS13_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.Order.BankBrowser));
        }

        private void menuItemQueryS14_Click(object sender, EventArgs e)
        {
            // Asks the trade service for a web page URL for the current user, using the fixed
            // codes shown.
            R_WebChangeURL reply = Quartet.Cores.Helper.RemoteService.Trade.D_WebChangeURL_S(PackKind.TSKey, AccountList.CurrentUID, AccountList.CurrentAccount.Password,
                "6024",
                "NexusWebTrade/PrePay");

            // The URL is opened only when ResultID is exactly "00000". Any other result is ignored
            // without a message.
            if (reply.ResultID == "00000")
            {
                Obbera.Unportable.Windows.OpenWeb(reply.WebChangeURl);
            }
        }

        private void menuItemCandleChartWebRealtime_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(CandleChartWebRealtime));
        }

        private void menuItemTickPage_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.Common.Realtime.TickPages));
        }

        private void menuItemNews_Click(object sender, EventArgs e)
        {
            BaseForm view = GetBaseForm(typeof(Modules.Common.Realtime.NewsPages));
            // NewsPages takes a numeric page selector. This handler uses 2, the report menu uses 0
            // and the alert menu uses 1. labelMessage_Click follows the same mapping.
            view.DoCommand(2);
        }

        private void menuItemMarketOverview_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.Common.Realtime.MarketOverview));
        }

        private void menuItemIndexBar_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.Common.Realtime.IndexBar));
        }

        private void menuItemQuoteUserSelect_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null) return;
            var quoteTable = GetBaseForm(typeof(Modules.Common.Realtime.QuoteTable));
            // Unlike menuItemQuote_Click, this passes the item's Tag rather than its caption, so
            // user-defined lists are picked by tag value.
            quoteTable.DoCommand(item.Tag);
        }

        private void menuItemOrderBox_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.Order.FormOrderBox));
        }

        private void FormDefault_ActionEvent(ActionSignal e)
        {
            // Runs once per daily-start signal. The steps after the 1316 check do not depend on
            // one another's results.
            if (e.Action == ActionSignals.DailyBeginning)
            {

                // IsNeedOpen1316 is cleared before Open1316 is called, so the form opens at most
                // once for as long as the flag stays false.
                if (AccountList.CurrentList.IsMutiEasyVIPAuthority && IsNeedOpen1316)
                {
                    IsNeedOpen1316 = false;
                    Open1316(null);
                }

                updateQueryMenu();
                // Resetting the tick countdown to 0 makes the next Tick signal queue
                // checkStatement at once.
                checkStatementTimer = 0;
                isAcceptOrderEasySign = false;
                YES.Forms.FormNotice.Remove("證券閃電快手風險預告");


                #region 上傳登入帳號
                // Two passes are used: the first counts market "1" accounts so the array can be
                // sized exactly, and the second fills it in the same order.
                int accountCount = 0;
                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                    if (AccountList.CurrentList[i].Market == "1")
                        accountCount++;

                FormYESWIN.AccountItem[] accountItems = new FormYESWIN.AccountItem[accountCount];

                int index = 0;
                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                    if (AccountList.CurrentList[i].Market == "1")
                    {
                        accountItems[index] = new FormYESWIN.AccountItem();
                        accountItems[index].Account = AccountList.CurrentList[i].Account;
                        accountItems[index].Broker = AccountList.CurrentList[i].Broker;
                        accountItems[index].Name = AccountList.CurrentList[i].Name;
                        // Identity always comes from the logged-in user, even though the other
                        // fields come from each listed account.
                        accountItems[index].Identity = AccountList.CurrentUID;
                        accountItems[index].Password = AccountList.CurrentList[i].Password;
                        accountItems[index].CANum = AccountList.CurrentList[i].CANumber;
                        accountItems[index].Level = AccountList.StrategyLevel;
                        index++;
                    }

                
                // Accounts are pushed only when the agent window is already open. Starting the
                // agent is left to reloadYSTraderAgentWorker_DoWork.
                int hwnd = FindWindow(null, "YSTrader.Agent.Yeswin");
                // FindWindow returns 0 when no window has that title. In that case the account
                // list is not sent at all.
                if (hwnd != 0)
                {
                    string jsonString = JSONHelper.Serialize<FormYESWIN.AccountItem[]>(accountItems);
                    // This message uses Function "AccountListChanged" and sets Handle. The
                    // worker's first contact uses "Connect" and sets MainHandle instead.
                    string win32String = JSONHelper.Serialize<FormYESWIN.Win32MessageFormat>(new FormYESWIN.Win32MessageFormat()
                    {
                        Function = "AccountListChanged",
                        Handle = (int) Handle,
                        Broker = AccountList.CurrentAccount.Broker,
                        Account = AccountList.CurrentAccount.Account,
                        Identity = AccountList.CurrentUID,
                        Password = AccountList.CurrentAccount.Password,
                        CANum = AccountList.CurrentAccount.CANumber,
                        Channel = "150",
                        ClientIP = Obbera.Helper.Utility.ClientLocalAddress,
                        Level = AccountList.StrategyLevel,
                        Data = jsonString
                    });
                    // The JSON is encrypted before it is sent, so the receiving window has to
                    // decrypt it with the same key and IV.
                    win32String = AES.EncryptAES256(win32String, AesKey, AesIv);
                    SendArgs(new IntPtr(hwnd), win32String);
                }
                #endregion

                #region Day Trading
                // This guard stops a second daily-start signal from calling RunWorkerAsync while a
                // run is still in progress, which would throw.
                if (!this.reloadDayTradingOrderAccountWorker.IsBusy)
                {
                    this.reloadDayTradingOrderAccountWorker.RunWorkerAsync();
                }
                #endregion

                #region DailyBeginning Actived Direction

                // The flag is cleared before the work is done, so the activity check runs once per
                // time the flag is set, even if it then fails.
                if (Manager.Instance.RunActiveFunction)
                {
                    Manager.Instance.RunActiveFunction = false;
                    List<Obbera.Server.RB4.InputActivities_S> reads = new List<Obbera.Server.RB4.InputActivities_S>();
                    try
                    {

                        // ActivesString is stored as "Function|Date" entries joined by ';'. An
                        // entry without '|' makes parts[1] throw, and the catch below logs it,
                        // which skips the rest of this section.
                        if (Profile.ActivesString != string.Empty)
                        {
                            foreach (string entry in Profile.ActivesString.Split(new char[] { ';' }))
                            {
                                if (entry != string.Empty)
                                {
                                    string[] parts = entry.Split(new char[] { '|' });
                                    Obbera.Server.RB4.InputActivities_S item = new Obbera.Server.RB4.InputActivities_S();
                                    item.Function = parts[0];
                                    // A date that cannot be parsed leaves item.Date at its default
                                    // value, and the entry is still sent.
                                    DateTime.TryParse(parts[1], out item.Date);
                                    reads.Add(item);
                                }
                            }
                        }

                        Obbera.Server.RB4.R_GetActivities_S_1809[] items = null;
                        // Sends the known activities with their last dates. When there are none,
                        // null is passed.
                        if (reads.Count != 0)
                            items = Quartet.Cores.Helper.RemoteService.Trade.GetActivities_1809(PackKind.TSKey, AccountList.CurrentAccount.Broker, AccountList.CurrentAccount.Account, AccountList.CurrentUID, AccountList.CurrentAccount.Password, reads.ToArray());
                        else
                            items = Quartet.Cores.Helper.RemoteService.Trade.GetActivities_1809(PackKind.TSKey, AccountList.CurrentAccount.Broker, AccountList.CurrentAccount.Account, AccountList.CurrentUID, AccountList.CurrentAccount.Password, null);

                        string parameters = string.Empty;
                        // If the service returns null, items.Length throws and the catch logs it,
                        // so ActivesString is left unchanged.
                        for (int i = 0; i < items.Length; i++)
                        {
                            // Only successful results update dates or open windows. Other results
                            // are skipped one by one.
                            if (items[i].ResultID == "00000") 
                            {
                                bool found = false;
                                foreach (InputActivities_S read in reads)
                                {
                                    // Every stored entry with a matching Function gets today's
                                    // date. This covers duplicate Function names as well.
                                    if (read.Function == items[i].Function)
                                    {
                                        found = true;
                                        read.Date = DateTime.Today;
                                    }
                                }

                                if (!found)
                                {
                                    // A function the client has not seen before is added using
                                    // Watch.Time, not DateTime.Today.
                                    reads.Add(new InputActivities_S()
                                    {
                                        Function = items[i].Function,
                                        Date = Obbera.Helper.Watch.Time
                                    });
                                }

                                // Only these two NotificationAction values open an ActiveBrowser
                                // window. It is owned by this form and is shown modelessly.
                                if (items[i].NotificationAction == "webviewurl-agent" || items[i].NotificationAction == "webviewurl")
                                {
                                    ActiveBrowser activeBrowser = new ActiveBrowser();
                                    activeBrowser.ActiveBrowserAction(items[i]);
                                    activeBrowser.Owner = this;
                                    activeBrowser.Show();
                                }
                            }

                        }

                        // Rebuilds the same "Function|Date;Function|Date" format that was parsed
                        // above. For example, two entries A and B give "A|dateA;B|dateB".
                        foreach (InputActivities_S read in reads)
                        {
                            string pair = Strings.Format("{0}|{1}", read.Function, read.Date);
                            if (parameters == string.Empty)
                            {
                                parameters = pair;
                            }
                            else
                            {
                                parameters = Strings.Format("{0};{1}", parameters, pair);
                            }
                        }

                        // An empty result leaves the stored string as it was, so saved activities
                        // are never cleared here.
                        if (parameters != string.Empty)
                        {
                            Profile.ActivesString = parameters;
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex);
                    }
                }


                #endregion
            }
            else if (e.Action == ActionSignals.MarketReady)
            {
                YES.Report.ReportManager.Instance.ReLoadInvAsync();
            }
            else if (e.Action == ActionSignals.Tick)
            {
                // Countdown of Tick signals between statement checks. After a check is queued, it
                // waits short.MaxValue (32767) further ticks before queuing the next. A negative
                // value matches neither branch.
                if (checkStatementTimer > 0)
                {
                    checkStatementTimer -= 1;
                }
                else if (checkStatementTimer == 0)
                {
                    checkStatementTimer = short.MaxValue;
                    // checkStatement runs on the shared thread host rather than inside the tick
                    // handler.
                    Obbera.Helper.ThreadHost.Share.QueueWork(new Action(checkStatement), null);
                }
            }
        }

        #endregion

        private void reloadYSTraderAgentWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                System.Diagnostics.Trace.WriteLine("策略平台啟動");
                // The window is looked up before the account list is built, so that list exists
                // whether or not the agent has to be started.
                int hwnd = FindWindow(null, "YSTrader.Agent.Yeswin");

                int accountCount = 0;
                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                    if (AccountList.CurrentList[i].Market == "1")
                        accountCount++;

                FormYESWIN.AccountItem[] accountItems = new FormYESWIN.AccountItem[accountCount];

                int index = 0;
                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                    if (AccountList.CurrentList[i].Market == "1" && index < accountCount)
                    {
                        accountItems[index] = new FormYESWIN.AccountItem();
                        accountItems[index].Account = AccountList.CurrentList[i].Account;
                        accountItems[index].Broker = AccountList.CurrentList[i].Broker;
                        accountItems[index].Name = AccountList.CurrentList[i].Name;
                        accountItems[index].Identity = AccountList.CurrentUID;
                        accountItems[index].Password = AccountList.CurrentList[i].Password;
                        accountItems[index].CANum = AccountList.CurrentList[i].CANumber;
                        accountItems[index].Level = AccountList.StrategyLevel;
                        index++;
                    }

                // The worker only acts when no agent window exists. If one is already open,
                // nothing is sent here, and the daily-start handler sends the account update
                // instead.
                if (hwnd == 0)
                {
                    // The agent executable is taken from an Agent folder next to the running
                    // application's executable.
                    System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Agent\\YSTrader.Agent.exe");
                    bool connected = false;
                    int retry = 0;
                    while (!connected)
                    {
                        // Polls every 3 seconds. retry is counted after each poll and the loop
                        // breaks once it passes 2, so there are at most three polls (about 9
                        // seconds) before giving up without an error.
                        System.Threading.Thread.Sleep(3000);
                        hwnd = FindWindow(null, "YSTrader.Agent.Yeswin");
                        if (hwnd != 0)
                        {
                            connected = true;
                            string jsonString = JSONHelper.Serialize<FormYESWIN.AccountItem[]>(accountItems);
                            string win32String = JSONHelper.Serialize<FormYESWIN.Win32MessageFormat>(new FormYESWIN.Win32MessageFormat()
                            {
                                Function = "Connect",
                                MainHandle = (int) Handle,
                                Broker = AccountList.CurrentAccount.Broker,
                                Account = AccountList.CurrentAccount.Account,
                                Identity = AccountList.CurrentUID,
                                Password = AccountList.CurrentAccount.Password,
                                CANum = AccountList.CurrentAccount.CANumber,
                                Channel = "150",
                                ClientIP = Obbera.Helper.Utility.ClientLocalAddress,
                                Level = AccountList.StrategyLevel,
                                Data = jsonString
                            });
                            win32String = AES.EncryptAES256(win32String, AesKey, AesIv);
                            SendArgs(new IntPtr(hwnd), win32String);
                        }
                        retry++;
                        if (retry > 2)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                // Failures are traced and counted in LogList.ErrorOccupied. Nothing is shown to
                // the user.
                LogList.ErrorOccupied++;
            }
        }

        private void reloadDayTradingOrderAccountWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Accounts are queried one at a time using the current user's ID and password,
                // together with each listed account's broker and account number.
                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                {
                    R_GetApproveDayTradeAccount result = Quartet.Cores.Helper.RemoteService.Trade.A_GetApproveDayTradeAccount(PackKind.TSKey, AccountList.CurrentUID, AccountList.CurrentAccount.Password, AccountList.CurrentList[i].Broker, AccountList.CurrentList[i].Account);
                    // The loop ends at the first successful reply, because one reply lists all
                    // approved accounts in result.Items.
                    if (result.ResultID == "00000")
                    {
                        // The loop stops without marking any account if nothing is approved, if
                        // the menu is already visible, or if the call is already on the UI thread.
                        if (result.ApprovCount <= 0 || menuItemDayTrading.Visible || !Manager.Instance.InvokeRequired)
                            break;

                        // The menu item is changed through Invoke so the change happens on the UI
                        // thread.
                        Manager.Instance.Invoke(new EventHandler((s, args) =>
                        {
                            menuItemDayTrading.Visible = true;
                        }));

                        foreach (ApproveDayTradeAccountItem approved in result.Items)
                        {
                            for (int j = 0; j < AccountList.CurrentList.Count; j++)
                            {
                                // Only market "1" accounts whose account number and broker both
                                // match an approved item are flagged. Any number of list entries
                                // can match.
                                if (AccountList.CurrentList[j].Market == "1" && AccountList.CurrentList[j].Account == approved.Account && AccountList.CurrentList[j].Broker == approved.Broker)
                                {
                                    AccountList.CurrentList[j].DayTradingOrder = true;
                                }
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void FormDefault_DataEvent(DataSignal e)
        {
        }

        private void menuItemReport_Click(object sender, EventArgs e)
        {
            BaseForm view = GetBaseForm(typeof(Modules.Common.Realtime.NewsPages));
            view.DoCommand(0);
        }

        private void menuItemViewAlert_Click(object sender, EventArgs e)
        {
            BaseForm view = GetBaseForm(typeof(Modules.Common.Realtime.NewsPages));
            view.DoCommand(1);
        }

        private void menuItemOrderBoy_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.Order.FormOrderBoy));
        }

        private void menuItemWaveChart_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.Common.Realtime.WaveChart));
        }

        private void menuItemOrderCancel_Click(object sender, EventArgs e)
        {
            ((FormOrderBox)GetBaseForm(typeof(Modules.YESWIN.Order.FormOrderBox))).OrderGridHeightLevel = 1;
        }

        private void labelMessage_Click(object sender, EventArgs e)
        {
            // Maps the last log item's type to the same NewsPages selectors as the menus: Report
            // to 2, Alert to 1, and New or Update to 0. Any other type does nothing.
            if (logItem.Type == LogType.Report)
            {
                BaseForm page = GetBaseForm(typeof(Modules.Common.Realtime.NewsPages));
                page.DoCommand(2);
            }
            else if (logItem.Type == LogType.Alert)
            {
                BaseForm page = GetBaseForm(typeof(Modules.Common.Realtime.NewsPages));
                page.DoCommand(1);
            }
            else if (logItem.Type == LogType.New || logItem.Type == LogType.Update)
            {
                BaseForm page = GetBaseForm(typeof(Modules.Common.Realtime.NewsPages));
                page.DoCommand(0);
            }

        }

        private void menuItemOrderError_Click(object sender, EventArgs e)
        {
            FormMain.ErrorOrder(null);
        }

        private void menuItemTrial_Click(object sender, EventArgs e)
        {
            Obbera.Unportable.Windows.OpenWeb("https://www.broker.example/file-repository/content/accop/index.html?utm_source=officialwebsite&utm_medium=banner");
        }

        private void menuItemOrderBoy2_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(FormOrderBoy2));
        }

        private void menuItemForeignBond_Click(object sender, EventArgs e)
        {
            R_WebChangeURL reply = Quartet.Cores.Helper.RemoteService.Trade.D_WebChangeURL_S_2304(PackKind.TSKey, AccountList.CurrentUID, AccountList.CurrentAccount.Password,
                "9003",
                "", "PAT");

            if (reply.ResultID == "00000")
            {
                Obbera.Unportable.Windows.OpenWeb(reply.WebChangeURl);
            }
        }

        private void menuItemYESFox_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null) return;
            // Only the item with this exact Name launches FormFox. Other items wired to this
            // handler do nothing.
            if (item.Name == "menuItemYESFox_V52")
            {
                Trace.WriteLine("FormYESWIN Click 奇狐進階技術分析 v5.2");
                FormFox.Run(true, sender);
            }
        }

        private void menuItemSubscribe_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.Order.Subscribe));
        }

        private void menuItemFOWizard_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.YF.FOWizard));
        }

        private void menuItemBookForm_YF_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.YF.Adjustion.BookForm_YF));
        }

        private void menuItemMarginOptimize_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.YF.Adjustion.MarginOptimize));
        }

        private void menuItemQueryF1203_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.YF.Adjustion.Dismantle));
        }

        private void menuItemAssignOffset_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.YF.Adjustion.AssignOffset));
        }

        private void menuItemPositionApply_Click(object sender, EventArgs e)
        {
            GetBaseForm(typeof(Modules.YESWIN.YF.Adjustion.PositionApply));
        }

        #region ToolTrip(快捷按鍵) Events

        void menuItemToolBar_Click(object sender, EventArgs e)
        {
            // The menu check state controls the toolbar's visibility and is saved to the 顯示工具列
            // setting, so the choice persists.
            this.menuItemToolBar.Checked = !this.menuItemToolBar.Checked;
            this.toolStripButtons.Visible = this.menuItemToolBar.Checked;
            this.顯示工具列.Value = this.menuItemToolBar.Checked;
        }

        public override BaseForm GetOrderForm(SECItem item)
        {
            // The base class gets the first chance to supply an order form. FormOrder is only a
            // fallback, and whichever form is found is brought to the front.
            BaseForm orderForm = base.GetOrderForm(item);
            if (orderForm == null)
            {
                orderForm = GetBaseForm(typeof(global::YES.Modules.YESWIN.Order.FormOrder));
            }            
            if (orderForm != null)
            {
                orderForm.BringToFront();
            }
            return orderForm;
        }

        /// <summary>
        /// Dispatches on which button object raised the event. Many branches reuse the matching
        /// menu handlers, passing null arguments, which those handlers do not use.
        /// </summary>
        private void toolStripButtons_Click(object sender, EventArgs e)
        {
            if (sender == toolStripButtonNew)
            {
                menuItemCreateControl_Click(null, null);
                return;
            }
            if (sender == toolStripButtonUserSelect)
            {
                menuItemUserSelect_Click(null, null);
                return;
            }
            if (sender == toolStripButtonSetup)
            {
                menuItemSetup_Click(null, null);
                return;
            }

            if (sender == toolStripButtonQuote)
            {
                GetBaseForm(typeof(global::YES.Modules.Common.Realtime.QuoteTable));
                return;
            }
            if (sender == toolStripButtonRealtime)
            {
                menuItemChartSEC_Click(null, null);
                return;
            }
            if (sender == toolStripButtonRealtimeMarket)
            {
                menuItemChartMarket_Click(null, null);
                return;
            }
            if (sender == toolStripButtonTickPage)
            {
                menuItemTickPage_Click(null, null);
                return;
            }
            if (sender == toolStripButtonCeilFloor)
            {
                GetBaseForm(typeof(global::YES.Modules.Common.Realtime.CeilFloorTable));
                return;
            }
            if (sender == toolStripButtonIndexBar)
            {
                menuItemIndexBar_Click(null, null);
                return;
            }
            if (sender == toolStripButtonMarketOverview)
            {
                menuItemMarketOverview_Click(null, null);
                return;
            }
            if (sender == toolStripButtonWave)
            {
                menuItemWaveChart_Click(null, null);
                return;
            }
            if (sender == toolStripButtonNews)
            {
                menuItemNews_Click(null, null);
                return;
            }

            if (sender == toolStripButtonOrder)
            {
                GetBaseForm(typeof(global::YES.Modules.YESWIN.Order.FormOrder));
                return;
            }
            if (sender == toolStripButtonOrderBox)
            {
                GetBaseForm(typeof(global::YES.Modules.YESWIN.Order.FormOrderBox));
                return;
            }
            if (sender == toolStripButtonOrderError)
            {
                FormMain.ErrorOrder(null);
                return;
            }

            if (sender == toolStripButtonQueryStock)
            {
                // If GetBaseForm returns null here, execution falls through to the later checks.
                // None of them match this sender, so nothing else happens.
                BaseForm baseForm = GetBaseForm(typeof(global::YES.Modules.YESWIN.Order.BookForm));
                if (baseForm != null)
                {
                    baseForm.DoCommand("1;預約委託");
                    return;
                }
            }
            else if (sender == toolStripButtonQueryFuture)
            {
                BaseForm baseForm = GetBaseForm(typeof(global::YES.Modules.YESWIN.Order.BookForm));
                if (baseForm != null)
                {
                    baseForm.DoCommand("2;財務查詢");
                    return;
                }
            }
            else if (sender == toolStripButtonQueryYDE)
            {
                // Unlike the other two query buttons, this one opens BookForm_YDE without sending
                // any command.
                GetBaseForm(typeof(global::YES.Modules.YESWIN.YDE.BookForm_YDE));
                return;
            }

            if (sender == toolStripButtonCandleExpress)
            {
                menuItemCandleChartExpress_Click(null, null);
                return;
            }
            if (sender == toolStripButtonCandleWebRealtime)
            {
                menuItemCandleChartWebRealtime_Click(null, null);
                return;
            }
            if (sender == toolStripButtonCandleWeb)
            {
                menuItemCandleChartWeb_Click(null, null);
                return;
            }

            if (sender == toolStripButtonBrowser)
            {
                GetBaseForm(typeof(global::YES.Modules.Common.History.Browser));
                return;
            }
        }



        #endregion


    }
}
