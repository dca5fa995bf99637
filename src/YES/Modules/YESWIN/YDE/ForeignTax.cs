/*
 * Shows a brokerage account's realized gains from foreign securities trades in a Windows form,
 * with the data fetched from a remote trade service. Two modes share one summary grid. Year mode
 * asks for a per-stock yearly summary, and clicking a summary row fills the stock labels and loads
 * that stock's trades into the lower detail grid. Date mode asks for one stock's trades between
 * two dates. Every query goes through ProcessData, which calls A_GetTax_D with the account combo's
 * credentials and a type code, turns numeric cells into formatted text and sets column headers by
 * position; account, year and mode changes each rerun the yearly query.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using YES.Trade;
using Quartet.Cores.Helper;
using Obbera.Server.RB4;
using Obbera.Helper;
using System.ComponentModel;
using YES.Forms;
using YES.Flow;

namespace YES.Modules.YESWIN.YDE
{
    [Description("[9006]海外所得")]
    public class ForeignTax : Modules.Common.BaseForm
    {
        #region Variable Definitions
        /// <summary>
        /// Set whenever a real account is chosen, but the queries read the credentials from
        /// combox_Account.account, not from this field.
        /// </summary>
        private AccountData selectedAccount;
        /// <summary>
        /// Numeric sum kept beside the text-formatted Profit cells; it is reset to 0 at the start
        /// of each successful yearly query and read again by the summary cell click.
        /// </summary>
        private decimal totalProfit = 0;//已實現損益總計
        #endregion

        /// <summary>
        /// The designer code attaches both selection handlers, so they are detached while the
        /// account list is loaded and the first account and year are chosen. Setting the two
        /// indexes here therefore runs no query. With no accounts the constructor returns before
        /// the handlers are attached again.
        /// </summary>
        public ForeignTax()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it sets limits on the designer-built date
            // pickers.
            setDatePicker();
            comboBoxYear.SelectedIndexChanged -= new EventHandler(comboBoxYear_SelectedIndexChanged);
            combox_Account.SelectedIndexChanged -= new EventHandler(combox_Account_SelectedIndexChanged);
            // Refills the account list for market "4" before any item can be selected.
            combox_Account.ChangeMarket("4");//共用帳號
            RemoteService.CountUsage();//使用次數累計
            if (combox_Account.Items.Count <= 0) return;
            this.combox_Account.SelectedIndex = 0;
            this.comboBoxYear.SelectedIndex = 0;
            combox_Account.SelectedIndexChanged += new EventHandler(combox_Account_SelectedIndexChanged);
            comboBoxYear.SelectedIndexChanged += new EventHandler(comboBoxYear_SelectedIndexChanged);
            // Year mode places the query button at x = 356, the spot the date panel takes in date
            // mode; date mode moves the button to x = 715.
            butQuery.Location = new System.Drawing.Point(356, 9);
        }

        /// <summary>
        /// Resets the date range from Watch.Time. For a clock reading of day D, the start defaults
        /// to D minus one year and can't pass D. The end ends up limited to D minus 10 days through
        /// D and defaults to D minus 10, because the second MinDate assignment replaces the first.
        /// </summary>
        private void setDatePicker()
        {
            dateTimePickerStart.MaxDate = Obbera.Helper.Watch.Time;
            dateTimePickerEnd.MaxDate = Obbera.Helper.Watch.Time;
            dateTimePickerStart.Value = Obbera.Helper.Watch.Time.AddYears(-1);
            dateTimePickerEnd.MinDate = Obbera.Helper.Watch.Time.AddYears(-1);
            dateTimePickerEnd.MinDate = Obbera.Helper.Watch.Time.AddDays(-10);
            dateTimePickerEnd.Value = Obbera.Helper.Watch.Time.AddDays(-10);
        }

        # region Event
        /// <summary>
        /// Deselecting empties both grids. Selecting an account forces year mode and the first
        /// year, then queries the summary explicitly, since the earlier steps only fire their own
        /// handlers when the value actually changes. Any exception is swallowed.
        /// </summary>
        private void combox_Account_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (combox_Account.SelectedIndex == -1)
                {
                    dataGridViewSummary.DataSource = null;
                    clearDetail();
                    return;
                }
                selectedAccount = combox_Account.Items[combox_Account.SelectedIndex] as AccountData;
                // If date mode was active, this fires rbYear_CheckedChanged, which restores the
                // year layout and runs one query of its own.
                rbYear.Checked = true;
                comboBoxYear.SelectedIndex = 0;
                comboBoxYear_SelectedIndexChanged(null, null);
                // Runs after the summary query so that no stock labels or detail rows from the
                // previous account remain.
                clearDetail();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Only the radio button that becomes checked acts, so the unchecking event is ignored. The
        /// summary grid spans three rows to take the space of the hidden stock-info and detail
        /// panels.
        /// </summary>
        private void rbTerm_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTerm.Checked)
            {
                butQuery.Location = new System.Drawing.Point(715, 9);
                txtStockID.Text = string.Empty;
                panelSummary.Visible = true;
                setDatePicker();
                dataGridViewSummary.DataSource = null;
                panelDetail.Visible = false;
                panelStockInfo.Visible = false;
                panelTerm.Visible = true;
                tableLayoutPanel1.SetRowSpan(panelSummary, 3);
            }
        }
        /// <summary>
        /// Empties the four stock labels and unbinds the detail grid.
        /// </summary>
        private void clearDetail()
        {
            labelMarket.Text = label1StockID.Text = labelStockName.Text = labelProfit.Text = System.String.Empty;
            this.dataGridView1Detail.DataSource = null;
        }

        /// <summary>
        /// Type "1" is the yearly per-stock summary, "2" is one stock's trades for that year, and
        /// "3" is one stock's trades between start and end dates. Every type sends the selected
        /// year, but only type "3" sends the dates. A result other than "00000" shows the service
        /// message; an exception shows its message and empties the grid the query fills.
        /// </summary>
        private void ProcessData(string type, string securityexchange, string stockID, string start, string end)
        {
            if (type == "1")// 依年度查詢：摘要
            {
                try
                {
                    R_ResultDataSet reply = RemoteService.Trade.A_GetTax_D(Quartet.Cores.Muse.Conductor.Setup.Pack, combox_Account.account.UID, combox_Account.account.Password,
                    combox_Account.account.Broker, combox_Account.account.Account, type, string.Empty, comboBoxYear.SelectedItem.ToString(), string.Empty, string.Empty, string.Empty);
                    if (reply.ResultID == "00000")
                    {
                        decimal profit = 0;
                        // The Detail column is appended after the server's columns, so it ends up
                        // as the fifth header below.
                        reply.Data.Tables[0].Columns.Add("Detail", typeof(string)).Caption = "明細";
                        totalProfit = 0;
                        // An empty row is appended to hold the total; the loop stops one row short
                        // so that it skips this row.
                        DataRow dr = reply.Data.Tables[0].NewRow();
                        reply.Data.Tables[0].Rows.Add(dr);
                        for (int i = 0; i < reply.Data.Tables[0].Rows.Count - 1; i++)
                        {
                            if (reply.Data.Tables[0].Rows[i]["Profit"] != null)
                            {
                                reply.Data.Tables[0].Rows[i]["Detail"] = "明細";
                                // A cell that can't be parsed counts as 0 through GetDecimal's
                                // default, so it adds nothing to the total.
                                profit = Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Profit"].ToString(), 0);
                                // Profit is replaced by display text, for example 1234.5 becomes
                                // "1,234.50". totalProfit keeps the numeric sum so the total can be
                                // written again later.
                                reply.Data.Tables[0].Rows[i]["Profit"] = String.Format("{0:#,###.#0}", profit);
                                totalProfit += profit;
                            }
                        }
                        dataGridViewSummary.DataSource = reply.Data.Tables[0];
                        // Headers are assigned by position: market, stock ID, stock name, realized
                        // profit, detail. The server table must return its columns in that order,
                        // and it needs at least four of them.
                        string[] header = "市場;股票代號;股票名稱;已實現損益;明細".Split(';');
                        for (int j = 0; j < header.Length; j++)
                        {
                            dataGridViewSummary.Columns[j].HeaderText = header[j];
                        }
                        // Writes the total label and the formatted sum into cells 0 and 3 of the
                        // appended last row through the bound grid.
                        dataGridViewSummary[0, reply.Data.Tables[0].Rows.Count - 1].Value = "總結";
                        dataGridViewSummary[3, reply.Data.Tables[0].Rows.Count - 1].Value = String.Format("{0:#,###.#0}", totalProfit);
                        dataGridViewSummary.Rows[reply.Data.Tables[0].Rows.Count - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkBlue;
                        // Blue underlined text makes the Detail cells look like links. The click
                        // handler accepts a click on any cell, not just this column.
                        dataGridViewSummary.Columns["Detail"].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                        dataGridViewSummary.Columns["Detail"].DefaultCellStyle.Font = new Font(this.Font, System.Drawing.FontStyle.Underline);
                        dataGridViewSummary.ClearSelection();
                        // The old detail no longer matches the new summary, so it is cleared.
                        clearDetail();
                        foreach (DataGridViewColumn col in dataGridViewSummary.Columns)
                        {
                            col.SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    else
                        Utility.ShowMessage(reply.ResultMessage);
                }
                catch (Exception ex)
                {
                    dataGridViewSummary.DataSource = null;
                    Utility.ShowMessage(ex.Message);
                }
            }
            else if (type == "2")// 依年度查詢：明細
            {
                try
                {
                    R_ResultDataSet reply = RemoteService.Trade.A_GetTax_D(Quartet.Cores.Muse.Conductor.Setup.Pack, combox_Account.account.UID, combox_Account.account.Password,
                    combox_Account.account.Broker, combox_Account.account.Account, type, securityexchange, comboBoxYear.SelectedItem.ToString(), stockID, string.Empty, string.Empty);
                    if (reply.ResultID == "00000")
                    {
                        // Each numeric column is turned into display text. Unitcost keeps up to
                        // six decimals and the others up to two, so 12.3456789 becomes
                        // "12.345679". Unparseable values format as 0.
                        for (int i = 0; i < reply.Data.Tables[0].Rows.Count; i++)
                        {
                            reply.Data.Tables[0].Rows[i]["Unitcost"] = String.Format("{0:#,###.######}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Unitcost"].ToString(), 0));
                            reply.Data.Tables[0].Rows[i]["Netamtb"] = String.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Netamtb"].ToString(), 0));
                            reply.Data.Tables[0].Rows[i]["Tradeqty"] = String.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Tradeqty"].ToString(), 0));
                            reply.Data.Tables[0].Rows[i]["Costprz"] = String.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Costprz"].ToString(), 0));
                            reply.Data.Tables[0].Rows[i]["Netamt"] = String.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Netamt"].ToString(), 0));
                            reply.Data.Tables[0].Rows[i]["Botrate"] = String.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Botrate"].ToString(), 0));
                            reply.Data.Tables[0].Rows[i]["Profit"] = String.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Profit"].ToString(), 0));
                        }
                        this.dataGridView1Detail.DataSource = reply.Data.Tables[0];
                        // Thirteen headers are assigned by position, so the service must return at
                        // least that many columns in this order.
                        string[] header = "市場;股票代號;交易日期;交易類別;交易幣;交割幣;單位成本;應收交割款;賣出股數;賣出單價;應交割款;損益台幣匯率;已實現損益".Split(';');
                        for (int j = 0; j < header.Length; j++)
                        {
                            this.dataGridView1Detail.Columns[j].HeaderText = header[j];
                        }
                        foreach (DataGridViewColumn col in dataGridView1Detail.Columns)
                        {
                            col.SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    else
                        Utility.ShowMessage(reply.ResultMessage);
                }
                catch (Exception ex)
                {
                    dataGridView1Detail.DataSource = null;
                    Utility.ShowMessage(ex.Message);
                }
            }
            else if (type == "3")//依區間查詢:個股
            {
                try
                {
                    R_ResultDataSet reply = RemoteService.Trade.A_GetTax_D(Quartet.Cores.Muse.Conductor.Setup.Pack, combox_Account.account.UID, combox_Account.account.Password,
                    combox_Account.account.Broker, combox_Account.account.Account, type, string.Empty, comboBoxYear.SelectedItem.ToString(), stockID, start, end);
                    if (reply.ResultID == "00000")
                    {
                        for (int i = 0; i < reply.Data.Tables[0].Rows.Count; i++)
                        {
                            reply.Data.Tables[0].Rows[i]["Netamt"] = String.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Netamt"].ToString(), 0));
                            // The "#,##0" format always shows an integer part, so 1500 becomes
                            // "1,500" and 0 becomes "0", unlike the "#,###" columns.
                            reply.Data.Tables[0].Rows[i]["Tradeqty"] = String.Format("{0:#,##0}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Tradeqty"].ToString(), 0));
                            reply.Data.Tables[0].Rows[i]["Costprz"] = String.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Costprz"].ToString(), 0));
                        }
                        // Date-mode results replace the yearly summary in the upper grid, and no
                        // total row is added.
                        dataGridViewSummary.DataSource = reply.Data.Tables[0];
                        string[] header = "市場;股票代號;交易日期;交易類別;買賣;交易幣;交割幣;股數;單價;應收(付)交割款;備註".Split(';');
                        for (int j = 0; j < header.Length; j++)
                        {
                            dataGridViewSummary.Columns[j].HeaderText = header[j];
                        }
                        foreach (DataGridViewColumn col in dataGridViewSummary.Columns)
                        {
                            col.SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    else
                        Utility.ShowMessage(reply.ResultMessage);
                }
                catch (Exception ex)
                {
                    dataGridViewSummary.DataSource = null;
                    Utility.ShowMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Whatever sends it, the event always runs the yearly summary query for the currently
        /// selected year.
        /// </summary>
        private void comboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessData("1", string.Empty, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Shows all three panels again, shrinks the summary back to one row, and requeries because
        /// date mode replaced the summary grid's contents.
        /// </summary>
        private void rbYear_CheckedChanged(object sender, EventArgs e)
        {
            if (rbYear.Checked)
            {
                panelSummary.Visible = true;
                panelDetail.Visible = true;
                panelStockInfo.Visible = true;
                panelTerm.Visible = false;
                tableLayoutPanel1.SetRowSpan(panelSummary, 1);
                comboBoxYear_SelectedIndexChanged(null, null);
                butQuery.Location = new System.Drawing.Point(356, 9);
            }
        }

        /// <summary>
        /// In year mode only, clicking a stock row loads that stock's yearly trades into the detail
        /// grid. Clicks on the header row, the header column and the last (total) row are ignored.
        /// </summary>
        private void dataGridViewSummary_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (rbYear.Checked)
            {
                int rowIdx = e.RowIndex;
                int colIdx = e.ColumnIndex;
                if (rowIdx < 0 || colIdx < 0 || rowIdx == dataGridViewSummary.Rows.Count - 1) return;
                if (totalProfit != 0)
                {
                    dataGridViewSummary[0, dataGridViewSummary.Rows.Count - 2].Value = "總結";
                    dataGridViewSummary[3, dataGridViewSummary.Rows.Count - 2].Value = String.Format("{0:#,###.#0}", totalProfit);
                }
                DataGridViewRow dataRow = dataGridViewSummary.Rows[rowIdx];
                // Rows with an empty stock ID cell are skipped, so they load no detail.
                if (!String.IsNullOrEmpty(dataRow.Cells[1].Value.ToString()))
                {
                    labelMarket.Text = dataRow.Cells[0].Value.ToString();
                    label1StockID.Text = dataRow.Cells[1].Value.ToString();
                    labelStockName.Text = dataRow.Cells[2].Value.ToString();
                    labelProfit.Text = dataRow.Cells[3].Value.ToString();
                    // Market and stock ID are sent as shown in the clicked row, with the ID
                    // trimmed, and the year comes from the year combo.
                    ProcessData("2", labelMarket.Text, label1StockID.Text.Trim(), string.Empty, string.Empty);
                }
            }
        }

        /// <summary>
        /// On DisplayFavoriteItem the account list is reloaded and the account-change logic is
        /// replayed with the current selection, which runs the summary query again.
        /// </summary>
        private void ForeignTax_ActionEvent(ActionSignal e)
        {
            if (e.Action == ActionSignals.DisplayFavoriteItem)
            {
                this.combox_Account.ChangeMarket("4");
                combox_Account_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Each click first shows the foreign-trade notice document and then queries for the active
        /// mode.
        /// </summary>
        private void butQuery_Click(object sender, EventArgs e)
        {
            FormNotice.Show("外國證券交易所得須知", YES.Shared.Manager.ModulePath("Document", "外國證券交易所得須知.htm"), true);
            if (rbYear.Checked)
            {
                comboBoxYear_SelectedIndexChanged(null, null);
            }
            else if (rbTerm.Checked)
            {
                // Date mode needs a stock ID: an empty or blank ID shows a prompt, puts focus back
                // in the box and sends no request.
                if (txtStockID.Text.Trim().Length == 0)
                {
                    Utility.ShowMessage("請輸入股票代號");
                    txtStockID.Focus();
                    return;
                }
                DateTime start = dateTimePickerStart.Value;
                DateTime end = dateTimePickerEnd.Value;
                // Dates are sent as year/month/day, and "/" in a .NET custom format prints the
                // current culture's date separator.
                ProcessData("3", string.Empty, txtStockID.Text.Trim(), start.ToString("yyyy/MM/dd"), end.ToString("yyyy/MM/dd"));
                // Scans every row except the last for the typed stock ID in column 1, selects each
                // match, and copies columns 0, 2 and 3 into the stock labels.
                for (int i = 0; i < dataGridViewSummary.Rows.Count - 1; i++)
                {
                    if (dataGridViewSummary[1, i] != null && dataGridViewSummary[1,i].Value.ToString().Trim() == txtStockID.Text.Trim())
                    {
                        dataGridViewSummary.Rows[i].Selected = true;
                        DataGridViewRow dataRow = dataGridViewSummary.Rows[i];
                        labelMarket.Text = dataRow.Cells[0].Value.ToString();
                        labelStockName.Text = dataRow.Cells[2].Value.ToString();
                        labelProfit.Text = dataRow.Cells[3].Value.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Pressing Enter in the stock box does the same as clicking the query button.
        /// </summary>
        private void txtStockID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                butQuery_Click(null, null);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Holds designer components that Dispose releases with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        /// <summary>
        /// Supplies the account list and, through its account property, the UID, password, broker
        /// and account number sent with every query.
        /// </summary>
        public YES.Modules.Common.AccountOrder combox_Account;
        private System.Windows.Forms.Panel panelSummary;
        private System.Windows.Forms.DataGridView dataGridViewSummary;
        private System.Windows.Forms.Panel panelTerm;
        private System.Windows.Forms.TextBox txtStockID;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label labBillEnd;
        private System.Windows.Forms.Label labelStockID;
        private System.Windows.Forms.RadioButton rbTerm;
        /// <summary>
        /// Index 0 selects the first entry of the fixed year list filled in InitializeComponent,
        /// and the selected text is sent as the year.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxYear;
        private System.Windows.Forms.RadioButton rbYear;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four-row layout: top bar, summary, stock info and detail. It also attaches
        /// the account, year, radio, button, key, cell-click and ActionEvent handlers that drive
        /// the queries.
        /// </summary>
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
            this.panelTerm = new System.Windows.Forms.Panel();
            this.txtStockID = new System.Windows.Forms.TextBox();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.labBillEnd = new System.Windows.Forms.Label();
            this.labelStockID = new System.Windows.Forms.Label();
            this.butQuery = new System.Windows.Forms.Button();
            this.rbTerm = new System.Windows.Forms.RadioButton();
            this.combox_Account = new YES.Modules.Common.AccountOrder();
            this.comboBoxYear = new System.Windows.Forms.ComboBox();
            this.rbYear = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSummary)).BeginInit();
            this.panelDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1Detail)).BeginInit();
            this.panelStockInfo.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelTerm.SuspendLayout();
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
            this.panelTop.Controls.Add(this.panelTerm);
            this.panelTop.Controls.Add(this.butQuery);
            this.panelTop.Controls.Add(this.rbTerm);
            this.panelTop.Controls.Add(this.combox_Account);
            this.panelTop.Controls.Add(this.comboBoxYear);
            this.panelTop.Controls.Add(this.rbYear);
            this.panelTop.Location = new System.Drawing.Point(3, 3);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(826, 34);
            this.panelTop.TabIndex = 19;
            // 
            // panelTerm
            // 
            this.panelTerm.BackColor = System.Drawing.SystemColors.Control;
            this.panelTerm.Controls.Add(this.txtStockID);
            this.panelTerm.Controls.Add(this.dateTimePickerEnd);
            this.panelTerm.Controls.Add(this.dateTimePickerStart);
            this.panelTerm.Controls.Add(this.labBillEnd);
            this.panelTerm.Controls.Add(this.labelStockID);
            this.panelTerm.Location = new System.Drawing.Point(356, 9);
            this.panelTerm.Name = "panelTerm";
            this.panelTerm.Size = new System.Drawing.Size(356, 24);
            this.panelTerm.TabIndex = 48;
            this.panelTerm.Visible = false;
            // 
            // txtStockID
            // 
            this.txtStockID.Location = new System.Drawing.Point(286, 2);
            this.txtStockID.Name = "txtStockID";
            this.txtStockID.Size = new System.Drawing.Size(67, 22);
            this.txtStockID.TabIndex = 14;
            this.txtStockID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStockID_KeyPress);
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Location = new System.Drawing.Point(133, 0);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(112, 22);
            this.dateTimePickerEnd.TabIndex = 12;
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CalendarFont = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.dateTimePickerStart.Location = new System.Drawing.Point(3, 1);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(109, 22);
            this.dateTimePickerStart.TabIndex = 11;
            // 
            // labBillEnd
            // 
            this.labBillEnd.Font = new System.Drawing.Font("新細明體", 10F);
            this.labBillEnd.Location = new System.Drawing.Point(118, 1);
            this.labBillEnd.Name = "labBillEnd";
            this.labBillEnd.Size = new System.Drawing.Size(21, 22);
            this.labBillEnd.TabIndex = 8;
            this.labBillEnd.Text = "~";
            // 
            // labelStockID
            // 
            this.labelStockID.Location = new System.Drawing.Point(251, 4);
            this.labelStockID.Name = "labelStockID";
            this.labelStockID.Size = new System.Drawing.Size(29, 23);
            this.labelStockID.TabIndex = 15;
            this.labelStockID.Text = "個股";
            // 
            // butQuery
            // 
            this.butQuery.Location = new System.Drawing.Point(715, 9);
            this.butQuery.Margin = new System.Windows.Forms.Padding(0);
            this.butQuery.Name = "butQuery";
            this.butQuery.Size = new System.Drawing.Size(40, 24);
            this.butQuery.TabIndex = 17;
            this.butQuery.Text = "查詢";
            this.butQuery.Click += new System.EventHandler(this.butQuery_Click);
            // 
            // rbTerm
            // 
            this.rbTerm.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rbTerm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbTerm.Location = new System.Drawing.Point(284, 9);
            this.rbTerm.Margin = new System.Windows.Forms.Padding(0);
            this.rbTerm.Name = "rbTerm";
            this.rbTerm.Size = new System.Drawing.Size(77, 19);
            this.rbTerm.TabIndex = 49;
            this.rbTerm.Text = "交易日期";
            this.rbTerm.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbTerm.CheckedChanged += new System.EventHandler(this.rbTerm_CheckedChanged);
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
            // comboBoxYear
            // 
            this.comboBoxYear.FormattingEnabled = true;
            this.comboBoxYear.Items.AddRange(new object[] {
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016"});
            this.comboBoxYear.Location = new System.Drawing.Point(231, 9);
            this.comboBoxYear.Name = "comboBoxYear";
            this.comboBoxYear.Size = new System.Drawing.Size(50, 20);
            this.comboBoxYear.TabIndex = 47;
            this.comboBoxYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxYear_SelectedIndexChanged);
            // 
            // rbYear
            // 
            this.rbYear.Checked = true;
            this.rbYear.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.rbYear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbYear.Location = new System.Drawing.Point(159, 9);
            this.rbYear.Margin = new System.Windows.Forms.Padding(0);
            this.rbYear.Name = "rbYear";
            this.rbYear.Size = new System.Drawing.Size(80, 19);
            this.rbYear.TabIndex = 46;
            this.rbYear.TabStop = true;
            this.rbYear.Text = "所得年度";
            this.rbYear.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rbYear.CheckedChanged += new System.EventHandler(this.rbYear_CheckedChanged);
            // 
            // ForeignTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 556);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ForeignTax";
            this.ActionEvent += new ActionEventDelegate(this.ForeignTax_ActionEvent);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSummary)).EndInit();
            this.panelDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1Detail)).EndInit();
            this.panelStockInfo.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTerm.ResumeLayout(false);
            this.panelTerm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
