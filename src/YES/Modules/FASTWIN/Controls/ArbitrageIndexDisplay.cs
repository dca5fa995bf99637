/*
 * Shows one row of index data (name, last price, change, open, high and low) next to a drop-down
 * for choosing a futures commodity group. Choosing a group clears the row and passes the matching
 * group to the owning form's arbitrage and beta-arbitrage controls. It then subscribes to the
 * quotes of the index those futures follow. Quote signals for that index fill the value cells, and
 * cell formatting colours them against the index's reference price. Loading the control fills the
 * drop-down and selects its first item, which runs this chain once at start-up.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using YES.Data;
using YES.Flow;

using Obbera.Helper;


namespace YES.Modules.FASTWIN.Controls
{
    public partial class ArbitrageIndexDisplay : BaseControl
    {
        /// <summary>
        /// Without an owner only the index row is driven; the chosen group is not passed on to
        /// other controls.
        /// </summary>
        public ArbitrageIndexDisplay() :this(null){

        }
        public ArbitrageIndexDisplay(FormArbitrage Owner)
        {
            this.parentOwner = Owner;
            InitializeComponent();
            initdgIndex();
        }

        private void ArbitrageIndexDisplay_Load(object sender, EventArgs e)
        {
            initcomboBoxFuture();
        }
        /// <summary>
        /// Builds one row of nine columns: the name in 0, price and change in 1 and 2, then
        /// label-value pairs for open (3, 4), high (5, 6) and low (7, 8). The label and name
        /// columns share a shaded, centred style.
        /// </summary>
        public void initdgIndex()
        {
            this.dgIndex.RowCount = 1;
            this.dgIndex.ColumnCount = 9;

            this.dgIndex[3, 0].Value = "開盤";
            this.dgIndex[5, 0].Value = "最高";
            this.dgIndex[7, 0].Value = "最低";

            this.dgIndex.Columns[0].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            this.dgIndex.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgIndex.Columns[3].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            this.dgIndex.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgIndex.Columns[5].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            this.dgIndex.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgIndex.Columns[7].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            this.dgIndex.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.dgIndex.Columns[0].Width = 65;
            this.dgIndex.Columns[3].Width = 45;
            this.dgIndex.Columns[5].Width = 45;
            this.dgIndex.Columns[7].Width = 45;
            // The five value columns share whatever width remains after the fixed 65-pixel name
            // column and the three 45-pixel labels. For a client width of 798 that is (798 - 200)
            // / 5 = 119 each, and the integer-division remainder is unused.
            int valueWidth = (this.dgIndex.ClientSize.Width - this.dgIndex.Columns[0].Width - this.dgIndex.Columns[3].Width - this.dgIndex.Columns[5].Width - this.dgIndex.Columns[7].Width) / 5;
            this.dgIndex.Columns[1].Width = valueWidth;
            this.dgIndex.Columns[2].Width = valueWidth;
            this.dgIndex.Columns[4].Width = valueWidth;
            this.dgIndex.Columns[6].Width = valueWidth;
            this.dgIndex.Columns[8].Width = valueWidth;
        }

        /// <summary>
        /// The display texts double as the cases of the switch in
        /// comboBoxFuture_SelectedIndexChanged, so renaming an item here means renaming it there
        /// too.
        /// </summary>
        private void initcomboBoxFuture()
        {
            this.comboBoxFuture.Items.Clear();
            comboBoxFuture.Items.Add("台指期");
            comboBoxFuture.Items.Add("小台指期");
            comboBoxFuture.Items.Add("電子期");
            comboBoxFuture.Items.Add("金融期");
            comboBoxFuture.Items.Add("非金電期");
            comboBoxFuture.Items.Add("櫃買期");
            // Moving the selection from -1 to 0 raises SelectedIndexChanged, which subscribes the
            // first group's index and switches the sibling controls.
            comboBoxFuture.SelectedIndex = 0;
        }
        /// <summary>
        /// Updates only the cells whose field is named in the signal, and a Price change refreshes
        /// every cell; NaN values show as blanks rather than NaN.
        /// </summary>
        private void ArbitrageIndexDisplay_QuoteEvent(QuoteSignal e)
        {
            if (e.Source == this.secIndex)
            {
                if (e.Fields.Contains(QuoteFields.Price) || e.Fields.Contains(QuoteFields.Reference))
                {
                    if (double.IsNaN(e.Source.Price))
                    {
                        dgIndex[1, 0].Value = string.Empty;
                    }
                    else
                    {
                        dgIndex[1, 0].Value = e.Source.Price;
                    }
                }
                if (e.Fields.Contains(QuoteFields.Price) || e.Fields.Contains(QuoteFields.RisingF))
                {
                    // The change cell holds formatted text, and dgIndex_CellFormatting colours it
                    // by that text's leading ▲ or ▼.
                    dgIndex[2, 0].Value = Strings.Number(e.Source.Change, e.Source.ShowPrice, false, false, true);
                }
                if (e.Fields.Contains(QuoteFields.Price) || e.Fields.Contains(QuoteFields.Open))
                {
                    if (double.IsNaN(e.Source.Open))
                    {
                        dgIndex[4, 0].Value = string.Empty;
                    }
                    else
                    {
                        dgIndex[4, 0].Value = e.Source.Open;
                    }
                }
                if (e.Fields.Contains(QuoteFields.Price) || e.Fields.Contains(QuoteFields.High))
                {
                    if (double.IsNaN(e.Source.High))
                    {
                        dgIndex[6, 0].Value = string.Empty;
                    }
                    else
                    {
                        dgIndex[6, 0].Value = e.Source.High;
                    }
                }
                if (e.Fields.Contains(QuoteFields.Price) || e.Fields.Contains(QuoteFields.Low))
                {
                    if (double.IsNaN(e.Source.Low))
                    {
                        dgIndex[8, 0].Value = string.Empty;
                    }
                    else
                    {
                        dgIndex[8, 0].Value = e.Source.Low;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the chosen display text to a commodity code and group. Text that matches no case
        /// leaves the code empty, so nothing is resubscribed, although the cells have already been
        /// cleared.
        /// </summary>
        private void comboBoxFuture_SelectedIndexChanged(object sender, EventArgs e)
        {
            cleardgIndexCell();
            string symbol = string.Empty;
            GroupType group = GroupType.TXF;
            switch (comboBoxFuture.Text)
            {
                case "台指期":
                    symbol = "TXF";
                    group = GroupType.TXF;
                    break;
                case "小台指期":
                    symbol = "MXF";
                    group = GroupType.MXF;
                    break;
                case "電子期":
                    symbol = "EXF";
                    group = GroupType.EXF;
                    break;
                case "金融期":
                    symbol = "FXF";
                    group = GroupType.FXF;
                    break;
                case "非金電期":
                    symbol = "XIF";
                    group = GroupType.XIF;
                    break;
                case "櫃買期":
                    symbol = "GTF";
                    group = GroupType.GTF;
                    break;
            }
            if (!string.IsNullOrEmpty(symbol))
            {
                if (this.parentOwner != null)
                {
                    // The sibling controls are switched before this control's index is
                    // resubscribed, and each of them manages its own subscriptions.
                    this.parentOwner.GetArbitrageDisplay().SetFuture(group);
                    this.parentOwner.GetBetaArbitrageControl().SetFuture(group);
                }
                subscribeIndex(symbol);
            }
        }

        /// <summary>
        /// Shows the index that the commodity's futures follow, named in column 0.
        /// </summary>
        private void subscribeIndex(string symbol)
        {
            // Unsubscribing first keeps at most one index subscription for this control; on the
            // first call secIndex is still null.
            Subscriber.Unsubscribe(this.secIndex, DataType.Quote, this, false);
            // Finds the index through the Underlying of the first futures item of that commodity
            // in the market data; if there is no such item, the null-conditional passes null to
            // the indexer.
            this.secIndex = MarketData.Instance[MarketData.Instance.Items.OfType<SECFuture>().FirstOrDefault(f => f.Commodity == symbol)?.Underlying];
            dgIndex[0, 0].Value = this.secIndex?.Name;
            Subscriber.Subscribe(this.secIndex, DataType.Quote, this);
        }

        /// <summary>
        /// Clears the five value cells only; the labels stay, and the name cell is replaced by
        /// subscribeIndex.
        /// </summary>
        private void cleardgIndexCell()
        {
            dgIndex[1, 0].Value = string.Empty;
            dgIndex[2, 0].Value = string.Empty;
            dgIndex[4, 0].Value = string.Empty;
            dgIndex[6, 0].Value = string.Empty;
            dgIndex[8, 0].Value = string.Empty;
        }

        


        /// <summary>
        /// Colours each value cell by comparing the index's matching field with its reference
        /// price: red above, green below, black when equal. The change cell is coloured by its
        /// arrow prefix instead, and the label and name columns keep the default colour.
        /// </summary>
        private void dgIndex_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                // Cells that were never set, and any cell while no index is chosen, keep the
                // default colour.
                if (e.Value == null || this.secIndex == null)
                {
                    return;
                }
                else if (e.ColumnIndex == 1)
                {
                    if (this.secIndex.Price > this.secIndex.Reference)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (this.secIndex.Price < this.secIndex.Reference)
                    {
                        e.CellStyle.ForeColor = Color.Green;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    string change = e.Value.ToString();
                    if (change.StartsWith("▲"))
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (change.StartsWith("▼"))
                    {
                        e.CellStyle.ForeColor = Color.Green;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                }
                else if (e.ColumnIndex == 4)
                {
                    if (this.secIndex.Open > this.secIndex.Reference)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (this.secIndex.Open < this.secIndex.Reference)
                    {
                        e.CellStyle.ForeColor = Color.Green;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                }
                else if (e.ColumnIndex == 6)
                {
                    if (this.secIndex.High > this.secIndex.Reference)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (this.secIndex.High < this.secIndex.Reference)
                    {
                        e.CellStyle.ForeColor = Color.Green;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                }
                else if (e.ColumnIndex == 8)
                {
                    if (this.secIndex.Low > this.secIndex.Reference)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else if (this.secIndex.Low < this.secIndex.Reference)
                    {
                        e.CellStyle.ForeColor = Color.Green;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Black;
                    }
                }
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
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dgIndex = new System.Windows.Forms.DataGridView();
            this.comboBoxFuture = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // dgIndex
            // 
            this.dgIndex.AllowUserToAddRows = false;
            this.dgIndex.AllowUserToDeleteRows = false;
            this.dgIndex.AllowUserToResizeColumns = false;
            this.dgIndex.AllowUserToResizeRows = false;
            this.dgIndex.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dgIndex.BackgroundColor = System.Drawing.Color.White;
            this.dgIndex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgIndex.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgIndex.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgIndex.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("新細明體", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgIndex.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgIndex.Location = new System.Drawing.Point(147, 0);
            this.dgIndex.MultiSelect = false;
            this.dgIndex.Name = "dgIndex";
            this.dgIndex.ReadOnly = true;
            this.dgIndex.RowHeadersVisible = false;
            this.dgIndex.RowTemplate.Height = 24;
            this.dgIndex.ScrollBars = ScrollBars.None;
            this.dgIndex.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgIndex.Size = new System.Drawing.Size(798, 24);
            this.dgIndex.TabIndex = 7;
            this.dgIndex.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgIndex_CellFormatting);
            // 
            // comboBoxFuture
            // 
            this.comboBoxFuture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFuture.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxFuture.FormattingEnabled = true;
            this.comboBoxFuture.Location = new System.Drawing.Point(3, 2);
            this.comboBoxFuture.Name = "comboBoxFuture";
            this.comboBoxFuture.Size = new System.Drawing.Size(138, 20);
            this.comboBoxFuture.TabIndex = 6;
            this.comboBoxFuture.SelectedIndexChanged += new EventHandler(this.comboBoxFuture_SelectedIndexChanged);
            // 
            // ArbitrageIndexDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.dgIndex);
            this.Controls.Add(this.comboBoxFuture);
            this.Name = "ArbitrageIndexDisplay";
            this.Size = new System.Drawing.Size(945, 24);
            this.QuoteEvent += new QuoteEventDelegate(this.ArbitrageIndexDisplay_QuoteEvent);
            this.Load += new EventHandler(this.ArbitrageIndexDisplay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgIndex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        /// <summary>
        /// The index shown in the row, and the source of every colour decision in
        /// dgIndex_CellFormatting.
        /// </summary>
        SECItem secIndex;
        /// <summary>
        /// The form whose arbitrage and beta-arbitrage controls follow this drop-down; it may be
        /// null.
        /// </summary>
        private readonly FormArbitrage parentOwner;
        private DataGridView dgIndex;
        private ComboBox comboBoxFuture;
        
    }
}
