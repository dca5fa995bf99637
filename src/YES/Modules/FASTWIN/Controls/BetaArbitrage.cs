/*
 * Lists the near and next index futures and five option strikes around the index price, each with
 * a hedge lot count computed from the beta and market value held by the owner's analysis control,
 * and opens a pre-order dialog when a row's last cell is clicked. The month combo picks the
 * underlying index future and the option month. The two radio buttons pick the arbitrage
 * direction, which flips the sign of the futures lots, chooses puts or calls and changes which
 * price the analysis control shows. Each listed item gets a quote subscription, and the symbol
 * dictionaries send each quote to a repaint of the grid that shows it. The cell click handlers
 * store the chosen item in Current, and the public FutureOrder and OptionOrder methods then price
 * and send an order for it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using YES.Data;
using YES.Flow;
using YES.Trade;

using Obbera.Helper;

namespace YES.Modules.FASTWIN.Controls
{
    public partial class BetaArbitrage : BaseControl
    {
        /// <summary>
        /// ArbitrageFutureItem.HedgeAmount reads this value to set the sign of the futures lot
        /// count.
        /// </summary>
        public enum ArbitrageTypes
        {
            LongSecuritiesShortFutures,//買股賣期
            LongFuturesShortSecurities//買期賣股
        }

        /// <summary>
        /// Bound to dgFuture in initdgFuture, so each Add or Clear here adds or removes a grid row;
        /// optionList plays the same role for dgOption.
        /// </summary>
        BindingList<ArbitrageFutureItem> futureList;
        BindingList<ArbitrageOptionItem> optionList;

        //套利類型
        private ArbitrageTypes _arbitrageType;

        //套利標的
        public SECFuture UnderlyingIndexSEC
        {
            get { return _underlyingIndexSEC; }
        }
        /// <summary>
        /// The index future for the month chosen in cbxMonth. Option strikes are picked around its
        /// price, and option hedge lots use its price and point value. It stays null until a month
        /// is selected.
        /// </summary>
        private SECFuture _underlyingIndexSEC;

        /// <summary>
        /// The setter only stores the value; resetData is what also updates the labels, the
        /// analysis control's price view and the option rows.
        /// </summary>
        public ArbitrageTypes ArbitrageType
        {
            get { return _arbitrageType; }
            set { _arbitrageType = value; }
        }
        /// <summary>
        /// Stays false until initoptionList gets past its early returns. While it is false, the
        /// first settlement quote for the underlying triggers the build, and nothing here sets it
        /// back to false.
        /// </summary>
        private bool initOption = false;
        /// <summary>
        /// Supplies the BetaAnalysis control used by every row and by the order methods. Rows are
        /// added only when it is non-null, but subscriptions and symbol entries are made either
        /// way.
        /// </summary>
        private readonly FormArbitrage parentOwner;

        /// <summary>
        /// Used as a set of symbols, with key equal to value. QuoteEvent checks it to decide which
        /// grid to repaint, and initUnderlyingIndexSEC checks it so it keeps a future subscribed
        /// while a row still shows it.
        /// </summary>
        Dictionary<string, string> futureSymbolDic;
        Dictionary<string, string> optionSymbolDic;

        /// <summary>
        /// Chains to the main constructor with a null owner, so grids built this way never get
        /// rows.
        /// </summary>
        public BetaArbitrage()
            : this(null)
        {
        }

        /// <summary>
        /// InitializeComponent must run first because the combo set-up below touches designer
        /// controls.
        /// </summary>
        public BetaArbitrage(FormArbitrage Owner)
        {
            parentOwner = Owner;
            InitializeComponent();
            // The lists and dictionaries must exist before initcbxMonth. Selecting its first item
            // raises SelectedIndexChanged, which runs initUnderlyingIndexSEC and initoptionList
            // during construction.
            futureList = new BindingList<ArbitrageFutureItem>();
            optionList = new BindingList<ArbitrageOptionItem>();

            futureSymbolDic = new Dictionary<string, string>();
            optionSymbolDic = new Dictionary<string, string>();

            initcbxAccount();
            initcbxMonth();
        }

        /// <summary>
        /// Tints for the two direction panels; resetData also uses the matching tint on the
        /// call/put label and month label.
        /// </summary>
        private Color color_LongSecuritiesShortFutures = Color.FromArgb(255, 192, 192);
        private Color color_LongFuturesShortSecurities = Color.FromArgb(192, 192, 255);
        /// <summary>
        /// The grids are bound here rather than in the constructor. Their column set-up needs the
        /// generated columns, and the sizing math needs the grid width.
        /// </summary>
        private void BetaArbitrage_Load(object sender, EventArgs e)
        {
            initdgFuture();
            initdgOption();
            panelLongSecurities.BackColor = color_LongSecuritiesShortFutures;
            radioButtonLongSecurities.BackColor = color_LongSecuritiesShortFutures;
            panelLongFutures.BackColor = color_LongFuturesShortSecurities;
            radioButtonLongFutures.BackColor = color_LongFuturesShortSecurities;
            labelCallPut.Text = "買  權";
            labelCallPut.BackColor = color_LongFuturesShortSecurities;
            labelMonth.BackColor = color_LongFuturesShortSecurities;
            // Matches the designer default, where radioButtonLongFutures starts checked. Unlike
            // resetData, this does not call ShowWhatPrice on the analysis control.
            _arbitrageType = ArbitrageTypes.LongFuturesShortSecurities;
        }

        //初始化下單帳號
        void initcbxAccount()
        {
            // The securities account is used by StockPreOrder and sendOrderBox for the stock
            // portfolio. The futures account is used by both FutureOrder and OptionOrder.
            cbxAccountSecurity.ChangeMarket("1");
            cbxAccountFuture.ChangeMarket("2");
        }

        //初始化到期月份
        void initcbxMonth()
        {
            // Only the first two contracts are listed. Index 0 maps to followee 1 and index 1 to
            // followee 2 in initUnderlyingIndexSEC, and choosing index 0 raises
            // SelectedIndexChanged.
            cbxMonth.Items.Clear();

            int count = 0;
            foreach (string contract in YES.Data.SECFuture.ContractList("TXF", true))
            {
                cbxMonth.Items.Add(contract.ToY_M());
                count++;
                if (count >= 2)
                    break;
            }

            if (cbxMonth.Items.Count > 0)
                cbxMonth.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds only the futures rows for the given group; the underlying and the option rows
        /// are left as they are.
        /// </summary>
        public void SetFuture(GroupType type)
        {
            initfutureList(type);
        }

        void initUnderlyingIndexSEC()
        {
            // The combo index is shifted by one into the followee position, so index 0 asks
            // GetFollowee for position 1.
            int month = cbxMonth.SelectedIndex;
            if (month >= 0)
            {
                SECFuture sec = YES.Data.SECFollowFuture.GetFollowee(GroupType.INDEX_FUTURE, month + 1);
                // The previous month's future is released unless a futures row still shows it.
                if (_underlyingIndexSEC != null && !futureSymbolDic.ContainsKey(_underlyingIndexSEC.Symbol))
                    YES.Data.Subscriber.Unsubscribe(_underlyingIndexSEC, DataType.Quote, this, false);
                // The old future is unsubscribed before the new one is subscribed. Picking the
                // same month again therefore leaves that future subscribed.
                YES.Data.Subscriber.Subscribe(sec, DataType.Quote, this);
                this._underlyingIndexSEC = sec;
            }
        }

        /// <summary>
        /// Drops the quote subscription of every current row before clearing, then lists followees
        /// 1 and 2 in that order. Row 0 is the near month when both exist, which the click handlers
        /// rely on.
        /// </summary>
        void initfutureList(GroupType type)
        {
            if (futureList.Count != 0)
            {
                foreach (ArbitrageFutureItem item in futureList)
                    YES.Data.Subscriber.Unsubscribe(item.Owner, DataType.Quote, this, false);
            }

            futureList.Clear();
            futureSymbolDic.Clear();

            SECFuture secNear = YES.Data.SECFollowFuture.GetFollowee(type, 1);
            SECFuture secNext = YES.Data.SECFollowFuture.GetFollowee(type, 2);

            if (secNear != null)
            {
                YES.Data.Subscriber.Subscribe(secNear, DataType.Quote, this);
                if (parentOwner != null)
                {
                    futureList.Add(new ArbitrageFutureItem(secNear, parentOwner.GetBetaAnalysisControl(), this));
                }
                // Dictionary.Add throws on a duplicate key, so the near and next futures must have
                // different symbols.
                futureSymbolDic.Add(secNear.Symbol, secNear.Symbol);
            }
            if (secNext != null)
            {
                YES.Data.Subscriber.Subscribe(secNext, DataType.Quote, this);
                if (parentOwner != null)
                {
                    futureList.Add(new ArbitrageFutureItem(secNext, parentOwner.GetBetaAnalysisControl(), this));
                }
                futureSymbolDic.Add(secNext.Symbol, secNext.Symbol);
            }
        }

        /// <summary>
        /// The rows are cleared before any check, so an early return leaves the option grid empty.
        /// </summary>
        void initoptionList()
        {
            if (optionList.Count != 0)
            {
                foreach (ArbitrageOptionItem item in optionList)
                    YES.Data.Subscriber.Unsubscribe(item.Owner, DataType.Quote, this, false);
            }

            optionList.Clear();
            optionSymbolDic.Clear();

            // A missing underlying or a NaN price returns while initOption is still false. A later
            // settlement quote for the underlying then retries the build.
            if (_underlyingIndexSEC == null || double.IsNaN(_underlyingIndexSEC.Price))
                return;

            // With no month selected, the method skips straight to setting initOption, leaving an
            // empty list that later quotes will not rebuild.
            if (cbxMonth.SelectedIndex >= 0)
            {
                var list = MarketData.Instance.GetListOld(MarketType.Option, GroupType.OPT_ON_TAIEX_FUTURE);
                if (list.Count == 0)
                    return;

                // Slashes are removed from the displayed month text to form the month argument for
                // PriceList.
                double[] priceArray = YES.Data.SECOption.PriceList("TXO", cbxMonth.SelectedItem.ToString().Replace("/", string.Empty));
                Dictionary<double, double> strikes = getBestFiveStrikePrice(_underlyingIndexSEC.Price, priceArray);
                // Puts go with buying securities and calls go with buying futures, which matches
                // the label text resetData sets.
                OptionType optType = radioButtonLongSecurities.Checked ? OptionType.Put : OptionType.Call;

                // Walks the market list from its end, so rows appear in reverse list order. An
                // item is kept only if its month text, option type and strike all match.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    SECOption item = list.GetByIndex(i) as SECOption;
                    if (cbxMonth.SelectedItem.ToString() == item.Contract.ToY_M() &&
                        item.OptionType == optType &&
                        strikes.ContainsKey(item.ExecutePrice))
                    {
                        YES.Data.Subscriber.Subscribe(item, DataType.Quote, this);

                        if (parentOwner != null)
                        {
                            optionList.Add(new ArbitrageOptionItem(item, parentOwner.GetBetaAnalysisControl(), this));
                        }

                        // Throws ArgumentException if two matching options share a symbol.
                        optionSymbolDic.Add(item.Symbol, item.Symbol);
                    }
                }
            }
            // Set only after a full build, which stops QuoteEvent from rebuilding on later
            // settlement quotes.
            initOption = true;
        }

        /// <summary>
        /// Returns the five strikes centred on the one nearest the index price, keyed and valued by
        /// the strike itself. Example: strikes 100,150,200,250,300,350,400 and price 262 give
        /// 150,200,250,300,350. On ties the earlier strike wins, because only a strictly smaller
        /// distance replaces it. Near either end of the list the strikes past it are left out.
        /// </summary>
        Dictionary<double, double> getBestFiveStrikePrice(double price, double[] priceArray)
        {
            Dictionary<double, double> result = new Dictionary<double, double>();

            // With a NaN price every comparison is false, so nearest stays 0. The window is then
            // positions 0 to 2, the first three strikes.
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

            // The two strikes on each side of the closest are read by position where the list has
            // them; an empty list gives an empty result.
            for (int i = Math.Max(0, nearest - 2); i <= Math.Min(priceArray.Length - 1, nearest + 2); i++)
            {
                // Dictionary.Add throws if the same strike value appears twice within the
                // five-position window.
                result.Add(priceArray[i], priceArray[i]);
            }
            return result;
        }

        /// <summary>
        /// Columns are generated from the item's public properties. Index 4 is assumed to be
        /// Change, 5 HedgeAmount and 6 LinkOrder, which is the display order the caption method
        /// sets. The formatting, click and order code all read those numeric indices.
        /// </summary>
        void initdgFuture()
        {
            dgFuture.DataSource = futureList;
            setdgFutureCaption(dgFuture);

            dgFuture.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgFuture.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgFuture.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgFuture.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgFuture.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgFuture.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgFuture.Columns[6].DefaultCellStyle.ForeColor = Color.Blue;
            dgFuture.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgFuture.Columns[0].Width = 70;
            // The first column is fixed at 70 and the rest share what is left. For the 433-wide
            // grid with seven columns, (433 - 70) / 6 = 60 by integer division, leaving 3 pixels
            // unused.
            for (int i = 1; i < dgFuture.ColumnCount; i++)
                dgFuture.Columns[i].Width = (dgFuture.Width - dgFuture.Columns[0].Width) / (dgFuture.ColumnCount - 1);
        }

        /// <summary>
        /// Same layout as the futures grid. dgOption is also 433 wide, so its columns 1 to 6 are 60
        /// each.
        /// </summary>
        void initdgOption()
        {
            dgOption.DataSource = optionList;
            setdgOptionCaption(dgOption);

            dgOption.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgOption.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgOption.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgOption.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgOption.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgOption.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgOption.Columns[6].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            dgOption.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgOption.Columns[0].Width = 70;
            for (int i = 1; i < dgOption.ColumnCount; i++)
                dgOption.Columns[i].Width = (dgOption.Width - dgOption.Columns[0].Width) / (dgOption.ColumnCount - 1);
        }

        /// <summary>
        /// Columns are found by property name, so renaming a property in ArbitrageFutureItem breaks
        /// this lookup. LinkOrder gets an empty header, and its cells show the constant text.
        /// </summary>
        void setdgFutureCaption(DataGridView grid)
        {
            grid.Columns["SymbolName"].DisplayIndex = 0;
            grid.Columns["SymbolName"].HeaderText = "商品";
            grid.Columns["BidPrice"].DisplayIndex = 1;
            grid.Columns["BidPrice"].HeaderText = "買價";
            grid.Columns["AskPrice"].DisplayIndex = 2;
            grid.Columns["AskPrice"].HeaderText = "賣價";
            grid.Columns["Price"].DisplayIndex = 3;
            grid.Columns["Price"].HeaderText = "成交價";
            grid.Columns["Change"].DisplayIndex = 4;
            grid.Columns["Change"].HeaderText = "漲跌";
            grid.Columns["HedgeAmount"].DisplayIndex = 5;
            grid.Columns["HedgeAmount"].HeaderText = "套利口數";
            grid.Columns["LinkOrder"].DisplayIndex = 6;
            grid.Columns["LinkOrder"].HeaderText = string.Empty;
        }

        /// <summary>
        /// Identical to setdgFutureCaption, because ArbitrageOptionItem exposes the same property
        /// names.
        /// </summary>
        void setdgOptionCaption(DataGridView grid)
        {
            grid.Columns["SymbolName"].DisplayIndex = 0;
            grid.Columns["SymbolName"].HeaderText = "商品";
            grid.Columns["BidPrice"].DisplayIndex = 1;
            grid.Columns["BidPrice"].HeaderText = "買價";
            grid.Columns["AskPrice"].DisplayIndex = 2;
            grid.Columns["AskPrice"].HeaderText = "賣價";
            grid.Columns["Price"].DisplayIndex = 3;
            grid.Columns["Price"].HeaderText = "成交價";
            grid.Columns["Change"].DisplayIndex = 4;
            grid.Columns["Change"].HeaderText = "漲跌";
            grid.Columns["HedgeAmount"].DisplayIndex = 5;
            grid.Columns["HedgeAmount"].HeaderText = "套利口數";
            grid.Columns["LinkOrder"].DisplayIndex = 6;
            grid.Columns["LinkOrder"].HeaderText = string.Empty;
        }

        /// <summary>
        /// The underlying is updated first because initoptionList picks its strikes around the new
        /// underlying's price.
        /// </summary>
        private void cbxMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            initUnderlyingIndexSEC();
            initoptionList();
        }
        
        /// <summary>
        /// The two radio buttons sit in different panels and so do not uncheck each other
        /// automatically; both states are set here by hand.
        /// </summary>
        private void radioButtonLongSecurities_Click(object sender, EventArgs e)
        {
            this.radioButtonLongSecurities.Checked = true;
            this.radioButtonLongFutures.Checked = false;
            resetData();
        }

        private void radioButtonLongFutures_Click(object sender, EventArgs e)
        {
            this.radioButtonLongSecurities.Checked = false;
            this.radioButtonLongFutures.Checked = true;
            resetData();
        }

        /// <summary>
        /// Switches the label, the stored direction and the price the analysis control shows.
        /// Invalidating dgFuture makes HedgeAmount re-read ArbitrageType and flip its sign.
        /// Rebuilding the option list swaps between puts and calls.
        /// </summary>
        private void resetData()
        {
            if (this.radioButtonLongFutures.Checked)
            {
                this.labelCallPut.Text = "買  權";
                labelCallPut.BackColor = color_LongFuturesShortSecurities;
                labelMonth.BackColor = color_LongFuturesShortSecurities;
                _arbitrageType = ArbitrageTypes.LongFuturesShortSecurities;
                
                parentOwner.GetBetaAnalysisControl().ShowWhatPrice(VisibleWhatPrice.BidPrice);
            }
            else
            {
                this.labelCallPut.Text = "賣  權";
                labelCallPut.BackColor = color_LongSecuritiesShortFutures;
                labelMonth.BackColor = color_LongSecuritiesShortFutures;
                _arbitrageType = ArbitrageTypes.LongSecuritiesShortFutures;
                
                parentOwner.GetBetaAnalysisControl().ShowWhatPrice(VisibleWhatPrice.AskPrice);
            }

            dgFuture.Invalidate();

            initoptionList();
        }

        //載入選擇權List的背景工作
        private void bgWorkerInitOptionList_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        //下單
        YES.Trade.OrderListObject makeOrder(YES.Data.SECItem item, YES.Trade.AccountData account, double qty, double price)
        {
            // A positive qty buys; zero or a negative qty sells. The absolute value is sent as the
            // quantity.
            OrderListObject order = null;

            BuySell side = BuySell.None;
            if (qty > 0)
                side = BuySell.Buy;
            else
                side = BuySell.Sell;

            // Only futures and options produce an order. Any other item returns null, which the
            // callers report as a data error.
            if (item is YES.Data.SECFuture)
            {
                YES.Data.SECFuture future = item as YES.Data.SECFuture;
                // A futures order uses Contract, while the option order below uses OrderContract
                // with the strike as text. Both are limit orders at the given price.
                order = OrderListObject.Fut_Order(account, true, side, future.Commodity, future.Contract, Math.Abs(qty), PriceFlag.Limit, price, TradeKind.Normal, Terms.None, null, null);
            }
            else if (item is YES.Data.SECOption)
            {
                YES.Data.SECOption option = item as YES.Data.SECOption;
                order = OrderListObject.Opt_Order(account, true, side, option.Commodity, option.OrderContract, option.OptionType, option.ExecutePrice.ToString(), TradeKind.Normal, Terms.None, Math.Abs(qty), PriceFlag.Limit, price, null);
            }

            return order;
        }

        /// <summary>
        /// HedgeAmount is computed when a cell is painted, so invalidating column 5 on a session
        /// refresh makes it re-read beta and market value.
        /// </summary>
        private void BetaArbitrage_ActionEvent(ActionSignal e)
        {
            if (e.Action == YES.Flow.ActionSignals.Session_Refresh)
            {
                if (dgFuture.RowCount > 0)
                {
                    // Only futures rows 0 and 1 are repainted, since initfutureList adds at most
                    // two.
                    dgFuture.InvalidateCell(5, 0);
                    dgFuture.InvalidateCell(5, 1);
                }

                if (dgOption.RowCount > 0)
                {
                    for (int i = 0; i < dgOption.RowCount; i++)
                    {
                        dgOption.InvalidateCell(5, i);
                    }
                }
            }
        }

        /// <summary>
        /// A quote can first trigger the deferred option build and then a repaint. A symbol found
        /// among the futures returns before the options are checked.
        /// </summary>
        private void BetaArbitrage_QuoteEvent(QuoteSignal e)
        {
            // Compares by reference, so only the exact object held as the underlying starts the
            // build.
            if (!initOption && e.Fields.Contains(QuoteFields.Settlement) && e.Source == _underlyingIndexSEC)
                initoptionList();

            if (futureSymbolDic.ContainsKey(e.Source.Symbol))
            {
                dgFuture.Invalidate();
                return;
            }

            if (optionSymbolDic.ContainsKey(e.Source.Symbol))
            {
                dgOption.Invalidate();
                return;
            }
        }
        //滑鼠移到試算欄位時會變手
        private void dgFuture_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The hand cursor shows only over the rightmost column-6 strip below the header
                // row. With width 433 and column 6 at 60 pixels, that is X from 374 to 432 and Y
                // above 20. Any exception is ignored and leaves the cursor unchanged.
                DataGridView dgv = sender as DataGridView;

                if (e.X < dgv.ClientRectangle.X + dgv.ClientRectangle.Width &&
                    e.X > dgv.ClientRectangle.X + dgv.ClientRectangle.Width - dgv.Columns[6].Width &&
                    e.Y < dgv.ClientRectangle.Y + dgv.ClientRectangle.Height &&
                    e.Y > dgv.ClientRectangle.Y + dgv.RowTemplate.Height)
                {
                    dgv.Cursor = Cursors.Hand;
                }
                else
                {
                    dgv.Cursor = Cursors.Default;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resets the cursor so the hand set by MouseMove does not stay after the pointer leaves.
        /// </summary>
        private void dgFuture_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                dgv.Cursor = Cursors.Default;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resets the cursor so the hand set by dgOption_MouseMove does not stay after the pointer
        /// leaves.
        /// </summary>
        private void dgOption_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = sender as DataGridView;
                dgv.Cursor = Cursors.Default;
            }
            catch (Exception) { }
        }

        //滑鼠移到試算欄位時會變手
        private void dgOption_MouseMove(object sender, MouseEventArgs e)
        {
            // Same hit test as the futures grid, applied to dgOption's column 6 and its header
            // height.
            try
            {
                DataGridView dgv = sender as DataGridView;

                if (e.X < dgv.ClientRectangle.X + dgv.ClientRectangle.Width &&
                    e.X > dgv.ClientRectangle.X + dgv.ClientRectangle.Width - dgv.Columns[6].Width &&
                    e.Y < dgv.ClientRectangle.Y + dgv.ClientRectangle.Height &&
                    e.Y > dgv.ClientRectangle.Y + dgv.RowTemplate.Height)
                {
                    dgv.Cursor = Cursors.Hand;
                }
                else
                {
                    dgv.Cursor = Cursors.Default;
                }
            }
            catch (Exception) { }
        }

        //停格欄位顏色變化
        private void dgFuture_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Bid, ask and last price take their colour from the leading arrow of the row's Change
            // cell in column 4. ▲ gives red, ▼ gives green, and anything else gives black.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                if (e.RowIndex >= 0)
                {
                    if (dgFuture[4, e.RowIndex].Value == null)
                        return;

                    string strChange = dgFuture[4, e.RowIndex].Value.ToString();
                    if (strChange.StartsWith("▲"))
                        e.CellStyle.ForeColor = Color.Red;
                    else if (strChange.StartsWith("▼"))
                        e.CellStyle.ForeColor = Color.Green;
                    else
                        e.CellStyle.ForeColor = Color.Black;
                    return;
                }
            }

            // The Change cell is coloured by its own text. Columns 0, 5 and 6 are left alone, so
            // column 6 keeps its blue default.
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                if (dgFuture[e.ColumnIndex, e.RowIndex].Value == null)
                    return;

                string strChange = dgFuture[e.ColumnIndex, e.RowIndex].Value.ToString();
                if (strChange.StartsWith("▲"))
                    e.CellStyle.ForeColor = Color.Red;
                else if (strChange.StartsWith("▼"))
                    e.CellStyle.ForeColor = Color.Green;
                else
                    e.CellStyle.ForeColor = Color.Black;
                return;
            }
        }

        //停格欄位顏色變化
        private void dgOption_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Same colouring rule as the futures grid: the price columns follow the arrow in this
            // row's Change cell.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                if (e.RowIndex >= 0)
                {
                    if (dgOption[4, e.RowIndex].Value == null)
                        return;

                    string strChange = dgOption[4, e.RowIndex].Value.ToString();
                    if (strChange.StartsWith("▲"))
                        e.CellStyle.ForeColor = Color.Red;
                    else if (strChange.StartsWith("▼"))
                        e.CellStyle.ForeColor = Color.Green;
                    else
                        e.CellStyle.ForeColor = Color.Black;
                    return;
                }
            }

            // The option Change cell is coloured by its own leading arrow, as in the futures grid.
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                if (dgOption[e.ColumnIndex, e.RowIndex].Value == null)
                    return;

                string strChange = dgOption[e.ColumnIndex, e.RowIndex].Value.ToString();
                if (strChange.StartsWith("▲"))
                    e.CellStyle.ForeColor = Color.Red;
                else if (strChange.StartsWith("▼"))
                    e.CellStyle.ForeColor = Color.Green;
                else
                    e.CellStyle.ForeColor = Color.Black;
                return;
            }
        }

        //期貨試算
        private void dgFuture_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Current is set before the dialog opens, so FutureOrder and OptionOrder act on this
            // row's future.
            if (e.RowIndex >= 0 && e.ColumnIndex == 6 && e.RowIndex <= futureList.Count)
            {
                this.Current = futureList[e.RowIndex].Owner;

                FormArbitragePreOrder preOrder = new FormArbitragePreOrder();
                preOrder.MotherForm = parentOwner;
                preOrder.ArbitrageItem = futureList[e.RowIndex].Owner;
                // The displayed lot text, with the thousands separators of the hedge format, is
                // parsed back to an int.
                preOrder.ArbitrageAmount = int.Parse(dgFuture[5, e.RowIndex].Value.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture);
                // Row 0 is the near month when both futures exist, so it targets column 1 and the
                // next month targets column 2. Row 3 is used in both cases.
                if (e.RowIndex == 0)//期現價差-Col-1-近月/列-3原/現有
                {
                    preOrder.TargetCol = 1;
                }
                else//期現價差-Col-2-遠月/列-3原/現有
                {
                    preOrder.TargetCol = 2;
                }
                preOrder.TargetRow = 3;
                preOrder.ArbitrageCol = e.ColumnIndex;
                preOrder.ArbitrageRow = e.RowIndex;
                preOrder.ShowDialog();
            }
        }

        //選擇權試算
        private void dgOption_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same flow as the futures click, using the option row's contract as Current.
            if (e.RowIndex >= 0 && e.ColumnIndex == 6 && e.RowIndex <= optionList.Count)
            {
                this.Current = optionList[e.RowIndex].Owner;

                FormArbitragePreOrder preOrder = new FormArbitragePreOrder();
                preOrder.MotherForm = parentOwner;
                preOrder.ArbitrageItem = optionList[e.RowIndex].Owner;
                // NumberStyles.Number accepts separators and a leading sign, so text such as 1,234
                // parses to 1234.
                preOrder.ArbitrageAmount = int.Parse(dgOption[5, e.RowIndex].Value.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture);
                // Option rows can be up to five, so every row after the first targets column 2.
                if (e.RowIndex == 0)//期現價差-Col-1-近價/列-3原/現有
                {
                    preOrder.TargetCol = 1;
                }
                else//期現價差-Col-2-遠價/列-3原/現有
                {
                    preOrder.TargetCol = 2;
                }
                preOrder.TargetRow = 3;
                preOrder.ArbitrageCol = e.ColumnIndex;
                preOrder.ArbitrageRow = e.RowIndex;
                preOrder.ShowDialog();
            }
        }

        /// <summary>
        /// 下單框
        /// </summary>
        /// <param name="order"></param>
        private void sendOrderBox(YES.Trade.OrderListObject order)
        {
            // An empty portfolio is reported as a data error before the futures order is appended.
            // The first row switches the order box to the securities account.
            YES.Data.BindableList list = parentOwner.GetBetaAnalysisControl().GetPortfolio(this.cbxAccountSecurity.account, this.radioButtonLongSecurities.Checked ? BuySell.Buy : BuySell.Sell);
            // Nothing is added to the order box when the portfolio is empty.
            if (list.Count == 0)
            {
                Utility.ShowMessage("資料有誤!!, 請洽艾克美客服人員");
                return;
            }

            // The futures order is appended last, so it follows the stock rows in the order box.
            list.Add(order);
            Modules.YESWIN.Order.FormOrderBox formOrderBox = this.GetFormMain().GetBaseForm(typeof(YES.Modules.YESWIN.Order.FormOrderBox)) as YES.Modules.YESWIN.Order.FormOrderBox;

            // Each row is added to the order box in turn, and the securities account is selected
            // once before the first row.
            for (int i = 0; i < list.Count; i++)
            {
                YES.Trade.OrderListObject item = list[i] as YES.Trade.OrderListObject;

                if (i == 0)
                    formOrderBox.combox_Account.SelectedItem = cbxAccountSecurity.account;

                formOrderBox.ADD_c1PreOrderBox(item);
            }
        }

        /// <summary>
        /// 按下試算框中的下單鍵
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        public void FutureOrder(int col, int row)
        {
            // The lot count comes from the HedgeAmount cell, so its sign decides buy or sell in
            // makeOrder.
            if (dgFuture[5, row].Value == null)
                return;

            // The default styles of double.Parse allow thousands separators, so -1,234 parses to
            // -1234 under cultures that use commas. Zero lots send nothing.
            double lots = double.Parse(dgFuture[5, row].Value.ToString());
            if (lots == 0)
                return;

            // col names the grid column. A bid column crosses to the ask and an ask column crosses
            // to the bid, and a NaN on the other side keeps the default price. For example, with
            // col named BidPrice and an ask of 17500, the order goes at 17500.
            double price = this.Current.PriceDouble(true, true);
            if (dgFuture.Columns[col].Name.EndsWith("BidPrice") && !double.IsNaN(this.Current.AskPrice))
                price = this.Current.AskPrice;
            else if (dgFuture.Columns[col].Name.EndsWith("AskPrice") && !double.IsNaN(this.Current.BidPrice))
                price = this.Current.BidPrice;

            // Orders use the futures account for both futures and options.
            YES.Trade.OrderListObject order = makeOrder(this.Current, this.cbxAccountFuture.account, lots, price);
            if (order == null)
            {
                Utility.ShowMessage("資料有誤!!, 請洽艾克美客服人員");
                return;
            }

            // makeOrder can return an order that carries a validation message; it is shown and
            // nothing is sent.
            if (!String.IsNullOrEmpty(order.RealOrderData.ErrorMsg))
            {
                Utility.ShowMessage(order.RealOrderData.ErrorMsg);
                return;
            }

            // SignOrder may replace the order through ref. A false result stops the send without a
            // message.
            if (!YES.Trade.TradeCenter.SignOrder(ref order, this.cbxAccountFuture.account, this.GetFormMain()))
                return;

            YES.Data.BindableList list = new YES.Data.BindableList(1);
            list.Add(order);

            // The signed order is wrapped in a one-item list and passed to RequestService.
            new YES.Flow.RequestService(OrderDataSet.Create(list), this);
            this.cbxAccountFuture.Focus();
        }

        /// <summary>
        /// Same path as FutureOrder, but reads lots and the column name from dgOption. Current must
        /// already hold the option set by dgOption_CellClick.
        /// </summary>
        public void OptionOrder(int col, int row)
        {
            if (dgOption[5, row].Value == null)
                return;
            double lots = double.Parse(dgOption[5, row].Value.ToString());
            if (lots == 0)
                return;

            double price = this.Current.PriceDouble(true, true);
            if (dgOption.Columns[col].Name.EndsWith("BidPrice") && !double.IsNaN(this.Current.AskPrice))
                price = this.Current.AskPrice;
            else if (dgOption.Columns[col].Name.EndsWith("AskPrice") && !double.IsNaN(this.Current.BidPrice))
                price = this.Current.BidPrice;

            // Options are also ordered through cbxAccountFuture.
            YES.Trade.OrderListObject order = makeOrder(this.Current, this.cbxAccountFuture.account, lots, price);
            if (order == null)
            {
                Utility.ShowMessage("資料有誤!!, 請洽艾克美客服人員");
                return;
            }

            if (!String.IsNullOrEmpty(order.RealOrderData.ErrorMsg))
            {
                Utility.ShowMessage(order.RealOrderData.ErrorMsg);
                return;
            }

            if (!YES.Trade.TradeCenter.SignOrder(ref order, this.cbxAccountFuture.account, this.GetFormMain()))
                return;

            YES.Data.BindableList list = new YES.Data.BindableList(1);
            list.Add(order);

            new YES.Flow.RequestService(OrderDataSet.Create(list), this);
            this.cbxAccountFuture.Focus();
        }

        /// <summary>
        /// 按下試算框中的下單鍵
        /// </summary>
        public void StockPreOrder()
        {
            // The portfolio side is Buy when buying securities and Sell otherwise. Unlike
            // sendOrderBox, no futures order is added here.
            YES.Data.BindableList list = parentOwner.GetBetaAnalysisControl().GetPortfolio(this.cbxAccountSecurity.account, this.radioButtonLongSecurities.Checked ? BuySell.Buy : BuySell.Sell);
            if (list.Count == 0)
            {
                Utility.ShowMessage("資料有誤!!, 請洽艾克美客服人員");
                return;
            }

            Modules.YESWIN.Order.FormOrderBox formOrderBox = this.GetFormMain().GetBaseForm(typeof(YES.Modules.YESWIN.Order.FormOrderBox)) as YES.Modules.YESWIN.Order.FormOrderBox;

            for (int i = 0; i < list.Count; i++)
            {
                YES.Trade.OrderListObject item = list[i] as YES.Trade.OrderListObject;

                // The securities account is selected once, before the first row is added.
                if (i == 0)
                    formOrderBox.combox_Account.SelectedItem = cbxAccountSecurity.account;

                formOrderBox.ADD_c1PreOrderBox(item);
            }
        }

        //期貨列
        private class ArbitrageFutureItem
        {
            /// <summary>
            /// Name and point value are copied at construction, while prices are read from Owner on
            /// every paint, so quotes need only a repaint.
            /// </summary>
            public readonly SECFuture Owner;
            private readonly string _symbolname;
            private readonly int _pointvalue;
            private BetaAnalysis analysisControl;
            private BetaArbitrage arbitrageControl;

            public ArbitrageFutureItem(SECFuture secFuture, BetaAnalysis AnalysisControl, BetaArbitrage ArbitrageControl)
            {
                Owner = secFuture;
                _symbolname = Owner.Name;
                _pointvalue = Owner.PointValue;
                analysisControl = AnalysisControl;
                arbitrageControl = ArbitrageControl;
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

            /// <summary>
            /// Example: beta 1.2, market value 10,000,000, point value 200 and price 16000 give
            /// 10,000,000 / 3,200,000 = 3.125, and × 1.2 = 3.75, which rounds away from zero to 4.
            /// The result is "4" when buying futures and "-4" when buying securities.
            /// </summary>
            public string HedgeAmount
            {
                get
                {
                    decimal beta = analysisControl.Beta;
                    decimal marketValue = analysisControl.MarketValue;
                    // "0" is returned when an input is missing, and FutureOrder treats zero lots
                    // as nothing to send.
                    if (marketValue == 0 || beta == 0 || double.IsNaN(Owner.Price))
                        return "0";

                    decimal amount = Math.Round(beta * (marketValue / (_pointvalue * Convert.ToDecimal(Owner.Price))), 0, MidpointRounding.AwayFromZero);
                    // Positive lots buy futures, while the negated value for the other direction
                    // makes makeOrder sell.
                    if (arbitrageControl.ArbitrageType == ArbitrageTypes.LongFuturesShortSecurities)
                        return Strings.Format("{0:#,###,##0}", amount);

                    return Strings.Format("{0:#,###,##0}", 0 - amount);
                }
            }

            /// <summary>
            /// Constant text for column 6; clicking that column opens the pre-order dialog.
            /// </summary>
            public string LinkOrder
            {
                get { return "試算"; }
            }
        }

        //選擇權列
        private class ArbitrageOptionItem
        {
            /// <summary>
            /// Same row shape as ArbitrageFutureItem, but hedge lots are sized by the option's
            /// delta against the underlying index future.
            /// </summary>
            public readonly SECOption Owner;
            private readonly string _symbolname;
            private readonly decimal _pointvalue;
            private BetaAnalysis analysisControl;
            private BetaArbitrage arbitrageControl;

            public ArbitrageOptionItem(SECOption secOption, BetaAnalysis AnalysisControl, BetaArbitrage ArbitrageControl)
            {
                Owner = secOption;
                // The name is the commodity, a space, the strike and C or P; a 16000 call ends in
                // "16000C".
                _symbolname = string.Format("{0} {1}{2}", secOption.Commodity, secOption.ExecutePrice.ToString(), secOption.OptionType == OptionType.Call ? "C" : "P");
                _pointvalue = Owner.PointValue;
                analysisControl = AnalysisControl;
                arbitrageControl = ArbitrageControl;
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

            /// <summary>
            /// Example: beta 1.2, market value 10,000,000, index point value 200 and price 16000
            /// give 3.75 futures. With an option point value of 50 and delta 0.5, the divisor is 50
            /// / 200 × 0.5 = 0.125, so the result is 30.
            /// </summary>
            public string HedgeAmount
            {
                get
                {
                    decimal beta = analysisControl.Beta;
                    decimal marketValue = analysisControl.MarketValue;
                    if (marketValue == 0 || beta == 0 || double.IsNaN(arbitrageControl.UnderlyingIndexSEC.Price))
                        return "0";

                    decimal indexPrice = Convert.ToDecimal(arbitrageControl.UnderlyingIndexSEC.Price);
                    decimal indexPointValue = arbitrageControl.UnderlyingIndexSEC.PointValue;
                    // The delta's absolute value is used, so the direction does not change the
                    // sign here, unlike the futures row.
                    decimal delta = Math.Abs(Convert.ToDecimal(Owner.Delta));
                    if (delta == 0)
                        return "0";

                    // Both point values are decimal, so 50 / 200 gives 0.25 rather than integer
                    // zero.
                    return Strings.Format("{0:#,###,##0}", Math.Round(beta * (marketValue / (indexPointValue * indexPrice)) / (_pointvalue / indexPointValue * delta), 0, MidpointRounding.AwayFromZero));
                }
            }

            public string LinkOrder
            {
                get { return "試算"; }
            }
        }
    }
}
