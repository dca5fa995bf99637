namespace YES.Modules.YESWIN.YDE
{
    partial class HistoryPL
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle summaryCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle detailCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelSummary = new System.Windows.Forms.Panel();
            this.dataGridViewSummary = new System.Windows.Forms.DataGridView();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.dataGridView1Detail = new System.Windows.Forms.DataGridView();
            this.panelStockInfo = new System.Windows.Forms.Panel();
            this.labelProfit = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelStockName = new System.Windows.Forms.Label();
            this.label1StockID = new System.Windows.Forms.Label();
            this.labelMarket = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.labBillEnd = new System.Windows.Forms.Label();
            this.butQuery = new System.Windows.Forms.Button();
            this.combox_Account = new YES.Modules.Common.AccountOrder();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSummary)).BeginInit();
            this.panelDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1Detail)).BeginInit();
            this.panelStockInfo.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelSummary, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelDetail, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelStockInfo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(832, 556);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // panelSummary
            // 
            this.panelSummary.AutoSize = true;
            this.panelSummary.Controls.Add(this.dataGridViewSummary);
            this.panelSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSummary.Location = new System.Drawing.Point(3, 43);
            this.panelSummary.Name = "panelSummary";
            this.panelSummary.Size = new System.Drawing.Size(826, 221);
            this.panelSummary.TabIndex = 16;
            // 
            // dataGridViewSummary
            // 
            this.dataGridViewSummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridViewSummary.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            summaryCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            summaryCellStyle.BackColor = System.Drawing.SystemColors.Window;
            summaryCellStyle.Font = new System.Drawing.Font("新細明體", 9F);
            summaryCellStyle.ForeColor = System.Drawing.Color.Black;
            summaryCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            summaryCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            summaryCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSummary.DefaultCellStyle = summaryCellStyle;
            this.dataGridViewSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSummary.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSummary.MultiSelect = false;
            this.dataGridViewSummary.Name = "dataGridViewSummary";
            this.dataGridViewSummary.ReadOnly = true;
            this.dataGridViewSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dataGridViewSummary.RowHeadersVisible = false;
            this.dataGridViewSummary.RowTemplate.Height = 24;
            this.dataGridViewSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSummary.ShowCellErrors = false;
            this.dataGridViewSummary.ShowCellToolTips = false;
            this.dataGridViewSummary.ShowEditingIcon = false;
            this.dataGridViewSummary.ShowRowErrors = false;
            this.dataGridViewSummary.Size = new System.Drawing.Size(826, 221);
            this.dataGridViewSummary.TabIndex = 48;
            this.dataGridViewSummary.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSummary_CellClick);
            // 
            // panelDetail
            // 
            this.panelDetail.AutoSize = true;
            this.panelDetail.Controls.Add(this.dataGridView1Detail);
            this.panelDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetail.Location = new System.Drawing.Point(3, 332);
            this.panelDetail.Name = "panelDetail";
            this.panelDetail.Size = new System.Drawing.Size(826, 221);
            this.panelDetail.TabIndex = 17;
            // 
            // dataGridView1Detail
            // 
            this.dataGridView1Detail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1Detail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            detailCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            detailCellStyle.BackColor = System.Drawing.SystemColors.Window;
            detailCellStyle.Font = new System.Drawing.Font("新細明體", 9F);
            detailCellStyle.ForeColor = System.Drawing.Color.Black;
            detailCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            detailCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            detailCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1Detail.DefaultCellStyle = detailCellStyle;
            this.dataGridView1Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1Detail.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1Detail.MultiSelect = false;
            this.dataGridView1Detail.Name = "dataGridView1Detail";
            this.dataGridView1Detail.ReadOnly = true;
            this.dataGridView1Detail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dataGridView1Detail.RowHeadersVisible = false;
            this.dataGridView1Detail.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridView1Detail.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Blue;
            this.dataGridView1Detail.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView1Detail.RowTemplate.Height = 24;
            this.dataGridView1Detail.RowTemplate.ReadOnly = true;
            this.dataGridView1Detail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1Detail.ShowCellErrors = false;
            this.dataGridView1Detail.ShowCellToolTips = false;
            this.dataGridView1Detail.ShowEditingIcon = false;
            this.dataGridView1Detail.ShowRowErrors = false;
            this.dataGridView1Detail.Size = new System.Drawing.Size(826, 221);
            this.dataGridView1Detail.TabIndex = 47;
            // 
            // panelStockInfo
            // 
            this.panelStockInfo.AutoScroll = true;
            this.panelStockInfo.Controls.Add(this.labelProfit);
            this.panelStockInfo.Controls.Add(this.label3);
            this.panelStockInfo.Controls.Add(this.labelStockName);
            this.panelStockInfo.Controls.Add(this.label1StockID);
            this.panelStockInfo.Controls.Add(this.labelMarket);
            this.panelStockInfo.Controls.Add(this.label6);
            this.panelStockInfo.Controls.Add(this.label5);
            this.panelStockInfo.Controls.Add(this.label1);
            this.panelStockInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStockInfo.Location = new System.Drawing.Point(3, 270);
            this.panelStockInfo.Name = "panelStockInfo";
            this.panelStockInfo.Size = new System.Drawing.Size(826, 56);
            this.panelStockInfo.TabIndex = 18;
            // 
            // labelProfit
            // 
            this.labelProfit.BackColor = System.Drawing.SystemColors.Window;
            this.labelProfit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelProfit.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labelProfit.Location = new System.Drawing.Point(420, 24);
            this.labelProfit.Margin = new System.Windows.Forms.Padding(0);
            this.labelProfit.Name = "labelProfit";
            this.labelProfit.Size = new System.Drawing.Size(169, 32);
            this.labelProfit.TabIndex = 20;
            this.labelProfit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.AntiqueWhite;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(420, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(169, 24);
            this.label3.TabIndex = 19;
            this.label3.Text = "已實現損益";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStockName
            // 
            this.labelStockName.BackColor = System.Drawing.SystemColors.Window;
            this.labelStockName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelStockName.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labelStockName.Location = new System.Drawing.Point(251, 24);
            this.labelStockName.Margin = new System.Windows.Forms.Padding(0);
            this.labelStockName.Name = "labelStockName";
            this.labelStockName.Size = new System.Drawing.Size(169, 32);
            this.labelStockName.TabIndex = 18;
            this.labelStockName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1StockID
            // 
            this.label1StockID.BackColor = System.Drawing.SystemColors.Window;
            this.label1StockID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1StockID.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1StockID.Location = new System.Drawing.Point(164, 24);
            this.label1StockID.Margin = new System.Windows.Forms.Padding(0);
            this.label1StockID.Name = "label1StockID";
            this.label1StockID.Size = new System.Drawing.Size(87, 32);
            this.label1StockID.TabIndex = 17;
            this.label1StockID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMarket
            // 
            this.labelMarket.BackColor = System.Drawing.SystemColors.Window;
            this.labelMarket.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMarket.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labelMarket.Location = new System.Drawing.Point(3, 24);
            this.labelMarket.Name = "labelMarket";
            this.labelMarket.Size = new System.Drawing.Size(161, 32);
            this.labelMarket.TabIndex = 16;
            this.labelMarket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.AntiqueWhite;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label6.Location = new System.Drawing.Point(251, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(169, 24);
            this.label6.TabIndex = 15;
            this.label6.Text = "股票名稱";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.AntiqueWhite;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label5.Location = new System.Drawing.Point(164, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 24);
            this.label5.TabIndex = 14;
            this.label5.Text = "股票代號";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.AntiqueWhite;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 24);
            this.label1.TabIndex = 13;
            this.label1.Text = "市場";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.butQuery);
            this.panelTop.Controls.Add(this.dateTimePickerEnd);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.labBillEnd);
            this.panelTop.Controls.Add(this.dateTimePickerStart);
            this.panelTop.Controls.Add(this.combox_Account);
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(826, 34);
            this.panelTop.TabIndex = 19;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Location = new System.Drawing.Point(366, 11);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(112, 22);
            this.dateTimePickerEnd.TabIndex = 12;
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CalendarFont = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.dateTimePickerStart.Location = new System.Drawing.Point(234, 10);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(109, 22);
            this.dateTimePickerStart.TabIndex = 11;
            // 
            // labBillEnd
            // 
            this.labBillEnd.Font = new System.Drawing.Font("新細明體", 10F);
            this.labBillEnd.Location = new System.Drawing.Point(349, 12);
            this.labBillEnd.Name = "labBillEnd";
            this.labBillEnd.Size = new System.Drawing.Size(11, 22);
            this.labBillEnd.TabIndex = 8;
            this.labBillEnd.Text = "~";
            // 
            // butQuery
            // 
            this.butQuery.Location = new System.Drawing.Point(490, 10);
            this.butQuery.Margin = new System.Windows.Forms.Padding(0);
            this.butQuery.Name = "butQuery";
            this.butQuery.Size = new System.Drawing.Size(40, 24);
            this.butQuery.TabIndex = 17;
            this.butQuery.Text = "查詢";
            this.butQuery.Click += new System.EventHandler(this.butQuery_Click);
            // 
            // combox_Account
            // 
            this.combox_Account.account = null;
            this.combox_Account.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_Account.Font = new System.Drawing.Font("新細明體", 9F);
            this.combox_Account.Index = -1;
            this.combox_Account.ItemHeight = 12;
            this.combox_Account.Location = new System.Drawing.Point(0, 9);
            this.combox_Account.Name = "combox_Account";
            this.combox_Account.Size = new System.Drawing.Size(159, 20);
            this.combox_Account.TabIndex = 16;
            this.combox_Account.SelectedIndexChanged += new System.EventHandler(this.combox_Account_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 49;
            this.label2.Text = "交易日期";
            // 
            // HistoryPL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 556);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "HistoryPL";
            this.ActionEvent += new YES.Flow.ActionEventDelegate(this.HistoryPL_ActionEvent);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSummary)).EndInit();
            this.panelDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1Detail)).EndInit();
            this.panelStockInfo.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelDetail;
        private System.Windows.Forms.Panel panelStockInfo;
        private System.Windows.Forms.Label labelStockName;
        private System.Windows.Forms.Label label1StockID;
        private System.Windows.Forms.Label labelMarket;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1Detail;
        private System.Windows.Forms.Label labelProfit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button butQuery;
        public YES.Modules.Common.AccountOrder combox_Account;
        private System.Windows.Forms.Panel panelSummary;
        private System.Windows.Forms.DataGridView dataGridViewSummary;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label labBillEnd;
        private System.Windows.Forms.Label label2;
    }
}
