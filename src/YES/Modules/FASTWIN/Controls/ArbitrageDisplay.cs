/*
 * Shows a small grid that compares up to two futures contracts of one commodity group with the
 * index they follow. For each futures column it shows the name, last price, spread against the
 * index, the spread's absolute money value and the expiry date. SetFuture picks the contracts and
 * the index, records each futures symbol's grid column, and subscribes to their quotes. The quote
 * handler then fills the price and spread cells as ticks arrive from either side. Both paths share
 * symbolDic, secIndex and futurePointValue, so no spread appears before SetFuture has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using YES.Data;
using YES.Flow;

using Obbera.Helper;


namespace YES.Modules.FASTWIN.Controls
{
    public class ArbitrageDisplay : BaseControl
    {
        /// <summary>
        /// The dictionary starts empty, so until SetFuture fills it the futures-tick path in the
        /// quote handler matches nothing.
        /// </summary>
        public ArbitrageDisplay()
        {
            this.symbolDic = new Dictionary<string, int>();
            InitializeComponent();
            initdgArbitrage();
        }

        private void ArbitrageDisplay_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lays out a transposed table: column 0 holds the row labels and columns 1 and 2 each hold
        /// one futures contract, so cells are addressed [column, row] with row 0 name, 1 price, 2
        /// spread, 3 spread value and 4 expiry.
        /// </summary>
        private void initdgArbitrage()
        {
            dgArbitrage.ColumnCount = 3;
            dgArbitrage.RowCount = 5;

            dgArbitrage[0, 0].Value = "商品名稱";
            dgArbitrage[0, 1].Value = "期貨價";
            dgArbitrage[0, 2].Value = "價  差";
            dgArbitrage[0, 3].Value = "價差市值";
            dgArbitrage[0, 4].Value = "到期日";
            dgArbitrage.Columns[0].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            dgArbitrage.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Only the label cell of the spread-value row is red; the values in that row use the
            // default colour.
            dgArbitrage[0,3].Style.ForeColor = Color.Red;

            for (int i = 0; i < dgArbitrage.ColumnCount; i++)
            {
                // Integer division splits the width evenly; at the designer width of 511 each of
                // the three columns gets 170 pixels and the 1-pixel remainder is unused.
                dgArbitrage.Columns[i].Width = dgArbitrage.Width / dgArbitrage.ColumnCount;
            }
        }

        /// <summary>
        /// Blanks every data cell, including names and expiry dates, but starts at column 1 so the
        /// row labels survive a change of commodity.
        /// </summary>
        private void cleardgArbitrageCell()
        {
            for (int i = 1; i < dgArbitrage.ColumnCount; i++)
            {
                for (int j = 0; j < dgArbitrage.RowCount; j++)
                {
                    dgArbitrage[i, j].Value = string.Empty;
                }
            }
        }
        /// <summary>
        /// Handles quote signals for both the futures and the index. A futures tick rewrites its
        /// own column's price and spread cells; an index tick recomputes the spread of every column
        /// from the futures price already shown, so a move on either side keeps the spread current.
        /// </summary>
        private void ArbitrageDisplay_QuoteEvent(QuoteSignal e)
        {
            if (e.Fields.Contains(QuoteFields.Price) || e.Fields.Contains(QuoteFields.Reference))
            {
                // Signals for items not in symbolDic, including the index itself, skip this block.
                if (this.symbolDic.ContainsKey(e.Source.Symbol))
                {
                    // A NaN price shows as a blank cell, and the NaN check below then blanks that
                    // column's spread cells too.
                    if (double.IsNaN(e.Source.Price))
                    {
                        dgArbitrage[symbolDic[e.Source.Symbol], 1].Value = string.Empty;
                    }
                    else
                    {
                        // The raw double is stored; the index path reads it back later by parsing
                        // the cell's text.
                        dgArbitrage[symbolDic[e.Source.Symbol], 1].Value = e.Source.Price;
                    }
                    // Spread needs both prices; if either is NaN the spread cells are blanked
                    // rather than showing NaN. Example: futures 17,250.5, index 17,240 gives
                    // spread 10.50; with a point value of 200 the spread value is 2,100.
                    if (!double.IsNaN(this.secIndex.Price) && !double.IsNaN(e.Source.Price))
                    {
                        dgArbitrage[symbolDic[e.Source.Symbol], 2].Value = Strings.Format("{0:#,##0.00}", e.Source.Price - this.secIndex.Price);
                        // The spread value is the spread times the point value, made positive and
                        // rounded to whole units by the format, while row 2 keeps the sign.
                        dgArbitrage[symbolDic[e.Source.Symbol], 3].Value = Strings.Format("{0:#,###,###,##0}", Math.Abs((this.secIndex.Price - e.Source.Price) * this.futurePointValue));
                    }
                    else
                    {
                        dgArbitrage[symbolDic[e.Source.Symbol], 2].Value = string.Empty;
                        dgArbitrage[symbolDic[e.Source.Symbol], 3].Value = string.Empty;
                    }
                }
            }
            // The index is matched by reference, so only the exact item subscribed in SetFuture
            // triggers the recomputation.
            if (e.Source == this.secIndex) {
                if (e.Fields.Contains(QuoteFields.Price) || e.Fields.Contains(QuoteFields.Reference))
                {
                    if (!double.IsNaN(e.Source.Price))
                    {
                        for (int i = 1; i < dgArbitrage.ColumnCount; i++)
                        {
                            // Columns with no price yet, or a price blanked because it was NaN,
                            // are skipped and keep their current spread cells.
                            if (dgArbitrage[i, 1].Value != null)
                            {
                                if (!string.IsNullOrEmpty(dgArbitrage[i, 1].Value.ToString()))
                                {
                                    double futurePrice = double.Parse(dgArbitrage[i,1].Value.ToString());
                                    // Futures minus index, as in the futures-tick path above.
                                    dgArbitrage[i, 2].Value = Strings.Format("{0:#,##0.00}", futurePrice - e.Source.Price);
                                    dgArbitrage[i, 3].Value = Strings.Format("{0:#,###,###,##0}", Math.Abs((futurePrice - e.Source.Price) * this.futurePointValue));
                                }
                            }
                        }
                    }
                    else {
                        // Without an index price no spread can be computed, so both spread rows
                        // are blanked in every futures column.
                        for (int i = 1; i < dgArbitrage.ColumnCount; i++) {
                            
                            dgArbitrage[i, 2].Value = string.Empty;
                            dgArbitrage[i, 3].Value = string.Empty;
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colours the futures price row red above the contract's reference price, green below it
        /// and black when equal, reading the live quote rather than the cell's text.
        /// </summary>
        private void dgArbitrage_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex == 1)
            {
                if (e.Value == null)
                {
                    return;
                }
                SECItem future = null;
                // The column is mapped back to its symbol by scanning the dictionary; each column
                // holds at most one symbol because SetFuture assigns columns by loop index.
                if (this.symbolDic.ContainsValue(e.ColumnIndex))
                {
                    foreach (string symbol in this.symbolDic.Keys)
                    {
                        if (this.symbolDic[symbol] == e.ColumnIndex)
                        {
                            future = MarketData.Instance[symbol];
                        }
                    }
                }
                // Column 0 and columns with no contract find no future and keep the default
                // colour.
                if (future != null)
                {
                    if (future.Price > future.Reference)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (future.Price < future.Reference)
                    {
                        e.CellStyle.ForeColor = Color.Green;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Shows the group's near and next month futures, in columns 1 and 2, against the index they follow.
        /// </summary>
        public void SetFuture(GroupType type)
        {
            // Old subscriptions must be dropped before Clear, because the dictionary's keys are
            // the only record of which futures were subscribed.
            foreach (string symbol in this.symbolDic.Keys)
                Subscriber.Unsubscribe(MarketData.Instance[symbol], DataType.Quote, this, false);
            Subscriber.Unsubscribe(this.secIndex, DataType.Quote, this, false);
            this.symbolDic.Clear();
            cleardgArbitrageCell();
            // The near-month contract alone supplies the index and point value for both columns;
            // with no near-month contract the point value is 0, which makes every spread value 0.
            SECFuture near = SECFollowFuture.GetFollowee(type, 1);
            this.secIndex = MarketData.Instance[near?.Underlying];
            this.futurePointValue = near?.PointValue ?? 0;
            // A missing followee leaves its column blank and out of the dictionary, so nothing is
            // ever written to that column.
            for (int i = 1; i < dgArbitrage.ColumnCount; i++)
            {
                SECFuture future = SECFollowFuture.GetFollowee(type, i);
                if (future != null)
                {
                    this.symbolDic[future.Symbol] = i;
                    dgArbitrage[i, 0].Value = future.Name;
                    dgArbitrage[i, 4].Value = future.Expire.ToString("yyyy/MM/dd");
                }
            }
            // Subscriptions come last, so the first quotes find the dictionary, index and point
            // value already in place.
            Subscriber.Subscribe(this.secIndex, DataType.Quote, this);
            foreach (string symbol in this.symbolDic.Keys)
                Subscriber.Subscribe(MarketData.Instance[symbol], DataType.Quote, this);
        }

        /// <summary>
        /// Returns the cell's text for any column and row, or an empty string when the cell was
        /// never set; blanked cells also give an empty string.
        /// </summary>
        public string GetArbitrageMarketValue(int col, int row)
        {
            if (dgArbitrage[col, row].Value == null )
            {
                return "";
            }
            else
            {
                return dgArbitrage[col, row].Value.ToString();
            }
            
        }

        /// <summary>
        /// Returns the contract name at the top of a column, with the same empty-string rule as
        /// GetArbitrageMarketValue.
        /// </summary>
        public string GetArbitrageName(int col)
        {
            if (dgArbitrage[col, 0].Value == null)
            {
                return "";
            }
            else
            {
                return dgArbitrage[col, 0].Value.ToString();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.dgArbitrage = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgArbitrage)).BeginInit();
            this.SuspendLayout();
            // 
            // dgArbitrage
            // 
            this.dgArbitrage.AllowUserToAddRows = false;
            this.dgArbitrage.AllowUserToDeleteRows = false;
            this.dgArbitrage.AllowUserToResizeColumns = false;
            this.dgArbitrage.AllowUserToResizeRows = false;
            this.dgArbitrage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dgArbitrage.BackgroundColor = System.Drawing.Color.White;
            this.dgArbitrage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgArbitrage.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgArbitrage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgArbitrage.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新細明體", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgArbitrage.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgArbitrage.Location = new System.Drawing.Point(0, 0);
            this.dgArbitrage.MultiSelect = false;
            this.dgArbitrage.Name = "dgArbitrage";
            this.dgArbitrage.ReadOnly = true;
            this.dgArbitrage.RowHeadersVisible = false;
            this.dgArbitrage.RowTemplate.Height = 24;
            this.dgArbitrage.ScrollBars = ScrollBars.None;
            this.dgArbitrage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgArbitrage.Size = new System.Drawing.Size(511, 111);
            this.dgArbitrage.TabIndex = 7;
            this.dgArbitrage.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgArbitrage_CellFormatting);
            // 
            // ArbitrageDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.dgArbitrage);
            this.Name = "ArbitrageDisplay";
            this.Size = new System.Drawing.Size(511, 99);
            this.QuoteEvent += new QuoteEventDelegate(this.ArbitrageDisplay_QuoteEvent);
            this.Load += new EventHandler(this.ArbitrageDisplay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgArbitrage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        /// <summary>
        /// Maps each shown futures symbol to its grid column, 1 or 2.
        /// </summary>
        Dictionary<string, int> symbolDic;

        private DataGridView dgArbitrage;

        /// <summary>
        /// The index the futures follow, taken from the near-month contract's Underlying.
        /// </summary>
        SECItem secIndex;
        /// <summary>
        /// Money per index point, taken from the near-month contract; it turns a spread in points
        /// into the spread-value row.
        /// </summary>
        int futurePointValue;
        
        
    }
}
