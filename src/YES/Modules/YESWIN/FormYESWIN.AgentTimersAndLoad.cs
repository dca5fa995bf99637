/*
 * Part of the main trading form that launches an external agent process and talks to it, opens web
 * platforms and order forms from menu items, and runs two timers around the afternoon trading
 * times. Messages to the agent are Win32MessageFormat objects serialized to JSON and encrypted
 * with EncryptAES256 using this class's key and IV. SendArgs then passes them to the agent window
 * through WM_COPYDATA, copying the text into unmanaged memory that CopyDataStruct.Dispose frees.
 * For users with IsMutiEasyVIPAuthority, load adds four picture buttons beside the toolbar. Load
 * also starts background workers, and closing asks them to cancel.
 */
using Quartet.Cores.Helper;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obbera.Helper;
using Obbera.Server;
using Obbera.Server.RB4;
using Obbera.Unportable;
using YES.Forms;
using YES.Modules.YESWIN.FlashorderVIP;
using YES.Trade;

namespace YES.Modules.YESWIN
{
    public sealed partial class FormYESWIN : FormMain
    {
        /// <summary>
        /// Mirrors the native COPYDATASTRUCT that goes with WM_COPYDATA, so the field order and
        /// types must match it. Dispose frees the LocalAlloc buffer in lpData and zeroes the
        /// pointer, so a second call on the same value does nothing.
        /// </summary>
        public struct CopyDataStruct : IDisposable
        {
            public IntPtr dwData;
            /// <summary>
            /// Byte count of the buffer at lpData, not a character count.
            /// </summary>
            public Int32 cbData;
            public IntPtr lpData;
            public void Dispose()
            {
                if (lpData != IntPtr.Zero)
                {
                    LocalFree(lpData);
                    lpData = IntPtr.Zero;
                }
            }
        }
        [Serializable]
        public class OrderFormat
        {
            public string ScreenId;
            public string Broker;
            public string Account;
            public string Market;
            public string OrderType;
            public string Side;
            public string Symbol;
            public int Quantity;
            public string PriceFlag;
            public Double Price;
            public string Term;
            public string UserData;
            public string Reserve;
        }
        [Serializable]
        public class Win32MessageOutputFormat
        {
            public string Function;
            public string Code;
            public string Message;
            public string DataTime;
            public int SourceHandle;
            public string OutData;
        }

        public class Win32MessageOutputScreenFormat
        {
            public string Screen { get; set; }
            public string Index { get; set; }
            public string[] Symbol { get; set; }
        }

        public class Win32MessageOutputOrderFormat
        {
            public string Symbol { get; set; }
            public string Quantity { get; set; }
            public string Price { get; set; }
            public string Side { get; set; }
        }

        /// <summary>
        /// Payload sent to the agent. The Connect message fills the login fields and puts the
        /// serialized AccountItem array in Data. The Start message sets only Function and Handle.
        /// </summary>
        public class Win32MessageFormat
        {
            public int MainHandle;
            public int Handle;
            public string Time;
            public string Channel;
            public string Identity;
            public string Password;
            public string Broker;
            public string Account;
            public string CANum;
            public string Function;
            public string Data;
            public string ClientIP;
            public string Level;
        }
        public class jsonarry
        {
            public AccountItem[] item;
        }
        /// <summary>
        /// One entry for each account whose Market is "1", carried as JSON in the Data field of the
        /// Connect message.
        /// </summary>
        public class AccountItem
        {
            public string Broker;
            public string Account;
            public string Name;
            public string Identity;
            public string Password;
            public string CANum;
            public string Level;
        }
        /// <summary>
        /// If the agent window is found, Start is sent to it straight away. If not, the agent
        /// executable is launched on a pool thread and sent Connect, and Start follows after the
        /// launch task ends.
        /// </summary>
        private void menuItemStrategyPlatform_Click(object sender, EventArgs e)
        {
            try
            {
                // FindWindow matches by window title alone. A zero result means no such window
                // exists yet.
                int hwnd = FindWindow(null, "YSTrader.Agent.Yeswin");
                if (hwnd == 0)
                {
                    // Runs off the UI thread so the sleeps and the process launch do not freeze
                    // the form.
                    Task.Run(() =>
                    {
                        // The first pass counts the accounts with Market "1" so the array is sized
                        // exactly. The second pass fills it, and the index guard keeps it inside
                        // that size.
                        int count = 0;
                        for (int i = 0; i < AccountList.CurrentList.Count; i++)
                        {
                            if (AccountList.CurrentList[i].Market == "1")
                                count++;
                        }
                        AccountItem[] accountItems = new AccountItem[count];
                        int index = 0;
                        for (int i = 0; i < AccountList.CurrentList.Count; i++)
                        {
                            if (AccountList.CurrentList[i].Market == "1" && (index < count))
                            {
                                accountItems[index] = new AccountItem();
                                accountItems[index].Account = AccountList.CurrentList[i].Account;
                                accountItems[index].Broker = AccountList.CurrentList[i].Broker;
                                accountItems[index].Name = AccountList.CurrentList[i].Name;
                                // Identity comes from CurrentUID and Level from StrategyLevel,
                                // both shared by every entry. The other fields come from the
                                // account itself.
                                accountItems[index].Identity = AccountList.CurrentUID;
                                accountItems[index].Password = AccountList.CurrentList[i].Password;
                                accountItems[index].CANum = AccountList.CurrentList[i].CANumber;
                                accountItems[index].Level = AccountList.StrategyLevel;
                                index++;
                            }
                        }
                        // The executable path is the Agent subfolder next to this application's
                        // executable.
                        Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\Agent\\YSTrader.Agent.exe");
                        var connected = false;
                        int retry = 0;
                        // Polls every 3 seconds. The loop ends once Connect has been sent, and
                        // retry grows on every pass, so there are at most three polls, about 9
                        // seconds, before it gives up.
                        while (!connected)
                        {
                            Thread.Sleep(3000);
                            hwnd = FindWindow(null, "YSTrader.Agent.Yeswin");
                            if (hwnd != 0)
                            {
                                connected = true;
                                var args = JSONHelper.Serialize(accountItems);
                                var message = JSONHelper.Serialize(new Win32MessageFormat
                                {
                                    Function = "Connect",
                                    MainHandle = (int)Handle,
                                    Broker = AccountList.CurrentAccount.Broker,
                                    Account = AccountList.CurrentAccount.Account,
                                    Identity = AccountList.CurrentUID,
                                    Password = AccountList.CurrentAccount.Password,
                                    CANum = AccountList.CurrentAccount.CANumber,
                                    Channel = "150",
                                    ClientIP = Utility.ClientLocalAddress,
                                    Level = AccountList.StrategyLevel,
                                    Data = args,
                                });
                                // The JSON is encrypted before sending, so the agent window
                                // receives Base64 ciphertext rather than plain JSON.
                                message = AES.EncryptAES256(message, AesKey, AesIv);
                                SendArgs((IntPtr)hwnd, message);
                            }
                            retry += 1;
                            if (retry > 2)//fail retry 2 cnt
                                break;
                        }
                    }).ContinueWith(antecedentTask =>
                    {
                        // The continuation runs however the launch task ended. It waits 5 more
                        // seconds, then sends Start to the hwnd captured from the task, which is
                        // still 0 if the window was never found.
                        Thread.Sleep(5000);
                        var message = JSONHelper.Serialize(new Win32MessageFormat()
                        {
                            Function = "Start",
                            Handle = this.Handle.ToInt32(),
                        });
                        message = AES.EncryptAES256(message, AesKey, AesIv);
                        SendArgs((IntPtr)hwnd, message);
                    });
                }
                else
                {
                    // The agent is already running, so Connect is skipped and only Start is sent
                    // to the window that was found.
                    var message = JSONHelper.Serialize(new Win32MessageFormat()
                    {
                        Function = "Start",
                        Handle = this.Handle.ToInt32(),
                    });
                    message = AES.EncryptAES256(message, AesKey, AesIv);
                    SendArgs((IntPtr)hwnd, message);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void menuItemTotalAssetsPlatform_Click(object sender, EventArgs e)
        {
            // Requests a login URL for the current account. A ResultID of "00000" counts as
            // success and uses the returned URL; any other result keeps the fixed fallback URL.
            R_TotalAssetsPlatformChangeURL resultData = RemoteService.Trade.D_TotalAssetsPlatform_S(Quartet.Cores.Muse.Conductor.Setup.Pack, AccountList.CurrentAccount.UID, AccountList.CurrentAccount.Password);
            string url = "https://global.broker.example/NexusWebTrade/Login/UserLogin?urlid=6006";
            if (resultData.ResultID == "00000")
            {
                url = resultData.TotalAssetsPlatformChangeURL;
            }
            Windows.OpenWeb(url);
        }

        private void menuItemForODDPlatform_Click(object sender, EventArgs e)
        {
            this.GetBaseForm(typeof(Modules.YESWIN.Order.FormOrderForOdd));
        }

        private void menuItemDayTrading_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens FormOrderDayTrading only if at least one account has Market "1" with
                // DayTradingOrder set. Otherwise it shows a notice and returns.
                var hasDayTradingAccount = false;
                for (int i = 0; i < AccountList.CurrentList.Count; i++)
                {
                    if (AccountList.CurrentList[i].Market == "1" && AccountList.CurrentList[i].DayTradingOrder == true)
                    {
                        hasDayTradingAccount = true;
                        break;
                    }

                }
                if (!hasDayTradingAccount)
                {
                    Utility.ShowMessage("請先申請現股當沖策略贏家權限");
                    return;
                }
                this.GetBaseForm(typeof(Modules.YESWIN.Order.FormOrderDayTrading));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void toolStripMenuItemNote_Click(object sender, EventArgs e)
        {
            this.GetBaseForm(typeof(Modules.Common.NoteViewer));
        }

        #region 1316
        /// <summary>
        /// Runs once, because the first tick disables the timer whatever the time. Only when the
        /// clock is at or before T1329 and the user is not GUEST does it request a web URL with
        /// fixed parameters and open it on success.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Watch.Time.TimeOfDay <= TradeCenter.T1329)
                {
                    timer1.Enabled = false;
                    if (AccountList.CurrentUID != "GUEST")
                    {
                        R_WebChangeURL resultData = RemoteService.Trade.D_WebChangeURL_S(default(PackKind), AccountList.CurrentUID, AccountList.CurrentAccount.Password, "6025", "cust_passwdtype=w&os=PC&controller=login/index");
                        if (resultData.ResultID == "00000")
                        {
                            Windows.OpenWeb(resultData.WebChangeURl);
                        }
                    }

                }
                else
                {
                    timer1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

        }
        #endregion
        #region 1329
        /// <summary>
        /// Ticks without effect until the clock reaches T1315. Between T1315 and T1329 it disables
        /// itself and checks offset status once. After T1329 it only disables itself, so the check
        /// runs at most once per session.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Watch.Time.TimeOfDay >= TradeCenter.T1315)//1315提醒當日沖
                {
                    if (Watch.Time.TimeOfDay <= TradeCenter.T1329)//當沖訊息1329結束
                    {
                        var hasOpenPosition = false;
                        StringBuilder openAccounts = new StringBuilder();
                        timer2.Enabled = false;
                        Trace.WriteLine("T1315 T1329  A_SmartTradeOffsetQuery");
                        // Only accounts with Market "1" and DayTradingOrder set are queried. Each
                        // query is a remote call made on the timer's thread, and each uses the
                        // current account's password.
                        for (int i = 0; i < AccountList.CurrentList.Count; i++)
                        {
                            if (AccountList.CurrentList[i].Market == "1" && AccountList.CurrentList[i].DayTradingOrder == true)
                            {
                                R_SmartTradeOffsetReply_S resultData = RemoteService.Trade.A_SmartTradeOffsetQuery_S(AccountList.CurrentList[i].Account, AccountList.CurrentList[i].Broker, AccountList.CurrentUID, AccountList.CurrentAccount.Password);
                                if (resultData.ResultID == "00000")
                                {
                                    foreach (SmartTradeOffsetReplyItem item in resultData.items)
                                    {
                                        // Every reply item with IsOffset "Y" adds a line of
                                        // Broker-Account text, so one account can appear more than
                                        // once if several items match.
                                        if (item.IsOffset == "Y")
                                        {
                                            hasOpenPosition = true;
                                            Trace.WriteLine(Strings.Format("帳號：{0}-{1}\n", item.Broker, item.Account));
                                            openAccounts.Append(Strings.Format("帳號：{0}-{1}\n", item.Broker, item.Account));
                                        }
                                    }
                                }
                            }
                        }
                        if (hasOpenPosition)
                        {
                            // One message lists all the collected accounts rather than one message
                            // for each account.
                            Utility.ShowMessage(Strings.Format("親愛的客戶您好，\n{0}提醒尚有現股當沖策略未沖銷部位，請留意盡快沖銷！", openAccounts));
                        }
                    }
                    else if (Watch.Time.TimeOfDay > TradeCenter.T1329)//當沖訊息1329結束
                    {
                        Trace.WriteLine("time out T1329");
                        timer2.Enabled = false;
                    }
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

        }
        #endregion

        /// <summary>
        /// Adds the extra buttons only for users with IsMutiEasyVIPAuthority. It then always starts
        /// the day-trading account worker, and starts the agent worker only when
        /// hasStrategyPlatform and Profile.IsAgentOn are both true.
        /// </summary>
        private void FormYESWIN_Load(object sender, EventArgs e)
        {
            if (AccountList.CurrentList.IsMutiEasyVIPAuthority)
            {
                var toolBar = toolStripButtons;
                var separator = new ToolStripSeparator();
                separator.Size = new Size(6, 27);
                var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormYESWIN));

                toolBar.Items.Add(separator);
                // The start position is 480 plus 23 for each Market value present among "1", "2"
                // and "4". For example, with "1" and "2" accounts it is 480 + 46 = 526. The
                // buttons then sit at x 533, 575, 617 and 659.
                var buttonsLeft = 480;
                const int linespace = 23;


                var hasStock = false;
                var hasFutures = false;
                var hasForeign = false;

                for (var i = 0; i < AccountList.CurrentList.Count; i++)
                {
                    var acc = AccountList.CurrentList[i];
                    if (acc.Market == "1") hasStock = true;
                    if (acc.Market == "2") hasFutures = true;
                    if (acc.Market == "4") hasForeign = true;
                }
                if (hasStock) buttonsLeft += linespace;
                if (hasFutures) buttonsLeft += linespace;
                if (hasForeign) buttonsLeft += linespace;
                // The separator added above means Items.Count is at least 1. When it is exactly 1,
                // the toolbar held nothing else and the buttons start from x 0.
                if (toolBar.Items.Count <= 1) buttonsLeft = 0;


                var flashButton = create("閃電", "Button_閃電",
                    () => { Open1316(1); }, new Size(40, 20), new Point(buttonsLeft + 7, 23));
                var bookButton = create("帳務", "Button_帳務",
                    () => { BookFormMutiVIP.Show(); }, new Size(40, 20), new Point(buttonsLeft + 49, 23));
                var replyButton = create("回報", "Button_回報",
                 () => { FormOrderEasyBox.Show(); }, new Size(40, 20), new Point(buttonsLeft + 91, 23));

                var bankButton = create("銀行", "Button_$",
                 () => { OpenBankBrowser(); }, new Size(17, 20), new Point(buttonsLeft + 133, 23));

                // Builds one clickable picture button. Its image is read from the form's resources
                // by name. Its Visible property is bound to 顯示工具列 with DataSourceUpdateMode.Never,
                // so changes on the button never flow back. The border turns Fixed3D on mouse down
                // and returns to none on mouse up, mouse leave or click.
                PictureBox create(string text, string image, Action click, Size size, Point location)
                {
                    var button = new PictureBox();
                    button.BackgroundImage = (System.Drawing.Image)(resources.GetObject(image));
                    button.DataBindings.Add(this.顯示工具列.ToBinding(nameof(Visible),
                        DataSourceUpdateMode.Never));
                    button.BackgroundImageLayout = ImageLayout.Stretch;
                    button.Cursor = System.Windows.Forms.Cursors.Hand;
                    button.Margin = new Padding(0, 0, 0, 0);
                    button.Size = size;
                    button.Location = location;
                    button.Click += (cs, ce) =>
                    {
                        click?.Invoke();
                        button.BorderStyle = BorderStyle.None;
                    };
                    button.MouseDown += (mds, mde) => { button.BorderStyle = BorderStyle.Fixed3D; };
                    button.MouseUp += (mus, mue) => { button.BorderStyle = BorderStyle.None; };
                    button.MouseLeave += (ls, le) => { button.BorderStyle = BorderStyle.None; };
                    button.Visible = true;

                    return button;
                }



                this.Controls.Add(flashButton);
                this.Controls.Add(bookButton);
                this.Controls.Add(replyButton);
                this.Controls.Add(bankButton);

                // Index 0 moves each button to the front of the z-order, so the buttons are drawn
                // over overlapping controls. The bank button is moved last and ends up frontmost.
                this.Controls.SetChildIndex(flashButton, 0);
                this.Controls.SetChildIndex(bookButton, 0);
                this.Controls.SetChildIndex(replyButton, 0);
                this.Controls.SetChildIndex(bankButton, 0);

                this.顯示工具列.RaisePropertyChanged();
            }
            reloadDayTradingOrderAccountWorker.RunWorkerAsync();
            if (hasStrategyPlatform && Profile.IsAgentOn)
            {
                reloadYSTraderAgentWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. The workers stop early only if their own code
        /// checks that flag, and the form can finish closing while they are still running.
        /// </summary>
        private void FormYESWIN_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (reloadDayTradingOrderAccountWorker.IsBusy)
            {
                reloadDayTradingOrderAccountWorker.CancelAsync();
            }
            if (reloadYSTraderAgentWorker.IsBusy)
            {
                reloadYSTraderAgentWorker.CancelAsync();
            }
        }
        /// <summary>
        /// Sends the string synchronously as WM_COPYDATA. cbData counts UTF-16 bytes plus a
        /// terminating null: a 10-character string gives (1 + 10) * 2 = 22 bytes. The 0x0040 flag
        /// zero-fills the buffer, so the last two bytes stay zero after the characters are copied.
        /// Returns true whatever SendMessage reports.
        /// </summary>
        private static bool SendArgs(IntPtr targetHWnd, string args)
        {
            CopyDataStruct cds = new CopyDataStruct();
            try
            {
                cds.cbData = (1 + args.Length) * 2;
                cds.lpData = LocalAlloc(0x0040, cds.cbData);
                Marshal.Copy(args.ToCharArray(), 0, cds.lpData, args.Length);
                cds.dwData = (IntPtr)1;

                // SendMessage blocks until the target window has handled the message, so the
                // buffer must stay allocated until this call returns. Freeing it in the finally
                // block below meets that requirement and also frees it if the send throws.
                SendMessage(targetHWnd, WM_COPYDATA, IntPtr.Zero, ref cds);
            }
            finally
            {
                cds.Dispose();
            }
            return true;
        }
        #region SendArgs 加密使用
        /// <summary>
        /// Every EncryptAES256 call in this file uses this key and IV pair.
        /// </summary>
        static string AesKey = "AES_KEY_16_BYTES";
        static string AesIv = "AES_IV__16_BYTES";

        #endregion

        static bool isAcceptOrderEasySign = false;
        /// <summary>
        /// Keeps a single BankBrowserMutiVIP in its static Instance. If one exists, it is refreshed
        /// and brought to the front. Otherwise a new one is created from the current account's text
        /// and placed at a third of the form's right edge and a third of its top. For example, a
        /// form at (300, 90) that is 900 wide places it at (400, 30).
        /// </summary>
        void OpenBankBrowser()
        {
            if (YES.Modules.YESWIN.FlashorderVIP.BankBrowserMutiVIP.Instance != null)
            {
                BankBrowserMutiVIP.Instance.Refresh();
                BankBrowserMutiVIP.Instance.BringToFront();
            }
            else
            {
                YES.Modules.YESWIN.FlashorderVIP.BankBrowserMutiVIP.Instance = new YES.Modules.YESWIN.FlashorderVIP.BankBrowserMutiVIP(AccountList.CurrentAccount.ToString());

                BankBrowserMutiVIP.Instance.Location = new Point((Location.X + Width) / 3, (Location.Y) / 3);
                BankBrowserMutiVIP.Instance.Show();

                BankBrowserMutiVIP.Instance.BringToFront();
            }

        }
    }
}
