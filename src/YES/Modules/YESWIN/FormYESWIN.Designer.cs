using System;
using System.IO;  //檔案顯示
using System.Text;  //處理字串
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using YES.Forms;


namespace YES.Modules.YESWIN
{
    public sealed partial class FormYESWIN : FormMain
	{
        /// <summary>
        /// 設計工具產生的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormYESWIN));
            this.menuItemRealtime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect7 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect9 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect11 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuoteUserSelect12 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemChartMarket = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemChartSEC = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTickPage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCeilFloorTable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemIndexBar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMarketOverview = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemWaveChart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMarketPower = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNews = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemViewAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowMegan = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTrade = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTradeS = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTradeF = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTradeO = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTradeX = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTradeS2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTradeS3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTradeD1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTradeR1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTradeR2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOrderBox = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOrderBaron = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOrderBoy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOrderEasy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOrderEasyVIP = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOrderEasyMutiVIP = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOrderEasyOVIP = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDownloadYW1nner = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDayTrading = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOrderBoy2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemForeignBond = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOrderCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemReport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOrderError = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTrade0 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSubscribe = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFOWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStrategyPlatform = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemForODDPlatform = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTotalAssetsPlatform = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS01 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS02 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS03 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS04 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS05 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS07 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS09 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS13 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS14 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS11 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS1001 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS1002 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS1003 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS1004 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS12 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryS0 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemQueryF01 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF02 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF03 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF04 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF05 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF06 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF07 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF08 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF09 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF11 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF14 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF15 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF16 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF12 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF1201 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF1202 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF1203 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF1204 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF1205 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF13 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF1301 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF0 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemQueryD01 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryD02 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryD03 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryD04 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryD05 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryD06 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryD07 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryD08 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryD09 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryD10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryD0 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNote = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQueryF10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCandleChart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChartPelvatec = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCandleChartExpress = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCandleChartWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCandleChartWebRealtime = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemYESFox_V52 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTrial = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCreditBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemElectronicDocumentApply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemElectronicDocumentApplyFuture = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStatementApplyS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStatementApplyF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorStatement = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemStatementBrowse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStatementWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtons = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUserSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonQuote = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRealtimeMarket = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRealtime = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTickPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCeilFloor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonIndexBar = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMarketOverview = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNews = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOrderBox = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOrderError = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonQueryStock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonQueryFuture = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonQueryYDE = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCandleExpress = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCandleWeb = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCandleWebRealtime = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBrowser = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip.SuspendLayout();
            this.toolStripButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlPages
            // 
            this.tabControlPages.Location = new System.Drawing.Point(0, 47);
            this.tabControlPages.Size = new System.Drawing.Size(945, 16);
            // 
            // menuItemRealtime
            // 
            this.menuItemRealtime.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemQuoteUserSelect,
            this.menuItemQuote,
            this.menuItemChartMarket,
            this.menuItemChartSEC,
            this.menuItemTickPage,
            this.toolStripMenuItemCeilFloorTable,
            this.menuItemIndexBar,
            this.menuItemMarketOverview,
            this.menuItemWaveChart,
            this.toolStripMenuItemMarketPower,
            this.menuItemNews,
            this.menuItemViewAlert});
            this.menuItemRealtime.Name = "menuItemRealtime";
            this.menuItemRealtime.Size = new System.Drawing.Size(124, 22);
            this.menuItemRealtime.Text = "即時報價";
            // 
            // menuItemQuoteUserSelect
            // 
            this.menuItemQuoteUserSelect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemQuoteUserSelect1,
            this.menuItemQuoteUserSelect2,
            this.menuItemQuoteUserSelect3,
            this.menuItemQuoteUserSelect4,
            this.menuItemQuoteUserSelect5,
            this.menuItemQuoteUserSelect6,
            this.menuItemQuoteUserSelect7,
            this.menuItemQuoteUserSelect8,
            this.menuItemQuoteUserSelect9,
            this.menuItemQuoteUserSelect10,
            this.menuItemQuoteUserSelect11,
            this.menuItemQuoteUserSelect12});
            this.menuItemQuoteUserSelect.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect.Image")));
            this.menuItemQuoteUserSelect.Name = "menuItemQuoteUserSelect";
            this.menuItemQuoteUserSelect.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect.Size = new System.Drawing.Size(214, 20);
            this.menuItemQuoteUserSelect.Text = "自選股";
            // 
            // menuItemQuoteUserSelect1
            // 
            this.menuItemQuoteUserSelect1.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect1.Image")));
            this.menuItemQuoteUserSelect1.Name = "menuItemQuoteUserSelect1";
            this.menuItemQuoteUserSelect1.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect1.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menuItemQuoteUserSelect1.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect1.Tag = 0;
            this.menuItemQuoteUserSelect1.Text = "自選股 一";
            this.menuItemQuoteUserSelect1.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect2
            // 
            this.menuItemQuoteUserSelect2.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect2.Image")));
            this.menuItemQuoteUserSelect2.Name = "menuItemQuoteUserSelect2";
            this.menuItemQuoteUserSelect2.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect2.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.menuItemQuoteUserSelect2.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect2.Tag = 1;
            this.menuItemQuoteUserSelect2.Text = "自選股 二";
            this.menuItemQuoteUserSelect2.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect3
            // 
            this.menuItemQuoteUserSelect3.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect3.Image")));
            this.menuItemQuoteUserSelect3.Name = "menuItemQuoteUserSelect3";
            this.menuItemQuoteUserSelect3.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect3.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.menuItemQuoteUserSelect3.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect3.Tag = 2;
            this.menuItemQuoteUserSelect3.Text = "自選股 三";
            this.menuItemQuoteUserSelect3.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect4
            // 
            this.menuItemQuoteUserSelect4.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect4.Image")));
            this.menuItemQuoteUserSelect4.Name = "menuItemQuoteUserSelect4";
            this.menuItemQuoteUserSelect4.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect4.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.menuItemQuoteUserSelect4.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect4.Tag = 3;
            this.menuItemQuoteUserSelect4.Text = "自選股 四";
            this.menuItemQuoteUserSelect4.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect5
            // 
            this.menuItemQuoteUserSelect5.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect5.Image")));
            this.menuItemQuoteUserSelect5.Name = "menuItemQuoteUserSelect5";
            this.menuItemQuoteUserSelect5.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect5.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menuItemQuoteUserSelect5.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect5.Tag = 4;
            this.menuItemQuoteUserSelect5.Text = "自選股 五";
            this.menuItemQuoteUserSelect5.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect6
            // 
            this.menuItemQuoteUserSelect6.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect6.Image")));
            this.menuItemQuoteUserSelect6.Name = "menuItemQuoteUserSelect6";
            this.menuItemQuoteUserSelect6.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect6.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.menuItemQuoteUserSelect6.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect6.Tag = 5;
            this.menuItemQuoteUserSelect6.Text = "自選股 六";
            this.menuItemQuoteUserSelect6.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect7
            // 
            this.menuItemQuoteUserSelect7.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect7.Image")));
            this.menuItemQuoteUserSelect7.Name = "menuItemQuoteUserSelect7";
            this.menuItemQuoteUserSelect7.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect7.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.menuItemQuoteUserSelect7.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect7.Tag = 6;
            this.menuItemQuoteUserSelect7.Text = "自選股 七";
            this.menuItemQuoteUserSelect7.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect8
            // 
            this.menuItemQuoteUserSelect8.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect8.Image")));
            this.menuItemQuoteUserSelect8.Name = "menuItemQuoteUserSelect8";
            this.menuItemQuoteUserSelect8.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect8.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.menuItemQuoteUserSelect8.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect8.Tag = 7;
            this.menuItemQuoteUserSelect8.Text = "自選股 八";
            this.menuItemQuoteUserSelect8.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect9
            // 
            this.menuItemQuoteUserSelect9.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect9.Image")));
            this.menuItemQuoteUserSelect9.Name = "menuItemQuoteUserSelect9";
            this.menuItemQuoteUserSelect9.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect9.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.menuItemQuoteUserSelect9.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect9.Tag = 8;
            this.menuItemQuoteUserSelect9.Text = "自選股 九";
            this.menuItemQuoteUserSelect9.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect10
            // 
            this.menuItemQuoteUserSelect10.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect10.Image")));
            this.menuItemQuoteUserSelect10.Name = "menuItemQuoteUserSelect10";
            this.menuItemQuoteUserSelect10.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect10.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.menuItemQuoteUserSelect10.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect10.Tag = 9;
            this.menuItemQuoteUserSelect10.Text = "自選股 十";
            this.menuItemQuoteUserSelect10.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect11
            // 
            this.menuItemQuoteUserSelect11.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect11.Image")));
            this.menuItemQuoteUserSelect11.Name = "menuItemQuoteUserSelect11";
            this.menuItemQuoteUserSelect11.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect11.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.menuItemQuoteUserSelect11.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect11.Tag = 10;
            this.menuItemQuoteUserSelect11.Text = "自選股 十一";
            this.menuItemQuoteUserSelect11.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuoteUserSelect12
            // 
            this.menuItemQuoteUserSelect12.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuoteUserSelect12.Image")));
            this.menuItemQuoteUserSelect12.Name = "menuItemQuoteUserSelect12";
            this.menuItemQuoteUserSelect12.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuoteUserSelect12.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.menuItemQuoteUserSelect12.Size = new System.Drawing.Size(167, 20);
            this.menuItemQuoteUserSelect12.Tag = 11;
            this.menuItemQuoteUserSelect12.Text = "自選股 十二";
            this.menuItemQuoteUserSelect12.Click += new System.EventHandler(this.menuItemQuoteUserSelect_Click);
            // 
            // menuItemQuote
            // 
            this.menuItemQuote.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQuote.Image")));
            this.menuItemQuote.Name = "menuItemQuote";
            this.menuItemQuote.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQuote.Size = new System.Drawing.Size(214, 20);
            this.menuItemQuote.Text = "報價表";
            // 
            // menuItemChartMarket
            // 
            this.menuItemChartMarket.Image = ((System.Drawing.Image)(resources.GetObject("menuItemChartMarket.Image")));
            this.menuItemChartMarket.Name = "menuItemChartMarket";
            this.menuItemChartMarket.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemChartMarket.Size = new System.Drawing.Size(214, 20);
            this.menuItemChartMarket.Text = "指數走勢圖";
            this.menuItemChartMarket.Click += new System.EventHandler(this.menuItemChartMarket_Click);
            // 
            // menuItemChartSEC
            // 
            this.menuItemChartSEC.Image = ((System.Drawing.Image)(resources.GetObject("menuItemChartSEC.Image")));
            this.menuItemChartSEC.Name = "menuItemChartSEC";
            this.menuItemChartSEC.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemChartSEC.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.C)));
            this.menuItemChartSEC.Size = new System.Drawing.Size(214, 20);
            this.menuItemChartSEC.Text = "即時走勢圖";
            this.menuItemChartSEC.Click += new System.EventHandler(this.menuItemChartSEC_Click);
            // 
            // menuItemTickPage
            // 
            this.menuItemTickPage.Image = ((System.Drawing.Image)(resources.GetObject("menuItemTickPage.Image")));
            this.menuItemTickPage.Name = "menuItemTickPage";
            this.menuItemTickPage.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTickPage.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.T)));
            this.menuItemTickPage.Size = new System.Drawing.Size(214, 20);
            this.menuItemTickPage.Text = "分時價量表";
            this.menuItemTickPage.Click += new System.EventHandler(this.menuItemTickPage_Click);
            // 
            // toolStripMenuItemCeilFloorTable
            // 
            this.toolStripMenuItemCeilFloorTable.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCeilFloorTable.Image")));
            this.toolStripMenuItemCeilFloorTable.Name = "toolStripMenuItemCeilFloorTable";
            this.toolStripMenuItemCeilFloorTable.Size = new System.Drawing.Size(214, 22);
            this.toolStripMenuItemCeilFloorTable.Text = "漲跌家數";
            this.toolStripMenuItemCeilFloorTable.Click += new System.EventHandler(this.toolStripMenuItemCeilFloorTable_Click);
            // 
            // menuItemIndexBar
            // 
            this.menuItemIndexBar.Image = ((System.Drawing.Image)(resources.GetObject("menuItemIndexBar.Image")));
            this.menuItemIndexBar.Name = "menuItemIndexBar";
            this.menuItemIndexBar.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemIndexBar.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.I)));
            this.menuItemIndexBar.Size = new System.Drawing.Size(214, 20);
            this.menuItemIndexBar.Text = "比較分析";
            this.menuItemIndexBar.Click += new System.EventHandler(this.menuItemIndexBar_Click);
            // 
            // menuItemMarketOverview
            // 
            this.menuItemMarketOverview.Image = ((System.Drawing.Image)(resources.GetObject("menuItemMarketOverview.Image")));
            this.menuItemMarketOverview.Name = "menuItemMarketOverview";
            this.menuItemMarketOverview.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemMarketOverview.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.M)));
            this.menuItemMarketOverview.Size = new System.Drawing.Size(214, 20);
            this.menuItemMarketOverview.Text = "市場概況";
            this.menuItemMarketOverview.Click += new System.EventHandler(this.menuItemMarketOverview_Click);
            // 
            // menuItemWaveChart
            // 
            this.menuItemWaveChart.Image = ((System.Drawing.Image)(resources.GetObject("menuItemWaveChart.Image")));
            this.menuItemWaveChart.Name = "menuItemWaveChart";
            this.menuItemWaveChart.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemWaveChart.Size = new System.Drawing.Size(214, 20);
            this.menuItemWaveChart.Text = "江波圖";
            this.menuItemWaveChart.Click += new System.EventHandler(this.menuItemWaveChart_Click);
            // 
            // toolStripMenuItemMarketPower
            // 
            this.toolStripMenuItemMarketPower.Name = "toolStripMenuItemMarketPower";
            this.toolStripMenuItemMarketPower.Size = new System.Drawing.Size(214, 22);
            this.toolStripMenuItemMarketPower.Text = "市場買賣力(測試)";
            this.toolStripMenuItemMarketPower.Click += new System.EventHandler(this.toolStripMenuItemMarketPower_Click);
            // 
            // menuItemNews
            // 
            this.menuItemNews.Image = ((System.Drawing.Image)(resources.GetObject("menuItemNews.Image")));
            this.menuItemNews.Name = "menuItemNews";
            this.menuItemNews.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemNews.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.N)));
            this.menuItemNews.Size = new System.Drawing.Size(214, 20);
            this.menuItemNews.Text = "即時新聞";
            this.menuItemNews.Click += new System.EventHandler(this.menuItemNews_Click);
            // 
            // menuItemViewAlert
            // 
            this.menuItemViewAlert.Name = "menuItemViewAlert";
            this.menuItemViewAlert.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemViewAlert.Size = new System.Drawing.Size(214, 20);
            this.menuItemViewAlert.Text = "警示訊息";
            this.menuItemViewAlert.Click += new System.EventHandler(this.menuItemViewAlert_Click);
            // 
            // menuItemShowMegan
            // 
            this.menuItemShowMegan.Name = "menuItemShowMegan";
            this.menuItemShowMegan.Size = new System.Drawing.Size(32, 19);
            // 
            // menuItemTrade
            // 
            this.menuItemTrade.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemOrder,
            this.menuItemOrderBox,
            this.toolStripMenuItemOrderBaron,
            this.menuItemOrderBoy,
            this.menuItemOrderEasy,
            this.menuItemDownloadYW1nner,
            this.menuItemOrderEasyVIP,
            this.menuItemOrderEasyMutiVIP,
            this.menuItemOrderEasyOVIP,
            this.menuItemDayTrading,
            this.menuItemOrderBoy2,
            this.menuItemForeignBond,
            this.menuItemOrderCancel,
            this.menuItemReport,
            this.menuItemOrderError,
            this.menuItemTrade0,
            this.menuItemSubscribe,
            this.menuItemFOWizard});
            this.menuItemTrade.Name = "menuItemTrade";
            this.menuItemTrade.Size = new System.Drawing.Size(124, 22);
            this.menuItemTrade.Text = "下單回報";
            this.menuItemTrade.DropDownOpening += new System.EventHandler(this.MenuItemTrade_DropDownOpening);
            // 
            // menuItemOrder
            // 
            this.menuItemOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemTradeS,
            this.menuItemTradeF,
            this.menuItemTradeO,
            this.menuItemTradeX,
            this.menuItemTradeS2,
            this.menuItemTradeS3,
            this.menuItemTradeD1,
            this.menuItemTradeR1,
            this.menuItemTradeR2});
            this.menuItemOrder.Image = ((System.Drawing.Image)(resources.GetObject("menuItemOrder.Image")));
            this.menuItemOrder.Name = "menuItemOrder";
            this.menuItemOrder.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemOrder.Size = new System.Drawing.Size(206, 20);
            this.menuItemOrder.Text = "下單中心";
            // 
            // menuItemTradeS
            // 
            this.menuItemTradeS.Image = ((System.Drawing.Image)(resources.GetObject("menuItemTradeS.Image")));
            this.menuItemTradeS.Name = "menuItemTradeS";
            this.menuItemTradeS.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTradeS.Size = new System.Drawing.Size(136, 20);
            this.menuItemTradeS.Text = "證券";
            this.menuItemTradeS.Click += new System.EventHandler(this.menuItemTrade_Click);
            // 
            // menuItemTradeF
            // 
            this.menuItemTradeF.Image = ((System.Drawing.Image)(resources.GetObject("menuItemTradeF.Image")));
            this.menuItemTradeF.Name = "menuItemTradeF";
            this.menuItemTradeF.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTradeF.Size = new System.Drawing.Size(136, 20);
            this.menuItemTradeF.Text = "期貨";
            this.menuItemTradeF.Click += new System.EventHandler(this.menuItemTrade_Click);
            // 
            // menuItemTradeO
            // 
            this.menuItemTradeO.Image = ((System.Drawing.Image)(resources.GetObject("menuItemTradeO.Image")));
            this.menuItemTradeO.Name = "menuItemTradeO";
            this.menuItemTradeO.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTradeO.Size = new System.Drawing.Size(136, 20);
            this.menuItemTradeO.Text = "選擇權單式";
            this.menuItemTradeO.Click += new System.EventHandler(this.menuItemTrade_Click);
            // 
            // menuItemTradeX
            // 
            this.menuItemTradeX.Image = ((System.Drawing.Image)(resources.GetObject("menuItemTradeX.Image")));
            this.menuItemTradeX.Name = "menuItemTradeX";
            this.menuItemTradeX.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTradeX.Size = new System.Drawing.Size(136, 20);
            this.menuItemTradeX.Text = "選擇權複式";
            this.menuItemTradeX.Click += new System.EventHandler(this.menuItemTrade_Click);
            // 
            // menuItemTradeS2
            // 
            this.menuItemTradeS2.Image = ((System.Drawing.Image)(resources.GetObject("menuItemTradeS2.Image")));
            this.menuItemTradeS2.Name = "menuItemTradeS2";
            this.menuItemTradeS2.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTradeS2.Size = new System.Drawing.Size(136, 20);
            this.menuItemTradeS2.Text = "證券盤後";
            this.menuItemTradeS2.Click += new System.EventHandler(this.menuItemTrade_Click);
            // 
            // menuItemTradeS3
            // 
            this.menuItemTradeS3.Image = ((System.Drawing.Image)(resources.GetObject("menuItemTradeS3.Image")));
            this.menuItemTradeS3.Name = "menuItemTradeS3";
            this.menuItemTradeS3.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTradeS3.Size = new System.Drawing.Size(136, 20);
            this.menuItemTradeS3.Text = "證券盤後零股";
            this.menuItemTradeS3.Click += new System.EventHandler(this.menuItemTrade_Click);
            // 
            // menuItemTradeD1
            // 
            this.menuItemTradeD1.Image = ((System.Drawing.Image)(resources.GetObject("menuItemTradeD1.Image")));
            this.menuItemTradeD1.Name = "menuItemTradeD1";
            this.menuItemTradeD1.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTradeD1.Size = new System.Drawing.Size(136, 20);
            this.menuItemTradeD1.Text = "外國證券";
            this.menuItemTradeD1.Click += new System.EventHandler(this.menuItemTrade_Click);
            // 
            // menuItemTradeR1
            // 
            this.menuItemTradeR1.Image = ((System.Drawing.Image)(resources.GetObject("menuItemTradeR1.Image")));
            this.menuItemTradeR1.Name = "menuItemTradeR1";
            this.menuItemTradeR1.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTradeR1.Size = new System.Drawing.Size(136, 20);
            this.menuItemTradeR1.Text = "興櫃";
            this.menuItemTradeR1.Click += new System.EventHandler(this.menuItemTrade_Click);
            // 
            // menuItemTradeR2
            // 
            this.menuItemTradeR2.Image = ((System.Drawing.Image)(resources.GetObject("menuItemTradeR2.Image")));
            this.menuItemTradeR2.Name = "menuItemTradeR2";
            this.menuItemTradeR2.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTradeR2.Size = new System.Drawing.Size(136, 20);
            this.menuItemTradeR2.Text = "興櫃零股";
            this.menuItemTradeR2.Click += new System.EventHandler(this.menuItemTrade_Click);
            // 
            // menuItemOrderBox
            // 
            this.menuItemOrderBox.Image = ((System.Drawing.Image)(resources.GetObject("menuItemOrderBox.Image")));
            this.menuItemOrderBox.Name = "menuItemOrderBox";
            this.menuItemOrderBox.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemOrderBox.Size = new System.Drawing.Size(206, 20);
            this.menuItemOrderBox.Text = "下單匣";
            this.menuItemOrderBox.Click += new System.EventHandler(this.menuItemOrderBox_Click);
            // 
            // toolStripMenuItemOrderBaron
            // 
            this.toolStripMenuItemOrderBaron.Name = "toolStripMenuItemOrderBaron";
            this.toolStripMenuItemOrderBaron.Size = new System.Drawing.Size(206, 22);
            this.toolStripMenuItemOrderBaron.Text = "下單快手";
            this.toolStripMenuItemOrderBaron.Click += new System.EventHandler(this.toolStripMenuItemOrderBaron_Click);
            // 
            // menuItemOrderBoy
            // 
            this.menuItemOrderBoy.Name = "menuItemOrderBoy";
            this.menuItemOrderBoy.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemOrderBoy.Size = new System.Drawing.Size(206, 20);
            this.menuItemOrderBoy.Text = "下單小子";
            this.menuItemOrderBoy.Click += new System.EventHandler(this.menuItemOrderBoy_Click);
            // 
            // menuItemOrderEasy
            // 
            this.menuItemOrderEasy.Name = "menuItemOrderEasy";
            this.menuItemOrderEasy.Size = new System.Drawing.Size(206, 22);
            this.menuItemOrderEasy.Text = "證券閃電快手";
            this.menuItemOrderEasy.Click += new System.EventHandler(this.menuItemOrderEasy_Click);
            // 
            // menuItemOrderEasyVIP
            // 
            this.menuItemOrderEasyVIP.Name = "menuItemOrderEasyVIP";
            this.menuItemOrderEasyVIP.Size = new System.Drawing.Size(206, 22);
            this.menuItemOrderEasyVIP.Text = "閃電快手VIP";
            this.menuItemOrderEasyVIP.Click += new System.EventHandler(this.menuItemOrderEasyVIP_Click);
            // 
            // menuItemOrderEasyMutiVIP
            // 
            this.menuItemOrderEasyMutiVIP.Name = "menuItemOrderEasyMutiVIP";
            this.menuItemOrderEasyMutiVIP.Size = new System.Drawing.Size(206, 22);
            this.menuItemOrderEasyMutiVIP.Text = "閃電快手VIP(V2)";
            this.menuItemOrderEasyMutiVIP.Click += new System.EventHandler(this.menuItemOrderEasyMutiVIP_Click);
            // 
            // menuItemDownloadYW1nner
            // 
            this.menuItemDownloadYW1nner.Name = "menuItemDownloadYW1nner";
            this.menuItemDownloadYW1nner.Size = new System.Drawing.Size(206, 22);
            this.menuItemDownloadYW1nner.Text = "安裝YeswinPro";
            this.menuItemDownloadYW1nner.Click += new System.EventHandler(this.menuItemDownloadYW1nner_Click);
            // 
            // menuItemOrderEasyOVIP
            // 
            this.menuItemOrderEasyOVIP.Name = "menuItemOrderEasyOVIP";
            this.menuItemOrderEasyOVIP.Size = new System.Drawing.Size(206, 22);
            this.menuItemOrderEasyOVIP.Text = "證券閃電快手VIP";
            this.menuItemOrderEasyOVIP.Click += new System.EventHandler(this.menuItemOrderEasyOVIP_Click);
            // 
            // menuItemDayTrading
            // 
            this.menuItemDayTrading.Name = "menuItemDayTrading";
            this.menuItemDayTrading.Size = new System.Drawing.Size(206, 22);
            this.menuItemDayTrading.Text = "現股當沖策略贏家";
            this.menuItemDayTrading.Visible = false;
            this.menuItemDayTrading.Click += new System.EventHandler(this.menuItemDayTrading_Click);
            // 
            // menuItemOrderBoy2
            // 
            this.menuItemOrderBoy2.Name = "menuItemOrderBoy2";
            this.menuItemOrderBoy2.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemOrderBoy2.Size = new System.Drawing.Size(206, 20);
            this.menuItemOrderBoy2.Text = "期選下單";
            this.menuItemOrderBoy2.Click += new System.EventHandler(this.menuItemOrderBoy2_Click);
            // 
            // menuItemForeignBond
            // 
            this.menuItemForeignBond.Name = "menuItemForeignBond";
            this.menuItemForeignBond.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemForeignBond.Size = new System.Drawing.Size(206, 20);
            this.menuItemForeignBond.Text = "熱門海外債";
            this.menuItemForeignBond.Click += new System.EventHandler(this.menuItemForeignBond_Click);
            // 
            // menuItemOrderCancel
            // 
            this.menuItemOrderCancel.Name = "menuItemOrderCancel";
            this.menuItemOrderCancel.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemOrderCancel.Size = new System.Drawing.Size(206, 20);
            this.menuItemOrderCancel.Text = "改量刪單";
            this.menuItemOrderCancel.Click += new System.EventHandler(this.menuItemOrderCancel_Click);
            // 
            // menuItemReport
            // 
            this.menuItemReport.Image = ((System.Drawing.Image)(resources.GetObject("menuItemReport.Image")));
            this.menuItemReport.Name = "menuItemReport";
            this.menuItemReport.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemReport.Size = new System.Drawing.Size(206, 20);
            this.menuItemReport.Text = "主動回報";
            this.menuItemReport.Click += new System.EventHandler(this.menuItemReport_Click);
            // 
            // menuItemOrderError
            // 
            this.menuItemOrderError.Image = ((System.Drawing.Image)(resources.GetObject("menuItemOrderError.Image")));
            this.menuItemOrderError.Name = "menuItemOrderError";
            this.menuItemOrderError.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemOrderError.Size = new System.Drawing.Size(206, 20);
            this.menuItemOrderError.Text = "委託異常記錄匣";
            this.menuItemOrderError.Click += new System.EventHandler(this.menuItemOrderError_Click);
            // 
            // menuItemTrade0
            // 
            this.menuItemTrade0.Name = "menuItemTrade0";
            this.menuItemTrade0.Size = new System.Drawing.Size(203, 6);
            // 
            // menuItemSubscribe
            // 
            this.menuItemSubscribe.Name = "menuItemSubscribe";
            this.menuItemSubscribe.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemSubscribe.Size = new System.Drawing.Size(206, 20);
            this.menuItemSubscribe.Text = "承銷申購/競拍";
            this.menuItemSubscribe.Click += new System.EventHandler(this.menuItemSubscribe_Click);
            // 
            // menuItemFOWizard
            // 
            this.menuItemFOWizard.Name = "menuItemFOWizard";
            this.menuItemFOWizard.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemFOWizard.Size = new System.Drawing.Size(206, 20);
            this.menuItemFOWizard.Text = "期權精靈";
            this.menuItemFOWizard.Click += new System.EventHandler(this.menuItemFOWizard_Click);
            // 
            // menuItemStrategyPlatform
            // 
            this.menuItemStrategyPlatform.Name = "menuItemStrategyPlatform";
            this.menuItemStrategyPlatform.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemStrategyPlatform.Size = new System.Drawing.Size(206, 20);
            this.menuItemStrategyPlatform.Text = "策略交易平台";
            this.menuItemStrategyPlatform.ForeColor = Color.Red;
            this.menuItemStrategyPlatform.Click += new System.EventHandler(this.menuItemStrategyPlatform_Click);
            // 
            // menuItemForODDPlatform
            // 
            this.menuItemForODDPlatform.Name = "menuItemForODDPlatform";
            this.menuItemForODDPlatform.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemForODDPlatform.Size = new System.Drawing.Size(206, 20);
            this.menuItemForODDPlatform.Text = "盤中零股";
            this.menuItemForODDPlatform.ForeColor = Color.Red;
            this.menuItemForODDPlatform.Click += new System.EventHandler(this.menuItemForODDPlatform_Click);
            // 
            // menuItemTotalAssetsPlatform
            // 
            this.menuItemTotalAssetsPlatform.Name = "menuItemTotalAssetsPlatform";
            this.menuItemTotalAssetsPlatform.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemTotalAssetsPlatform.Size = new System.Drawing.Size(206, 20);
            this.menuItemTotalAssetsPlatform.Text = "資產總覽";
            this.menuItemTotalAssetsPlatform.ForeColor = Color.Red;
            this.menuItemTotalAssetsPlatform.Click += new System.EventHandler(this.menuItemTotalAssetsPlatform_Click);
            // 
            // menuItemQuery
            // 
            this.menuItemQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemQueryS01,
            this.menuItemQueryS02,
            this.menuItemQueryS03,
            this.menuItemQueryS04,
            this.menuItemQueryS05,
            this.menuItemQueryS07,
            this.menuItemQueryS09,
            this.menuItemQueryS13,
            this.menuItemQueryS11,
            this.menuItemQueryS12,
            this.menuItemQueryS14,
            this.menuItemQueryS0,
            this.menuItemQueryF01,
            this.menuItemQueryF02,
            this.menuItemQueryF03,
            this.menuItemQueryF04,
            this.menuItemQueryF05,
            this.menuItemQueryF06,
            this.menuItemQueryF07,
            this.menuItemQueryF08,
            this.menuItemQueryF09,
            this.menuItemQueryF11,
            this.menuItemQueryF14,
            this.menuItemQueryF12,
            this.menuItemQueryF13,
            this.menuItemQueryF15,
            this.menuItemQueryF16,
            this.menuItemQueryF0,
            this.menuItemQueryD01,
            this.menuItemQueryD02,
            this.menuItemQueryD03,
            this.menuItemQueryD04,
            this.menuItemQueryD05,
            this.menuItemQueryD06,
            this.menuItemQueryD07,
            this.menuItemQueryD08,
            this.menuItemQueryD09,
            this.menuItemQueryD10,
            this.menuItemQueryD0,
            this.menuItemPortfolio,
            this.menuItemTotalAssetsPlatform,
            this.toolStripMenuItemNote});
            this.menuItemQuery.Name = "menuItemQuery";
            this.menuItemQuery.Size = new System.Drawing.Size(124, 22);
            this.menuItemQuery.Text = "帳務查詢";
            // 
            // menuItemQueryS01
            // 
            this.menuItemQueryS01.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS01.Image")));
            this.menuItemQueryS01.Name = "menuItemQueryS01";
            this.menuItemQueryS01.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS01.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS01.Text = "證券-預約委託";
            this.menuItemQueryS01.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS02
            // 
            this.menuItemQueryS02.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS02.Image")));
            this.menuItemQueryS02.Name = "menuItemQueryS02";
            this.menuItemQueryS02.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS02.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS02.Text = "證券-委託回報";
            this.menuItemQueryS02.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS03
            // 
            this.menuItemQueryS03.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS03.Image")));
            this.menuItemQueryS03.Name = "menuItemQueryS03";
            this.menuItemQueryS03.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS03.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS03.Text = "證券-成交回報";
            this.menuItemQueryS03.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS04
            // 
            this.menuItemQueryS04.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS04.Image")));
            this.menuItemQueryS04.Name = "menuItemQueryS04";
            this.menuItemQueryS04.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS04.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS04.Text = "證券-即時庫存";
            this.menuItemQueryS04.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS05
            // 
            this.menuItemQueryS05.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS05.Image")));
            this.menuItemQueryS05.Name = "menuItemQueryS05";
            this.menuItemQueryS05.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS05.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS05.Text = "證券-庫存查詢";
            this.menuItemQueryS05.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS07
            // 
            this.menuItemQueryS07.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS07.Image")));
            this.menuItemQueryS07.Name = "menuItemQueryS07";
            this.menuItemQueryS07.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS07.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS07.Text = "證券-資券餘額";
            this.menuItemQueryS07.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS09
            // 
            this.menuItemQueryS09.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS09.Image")));
            this.menuItemQueryS09.Name = "menuItemQueryS09";
            this.menuItemQueryS09.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS09.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS09.Text = "證券-投資明細";
            this.menuItemQueryS09.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS13
            // 
            this.menuItemQueryS13.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS13.Image")));
            this.menuItemQueryS13.Name = "menuItemQueryS13";
            this.menuItemQueryS13.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS13.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS13.Text = "證券-銀行餘額/資金管理帳戶";
            this.menuItemQueryS13.Click += new System.EventHandler(this.menuItemQueryS13_Click);
            // 
            // menuItemQueryS14
            // 
            this.menuItemQueryS14.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS07.Image")));
            this.menuItemQueryS14.Name = "menuItemQueryS14";
            this.menuItemQueryS14.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS14.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS14.Text = "證券-預繳圈存";
            this.menuItemQueryS14.Click += new System.EventHandler(this.menuItemQueryS14_Click);
            // 
            // menuItemQueryS11
            // 
            this.menuItemQueryS11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemQueryS1001,
            this.menuItemQueryS1002,
            this.menuItemQueryS1003,
            this.menuItemQueryS1004});
            this.menuItemQueryS11.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS11.Image")));
            this.menuItemQueryS11.Name = "menuItemQueryS11";
            this.menuItemQueryS11.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS11.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS11.Text = "證券-損益資訊";
            // 
            // menuItemQueryS1001
            // 
            this.menuItemQueryS1001.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS1001.Image")));
            this.menuItemQueryS1001.Name = "menuItemQueryS1001";
            this.menuItemQueryS1001.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS1001.Size = new System.Drawing.Size(177, 20);
            this.menuItemQueryS1001.Text = "證券-未實現損益";
            this.menuItemQueryS1001.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS1002
            // 
            this.menuItemQueryS1002.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS1002.Image")));
            this.menuItemQueryS1002.Name = "menuItemQueryS1002";
            this.menuItemQueryS1002.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS1002.Size = new System.Drawing.Size(177, 20);
            this.menuItemQueryS1002.Text = "證券-歷史損益";
            this.menuItemQueryS1002.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS1003
            // 
            this.menuItemQueryS1003.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS1003.Image")));
            this.menuItemQueryS1003.Name = "menuItemQueryS1003";
            this.menuItemQueryS1003.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS1003.Size = new System.Drawing.Size(177, 20);
            this.menuItemQueryS1003.Text = "證券-借貸未實損";
            this.menuItemQueryS1003.Click += new System.EventHandler(this.menuItemQueryS1003_Click);
            // 
            // menuItemQueryS1004
            // 
            this.menuItemQueryS1004.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS1004.Image")));
            this.menuItemQueryS1004.Name = "menuItemQueryS1004";
            this.menuItemQueryS1004.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS1004.Size = new System.Drawing.Size(177, 20);
            this.menuItemQueryS1004.Text = "證券-當沖損益試算";
            this.menuItemQueryS1004.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS12
            // 
            this.menuItemQueryS12.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryS12.Image")));
            this.menuItemQueryS12.Name = "menuItemQueryS12";
            this.menuItemQueryS12.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryS12.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryS12.Text = "證券-整戶額度";
            this.menuItemQueryS12.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryS0
            // 
            this.menuItemQueryS0.Name = "menuItemQueryS0";
            this.menuItemQueryS0.Size = new System.Drawing.Size(198, 6);
            // 
            // menuItemQueryF01
            // 
            this.menuItemQueryF01.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF01.Image")));
            this.menuItemQueryF01.Name = "menuItemQueryF01";
            this.menuItemQueryF01.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF01.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF01.Text = "期權-財務查詢";
            this.menuItemQueryF01.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF02
            // 
            this.menuItemQueryF02.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF02.Image")));
            this.menuItemQueryF02.Name = "menuItemQueryF02";
            this.menuItemQueryF02.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF02.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF02.Text = "期權-委託查詢";
            this.menuItemQueryF02.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF03
            // 
            this.menuItemQueryF03.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF03.Image")));
            this.menuItemQueryF03.Name = "menuItemQueryF03";
            this.menuItemQueryF03.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF03.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF03.Text = "期權-未平倉";
            this.menuItemQueryF03.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF04
            // 
            this.menuItemQueryF04.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF04.Image")));
            this.menuItemQueryF04.Name = "menuItemQueryF04";
            this.menuItemQueryF04.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF04.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF04.Text = "期權-未平倉均價";
            this.menuItemQueryF04.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF05
            // 
            this.menuItemQueryF05.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF05.Image")));
            this.menuItemQueryF05.Name = "menuItemQueryF05";
            this.menuItemQueryF05.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF05.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF05.Text = "期權-預約查詢";
            this.menuItemQueryF05.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF06
            // 
            this.menuItemQueryF06.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF06.Image")));
            this.menuItemQueryF06.Name = "menuItemQueryF06";
            this.menuItemQueryF06.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF06.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF06.Text = "期權-成交查詢";
            this.menuItemQueryF06.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF07
            // 
            this.menuItemQueryF07.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF07.Image")));
            this.menuItemQueryF07.Name = "menuItemQueryF07";
            this.menuItemQueryF07.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF07.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF07.Text = "期權-部位查詢";
            this.menuItemQueryF07.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF08
            // 
            this.menuItemQueryF08.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF08.Image")));
            this.menuItemQueryF08.Name = "menuItemQueryF08";
            this.menuItemQueryF08.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF08.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF08.Text = "期權-平倉下單";
            this.menuItemQueryF08.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF09
            // 
            this.menuItemQueryF09.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF09.Image")));
            this.menuItemQueryF09.Name = "menuItemQueryF09";
            this.menuItemQueryF09.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF09.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF09.Text = "期權-線上出金";
            this.menuItemQueryF09.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF11
            // 
            this.menuItemQueryF11.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF11.Image")));
            this.menuItemQueryF11.Name = "menuItemQueryF11";
            this.menuItemQueryF11.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF11.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF11.Text = "期權-有價證券抵繳";
            this.menuItemQueryF11.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF14
            // 
            this.menuItemQueryF14.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF14.Image")));
            this.menuItemQueryF14.Name = "menuItemQueryF14";
            this.menuItemQueryF14.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF14.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF14.Text = "期權-平倉損益查詢";
            this.menuItemQueryF14.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF12
            // 
            this.menuItemQueryF12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemQueryF1201,
            this.menuItemQueryF1202,
            this.menuItemQueryF1203,
            this.menuItemQueryF1204,
            this.menuItemQueryF1205});
            this.menuItemQueryF12.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF12.Image")));
            this.menuItemQueryF12.Name = "menuItemQueryF12";
            this.menuItemQueryF12.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF12.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF12.Text = "期權-帳務調整";
            // 
            // menuItemQueryF1201
            // 
            this.menuItemQueryF1201.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF1201.Image")));
            this.menuItemQueryF1201.Name = "menuItemQueryF1201";
            this.menuItemQueryF1201.Size = new System.Drawing.Size(177, 22);
            this.menuItemQueryF1201.Text = "期權-大小期互抵";
            this.menuItemQueryF1201.Click += new System.EventHandler(this.menuItemBookForm_YF_Click);
            // 
            // menuItemQueryF1202
            // 
            this.menuItemQueryF1202.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF1202.Image")));
            this.menuItemQueryF1202.Name = "menuItemQueryF1202";
            this.menuItemQueryF1202.Size = new System.Drawing.Size(177, 22);
            this.menuItemQueryF1202.Text = "期權-保證金最佳化";
            this.menuItemQueryF1202.Click += new System.EventHandler(this.menuItemMarginOptimize_Click);
            // 
            // menuItemQueryF1203
            // 
            this.menuItemQueryF1203.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF1203.Image")));
            this.menuItemQueryF1203.Name = "menuItemQueryF1203";
            this.menuItemQueryF1203.Size = new System.Drawing.Size(177, 22);
            this.menuItemQueryF1203.Text = "期權-組合單拆解";
            this.menuItemQueryF1203.Click += new System.EventHandler(this.menuItemQueryF1203_Click);
            // 
            // menuItemQueryF1204
            // 
            this.menuItemQueryF1204.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF1204.Image")));
            this.menuItemQueryF1204.Name = "menuItemQueryF1204";
            this.menuItemQueryF1204.Size = new System.Drawing.Size(177, 22);
            this.menuItemQueryF1204.Text = "期權-指定平倉";
            this.menuItemQueryF1204.Click += new System.EventHandler(this.menuItemAssignOffset_Click);
            // 
            // menuItemQueryF1205
            // 
            this.menuItemQueryF1205.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF1205.Image")));
            this.menuItemQueryF1205.Name = "menuItemQueryF1205";
            this.menuItemQueryF1205.Size = new System.Drawing.Size(177, 22);
            this.menuItemQueryF1205.Text = "期權-當日調整明細";
            this.menuItemQueryF1205.Click += new System.EventHandler(this.menuItemPositionApply_Click);
            // 
            // menuItemQueryF13
            // 
            this.menuItemQueryF13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemQueryF1301});
            this.menuItemQueryF13.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF13.Image")));
            this.menuItemQueryF13.Name = "menuItemQueryF13";
            this.menuItemQueryF13.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF13.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF13.Text = "期權-保證金";
            // 
            // menuItemQueryF15
            // 
            this.menuItemQueryF15.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF14.Image")));
            this.menuItemQueryF15.Name = "menuItemQueryF15";
            this.menuItemQueryF15.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF15.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF15.Text = "期權-國內買賣報告書";
            this.menuItemQueryF15.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF16
            // 
            this.menuItemQueryF16.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF14.Image")));
            this.menuItemQueryF16.Name = "menuItemQueryF16";
            this.menuItemQueryF16.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF16.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF16.Text = "期權-國外買賣報告書";
            this.menuItemQueryF16.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF1301
            // 
            this.menuItemQueryF1301.Name = "menuItemQueryF1301";
            this.menuItemQueryF1301.Size = new System.Drawing.Size(189, 22);
            this.menuItemQueryF1301.Text = "期權-股票期貨保證金";
            this.menuItemQueryF1301.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryF0
            // 
            this.menuItemQueryF0.Name = "menuItemQueryF0";
            this.menuItemQueryF0.Size = new System.Drawing.Size(198, 6);
            // 
            // menuItemQueryD01
            // 
            this.menuItemQueryD01.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryD01.Image")));
            this.menuItemQueryD01.Name = "menuItemQueryD01";
            this.menuItemQueryD01.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryD01.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryD01.Text = "外國證券-預約委託";
            this.menuItemQueryD01.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryD02
            // 
            this.menuItemQueryD02.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryD02.Image")));
            this.menuItemQueryD02.Name = "menuItemQueryD02";
            this.menuItemQueryD02.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryD02.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryD02.Text = "外國證券-委託回報";
            this.menuItemQueryD02.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryD03
            // 
            this.menuItemQueryD03.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryD03.Image")));
            this.menuItemQueryD03.Name = "menuItemQueryD03";
            this.menuItemQueryD03.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryD03.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryD03.Text = "外國證券-委託明細";
            this.menuItemQueryD03.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryD04
            // 
            this.menuItemQueryD04.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryD04.Image")));
            this.menuItemQueryD04.Name = "menuItemQueryD04";
            this.menuItemQueryD04.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryD04.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryD04.Text = "外國證券-成交回報";
            this.menuItemQueryD04.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryD05
            // 
            this.menuItemQueryD05.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryD05.Image")));
            this.menuItemQueryD05.Name = "menuItemQueryD05";
            this.menuItemQueryD05.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryD05.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryD05.Text = "外國證券-即時庫存";
            this.menuItemQueryD05.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryD06
            // 
            this.menuItemQueryD06.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryD06.Image")));
            this.menuItemQueryD06.Name = "menuItemQueryD06";
            this.menuItemQueryD06.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryD06.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryD06.Text = "外國證券-投資明細";
            this.menuItemQueryD06.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryD07
            // 
            this.menuItemQueryD07.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryD07.Image")));
            this.menuItemQueryD07.Name = "menuItemQueryD07";
            this.menuItemQueryD07.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryD07.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryD07.Text = "外國證券-帳戶餘額";
            this.menuItemQueryD07.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryD08
            // 
            this.menuItemQueryD08.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryD08.Image")));
            this.menuItemQueryD08.Name = "menuItemQueryD08";
            this.menuItemQueryD08.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryD08.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryD08.Text = "外國證券-當沖損益試算";
            this.menuItemQueryD08.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemQueryD09
            // 
            this.menuItemQueryD09.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryD09.Image")));
            this.menuItemQueryD09.Name = "menuItemQueryD09";
            this.menuItemQueryD09.Size = new System.Drawing.Size(201, 22);
            this.menuItemQueryD09.Text = "外國證券-海外所得";
            this.menuItemQueryD09.Click += new System.EventHandler(this.menuItemQueryD09_Click);
            // 
            // menuItemQueryD10
            // 
            this.menuItemQueryD10.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryD10.Image")));
            this.menuItemQueryD10.Name = "menuItemQueryD10";
            this.menuItemQueryD10.Size = new System.Drawing.Size(201, 22);
            this.menuItemQueryD10.Text = "外國證券-歷史損益";
            this.menuItemQueryD10.Click += new System.EventHandler(this.menuItemQueryD10_Click);
            // 
            // menuItemQueryD0
            // 
            this.menuItemQueryD0.Name = "menuItemQueryD0";
            this.menuItemQueryD0.Size = new System.Drawing.Size(198, 6);
            // 
            // menuItemPortfolio
            // 
            this.menuItemPortfolio.Name = "menuItemPortfolio";
            this.menuItemPortfolio.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemPortfolio.Size = new System.Drawing.Size(201, 20);
            this.menuItemPortfolio.Text = "損益試算";
            this.menuItemPortfolio.Click += new System.EventHandler(this.menuItemPortfolio_Click);
            // 
            // toolStripMenuItemNote
            // 
            this.toolStripMenuItemNote.Name = "toolStripMenuItemNote";
            this.toolStripMenuItemNote.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItemNote.Text = "自設註記";
            this.toolStripMenuItemNote.Click += new System.EventHandler(this.toolStripMenuItemNote_Click);
            // 
            // menuItemQueryF10
            // 
            this.menuItemQueryF10.Image = ((System.Drawing.Image)(resources.GetObject("menuItemQueryF10.Image")));
            this.menuItemQueryF10.Name = "menuItemQueryF10";
            this.menuItemQueryF10.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemQueryF10.Size = new System.Drawing.Size(201, 20);
            this.menuItemQueryF10.Text = "期權-預約存提查詢";
            this.menuItemQueryF10.Click += new System.EventHandler(this.menuItemQuery_Click);
            // 
            // menuItemCandleChart
            // 
            this.menuItemCandleChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemChartPelvatec,
            this.menuItemCandleChartExpress,
            this.menuItemCandleChartWeb,
            this.menuItemCandleChartWebRealtime,
            this.menuItemYESFox_V52});
            this.menuItemCandleChart.Name = "menuItemCandleChart";
            this.menuItemCandleChart.Size = new System.Drawing.Size(124, 22);
            this.menuItemCandleChart.Text = "技術分析";
            // 
            // toolStripMenuItemChartPelvatec
            // 
            this.toolStripMenuItemChartPelvatec.Name = "toolStripMenuItemChartPelvatec";
            this.toolStripMenuItemChartPelvatec.Size = new System.Drawing.Size(225, 22);
            this.toolStripMenuItemChartPelvatec.Text = "大元寶(測試)";
            this.toolStripMenuItemChartPelvatec.Click += new System.EventHandler(this.toolStripMenuItemChartPelvatec_Click);
            // 
            // menuItemCandleChartExpress
            // 
            this.menuItemCandleChartExpress.Image = ((System.Drawing.Image)(resources.GetObject("menuItemCandleChartExpress.Image")));
            this.menuItemCandleChartExpress.Name = "menuItemCandleChartExpress";
            this.menuItemCandleChartExpress.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemCandleChartExpress.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.K)));
            this.menuItemCandleChartExpress.Size = new System.Drawing.Size(225, 20);
            this.menuItemCandleChartExpress.Text = "歷史線圖速覽";
            this.menuItemCandleChartExpress.Click += new System.EventHandler(this.menuItemCandleChartExpress_Click);
            // 
            // menuItemCandleChartWeb
            // 
            this.menuItemCandleChartWeb.Image = ((System.Drawing.Image)(resources.GetObject("menuItemCandleChartWeb.Image")));
            this.menuItemCandleChartWeb.Name = "menuItemCandleChartWeb";
            this.menuItemCandleChartWeb.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemCandleChartWeb.Size = new System.Drawing.Size(225, 20);
            this.menuItemCandleChartWeb.Text = "網頁盤後版";
            this.menuItemCandleChartWeb.Click += new System.EventHandler(this.menuItemCandleChartWeb_Click);
            // 
            // menuItemCandleChartWebRealtime
            // 
            this.menuItemCandleChartWebRealtime.Image = ((System.Drawing.Image)(resources.GetObject("menuItemCandleChartWebRealtime.Image")));
            this.menuItemCandleChartWebRealtime.Name = "menuItemCandleChartWebRealtime";
            this.menuItemCandleChartWebRealtime.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemCandleChartWebRealtime.Size = new System.Drawing.Size(225, 20);
            this.menuItemCandleChartWebRealtime.Text = "網頁即時版";
            this.menuItemCandleChartWebRealtime.Click += new System.EventHandler(this.menuItemCandleChartWebRealtime_Click);
            // 
            // menuItemYESFox_V52
            // 
            this.menuItemYESFox_V52.Name = "menuItemYESFox_V52";
            this.menuItemYESFox_V52.Padding = new System.Windows.Forms.Padding(0);
            this.menuItemYESFox_V52.Size = new System.Drawing.Size(225, 20);
            this.menuItemYESFox_V52.Text = "進階版_V5.2";
            this.menuItemYESFox_V52.Click += new System.EventHandler(this.menuItemYESFox_Click);
            // 
            // menuItemTrial
            // 
            this.menuItemTrial.Name = "menuItemTrial";
            this.menuItemTrial.Size = new System.Drawing.Size(125, 16);
            this.menuItemTrial.Text = "<<歡迎您線上開戶>>";
            this.menuItemTrial.Visible = false;
            this.menuItemTrial.Click += new System.EventHandler(this.menuItemTrial_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemRealtime,
            this.menuItemTrade,
            this.menuItemQuery,
            this.toolStripMenuItemStatement,
            this.menuItemCandleChart,
            this.menuItemStrategyPlatform,
            this.menuItemForODDPlatform});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(125, 114);
            // 
            // toolStripMenuItemStatement
            // 
            this.toolStripMenuItemStatement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCreditBrowser,
            this.toolStripMenuItemElectronicDocumentApply,
            this.toolStripMenuItemElectronicDocumentApplyFuture,
            this.toolStripMenuItemStatementApplyS,
            this.toolStripMenuItemStatementApplyF,
            this.toolStripSeparatorStatement,
            this.toolStripMenuItemStatementBrowse,
            this.toolStripMenuItemStatementWeb});
            this.toolStripMenuItemStatement.Name = "toolStripMenuItemStatement";
            this.toolStripMenuItemStatement.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemStatement.Text = "電子文件";
            // 
            // toolStripMenuItemCreditBrowser
            // 
            this.toolStripMenuItemCreditBrowser.Name = "toolStripMenuItemCreditBrowser";
            this.toolStripMenuItemCreditBrowser.Size = new System.Drawing.Size(254, 22);
            this.toolStripMenuItemCreditBrowser.Text = "簽署信用增補契約";
            this.toolStripMenuItemCreditBrowser.Click += new System.EventHandler(this.toolStripMenuItemCreditBrowser_Click);
            // 
            // toolStripMenuItemElectronicDocumentApply
            // 
            this.toolStripMenuItemElectronicDocumentApply.Name = "toolStripMenuItemElectronicDocumentApply";
            this.toolStripMenuItemElectronicDocumentApply.Size = new System.Drawing.Size(254, 22);
            this.toolStripMenuItemElectronicDocumentApply.Text = "簽署電子同意書";
            this.toolStripMenuItemElectronicDocumentApply.Click += new System.EventHandler(this.toolStripMenuItemeElectronicDocumentApply_Click);
            // 
            // toolStripMenuItemElectronicDocumentApplyFuture
            // 
            this.toolStripMenuItemElectronicDocumentApplyFuture.Name = "toolStripMenuItemElectronicDocumentApplyFuture";
            this.toolStripMenuItemElectronicDocumentApplyFuture.Size = new System.Drawing.Size(254, 22);
            this.toolStripMenuItemElectronicDocumentApplyFuture.Text = "簽署電子同意書-期貨";
            this.toolStripMenuItemElectronicDocumentApplyFuture.Click += new System.EventHandler(this.toolStripMenuItemElectronicDocumentApplyFuture_Click);
            // 
            // toolStripMenuItemStatementApplyS
            // 
            this.toolStripMenuItemStatementApplyS.Name = "toolStripMenuItemStatementApplyS";
            this.toolStripMenuItemStatementApplyS.Size = new System.Drawing.Size(254, 22);
            this.toolStripMenuItemStatementApplyS.Text = "訂閱電子月對帳單-證券/外國證券";
            this.toolStripMenuItemStatementApplyS.Click += new System.EventHandler(this.toolStripMenuItemStatementApplyS_Click);
            // 
            // toolStripMenuItemStatementApplyF
            // 
            this.toolStripMenuItemStatementApplyF.Name = "toolStripMenuItemStatementApplyF";
            this.toolStripMenuItemStatementApplyF.Size = new System.Drawing.Size(254, 22);
            this.toolStripMenuItemStatementApplyF.Text = "訂閱電子月對帳單-期貨";
            this.toolStripMenuItemStatementApplyF.Click += new System.EventHandler(this.toolStripMenuItemStatementApplyF_Click);
            // 
            // toolStripSeparatorStatement
            // 
            this.toolStripSeparatorStatement.Name = "toolStripSeparatorStatement";
            this.toolStripSeparatorStatement.Size = new System.Drawing.Size(251, 6);
            // 
            // toolStripMenuItemStatementBrowse
            // 
            this.toolStripMenuItemStatementBrowse.Name = "toolStripMenuItemStatementBrowse";
            this.toolStripMenuItemStatementBrowse.Size = new System.Drawing.Size(254, 22);
            this.toolStripMenuItemStatementBrowse.Text = "讀取對帳單（歷史）";
            this.toolStripMenuItemStatementBrowse.Click += new System.EventHandler(this.toolStripMenuItemStatementBrowse_Click);
            // 
            // toolStripMenuItemStatementWeb
            // 
            this.toolStripMenuItemStatementWeb.Name = "toolStripMenuItemStatementWeb";
            this.toolStripMenuItemStatementWeb.Size = new System.Drawing.Size(254, 22);
            this.toolStripMenuItemStatementWeb.Text = "讀取/補寄電子對帳單";
            this.toolStripMenuItemStatementWeb.Click += new System.EventHandler(this.toolStripMenuItemStatementWeb_Click);
            // 
            // toolStripButtons
            // 
            this.toolStripButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripButtons.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonUserSelect,
            this.toolStripButtonSetup,
            this.toolStripButtonSeparator1,
            this.toolStripButtonQuote,
            this.toolStripButtonRealtimeMarket,
            this.toolStripButtonRealtime,
            this.toolStripButtonTickPage,
            this.toolStripButtonCeilFloor,
            this.toolStripButtonIndexBar,
            this.toolStripButtonMarketOverview,
            this.toolStripButtonWave,
            this.toolStripButtonNews,
            this.toolStripButtonSeparator2,
            this.toolStripButtonOrder,
            this.toolStripButtonOrderBox,
            this.toolStripButtonOrderError,
            this.toolStripButtonQueryStock,
            this.toolStripButtonQueryFuture,
            this.toolStripButtonQueryYDE,
            this.toolStripButtonSeparator3,
            this.toolStripButtonCandleExpress,
            this.toolStripButtonCandleWeb,
            this.toolStripButtonCandleWebRealtime,
            this.toolStripButtonBrowser});
            this.toolStripButtons.Location = new System.Drawing.Point(0, 20);
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.Size = new System.Drawing.Size(945, 27);
            this.toolStripButtons.TabIndex = 18;
            this.toolStripButtons.Text = "toolStrip";
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNew.Image")));
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonNew.Text = "開啟新功能";
            this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonUserSelect
            // 
            this.toolStripButtonUserSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserSelect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserSelect.Image")));
            this.toolStripButtonUserSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserSelect.Name = "toolStripButtonUserSelect";
            this.toolStripButtonUserSelect.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonUserSelect.Text = "自選股設定";
            this.toolStripButtonUserSelect.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonSetup
            // 
            this.toolStripButtonSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSetup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSetup.Image")));
            this.toolStripButtonSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSetup.Name = "toolStripButtonSetup";
            this.toolStripButtonSetup.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonSetup.Text = "參數設定";
            this.toolStripButtonSetup.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonSeparator1
            // 
            this.toolStripButtonSeparator1.Name = "toolStripButtonSeparator1";
            this.toolStripButtonSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButtonQuote
            // 
            this.toolStripButtonQuote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonQuote.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQuote.Image")));
            this.toolStripButtonQuote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQuote.Name = "toolStripButtonQuote";
            this.toolStripButtonQuote.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonQuote.Text = "報價表";
            this.toolStripButtonQuote.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonRealtimeMarket
            // 
            this.toolStripButtonRealtimeMarket.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRealtimeMarket.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRealtimeMarket.Image")));
            this.toolStripButtonRealtimeMarket.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRealtimeMarket.Name = "toolStripButtonRealtimeMarket";
            this.toolStripButtonRealtimeMarket.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonRealtimeMarket.Text = "指數走勢圖";
            this.toolStripButtonRealtimeMarket.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonRealtime
            // 
            this.toolStripButtonRealtime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRealtime.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRealtime.Image")));
            this.toolStripButtonRealtime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRealtime.Name = "toolStripButtonRealtime";
            this.toolStripButtonRealtime.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonRealtime.Text = "即時走勢圖";
            this.toolStripButtonRealtime.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonTickPage
            // 
            this.toolStripButtonTickPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTickPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTickPage.Image")));
            this.toolStripButtonTickPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTickPage.Name = "toolStripButtonTickPage";
            this.toolStripButtonTickPage.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonTickPage.Text = "分時價量表";
            this.toolStripButtonTickPage.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonCeilFloor
            // 
            this.toolStripButtonCeilFloor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCeilFloor.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCeilFloor.Image")));
            this.toolStripButtonCeilFloor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCeilFloor.Name = "toolStripButtonCeilFloor";
            this.toolStripButtonCeilFloor.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonCeilFloor.Text = "漲跌家數";
            this.toolStripButtonCeilFloor.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonIndexBar
            // 
            this.toolStripButtonIndexBar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonIndexBar.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonIndexBar.Image")));
            this.toolStripButtonIndexBar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonIndexBar.Name = "toolStripButtonIndexBar";
            this.toolStripButtonIndexBar.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonIndexBar.Text = "比較分析";
            this.toolStripButtonIndexBar.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonMarketOverview
            // 
            this.toolStripButtonMarketOverview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMarketOverview.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMarketOverview.Image")));
            this.toolStripButtonMarketOverview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMarketOverview.Name = "toolStripButtonMarketOverview";
            this.toolStripButtonMarketOverview.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonMarketOverview.Text = "市場概況";
            this.toolStripButtonMarketOverview.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonWave
            // 
            this.toolStripButtonWave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWave.Image")));
            this.toolStripButtonWave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWave.Name = "toolStripButtonWave";
            this.toolStripButtonWave.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonWave.Text = "江波圖";
            this.toolStripButtonWave.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonNews
            // 
            this.toolStripButtonNews.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNews.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNews.Image")));
            this.toolStripButtonNews.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNews.Name = "toolStripButtonNews";
            this.toolStripButtonNews.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonNews.Text = "即時訊息";
            this.toolStripButtonNews.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonSeparator2
            // 
            this.toolStripButtonSeparator2.Name = "toolStripButtonSeparator2";
            this.toolStripButtonSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButtonOrder
            // 
            this.toolStripButtonOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOrder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOrder.Image")));
            this.toolStripButtonOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOrder.Name = "toolStripButtonOrder";
            this.toolStripButtonOrder.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonOrder.Text = "下單中心";
            this.toolStripButtonOrder.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonOrderBox
            // 
            this.toolStripButtonOrderBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOrderBox.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOrderBox.Image")));
            this.toolStripButtonOrderBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOrderBox.Name = "toolStripButtonOrderBox";
            this.toolStripButtonOrderBox.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonOrderBox.Text = "下單匣";
            this.toolStripButtonOrderBox.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonOrderError
            // 
            this.toolStripButtonOrderError.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOrderError.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOrderError.Image")));
            this.toolStripButtonOrderError.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOrderError.Name = "toolStripButtonOrderError";
            this.toolStripButtonOrderError.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonOrderError.Text = "委託異常紀錄匣";
            this.toolStripButtonOrderError.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonQueryStock
            // 
            this.toolStripButtonQueryStock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonQueryStock.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQueryStock.Image")));
            this.toolStripButtonQueryStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQueryStock.Name = "toolStripButtonQueryStock";
            this.toolStripButtonQueryStock.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonQueryStock.Text = "股票帳務查詢";
            this.toolStripButtonQueryStock.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonQueryFuture
            // 
            this.toolStripButtonQueryFuture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonQueryFuture.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQueryFuture.Image")));
            this.toolStripButtonQueryFuture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQueryFuture.Name = "toolStripButtonQueryFuture";
            this.toolStripButtonQueryFuture.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonQueryFuture.Text = "期貨帳務查詢";
            this.toolStripButtonQueryFuture.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonQueryYDE
            // 
            this.toolStripButtonQueryYDE.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonQueryYDE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonQueryYDE.Image")));
            this.toolStripButtonQueryYDE.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQueryYDE.Name = "toolStripButtonQueryYDE";
            this.toolStripButtonQueryYDE.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonQueryYDE.Text = "外國證券帳務查詢";
            this.toolStripButtonQueryYDE.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonSeparator3
            // 
            this.toolStripButtonSeparator3.Name = "toolStripButtonSeparator3";
            this.toolStripButtonSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButtonCandleExpress
            // 
            this.toolStripButtonCandleExpress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCandleExpress.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCandleExpress.Image")));
            this.toolStripButtonCandleExpress.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCandleExpress.Name = "toolStripButtonCandleExpress";
            this.toolStripButtonCandleExpress.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonCandleExpress.Text = "歷史線圖速覽";
            this.toolStripButtonCandleExpress.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonCandleWeb
            // 
            this.toolStripButtonCandleWeb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCandleWeb.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCandleWeb.Image")));
            this.toolStripButtonCandleWeb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCandleWeb.Name = "toolStripButtonCandleWeb";
            this.toolStripButtonCandleWeb.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonCandleWeb.Text = "技術分析-網頁盤後版";
            this.toolStripButtonCandleWeb.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonCandleWebRealtime
            // 
            this.toolStripButtonCandleWebRealtime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCandleWebRealtime.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCandleWebRealtime.Image")));
            this.toolStripButtonCandleWebRealtime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCandleWebRealtime.Name = "toolStripButtonCandleWebRealtime";
            this.toolStripButtonCandleWebRealtime.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonCandleWebRealtime.Text = "技術分析-網頁即時版";
            this.toolStripButtonCandleWebRealtime.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // toolStripButtonBrowser
            // 
            this.toolStripButtonBrowser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBrowser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBrowser.Image")));
            this.toolStripButtonBrowser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBrowser.Name = "toolStripButtonBrowser";
            this.toolStripButtonBrowser.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonBrowser.Text = "資訊瀏覽器";
            this.toolStripButtonBrowser.Click += new System.EventHandler(this.toolStripButtons_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 6000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 10000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FormYESWIN
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(945, 280);
            this.Controls.Add(this.toolStripButtons);
            this.Name = "FormYESWIN";
            this.Text = "越是贏";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormYESWIN_FormClosing);
            this.Load += new System.EventHandler(this.FormYESWIN_Load);
            this.Controls.SetChildIndex(this.toolStripButtons, 0);
            this.Controls.SetChildIndex(this.tabControlPages, 0);
            this.contextMenuStrip.ResumeLayout(false);
            this.toolStripButtons.ResumeLayout(false);
            this.toolStripButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
