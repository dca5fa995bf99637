/*
 * Computes an arbitrage cost and profit estimate in a dialog and lets the user forward the stock
 * or derivative leg to the owner form's order controls. The spread market value comes from the
 * owner's ArbitrageDisplay, looked up by TargetCol and TargetRow. The stock capital comes from
 * BetaAnalysis, and the derivative capital from ArbitrageItem priced for ArbitrageAmount.
 * MotherForm, the target cell, ArbitrageItem and ArbitrageAmount must be set before the form
 * loads, because Load and every recalculation read them. Values fill a 5×4 grid only when an
 * ActionEvent carrying ValueChanged arrives, and the order buttons close the dialog afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using YES.Data;
using Obbera.Helper;
using YES.Flow;

namespace YES.Modules.FASTWIN
{
    public class FormArbitragePreOrder : YES.Modules.YESWIN.YF.BaseForm
    {
        /// <summary>
        /// Commission rate applied once per side to the stock market value; refreshCount doubles it
        /// for buy plus sell.
        /// </summary>
        private decimal stockFeeRate;
        /// <summary>
        /// Flat fee per futures contract per side; optionFee below is the same for option
        /// contracts.
        /// </summary>
        private decimal futureFee;
        private decimal optionFee;
        /// <summary>
        /// Cell of the owner's ArbitrageDisplay used to read the spread name and market value.
        /// </summary>
        private int _targetRow;
        private int _targetCol;
        private string _targetName;
        /// <summary>
        /// Cell passed to BetaArbitrage.FutureOrder or OptionOrder when the derivative order button
        /// is pressed.
        /// </summary>
        private int _arbitrageRow;
        private int _arbitrageCol;
        private FormArbitrage _parentOwner;
        /// <summary>
        /// Only the absolute value is used for cost and fee; zero stops the derivative order button
        /// from sending anything.
        /// </summary>
        private int _arbitrageAmount;
        private SECItem _arbitrageItem;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelArbitrageMarketValue;
        private System.Windows.Forms.Label labelArbitrageName;
        private System.Windows.Forms.DataGridView dgView;
        private System.Windows.Forms.Button buttonFutureOptionOrder;
        private System.Windows.Forms.Button buttonStockOrder;
        private System.Windows.Forms.Button buttonSetting;

        #region Properties
        public string TargetName
        {
            get { return this._targetName; }
            set { this._targetName = value; }
        }

        public int ArbitrageRow
        {
            get { return this._arbitrageRow; }
            set { this._arbitrageRow = value; }
        }

        public int ArbitrageCol
        {
            get { return this._arbitrageCol; }
            set { this._arbitrageCol = value; }
        }

        public int TargetRow
        {
            get { return this._targetRow; }
            set { this._targetRow = value; }
        }

        public int TargetCol
        {
            get { return this._targetCol; }
            set { this._targetCol = value; }
        }

        public int ArbitrageAmount
        {
            get { return this._arbitrageAmount; }
            set { this._arbitrageAmount = value; }
        }

        public SECItem ArbitrageItem
        {
            get { return this._arbitrageItem; }
            set { this._arbitrageItem = value; }
        }

        public FormArbitrage MotherForm
        {
            get { return this._parentOwner; }
            set { this._parentOwner = value; }
        }
        #endregion

        public FormArbitragePreOrder()
        {
            InitializeComponent();
            this.stockFeeRate = 0.001425m;
            this.futureFee = 90;
            this.optionFee = 50;
            labelArbitrageName.Text = string.Empty;
        }

        private void FormArbitragePreOrder_Load(object sender, EventArgs e)
        {
            // Dereferences MotherForm, so it throws NullReferenceException if the caller has not
            // set it before showing the form.
            labelArbitrageName.Text = _parentOwner.GetArbitrageDisplay().GetArbitrageName(_targetCol) + " 價差市值";
            initdgView();
        }

        private void initdgView()
        {
            // Cells are indexed [column, row]: row 0 holds the column headings, column 0 the row
            // labels, and refreshCount writes into columns 1–3 of rows 1–4.
            this.dgView.RowCount = 5;
            this.dgView.ColumnCount = 4;
            this.dgView[1, 0].Value = "現貨";
            this.dgView[2, 0].Value = "期權";
            this.dgView[3, 0].Value = "加總";
            this.dgView[0, 1].Value = "需備金額(期權為維持保證金)";
            this.dgView[0, 2].Value = "手續費(買+賣)";
            this.dgView[0, 3].Value = "理論獲利(價差市值-手續費)";
            this.dgView[0, 4].Value = "理論報酬率(理論獲利 / 總金額)";
            this.dgView.Columns[0].Width = 200;
            this.dgView.Columns[1].Width = 100;
            this.dgView.Columns[2].Width = 100;
            this.dgView.Columns[3].Width = 100;


            this.dgView[1, 0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgView[2, 0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgView[3, 0].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Starting both loops at 1 right-aligns only the value cells and leaves the heading
            // and label cells as set above.
            for (int i = 1; i < this.dgView.ColumnCount; i++)
            {
                for (int j = 1; j < this.dgView.RowCount; j++)
                {
                    this.dgView[i, j].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
        }

        private void refreshCount()
        {
            decimal stockFee = 0;
            decimal derivativeFee = 0;
            decimal stockValue = 0;
            decimal derivativeValue = 0;
            decimal spreadMarketValue = 0;

            // The label text is both shown and parsed, so the display must return a string that
            // decimal.Parse accepts, or a FormatException is thrown here.
            labelArbitrageMarketValue.Text = _parentOwner.GetArbitrageDisplay().GetArbitrageMarketValue(_targetCol, _targetRow);
            spreadMarketValue = decimal.Parse(labelArbitrageMarketValue.Text);
            stockValue = _parentOwner.GetBetaAnalysisControl().MarketValue;
            this.dgView[1, 1].Value = Strings.Format("{0:#,###,###,###0}", stockValue);
            // Round trip fee: e.g. a stock value of 1,000,000 gives 1,000,000 × 0.001425 × 2 =
            // 2,850.
            stockFee = stockValue * this.stockFeeRate * 2;
            this.dgView[1, 2].Value = Strings.Format("{0:#,###,###0}", stockFee);

            if (this._arbitrageItem != null)
            {
                if (this._arbitrageItem is SECFuture)
                {
                    // The cost is computed for the absolute contract count at the item's current
                    // price, so a short amount costs the same as a long one.
                    derivativeValue = Convert.ToDecimal((this._arbitrageItem as SECFuture).GetLongCost(this._arbitrageItem.Price, Math.Abs(this._arbitrageAmount), false));
                    this.dgView[2, 1].Value = Strings.Format("{0:#,###,###0}", derivativeValue);
                    // e.g. an amount of -3 gives 3 × 2 × 90 = 540.
                    derivativeFee = Math.Abs(this._arbitrageAmount) * 2 * this.futureFee;
                    this.dgView[2, 2].Value = Strings.Format("{0:#,###,###0}", derivativeFee);
                }
                else if (this._arbitrageItem is SECOption)
                {
                    derivativeValue = Convert.ToDecimal((this._arbitrageItem as SECOption).GetLongCost(this._arbitrageItem.Price, Math.Abs(this._arbitrageAmount), false));
                    this.dgView[2, 1].Value = Strings.Format("{0:#,###,###0}", derivativeValue);
                    derivativeFee = Math.Abs(this._arbitrageAmount) * 2 * this.optionFee;
                    this.dgView[2, 2].Value = Strings.Format("{0:#,###,###0}", derivativeFee);
                }
            }
            else
            {
                // With no item the fee cell stays empty and derivativeFee stays 0, so the sums cover
                // the stock leg only.
                this.dgView[2, 1].Value = 0;
            }

            this.dgView[3, 1].Value = Strings.Format("{0:$#,###,###0}", stockValue + derivativeValue);
            this.dgView[3, 2].Value = Strings.Format("{0:$#,###,###0}", stockFee + derivativeFee);
            // Profit is the spread value less both legs' fees; e.g. a spread of 20,000 with fees
            // of 2,850 and 540 gives 16,610.
            this.dgView[3, 3].Value = Strings.Format("{0:#,###,###0}", spreadMarketValue - derivativeFee - stockFee);
            // Return divides profit by the total capital; with no capital it stays empty.
            if (stockValue + derivativeValue != 0)
                this.dgView[3, 4].Value = Strings.Format("{0:0.00%}", (spreadMarketValue - derivativeFee - stockFee) / (stockValue + derivativeValue));
        }

        /// <summary>
        /// Load does not call refreshCount, so the value cells stay blank until the first
        /// ValueChanged signal arrives.
        /// </summary>
        private void FormArbitragePreOrder_ActionEvent(ActionSignal e)
        {
            if (e.Action == ActionSignals.ValueChanged)
            {
                refreshCount();
            }
        }

        /// <summary>
        /// Colors the total profit cell (3,3) and the return cell (3,4) red when negative and blue
        /// otherwise; other cells keep their default style.
        /// </summary>
        private void dgView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                if (e.ColumnIndex == 3 && e.RowIndex == 3)
                {
                    // The cell holds the thousands-separated string written by refreshCount, which
                    // is parsed back to test its sign.
                    if (double.Parse(this.dgView[e.ColumnIndex, e.RowIndex].Value.ToString()) < 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Blue;
                    }
                }
                if (e.ColumnIndex == 3 && e.RowIndex == 4)
                {
                    // The return is stored as a percent string such as "12.34%", so the trailing
                    // percent sign is cut before parsing.
                    string rate = this.dgView[e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (double.Parse(rate.Substring(0, rate.Length - 1)) < 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = Color.Blue;
                    }
                }
            }
        }

        private void buttonStockOrder_Click(object sender, EventArgs e)
        {
            // The stock leg is handed over and the dialog closes, whatever the derivative state.
            _parentOwner.GetBetaArbitrageControl().StockPreOrder();
            base.Close();
        }

        private void buttonFutureOptionOrder_Click(object sender, EventArgs e)
        {
            // Futures and options go to different order methods; with no item, another item type
            // or a zero amount, the dialog closes without ordering.
            if (this._arbitrageItem is SECFuture && this._arbitrageAmount != 0)
            {
                _parentOwner.GetBetaArbitrageControl().FutureOrder(_arbitrageCol, _arbitrageRow);
            }
            else if (this._arbitrageItem is SECOption && this._arbitrageAmount != 0)
            {
                _parentOwner.GetBetaArbitrageControl().OptionOrder(_arbitrageCol, _arbitrageRow);
            }
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelArbitrageMarketValue = new System.Windows.Forms.Label();
            this.labelArbitrageName = new System.Windows.Forms.Label();
            this.dgView = new System.Windows.Forms.DataGridView();
            this.buttonFutureOptionOrder = new System.Windows.Forms.Button();
            this.buttonStockOrder = new System.Windows.Forms.Button();
            this.buttonSetting = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.SuspendLayout();
            // 
            // labelArbitrageMarketValue
            // 
            this.labelArbitrageMarketValue.BackColor = System.Drawing.Color.White;
            this.labelArbitrageMarketValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelArbitrageMarketValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelArbitrageMarketValue.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labelArbitrageMarketValue.Location = new System.Drawing.Point(166, 9);
            this.labelArbitrageMarketValue.Name = "labelArbitrageMarketValue";
            this.labelArbitrageMarketValue.Size = new System.Drawing.Size(147, 25);
            this.labelArbitrageMarketValue.TabIndex = 19;
            this.labelArbitrageMarketValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelArbitrageName
            // 
            this.labelArbitrageName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelArbitrageName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelArbitrageName.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labelArbitrageName.Location = new System.Drawing.Point(12, 9);
            this.labelArbitrageName.Name = "labelArbitrageName";
            this.labelArbitrageName.Size = new System.Drawing.Size(155, 25);
            this.labelArbitrageName.TabIndex = 18;
            this.labelArbitrageName.Text = "價差市值";
            this.labelArbitrageName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgView
            // 
            this.dgView.AllowUserToAddRows = false;
            this.dgView.AllowUserToDeleteRows = false;
            this.dgView.AllowUserToResizeColumns = false;
            this.dgView.AllowUserToResizeRows = false;
            this.dgView.BackgroundColor = System.Drawing.Color.White;
            this.dgView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgView.ColumnHeadersVisible = false;
            this.dgView.Location = new System.Drawing.Point(12, 37);
            this.dgView.Name = "dgView";
            this.dgView.RowHeadersVisible = false;
            this.dgView.RowTemplate.Height = 24;
            this.dgView.RowTemplate.ReadOnly = true;
            this.dgView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgView.Size = new System.Drawing.Size(500, 123);
            this.dgView.TabIndex = 20;
            this.dgView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgView_CellFormatting);
            // 
            // buttonFutureOptionOrder
            // 
            this.buttonFutureOptionOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonFutureOptionOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFutureOptionOrder.Location = new System.Drawing.Point(287, 178);
            this.buttonFutureOptionOrder.Name = "buttonFutureOptionOrder";
            this.buttonFutureOptionOrder.Size = new System.Drawing.Size(185, 38);
            this.buttonFutureOptionOrder.TabIndex = 35;
            this.buttonFutureOptionOrder.Text = "期權下單";
            this.buttonFutureOptionOrder.UseVisualStyleBackColor = true;
            this.buttonFutureOptionOrder.Click += new System.EventHandler(this.buttonFutureOptionOrder_Click);
            // 
            // buttonStockOrder
            // 
            this.buttonStockOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonStockOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStockOrder.Location = new System.Drawing.Point(46, 178);
            this.buttonStockOrder.Name = "buttonStockOrder";
            this.buttonStockOrder.Size = new System.Drawing.Size(185, 38);
            this.buttonStockOrder.TabIndex = 34;
            this.buttonStockOrder.Text = "現貨送至下單匣";
            this.buttonStockOrder.UseVisualStyleBackColor = true;
            this.buttonStockOrder.Click += new System.EventHandler(this.buttonStockOrder_Click);
            // 
            // buttonSetting
            // 
            this.buttonSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetting.Location = new System.Drawing.Point(324, 8);
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.Size = new System.Drawing.Size(68, 25);
            this.buttonSetting.TabIndex = 36;
            this.buttonSetting.Text = "設定";
            this.buttonSetting.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSetting.UseVisualStyleBackColor = true;
            // 
            // FormArbitragePreOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(523, 228);
            this.Controls.Add(this.buttonSetting);
            this.Controls.Add(this.buttonFutureOptionOrder);
            this.Controls.Add(this.buttonStockOrder);
            this.Controls.Add(this.dgView);
            this.Controls.Add(this.labelArbitrageMarketValue);
            this.Controls.Add(this.labelArbitrageName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormArbitragePreOrder";
            this.Text = "套利試算";
            this.ActionEvent += new YES.Flow.ActionEventDelegate(this.FormArbitragePreOrder_ActionEvent);
            this.Load += new System.EventHandler(this.FormArbitragePreOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
