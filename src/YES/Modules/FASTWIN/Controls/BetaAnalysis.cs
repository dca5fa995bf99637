/*
 * Keeps the portfolio rows in a bound list that is shown in a grid, with columns for the quote and
 * for beta and correlation. Rows arrive through AddPortfolio or from the profile when the control
 * loads. Quote subscriptions follow the rows, and every change rewrites a profile entry keyed by
 * ModuleType. Beta and correlation are computed from the daily returns a security shares with the
 * first index security. GetPortfolio turns the rows into limit orders at the price chosen in
 * ShowWhatPrice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obbera.Helper;
using YES.Data;
using YES.Query.Flow;
using YES.Trade;

namespace YES.Modules.FASTWIN.Controls
{
    /// <summary>
    /// The stock portfolio a hedge or arbitrage is worked out for: each stock's beta and correlation against the
    /// market index, its amount and market value, and the portfolio's market value and value-weighted beta. The
    /// rows are kept in the profile, one list per window kind.
    /// </summary>
    public class BetaAnalysis : BaseControl
    {
        /// <summary>
        /// ModuleType picks the profile entry, so hedge and arbitrage windows keep separate lists.
        /// It must be set before the Load event.
        /// </summary>
        public enum UsingModuleType { Hedge, Arbitage }

        readonly BindingList<BetaItem> items = new BindingList<BetaItem>();
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false,
        };
        /// <summary>
        /// Sort state: the column last sorted and its direction, so a second click on the same
        /// header reverses the order.
        /// </summary>
        ListSortDirection direction;
        string sortedBy;

        public UsingModuleType ModuleType { get; set; }

        /// <summary>
        /// Changed only through ShowWhatPrice; the chosen price is also passed to restored rows and
        /// used by GetPortfolio.
        /// </summary>
        public VisibleWhatPrice WhatPrice { get; private set; }

        /// <summary>
        /// Cells that cannot be parsed count as 0.
        /// </summary>
        public decimal MarketValue => items.Sum(i => Strings.GetDecimal(i.MarketValue, 0));

        public decimal Beta
        {
            get
            {
                var value = MarketValue;
                // A value-weighted mean. With betas 1.2 and 0.8 on values 100 and 300, (120 + 240)
                // / 400 = 0.9. A total of 0 returns 0 instead of dividing.
                return value == 0 ? 0 : items.Sum(i => Strings.GetDecimal(i.Beta, 0) * Strings.GetDecimal(i.MarketValue, 0)) / value;
            }
        }

        public BetaAnalysis()
        {
            var buttonAdd = new Button { Text = "自訂組合", Dock = DockStyle.Left, Width = 80, FlatStyle = FlatStyle.Flat, BackColor = Color.WhiteSmoke };
            var top = new Panel { Dock = DockStyle.Top, Height = 28, BackColor = Color.LightGray, Padding = new Padding(2) };
            top.Controls.Add(buttonAdd);
            Controls.Add(grid);
            Controls.Add(top);
            foreach (var (property, caption, width) in new[] { ("Symbol", "代號", 40), ("SymbolName", "名稱", 60), ("Price", "成交價", 56), ("BidPrice", "買價", 56),
                ("AskPrice", "賣價", 56), ("ChangePercent", "漲跌幅", 56), ("Beta", "Beta", 40), ("Correlation", "相關係數", 56), ("InvType", "類別", 40), ("Amount", "股數", 50), ("MarketValue", "市值", 80) })
            {
                // Programmatic sort mode stops the grid from sorting on its own; a header click
                // reaches Sort instead.
                var column = new DataGridViewTextBoxColumn { DataPropertyName = property, Name = property, HeaderText = caption, Width = width, SortMode = DataGridViewColumnSortMode.Programmatic };
                // Only Beta and Amount can be edited.
                column.ReadOnly = property != "Beta" && property != "Amount";
                if (property != "Symbol" && property != "SymbolName" && property != "InvType")
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns.Add(column);
            }
            // AutoGenerateColumns is off, so only the columns defined above are shown.
            grid.DataSource = items;
            buttonAdd.Click += (s, e) =>
            {
                using (var form = new FormCustomPortfolio(this))
                    form.ShowDialog(FindForm());
            };
            grid.ColumnHeaderMouseClick += (s, e) => Sort(grid.Columns[e.ColumnIndex].DataPropertyName);
            // Each edit and each deletion rewrites the whole profile entry.
            grid.CellValueChanged += (s, e) => Changed();
            grid.UserDeletedRow += (s, e) => Changed();
            // Raised before the row leaves the list, so Unsubscribe still counts it.
            grid.UserDeletingRow += (s, e) => Unsubscribe((BetaItem)e.Row.DataBoundItem);
            // A value that cannot be converted is discarded, and the cell keeps its old value.
            grid.DataError += (s, e) => grid.CancelEdit();
            QuoteEvent += e => grid.Invalidate();
            // Restoring on Load rather than in the constructor lets the owner set ModuleType
            // first.
            Load += (s, e) => Restore();
        }

        /// <summary>The security's beta against the market index, from the daily closes both have; NaN with fewer than two returns.</summary>
        public double GetBeta(SECItem item) => Measure(item, (cov, varItem, varIndex) => cov / varIndex);

        /// <summary>The correlation of the security's daily returns with the market index's.</summary>
        public double GetCorrelation(SECItem item) => Measure(item, (cov, varItem, varIndex) => cov / Math.Sqrt(varItem * varIndex));

        /// <summary>
        /// One decimal, with halves away from zero, so 1.25 becomes 1.3. Casting a NaN beta to
        /// decimal throws OverflowException.
        /// </summary>
        public decimal BetaFormat(double beta) => Math.Round((decimal)beta, 1, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Math.Round leaves NaN unchanged.
        /// </summary>
        public double CorrelationFormat(double correlation) => Math.Round(correlation, 1, MidpointRounding.AwayFromZero);

        /// <summary>Values the rows at the last, bid or ask price.</summary>
        public void ShowWhatPrice(VisibleWhatPrice price)
        {
            WhatPrice = price;
            foreach (var item in items)
                item.SetVisibleWhatPrice(price);
            grid.Invalidate();
        }

        /// <summary>Adds the rows, each in place of the row of its symbol and kind.</summary>
        public void AddPortfolio(List<BetaItem> list)
        {
            // Calls from other threads are passed synchronously to the UI thread, because the list
            // is bound to the grid.
            if (InvokeRequired)
            {
                Invoke(new Action<List<BetaItem>>(AddPortfolio), list);
                return;
            }
            foreach (var item in list)
            {
                // Rows with the same PrimaryName are replaced. The replacement is added at the
                // end, so the row moves to the bottom.
                var same = items.FirstOrDefault(i => i.PrimaryName() == item.PrimaryName());
                if (same != null)
                    items.Remove(same);
                items.Add(item);
                Subscriber.Subscribe(MarketData.Instance[item.Symbol], DataType.Quote, this);
            }
            // Saved once after the whole batch.
            Changed();
        }

        /// <summary>The stock orders for the rows, their amounts in lots at the price the rows are valued at.</summary>
        public BindableList GetPortfolio(AccountData account, BuySell side)
        {
            var list = new BindableList(items.Count);
            foreach (var row in items)
            {
                var item = MarketData.Instance[row.Symbol];
                // Bid, ask or last price, according to WhatPrice.
                var price = WhatPrice == VisibleWhatPrice.BidPrice ? item.BidPrice : WhatPrice == VisibleWhatPrice.AskPrice ? item.AskPrice : item.Price;
                // The share amount is divided by the lot size; 3000 shares with 1000-share lots
                // gives 3.
                list.Add(OrderListObject.Stk_OrderStraregy(account, TradeKind.StockOrder, item.Symbol, side, PriceFlag.Limit, price, row.Amount / item.LotShares, "N", null, null));
            }
            return list;
        }


        static double Measure(SECItem item, Func<double, double, double, double> measure)
        {
            // The first security in the Index market is the benchmark; without one, the result is
            // NaN.
            var index = MarketData.Instance.Items.FirstOrDefault(i => i.Market == MarketType.Index);
            if (index == null)
                return double.NaN;
            var market = Closes(index);
            // Only dates present in both series are kept, in ascending date order.
            var closes = Closes(item).Where(c => market.ContainsKey(c.Key)).Select(c => (item: c.Value, index: market[c.Key])).ToList();
            // Returns between consecutive shared dates: closes 100 then 110 against 50 then 55
            // give 0.1 for both.
            var returns = closes.Zip(closes.Skip(1), (a, b) => (item: b.item / a.item - 1, index: b.index / a.index - 1)).ToList();
            // At least three shared dates are needed for two returns.
            if (returns.Count < 2)
                return double.NaN;
            double meanItem = returns.Average(r => r.item), meanIndex = returns.Average(r => r.index);
            // The sums are not divided by the count, because the count cancels in both ratios. An
            // index with zero variance gives an infinite or NaN result.
            return measure(returns.Sum(r => (r.item - meanItem) * (r.index - meanIndex)), returns.Sum(r => Math.Pow(r.item - meanItem, 2)), returns.Sum(r => Math.Pow(r.index - meanIndex, 2)));
        }

        static SortedDictionary<DateTime, double> Closes(SECItem item)
        {
            var closes = new SortedDictionary<DateTime, double>();
            // Dates are keyed without the time, so a later candle of the same day overwrites an
            // earlier one.
            foreach (var candle in QueryHost.GetCandleData(new QueryDataItem(item, ClientQueryCandleEnum.USE_AUTO, IntervalType.Day, 1), true))
                closes[candle.Time.Date] = (double)candle.Close;
            return closes;
        }

        void Sort(string property)
        {
            var descriptor = TypeDescriptor.GetProperties(typeof(BetaItem))[property];
            // The same column flips from ascending to descending; any other click sorts ascending.
            direction = sortedBy == property && direction == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            sortedBy = property;
            var comparer = BetaItem.GetComparer(descriptor, direction);
            var rows = items.ToList();
            rows.Sort((a, b) => comparer.Compare(descriptor.GetValue(a), descriptor.GetValue(b)) * (direction == ListSortDirection.Ascending ? 1 : -1));
            // Events are off while the list is refilled, so ResetBindings redraws the grid once.
            items.RaiseListChangedEvents = false;
            items.Clear();
            rows.ForEach(items.Add);
            items.RaiseListChangedEvents = true;
            items.ResetBindings();
            // Only the sorted column shows a glyph.
            foreach (DataGridViewColumn column in grid.Columns)
                column.HeaderCell.SortGlyphDirection = column.DataPropertyName != property ? SortOrder.None
                    : direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
        }

        void Unsubscribe(BetaItem row)
        {
            // The deleted row is still in the list, so a count of 1 means no other row uses the
            // symbol.
            if (items.Count(i => i.Symbol == row.Symbol) == 1)
                Subscriber.Unsubscribe(MarketData.Instance[row.Symbol], DataType.Quote, this, false);
        }

        /// <summary>The rows go in the profile as "symbol,kind code,amount,beta,correlation" between semicolons.</summary>
        void Changed()
        {
            // The kind name is stored as its number, and commas are removed from beta and
            // correlation so the fields still split correctly. A row 2330, kind 1, 2000 shares,
            // beta 1.2, correlation 0.8 becomes 2330,1,2000,1.2,0.8.
            Profile.Set(";BetaPortfolio;" + ModuleType, string.Join(";", items.Select(i =>
                string.Join(",", i.Symbol, (int)Enum.Parse(typeof(InventoryType), i.InvType), i.Amount, i.Beta.Replace(",", ""), i.Correlation.Replace(",", "")))));
        }

        void Restore()
        {
            var rows = new List<BetaItem>();
            // An empty or missing entry gives no rows.
            foreach (var line in Profile.Get(";BetaPortfolio;" + ModuleType, string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var cells = line.Split(',');
                var item = MarketData.Instance[cells[0]];
                // A symbol that MarketData does not know is skipped. Beta and correlation come
                // from cells 3 and 4, the kind from cell 1 and the amount from cell 2.
                if (item != null)
                    rows.Add(new BetaItem(item, Strings.GetDecimal(cells[3], 0), (double)Strings.GetDecimal(cells[4], 0), (InventoryType)int.Parse(cells[1]), int.Parse(cells[2]), WhatPrice));
            }
            // AddPortfolio saves again, so any skipped rows drop out of the profile.
            AddPortfolio(rows);
        }
    }
}
