/*
 * Shows a hedging panel with a futures grid and an options grid. Each row works out how many
 * contracts offset a portfolio, using beta and market value from the owner form's analysis control
 * and a hedge ratio set by the user. Picking a month rebuilds the future rows and their quote
 * subscriptions and starts two background workers: one retries building the option rows on the UI
 * thread until the index future has a price, and one fetches open positions into each row's
 * Inventory. The option rows are the calls or puts, chosen by hedge direction, at the five strikes
 * nearest the index future price. Quote and action signals repaint the grids, and clicking a price
 * or amount cell builds an IOC order that is queued to the main form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using YES.Data;
using YES.Flow;
using YES.Trade;
using Quartet.Cores.Helper;
using Obbera.Helper;

namespace YES.Modules.FASTWIN.Controls
{
    /// <summary>
    /// Holds the month, direction and ratio that the nested row items read back on every paint. A
    /// ratio change therefore needs only a repaint of the grids, while a month or direction change
    /// also changes which option rows exist.
    /// </summary>
    public class BetaHedge : BaseControl
    {
        /// <summary>
        /// The direction sets the sign of the future hedge amount, negative for Bear. When option
        /// rows are built it picks calls for Bull and puts for Bear. It does not change the sign of
        /// option amounts.
        /// </summary>
        public enum EnumHedgeDirection
        { Bull = 0, Bear = 1 }

        //***成員宣告區
        private int _hedgeRatio = 100;
        /// <summary>
        /// Bound as the grid's data source, so row r of c1Future, below the header at row 0, is
        /// futureList[r - 1]. The inventory worker locks it while it writes positions from its own
        /// thread.
        /// </summary>
        private BindingList<HedgeFutureItem> futureList;
        /// <summary>
        /// Bound and locked the same way as futureList, and filled only with options that pass the
        /// month, type and strike filter in initoptionList.
        /// </summary>
        private BindingList<HedgeOptionItem> optionList;
        /// <summary>
        /// Background colours shared by the direction panels and the call/put label, so the label
        /// matches the panel of the chosen direction.
        /// </summary>
        private Color color_Bull = Color.FromArgb(255, 192, 192);
        private Color color_Bear = Color.FromArgb(192, 192, 255);
        /// <summary>
        /// Starts as Bull, the enum's zero value, until BetaHedge_Load sets Bear to match the radio
        /// button the designer checks.
        /// </summary>
        private EnumHedgeDirection _hedgeDirection;
        /// <summary>
        /// Set by initfutureList to the IDX_T future for the chosen month. Option rows read its
        /// price and point value, and initoptionList waits until it has a price. A month with no
        /// such future keeps the previous value.
        /// </summary>
        private SECFuture _underlyingIndexSEC = null;
        /// <summary>
        /// While false, the option worker keeps calling initoptionList. initoptionList sets it true
        /// once the list is built, which ends the worker's loop.
        /// </summary>
        private bool initOption = false;

        /// <summary>
        /// Supplies two things: the BetaAnalysis control whose Beta and MarketValue drive every
        /// hedge amount, and the order bar whose account data is used for position queries and
        /// orders. It is set only by the constructor that takes an owner.
        /// </summary>
        private readonly FormHedge parentOwner;
        /// <summary>
        /// Used as sets of symbols, with key and value the same, for quick membership tests in the
        /// quote handler and in GetInventory_F. Each is cleared and refilled together with its
        /// matching list.
        /// </summary>
        private Dictionary<String, String> futureSymbolDic;
        private Dictionary<String, String> optionSymbolDic;

        private IContainer components = null;
        private Panel panelTop;
        private Panel panelButtom;
        private C1.Win.C1FlexGrid.C1FlexGrid c1Future;
        private Label labelCallPut;
        private C1.Win.C1FlexGrid.C1FlexGrid c1Option;
        /// <summary>
        /// Loops on a worker thread while initOption is false and reports progress once a second,
        /// so the option list is rebuilt on the UI thread.
        /// </summary>
        private BackgroundWorker bgWorkerInitOptionList;
        private Panel panel1;
        private Label labelDate;
        private ComboBox cbxMonth;
        private Label label6;
        private VScrollBar vScrollBarHedgeRatio;
        private TextBox textBoxHedgeRatio;
        private Label label1;
        private Panel panelBull;
        private RadioButton radioButtonBullHedge;
        private Panel panelBear;
        private RadioButton radioButtonBearHedge;
        private Button buttonRefreshInv;
        /// <summary>
        /// Fetches positions on a worker thread. Its progress and completion handlers disable and
        /// re-enable the refresh button around the call.
        /// </summary>
        private BackgroundWorker bgWorkerGetInventory;
        //***成員宣告結束


        //***屬性宣告區
        public int HedgeRatio
        {
            // Read by both row item types each time a hedge amount is computed, as a percentage:
            // 100 means the full beta-weighted amount, 50 means half.
            get { return _hedgeRatio; }
            set { _hedgeRatio = value; }
        }

        public SECFuture UnderlyingIndexSEC
        {
            get { return _underlyingIndexSEC; }
            set { _underlyingIndexSEC = value; }
        }

        public EnumHedgeDirection HedgeDirection
        {
            get { return _hedgeDirection; }
            set { _hedgeDirection = value; }
        }
        //***屬性宣告結束


        //***建構式宣告區
        public BetaHedge()
        {
        }

        /// <summary>
        /// The lists and dictionaries must exist before initcbxMonth runs. Setting SelectedIndex
        /// there raises cbxMonth_SelectedIndexChanged, which fills them, reads parentOwner and
        /// starts both workers before the control has loaded.
        /// </summary>
        public BetaHedge(FormHedge Owner)
        {
            parentOwner = Owner;
            InitializeComponent();
            futureList = new BindingList<HedgeFutureItem>();
            optionList = new BindingList<HedgeOptionItem>();
            futureSymbolDic = new Dictionary<string, string>();
            optionSymbolDic = new Dictionary<string, string>();
            initcbxMonth();
        }
        //***建構式宣告結束


        //***表單事件宣告區
        private void BetaHedge_Load(object sender, EventArgs e)
        {
            // Binding here picks up the future rows already added during construction, since the
            // grid reads the BindingList directly.
            initc1Future();
            initc1Option();
            textBoxHedgeRatio.Text = "100";
            labelCallPut.Text = "賣  權";
            labelCallPut.BackColor = color_Bear;
            _hedgeDirection = EnumHedgeDirection.Bear;
            panelBull.BackColor = color_Bull;
            panelBear.BackColor = color_Bear;
            // Starts the option worker only if the month selection during construction has not
            // already left it running. A running worker sees initOption false and keeps trying.
            if (!bgWorkerInitOptionList.IsBusy)
            {
                bgWorkerInitOptionList.RunWorkerAsync();
            }
        }

        private void textBoxHedgeRatio_Leave(object sender, EventArgs e)
        {
            // Also called with null arguments from the KeyPress handler, so it must not use sender
            // or e.
            textBoxHedgeRatio.Text = textBoxHedgeRatio.Text.Trim();
            char[] characters = textBoxHedgeRatio.Text.ToCharArray();
            // Empty text, or digits past the range of an int, are refused as well.
            if (characters.Length == 0 || !int.TryParse(textBoxHedgeRatio.Text, out _))
            {
                MessageBox.Show("避險比率不是正確值", "提示訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxHedgeRatio.Focus();
                return;
            }
            // Rejects any non-digit, which also refuses signs such as "+5" or "-5" that
            // int.TryParse accepts, so the ratio is never negative. Example: " 050 " trims to
            // "050" and becomes 50.
            foreach (char character in characters)
            {
                if (character < '0' || character > '9')
                {
                    MessageBox.Show("避險比率不是正確值", "提示訊息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    textBoxHedgeRatio.Focus();
                    return;
                }
            }
            _hedgeRatio = int.Parse(textBoxHedgeRatio.Text);
            // Hedge amounts are computed in the row getters, so repainting both grids is enough to
            // show values for the new ratio.
            c1Future.Invalidate();
            c1Option.Invalidate();
        }

        //修改Enter事件為KeyPress，否則UI在點選其他物件時會造成連續執行
        private void textBoxHedgeRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter runs the validation; other keys reach the text box unchanged.
            if (e.KeyChar == (char)Keys.Enter)
                textBoxHedgeRatio_Leave(null, null);
        }

        private void c1Future_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
                // Row 0 is the header, so it never gets the hand cursor. The hand marks the same
                // five columns that c1Future_Click turns into orders, and only when the cell has
                // text.
                if (grid.MouseRow > 0 && grid.MouseCol >= 0)
                {
                    if (grid.Cols[grid.MouseCol].Name == "BidPrice" ||
                        grid.Cols[grid.MouseCol].Name == "AskPrice" ||
                        grid.Cols[grid.MouseCol].Name == "Price" ||
                        grid.Cols[grid.MouseCol].Name == "HedgeAmount" ||
                        grid.Cols[grid.MouseCol].Name == "NeedHedgeAmount")
                    {
                        // A null cell value throws here, and the empty catch then leaves the
                        // cursor as it was.
                        if (grid[grid.MouseRow, grid.MouseCol].ToString().Length > 0)
                        {
                            grid.Cursor = Cursors.Hand;
                            return;
                        }
                    }
                }
                grid.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets the cursor so a hand set by MouseMove does not stay after the pointer leaves the
        /// grid.
        /// </summary>
        private void c1Future_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                (sender as C1.Win.C1FlexGrid.C1FlexGrid).Cursor = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }

        private void c1Option_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                (sender as C1.Win.C1FlexGrid.C1FlexGrid).Cursor = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }

        private void c1Option_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
                // Same rules as c1Future_MouseMove, matching the columns that c1Option_Click acts
                // on.
                if (grid.MouseRow > 0 && grid.MouseCol >= 0)
                {
                    if (grid.Cols[grid.MouseCol].Name == "BidPrice" ||
                        grid.Cols[grid.MouseCol].Name == "AskPrice" ||
                        grid.Cols[grid.MouseCol].Name == "Price" ||
                        grid.Cols[grid.MouseCol].Name == "HedgeAmount" ||
                        grid.Cols[grid.MouseCol].Name == "NeedHedgeAmount")
                    {
                        if (grid[grid.MouseRow, grid.MouseCol].ToString().Length > 0)
                        {
                            grid.Cursor = Cursors.Hand;
                            return;
                        }
                    }
                }
                grid.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }

        private void radioButtonBearHedge_Click(object sender, EventArgs e)
        {
            // Both buttons are set by hand because each radio button sits in its own panel, so
            // Windows Forms treats them as separate groups and would not uncheck the other.
            radioButtonBearHedge.Checked = true;
            radioButtonBullHedge.Checked = false;
            resetData();
        }

        private void radioButtonBullHedge_Click(object sender, EventArgs e)
        {
            radioButtonBearHedge.Checked = false;
            radioButtonBullHedge.Checked = true;
            resetData();
        }

        private void resetData()
        {
            // Reads the radio buttons, not _hedgeDirection, so both click handlers set Checked
            // before calling here.
            if (radioButtonBearHedge.Checked)
            {
                labelCallPut.Text = "賣  權";
                labelCallPut.BackColor = color_Bear;
                _hedgeDirection = EnumHedgeDirection.Bear;
            }
            else
            {
                labelCallPut.Text = "買  權";
                labelCallPut.BackColor = color_Bull;
                _hedgeDirection = EnumHedgeDirection.Bull;
            }
            // Future amounts only change sign with the direction, so a repaint is enough for them.
            // Option rows must be rebuilt because the direction chooses calls or puts.
            c1Future.Invalidate();
            // Clearing the flag makes a worker that is already looping rebuild on its next tick,
            // and makes a new run loop at least once.
            initOption = false;
            if (!bgWorkerInitOptionList.IsBusy)
            {
                bgWorkerInitOptionList.RunWorkerAsync();
            }
        }

        private void buttonRefreshInv_Click(object sender, EventArgs e)
        {
            // Clicks while a fetch is running are dropped, not queued. The button is also disabled
            // during the fetch.
            if (!bgWorkerGetInventory.IsBusy)
            {
                bgWorkerGetInventory.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the inventory worker's thread. It writes only the Inventory of rows that already
        /// exist and skips positions for other contracts. The grids are repainted afterwards by
        /// RunWorkerCompleted.
        /// </summary>
        private void GetInventory_F(string UID, string Broker, string Account, string Password)
        {
            Obbera.Server.RB4.R_GetPosition_F result = new Obbera.Server.RB4.R_GetPosition_F();
            // An exception from the remote call is only traced; the checks below then decide
            // whether anything is applied.
            try
            {
                result = RemoteService.Trade.A_GetPosition_F(Quartet.Cores.Muse.Conductor.Setup.Pack,
                                                             UID, Broker, Account, Password);
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp);
            }
            if (result != null && result.Items != null)
            {
                // Only a reply whose ResultID is exactly "00000" is applied. Any other reply
                // leaves in place the inventories that DoWork zeroed beforehand.
                if (result.ResultID == "00000")
                {
                    for (int i = 0; i < result.Items.Length; i++)
                    {
                        // Items with Mode "M1" are looked up as futures by commodity and month.
                        // Every other item is looked up as an option by commodity, strike, month
                        // and the CP flag, where "C" means call and anything else means put.
                        if (result.Items[i].Mode == "M1")
                        {
                            SECFuture futureData = SECFuture.GetFuture(result.Items[i].Commodity.Trim(), result.Items[i].Month);
                            if (futureData != null)
                            {
                                // The dictionary test skips positions for unlisted contracts
                                // before the lock is taken and the list scanned.
                                if (futureSymbolDic.ContainsKey(futureData.Symbol))
                                {
                                    lock (futureList)
                                    {
                                        foreach (HedgeFutureItem hedgeItem in futureList)
                                        {
                                            if (hedgeItem.Owner.Symbol == futureData.Symbol)
                                            {
                                                // Net position is buy lots minus sell lots:
                                                // NetLotsBuy "5" and NetLotSell "2" give 3, and "0"
                                                // and "4" give -4. A non-numeric string throws,
                                                // which ends the worker's run and passes the error
                                                // to RunWorkerCompleted.
                                                hedgeItem.Inventory = Convert.ToInt32(result.Items[i].NetLotsBuy.Trim()) - Convert.ToInt32(result.Items[i].NetLotSell.Trim());
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                            {
                                // StrikePrice is parsed with double.Parse under the current
                                // culture, and a non-numeric value throws.
                                SECOption optionData = SECOption.GetOption(result.Items[i].Commodity.Trim(),
                                                                           double.Parse(result.Items[i].StrikePrice),
                                                                           result.Items[i].Month,
                                                                           (result.Items[i].CP == "C" ? OptionType.Call : OptionType.Put));
                                if (optionData != null)
                                {
                                    if (optionSymbolDic.ContainsKey(optionData.Symbol))
                                    {
                                        lock (optionList)
                                        {
                                            foreach (HedgeOptionItem hedgeItem in optionList)
                                            {
                                                if (hedgeItem.Owner.Symbol == optionData.Symbol)
                                                {
                                                    hedgeItem.Inventory = Convert.ToInt32(result.Items[i].NetLotsBuy.Trim()) - Convert.ToInt32(result.Items[i].NetLotSell.Trim());
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                    }
                }
            }
        }
        //***表單事件宣告結束


        //***函数事件宣告區
        private void initcbxMonth()
        {
            // Lists only the first two contracts returned for TXF, formatted by Strings.ToY_M.
            // initfutureList later uses the combo index to pick the future, and initoptionList
            // uses the combo text to filter options.
            cbxMonth.Items.Clear();
            int count = 0;
            foreach (string contract in SECFuture.ContractList("TXF", true))
            {
                cbxMonth.Items.Add(Strings.ToY_M(contract));
                // The pre-increment stops the loop right after the second item is added.
                if (++count >= 2) break;
            }
            // Selecting index 0 raises SelectedIndexChanged, which builds the future list. With no
            // contracts nothing is selected and the grids stay empty.
            if (cbxMonth.Items.Count > 0)
                cbxMonth.SelectedIndex = 0;
        }

        private void cbxMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The future list is rebuilt first, so the inventory fetch and the option build both
            // see the new month's future and the updated _underlyingIndexSEC.
            initfutureList();
            if (!bgWorkerGetInventory.IsBusy)
            {
                bgWorkerGetInventory.RunWorkerAsync();
            }
            initOption = false;
            if (!bgWorkerInitOptionList.IsBusy)
            {
                bgWorkerInitOptionList.RunWorkerAsync();
            }
        }

        private void initfutureList()
        {
            // Quote subscriptions for the old rows are dropped before the list is cleared, so a
            // month change does not leave them subscribed.
            if (futureList.Count != 0)
            {
                foreach (HedgeFutureItem hedgeItem in futureList)
                {
                    YES.Data.Subscriber.Unsubscribe(hedgeItem.Owner, DataType.Quote, this, false);
                }
            }

            // Combo index 0 or 1 maps to followee number 1 or 2 in GetFollowee, which is why 1 is
            // added below.
            int month = cbxMonth.SelectedIndex;
            futureList.Clear();
            futureSymbolDic.Clear();

            if (month >= 0)
            {
                SECFuture taiexFuture = SECFollowFuture.GetFollowee(GroupType.IDX_T, month + 1);
                SECFuture miniTaiexFuture = SECFollowFuture.GetFollowee(GroupType.IDX_T2, month + 1);

                // Only the IDX_T future becomes the underlying that option rows use. The IDX_T2
                // future gets a row of its own but is not used as the underlying.
                if (taiexFuture != null)
                {
                    YES.Data.Subscriber.Subscribe(taiexFuture, DataType.Quote, this);
                    _underlyingIndexSEC = taiexFuture;
                    futureList.Add(new HedgeFutureItem(taiexFuture, parentOwner.GetBetaAnalysisControl(), this));
                    futureSymbolDic.Add(taiexFuture.Symbol, taiexFuture.Symbol);
                }

                if (miniTaiexFuture != null)
                {
                    YES.Data.Subscriber.Subscribe(miniTaiexFuture, DataType.Quote, this);
                    futureList.Add(new HedgeFutureItem(miniTaiexFuture, parentOwner.GetBetaAnalysisControl(), this));
                    futureSymbolDic.Add(miniTaiexFuture.Symbol, miniTaiexFuture.Symbol);
                }

                if (taiexFuture != null)
                {
                // Time left is clamped at 0. Above one day it is shown in days, so 3.6 days shows
                // 4. Above 0.05 day (72 minutes) it is shown in hours with one decimal, so 0.5 day
                // shows 12.0. Otherwise it is shown in minutes rounded up, so 0.03 day, which is
                // 43.2 minutes, shows 44.
                double daysLeft = Math.Max(0, (taiexFuture.Expire - Watch.Time).TotalDays);
                if (daysLeft > 1)
                {
                    labelDate.Text = Strings.Format("到期時間: {0:0} 天", daysLeft);
                }
                else if (daysLeft > 0.05)
                {
                    labelDate.Text = Strings.Format("到期時間: {0:0.0} 時", daysLeft * 24);
                }
                else
                {
                    labelDate.Text = Strings.Format("到期時間: {0:0} 分", Math.Ceiling(daysLeft * 24 * 60));
                }
                }
            }
        }

        /// <summary>
        /// Picks the five strikes centred on the strike nearest to the given price, keyed by strike
        /// so callers can test membership. Near either end of the list the strikes past it are
        /// left out, and an empty array gives an empty result.
        /// </summary>
        private Dictionary<double, double> getBestFiveStrikePrice(double price, double[] priceArray)
        {
            //从包含当前价格的数组中以当前价格为中心取5个值
            Dictionary<double, double> result = new Dictionary<double, double>();
            // Ties keep the earlier index because the test is strict: price 19950 between strikes
            // 19900 and 20000 picks 19900. Example: with strikes 19800 to 20300 in steps of 100
            // and price 20040, the nearest is 20000 at index 2, so indices 0 to 4 give 19800
            // through 20200.
            double nearestDistance = double.MaxValue;
            int nearest = 0;
            for (int i = 0; i < priceArray.Length; i++)
            {
                if (Math.Abs(priceArray[i] - price) < nearestDistance)
                {
                    nearestDistance = Math.Abs(priceArray[i] - price);
                    nearest = i;
                }
            }

            for (int i = Math.Max(0, nearest - 2); i <= Math.Min(priceArray.Length - 1, nearest + 2); i++)
            {
                // The array must hold distinct strikes, since Dictionary.Add throws on a repeated
                // key.
                result.Add(priceArray[i], priceArray[i]);
            }
            return result;
        }

        private void initoptionList()
        {
            if (optionList.Count != 0)
            {
                foreach (HedgeOptionItem hedgeItem in optionList)
                {
                    // Drops the old option subscriptions, as initfutureList does for futures,
                    // before the rows are rebuilt.
                    YES.Data.Subscriber.Unsubscribe(hedgeItem.Owner, DataType.Quote, this, false);
                }
            }

            //initoptionList()在第一次執行時
            //可能會因為_underlyingIndexSEC還沒抓到，而得不到吻合的選選權清單
            //此時會需要在再一次的執行到initoptionList()
            optionList.Clear();
            optionSymbolDic.Clear();

            // An early return leaves initOption false. The background worker then has this
            // method run again one second later, until the index future has a price.
            if (_underlyingIndexSEC == null || double.IsNaN(_underlyingIndexSEC.Price))
            {
                return;
            }

            if (cbxMonth.SelectedIndex >= 0)
            {
                SortedList symbolSortedList = MarketData.Instance.GetListOld(MarketType.Option, GroupType.STD_TXO);
                // An empty option list returns with initOption still false, so the worker tries
                // again a second later.
                if (symbolSortedList.Count == 0) return;

                // The combo text with its slashes removed selects the month for PriceList. The
                // five strikes around the index future price become the set each option must
                // belong to.
                double[] priceArray = SECOption.PriceList("TXO", cbxMonth.SelectedItem.ToString().Replace("/", ""));
                Dictionary<double, double> priceWatchList = getBestFiveStrikePrice(_underlyingIndexSEC.Price, priceArray);
                // Reads the radio button directly, so the option type always matches the button
                // the user last clicked.
                OptionType wantOptionType = radioButtonBullHedge.Checked ? OptionType.Call : OptionType.Put;

                // The sorted list is walked from its end, so rows are added in the reverse of its
                // order.
                for (int i = symbolSortedList.Count - 1; i >= 0; i--)
                {
                    SECOption optionData = symbolSortedList.GetByIndex(i) as SECOption;
                    // An option is kept only when three things hold: its contract month formats to
                    // the same text as the combo item, its type matches the direction, and its
                    // strike is in the five-strike set.
                    if ((cbxMonth.SelectedItem.ToString() == Strings.ToY_M(optionData.Contract)) &&
                        (optionData.OptionType == wantOptionType) &&
                        (priceWatchList.ContainsKey(optionData.ExecutePrice)))
                    {
                        YES.Data.Subscriber.Subscribe(optionData, DataType.Quote, this);
                        optionList.Add(new HedgeOptionItem(optionData, parentOwner.GetBetaAnalysisControl(), this));
                        optionSymbolDic.Add(optionData.Symbol, optionData.Symbol);
                    }
                }
            }
            // Also reached when no month is selected, which ends the worker's loop with an empty
            // option list.
            initOption = true;
        }

        private void initc1Future()
        {
            // After rebinding, the caption method moves the named columns into a fixed order, and
            // the numeric indexes styled below depend on that order.
            c1Future.Clear();
            c1Future.DataSource = futureList;
            setc1FutureCaption(c1Future);
            c1Future.Cols[1].Style = c1Future.Styles["CustomPrice"];
            c1Future.Cols[2].Style = c1Future.Styles["CustomPrice"];
            c1Future.Cols[3].Style = c1Future.Styles["CustomPrice"];
            c1Future.Cols[4].Style = c1Future.Styles["CustomValue"];
            c1Future.Cols[5].Style = c1Future.Styles["CustomValue"];
            c1Future.Cols[6].Style = c1Future.Styles["CustomValue"];
            c1Future.Cols[7].Style = c1Future.Styles["CustomValue"];
            c1Future.Rows[0].Style = c1Future.Styles["CustomHeader"];
            // The first column is fixed at 70 pixels and the others share the rest by integer
            // division. With a client width of 478 and eight columns, each gets (478 - 70) / 7 =
            // 58 pixels and the remainder is dropped.
            c1Future.Cols[0].Width = 70;
            for (int i = 1; i < c1Future.Cols.Count; i++)
            {
                c1Future.Cols[i].Width = (c1Future.ClientSize.Width - c1Future.Cols[0].Width) / (c1Future.Cols.Count - 1);
            }
        }

        private void initc1Option()
        {
            // Same layout as initc1Future, applied to the option rows.
            c1Option.Clear();
            c1Option.DataSource = optionList;
            setc1OptionCaption(c1Option);
            c1Option.Cols[1].Style = c1Option.Styles["CustomPrice"];
            c1Option.Cols[2].Style = c1Option.Styles["CustomPrice"];
            c1Option.Cols[3].Style = c1Option.Styles["CustomPrice"];
            c1Option.Cols[4].Style = c1Option.Styles["CustomValue"];
            c1Option.Cols[5].Style = c1Option.Styles["CustomValue"];
            c1Option.Cols[6].Style = c1Option.Styles["CustomValue"];
            c1Option.Cols[7].Style = c1Option.Styles["CustomValue"];
            c1Option.Rows[0].Style = c1Option.Styles["CustomHeader"];
            c1Option.Cols[0].Width = 70;
            for (int i = 1; i < c1Option.Cols.Count; i++)
            {
                c1Option.Cols[i].Width = (c1Option.ClientSize.Width - c1Option.Cols[0].Width) / (c1Option.Cols.Count - 1);
            }
        }

        private void setc1FutureCaption(C1.Win.C1FlexGrid.C1FlexGrid c1Grid)
        {
            // Other code relies on this order. OwnerDrawCell reads Change at 4 and the amounts at
            // 5 to 7, makeOrder reads 5 and 7, and the order-reply and inventory repaints target
            // 5, 6 and 7. Moving a column here means updating those indexes.
            c1Grid.Cols["SymbolName"].Move(0);
            c1Grid.Cols[0].Caption = "商品";
            c1Grid.Cols["BidPrice"].Move(1);
            c1Grid.Cols[1].Caption = "買價";
            c1Grid.Cols["AskPrice"].Move(2);
            c1Grid.Cols[2].Caption = "賣價";
            c1Grid.Cols["Price"].Move(3);
            c1Grid.Cols[3].Caption = "成交價";
            c1Grid.Cols["Change"].Move(4);
            c1Grid.Cols[4].Caption = "漲跌";
            c1Grid.Cols["HedgeAmount"].Move(5);
            c1Grid.Cols[5].Caption = "避險口數";
            c1Grid.Cols["Inventory"].Move(6);
            c1Grid.Cols[6].Caption = "在倉";
            c1Grid.Cols["NeedHedgeAmount"].Move(7);
            c1Grid.Cols[7].Caption = "避險-庫存";
        }

        private void setc1OptionCaption(C1.Win.C1FlexGrid.C1FlexGrid c1Grid)
        {
            // Must keep the same order as setc1FutureCaption, since c1Option_OwnerDrawCell,
            // makeOrder and the repaint code use the same numeric indexes.
            c1Grid.Cols["SymbolName"].Move(0);
            c1Grid.Cols[0].Caption = "商品";
            c1Grid.Cols["BidPrice"].Move(1);
            c1Grid.Cols[1].Caption = "買價";
            c1Grid.Cols["AskPrice"].Move(2);
            c1Grid.Cols[2].Caption = "賣價";
            c1Grid.Cols["Price"].Move(3);
            c1Grid.Cols[3].Caption = "成交價";
            c1Grid.Cols["Change"].Move(4);
            c1Grid.Cols[4].Caption = "漲跌";
            c1Grid.Cols["HedgeAmount"].Move(5);
            c1Grid.Cols[5].Caption = "避險口數";
            c1Grid.Cols["Inventory"].Move(6);
            c1Grid.Cols[6].Caption = "在倉";
            c1Grid.Cols["NeedHedgeAmount"].Move(7);
            c1Grid.Cols[7].Caption = "避險-庫存";
        }

        /// <summary>
        /// The scroll bar is vertical, so the up arrow (SmallDecrement) raises the ratio and the
        /// down arrow lowers it. Home sets 100, End sets 0 and page steps move by 5. Results below
        /// 0 are held at 0. Steps start from the ratio in the box, or from the ratio in force when
        /// the box holds no number.
        /// </summary>
        private void vScrollBarHedgeRatio_Scroll(object sender, ScrollEventArgs e)
        {
            // The scroll bar's own Value is never read; only the event type matters. There is no
            // upper bound, so from 100 the up arrow gives 101. The new ratio applies the next time
            // the grids repaint.
            int hedgeRatio = int.TryParse(textBoxHedgeRatio.Text, out int typed) ? typed : _hedgeRatio;
            switch (e.Type)
            {
                case ScrollEventType.Last:
                    hedgeRatio = 0;
                    break;

                case ScrollEventType.First:
                    hedgeRatio = 100;
                    break;

                case ScrollEventType.SmallDecrement:
                    hedgeRatio += 1;
                    break;

                case ScrollEventType.SmallIncrement:
                    hedgeRatio -= 1;
                    break;

                case ScrollEventType.LargeDecrement:
                    hedgeRatio += 5;
                    break;

                case ScrollEventType.LargeIncrement:
                    hedgeRatio -= 5;
                    break;
                default:
                    break;
            }
            if (hedgeRatio < 0)
            {
                hedgeRatio = 0;
            }
            // The field and the box are both updated, so a later Enter in the box revalidates the
            // same number.
            _hedgeRatio = hedgeRatio;
            textBoxHedgeRatio.Text = hedgeRatio.ToString();
        }

        private void bgWorkerInitOptionList_DoWork(object sender, DoWorkEventArgs e)
        {
            // Retries once a second while initOption is false. Callers reset the flag to false
            // before starting the worker so that a new month or direction forces one rebuild. The
            // list is rebuilt on the UI thread, in ProgressChanged, until the control is disposed.
            while (!initOption && !bgWorkerInitOptionList.CancellationPending)
            {
                // ReportProgress throws unless WorkerReportsProgress is true, which
                // InitializeComponent sets.
                bgWorkerInitOptionList.ReportProgress(0);
                // The one-second sleep is the retry interval. The loop also ends when Dispose
                // calls CancelAsync.
                Thread.Sleep(1000);
            }
        }

        private void bgWorkerInitOptionList_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each tick rebuilds the whole list, unsubscribing and resubscribing, until a build
            // succeeds.
            initoptionList();
        }

        private void c1Future_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Price columns 1 to 3 take their colour from the marker at the start of the Change
            // text in column 4, so a row's prices follow its change. Text with neither marker is
            // drawn black.
            if (e.Col == 1 || e.Col == 2 || e.Col == 3)
            {
                if (e.Row > 0)
                {
                    C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
                    // A null Change cell keeps the default style.
                    if (grid[e.Row, 4] == null)
                    {
                        return;
                    }
                    string change = grid[e.Row, 4].ToString();
                    if (change.StartsWith("▲"))
                    {
                        e.Style.ForeColor = Color.Red;
                        return;
                    }
                    else if (change.StartsWith("▼"))
                    {
                        e.Style.ForeColor = Color.Green;
                        return;
                    }
                    else
                    {
                        e.Style.ForeColor = Color.Black;
                        return;
                    }
                }
            }
            else if (e.Col == 4)
            {
                if (e.Row > 0)
                {
                    if (c1Future[e.Row, e.Col] == null)
                    {
                        return;
                    }
                    string change = c1Future[e.Row, e.Col].ToString();
                    if (change.StartsWith("▲"))
                    {
                        e.Style.ForeColor = Color.Red;
                        return;
                    }
                    else if (change.StartsWith("▼"))
                    {
                        e.Style.ForeColor = Color.Green;
                        return;
                    }
                    else
                    {
                        e.Style.ForeColor = Color.Black;
                        return;
                    }
                }
            }
            else if (e.Col == 5 || e.Col == 6 || e.Col == 7)
            {
                if (e.Row > 0)
                {
                    // Amount columns 5 to 7 are coloured by sign: positive red, negative green,
                    // zero black. Empty cells keep the style. Example: a NeedHedgeAmount of "-2"
                    // draws green.
                    if (c1Future[e.Row, e.Col] == null || String.IsNullOrEmpty(c1Future[e.Row, e.Col].ToString()))
                    {
                        return;
                    }
                    // Column 5 holds the HedgeAmount string and columns 6 and 7 hold ints, so all
                    // three parse as whole numbers.
                    int lots = int.Parse(c1Future[e.Row, e.Col].ToString());
                    if (lots > 0)
                    {
                        e.Style.ForeColor = Color.Red;
                        return;
                    }
                    else if (lots < 0)
                    {
                        e.Style.ForeColor = Color.Green;
                        return;
                    }
                    else
                    {
                        e.Style.ForeColor = Color.Black;
                        return;
                    }
                }
            }
        }

        private void c1Option_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Same colouring rules as c1Future_OwnerDrawCell, applied to the option grid.
            if (e.Col == 1 || e.Col == 2 || e.Col == 3)
            {
                if (e.Row > 0)
                {
                    C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
                    if (grid[e.Row, 4] == null)
                    {
                        return;
                    }
                    string change = grid[e.Row, 4].ToString();
                    if (change.StartsWith("▲"))
                    {
                        e.Style.ForeColor = Color.Red;
                        return;
                    }
                    else if (change.StartsWith("▼"))
                    {
                        e.Style.ForeColor = Color.Green;
                        return;
                    }
                    else
                    {
                        e.Style.ForeColor = Color.Black;
                        return;
                    }
                }
            }
            else if (e.Col == 4)
            {
                if (e.Row > 0)
                {
                    if (c1Option[e.Row, e.Col] == null)
                    {
                        return;
                    }
                    string change = c1Option[e.Row, e.Col].ToString();
                    if (change.StartsWith("▲"))
                    {
                        e.Style.ForeColor = Color.Red;
                        return;
                    }
                    else if (change.StartsWith("▼"))
                    {
                        e.Style.ForeColor = Color.Green;
                        return;
                    }
                    else
                    {
                        e.Style.ForeColor = Color.Black;
                        return;
                    }
                }
            }
            else if (e.Col == 5 || e.Col == 6 || e.Col == 7)
            {
                if (e.Row > 0)
                {
                    if (c1Option[e.Row, e.Col] == null || String.IsNullOrEmpty(c1Option[e.Row, e.Col].ToString()))
                    {
                        return;
                    }
                    int lots = int.Parse(c1Option[e.Row, e.Col].ToString());
                    if (lots > 0)
                    {
                        e.Style.ForeColor = Color.Red;
                        return;
                    }
                    else if (lots < 0)
                    {
                        e.Style.ForeColor = Color.Green;
                        return;
                    }
                    else
                    {
                        e.Style.ForeColor = Color.Black;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Builds an IOC order at an assigned price for the selected row. The clicked column
        /// chooses the quantity and may choose the price, and the quantity's sign chooses buy or
        /// sell. Returns null when the item is not tradable, when both amount cells are null, or
        /// when the quantity is 0.
        /// </summary>
        private OrderListObject makeOrder(SECItem item, C1.Win.C1FlexGrid.C1FlexGrid c1Grid)
        {
            OrderListObject result = null;

            if (item.Tradable)
            {
                BuySell side = BuySell.Buy;
                if ((c1Grid[c1Grid.RowSel, 5] == null) &&
                    (c1Grid[c1Grid.RowSel, 7] == null))
                {
                    return result;
                }

                double orderAmount = 0;
                // Clicking NeedHedgeAmount orders the gap between target and position; any other
                // clickable column orders the full HedgeAmount in column 5. Example: HedgeAmount
                // -3 and Inventory -1 give NeedHedgeAmount -2, so clicking that cell sells 2,
                // while clicking a price cell sells 3.
                if (c1Grid.Cols[c1Grid.ColSel].Name.EndsWith("NeedHedgeAmount"))
                {
                    orderAmount = double.Parse(c1Grid[c1Grid.RowSel, c1Grid.ColSel].ToString());
                }
                else
                {
                    orderAmount = double.Parse(c1Grid[c1Grid.RowSel, 5].ToString());
                }

                if (orderAmount == 0)
                {
                    return result;
                }

                if (orderAmount > 0)
                {
                    side = BuySell.Buy;
                }
                else
                {
                    side = BuySell.Sell;
                }

                // The default price comes from PriceDouble. A click on BidPrice or AskPrice uses
                // that quote instead, unless it is NaN.
                double orderPrice = item.PriceDouble(true, true);
                if (c1Grid.Cols[c1Grid.ColSel].Name.EndsWith("BidPrice") && !double.IsNaN(item.BidPrice))
                {
                    orderPrice = item.BidPrice;
                }
                else if (c1Grid.Cols[c1Grid.ColSel].Name.EndsWith("AskPrice") && !double.IsNaN(item.AskPrice))
                {
                    orderPrice = item.AskPrice;
                }

                if (item is SECFuture)
                {
                    SECFuture futureData = item as SECFuture;
                    // The quantity is sent as its absolute value because side already carries the
                    // sign.
                    result = OrderListObject.Fut_Order(
                        parentOwner.GetOrderBar().GetAccountData(),
                        true,
                        side,
                        futureData.Commodity,
                        futureData.Contract,
                        Math.Abs(orderAmount),
                        PriceFlag.Assign,
                        orderPrice,
                        TradeKind.IOC,
                        Terms.None,
                        null,
                        null);
                }
                else if (item is SECOption)
                {
                    SECOption optionData = item as SECOption;
                    result = OrderListObject.Opt_Order(
                        parentOwner.GetOrderBar().GetAccountData(),
                        true,
                        side,
                        optionData.Commodity,
                        optionData.OrderContract,
                        optionData.OptionType,
                        optionData.ExecutePrice.ToString(),
                        TradeKind.IOC,
                        Terms.None,
                        Math.Abs(orderAmount),
                        PriceFlag.Assign,
                        orderPrice,
                        null
                        );
                }
            }
            return result;
        }

        private void c1Future_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so grid row r maps to futureList[r - 1]; the upper bound keeps
            // that index inside the list.
            if (c1Future.RowSel > 0 && c1Future.RowSel <= futureList.Count)
            {
                if (c1Future.ColSel == c1Future.Cols["BidPrice"].Index ||
                    c1Future.ColSel == c1Future.Cols["AskPrice"].Index ||
                    c1Future.ColSel == c1Future.Cols["Price"].Index ||
                    c1Future.ColSel == c1Future.Cols["HedgeAmount"].Index ||
                    c1Future.ColSel == c1Future.Cols["NeedHedgeAmount"].Index)
                {
                    // Current is set before makeOrder, which receives it as the item to order.
                    Current = futureList[c1Future.RowSel - 1].Owner;
                    OrderListObject orderData = makeOrder(Current, c1Future);
                    if (orderData != null)
                    {
                        // The order is queued for the main form rather than placed here. A null
                        // result queues nothing.
                        SignalControl.QueueAction(ActionSignals.Order, orderData, this.GetFormMain());
                    }
                }
            }
        }

        private void c1Option_Click(object sender, EventArgs e)
        {
            if (c1Option.RowSel > 0 && c1Option.RowSel <= optionList.Count)
            {
                if (c1Option.ColSel == c1Option.Cols["BidPrice"].Index ||
                    c1Option.ColSel == c1Option.Cols["AskPrice"].Index ||
                    c1Option.ColSel == c1Option.Cols["Price"].Index ||
                    c1Option.ColSel == c1Option.Cols["HedgeAmount"].Index ||
                    c1Option.ColSel == c1Option.Cols["NeedHedgeAmount"].Index)
                {
                    Current = optionList[c1Option.RowSel - 1].Owner;
                    OrderListObject orderData = makeOrder(Current, c1Option);
                    if (orderData != null)
                    {
                        SignalControl.QueueAction(ActionSignals.Order, orderData, this.GetFormMain());
                    }
                }
            }
        }

        private void BetaHedge_ActionEvent(ActionSignal e)
        {
            switch (e.Action)
            {
                case ActionSignals.OrderReply:
                    // Repaints the hedge and need columns, 5 and 7, cell by cell for future rows 1
                    // and 2 and option rows 1 to 5, so amounts are redrawn after an order reply.
                    c1Future.Invalidate(1, 5);
                    c1Future.Invalidate(2, 5);
                    c1Future.Invalidate(1, 7);
                    c1Future.Invalidate(2, 7);
                    for (int i = 1; i < 6; i++)
                    {
                        c1Option.Invalidate(i, 5);
                        c1Option.Invalidate(i, 7);
                    }
                    break;

                case ActionSignals.BetaHedgeReload:
                    if (!bgWorkerGetInventory.IsBusy)
                    {
                        bgWorkerGetInventory.RunWorkerAsync();
                    }
                    break;
            }
        }

        private void BetaHedge_QuoteEvent(QuoteSignal e)
        {
            // Futures are checked first. A symbol found in either set repaints the whole grid that
            // holds it.
            if (futureSymbolDic.ContainsKey(e.Source.Symbol))
            {
                c1Future.Invalidate();
                return;
            }

            if (optionSymbolDic.ContainsKey(e.Source.Symbol))
            {
                c1Option.Invalidate();
                return;
            }
        }

        /// <summary>
        /// Every inventory is zeroed first, so any contract missing from the position reply shows 0
        /// rather than a stale count. The locks match the ones GetInventory_F takes while it writes
        /// positions. The controls are changed on the UI thread, in ProgressChanged and
        /// RunWorkerCompleted.
        /// </summary>
        private void bgWorkerGetInventory_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reporting first disables the refresh button on the UI thread before the remote call
            // starts.
            bgWorkerGetInventory.ReportProgress(0);
            lock (futureList)
            {
                foreach (HedgeFutureItem hedgeItem in futureList)
                {
                    hedgeItem.Inventory = 0;
                }
            }

            lock (optionList)
            {
                foreach (HedgeOptionItem hedgeItem in optionList)
                {
                    hedgeItem.Inventory = 0;
                }
            }

            // The account data comes from the owner form's order bar and is read on the worker
            // thread.
            AccountData accountData = parentOwner.GetOrderBar().GetAccountData();
            GetInventory_F(accountData.UID, accountData.Broker, accountData.Account, accountData.Password);
        }

        private void bgWorkerGetInventory_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. The hand cursor stays until RunWorkerCompleted restores the
            // default.
            buttonRefreshInv.Enabled = false;
            this.Cursor = Cursors.Hand;
        }

        private void bgWorkerGetInventory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            buttonRefreshInv.Enabled = true;
            this.Cursor = Cursors.Default;
            try
            {
                // Only the Inventory column, 6, is repainted. The option loop starts at row 0, the
                // header.
                c1Future.Invalidate(1, 6);
                c1Future.Invalidate(2, 6);
                for (int i = 0; i < c1Option.Rows.Count; i++)
                {
                    c1Option.Invalidate(i, 6);
                }
            }
            catch (Exception)
            {
            }
        }

        private void bgWorkerInitOptionList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the option worker's loop ends, so positions are fetched for the option
            // rows just built. If a fetch is already running, no second one is started.
            if (!bgWorkerGetInventory.IsBusy)
            {
                bgWorkerGetInventory.RunWorkerAsync();
            }
        }
        //***函数事件宣告結束


        protected override void Dispose(bool disposing)
        {
            // Unhooks the handlers that InitializeComponent wired, before the base class is
            // disposed.
            this.QuoteEvent -= new QuoteEventDelegate(BetaHedge_QuoteEvent);
            this.ActionEvent -= new ActionEventDelegate(BetaHedge_ActionEvent);
            // CancelAsync sets CancellationPending, which ends the option worker's loop within a
            // second. The inventory worker's DoWork does not check it, so a fetch already running
            // goes to its end.
            if (bgWorkerInitOptionList.WorkerSupportsCancellation)
            {
                bgWorkerInitOptionList.CancelAsync();
            }
            if (bgWorkerGetInventory.WorkerSupportsCancellation)
            {
                bgWorkerGetInventory.CancelAsync();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler, including the cbxMonth
        /// SelectedIndexChanged handler that initcbxMonth triggers, so it must run first. Both
        /// workers are set to report progress, which ReportProgress requires, and to support
        /// cancellation, which Dispose checks.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BetaHedge));
            this.panelTop = new Panel();
            this.panelBear = new Panel();
            this.radioButtonBearHedge = new RadioButton();
            this.panelBull = new Panel();
            this.radioButtonBullHedge = new RadioButton();
            this.panel1 = new Panel();
            this.buttonRefreshInv = new Button();
            this.labelDate = new Label();
            this.cbxMonth = new ComboBox();
            this.label6 = new Label();
            this.vScrollBarHedgeRatio = new VScrollBar();
            this.textBoxHedgeRatio = new TextBox();
            this.label1 = new Label();
            this.panelButtom = new Panel();
            this.c1Option = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.labelCallPut = new Label();
            this.c1Future = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.bgWorkerInitOptionList = new BackgroundWorker();
            this.bgWorkerGetInventory = new BackgroundWorker();
            this.panelTop.SuspendLayout();
            this.panelBear.SuspendLayout();
            this.panelBull.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelButtom.SuspendLayout();
            ((ISupportInitialize)(this.c1Option)).BeginInit();
            ((ISupportInitialize)(this.c1Future)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelTop.BackColor = Color.White;
            this.panelTop.Controls.Add(this.panelBear);
            this.panelTop.Controls.Add(this.panelBull);
            this.panelTop.Controls.Add(this.panel1);
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(478, 63);
            this.panelTop.TabIndex = 13;
            // 
            // panelBear
            // 
            this.panelBear.BackColor = Color.LightBlue;
            this.panelBear.Controls.Add(this.radioButtonBearHedge);
            this.panelBear.Location = new Point(239, 0);
            this.panelBear.Name = "panelBear";
            this.panelBear.Size = new Size(239, 32);
            this.panelBear.TabIndex = 9;
            // 
            // radioButtonBearHedge
            // 
            this.radioButtonBearHedge.AutoSize = true;
            this.radioButtonBearHedge.Checked = true;
            this.radioButtonBearHedge.FlatAppearance.CheckedBackColor = Color.LightSlateGray;
            this.radioButtonBearHedge.FlatAppearance.MouseOverBackColor = Color.LightGray;
            this.radioButtonBearHedge.FlatStyle = FlatStyle.Flat;
            this.radioButtonBearHedge.Font = new Font("新細明體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.radioButtonBearHedge.ForeColor = Color.Black;
            this.radioButtonBearHedge.Location = new Point(47, 6);
            this.radioButtonBearHedge.Name = "radioButtonBearHedge";
            this.radioButtonBearHedge.Size = new Size(147, 20);
            this.radioButtonBearHedge.TabIndex = 10;
            this.radioButtonBearHedge.TabStop = true;
            this.radioButtonBearHedge.Text = "空頭避險(賣期貨)";
            this.radioButtonBearHedge.UseVisualStyleBackColor = true;
            this.radioButtonBearHedge.Click += new EventHandler(this.radioButtonBearHedge_Click);
            // 
            // panelBull
            // 
            this.panelBull.BackColor = Color.LightPink;
            this.panelBull.Controls.Add(this.radioButtonBullHedge);
            this.panelBull.Location = new Point(0, 0);
            this.panelBull.Name = "panelBull";
            this.panelBull.Size = new Size(239, 32);
            this.panelBull.TabIndex = 8;
            // 
            // radioButtonBullHedge
            // 
            this.radioButtonBullHedge.AutoSize = true;
            this.radioButtonBullHedge.FlatAppearance.CheckedBackColor = Color.LightSlateGray;
            this.radioButtonBullHedge.FlatAppearance.MouseOverBackColor = Color.LightGray;
            this.radioButtonBullHedge.FlatStyle = FlatStyle.Flat;
            this.radioButtonBullHedge.Font = new Font("新細明體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            this.radioButtonBullHedge.ForeColor = Color.Black;
            this.radioButtonBullHedge.Location = new Point(45, 6);
            this.radioButtonBullHedge.Name = "radioButtonBullHedge";
            this.radioButtonBullHedge.Size = new Size(147, 20);
            this.radioButtonBullHedge.TabIndex = 7;
            this.radioButtonBullHedge.Text = "多頭避險(買期貨)";
            this.radioButtonBullHedge.TextAlign = ContentAlignment.TopLeft;
            this.radioButtonBullHedge.UseVisualStyleBackColor = true;
            this.radioButtonBullHedge.Click += new EventHandler(this.radioButtonBullHedge_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panel1.BackColor = Color.LightGray;
            this.panel1.Controls.Add(this.buttonRefreshInv);
            this.panel1.Controls.Add(this.labelDate);
            this.panel1.Controls.Add(this.cbxMonth);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.vScrollBarHedgeRatio);
            this.panel1.Controls.Add(this.textBoxHedgeRatio);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(478, 31);
            this.panel1.TabIndex = 7;
            // 
            // buttonRefreshInv
            // 
            this.buttonRefreshInv.BackColor = Color.WhiteSmoke;
            this.buttonRefreshInv.FlatAppearance.MouseOverBackColor = Color.LightBlue;
            this.buttonRefreshInv.FlatStyle = FlatStyle.Flat;
            this.buttonRefreshInv.Location = new Point(408, 5);
            this.buttonRefreshInv.Name = "buttonRefreshInv";
            this.buttonRefreshInv.Size = new Size(67, 22);
            this.buttonRefreshInv.TabIndex = 26;
            this.buttonRefreshInv.Text = "更新庫存";
            this.buttonRefreshInv.TextAlign = ContentAlignment.TopCenter;
            this.buttonRefreshInv.UseVisualStyleBackColor = false;
            this.buttonRefreshInv.Click += new EventHandler(this.buttonRefreshInv_Click);
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new Point(145, 10);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new Size(53, 12);
            this.labelDate.TabIndex = 25;
            this.labelDate.Text = "到期天數";
            // 
            // cbxMonth
            // 
            this.cbxMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMonth.FlatStyle = FlatStyle.Popup;
            this.cbxMonth.FormattingEnabled = true;
            this.cbxMonth.Location = new Point(61, 6);
            this.cbxMonth.Name = "cbxMonth";
            this.cbxMonth.Size = new Size(78, 20);
            this.cbxMonth.TabIndex = 24;
            this.cbxMonth.SelectedIndexChanged += new EventHandler(this.cbxMonth_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = SystemColors.ControlText;
            this.label6.Location = new Point(3, 10);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 23;
            this.label6.Text = "到期月份";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // vScrollBarHedgeRatio
            // 
            this.vScrollBarHedgeRatio.Location = new Point(367, 4);
            this.vScrollBarHedgeRatio.Name = "vScrollBarHedgeRatio";
            this.vScrollBarHedgeRatio.Size = new Size(21, 25);
            this.vScrollBarHedgeRatio.TabIndex = 22;
            this.vScrollBarHedgeRatio.Scroll += new ScrollEventHandler(this.vScrollBarHedgeRatio_Scroll);
            // 
            // textBoxHedgeRatio
            // 
            this.textBoxHedgeRatio.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxHedgeRatio.Location = new Point(329, 6);
            this.textBoxHedgeRatio.Name = "textBoxHedgeRatio";
            this.textBoxHedgeRatio.Size = new Size(35, 22);
            this.textBoxHedgeRatio.TabIndex = 21;
            this.textBoxHedgeRatio.KeyPress += new KeyPressEventHandler(this.textBoxHedgeRatio_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(253, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "避險比率(%)";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelButtom
            // 
            this.panelButtom.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelButtom.BackColor = Color.WhiteSmoke;
            this.panelButtom.Controls.Add(this.c1Option);
            this.panelButtom.Controls.Add(this.labelCallPut);
            this.panelButtom.Controls.Add(this.c1Future);
            this.panelButtom.Location = new Point(0, 64);
            this.panelButtom.Name = "panelButtom";
            this.panelButtom.Size = new Size(478, 203);
            this.panelButtom.TabIndex = 14;
            // 
            // c1Option
            // 
            this.c1Option.AllowEditing = false;
            this.c1Option.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.c1Option.BackColor = Color.White;
            this.c1Option.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.c1Option.ColumnInfo = "10,0,0,0,0,95,Columns:";
            this.c1Option.DrawMode = DrawModeEnum.OwnerDraw;
            this.c1Option.HighLight = HighLightEnum.WithFocus;
            this.c1Option.Location = new Point(0, 89);
            this.c1Option.Name = "c1Option";
            this.c1Option.Rows.DefaultSize = 19;
            this.c1Option.ScrollBars = ScrollBars.None;
            this.c1Option.SelectionMode = SelectionModeEnum.Cell;
            this.c1Option.Size = new Size(478, 114);
            this.c1Option.StyleInfo = resources.GetString("c1Option.StyleInfo");
            this.c1Option.TabIndex = 18;
            this.c1Option.OwnerDrawCell += new OwnerDrawCellEventHandler(this.c1Option_OwnerDrawCell);
            this.c1Option.Click += new EventHandler(this.c1Option_Click);
            this.c1Option.MouseLeave += new EventHandler(this.c1Option_MouseLeave);
            this.c1Option.MouseMove += new MouseEventHandler(this.c1Option_MouseMove);
            // 
            // labelCallPut
            // 
            this.labelCallPut.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.labelCallPut.BackColor = Color.LightPink;
            this.labelCallPut.ForeColor = SystemColors.ControlText;
            this.labelCallPut.Location = new Point(0, 58);
            this.labelCallPut.Name = "labelCallPut";
            this.labelCallPut.Size = new Size(478, 29);
            this.labelCallPut.TabIndex = 17;
            this.labelCallPut.Text = "買 權";
            this.labelCallPut.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // c1Future
            // 
            this.c1Future.AllowDragging = AllowDraggingEnum.None;
            this.c1Future.AllowEditing = false;
            this.c1Future.AllowResizing = AllowResizingEnum.None;
            this.c1Future.AllowSorting = AllowSortingEnum.None;
            this.c1Future.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.c1Future.BackColor = Color.White;
            this.c1Future.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.c1Future.ColumnInfo = "10,0,0,0,0,95,Columns:";
            this.c1Future.DrawMode = DrawModeEnum.OwnerDraw;
            this.c1Future.HighLight = HighLightEnum.WithFocus;
            this.c1Future.KeyActionEnter = KeyActionEnum.None;
            this.c1Future.Location = new Point(0, 0);
            this.c1Future.Name = "c1Future";
            this.c1Future.Rows.DefaultSize = 19;
            this.c1Future.ScrollBars = ScrollBars.None;
            this.c1Future.SelectionMode = SelectionModeEnum.Cell;
            this.c1Future.ShowSortPosition = ShowSortPositionEnum.None;
            this.c1Future.Size = new Size(478, 58);
            this.c1Future.StyleInfo = resources.GetString("c1Future.StyleInfo");
            this.c1Future.TabIndex = 14;
            this.c1Future.OwnerDrawCell += new OwnerDrawCellEventHandler(this.c1Future_OwnerDrawCell);
            this.c1Future.Click += new EventHandler(this.c1Future_Click);
            this.c1Future.MouseLeave += new EventHandler(this.c1Future_MouseLeave);
            this.c1Future.MouseMove += new MouseEventHandler(this.c1Future_MouseMove);
            // 
            // bgWorkerInitOptionList
            // 
            this.bgWorkerInitOptionList.WorkerReportsProgress = true;
            this.bgWorkerInitOptionList.WorkerSupportsCancellation = true;
            this.bgWorkerInitOptionList.DoWork += new DoWorkEventHandler(this.bgWorkerInitOptionList_DoWork);
            this.bgWorkerInitOptionList.ProgressChanged += new ProgressChangedEventHandler(this.bgWorkerInitOptionList_ProgressChanged);
            this.bgWorkerInitOptionList.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorkerInitOptionList_RunWorkerCompleted);
            // 
            // bgWorkerGetInventory
            // 
            this.bgWorkerGetInventory.WorkerReportsProgress = true;
            this.bgWorkerGetInventory.WorkerSupportsCancellation = true;
            this.bgWorkerGetInventory.DoWork += new DoWorkEventHandler(this.bgWorkerGetInventory_DoWork);
            this.bgWorkerGetInventory.ProgressChanged += new ProgressChangedEventHandler(this.bgWorkerGetInventory_ProgressChanged);
            this.bgWorkerGetInventory.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorkerGetInventory_RunWorkerCompleted);
            // 
            // BetaHedge
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gainsboro;
            this.Controls.Add(this.panelButtom);
            this.Controls.Add(this.panelTop);
            this.Name = "BetaHedge";
            this.Size = new Size(478, 268);
            this.ActionEvent += new ActionEventDelegate(this.BetaHedge_ActionEvent);
            this.QuoteEvent += new QuoteEventDelegate(this.BetaHedge_QuoteEvent);
            this.Load += new EventHandler(this.BetaHedge_Load);
            this.panelTop.ResumeLayout(false);
            this.panelBear.ResumeLayout(false);
            this.panelBear.PerformLayout();
            this.panelBull.ResumeLayout(false);
            this.panelBull.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelButtom.ResumeLayout(false);
            ((ISupportInitialize)(this.c1Option)).EndInit();
            ((ISupportInitialize)(this.c1Future)).EndInit();
            this.ResumeLayout(false);
        }


        //***Nested Class區
        private class HedgeFutureItem
        {
            /// <summary>
            /// One row of the futures grid. Its public properties are read on each paint, so prices
            /// and hedge amounts follow the live SECFuture quote and the current beta, market
            /// value, ratio and direction.
            /// </summary>
            public readonly SECFuture Owner;
            private readonly string _symbolname;
            private readonly int _pointvalue;
            /// <summary>
            /// Holds the last amount computed by the HedgeAmount getter. NeedHedgeAmount reads it,
            /// so the need value is only as fresh as the last read of HedgeAmount.
            /// </summary>
            private int _hedgeAmount = 0;
            private int _inventory = 0;

            /// <summary>
            /// Source of Beta and MarketValue; hedgeControl supplies the ratio and the direction.
            /// </summary>
            private BetaAnalysis analysisControl;
            private BetaHedge hedgeControl;

            public HedgeFutureItem(SECFuture secFuture, BetaAnalysis AnalysisControl, BetaHedge HedgeControl)
            {
                Owner = secFuture;
                _symbolname = Owner.Name;
                _pointvalue = Owner.PointValue;
                analysisControl = AnalysisControl;
                hedgeControl = HedgeControl;
            }

            public string SymbolName
            {
                get { return _symbolname; }
            }

            public string BidPrice
            {
                get { return Strings.Number(Owner.BidPrice, Owner.ShowPrice, false, false, false); }
            }

            public string AskPrice
            {
                get { return Strings.Number(Owner.AskPrice, Owner.ShowPrice, false, false, false); }
            }

            public string Price
            {
                get { return Strings.Number(Owner.Price, Owner.ShowPrice, false, false, false); }
            }

            public string Change
            {
                get { return Strings.Number(Owner.Change, Owner.ShowPrice, false, false, true); }
            }

            public string HedgeAmount
            {
                get
                {
                    decimal beta = analysisControl.Beta;
                    decimal marketValue = analysisControl.MarketValue;
                    decimal hedgeRatio = hedgeControl.HedgeRatio;
                    // Any zero input, or a missing price, gives 0 lots and resets the cached
                    // amount.
                    if (marketValue == 0 || beta == 0 || hedgeRatio == 0 || double.IsNaN(Owner.Price))
                    {
                        _hedgeAmount = 0;
                        return "0";
                    }
                    if (hedgeControl.HedgeDirection == EnumHedgeDirection.Bull)
                    {
                        // Lots = beta × market value ÷ (point value × price) × ratio ÷ 100,
                        // rounded half away from zero. Example: beta 1.2, market value 10,000,000,
                        // point value 200, price 20,000 and ratio 100 give 1.2 × 2.5 = 3 lots.
                        // With ratio 50 the raw 1.5 rounds to 2.
                        _hedgeAmount = (int)Math.Round(
                            (beta * (marketValue / (_pointvalue * Convert.ToDecimal(Owner.Price)))) * (hedgeRatio / 100), 0, MidpointRounding.AwayFromZero);
                        return _hedgeAmount.ToString();
                    }
                    else
                    {
                        // Rounded before negating, so Bear amounts mirror Bull exactly: a raw 2.5
                        // rounds to 3 and becomes -3.
                        _hedgeAmount = 0 - (int)Math.Round(
                            (beta * (marketValue / (_pointvalue * Convert.ToDecimal(Owner.Price)))) * (hedgeRatio / 100), 0, MidpointRounding.AwayFromZero);
                        return _hedgeAmount.ToString();
                    }
                }
            }

            public int Inventory
            {
                get { return _inventory; }
                set { _inventory = value; }
            }

            public int NeedHedgeAmount
            {
                get
                {
                    // Positive means more should be bought and negative more sold. Example: a
                    // hedge of -3 against an inventory of -1 gives -2.
                    return _hedgeAmount - _inventory;
                }
            }
        }

        private class HedgeOptionItem
        {
            /// <summary>
            /// One row of the options grid. It works like HedgeFutureItem, but its size is set
            /// through the option's delta and the index future held in UnderlyingIndexSEC.
            /// </summary>
            public readonly SECOption Owner;
            private readonly string _symbolname;
            private readonly decimal _pointvalue;
            private int _hedgeAmount = 0;
            private int _inventory = 0;

            private BetaAnalysis analysisControl;
            private BetaHedge hedgeControl;

            public HedgeOptionItem(SECOption secOption, BetaAnalysis AnalysisControl, BetaHedge HedgeControl)
            {
                Owner = secOption;
                // The display name is the commodity, a space, then the strike followed by C or P.
                _symbolname = string.Format("{0} {1}{2}", secOption.Commodity, secOption.ExecutePrice.ToString(), (secOption.OptionType == OptionType.Call ? "C" : "P"));
                _pointvalue = Owner.PointValue;
                analysisControl = AnalysisControl;
                hedgeControl = HedgeControl;
            }

            public string SymbolName
            {
                get { return _symbolname; }
            }

            public string BidPrice
            {
                get { return Strings.Number(Owner.BidPrice, Owner.ShowPrice, false, false, false); }
            }

            public string AskPrice
            {
                get { return Strings.Number(Owner.AskPrice, Owner.ShowPrice, false, false, false); }
            }

            public string Price
            {
                get { return Strings.Number(Owner.Price, Owner.ShowPrice, false, false, false); }
            }

            public string Change
            {
                get { return Strings.Number(Owner.Change, Owner.ShowPrice, false, false, true); }
            }

            public string HedgeAmount
            {
                get
                {
                    decimal beta = analysisControl.Beta;
                    decimal marketValue = analysisControl.MarketValue;
                    decimal hedgeRatio = hedgeControl.HedgeRatio;
                    // Uses the index future's price, not the option's own price, both for this
                    // check and for the sizing below.
                    if (marketValue == 0 || beta == 0 || hedgeRatio == 0 || double.IsNaN(hedgeControl.UnderlyingIndexSEC.Price))
                    {
                        _hedgeAmount = 0;
                        return "0";
                    }
                    decimal underlyingPrice = Convert.ToDecimal(hedgeControl.UnderlyingIndexSEC.Price);
                    decimal underlyingPointvalue = hedgeControl.UnderlyingIndexSEC.PointValue;
                    // The sign of delta is dropped, so the hedge direction never flips an option
                    // amount. A delta of 0 gives 0 lots.
                    decimal delta = Convert.ToDecimal(Math.Abs(Owner.Delta));
                    if (delta == 0)
                    {
                        _hedgeAmount = 0;
                        return "0";
                    }
                    // Lots = (beta × market value ÷ (index price × index point value)) ÷ ((option
                    // point value ÷ index point value) × |delta|) × ratio ÷ 100. Example: beta 1,
                    // market value 10,000,000, index price 20,000, index point value 200, option
                    // point value 50, delta 0.5 and ratio 100 give 2.5 ÷ 0.125 = 20 lots.
                    _hedgeAmount = (int)Math.Round(
                        (beta * (marketValue / (underlyingPrice * underlyingPointvalue))) /
                        ((_pointvalue / underlyingPointvalue) * delta) * (hedgeRatio / 100), 0, MidpointRounding.AwayFromZero);
                    return _hedgeAmount.ToString();
                }
            }

            public int Inventory
            {
                get { return _inventory; }
                set { _inventory = value; }
            }

            public int NeedHedgeAmount
            {
                get
                {
                    // Uses the amount cached by the last read of HedgeAmount, as the future row
                    // does.
                    return _hedgeAmount - _inventory;
                }
            }
        }
        //***Nested Class區
    }
}
