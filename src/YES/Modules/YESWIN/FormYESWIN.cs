/*
 * Builds the module's main window and fits its menus, toolbar and context menu to the rights of
 * the current account list before the form is shown. The constructor removes or hides items based
 * on account authorities, day-trade ability, market rights and a strategy platform level. That
 * level is either fetched remotely or read from the cached AccountList.FunctionList when the
 * current UID was already resolved. Handlers on Manager's ActionEvent and DataEvent are attached
 * at the end of construction and detached in Dispose. StartFormeasy keeps at most one shared
 * instance of each of two order forms, and HasShareInstance reports whether either is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Quartet.Cores.Helper;
using YES.ConfigureStyle;
using YES.Data;
using YES.Trade;
using Obbera.Helper;
using Obbera.Server;

namespace YES.Modules.YESWIN
{
    [ModuleDefine(true, ClientType.Default)]
    [Description("yeswin 越是贏")]

    public sealed partial class FormYESWIN : Forms.FormMain
    {
        #region WinAPI

        /// <summary>
        /// Returns the window handle as an int, which matches the int hWnd parameter of the first
        /// three SendMessage overloads.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int FindWindow(string strClassName, string strWindowName);

        /// <summary>
        /// Memory from LocalAlloc has to be released with LocalFree. SetLastError lets a failed
        /// call be read through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalAlloc(int flag, int size);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalFree(IntPtr p);

        /// <summary>
        /// The string lParam is marshalled as a pointer to an ANSI copy of the text, which is only
        /// valid for the duration of the call.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int SendMessage(int hWnd, // handle to destination window
            int Msg, // message
            int wParam, // first message parameter
            [MarshalAs(UnmanagedType.LPStr)]string lParam // second message parameter
            );

        [DllImport("User32.dll")]
        public static extern int SendMessage(int hWnd, // handle to destination window
            int Msg, // message
            int wParam, // first message parameter
            int lParam // second message parameter
            );

        /// <summary>
        /// Takes a raw pointer lParam, such as one obtained from LocalAlloc, for messages that
        /// expect caller-owned memory.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(int hWnd, // handle to destination window
            int msg, // message
            int wParam, // first message parameter
            IntPtr lParam // second message parameter
            );

        /// <summary>
        /// Passing the struct by ref sends its address as lParam, which is the layout WM_COPYDATA
        /// expects on the receiving side.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref CopyDataStruct lParam);

        /// <summary>
        /// Message id for WM_COPYDATA, meant for the CopyDataStruct overload of SendMessage.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;

        #endregion

        #region Components

        /// <summary>
        /// Holds designer-created components such as the timers. It is disposed in Dispose only
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStripMenuItem menuItemQuote;
        private System.Windows.Forms.ToolStripMenuItem menuItemTrade;
        private System.Windows.Forms.ToolStripMenuItem menuItemChartMarket;
        private System.Windows.Forms.ToolStripMenuItem menuItemChartSEC;
        private System.Windows.Forms.ToolStripMenuItem menuItemCandleChart;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuery;
        private System.Windows.Forms.ToolStripMenuItem menuItemTickPage;
        private System.Windows.Forms.ToolStripMenuItem menuItemNews;
        private System.Windows.Forms.ToolStripMenuItem menuItemMarketOverview;
        private System.Windows.Forms.ToolStripMenuItem menuItemIndexBar;
        private System.Windows.Forms.ToolStripMenuItem menuItemCandleChartWeb;
        private System.Windows.Forms.ToolStripMenuItem menuItemCandleChartExpress;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect1;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect2;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect3;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect4;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect5;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect6;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect7;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect8;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect9;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect10;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect11;
        private System.Windows.Forms.ToolStripMenuItem menuItemQuoteUserSelect12;
        private System.Windows.Forms.ToolStripMenuItem menuItemRealtime;
        private System.Windows.Forms.ToolStripMenuItem menuItemTradeS;
        private System.Windows.Forms.ToolStripMenuItem menuItemTradeF;
        private System.Windows.Forms.ToolStripMenuItem menuItemTradeO;
        private System.Windows.Forms.ToolStripMenuItem menuItemTradeS2;
        private System.Windows.Forms.ToolStripMenuItem menuItemTradeS3;
        private System.Windows.Forms.ToolStripMenuItem menuItemTradeX;
        private System.Windows.Forms.ToolStripMenuItem menuItemOrder;
        private System.Windows.Forms.ToolStripMenuItem menuItemOrderBox;
        private System.Windows.Forms.ToolStripMenuItem menuItemReport;
        private System.Windows.Forms.ToolStripMenuItem menuItemViewAlert;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowMegan;
        private System.Windows.Forms.ToolStripMenuItem menuItemOrderBoy;
        private System.Windows.Forms.ToolStripMenuItem menuItemWaveChart;
        private System.Windows.Forms.ToolStripMenuItem menuItemOrderCancel;
        private System.Windows.Forms.ToolStripMenuItem menuItemOrderError;
        private System.Windows.Forms.ToolStripMenuItem menuItemTrial;
        private System.Windows.Forms.ToolStripMenuItem menuItemOrderBoy2;
        private System.Windows.Forms.ToolStripMenuItem menuItemForeignBond;
        private System.Windows.Forms.ToolStripMenuItem menuItemPortfolio;
        private System.Windows.Forms.ToolStripMenuItem menuItemQueryS01;
        private System.Windows.Forms.ToolStripMenuItem menuItemQueryS02;
        private System.Windows.Forms.ToolStripMenuItem menuItemQueryS03;
        private System.Windows.Forms.ToolStripMenuItem menuItemQueryS04;
        private System.Windows.Forms.ToolStripMenuItem menuItemQueryS05;
        private System.Windows.Forms.ToolStripMenuItem menuItemQueryS07;
        /// <summary>
        /// Menu items, separators and toolbar buttons created by InitializeComponent. The
        /// constructor and updateQueryMenu later remove some of them from their collections or
        /// change their visibility.
        /// </summary>
        private ToolStripMenuItem menuItemYESFox_V52;
        private ToolStripMenuItem menuItemTradeR1;
        private ToolStripSeparator menuItemQueryS0;
        private ToolStripSeparator menuItemQueryF0;
        private ToolStripSeparator menuItemTrade0;
        private ToolStripMenuItem menuItemQueryF09;
        private ToolStripMenuItem menuItemQueryF01;
        private ToolStripMenuItem menuItemQueryF02;
        private ToolStripMenuItem menuItemQueryF03;
        private ToolStripMenuItem menuItemQueryF05;
        private ToolStripMenuItem menuItemQueryF06;
        private ToolStripMenuItem menuItemQueryF07;
        private ToolStripMenuItem menuItemQueryF08;
        private ToolStripMenuItem menuItemQueryF04;
        private ToolStripMenuItem menuItemQueryD01;
        private ToolStripSeparator menuItemQueryD0;
        private ToolStripMenuItem menuItemQueryF10;
        private ToolStripMenuItem menuItemQueryS09;
        private ToolStripMenuItem menuItemQueryD02;
        private ToolStripMenuItem menuItemQueryD04;
        private ToolStripMenuItem menuItemQueryD05;
        private ToolStripMenuItem menuItemQueryD06;
        private ToolStripMenuItem menuItemQueryD03;
        private ToolStripMenuItem menuItemCandleChartWebRealtime;
        private ToolStripMenuItem menuItemTradeD1;
        private ToolStripMenuItem menuItemQueryF12;
        private ToolStripMenuItem menuItemQueryF11;
        private ToolStripMenuItem menuItemQueryF14;
        private ToolStripMenuItem menuItemQueryF15;
        private ToolStripMenuItem menuItemQueryF16;
        private ToolStripMenuItem menuItemQueryD07;
        private ToolStripMenuItem menuItemQueryD08;
        private ToolStripMenuItem menuItemSubscribe;
        private ToolStripMenuItem menuItemFOWizard;
        private ToolStripMenuItem menuItemQueryF1201;
        private ToolStripMenuItem menuItemQueryF1202;
        private ToolStripMenuItem menuItemQueryF1203;
        private ToolStripMenuItem menuItemQueryF1204;
        private ToolStripMenuItem menuItemQueryF1205;
        private ToolStripMenuItem menuItemTradeR2;
        private ToolStripMenuItem menuItemToolBar;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem menuItemQueryF13;
        private ToolStripMenuItem menuItemQueryF1301;
        private ToolStrip toolStripButtons;
        private ToolStripButton toolStripButtonNew;
        private ToolStripButton toolStripButtonUserSelect;
        private ToolStripButton toolStripButtonSetup;
        private ToolStripSeparator toolStripButtonSeparator1;
        private ToolStripButton toolStripButtonQuote;
        private ToolStripButton toolStripButtonRealtime;
        private ToolStripButton toolStripButtonRealtimeMarket;
        private ToolStripButton toolStripButtonTickPage;
        private ToolStripButton toolStripButtonCeilFloor;
        private ToolStripButton toolStripButtonIndexBar;
        private ToolStripButton toolStripButtonMarketOverview;
        private ToolStripButton toolStripButtonWave;
        private ToolStripButton toolStripButtonNews;
        private ToolStripSeparator toolStripButtonSeparator2;
        private ToolStripButton toolStripButtonOrder;
        private ToolStripButton toolStripButtonOrderBox;
        private ToolStripButton toolStripButtonOrderError;
        private ToolStripButton toolStripButtonQueryStock;
        private ToolStripButton toolStripButtonQueryFuture;
        private ToolStripButton toolStripButtonQueryYDE;
        private ToolStripSeparator toolStripButtonSeparator3;
        private ToolStripButton toolStripButtonCandleExpress;
        private ToolStripButton toolStripButtonCandleWebRealtime;
        private ToolStripButton toolStripButtonCandleWeb;
        private ToolStripMenuItem menuItemQueryS11;
        private ToolStripMenuItem menuItemQueryS1001;
        private ToolStripMenuItem menuItemQueryS1002;
        private ToolStripMenuItem menuItemQueryS1003;
        private ToolStripMenuItem menuItemQueryS1004;
        private ToolStripMenuItem menuItemQueryS12;
        private ToolStripMenuItem menuItemQueryS13;
        private ToolStripMenuItem menuItemQueryS14;
        private ToolStripMenuItem toolStripMenuItemStatement;
        private ToolStripMenuItem toolStripMenuItemElectronicDocumentApply;
        private ToolStripMenuItem toolStripMenuItemElectronicDocumentApplyFuture;
        private ToolStripMenuItem toolStripMenuItemStatementApplyS;
        private ToolStripMenuItem toolStripMenuItemStatementApplyF;
        private ToolStripSeparator toolStripSeparatorStatement;
        private ToolStripMenuItem toolStripMenuItemStatementBrowse;
        private ToolStripMenuItem toolStripMenuItemStatementWeb;
        private ToolStripMenuItem toolStripMenuItemCreditBrowser;
        private ToolStripMenuItem toolStripMenuItemOrderBaron;
        private ToolStripMenuItem toolStripMenuItemMarketPower;
        private ToolStripMenuItem menuItemQueryD09;
        private ToolStripMenuItem toolStripMenuItemCeilFloorTable;
        private ToolStripMenuItem toolStripMenuItemChartPelvatec;
        private ToolStripMenuItem menuItemOrderEasy;
        private ToolStripMenuItem menuItemStrategyPlatform;
        private ToolStripMenuItem menuItemForODDPlatform;
        private ToolStripMenuItem menuItemTotalAssetsPlatform;
        private ToolStripMenuItem menuItemOrderEasyVIP;
        private ToolStripMenuItem menuItemOrderEasyMutiVIP;
        private ToolStripMenuItem menuItemOrderEasyOVIP;
        private ToolStripMenuItem menuItemDownloadYW1nner;
        private ToolStripMenuItem menuItemDayTrading;
        private ToolStripMenuItem menuItemQueryD10;

        #endregion Components

        /// <summary>
        /// Both workers allow cancellation, and their DoWork handlers are attached in the
        /// constructor.
        /// </summary>
        BackgroundWorker reloadYSTraderAgentWorker = new BackgroundWorker();
        BackgroundWorker reloadDayTradingOrderAccountWorker = new BackgroundWorker();
        private ToolStripMenuItem toolStripMenuItemNote;
        /// <summary>
        /// Starts empty and is not assigned in this constructor.
        /// </summary>
        private string _yW1nnerExePath = string.Empty;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private ToolStripButton toolStripButtonBrowser;
        /// <summary>
        /// Starts at 3.
        /// </summary>
        private int checkStatementTimer = 3;
        private bool IsNeedOpen1316 = true;

        /// <summary>
        /// Set in the constructor from the remote strategy level or the cached "1215" function
        /// flag. It falls back to false when that lookup throws.
        /// </summary>
        private bool hasStrategyPlatform;

        public FormYESWIN()
        {
            // Must run first, because everything below edits menus and timers that
            // InitializeComponent creates.
            this.InitializeComponent();

            // Only users with the easy VIP authority keep this item in the Trade drop-down.
            if (!AccountList.CurrentList.IsEasyVIPAuthority)
            {
                this.menuItemTrade.DropDownItems.Remove(menuItemOrderEasyVIP);
            }
            if (!AccountList.CurrentList.IsMutiEasyVIPAuthority)
            {
                this.menuItemTrade.DropDownItems.Remove(menuItemOrderEasyMutiVIP);
            }

            // The OVIP item stays only when CurrentUID equals one of these eighteen decoded
            // values. Each nested if passes only while the UID differs, so reaching the Remove
            // means none matched.
            if (AccountList.CurrentUID != Strings.Decode32("JEYTAMBQGY1DOMJS"))
                if (AccountList.CurrentUID != Strings.Decode32("KEZDEMBRGEZTKNJZ"))
                    if (AccountList.CurrentUID != Strings.Decode32("KEYTEMRXGQ1DKNBR"))
                        if (AccountList.CurrentUID != Strings.Decode32("JAZDEMZSGU2TAOJY"))
                            if (AccountList.CurrentUID != Strings.Decode32("KEYTEMZRGUYTEMJZ"))
                                if (AccountList.CurrentUID != Strings.Decode32("IEYTENZWG44DEMZW"))
                                    if (AccountList.CurrentUID != Strings.Decode32("JEYTAMBSGM2DQNZQ"))
                                        if (AccountList.CurrentUID != Strings.Decode32("IYZDENJUHEYDMNZZ"))
                                            if (AccountList.CurrentUID != Strings.Decode32("KEZDEMZTGMYTMNZV"))
                                                if (AccountList.CurrentUID != Strings.Decode32("JEYTAMBQGQ1DCNRX"))
                                                    if (AccountList.CurrentUID != Strings.Decode32("IYYTEMJQGE1TCOBX"))
                                                        if (AccountList.CurrentUID != Strings.Decode32("KMYTEMRYGA4TQOBZ"))
                                                            if (AccountList.CurrentUID != Strings.Decode32("IUZDENBUGQ4DMOJY"))
                                                                if (AccountList.CurrentUID != Strings.Decode32("KAZDEMZVGIZDEMJZ"))
                                                                    if (AccountList.CurrentUID != Strings.Decode32("IYYTENJZGE2TKMBS"))
                                                                        if (AccountList.CurrentUID != Strings.Decode32("IIYTEMRWG44DCMRQ"))
                                                                            if (AccountList.CurrentUID != Strings.Decode32("JYYTENJRG4ZDINJW"))
                                                                                if (AccountList.CurrentUID != Strings.Decode32("KIYTEMRYGM4DQNZQ"))
                                                                                    this.menuItemTrade.DropDownItems.Remove(menuItemOrderEasyOVIP);

            // The download item is kept only for accounts flagged IsYesWinPro.
            if (!AccountList.CurrentList.IsYesWinPro)
                this.menuItemTrade.DropDownItems.Remove(menuItemDownloadYW1nner);

            // Reported once each time the form is constructed.
            RemoteService.CountUsage();

            bool noDayTradeAccount = true;

            // noDayTradeAccount stays true only when no account in the list can day trade, which includes an
            // empty list.
            for (int i = 0; i < AccountList.CurrentList.Count; i++)
            {
                if (AccountList.CurrentList[i].CanDayTrade)
                {
                    noDayTradeAccount = false;
                }
            }

            // The item is removed only when both conditions hold: no account can day trade and the
            // list lacks CanTurstAuthorization. Either one alone keeps it.
            if (noDayTradeAccount && !AccountList.CurrentList.CanTurstAuthorization)
                this.menuItemQueryS11.DropDownItems.Remove(menuItemQueryS1004);

            // timer1 runs only under the IsETTV profile, while timer2 is enabled for every user.
            if (Profile.IsETTV) timer1.Enabled = true;
            this.timer2.Enabled = true;

            try
            {
                // A differing FuntcionUID means the cached function flags belong to another user,
                // so the level is fetched again. A matching UID reuses the flags already in
                // FunctionList.
                if (AccountList.CurrentUID != AccountList.FuntcionUID)
                {
                    // The returned level picks one of three branches: 0, between 1 and 29, or 30
                    // and above.
                    int strategyLevel = RemoteService.Trade.A_StrategyPlatformLevel(AccountList.CurrentUID, "");

                    // For level 0, FuntcionUID is left unchanged, so the next construction for
                    // this user asks the server again instead of using the cache.
                    if (strategyLevel == 0)
                    {
                        hasStrategyPlatform = false;
                        contextMenuStrip.Items.Remove(menuItemStrategyPlatform);
                        this.contextMenuMain = this.contextMenuStrip;
                    }
                    else
                        if (strategyLevel >= 30)
                        {
                            // For a level such as 45, access is granted and cached as "1215" =
                            // true, with StrategyLevel stored as the text "45".
                            hasStrategyPlatform = true;

                            AccountList.FuntcionUID = AccountList.CurrentUID;
                            AccountList.StrategyLevel = string.Format("{0}", strategyLevel);
                            AccountList.FunctionList["1215"] = true;
                        }
                        else
                        {
                            // For a level such as 10, the UID and level are cached but "1215" is
                            // stored as false. A later construction for the same UID therefore
                            // takes the cached branch and removes the item again.
                            AccountList.FuntcionUID = AccountList.CurrentUID;
                            AccountList.FunctionList["1215"] = false;
                            AccountList.StrategyLevel = string.Format("{0}", strategyLevel);

                            contextMenuStrip.Items.Remove(menuItemStrategyPlatform);
                            this.contextMenuMain = this.contextMenuStrip;
                        }
                }
                else
                {
                    // If no 1215 entry exists, hasStrategyPlatform keeps its default of false and the item is
                    // removed below.
                    if (AccountList.FunctionList.ContainsKey("1215"))
                        hasStrategyPlatform = AccountList.FunctionList["1215"];

                    if (!hasStrategyPlatform)
                    {
                        contextMenuStrip.Items.Remove(menuItemStrategyPlatform);
                        this.contextMenuMain = this.contextMenuStrip;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the remote call or the cache lookup is treated as no access.
                // FuntcionUID is not updated here, so the lookup is retried on the next
                // construction.
                hasStrategyPlatform = false;
                contextMenuStrip.Items.Remove(menuItemStrategyPlatform);
                this.contextMenuMain = contextMenuStrip;

                System.Diagnostics.Trace.WriteLine(ex);
            }

            // Cancellation is enabled before the DoWork handler is attached.
            reloadYSTraderAgentWorker.WorkerSupportsCancellation = true;
            reloadYSTraderAgentWorker.DoWork += new DoWorkEventHandler(reloadYSTraderAgentWorker_DoWork);

            // Assigned on every path, so the context menu is in place however the strategy branch
            // ended.
            this.contextMenuMain = this.contextMenuStrip;

            // The toolbar toggle is created in code and appended to the inherited system setup
            // menu, so it appears after the designer's items there.
            menuItemToolBar = new ToolStripMenuItem("顯示工具列");
            this.menuItemSystemSetup.DropDownItems.Add(menuItemToolBar);
            menuItemToolBar.Checked = true;
            // Seeded with the initial checked state, true, that was set just before.
            顯示工具列 = new BindPropertyChangeHandle<bool>(menuItemToolBar.Checked);
            menuItemToolBar.Click += new System.EventHandler(menuItemToolBar_Click);
            // The trial module item is visible only for the literal login "GUEST".
            this.menuItemTrial.Visible = AccountList.LoginUID == "GUEST";//試用功能模組

            reloadDayTradingOrderAccountWorker.WorkerSupportsCancellation = true;
            reloadDayTradingOrderAccountWorker.DoWork += new DoWorkEventHandler(reloadDayTradingOrderAccountWorker_DoWork);

            // One shared handler serves every caption item added below, and it forwards to
            // menuItemQuote_Click with the clicked item as the sender.
            var quote = new System.EventHandler((object s, EventArgs e) =>
            {
                this.menuItemQuote_Click(s, e);
            });

            var itemCaption = new List<string>();

            //※排序不可更動

            itemCaption.AddRange(new string[]
            {
                "庫存報價",
                "排行榜",
                "分類",
                "權證",
                "股票-上市",
                "股票-上櫃",
                "股票-興櫃",
                "期貨",
                "選擇權",
                "基金",
                "投顧TOP",
            });

            // Foreign-market captions are appended only when their UserRights slot is positive.
            // Their append order, not the index order, decides their position. With only slots 1
            // and 3 granted, eleven fixed captions plus two foreign ones put ETN at position
            // fourteen among the added items.
            if (MarketData.Instance.UserRights[1] > 0) itemCaption.Add("外國證券-香港股市");
            if (MarketData.Instance.UserRights[3] > 0) itemCaption.Add("外國證券-美國股市");
            if (MarketData.Instance.UserRights[4] > 0) itemCaption.Add("外國證券-上海股市");
            if (MarketData.Instance.UserRights[9] > 0) itemCaption.Add("外國證券-深圳股市");
            if (MarketData.Instance.UserRights[5] > 0) itemCaption.Add("外國證券-日本股市");
            if (MarketData.Instance.UserRights[6] > 0) itemCaption.Add("外國證券-韓國股市");
            // ETN is always added, after any foreign-market captions.
            itemCaption.Add("ETN");


            foreach (var caption in itemCaption)
            {
                this.menuItemQuote.DropDownItems.Add(new ToolStripMenuItem(caption, null, quote));
            }

            // Runs after the quote captions are added, using the same account list the constructor
            // checked above.
            updateQueryMenu();

            // These two items are hidden for every user, whatever their rights.
            this.toolStripMenuItemMarketPower.Visible = false;
            this.toolStripMenuItemChartPelvatec.Visible = false;

            // Subscribed last, after the menus are fully set up, and removed again in Dispose.
            Manager.ActionEvent += FormDefault_ActionEvent;
            Manager.DataEvent += FormDefault_DataEvent;
        }

        /// <summary>
        /// Detaches the Manager handlers before disposing components, so Manager stops calling into
        /// a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Manager.ActionEvent -= FormDefault_ActionEvent;
            Manager.DataEvent -= FormDefault_DataEvent;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads the current check state of the toolbar toggle.
        /// </summary>
        [Configure(false, true)]
        public bool CheckedToolBar
        {
            get
            {
                return menuItemToolBar.Checked;
            }
            set
            {
                // Stores the inverse of value and then calls the click handler, so the final state
                // comes from that handler by the same path a user click takes.
                menuItemToolBar.Checked = !value;
                menuItemToolBar_Click(null, null);
            }
        }

        private LogItem logItem;
        /// <summary>
        /// At most one shared instance of each order form exists. Each field is set to null by that
        /// form's Disposed handler.
        /// </summary>
        private YES.Modules.YESWIN.Order.FormOrderEasyMutiVIP Share1316;
        private YES.Modules.YESWIN.Order.FormOrderEasyVIP Share1315;


        /// <summary>
        /// True while either shared order form is alive, because the Disposed handlers clear the
        /// fields when a form closes.
        /// </summary>
        public override bool HasShareInstance
        {
            get
            {
                return Share1316 != null || Share1315 != null;
            }
        }



        /// <summary>
        /// Multi-VIP authority takes precedence over hit-price authority, and a user with neither
        /// gets no form. An existing instance is reused and brought to the front instead of being
        /// created again.
        /// </summary>
        public override void StartFormeasy(SECItem item)
        {
            if (AccountList.CurrentList.IsMutiEasyVIPAuthority)
            {
                if (Share1316 == null)
                {
                    // The false argument and DarkMode are set before Show, so the form is
                    // configured before it is first displayed.
                    Share1316 = new YES.Modules.YESWIN.Order.FormOrderEasyMutiVIP(false);
                    Share1316.DarkMode = true;
                    // Clearing the field on dispose lets the next call create a fresh form instead
                    // of using a disposed one.
                    Share1316.Disposed += (object s, EventArgs e) => Share1316 = null;
                    Share1316.Show();
                }

                Share1316.BringToFront();
                // Binds the chosen item and its market into the shared form on every call,
                // including calls that reuse an open instance.
                Share1316.SetQuteBinding(item, item.Market);
                Share1316.Process啟用提示訊息();
            }
            else if (AccountList.CurrentList.IsHitPriceAuthority)
            {
                // This branch tests IsHitPriceAuthority, not the easy VIP authority that controls
                // the menu item in the constructor.
                if (Share1315 == null)
                {
                    Share1315 = new YES.Modules.YESWIN.Order.FormOrderEasyVIP();
                    Share1315.Disposed += (object s, EventArgs e) => Share1315 = null;
                    Share1315.Show();
                }

                Share1315.BringToFront();
                // Each call presets a buy of volume 1 for the given item.
                Share1315.SetVolume(item, YES.Modules.YESWIN.Order.FormOrderEasyVIP.TradeType.Buy, 1);
                Share1315.Process啟用提示訊息();
            }
        }

        /// <summary>
        /// Shows only the query entries and toolbar buttons for markets that at least one account
        /// holds. Market code "1" counts as stock, "2" as futures and "4" as foreign, and any other
        /// code sets no flag.
        /// </summary>
        private void updateQueryMenu()
        {
            bool hasStock = false, hasFutures = false, hasForeign = false;

            for (int i = 0; i < AccountList.CurrentList.Count; i++)
            {
                var item = AccountList.CurrentList[i];

                // The flags only accumulate across accounts. For example, accounts with markets
                // "1" and "4" show stock and foreign entries and hide futures. An empty list hides
                // all three.
                if (item.Market == "1") hasStock = true;
                else if (item.Market == "2") hasFutures = true;
                else if (item.Market == "4") hasForeign = true;
            }

            this.toolStripButtonQueryStock.Visible = hasStock;
            this.toolStripButtonQueryFuture.Visible = hasFutures;
            this.toolStripButtonQueryYDE.Visible = hasForeign;

            this.menuItemQueryS0.Visible = hasStock;
            this.menuItemQueryF0.Visible = hasFutures;
            this.menuItemQueryD0.Visible = hasForeign;

            // Only enabled items are touched, so a disabled item keeps whatever visibility it
            // already has.
            foreach (ToolStripItem item in this.menuItemQuery.DropDownItems)
            {
                if (item.Enabled)
                {
                    // Grouping relies on the text prefix. "外國證券-" does not start with "證券-", so
                    // foreign entries fall through to their own branch instead of being treated as
                    // stock. Items with none of the three prefixes keep their visibility.
                    if (item.Text.StartsWith("證券-"))
                    {
                        item.Visible = hasStock;
                    }
                    else if (item.Text.StartsWith("期權-"))
                    {
                        item.Visible = hasFutures;
                    }
                    else if (item.Text.StartsWith("外國證券-"))
                    {
                        item.Visible = hasForeign;
                    }
                }
            }
        }


        /// <summary>
        /// Created in the constructor from the toolbar toggle's initial checked state.
        /// </summary>
        private BindPropertyChangeHandle<bool> 顯示工具列;
    }
}
