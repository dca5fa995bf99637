namespace YES.Modules.FASTWIN.Controls
{
    partial class BetaArbitrage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            this.QuoteEvent -= new YES.Flow.QuoteEventDelegate(this.BetaArbitrage_QuoteEvent);
            this.ActionEvent -= new YES.Flow.ActionEventDelegate(this.BetaArbitrage_ActionEvent);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelButtom = new System.Windows.Forms.Panel();
            this.dgFuture = new System.Windows.Forms.DataGridView();
            this.cbxMonth = new System.Windows.Forms.ComboBox();
            this.labelMonth = new System.Windows.Forms.Label();
            this.dgOption = new System.Windows.Forms.DataGridView();
            this.labelCallPut = new System.Windows.Forms.Label();
            this.bgWorkerInitOptionList = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxAccountFuture = new YES.Modules.Common.AccountOrder();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxAccountSecurity = new YES.Modules.Common.AccountOrder();
            this.labelAccount = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.panelLongSecurities = new System.Windows.Forms.Panel();
            this.radioButtonLongSecurities = new System.Windows.Forms.RadioButton();
            this.panelLongFutures = new System.Windows.Forms.Panel();
            this.radioButtonLongFutures = new System.Windows.Forms.RadioButton();
            this.panelButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgOption)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelSelect.SuspendLayout();
            this.panelLongSecurities.SuspendLayout();
            this.panelLongFutures.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtom
            // 
            this.panelButtom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelButtom.Controls.Add(this.dgFuture);
            this.panelButtom.Controls.Add(this.cbxMonth);
            this.panelButtom.Controls.Add(this.labelMonth);
            this.panelButtom.Controls.Add(this.dgOption);
            this.panelButtom.Controls.Add(this.labelCallPut);
            this.panelButtom.Location = new System.Drawing.Point(0, 63);
            this.panelButtom.Name = "panelButtom";
            this.panelButtom.Size = new System.Drawing.Size(433, 218);
            this.panelButtom.TabIndex = 14;
            // 
            // dgFuture
            // 
            this.dgFuture.AllowUserToAddRows = false;
            this.dgFuture.AllowUserToDeleteRows = false;
            this.dgFuture.AllowUserToResizeColumns = false;
            this.dgFuture.AllowUserToResizeRows = false;
            this.dgFuture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgFuture.BackgroundColor = System.Drawing.Color.White;
            this.dgFuture.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgFuture.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("新細明體", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFuture.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgFuture.ColumnHeadersHeight = 20;
            this.dgFuture.Location = new System.Drawing.Point(0, 0);
            this.dgFuture.Margin = new System.Windows.Forms.Padding(0);
            this.dgFuture.MultiSelect = false;
            this.dgFuture.Name = "dgFuture";
            this.dgFuture.ReadOnly = true;
            this.dgFuture.RowHeadersVisible = false;
            this.dgFuture.RowTemplate.Height = 20;
            this.dgFuture.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgFuture.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgFuture.Size = new System.Drawing.Size(433, 60);
            this.dgFuture.TabIndex = 31;
            this.dgFuture.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFuture_CellClick);
            this.dgFuture.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgFuture_CellFormatting);
            this.dgFuture.MouseLeave += new System.EventHandler(this.dgFuture_MouseLeave);
            this.dgFuture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgFuture_MouseMove);
            // 
            // cbxMonth
            // 
            this.cbxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMonth.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbxMonth.FormattingEnabled = true;
            this.cbxMonth.Location = new System.Drawing.Point(62, 65);
            this.cbxMonth.Name = "cbxMonth";
            this.cbxMonth.Size = new System.Drawing.Size(90, 20);
            this.cbxMonth.TabIndex = 30;
            this.cbxMonth.SelectedIndexChanged += new System.EventHandler(this.cbxMonth_SelectedIndexChanged);
            // 
            // labelMonth
            // 
            this.labelMonth.AutoSize = true;
            this.labelMonth.BackColor = System.Drawing.Color.LightPink;
            this.labelMonth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMonth.Location = new System.Drawing.Point(2, 69);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Size = new System.Drawing.Size(53, 12);
            this.labelMonth.TabIndex = 29;
            this.labelMonth.Text = "到期月份";
            this.labelMonth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgOption
            // 
            this.dgOption.AllowUserToAddRows = false;
            this.dgOption.AllowUserToDeleteRows = false;
            this.dgOption.AllowUserToResizeColumns = false;
            this.dgOption.AllowUserToResizeRows = false;
            this.dgOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgOption.BackgroundColor = System.Drawing.Color.White;
            this.dgOption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgOption.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("新細明體", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgOption.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgOption.ColumnHeadersHeight = 20;
            this.dgOption.Location = new System.Drawing.Point(0, 89);
            this.dgOption.Margin = new System.Windows.Forms.Padding(0);
            this.dgOption.Name = "dgOption";
            this.dgOption.RowHeadersVisible = false;
            this.dgOption.RowTemplate.Height = 20;
            this.dgOption.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgOption.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgOption.Size = new System.Drawing.Size(433, 129);
            this.dgOption.TabIndex = 20;
            this.dgOption.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOption_CellClick);
            this.dgOption.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgOption_CellFormatting);
            this.dgOption.MouseLeave += new System.EventHandler(this.dgOption_MouseLeave);
            this.dgOption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgOption_MouseMove);
            // 
            // labelCallPut
            // 
            this.labelCallPut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCallPut.BackColor = System.Drawing.Color.LightPink;
            this.labelCallPut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCallPut.Location = new System.Drawing.Point(0, 60);
            this.labelCallPut.Name = "labelCallPut";
            this.labelCallPut.Size = new System.Drawing.Size(433, 29);
            this.labelCallPut.TabIndex = 26;
            this.labelCallPut.Text = "買 權";
            this.labelCallPut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bgWorkerInitOptionList
            // 
            this.bgWorkerInitOptionList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerInitOptionList_DoWork);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Controls.Add(this.cbxAccountFuture);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbxAccountSecurity);
            this.panel1.Controls.Add(this.labelAccount);
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(433, 31);
            this.panel1.TabIndex = 20;
            // 
            // cbxAccountFuture
            // 
            this.cbxAccountFuture.account = null;
            this.cbxAccountFuture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAccountFuture.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbxAccountFuture.FormattingEnabled = true;
            this.cbxAccountFuture.Index = -1;
            this.cbxAccountFuture.ItemHeight = 12;
            this.cbxAccountFuture.Location = new System.Drawing.Point(270, 5);
            this.cbxAccountFuture.Name = "cbxAccountFuture";
            this.cbxAccountFuture.Size = new System.Drawing.Size(158, 20);
            this.cbxAccountFuture.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(239, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "期貨";
            // 
            // cbxAccountSecurity
            // 
            this.cbxAccountSecurity.account = null;
            this.cbxAccountSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAccountSecurity.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbxAccountSecurity.FormattingEnabled = true;
            this.cbxAccountSecurity.Index = -1;
            this.cbxAccountSecurity.ItemHeight = 12;
            this.cbxAccountSecurity.Location = new System.Drawing.Point(75, 5);
            this.cbxAccountSecurity.Name = "cbxAccountSecurity";
            this.cbxAccountSecurity.Size = new System.Drawing.Size(158, 20);
            this.cbxAccountSecurity.TabIndex = 23;
            // 
            // labelAccount
            // 
            this.labelAccount.AutoSize = true;
            this.labelAccount.Location = new System.Drawing.Point(2, 8);
            this.labelAccount.Name = "labelAccount";
            this.labelAccount.Size = new System.Drawing.Size(73, 12);
            this.labelAccount.TabIndex = 22;
            this.labelAccount.Text = "下單帳號(證)";
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.BackColor = System.Drawing.Color.White;
            this.panelTop.Controls.Add(this.panelSelect);
            this.panelTop.Controls.Add(this.panel1);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(433, 63);
            this.panelTop.TabIndex = 13;
            // 
            // panelSelect
            // 
            this.panelSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelect.BackColor = System.Drawing.Color.LightPink;
            this.panelSelect.Controls.Add(this.panelLongFutures);
            this.panelSelect.Controls.Add(this.panelLongSecurities);
            this.panelSelect.Location = new System.Drawing.Point(0, 0);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(433, 32);
            this.panelSelect.TabIndex = 22;
            // 
            // panelLongSecurities
            // 
            this.panelLongSecurities.Controls.Add(this.radioButtonLongSecurities);
            this.panelLongSecurities.Location = new System.Drawing.Point(0, 0);
            this.panelLongSecurities.Name = "panelLongSecurities";
            this.panelLongSecurities.Size = new System.Drawing.Size(216, 31);
            this.panelLongSecurities.TabIndex = 10;
            // 
            // radioButtonLongSecurities
            // 
            this.radioButtonLongSecurities.AutoSize = true;
            this.radioButtonLongSecurities.BackColor = System.Drawing.Color.LightPink;
            this.radioButtonLongSecurities.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightSlateGray;
            this.radioButtonLongSecurities.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.radioButtonLongSecurities.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonLongSecurities.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.radioButtonLongSecurities.ForeColor = System.Drawing.Color.Black;
            this.radioButtonLongSecurities.Location = new System.Drawing.Point(39, 5);
            this.radioButtonLongSecurities.Name = "radioButtonLongSecurities";
            this.radioButtonLongSecurities.Size = new System.Drawing.Size(147, 20);
            this.radioButtonLongSecurities.TabIndex = 8;
            this.radioButtonLongSecurities.Text = "買股賣期(正價差)";
            this.radioButtonLongSecurities.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButtonLongSecurities.UseVisualStyleBackColor = false;
            this.radioButtonLongSecurities.Click += new System.EventHandler(this.radioButtonLongSecurities_Click);
            // 
            // panelLongFutures
            // 
            this.panelLongFutures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLongFutures.BackColor = System.Drawing.Color.LightBlue;
            this.panelLongFutures.Controls.Add(this.radioButtonLongFutures);
            this.panelLongFutures.Location = new System.Drawing.Point(217, 0);
            this.panelLongFutures.Name = "panelLongFutures";
            this.panelLongFutures.Size = new System.Drawing.Size(216, 32);
            this.panelLongFutures.TabIndex = 11;
            // 
            // radioButtonLongFutures
            // 
            this.radioButtonLongFutures.AutoSize = true;
            this.radioButtonLongFutures.Checked = true;
            this.radioButtonLongFutures.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightSlateGray;
            this.radioButtonLongFutures.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.radioButtonLongFutures.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonLongFutures.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.radioButtonLongFutures.ForeColor = System.Drawing.Color.Black;
            this.radioButtonLongFutures.Location = new System.Drawing.Point(35, 5);
            this.radioButtonLongFutures.Name = "radioButtonLongFutures";
            this.radioButtonLongFutures.Size = new System.Drawing.Size(147, 20);
            this.radioButtonLongFutures.TabIndex = 10;
            this.radioButtonLongFutures.TabStop = true;
            this.radioButtonLongFutures.Text = "賣股買期(逆價差)";
            this.radioButtonLongFutures.UseVisualStyleBackColor = true;
            this.radioButtonLongFutures.Click += new System.EventHandler(this.radioButtonLongFutures_Click);
            // 
            // BetaArbitrage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.panelButtom);
            this.Controls.Add(this.panelTop);
            this.Name = "BetaArbitrage";
            this.Size = new System.Drawing.Size(433, 274);
            this.ActionEvent += new YES.Flow.ActionEventDelegate(this.BetaArbitrage_ActionEvent);
            this.QuoteEvent += new YES.Flow.QuoteEventDelegate(this.BetaArbitrage_QuoteEvent);
            this.Load += new System.EventHandler(this.BetaArbitrage_Load);
            this.panelButtom.ResumeLayout(false);
            this.panelButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgOption)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelSelect.ResumeLayout(false);
            this.panelLongSecurities.ResumeLayout(false);
            this.panelLongSecurities.PerformLayout();
            this.panelLongFutures.ResumeLayout(false);
            this.panelLongFutures.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelButtom;
        private System.ComponentModel.BackgroundWorker bgWorkerInitOptionList;
        private System.Windows.Forms.DataGridView dgOption;
        private System.Windows.Forms.Label labelCallPut;
        private System.Windows.Forms.ComboBox cbxMonth;
        private System.Windows.Forms.Label labelMonth;
        private System.Windows.Forms.DataGridView dgFuture;
        private System.Windows.Forms.Panel panel1;
        private YES.Modules.Common.AccountOrder cbxAccountSecurity;
        private System.Windows.Forms.Label labelAccount;
        private System.Windows.Forms.Panel panelTop;
        private YES.Modules.Common.AccountOrder cbxAccountFuture;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelSelect;
        private System.Windows.Forms.Panel panelLongFutures;
        private System.Windows.Forms.RadioButton radioButtonLongFutures;
        private System.Windows.Forms.Panel panelLongSecurities;
        private System.Windows.Forms.RadioButton radioButtonLongSecurities;
    }
}
