/*
 * Hosts a stock chart built from stacked chart areas, one per Actor, with a candlestick price pane
 * first. SetPriceVolume turns candles into per-column DataSeries that actors read through Get;
 * Reset then Perform lets every actor rebuild its series. While computing, actors report highs and
 * lows through SetChartAreaMaximum and SetChartAreaMinimum, and setChartAreasDistance rounds those
 * into axis limits. Context-menu, double-click and drag-drop handlers add, swap, configure or
 * remove panes, and each one looks up its actor by matching Actor.Key to the chart area's name.
 * The isPaint flag tells the Paint handler when title boxes must be laid out again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Obbera.Pelvatec;
using Obbera.Pelvatec.DefaultActors;
using YES.Data;
using System.Drawing;
using YES.Query.Flow;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;

namespace YES.Pelvatec
{
    internal class Chart : UserControl
    {
        #region 屬性

        //滑鼠點按位置的X座標
        private int menuLocationX;
        //滑鼠點按位置的Y座標
        private int menuLocationY;
        /// <summary>
        /// Exposes the inner chart so code outside this control can reach its areas and series
        /// directly.
        /// </summary>
        internal System.Windows.Forms.DataVisualization.Charting.Chart WorkChart { get { return workChart; } }
        /// <summary>
        /// Timestamps shared by every price column; SetPriceVolume replaces it with one entry per
        /// candle, so showLabel can use its length as the valid point range.
        /// </summary>
        internal DataSeriesTime Time;
        /// <summary>
        /// Kept index-aligned with workChart.ChartAreas: entry i drives the pane named ChartArea{i}
        /// after SetActors, and handlers find an actor by its Key equal to an area name.
        /// </summary>
        List<Actor> actorList = new List<Actor>();

        internal static ChartBorderDashStyleDictionary ChartBorderDashStyle
            = new ChartBorderDashStyleDictionary();

        internal static ChartBorderWidthStyleDictionary ChartBorderWidthStyle
            = new ChartBorderWidthStyleDictionary();

        /// <summary>
        /// Selects only public instance fields declared on the actor's own class, not inherited
        /// ones; both SerializeConfigure and showLabel treat these fields as the actor's
        /// parameters.
        /// </summary>
        internal static BindingFlags ParameterFlags
            = BindingFlags.Instance |
                BindingFlags.DeclaredOnly | BindingFlags.Public;

        #endregion

        #region Public Method

        /// <summary>
        /// 建構
        /// </summary>
        internal Chart()
        {
            // Builds ChartArea0, Title0 and the menu items that initContextMenuStrip looks up by
            // name below, so it has to run first.
            InitializeComponent();

            // Starts with no timestamps, so showLabel's range check rejects every index until data
            // arrives.
            Time = new DataSeriesTime(this, new DateTime[0]);
            // One default actor matches the single designer-made ChartArea0, keeping actorList and
            // the areas the same length from the start.
            actorList.Add(new Actor());

            initContextMenuStrip();
            this.ContextMenuStrip = contextMenuStrip;
        }

        /// <summary>
        /// 將目前的設定儲存成字串記錄在資料庫
        /// </summary>
        /// <returns></returns>
        internal string SerializeConfigure()
        {
            // Captures actors first and line styles last; actors without a Key are skipped and
            // leave no entry.
            ConfigureChart configure = new ConfigureChart();
            foreach (Actor actor in actorList)
            {
                //儲存指標參數設定
                if (actor.Key != null)
                {
                    // The stored type name is "FullName, AssemblyName", which Type.GetType can
                    // resolve again when the configuration is read back.
                    configure.Add(new ConfigureActor(actor.Key, actor.GetType().FullName + ", " + actor.GetType().Assembly.GetName().Name));

                    FieldInfo[] parameters =
                        actor.GetType().GetFields(ParameterFlags);

                    foreach (FieldInfo parameter in parameters)
                    {
                        // Only Int32 fields pass, which is what makes the (int) cast below hold;
                        // fields of any other type are not saved.
                        if (AllowType(parameter.FieldType.FullName))
                        {
                            configure.Add
                                (
                                actor.Key,
                                new ConfigureParameter(parameter.Name, (int)parameter.GetValue(actor))
                                );
                        }
                    }
                }
            }

            //儲存線條設定
            return currentSeriesConfigure(configure).ToString();
        }

        /// <summary>
        /// 目前的線條設定加入設定檔
        /// </summary>
        ConfigureChart currentSeriesConfigure(ConfigureChart configure)
        {
            // Records name, color, dash style and width for every series on the chart, so Perform
            // can later match styles back by series name.
            for (int i = 0; i < workChart.Series.Count; i++)
            {
                configure.Add(
                    new ConfigureSeries(workChart.Series[i].Name,
                    workChart.Series[i].Color,
                    workChart.Series[i].BorderDashStyle,
                    workChart.Series[i].BorderWidth));
            }

            return configure;
        }

        /// <summary>
        /// 資料庫轉設定檔
        /// </summary>
        /// <param name="configureString"></param>
        /// <returns></returns>
        internal ConfigureChart DeserializeConfigure(string configureString)
        {
            // Parsing is left entirely to ConfigureChart; this method adds no checks of its own.
            return ConfigureChart.FromString(configureString);
        }

        /// <summary>
        /// 傳遞的指標參数是否允許
        /// </summary>
        /// <param name="fullname"></param>
        /// <returns></returns>
        internal static bool AllowType(string fullname)
        {
            // Acts as a whitelist keyed by the CLR full type name; any type but System.Int32,
            // including null, returns false.
            switch (fullname)
            {
                case "System.Int32":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Holds the raw columns from the last SetPriceVolume call, keyed by SeriesType; Volume is
        /// never stored and is only an alias resolved in Get.
        /// </summary>
        Dictionary<SeriesType, DataSeries> dictionary
            = new Dictionary<SeriesType, DataSeries>();
        internal enum SeriesType
        {
            //價格成交量
            Open, High, Low, Close, Amount, Lots,

            //OI
            Issue,

            //合成成交量
            Volume
        }
        /// <summary>
        /// Callers receive clone() of the stored series rather than the stored object itself, and a
        /// key with no data yet, as before the first SetPriceVolume, gives an empty series.
        /// </summary>
        internal DataSeries Get(SeriesType key)
        {
            // Volume follows volumeUseLots: a non-index item reads Lots, an SECIndex reads Amount.
            if (key == SeriesType.Volume)
            {
                if (volumeUseLots) key = SeriesType.Lots;
                else key = SeriesType.Amount;
            }
            if (dictionary.ContainsKey(key))
            {
                return dictionary[key].clone();
            }
            else
            {
                return new DataSeries(this, new double[0]);
            }
        }

        /// <summary>
        /// Defaults to Lots; SetPriceVolume reassigns it from the item type on every load.
        /// </summary>
        bool volumeUseLots = true;
        /// <summary>
        /// 設定幣傳入的系列
        /// </summary>
        /// <param name="item">主檔</param>
        /// <param name="data">系列</param>
        public void SetPriceVolume(SECItem item, List<CandleItem> data, ConfigureChart configure = null)
        {
            // An index item has its volume taken from turnover, so only SECIndex switches Volume
            // to Amount.
            volumeUseLots = !(item is SECIndex);
            List<DateTime> time = 
                new List<DateTime>(data.Count);

            List<double>
                open = new List<double>(data.Count),
                high = new List<double>(data.Count),
                low = new List<double>(data.Count),
                close = new List<double>(data.Count),
                amount = new List<double>(data.Count),
                lots = new List<double>(data.Count),
                issue = new List<double>(data.Count);

            // Builds all seven columns in one pass, so every column has exactly data.Count entries
            // in candle order, matching the timestamps.
            for (int i = 0; i < data.Count; i++)
            {
                CandleItem candle = data[i];
                time.Add(candle.Time);

                open.Add((double)candle.Open);
                high.Add((double)candle.High);
                low.Add((double)candle.Low);
                close.Add((double)candle.Close);

                // Turnover is divided by 100000 for display; an amount of 2,500,000 is stored as
                // 25.
                amount.Add(candle.Amount / 100000d);
                lots.Add(candle.Lots);
                issue.Add(candle.OI);
            }

            // Time is swapped before the columns so that the new series and the new timestamps are
            // in place together when actors read them in Perform.
            this.Time = new DataSeriesTime(this, time.ToArray());

            dictionary[SeriesType.Open] = new DataSeries(this, open.ToArray());
            dictionary[SeriesType.High] = new DataSeries(this, high.ToArray());
            dictionary[SeriesType.Low] = new DataSeries(this, low.ToArray());
            dictionary[SeriesType.Close] = new DataSeries(this, close.ToArray());
            dictionary[SeriesType.Amount] = new DataSeries(this, amount.ToArray());
            dictionary[SeriesType.Lots] = new DataSeries(this, lots.ToArray());
            dictionary[SeriesType.Issue] = new DataSeries(this, issue.ToArray());

            // Reset clears series and limits and lets each actor set up again before Perform
            // recomputes with the new data; configure only restores line styles after the series
            // exist. Without one, the lines keep the styles they have now.
            configure = configure ?? currentSeriesConfigure(new ConfigureChart());
            // Reset has to come before Perform: it clears old series and limits, and only then do
            // actors set up and recompute against the new columns.
            Reset();
            Perform(configure);
        }

        /// <summary>
        /// 設定業者
        /// </summary>
        /// <param name="actors"></param>
        public void SetActors(params Actor[] actors)
        {
            // A null argument becomes one null slot, so an actor already at index 0 is kept; an
            // empty array becomes one default Actor; at least one pane always remains.
            Actor[] currentActors = (actors == null) ? new Actor[1] :
                (actors.Length == 0) ? new Actor[] { new Actor() } : actors;
            //移除已經多出來或傳入指標為空的ChartArea 與 Title
            while (actorList.Count > currentActors.Length)
            {
                // Trims from the end; surplus titles and areas are then cut to the new actor
                // count, so indexes beyond it disappear together.
                actorList.RemoveAt(actorList.Count - 1);
            }
            while (workChart.Titles.Count > actorList.Count)
                workChart.Titles.RemoveAt(workChart.Titles.Count - 1);
            while (workChart.ChartAreas.Count > actorList.Count)
                workChart.ChartAreas.RemoveAt(workChart.ChartAreas.Count - 1);

            //新增
            for (int i = 0; i < currentActors.Length; i++)
            {
                // Pane names are positional, so pane i is always ChartArea{i} and Title{i} after
                // this method, whatever names the areas had before.
                string chartAreaName = string.Format("ChartArea{0}", i);
                string titleName = string.Format("Title{0}", i);

                //畫面顯示
                ChartArea area;
                // Existing areas are renamed and restyled in place; only indexes beyond the
                // current count get new areas. Only pane 0 shows X-axis labels.
                if (i < workChart.ChartAreas.Count)
                {
                    area = workChart.ChartAreas[i];
                    area.Name = chartAreaName;
                    setChartArea(ref area, i == 0);
                }
                else
                {
                    area = getChartArea(chartAreaName, i == 0);
                    workChart.ChartAreas.Add(area);
                }
                Title title;
                if (i < workChart.Titles.Count)
                {
                    title = workChart.Titles[i];
                    setTitle(ref title, titleName, chartAreaName);
                }
                else
                {
                    title = getTitle(titleName, chartAreaName);
                    workChart.Titles.Add(title);
                }

                //資料系列
                Actor actor;
                // A null entry keeps the actor already at that index, and a null entry past the
                // end becomes a default Actor, so no slot is left null.
                if (i < actorList.Count)
                {
                    if (currentActors[i] != null)
                        actorList[i] = currentActors[i];
                }
                else
                {
                    actor = currentActors[i];
                    if (actor == null) actor = new Actor();
                    actorList.Add(actor);
                }

                actor = actorList[i];
                // Every actor, new or kept, is initialized again with its pane's name, which ties
                // its series to that area.
                actor.Initialize(this, chartAreaName);
            }
        }

        /// <summary>
        /// Shared styling for new and reused panes: Y labels show only on the right axis (AxisY2),
        /// neither Y axis is forced to start from zero, and tick marks and vertical grid lines are
        /// hidden.
        /// </summary>
        void setChartArea(ref ChartArea area, bool AxisXLabelStyleEnabled)
        {
            //基本設定
            area.AxisX.Interval = 0;

            area.AxisY.Enabled = AxisEnabled.True;
            area.AxisY.LabelStyle.Enabled = false;
            area.AxisY.Interval = 0;
            area.AxisY.IsStartedFromZero = false;

            area.AxisY2.Enabled = AxisEnabled.True;
            area.AxisY2.LabelStyle.Enabled = true;
            area.AxisY2.Interval = 0;
            area.AxisY2.IsStartedFromZero = false;

            area.AxisX.LabelStyle.Enabled = AxisXLabelStyleEnabled;

            //軸線
            area.AxisX.LineColor = System.Drawing.Color.LightGray;
            area.AxisY.LineColor = System.Drawing.Color.LightGray;
            area.AxisY2.LineColor = System.Drawing.Color.LightGray;

            //刻線
            area.AxisX.MajorGrid.LineColor = Color.LightGray;
            area.AxisY.MajorGrid.LineColor = Color.Gainsboro;
            area.AxisY2.MajorGrid.LineColor = Color.Gainsboro;
            area.AxisX.MajorGrid.Enabled = false;

            //刻度
            area.AxisX.MajorTickMark.LineWidth = 0;
            area.AxisY.MajorTickMark.LineWidth = 0;
            area.AxisY2.MajorTickMark.LineWidth = 0;

            //游標
            area.CursorX.IsUserEnabled = true;
            area.CursorX.LineWidth = 1;
            area.CursorX.LineDashStyle = ChartDashStyle.Solid;
            area.CursorX.LineColor = Color.Olive;

            area.CursorY.IsUserEnabled = true;
            area.CursorY.LineWidth = 1;
            area.CursorY.LineDashStyle = ChartDashStyle.Solid;
            area.CursorY.LineColor = Color.Olive;

            //繪圖區大小設定
            area.InnerPlotPosition.Auto = true;
            area.AlignmentOrientation = AreaAlignmentOrientations.Vertical;
            area.AlignmentStyle = AreaAlignmentStyles.All;

            if (workChart.ChartAreas.Count > 0)
                area.AlignWithChartArea = workChart.ChartAreas[0].Name;
        }

        /// <summary>
        /// Wraps setChartArea for an area that does not exist yet; the caller adds the result to
        /// the chart.
        /// </summary>
        ChartArea getChartArea(string AreaName, bool AxisXLabelStyleEnabled)
        {
            ChartArea chartArea
                = new ChartArea(AreaName);
            setChartArea(ref chartArea, AxisXLabelStyleEnabled);
            return chartArea;
        }

        /// <summary>
        /// Titles are placed by hand (Position.Auto off) at the top left inside their docked area;
        /// workChart_Paint later computes the exact box, and Text stays empty until showLabel fills
        /// it.
        /// </summary>
        void setTitle(ref Title title, string TitleName, string DockedToChartAreaName)
        {
            title.Position.Auto = false;
            title.ForeColor = Color.RoyalBlue;
            title.Name = TitleName;
            title.Text = string.Empty;
            title.TextOrientation = TextOrientation.Horizontal;
            title.IsDockedInsideChartArea = true;
            title.Alignment = System.Drawing.ContentAlignment.TopLeft;
            if (!string.IsNullOrEmpty(DockedToChartAreaName))
                title.DockedToChartArea = DockedToChartAreaName;
        }

        /// <summary>
        /// Same styling as setTitle, for a title the caller has still to add to workChart.Titles.
        /// </summary>
        Title getTitle(string TitleName, string DockedToChartAreaName)
        {
            Title title
                = new Title();

            setTitle(ref title, TitleName, DockedToChartAreaName);
            return title;
        }

        /// <summary>
        /// 取得或建立指標的線條
        /// </summary>
        internal Series GetSeries(SeriesChartType type, string actorKey, string displayName,
            Color seriesColor, ChartDashStyle chartDashStyle = ChartDashStyle.Solid, int width = 1)
        {
            // Names have the form area.type.label, so a repeated call with the same area, type and
            // display name finds and reuses the existing series instead of adding another.
            string seriesName;
            string typeName = type.ToString();
            int seriesCount = 0;
            Series series;

            // Without a display name, the label is the type plus the count of series already in
            // that area: with two series in ChartArea1, a Line gets ChartArea1.Line.Line2 and
            // DisplayName Value2.
            if (displayName == null)
            {
                for (int i = 0; i < workChart.Series.Count; i++)
                    if (workChart.Series[i].ChartArea == actorKey)
                        seriesCount++;

                seriesName = string.Format("{0}.{1}.{2}", actorKey, typeName,
                    typeName + seriesCount.ToString());
            }
            else
            {
                seriesName = string.Format("{0}.{1}.{2}", actorKey, typeName, displayName);
            }

            series = workChart.Series.FindByName(seriesName);
            if (series == null)
            {
                series = new Series(seriesName);
                series.ChartArea = actorKey;
                series.ChartType = type;
                // Indexed X values place points by position rather than by date, so gaps such as
                // weekends leave no empty space; showLabel relies on this when it maps the cursor
                // to an index.
                series.IsXValueIndexed = true;
                series["DisplayName"] = (displayName == null) ?
                    "Value" + seriesCount.ToString() : displayName;

                // Candlestick series keep the chart's own colors; only other types take the passed
                // color, width and dash style.
                if (type != SeriesChartType.Candlestick)
                {
                    series.Color = seriesColor;
                    series.BorderWidth = width;
                    series.BorderDashStyle = chartDashStyle;
                }

                // Empty points draw with no border and no marker, so gaps in a line stay blank.
                series.EmptyPointStyle.BorderWidth = 0;
                series.EmptyPointStyle.MarkerStyle = MarkerStyle.None;
                workChart.Series[displayName] = series;
            }

            return series;
        }

        /// <summary>
        /// 取得業種顏色
        /// </summary>
        /// <param name="actorKey"></param>
        /// <returns></returns>
        internal Color GetNextSeriesColor(string actorKey)
        {
            // Counts the series already in the area: 1 gives Green, 2 Gray, 3 Purple, and 0 or 4
            // and more give Tomato.
            int seriesCount = 0;
            for (int i = 0; i < workChart.Series.Count; i++)
                if (workChart.Series[i].ChartArea == actorKey)
                    seriesCount++;

            switch (seriesCount)
            {
                case 1:
                    return Color.Green;
                case 2:
                    return Color.Gray;
                case 3:
                    return Color.Purple;
                default:
                    return Color.Tomato;
            }
        }

        /// <summary>
        /// 資料開始計算
        /// </summary>
        internal void Perform(ConfigureChart configure = null)
        {
            //依指標資訊取得所需資料並重新計算
            foreach (Actor actor in actorList)
            {
                // Actors compute first because the series that the configuration styles below
                // refer to only exist after this step.
                actor.Perform();
            }

            //設定線條的屬性
            if (configure != null)
            {
                // Styles are matched by full series name; series the configuration does not name
                // keep the styles their actor gave them.
                foreach (Series item in workChart.Series)
                {
                    if (configure.ContainsSeries(item.Name))
                    {
                        ConfigureSeries configureSeries =
                            configure.GetConfigureSeries(item.Name);
                        item.Color = configureSeries.SeriesColor;
                        item.BorderWidth = configureSeries.BorderWidth;
                        item.BorderDashStyle = configureSeries.DashStyle;
                    }
                }
            }

            // Axis limits come last, once every actor has reported its highs and lows for this
            // run.
            setChartAreasDistance();

            //繪圖
            isPaint = false;
        }

        /// <summary>
        /// Chart資料清除
        /// </summary>
        internal void Reset()
        {
            // Limits are cleared here so that values from the previous data cannot hold the axes
            // wider than the new data needs.
            chartAreaDistance.Clear();
            workChart.Series.Clear();
            foreach (var actor in actorList)
            {
                // Setup runs on the actors already in the list; Perform, which follows in
                // SetPriceVolume, then does the computing.
                actor.Setup();
            }
        }

        #endregion



        #region Private Method

        /// <summary>
        /// True once workChart_Paint has laid out the title boxes; handlers that change titles,
        /// panes or size set it to false so the next paint lays them out again.
        /// </summary>
        bool isPaint = false;

        /// <summary>
        /// Only Color.Black and Color.White change anything; any other color leaves the backgrounds
        /// as they are. Areas added later keep their own default background.
        /// </summary>
        internal void SetTheme(Color color)
        {
            if (color == Color.Black)
            {
                workChart.BackColor = Color.Black;

            }
            else if (color == Color.White)
            {
                workChart.BackColor = Color.White;
            }

            for (int i = 0; i < workChart.ChartAreas.Count; i++)
            {
                if (color == Color.Black)
                {
                    workChart.ChartAreas[i].BackColor = Color.Black;
                }
                else if (color == Color.White)
                {
                    workChart.ChartAreas[i].BackColor = Color.White;
                }
            }
        }

        //移動滑鼠的時候 畫面底下那個台詞會顯示 此區塊可新增日K所需價格資訊 滑鼠移動新增 2016/8/15
        //目前初步可以顯示日期時間成交價 若要加入其他功能再整理
        private void workChart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                HitTestResult htr
                    = workChart.HitTest(e.X, e.Y);

                //設定Title的游標圖示
                if (htr.ChartElementType == ChartElementType.Title)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }

                //載入游標資訊
                if (htr.ChartArea != null)
                {
                    // The cursor is turned into a percentage of the whole chart, the coordinate
                    // system that PositionToValue expects; X=288 on a 577-pixel-wide chart gives
                    // about 49.9.
                    double positionX
                        = ((double)e.X / this.workChart.Width) * 100;
                    double positionY
                        = ((double)e.Y / this.workChart.Height) * 100;

                    double valueX = htr.ChartArea.AxisX.PositionToValue(positionX);
                    double valueY = htr.ChartArea.AxisY.PositionToValue(positionY);
                    htr.ChartArea.CursorX.Position = valueX;
                    htr.ChartArea.CursorY.Position = valueY;

                    // Rounding the indexed X value gives the position of the nearest candle, which
                    // showLabel turns into a data index.
                    int xIndex = Convert.ToInt32(Math.Round(valueX, 0));
                    showLabel(xIndex);
                    isPaint = false;
                }
            }
            catch (Exception)
            {


            }
        }

        #region 移動時觸發:顯示標籤

        private void showLabel(int index)
        {
            try
            {
                // Indexed X positions run one above the data index, so position 1 is the first
                // candle at index 0.
                index = index - 1;
                if (index < Time.data.Length && index >= 0)
                {
                    Series series = null;
                    

                    // Relies on Titles[i] belonging to ChartAreas[i]; each title is cleared, then
                    // rebuilt for the index under the cursor.
                    for (int i = 0; i < workChart.ChartAreas.Count; i++)
                    {
                        string messages = string.Empty;

                        workChart.Titles[i].Text = string.Empty;
                        foreach (Actor actor in actorList)
                        {
                            if (actor.Key == workChart.ChartAreas[i].Name)
                            {
                                // The prefix is the actor's display name with its public field
                                // values in brackets, for example a name followed by "(5,20)" when
                                // the actor has two fields holding 5 and 20.
                                messages = actor.DisplayName + "(";

                                FieldInfo[] fields =
                                    actor.GetType().GetFields(ParameterFlags);

                                for (int j = 0; j < fields.Length; j++)
                                {
                                    if (j == 0)
                                        messages += fields[j].GetValue(
                                            actor).ToString();
                                    else
                                        messages = string.Format("{0},{1}",
                                            messages,
                                            fields[j].GetValue(
                                                actor).ToString());
                                }
                                messages += ")";
                                break;
                            }
                        }

                        for (int j = 0; j < workChart.Series.Count; j++)
                        {
                            if (workChart.Series[j].ChartArea
                                == workChart.ChartAreas[i].Name)
                            {
                                if (workChart.Series[j].ChartType
                                    == SeriesChartType.Candlestick)
                                {
                                    // Candlestick Y values are read as y[0] high, y[1] low, y[2]
                                    // open and y[3] close, which is why the format arguments
                                    // appear out of order.
                                    DateTime value = DateTime.FromOADate(
                                        workChart.Series[j].Points[index].XValue);

                                    double[] y =
                                        workChart.Series[j].Points[index].YValues;

                                    if (string.IsNullOrEmpty(messages))
                                    {
                                        messages =
                                        Obbera.Helper.Strings.Format("日期:{0} 開:{1} 高:{2} 低:{3} 收{4}",
                                        value.ToString("yyyy/MM/dd"), y[2], y[0], y[1], y[3]);
                                    }
                                    else
                                    {
                                        messages =
                                        Obbera.Helper.Strings.Format("{0} 日期:{1} 開:{2} 高:{3} 低:{4} 收{5}",
                                        messages, value.ToString("yyyy/MM/dd"), y[2], y[0], y[1], y[3]);
                                    }
                                }
                                else
                                {
                                    series = workChart.Series[j];

                                    double[] values =
                                        workChart.Series[j].Points[index].YValues;
                                    // Each Y value of the point is added as DisplayName:value
                                    // rounded to two decimals, so 101.2345 shows as 101.23.
                                    for (int k = 0; k < values.Length; k++)
                                    {
                                        if (string.IsNullOrEmpty(messages))
                                        {
                                            messages = Obbera.Helper.Strings.Format("{0}:{1}",
                                            series["DisplayName"],
                                            Math.Round(values[k], 2));
                                        }
                                        else
                                        {
                                            messages = Obbera.Helper.Strings.Format("{0} {1}:{2}",
                                            messages,
                                            series["DisplayName"],
                                            Math.Round(values[k], 2));
                                        }
                                    }
                                }
                            }
                        }

                        // A pane with no actor and no series ends with an empty title.
                        workChart.Titles[i].Text = messages;
                    }
                }
            }
            catch (Exception)
            {

            }


        }

        #endregion

        //雙擊內文欄位調整參數 try catch處理在移出欄位時發生的例外狀況
        private void workChart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a double click on a title opens the parameter dialog, for the actor keyed
                // by the area that the title is docked to.
                HitTestResult htr
                    = workChart.HitTest(e.X, e.Y);

                if (htr.ChartElementType
                    == ChartElementType.Title)
                {
                    Title currentTitle
                        = htr.Object as Title;

                    if (currentTitle != null
                        && !string.IsNullOrEmpty(currentTitle.DockedToChartArea))
                    {
                        Actor currentActor
                            = getActor(currentTitle.DockedToChartArea);

                        if (currentActor != null)
                        {
                            ChartParameterDialog dialog
                                    = new ChartParameterDialog();
                            dialog.OwnerActor = currentActor;
                            dialog.ShowDialog();
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the first actor whose Key equals the area name, or null when none does.
        /// </summary>
        Actor getActor(string key)
        {
            foreach (Actor actor in actorList)
            {
                if (actor.Key == key)
                    return actor;
            }

            return null;
        }

        private void Chart_DragDrop(object sender, DragEventArgs e)
        {
            // The drop point is read from the current screen cursor position and turned into chart
            // coordinates for the hit test.
            Point point = workChart.PointToClient(new Point(System.Windows.Forms.Cursor.Position.X,
                System.Windows.Forms.Cursor.Position.Y));
            HitTestResult htr = workChart.HitTest(point.X, point.Y);

            // The price pane ChartArea0 cannot be replaced by dropping onto it.
            if (htr.ChartArea != null
                && htr.ChartArea.Name != "ChartArea0")
            {
                // The pane's actor is the one keyed by the area's name.
                Int32 index = actorList.IndexOf(getActor(htr.ChartArea.Name));

                // The dragged data must hold an ActorTreeNode under this format name; a missing
                // node ends the drop.
                ActorTreeNode node = (ActorTreeNode)e.Data.GetData(
                    "Obbera.Pelvatec.ActorTreeNode");

                if (node == null)
                    return;

                // The node carries a type name that Type.GetType resolves; an instance that is not
                // an Actor ends the drop without changes.
                Actor actor = Activator.CreateInstance
                    (Type.GetType(node.ActorTypeName)) as Actor;

                if (actor == null)
                    return;

                //重新編列 把原來的圖換掉
                actorList[index] = actor;
                SeriesRemove(htr.ChartArea.Name);
                chartAreaDistance.Remove(htr.ChartArea.Name);

                actor.Initialize(this, htr.ChartArea.Name);
                actor.Perform();
                // Only the changed pane gets new axis limits; the other panes keep theirs.
                setChartAreasDistance(htr.ChartArea.Name);

                isPaint = false;
            }
        }

        /// <summary>
        /// Running high and low that actors report for one chart area. Minimum starts at
        /// double.MaxValue so the first reported value always replaces it, while Maximum starts at
        /// 0, so a pane whose values are all negative keeps a maximum of 0.
        /// </summary>
        class LimitClass
        {
            public double Maximum;
            public double Minimum = double.MaxValue;
        }
        /// <summary>
        /// Keyed by chart area name; cleared by Reset and cut per pane when its actor is replaced,
        /// so limits from a previous actor do not carry over.
        /// </summary>
        Dictionary<string, LimitClass> chartAreaDistance
            = new Dictionary<string, LimitClass>();

        /// <summary>
        /// Keeps the running highest value: reports of 50, 80 and 70 leave Maximum at 80.
        /// </summary>
        internal void SetChartAreaMaximum(string ChartAreaName, double AxisYMaximum)
        {
            if (!chartAreaDistance.ContainsKey(ChartAreaName))
                chartAreaDistance.Add(ChartAreaName, new LimitClass());

            if (chartAreaDistance[ChartAreaName].Maximum < AxisYMaximum)
                chartAreaDistance[ChartAreaName].Maximum = AxisYMaximum;
        }
        /// <summary>
        /// Keeps the running lowest value; the first report always replaces the double.MaxValue
        /// start.
        /// </summary>
        internal void SetChartAreaMinimum(string ChartAreaName, double AxisYMinimum)
        {
            if (!chartAreaDistance.ContainsKey(ChartAreaName))
                chartAreaDistance.Add(ChartAreaName, new LimitClass());

            if (chartAreaDistance[ChartAreaName].Minimum > AxisYMinimum)
                chartAreaDistance[ChartAreaName].Minimum = AxisYMinimum;
        }

        /// <summary>
        /// An area with no reported limits keeps whatever axis range it already has.
        /// </summary>
        private void setChartAreasDistance(string chartAreaName)
        {
            if (chartAreaDistance.ContainsKey(chartAreaName))
            {
                bool isPrice = false;
                foreach (Actor actor in actorList)
                {
                    // Panes driven by DefaultCandle or DefaultMACD use rounded high and low
                    // limits; any other actor gets a scale from zero up.
                    if (chartAreaName == actor.Key) //找指定的內容區塊
                        if (actor is DefaultCandle || actor is DefaultMACD)
                        {
                            isPrice = true;
                            break;
                        }
                }

                // Price example: a high of 1234.5 becomes 1300 and a low of 1180 becomes 1000, and
                // the right axis copies both.
                if (isPrice)
                {
                    workChart.ChartAreas[chartAreaName].AxisY.Maximum =
                        getMaxValue(chartAreaDistance[workChart.ChartAreas[chartAreaName].Name].Maximum);
                    workChart.ChartAreas[chartAreaName].AxisY2.Maximum =
                        workChart.ChartAreas[chartAreaName].AxisY.Maximum;
                    // Minimum still at double.MaxValue means no actor reported a minimum for this
                    // area, so the axis starts at zero.
                    workChart.ChartAreas[chartAreaName].AxisY.Minimum =
                        (chartAreaDistance[workChart.ChartAreas[chartAreaName].Name].Minimum == double.MaxValue) ?
                        0 : getMinValue(chartAreaDistance[workChart.ChartAreas[chartAreaName].Name].Minimum);
                    workChart.ChartAreas[chartAreaName].AxisY2.Minimum =
                        workChart.ChartAreas[chartAreaName].AxisY.Minimum;
                }
                else
                {
                    // Non-price panes show at least 0 to 100; above that the high gets 15%
                    // headroom before rounding, so 2000 becomes 2300 and then 2400.
                    workChart.ChartAreas[chartAreaName].AxisY.Maximum =
                        (chartAreaDistance[workChart.ChartAreas[chartAreaName].Name].Maximum <= 100) ?
                        100 : getMaxValue(chartAreaDistance[workChart.ChartAreas[chartAreaName].Name].Maximum * 1.15);
                    workChart.ChartAreas[chartAreaName].AxisY2.Maximum =
                        workChart.ChartAreas[chartAreaName].AxisY.Maximum;
                    workChart.ChartAreas[chartAreaName].AxisY.Minimum = 0;
                    workChart.ChartAreas[chartAreaName].AxisY2.Minimum = 0;
                }
            }
        }

        private void setChartAreasDistance()
        {
            foreach (ChartArea area in workChart.ChartAreas)
            {
                setChartAreasDistance(area.Name);
            }
        }

        /// <summary>
        /// Rounds away from zero on the two leading digits of the integer part: 1234 gives 1300 and
        /// 5.7 gives 6. Values of 1 or less work in hundredths on the first digit: 0.5 gives 0.6
        /// and -0.5 gives -0.4.
        /// </summary>
        private double getMaxValue(double value)
        {
            if (value == 0)
                return value;

            string digits;
            if (value > 1)
            {
                digits = ((int)value).ToString();
                String maxValueTemp
                    = (Convert.ToInt32(digits.Substring(0, Math.Min(2, digits.Length))) + 1).ToString();
                for (int i = 0; i < digits.Length - 2; i++)
                {
                    maxValueTemp += "0";
                }

                return Convert.ToInt32(maxValueTemp);
            }

            string unsignedDigits;
            bool isNegative = false;
            if (value > 0)
            {
                digits = ((int)(value * 100)).ToString();
                unsignedDigits = digits;
            }
            else
            {
                isNegative = true;
                digits = ((int)(value * 100)).ToString();
                unsignedDigits = digits.Substring(1, digits.Length - 1);
            }

            String maxValue;
            if (isNegative)
                maxValue = (Convert.ToInt32(unsignedDigits.Substring(0, 1)) - 1).ToString();
            else
                maxValue = (Convert.ToInt32(unsignedDigits.Substring(0, 1)) + 1).ToString();

            for (int i = 0; i < unsignedDigits.Length - 1; i++)
            {
                maxValue += "0";
            }
            if (isNegative)
                return 0 - (Convert.ToInt32(maxValue) / 100.0d);
            else
                return Convert.ToInt32(maxValue) / 100.0d;
        }

        /// <summary>
        /// Mirrors getMaxValue but steps toward zero from the two leading digits: 1234 gives 1100
        /// and 5.5 gives 4. Values of 1 or less: 0.5 gives 0.4 and -0.5 gives -0.6.
        /// </summary>
        private double getMinValue(double value)
        {
            if (value == 0)
                return value;

            string digits;
            if (value > 1)
            {

                digits = ((int)value).ToString();
                String minValueTemp =
                    (Convert.ToInt32(digits.Substring(0, Math.Min(2, digits.Length))) - 1).ToString();

                for (int i = 0; i < digits.Length - 2; i++)
                {
                    minValueTemp += "0";
                }

                return Convert.ToInt32(minValueTemp);
            }

            string unsignedDigits;
            bool isNegative = false;
            if (value > 0)
            {
                digits = ((int)(value * 100)).ToString();
                unsignedDigits = digits;
            }
            else
            {
                isNegative = true;
                digits = ((int)(value * 100)).ToString();
                unsignedDigits = digits.Substring(Math.Min(1, digits.Length - 1));
            }

            String minValue;
            if (isNegative)
                minValue = (Convert.ToInt32(unsignedDigits.Substring(0, 1)) + 1).ToString();
            else
                minValue = (Convert.ToInt32(unsignedDigits.Substring(0, 1)) - 1).ToString();

            for (int i = 0; i < unsignedDigits.Length - 1; i++)
            {
                minValue += "0";
            }

            if (isNegative)
                return 0 - (Convert.ToInt32(minValue) / 100.0d);
            else
                return Convert.ToInt32(minValue) / 100.0d;
        }

        /// <summary>
        /// Recalculates the axis scale only for the area whose name equals actorKey, the name
        /// actors are keyed by.
        /// </summary>
        public void ChartRefresh(string actorKey) 
        {
            foreach (var item in workChart.ChartAreas)
            {
                if (item.Name == actorKey)
                {
                    item.RecalculateAxesScale();
                }
            }
        }

        //移除所有與業種相關的線
        internal void SeriesRemove(string chartAreaName)
        {
            // Matching series are collected first and removed afterwards, because removing from
            // workChart.Series while looping over it would shift the indexes being read.
            List<Series> removeList = new List<Series>();
            for (int i = 0; i < workChart.Series.Count; i++)
            {
                if (workChart.Series[i].ChartArea == chartAreaName)
                    removeList.Add(workChart.Series[i]);
            }
            foreach (Series s in removeList)
            {
                workChart.Series.Remove(s);
            }
        }

        //移除業種
        private void chartAreaRemove(string chartAreaName)
        {
            //移除Actor
            foreach (Actor actor in actorList)
            {
                // Stops right after the first removal, so the foreach loop does not continue over
                // a list that has just changed.
                if (actor.Key == chartAreaName)
                {
                    actorList.Remove(actor);
                    break;
                }
            }

            //移除線
            SeriesRemove(chartAreaName);

            //移除題目
            List<Title> removeTitles = new List<Title>();
            // Titles docked to the removed area go too, keeping Titles and ChartAreas the same
            // length as showLabel expects.
            for (int i = 0; i < workChart.Titles.Count; i++)
            {
                if (workChart.Titles[i].DockedToChartArea == chartAreaName)
                    removeTitles.Add(workChart.Titles[i]);
            }
            foreach (Title s in removeTitles)
            {
                workChart.Titles.Remove(s);
            }

            //移除版型
            for (int i = 0; i < workChart.ChartAreas.Count; i++)
            {
                if (workChart.ChartAreas[i].Name == chartAreaName)
                {
                    workChart.ChartAreas.Remove(workChart.ChartAreas[i]);
                    break;
                }
            }

            isPaint = false;
        }

        //更新Series
        internal void SetSeriesProperties(string chartAreaName,
            string displayName, Color seriesColor, ChartDashStyle chartDashStyle, int width)
        {
            // Only the first series in the area whose DisplayName matches is changed; the break
            // stops any later matches.
            foreach (Series s in workChart.Series)
            {
                if (s.ChartArea == chartAreaName)
                {
                    if (s["DisplayName"] != null
                        && s["DisplayName"] == displayName)
                    {
                        s.Color = seriesColor;
                        s.BorderWidth = width;
                        s.BorderDashStyle = chartDashStyle;
                        break;
                    }
                }
            }
        }

        private void workChart_Paint(object sender, PaintEventArgs e)
        {
            // Layout runs only once after each change; later paints return at once until isPaint
            // is cleared again.
            if (isPaint)
                return;

            try
            {
                for (int i = 0; i < workChart.Titles.Count; i++)
                {
                    Title title = workChart.Titles[i];
                    // Each title sits 1% right and 2% down from its area's top-left corner, in
                    // chart percentage coordinates.
                    title.Position.X =
                        workChart.ChartAreas[title.DockedToChartArea].Position.X + 1;
                    title.Position.Y =
                        workChart.ChartAreas[title.DockedToChartArea].Position.Y + 2;

                    SizeF size = e.Graphics.MeasureString(title.Text,
                        this.Font);
                    // Box size is the measured text plus padding, as a share of the chart: text 92
                    // pixels wide on a 577-pixel chart gives (92+8)/577*100, about 17.3%.
                    title.Position.Width =
                        (size.Width + 8) / workChart.Width * 100;
                    title.Position.Height =
                        (size.Height + 1) / workChart.Height * 100;
                }
                // Reached only when every title was laid out; an exception leaves the flag false,
                // so the next paint tries again.
                isPaint = true;
            }
            catch
            {
            }
        }
        private void workChart_SizeChanged(object sender, EventArgs e)
        {
            // Percentages depend on the chart's pixel size, so a resize needs title layout done
            // again.
            isPaint = false;
        }

        //設定技術指標
        private void toolStripMenuItemChartAreaSetting_Click(object sender, EventArgs e)
        {
            // Hit tests the point where the menu opened, so the dialog is for the pane that was
            // right-clicked.
            Point point = workChart.PointToClient(new Point(menuLocationX,
                menuLocationY));
            HitTestResult htr = workChart.HitTest(point.X, point.Y);

            if (htr.ChartArea != null)
            {
                Actor actor = getActor(htr.ChartArea.Name);
                if (actor != null)
                {

                    ChartParameterDialog dialog
                        = new ChartParameterDialog();
                    dialog.OwnerActor = actor;
                    dialog.ShowDialog();

                }
            }
        }

        //移除技術指標
        private void toolStripMenuItemChartAreaRemove_Click(object sender, EventArgs e)
        {
            Point point = workChart.PointToClient(new Point(menuLocationX,
                menuLocationY));
            HitTestResult htr = workChart.HitTest(point.X, point.Y);

            // The price pane ChartArea0 cannot be removed; workChart_MouseUp also disables this
            // item there.
            if (htr.ChartArea != null
                 && htr.ChartArea.Name != "ChartArea0")
            {
                chartAreaRemove(htr.ChartArea.Name);
            }
        }

        //取得業種的內文
        internal Dictionary<string, Dictionary<string, Indicator>> GetIndicators()
        {
            Dictionary<string, Dictionary<string, Indicator>> result =
                new Dictionary<string, Dictionary<string, Indicator>>();

            // Scans every loaded assembly for types whose direct base class is Actor; subclasses
            // of other actors are not listed.
            foreach (Assembly item in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type t in item.GetTypes())
                {
                    if (t.BaseType != typeof(Actor))
                        continue;

                    //表格分組選單String
                    CategoryAttribute cateAttribute =
                        Attribute.GetCustomAttribute(t, typeof(CategoryAttribute),
                        false) as CategoryAttribute;
                    // Types lacking a Category or DisplayName attribute are left out of the menu.
                    if (cateAttribute == null)
                        continue;

                    if (!result.ContainsKey(cateAttribute.Category))
                        result.Add(cateAttribute.Category,
                            new Dictionary<string, Indicator>());

                    DisplayNameAttribute nameAttribute
                        = Attribute.GetCustomAttribute(t, typeof(DisplayNameAttribute),
                        false) as DisplayNameAttribute;

                    if (nameAttribute == null)
                        continue;

                    // If two types share a category and display name, the first one found is kept.
                    if (result[cateAttribute.Category].ContainsKey(nameAttribute.DisplayName))
                        continue;

                    Indicator listItem =
                        new Indicator(cateAttribute.Category, nameAttribute.DisplayName, t.AssemblyQualifiedName);

                    result[cateAttribute.Category].Add(nameAttribute.DisplayName, listItem);
                }
            }

            return result;
        }


        /// <summary>
        /// Builds the same category and indicator tree twice, once under the New item and once
        /// under the Change item; each leaf carries its Indicator in Tag for the click handlers.
        /// </summary>
        private void initContextMenuStrip()
        {
            Dictionary<string,
                Dictionary<string, Indicator>> indicators = GetIndicators();

            ToolStripMenuItem toolStripMenuNewItems =
                contextMenuStrip.Items["toolStripMenuItemChartAreaNew"] as ToolStripMenuItem;
            ToolStripMenuItem toolStripMenuChangeItems =
                contextMenuStrip.Items["toolStripMenuItemChartAreaChange"] as ToolStripMenuItem;

            //Item 內容
            foreach (string category in indicators.Keys)
            {
                ToolStripMenuItem categoryItem = new ToolStripMenuItem(category);

                foreach (string name in indicators[category].Keys)
                {
                    ToolStripMenuItem indicatorItem = new ToolStripMenuItem(name);
                    indicatorItem.Tag = indicators[category][name];
                    indicatorItem.Click += targetNew_Click;
                    categoryItem.DropDownItems.Add(indicatorItem);
                }

                toolStripMenuNewItems.DropDownItems.Add(categoryItem);
            }


            foreach (string category in indicators.Keys)
            {
                ToolStripMenuItem categoryItem = new ToolStripMenuItem(category);

                foreach (string name in indicators[category].Keys)
                {
                    ToolStripMenuItem indicatorItem = new ToolStripMenuItem(name);
                    indicatorItem.Tag = indicators[category][name];
                    indicatorItem.Click += targetChange_Click;
                    categoryItem.DropDownItems.Add(indicatorItem);
                }

                toolStripMenuChangeItems.DropDownItems.Add(categoryItem);
            }
        }

        //指標新增選項
        private void targetNew_Click(object sender, EventArgs e)
        {
            // At most three panes are allowed here.
            if (workChart.ChartAreas.Count >= 3)
            {
                MessageBox.Show("目前最多只能有3個指標,再多畫面會亂掉");
                return;
            }

            Indicator indicator =
                ((ToolStripMenuItem)sender).Tag as Indicator;

            if (indicator != null)
            {
                object instance = Activator.CreateInstance(
                    Type.GetType(indicator.TypeName));

                //類型轉換
                Actor actor = instance as Actor;
                if (instance == null)
                    return;

                // The new area's name follows the current count, or the next number no area has
                // taken when a pane above it was removed.
                int rowNumber = workChart.ChartAreas.Count;
                while (workChart.ChartAreas.FindByName(string.Format("ChartArea{0}", rowNumber)) != null)
                    rowNumber++;

                string chartAreaName = string.Format("ChartArea{0}", rowNumber);
                string titleName = string.Format("Title{0}", rowNumber);

                ChartArea chartArea = getChartArea(chartAreaName, (rowNumber == 0));
                workChart.ChartAreas.Add(chartArea);

                Title title = getTitle(titleName, chartAreaName);
                workChart.Titles.Add(title);

                // The new actor goes at the end, matching the new area's place at the end of
                // ChartAreas.
                actorList.Add(actor);
                actor.Initialize(this, chartAreaName);
                actor.Perform();
                
                // Only the new pane gets axis limits here; the other panes keep theirs.
                setChartAreasDistance(chartAreaName);
            }
        }

        //指標變更選項
        private void targetChange_Click(object sender, EventArgs e)
        {
            Indicator indicator =
                ((ToolStripMenuItem)sender).Tag as Indicator;

            if (indicator != null)
            {
                object instance = Activator.CreateInstance(
                    Type.GetType(indicator.TypeName));

                Actor actor = instance as Actor;

                if (instance == null) return;

                Point point = workChart.PointToClient(new Point(menuLocationX,
                    menuLocationY));
                HitTestResult htr = workChart.HitTest(point.X, point.Y);

                if (htr.ChartArea != null)
                {
                    // As in the drag-and-drop handler, the pane's actor is the one keyed by the
                    // area's name.
                    Int32 rowNumber = actorList.IndexOf(getActor(htr.ChartArea.Name));

                    actorList[rowNumber] = actor;
                    SeriesRemove(htr.ChartArea.Name);
                    chartAreaDistance.Remove(htr.ChartArea.Name);
                    actor.Initialize(this, htr.ChartArea.Name);
                    actor.Perform();
                    
                    setChartAreasDistance(htr.ChartArea.Name);
                }
            }
        }

        private void contextMenuStrip_LocationChanged(object sender, EventArgs e)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            // Stores the menu's screen position when it opens, for the menu handlers to hit test
            // later.
            menuLocationX = menu.Bounds.X;
            menuLocationY = menu.Bounds.Y;
        }

        private void workChart_MouseUp(object sender, MouseEventArgs e)
        {
            // Items are enabled on right-button release, before the context menu shows for that
            // click.
            if (e.Button == MouseButtons.Right)
            {
                HitTestResult htr = workChart.HitTest(e.X, e.Y);
                if (htr.ChartArea != null)
                {
                    // The price pane can only be set up, not removed or changed; outside any pane,
                    // all three items are disabled.
                    if (htr.ChartArea.Name == "ChartArea0")
                    {
                        contextMenuStrip.Items["toolStripMenuItemChartAreaRemove"].Enabled = false;
                        contextMenuStrip.Items["toolStripMenuItemChartAreaSetting"].Enabled = true;
                        contextMenuStrip.Items["toolStripMenuItemChartAreaChange"].Enabled = false;
                    }
                    else
                    {
                        contextMenuStrip.Items["toolStripMenuItemChartAreaRemove"].Enabled = true;
                        contextMenuStrip.Items["toolStripMenuItemChartAreaSetting"].Enabled = true;
                        contextMenuStrip.Items["toolStripMenuItemChartAreaChange"].Enabled = true;
                    }
                }
                else
                {
                    contextMenuStrip.Items["toolStripMenuItemChartAreaRemove"].Enabled = false;
                    contextMenuStrip.Items["toolStripMenuItemChartAreaSetting"].Enabled = false;
                    contextMenuStrip.Items["toolStripMenuItemChartAreaChange"].Enabled = false;
                }
            }
        }
        #endregion

        #region 元件設計工具產生的程式碼

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataVisualization.Charting.Chart workChart;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChartAreaSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChartAreaNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChartAreaChange;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChartAreaRemove;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.workChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemChartAreaNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChartAreaSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChartAreaChange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChartAreaRemove = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.workChart)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // workChart
            // 
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.IsMarginVisible = false;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Empty;
            chartArea1.AxisY2.MajorTickMark.Enabled = false;
            chartArea1.IsSameFontSizeForAllAxes = true;
            chartArea1.Name = "ChartArea0";
            this.workChart.ChartAreas.Add(chartArea1);
            this.workChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workChart.Location = new System.Drawing.Point(0, 0);
            this.workChart.Margin = new System.Windows.Forms.Padding(0);
            this.workChart.Name = "workChart";
            series1.ChartArea = "ChartArea0";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Candlestick;
            series1.Name = "Series0";
            series1.YValuesPerPoint = 4;
            this.workChart.Series.Add(series1);
            this.workChart.Size = new System.Drawing.Size(577, 295);
            this.workChart.TabIndex = 0;
            title1.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            title1.DockedToChartArea = "ChartArea0";
            title1.Name = "Title0";
            title1.Text = "---";
            this.workChart.Titles.Add(title1);
            this.workChart.SizeChanged += new System.EventHandler(this.workChart_SizeChanged);
            this.workChart.Paint += new System.Windows.Forms.PaintEventHandler(this.workChart_Paint);
            this.workChart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.workChart_MouseDoubleClick);
            this.workChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.workChart_MouseMove);
            this.workChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.workChart_MouseUp);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemChartAreaNew,
            this.toolStripMenuItemChartAreaSetting,
            this.toolStripMenuItemChartAreaChange,
            this.toolStripMenuItemChartAreaRemove});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(153, 114);
            this.contextMenuStrip.LocationChanged += new System.EventHandler(this.contextMenuStrip_LocationChanged);
            // 
            // toolStripMenuItemChartAreaNew
            // 
            this.toolStripMenuItemChartAreaNew.Name = "toolStripMenuItemChartAreaNew";
            this.toolStripMenuItemChartAreaNew.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChartAreaNew.Text = "新增指標";
            // 
            // toolStripMenuItemChartAreaSetting
            // 
            this.toolStripMenuItemChartAreaSetting.Name = "toolStripMenuItemChartAreaSetting";
            this.toolStripMenuItemChartAreaSetting.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChartAreaSetting.Text = "設定指標";
            this.toolStripMenuItemChartAreaSetting.Click += new System.EventHandler(this.toolStripMenuItemChartAreaSetting_Click);
            // 
            // toolStripMenuItemChartAreaChange
            // 
            this.toolStripMenuItemChartAreaChange.Name = "toolStripMenuItemChartAreaChange";
            this.toolStripMenuItemChartAreaChange.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChartAreaChange.Text = "更換指標";
            // 
            // toolStripMenuItemChartAreaRemove
            // 
            this.toolStripMenuItemChartAreaRemove.Name = "toolStripMenuItemChartAreaRemove";
            this.toolStripMenuItemChartAreaRemove.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChartAreaRemove.Text = "移除指標";
            this.toolStripMenuItemChartAreaRemove.Click += new System.EventHandler(this.toolStripMenuItemChartAreaRemove_Click);
            // 
            // Chart
            // 
            this.Controls.Add(this.workChart);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Chart";
            this.Size = new System.Drawing.Size(577, 295);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Chart_DragDrop);
            ((System.ComponentModel.ISupportInitialize)(this.workChart)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
