/*
 * Shows a candle chart for the security held in Current, at the period chosen in the toolbar, and
 * keeps its newest bar in step with live data. changeTarget clears the bar lists and queues a
 * history query with QueryHost. The static QueryHost events and the periodic UpdateUI action then
 * decide, through the needRefresh and delayRefresh counters, when mergeData reloads that history
 * into full. mergeData merges the live quote, or the day's one-minute data, into the tail of full
 * and passes the whole list to the chart. Chart setup is restored on Shown from ChartConfigure or
 * the profile, and saved back to the profile on closing. A side tree lists the chart's indicators
 * by category and lets them be dragged toward the chart.
 */
namespace YES.Modules.Common.History
{
    using Quartet.Cores.Helper;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Obbera.Pelvatec;
    using Obbera.Pelvatec.DefaultActors;
    using YES;
    using YES.ConfigureStyle;
    using YES.Data;
    using YES.Flow;
    using YES.Query.Flow;
    using CandleItem = YES.Query.Flow.CandleItem;

    public sealed partial class CandleChartPelvatec : YES.BaseForm
    {
        /// <summary>
        /// Text handed in through the ChartConfigure setter. It is read only in the Shown handler,
        /// which runs once, so a value set after the form is shown is not applied.
        /// </summary>
        private string chartConfigureString;
        private IContainer components;
        private ToolStrip toolStripMenu;
        private ToolStripComboBox toolStripComboBoxPeriod;
        private ToolStripButton toolStripButtonPicker;
        private ToolStripTextBox toolStripTextBoxSymbol;
        private ToolStripLabel toolStripLabelCurrent;
        private ToolStripLabel toolStripLabelPeriod;
        private YES.Pelvatec.Chart pelvatecChart;
        private ToolStripButton toolStripButtonThemeDark;
        private ToolStripButton toolStripButtonThemeLight;
        private ImageList imageList;
        private ToolStripButton toolStripButtonLayoutR3;
        private ToolStripButton toolStripButtonLayoutR2;
        private ToolStripButton toolStripButtonLayoutR1;
        private ToolStripButton toolStripButtonExpand;
        private ToolStripButton toolStripButtonGo;
        /// <summary>
        /// Profile key under which the chart setup is saved on closing, and looked up on Shown when
        /// ChartConfigure supplied nothing usable.
        /// </summary>
        private const string profileKey = "CandleChartPelvatec_ChartConfigure";
        /// <summary>
        /// Reading and writing are asymmetric: the getter serializes the chart's live setup, while
        /// the setter only stores text for Shown to deserialize. Reading right after writing
        /// therefore need not return the written text.
        /// </summary>
        [ConfigureAttribute(true, true, null, null)]
        public string ChartConfigure
        {
            get
            {
                return this.pelvatecChart.SerializeConfigure();
            }
            set
            {
                this.chartConfigureString = value;
            }
        }
        /// <summary>
        /// Counts UpdateUI ticks that passed while a progress refresh was pending; once it is above
        /// 2, the next tick reloads history. QueryHost_Completed sets it to sbyte.MaxValue so that
        /// the very next tick reloads.
        /// </summary>
        private sbyte delayRefresh = 0;

        /// <summary>
        /// Subscribes to static QueryHost events, which Dispose must undo, and takes the profile's
        /// current security as the starting target.
        /// </summary>
        public CandleChartPelvatec()
        {
            this.InitializeComponent();
            RemoteService.CountUsage();
            QueryHost.ProgressChanged += QueryHost_ProgressChanged;
            QueryHost.Completed += QueryHost_Completed;
            this.Current = Profile.Current;
            // Must follow the Current assignment. Changing SelectedIndex raises
            // SelectedIndexChanged, whose handler calls changeTarget(Current), so this line issues
            // the first day-period query when Current is not null.
            this.toolStripComboBoxPeriod.SelectedIndex = 0;
            this.ContextMenu = null;
        }

        /// <summary>
        /// QueryHost's events are static. Without removing these handlers, QueryHost would keep
        /// referencing this form and would go on calling its handlers after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
            QueryHost.ProgressChanged -= QueryHost_ProgressChanged;
            QueryHost.Completed -= QueryHost_Completed;
        }

        /// <summary>
        /// UpdateUI acts as the clock that throttles history reloads. Trace: a progress event sets
        /// needRefresh to 1; the next tick sees 1 and only moves needRefresh to 0 and delayRefresh
        /// to 1; the tick after that sees 0 and reloads. If progress events keep resetting
        /// needRefresh to 1 before each tick, delayRefresh climbs 1, 2, 3, and the tick that finds
        /// 3 reloads anyway, so a busy query still redraws every fourth tick.
        /// </summary>
        private void CandleChartPelvatec_ActionEvent(ActionSignal e)
        {
            switch (e.Action)
            {
                case ActionSignals.SubscribeSEC:
                    // The signal's source is cast to SECItem; a source of another type becomes
                    // null, which changeTarget ignores.
                    this.changeTarget(e.Source as SECItem);
                    break;
                case ActionSignals.UpdateUI:
                    {
                        // Either a completed query (delayRefresh forced high) or a progress
                        // countdown that reached zero triggers a reload. Both counters are then
                        // reset, and the idle state needs a new QueryHost event to leave it.
                        if (this.delayRefresh > 2 || needRefresh == 0)
                        {
                            this.delayRefresh = 0;
                            this.needRefresh = sbyte.MinValue;
                            this.mergeData(true);
                        }
                        if (this.needRefresh > 0)
                        {
                            this.needRefresh--;
                            this.delayRefresh++;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Pending-refresh countdown. sbyte.MinValue means idle, a progress event sets it to 1, and
        /// the tick that finds 0 reloads. MinValue works as the idle mark because it matches
        /// neither the == 0 test nor the &gt; 0 test.
        /// </summary>
        private sbyte needRefresh = sbyte.MinValue;

        /// <summary>
        /// Only signals about the displayed security are handled. A candle-data update reloads
        /// history before merging, while tick-only data merges the quote into the existing bars
        /// without touching history.
        /// </summary>
        private void CandleChartPelvatec_DataEvent(DataSignal e)
        {
            if (e.Source != this.Current)
            {
                return;
            }

            if (e.Data == DataSignals.CandleDataUpdated)
            {
                this.mergeData(true);
            }
            else if( e.Data == DataSignals.TickDataOnly)
            {
                this.mergeData(false);
            }
        }

        /// <summary>
        /// Saves the live chart setup so that a later instance can restore it in Shown when no
        /// ChartConfigure text is supplied.
        /// </summary>
        private void CandleChartPelvatec_FormClosing(object sender, FormClosingEventArgs e)
        {
            Profile.Set<string>(profileKey, this.pelvatecChart.SerializeConfigure());
        }

        /// <summary>
        /// Replaces the default drag cursors with the hand cursor while a drag started from this
        /// form is in progress.
        /// </summary>
        private void CandleChartPelvatec_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
            System.Windows.Forms.Cursor.Current = Cursors.Hand;
        }

        private void CandleChartPelvatec_Load(object sender, EventArgs e)
        {

            // Fills the indicator tree from the chart's indicator catalogue when the form loads.
            this.loadtreeViewSubIndicator();

           
        }

        /// <summary>
        /// Setup precedence is ChartConfigure text first, then the profile entry, then a fixed
        /// candle, volume and KD actor set. The resulting configure object, which may be null, is
        /// passed to SetPriceVolume with the first draw.
        /// </summary>
        private void CandleChartPelvatec_Shown(object sender, EventArgs e)
        {
            ConfigureChart configure = this.pelvatecChart.DeserializeConfigure(this.chartConfigureString);
            if (configure == null)
            {
                // If nothing came from ChartConfigure, the saved profile entry is tried; the as
                // cast turns a non-string entry into null.
                if (Profile.Data.ContainsKey(profileKey))
                {
                    configure = this.pelvatecChart.DeserializeConfigure(Profile.Data[profileKey] as string);
                }
            }
            if (configure == null)
            {
                this.pelvatecChart.SetActors(new Actor[] { new DefaultCandle(), new DefaultVolume(), new DefaultKD() });
            }
            else
            {
                this.pelvatecChart.SetActors(configure.GetActors());
            }
            this.mergeData(false,configure);
        }

        /// <summary>
        /// Switches the chart to a new security at the selected period. The bar lists are cleared
        /// and redrawn from live data alone before the history query is queued, so until QueryHost
        /// events lead UpdateUI to reload, the chart shows only bars built from the quote or the
        /// day's minute data. A null item leaves everything unchanged.
        /// </summary>
        private void changeTarget(SECItem item)
        {
            if (item == null)
            {
                return;
            }
            this.Current = item;
            // The minute periods read their one-minute data from this detail, so it must be set
            // before the mergeData call below.
            this.currentDetail = DetailData.Get(this.Current);
            toolStripLabelCurrent.Text = string.Format("{0} {1} {2}          ", this.Current.Key, this.Current.NameBase, toolStripComboBoxPeriod.SelectedItem);
            // Both lists are cleared so that bars of the previous security or period cannot mix
            // with the new ones.
            history.Clear();
            full.Clear();
            mergeData(false);
            // Period index to query: 0 daily, 1 weekly, 2 monthly, 3 five-minute, 4 one-minute.
            // The same indices choose the merge branch in mergeData, so the combo's item order
            // must match both switches.
            switch (toolStripComboBoxPeriod.SelectedIndex)
            {
                case 0:
                    this.queryDataItem = new QueryDataItem(item, ClientQueryCandleEnum.USE_AUTO, IntervalType.Day, 1);
                    break;

                case 1:
                    this.queryDataItem = new QueryDataItem(item, ClientQueryCandleEnum.USE_AUTO, IntervalType.Week, 1);
                    break;

                case 2:
                    this.queryDataItem = new QueryDataItem(item, ClientQueryCandleEnum.USE_AUTO, IntervalType.Month, 1);
                    break;
                case 3:
                    this.queryDataItem = new QueryDataItem(item, ClientQueryCandleEnum.USE_AUTO, IntervalType.Minute, 5);
                    break;

                case 4:
                    this.queryDataItem = new QueryDataItem(item, ClientQueryCandleEnum.USE_AUTO, IntervalType.Minute, 1);
                    break;
            }
            // The ProgressChanged and Completed handlers recognise this query through
            // queryDataItem.
            QueryHost.AddQuery(this.queryDataItem);
        }

        /// <summary>
        /// Builds the toolbar, the collapsible indicator panel and the chart, and wires every event
        /// handler used in this form, including the form's ActionEvent and DataEvent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YES.Modules.Common.History.CandleChartPelvatec));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tabControlIndicator = new System.Windows.Forms.TabControl();
            this.tabPage = new System.Windows.Forms.TabPage();
            this.treeViewSubIndicator = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCollapsed = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pelvatecChart = new YES.Pelvatec.Chart();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonExpand = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelPeriod = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonPicker = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxSymbol = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButtonGo = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelCurrent = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonLayoutR1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLayoutR2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLayoutR3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonThemeLight = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonThemeDark = new System.Windows.Forms.ToolStripButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControlIndicator.SuspendLayout();
            this.tabPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 26);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tabControlIndicator);
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            this.splitContainer.Panel1MinSize = 0;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.pelvatecChart);
            this.splitContainer.Panel2MinSize = 0;
            this.splitContainer.Size = new System.Drawing.Size(820, 373);
            this.splitContainer.SplitterDistance = 153;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 10;
            // 
            // tabControlIndicator
            // 
            this.tabControlIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlIndicator.Controls.Add(this.tabPage);
            this.tabControlIndicator.Location = new System.Drawing.Point(0, 20);
            this.tabControlIndicator.Name = "tabControlIndicator";
            this.tabControlIndicator.SelectedIndex = 0;
            this.tabControlIndicator.Size = new System.Drawing.Size(150, 353);
            this.tabControlIndicator.TabIndex = 1;
            // 
            // tabPage
            // 
            this.tabPage.Controls.Add(this.treeViewSubIndicator);
            this.tabPage.Location = new System.Drawing.Point(4, 21);
            this.tabPage.Name = "tabPage";
            this.tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage.Size = new System.Drawing.Size(142, 328);
            this.tabPage.TabIndex = 0;
            this.tabPage.Text = "指標";
            this.tabPage.UseVisualStyleBackColor = true;
            // 
            // treeViewSubIndicator
            // 
            this.treeViewSubIndicator.AllowDrop = true;
            this.treeViewSubIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewSubIndicator.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewSubIndicator.ItemHeight = 18;
            this.treeViewSubIndicator.Location = new System.Drawing.Point(0, 0);
            this.treeViewSubIndicator.Name = "treeViewSubIndicator";
            this.treeViewSubIndicator.Size = new System.Drawing.Size(139, 329);
            this.treeViewSubIndicator.TabIndex = 2;
            this.treeViewSubIndicator.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewSubIndicator_ItemDrag);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.buttonCollapsed);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(151, 20);
            this.panel1.TabIndex = 0;
            // 
            // buttonCollapsed
            // 
            this.buttonCollapsed.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCollapsed.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCollapsed.Location = new System.Drawing.Point(133, 0);
            this.buttonCollapsed.Name = "buttonCollapsed";
            this.buttonCollapsed.Size = new System.Drawing.Size(18, 20);
            this.buttonCollapsed.TabIndex = 1;
            this.buttonCollapsed.Text = "X";
            this.buttonCollapsed.UseVisualStyleBackColor = false;
            this.buttonCollapsed.Click += new System.EventHandler(this.buttonCollapsed_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "選單";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pelvatecChart
            // 
            this.pelvatecChart.AllowDrop = true;
            this.pelvatecChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelvatecChart.Location = new System.Drawing.Point(0, 0);
            this.pelvatecChart.Margin = new System.Windows.Forms.Padding(0);
            this.pelvatecChart.Name = "pelvatecChart";
            this.pelvatecChart.Size = new System.Drawing.Size(666, 373);
            this.pelvatecChart.TabIndex = 9;
            this.pelvatecChart.DragDrop += new System.Windows.Forms.DragEventHandler(this.pelvatecChart_DragDrop);
            this.pelvatecChart.DragEnter += new System.Windows.Forms.DragEventHandler(this.pelvatecChart_DragEnter);
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonExpand,
            this.toolStripLabelPeriod,
            this.toolStripComboBoxPeriod,
            this.toolStripButtonPicker,
            this.toolStripTextBoxSymbol,
            this.toolStripButtonGo,
            this.toolStripLabelCurrent,
            this.toolStripButtonLayoutR1,
            this.toolStripButtonLayoutR2,
            this.toolStripButtonLayoutR3,
            this.toolStripButtonThemeLight,
            this.toolStripButtonThemeDark});
            this.toolStripMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new System.Drawing.Size(820, 25);
            this.toolStripMenu.TabIndex = 0;
            // 
            // toolStripButtonExpand
            // 
            this.toolStripButtonExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExpand.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExpand.Image")));
            this.toolStripButtonExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExpand.Name = "toolStripButtonExpand";
            this.toolStripButtonExpand.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExpand.Text = "toolStripButton1";
            this.toolStripButtonExpand.Click += new System.EventHandler(this.toolStripButtonExpand_Click);
            // 
            // toolStripLabelPeriod
            // 
            this.toolStripLabelPeriod.Name = "toolStripLabelPeriod";
            this.toolStripLabelPeriod.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabelPeriod.Text = "週期";
            // 
            // toolStripComboBoxPeriod
            // 
            this.toolStripComboBoxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxPeriod.Items.AddRange(new object[] {
            "日線",
            "周線",
            "月線",
            "五分線",
            "一分線"});
            this.toolStripComboBoxPeriod.Name = "toolStripComboBoxPeriod";
            this.toolStripComboBoxPeriod.Size = new System.Drawing.Size(75, 25);
            this.toolStripComboBoxPeriod.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxPeriod_SelectedIndexChanged);
            // 
            // toolStripButtonPicker
            // 
            this.toolStripButtonPicker.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPicker.BackgroundImage")));
            this.toolStripButtonPicker.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPicker.Name = "toolStripButtonPicker";
            this.toolStripButtonPicker.Size = new System.Drawing.Size(33, 22);
            this.toolStripButtonPicker.Text = "商品";
            this.toolStripButtonPicker.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonPicker.Click += new System.EventHandler(this.toolStripButtonPicker_Click);
            // 
            // toolStripTextBoxSymbol
            // 
            this.toolStripTextBoxSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.toolStripTextBoxSymbol.Name = "toolStripTextBoxSymbol";
            this.toolStripTextBoxSymbol.Size = new System.Drawing.Size(100, 25);
            this.toolStripTextBoxSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBoxSymbol_KeyPress);
            // 
            // toolStripButtonGo
            // 
            this.toolStripButtonGo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGo.BackgroundImage")));
            this.toolStripButtonGo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGo.Name = "toolStripButtonGo";
            this.toolStripButtonGo.Size = new System.Drawing.Size(33, 22);
            this.toolStripButtonGo.Text = "確定";
            this.toolStripButtonGo.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButtonGo.Click += new System.EventHandler(this.toolStripButtonGo_Click);
            // 
            // toolStripLabelCurrent
            // 
            this.toolStripLabelCurrent.Name = "toolStripLabelCurrent";
            this.toolStripLabelCurrent.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabelCurrent.Text = "...          ";
            // 
            // toolStripButtonLayoutR1
            // 
            this.toolStripButtonLayoutR1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLayoutR1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLayoutR1.Image")));
            this.toolStripButtonLayoutR1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonLayoutR1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLayoutR1.Name = "toolStripButtonLayoutR1";
            this.toolStripButtonLayoutR1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLayoutR1.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
            // 
            // toolStripButtonLayoutR2
            // 
            this.toolStripButtonLayoutR2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLayoutR2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLayoutR2.Image")));
            this.toolStripButtonLayoutR2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonLayoutR2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLayoutR2.Name = "toolStripButtonLayoutR2";
            this.toolStripButtonLayoutR2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLayoutR2.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
            // 
            // toolStripButtonLayoutR3
            // 
            this.toolStripButtonLayoutR3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLayoutR3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLayoutR3.Image")));
            this.toolStripButtonLayoutR3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonLayoutR3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLayoutR3.Name = "toolStripButtonLayoutR3";
            this.toolStripButtonLayoutR3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLayoutR3.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
            // 
            // toolStripButtonThemeLight
            // 
            this.toolStripButtonThemeLight.BackColor = System.Drawing.Color.White;
            this.toolStripButtonThemeLight.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonThemeLight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonThemeLight.Name = "toolStripButtonThemeLight";
            this.toolStripButtonThemeLight.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonThemeLight.Text = "亮";
            this.toolStripButtonThemeLight.ToolTipText = "亮色系";
            this.toolStripButtonThemeLight.Click += new System.EventHandler(this.toolStripButtonTheme_Click);
            // 
            // toolStripButtonThemeDark
            // 
            this.toolStripButtonThemeDark.BackColor = System.Drawing.Color.Black;
            this.toolStripButtonThemeDark.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonThemeDark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonThemeDark.Name = "toolStripButtonThemeDark";
            this.toolStripButtonThemeDark.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonThemeDark.Text = "暗";
            this.toolStripButtonThemeDark.ToolTipText = "暗色系";
            this.toolStripButtonThemeDark.Click += new System.EventHandler(this.toolStripButtonTheme_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "toolStripButtonUserSelect1");
            this.imageList.Images.SetKeyName(1, "toolStripButtonUserSelect2");
            this.imageList.Images.SetKeyName(2, "toolStripButtonUserSelect3");
            this.imageList.Images.SetKeyName(3, "toolStripButtonUserSelect4");
            this.imageList.Images.SetKeyName(4, "toolStripButtonUserSelect5");
            this.imageList.Images.SetKeyName(5, "toolStripButtonUserSelect6");
            this.imageList.Images.SetKeyName(6, "toolStripButtonUserSelect7");
            this.imageList.Images.SetKeyName(7, "toolStripButtonUserSelect8");
            this.imageList.Images.SetKeyName(8, "toolStripButtonUserSelect9");
            this.imageList.Images.SetKeyName(9, "toolStripButtonUserSelect1-");
            this.imageList.Images.SetKeyName(10, "toolStripButtonUserSelect2-");
            this.imageList.Images.SetKeyName(11, "toolStripButtonUserSelect3-");
            this.imageList.Images.SetKeyName(12, "toolStripButtonUserSelect4-");
            this.imageList.Images.SetKeyName(13, "toolStripButtonUserSelect5-");
            this.imageList.Images.SetKeyName(14, "toolStripButtonUserSelect6-");
            this.imageList.Images.SetKeyName(15, "toolStripButtonUserSelect7-");
            this.imageList.Images.SetKeyName(16, "toolStripButtonUserSelect8-");
            this.imageList.Images.SetKeyName(17, "toolStripButtonUserSelect9-");
            // 
            // CandleChartPelvatec
            // 
            this.ClientSize = new System.Drawing.Size(820, 401);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStripMenu);
            this.Name = "CandleChartPelvatec";
            this.ActionEvent += new YES.Flow.ActionEventDelegate(this.CandleChartPelvatec_ActionEvent);
            this.DataEvent += new YES.Flow.DataEventDelegate(this.CandleChartPelvatec_DataEvent);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CandleChartPelvatec_FormClosing);
            this.Load += new System.EventHandler(this.CandleChartPelvatec_Load);
            this.Shown += new System.EventHandler(this.CandleChartPelvatec_Shown);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.CandleChartPelvatec_GiveFeedback);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tabControlIndicator.ResumeLayout(false);
            this.tabPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Rebuilds the tree in two levels: one Directory-tagged node for each indicator category
        /// and, under it, an ActorTreeNode tagged File for each indicator. Any exception is written
        /// to Trace, which can leave the tree partly filled.
        /// </summary>
        private void loadtreeViewSubIndicator()
        {
            try
            {
                TreeView tree = this.treeViewSubIndicator;

                tree.Nodes.Clear();

                Dictionary<string, Dictionary<string, Obbera.Pelvatec.Indicator>> indicators = this.pelvatecChart.GetIndicators();
                foreach (var category in indicators.Keys)
                {
                    TreeNode categoryNode = new TreeNode();
                    categoryNode.Text = category;
                    categoryNode.Tag = ItemType.Directory;

                    tree.Nodes.Add(categoryNode);
                    foreach (var name in indicators[category].Keys)
                    {
                        ActorTreeNode indicatorNode = new ActorTreeNode();
                        indicatorNode.Text = name;
                        indicatorNode.Tag = ItemType.File;

                        // The type name stays on the node, and the node itself is the data of a
                        // drag started from the tree.
                        indicatorNode.ActorTypeName = indicators[category][name].TypeName;

                        categoryNode.Nodes.Add(indicatorNode);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Detail data of Current, replaced in changeTarget; its CandleDataMinute1 feeds the
        /// minute-period merges and getMinuteCandleItem.
        /// </summary>
        private DetailItem currentDetail;

        /// <summary>
        /// Tags that tell category nodes from indicator nodes in the indicator tree.
        /// </summary>
        private enum ItemType
        {
            Directory = 1,
            File = 2
        }
        /// <summary>
        /// Builds the bar list the chart draws. history holds the last QueryHost result and is not
        /// changed by merging; full starts as a copy of it and then takes bars from live data. With
        /// buildHistory true, full is rebuilt from history and earlier merges are dropped. With
        /// false, full keeps them, and merging the same quote again replaces values rather than
        /// adding them. configure is passed only by Shown; every other call leaves it null.
        /// </summary>
        private void mergeData(bool buildHistory, ConfigureChart configure = null)
        {

            if (buildHistory)//是否重新抓歷史資料
            {
                history.Clear();
                history.AddRange(QueryHost.GetCandleData(this.queryDataItem, true));
                full.Clear();
                full.AddRange(history);
            }

            int index = toolStripComboBoxPeriod.SelectedIndex;
            switch (index)
            {
                case 0://日線
                    // A live bar is merged only when the quote has a trading date and an opening
                    // price; otherwise the chart shows just the stored bars.
                    if ((this.Current.Date > 0) && !double.IsNaN(this.Current.Open))
                    {
                        DateTime time = Obbera.Helper.Utility.GetDateTimeFromObberaDate(this.Current.Date);
                         
                        // A last bar ending exactly on the quote's date is today's bar and is
                        // updated in place. Anything else, including an empty list, gets a new
                        // one-day bar.
                        if ((full.Count > 0) && (full[full.Count - 1].EndTime == time))
                        {
                            decimal high = (decimal)this.Current.High;
                            decimal low = (decimal)this.Current.Low;
                            // High and Low are only widened, so a narrower quote cannot shrink a
                            // bar that history already recorded.
                            if (full[full.Count - 1].High < high)
                            {
                                full[full.Count - 1].High = high;
                            }
                            if (full[full.Count - 1].Low > low)
                            {
                                full[full.Count - 1].Low = low;
                            }
                            full[full.Count - 1].Close = (decimal)this.Current.Price;
                            // Volume is assigned, not added, so repeated merges of the same quote
                            // leave it unchanged. An index stores it scaled by 100000 in Amount;
                            // other securities store it in Lots.
                            if (this.Current is SECIndex)
                            {
                                full[full.Count - 1].Amount = (long)(this.Current.CumulativeVolume * 100000.0);
                            }
                            else if (this.Current is SECDerivative)
                            {
                                full[full.Count - 1].Lots = (long)this.Current.CumulativeVolume;
                            }
                            else
                            {
                                full[full.Count - 1].Lots = (long)this.Current.CumulativeVolume;
                            }
                        }
                        else if (this.Current is SECIndex)
                        {
                            // A new daily bar starts and ends on the quote's date. The three
                            // branches differ only in whether volume goes to Amount (index,
                            // scaled) or to Lots.
                            full.Add(new CandleItem(time, time, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, 0L, (long)(this.Current.CumulativeVolume * 100000.0), 0));
                        }
                        else if (this.Current is SECDerivative)
                        {
                            full.Add(new CandleItem(time, time, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, (long)this.Current.CumulativeVolume, 0L, 0));
                        }
                        else
                        {
                            full.Add(new CandleItem(time, time, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, (long)this.Current.CumulativeVolume, 0L, 0));
                        }
                    }
                    break;

                case 1://周線
                    if ((this.Current.Date > 0) && !double.IsNaN(this.Current.Open))
                    {
                        DateTime dateTime = Obbera.Helper.Utility.GetDateTimeFromObberaDate(this.Current.Date);
                        // The last bar can be extended only if it does not end after the quote's
                        // date; otherwise, and for an empty list, a new week bar is started.
                        if ((full.Count > 0) && (full[full.Count - 1].EndTime <= dateTime))
                        {
                            DateTime time = full[full.Count - 1].Time;
                            // Saturday of the last bar's week, with weeks counted from Sunday: a
                            // bar whose Time is a Wednesday (DayOfWeek 3) gets 3 days added.
                            DateTime weekEnd = time.AddDays(6 - (int)time.DayOfWeek);
                            // If today still falls in that week, the weekly bar is updated.
                            // Otherwise a new bar starts on the Sunday of today's week.
                            if (weekEnd >= dateTime)
                            {
                                decimal high = (decimal)this.Current.High;
                                decimal low = (decimal)this.Current.Low;
                                if (full[full.Count - 1].High < high)
                                {
                                    full[full.Count - 1].High = high;
                                }
                                if (full[full.Count - 1].Low > low)
                                {
                                    full[full.Count - 1].Low = low;
                                }
                                full[full.Count - 1].Close = (decimal)this.Current.Price;
                                // EndTime moves to the quote's date, so the next merge compares
                                // against the latest day already in the week.
                                full[full.Count - 1].EndTime = dateTime;
                                if (this.Current is SECIndex)
                                {
                                    full[full.Count - 1].Amount = (long)(this.Current.CumulativeVolume * 100000.0);
                                }
                                else if (this.Current is SECDerivative)
                                {
                                    full[full.Count - 1].Lots = (long)this.Current.CumulativeVolume;
                                }
                                else
                                {
                                    full[full.Count - 1].Lots = (long)this.Current.CumulativeVolume;
                                }
                            }
                            else
                            {
                                // Sunday of the quote's week: a Tuesday (DayOfWeek 2) moves back 2
                                // days.
                                DateTime weekStart = dateTime.AddDays(-(int)dateTime.DayOfWeek);
                                if (this.Current is SECIndex)
                                {
                                    full.Add(new CandleItem(weekStart, dateTime, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, 0L, (long)(this.Current.CumulativeVolume * 100000.0), 0));
                                }
                                else if (this.Current is SECDerivative)
                                {
                                    full.Add(new CandleItem(weekStart, dateTime, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, (long)this.Current.CumulativeVolume, 0L, 0));
                                }
                                else
                                {
                                    full.Add(new CandleItem(weekStart, dateTime, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, (long)this.Current.CumulativeVolume, 0L, 0));
                                }
                            }
                        }
                        else
                        {
                            DateTime weekStart = dateTime.AddDays(-(int)dateTime.DayOfWeek);
                            if (this.Current is SECIndex)
                            {
                                full.Add(new CandleItem(weekStart, dateTime, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, 0L, (long)(this.Current.CumulativeVolume * 100000.0), 0));
                            }
                            else if (this.Current is SECDerivative)
                            {
                                full.Add(new CandleItem(weekStart, dateTime, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, (long)this.Current.CumulativeVolume, 0L, 0));
                            }
                            else
                            {
                                full.Add(new CandleItem(weekStart, dateTime, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, (long)this.Current.CumulativeVolume, 0L, 0));
                            }
                        }
                    }
                    break;

                case 2://月線
                    if ((this.Current.Date > 0) && !double.IsNaN(this.Current.Open))
                    {
                        DateTime dt = Obbera.Helper.Utility.GetDateTimeFromObberaDate(this.Current.Date);
                        // As for weeks, a last bar ending after the quote's date, or an empty
                        // list, starts a new month bar.
                        if ((full.Count > 0) && (full[full.Count - 1].EndTime <= dt))
                        {
                            DateTime time = full[full.Count - 1].Time;
                            // First day of the month after the last bar's month. One day earlier
                            // is that month's last day, for example the 30th for a 30-day month,
                            // and the bar is extended while the quote's date is on or before it.
                            DateTime nextMonth = new DateTime(time.Year, full[full.Count - 1].Time.Month, 1).AddMonths(1);
                            if (nextMonth.AddDays(-1.0) >= dt)
                            {
                                decimal high = (decimal)this.Current.High;
                                decimal low = (decimal)this.Current.Low;
                                if (full[full.Count - 1].High < high)
                                {
                                    full[full.Count - 1].High = high;
                                }
                                if (full[full.Count - 1].Low > low)
                                {
                                    full[full.Count - 1].Low = low;
                                }
                                full[full.Count - 1].Close = (decimal)this.Current.Price;
                                // EndTime moves to the quote's date, as in the weekly branch.
                                full[full.Count - 1].EndTime = dt;
                                if (this.Current is SECIndex)
                                {
                                    full[full.Count - 1].Amount = (long)(this.Current.CumulativeVolume * 100000.0);
                                }
                                else if (this.Current is SECDerivative)
                                {
                                    full[full.Count - 1].Lots = (long)this.Current.CumulativeVolume;
                                }
                                else
                                {
                                    full[full.Count - 1].Lots = (long)this.Current.CumulativeVolume;
                                }
                            }
                            else
                            {
                                // A new monthly bar starts on the first of today's month.
                                DateTime monthStart = new DateTime(dt.Year, dt.Month, 1);
                                if (this.Current is SECIndex)
                                {
                                    full.Add(new CandleItem(monthStart, dt, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, 0L, (long)(this.Current.CumulativeVolume * 100000.0), 0));
                                }
                                else if (this.Current is SECDerivative)
                                {
                                    full.Add(new CandleItem(monthStart, dt, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, (long)this.Current.CumulativeVolume, 0L, 0));
                                }
                                else
                                {
                                    full.Add(new CandleItem(monthStart, dt, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, (long)this.Current.CumulativeVolume, 0L, 0));
                                }
                            }
                        }
                        else
                        {
                            DateTime monthStart = new DateTime(dt.Year, dt.Month, 1);
                            if (this.Current is SECIndex)
                            {
                                full.Add(new CandleItem(monthStart, dt, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, 0L, (long)(this.Current.CumulativeVolume * 100000.0), 0));
                            }
                            else if (this.Current is SECDerivative)
                            {
                                full.Add(new CandleItem(monthStart, dt, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, (long)this.Current.CumulativeVolume, 0L, 0));
                            }
                            else
                            {
                                full.Add(new CandleItem(monthStart, dt, (decimal)this.Current.Open, (decimal)this.Current.High, (decimal)this.Current.Low, (decimal)this.Current.Price, (long)this.Current.CumulativeVolume, 0L, 0));
                            }
                        }
                    }
                    break;

                case 3://五分線
                    // Five-minute bars are rebuilt each time from the whole of the one-minute
                    // data; only the tail of full is then reconciled with them.
                    if ((this.currentDetail.CandleDataMinute1 != null) && (this.currentDetail.CandleDataMinute1.Count > 0))
                    {
                        List<CandleItem> minuteCandleItem = this.getMinuteCandleItem(5, this.currentDetail.CandleDataMinute1.MinTime, this.currentDetail.CandleDataMinute1.MaxTime);
                        if (full.Count > 0 && minuteCandleItem.Count > 0)
                        {
                            // A matching start time means the last bar is the one still forming.
                            // Its High, Low and Close are overwritten rather than widened, because
                            // the rebuilt bar already covers every traded minute in its window.
                            if (full[full.Count - 1].Time == minuteCandleItem[minuteCandleItem.Count - 1].Time)
                            {
                                full[full.Count - 1].High = minuteCandleItem[minuteCandleItem.Count - 1].High;
                                full[full.Count - 1].Low = minuteCandleItem[minuteCandleItem.Count - 1].Low;
                                full[full.Count - 1].Close = minuteCandleItem[minuteCandleItem.Count - 1].Close;
                                if (this.Current is SECIndex)
                                {
                                    // getMinuteCandleItem fills Amount, not Lots, for an index.
                                    full[full.Count - 1].Amount = minuteCandleItem[minuteCandleItem.Count - 1].Amount;
                                }
                                else if (this.Current is SECDerivative)
                                {
                                    full[full.Count - 1].Lots = minuteCandleItem[minuteCandleItem.Count - 1].Lots;
                                }
                                else
                                {
                                    full[full.Count - 1].Lots = minuteCandleItem[minuteCandleItem.Count - 1].Lots;
                                }
                            }
                            else if (full[full.Count - 1].Time < minuteCandleItem[0].Time)
                            {
                                // full ends before the first rebuilt bar, for example when it
                                // holds only history, so every rebuilt bar is appended.
                                full.AddRange(minuteCandleItem);
                            }
                            else
                            {
                                // Otherwise only the newest rebuilt bar is appended; the earlier
                                // rebuilt bars are not compared again.
                                full.Add(minuteCandleItem[minuteCandleItem.Count - 1]);
                            }
                        }
                        else
                        {
                            // With full empty or nothing rebuilt, the rebuilt list, possibly
                            // empty, is appended as it is.
                            full.AddRange(minuteCandleItem);
                        }
                    }
                    break;

                case 4://一分線
                    // One-minute merges need the quote's date, which places minute times on the
                    // trading day, and non-empty minute data.
                    if (((this.Current.Date > 0) && (this.currentDetail.CandleDataMinute1 != null)) && (this.currentDetail.CandleDataMinute1.Count > 0))
                    {
                        DateTime time = Obbera.Helper.Utility.GetDateTimeFromObberaDate(this.Current.Date);
                        if (full.Count > 0)
                        {
                            // firstMinute and lastMinute put the first and last minute of the
                            // one-minute data onto the quote's trading date, so they compare with bar
                            // times built the same way.
                            DateTime firstMinute = new DateTime(time.Year, time.Month, time.Day, currentDetail.CandleDataMinute1.MinTime.Hour, currentDetail.CandleDataMinute1.MinTime.Minute, 0);
                            DateTime lastMinute = new DateTime(time.Year, time.Month, time.Day, currentDetail.CandleDataMinute1.MaxTime.Hour, currentDetail.CandleDataMinute1.MaxTime.Minute, 0);
                            // The last bar is the newest minute, so it is overwritten from the
                            // minute keyed by MaxTime. Raw prices go through Owner.PriceDouble,
                            // and index volume is scaled by 10 into Amount, as in
                            // getMinuteCandleItem.
                            if (full[full.Count - 1].Time == lastMinute)
                            {
                                var candleData = currentDetail.CandleDataMinute1[currentDetail.CandleDataMinute1.MaxTime];

                                full[full.Count - 1].High = (decimal)currentDetail.Owner.PriceDouble(candleData.High);
                                full[full.Count - 1].Low = (decimal)currentDetail.Owner.PriceDouble(candleData.Low);
                                full[full.Count - 1].Close = (decimal)currentDetail.Owner.PriceDouble(candleData.Close);
                                if (this.Current is SECIndex)
                                {
                                    full[full.Count - 1].Amount = candleData.Volume * 10;
                                }
                                else if (this.Current is SECDerivative)
                                {
                                    full[full.Count - 1].Lots = candleData.Volume;
                                }
                                else
                                {
                                    full[full.Count - 1].Lots = candleData.Volume;
                                }
                            }
                            else if (full[full.Count - 1].Time < firstMinute)
                            {
                                // full ends before the first minute of the data, so every
                                // one-minute bar is built and appended.
                                List<CandleItem> items = this.getMinuteCandleItem(1, currentDetail.CandleDataMinute1.MinTime, currentDetail.CandleDataMinute1.MaxTime);
                                full.AddRange(items);
                            }
                            else
                            {
                                // A newer minute is appended as a single bar unless it has no
                                // trades (Close is int.MinValue), in which case nothing is added.
                                DateTime minute = new DateTime(time.Year, time.Month, time.Day, currentDetail.CandleDataMinute1.MaxTime.Hour, currentDetail.CandleDataMinute1.MaxTime.Minute, 0);
                                CandleItem item;
                                var candleData = currentDetail.CandleDataMinute1[currentDetail.CandleDataMinute1.MaxTime];
                                if (candleData.Close != int.MinValue)
                                {
                                    if (currentDetail.Owner is SECIndex)
                                    {
                                        item = new CandleItem(minute, minute, (decimal)currentDetail.Owner.PriceDouble(candleData.Open), (decimal)currentDetail.Owner.PriceDouble(candleData.High), (decimal)currentDetail.Owner.PriceDouble(candleData.Low), (decimal)currentDetail.Owner.PriceDouble(candleData.Close), 0L, candleData.Volume * 10L, 0);
                                    }
                                    else if (currentDetail.Owner is SECDerivative)
                                    {
                                        item = new CandleItem(minute, minute, (decimal)currentDetail.Owner.PriceDouble(candleData.Open), (decimal)currentDetail.Owner.PriceDouble(candleData.High), (decimal)currentDetail.Owner.PriceDouble(candleData.Low), (decimal)currentDetail.Owner.PriceDouble(candleData.Close), candleData.Volume, 0L, 0);
                                    }
                                    else
                                    {
                                        item = new CandleItem(minute, minute, (decimal)currentDetail.Owner.PriceDouble(candleData.Open), (decimal)currentDetail.Owner.PriceDouble(candleData.High), (decimal)currentDetail.Owner.PriceDouble(candleData.Low), (decimal)currentDetail.Owner.PriceDouble(candleData.Close), candleData.Volume, 0L, 0);
                                    }

                                    full.Add(item);
                                }
                            }
                        }
                        else
                        {
                            List<CandleItem> items = getMinuteCandleItem(1, currentDetail.CandleDataMinute1.MinTime, currentDetail.CandleDataMinute1.MaxTime);
                            full.AddRange(items);
                        }
                    }
                    break;
            }
            // The chart is handed the whole list and the current security on every call, even when
            // no branch changed full.
            pelvatecChart.SetPriceVolume(Current, full, configure);
        }

        /// <summary>
        /// Groups the one-minute data from the minute keyed by candleDataMinuteStartTime through
        /// the minute keyed by candleDataMinuteEndTime into bars of the given width, all dated on
        /// Current.Date. Windows are counted from the start minute, not the clock, and a window
        /// with no traded minute yields no bar, so the list can have gaps. A zero or negative
        /// width, a missing date or no minute data gives an empty list; on an exception, the bars
        /// built so far are returned.
        /// </summary>
        private List<CandleItem> getMinuteCandleItem(int minutes, DateTime candleDataMinuteStartTime, DateTime candleDataMinuteEndTime)
        {
            if (minutes <= 0)
            {
                return new List<CandleItem>();
            }
            List<CandleItem> list = new List<CandleItem>();
            try
            {
                if ((this.Current.Date > 0) && (this.currentDetail.CandleDataMinute1 != null) && (this.currentDetail.CandleDataMinute1.Count > 0))
                {
                    DateTime date = Obbera.Helper.Utility.GetDateTimeFromObberaDate(this.Current.Date);
                    decimal open = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1[candleDataMinuteStartTime].Open);
                    decimal high = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1[candleDataMinuteStartTime].High);
                    decimal low = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1[candleDataMinuteStartTime].Low);
                    decimal close = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1[candleDataMinuteStartTime].Close);
                    long lots = 0L;
                    long amount = 0L;
                    int position = 0;
                    // windowStart sets the grid of windows from the first minute's own time;
                    // lastTime records the newest minute taken into a bar.
                    DateTime windowStart = this.currentDetail.CandleDataMinute1[candleDataMinuteStartTime].Time;
                    DateTime lastTime = this.currentDetail.CandleDataMinute1[candleDataMinuteStartTime].Time;
                    bool isAdd = false;
                    // Both ends of a window are inclusive, so a window of n minutes ends n - 1
                    // minutes after its start.
                    DateTime windowEnd = windowStart.AddMinutes(minutes - 1);

                    int preindex = 0;
                    // Each pass of this loop builds at most one bar covering the window from
                    // windowStart to windowEnd, for example 09:00 to 09:04 when minutes is 5. The
                    // loop stops once the next window starts after the minute keyed by
                    // candleDataMinuteEndTime.
                    while (lastTime <= this.currentDetail.CandleDataMinute1[candleDataMinuteEndTime].Time)//lastTime 需等於 m1.MaxTime
                    {
                        // The opening values come from the minute at preindex, the first minute
                        // not yet used, past any minutes without trades.
                        while (preindex < this.currentDetail.CandleDataMinute1.Count - 1 && this.currentDetail.CandleDataMinute1.Values[preindex].Close == int.MinValue)
                            preindex++;
                        // A window's open, and its starting high and low, come from its first
                        // traded minute. The scan below reads that same minute again, which leaves
                        // high and low unchanged and counts its volume once.
                        open = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1.Values[preindex].Open);
                        high = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1.Values[preindex].High);
                        low = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1.Values[preindex].Low);
                        close = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1.Values[preindex].Close);
                        // Volume totals restart for each window; position stays 0 for every bar
                        // built here.
                        lots = 0L;
                        amount = 0L;
                        position = 0;
                        // This scans forward from preindex and stops at the first minute past
                        // windowEnd. That minute's index becomes the start of the next window, so
                        // no minute is read twice.
                        for (int i = preindex; i < this.currentDetail.CandleDataMinute1.Values.Count; i++)
                        {
                            // Minutes without trades are passed over, and preindex follows them so
                            // the next search for a traded minute starts past them.
                            if (this.currentDetail.CandleDataMinute1.Values[i].Close == int.MinValue)
                            {
                                preindex = i;
                                continue;
                            }

                            // A minute inside the window widens high and low, supplies the bar's
                            // close and adds its volume: ten times the minute volume into Amount
                            // for an index, the minute volume into Lots otherwise.
                            if (this.currentDetail.CandleDataMinute1.Values[i].Time <= windowEnd)
                            {
                                lastTime = this.currentDetail.CandleDataMinute1.Values[i].Time;
                                decimal minuteHigh = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1.Values[i].High);
                                decimal minuteLow = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1.Values[i].Low);
                                if (high < minuteHigh)
                                {
                                    high = minuteHigh;
                                }
                                if (low > minuteLow)
                                {
                                    low = minuteLow;
                                }

                                close = (decimal)this.currentDetail.Owner.PriceDouble(this.currentDetail.CandleDataMinute1.Values[i].Close);
                                if (this.currentDetail.Owner is SECIndex)
                                {
                                    amount += this.currentDetail.CandleDataMinute1.Values[i].Volume * 10;
                                }
                                else if (this.currentDetail.Owner is SECDerivative)
                                {
                                    lots += this.currentDetail.CandleDataMinute1.Values[i].Volume;
                                }
                                else
                                {
                                    lots += this.currentDetail.CandleDataMinute1.Values[i].Volume;
                                }
                                isAdd = true;
                            }
                            else
                            {
                                // The first minute after the window becomes the starting point for
                                // the next window, and the scan stops. If that minute lies several
                                // windows ahead, the windows between produce no bar.
                                preindex = i;
                                break;
                            }
                        }

                        // isAdd is true only when at least one traded minute fell into this
                        // window.
                        if (isAdd)
                        {
                            // The bar's start and end take the hour and minute of windowStart and
                            // lastTime, but the date of Current.Date. Every bar therefore lands on the
                            // quote's trading day, whatever date the minute data carries.
                            DateTime barStart = new DateTime(date.Year, date.Month, date.Day, windowStart.Hour, windowStart.Minute, 0);
                            // The bar ends at its last traded minute, which can be before
                            // windowEnd, for example 09:03 when nothing traded at 09:04.
                            DateTime barEnd = new DateTime(date.Year, date.Month, date.Day, lastTime.Hour, lastTime.Minute, 0);
                            CandleItem item = new CandleItem(barStart, barEnd, open, high, low, close, lots, amount, position);
                            list.Add(item);
                            isAdd = false;
                        }
                        // Windows advance by exactly their width even when empty, so the
                        // boundaries stay on the grid set by the first minute.
                        windowStart = windowEnd.AddMinutes(1.0);
                        windowEnd = windowStart.AddMinutes(minutes - 1);
                        // This test, not the while condition, ends the loop after empty windows,
                        // because lastTime moves only when a minute is taken.
                        if (windowStart > this.currentDetail.CandleDataMinute1[candleDataMinuteEndTime].Time)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception);
            }
            return list;
        }

        private void pelvatecChart_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Accepts only drag data offered under the format name Obbera.Pelvatec.ActorTreeNode,
        /// shown as a move. Any other data, such as a plain TreeNode category node, gets no drop
        /// effect.
        /// </summary>
        private void pelvatecChart_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("Obbera.Pelvatec.ActorTreeNode", false))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
               
        }

        /// <summary>
        /// Only a successful completion of this form's query, matched by Key, matters. Forcing
        /// delayRefresh to sbyte.MaxValue makes the next UpdateUI tick reload history at once.
        /// </summary>
        private void QueryHost_Completed(QueryCompletedEventArgs e)
        {
            if ((e.Item.Key == this.queryDataItem.Key) && e.Result)
            {
                this.delayRefresh = sbyte.MaxValue;
            }
        }

        /// <summary>
        /// Progress on this form's query, matched by reference rather than by Key, starts the
        /// two-tick countdown in needRefresh.
        /// </summary>
        private void QueryHost_ProgressChanged(QueryProgressChangedEventArgs e)
        {
            if (e.Item == this.queryDataItem)
            {
                this.needRefresh = 1;
            }
        }

        /// <summary>
        /// Query last issued by changeTarget. mergeData reads history for it, and the QueryHost
        /// handlers use it to recognise their events.
        /// </summary>
        private QueryDataItem queryDataItem;
        /// <summary>
        /// Bars the chart draws: history plus bars merged from live data.
        /// </summary>
        private List<CandleItem> full = new List<CandleItem>();
        /// <summary>
        /// Last history fetched from QueryHost, kept separate so that full can be rebuilt from it.
        /// </summary>
        private List<CandleItem> history = new List<CandleItem>();
        private SplitContainer splitContainer;
        private TabControl tabControlIndicator;
        private TabPage tabPage;
        private TreeView treeViewSubIndicator;
        private Button buttonCollapsed;
        private Label label1;
        private Panel panel1;

        /// <summary>
        /// Shows the indicator panel again after buttonCollapsed has hidden it.
        /// </summary>
        private void toolStripButtonExpand_Click(object sender, EventArgs e)
        {
            this.splitContainer.Panel1Collapsed = false;
        }

        private void toolStripButtonGo_Click(object sender, EventArgs e)
        {
           // Looks up the trimmed, upper-cased symbol in the market data. When the lookup yields
           // null, the text stays in the box and the chart is unchanged; otherwise the box is
           // cleared and the target switches.
           SECItem item = YES.Data.MarketData.Instance[this.toolStripTextBoxSymbol.Text.Trim()];
            if (item != null)
            {
                this.toolStripTextBoxSymbol.Text = string.Empty;
                this.changeTarget(item);
            }
        }

        /// <summary>
        /// Each layout button replaces all chart actors with a set of one, two or three, then
        /// redraws from the existing full list without reloading history.
        /// </summary>
        private void toolStripButtonLayout_Click(object sender, EventArgs e)
        {
            if (sender == this.toolStripButtonLayoutR1)
            {
                this.pelvatecChart.SetActors(new Actor[] { new DefaultCandle() });
            }
            else if (sender == this.toolStripButtonLayoutR2)
            {
                this.pelvatecChart.SetActors(new Actor[] { new DefaultCandle(), new DefaultVolume() });
            }
            else if (sender == this.toolStripButtonLayoutR3)
            {
                this.pelvatecChart.SetActors(new Actor[] { new DefaultCandle(), new DefaultVolume(), new DefaultKD() });
            }
            this.mergeData(false);
        }

        private void toolStripButtonTheme_Click(object sender, EventArgs e)
        {
            if (sender == this.toolStripButtonThemeLight)
            {
                this.pelvatecChart.SetTheme(System.Drawing.Color.White);
            }
            else if (sender == this.toolStripButtonThemeDark)
            {
                this.pelvatecChart.SetTheme(System.Drawing.Color.Black);
            }
        }

        /// <summary>
        /// Changing the period reruns changeTarget for the same security, which clears the bars and
        /// queries history at the new interval.
        /// </summary>
        private void toolStripComboBoxPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.changeTarget(this.Current);
        }

        private void toolStripTextBoxSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the symbol box acts as the Go button; the null arguments are harmless
            // because that handler does not read them.
            if (e.KeyChar == '\r')
            {
                this.toolStripButtonGo_Click(null, null);
            }
        }

        private void treeViewSubIndicator_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only left-button drags start a move, and the dragged tree node itself is the data.
            if (e.Button == MouseButtons.Left)
            {
                this.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        private void buttonCollapsed_Click(object sender, EventArgs e)
        {
            this.splitContainer.Panel1Collapsed = true;
        }
    }
}
