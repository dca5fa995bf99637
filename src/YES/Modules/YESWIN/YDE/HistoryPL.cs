/*
 * Shows realized profit and loss for foreign securities of one account over a chosen trade-date
 * range, fetched by a remote call at two levels. The query button requests the per-stock summary
 * (type "4"). ProcessData binds it to the upper grid and appends a total row. Clicking a stock row
 * copies its market, ID, name and profit into the labels and requests that stock's trades (type
 * "5") for the same dates. totalProfit carries the sum from the summary query to the click
 * handler. Changing the account, or a SymbolChanged signal, clears the stock labels and the detail
 * grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using YES.Forms;
using YES.Trade;
using Obbera.Helper;

namespace YES.Modules.YESWIN.YDE
{
    [Description("[9007]外國證券歷史損益")]
    public partial class HistoryPL : BaseForm
    {
        /// <summary>
        /// Set from the selected combo item on each account change. The queries read credentials
        /// from combox_Account.account, not from this field.
        /// </summary>
        AccountData selectedAccount;

        /// <summary>
        /// Sum of the parsed Profit values from the latest successful summary query, reset to zero
        /// when that query starts. The click handler uses it to rewrite the total cells.
        /// </summary>
        decimal totalProfit;

        public HistoryPL()
        {
            InitializeComponent();
            setDatePicker();
            // The handler is detached so that loading the list and choosing index 0 do no
            // clearing. It is attached again only after the selection is set. An empty list
            // returns before that line is reached.
            combox_Account.SelectedIndexChanged -= new System.EventHandler(this.combox_Account_SelectedIndexChanged);
            combox_Account.ChangeMarket("4");
            Quartet.Cores.Helper.RemoteService.CountUsage();
            if (this.combox_Account.Items.Count <= 0) return;
            this.combox_Account.SelectedIndex = 0;
            this.combox_Account.SelectedIndexChanged += new System.EventHandler(this.combox_Account_SelectedIndexChanged);
        }
        private void setDatePicker()
        {
            // Neither picker accepts a date after Watch.Time. The default range starts one year
            // before Watch.Time and ends ten days before it.
            this.dateTimePickerStart.MaxDate = Obbera.Helper.Watch.Time;
            this.dateTimePickerEnd.MaxDate = Obbera.Helper.Watch.Time;
            this.dateTimePickerStart.Value = Obbera.Helper.Watch.Time.AddYears(-1);
            this.dateTimePickerEnd.Value = Obbera.Helper.Watch.Time.AddDays(-10);
        }

        /// <summary>
        /// Runs on account change, and also from the action handler with null arguments, which it
        /// never reads. Any exception here is swallowed.
        /// </summary>
        private void combox_Account_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a cleared selection empties the summary grid. A real selection keeps the
                // summary and clears only the stock labels and the detail grid.
                if (this.combox_Account.SelectedIndex == -1)
                {
                    dataGridViewSummary.DataSource = null;
                    clearDetail();
                    return;
                }
                // The as cast leaves selectedAccount null when the item is not an AccountData.
                selectedAccount = this.combox_Account.Items[this.combox_Account.SelectedIndex] as AccountData;
                clearDetail();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empties the four stock-info value labels and unbinds the detail grid. The caption labels
        /// keep their text.
        /// </summary>
        private void clearDetail()
        {
            labelMarket.Text = label1StockID.Text = labelStockName.Text = labelProfit.Text = string.Empty;
            dataGridView1Detail.DataSource = null;
        }

        /// <summary>
        /// Fills the summary grid (type "4") or the detail grid (type "5") from one remote call.
        /// Exchange and stock ID are sent only for "5". An exception shows its message and empties
        /// the grid the query fills.
        /// </summary>
        private void ProcessData(string type, string securityexchange, string stockID, string start, string end)
        {
            switch (type)
            {
                case "4":
                    {
                        try
                        {
                            // The summary request sends an empty exchange and stock ID. UID,
                            // password, broker and account come from the combo's current account,
                            // and start and end arrive as already formatted date strings.
                            Obbera.Server.RB4.R_ResultDataSet reply = Quartet.Cores.Helper.RemoteService.Trade.A_GetTax_D(Quartet.Cores.Muse.Conductor.Setup.Pack, this.combox_Account.account.UID, this.combox_Account.account.Password, this.combox_Account.account.Broker, this.combox_Account.account.Account, type, string.Empty, string.Empty, string.Empty, start, end);
                            // Only result ID "00000" counts as success. Any other result shows the
                            // server message and leaves both grids as they were.
                            if (reply.ResultID == "00000")
                            {
                                decimal profit = 0;
                                // Detail is added as the last column. Header index 4 names it only
                                // if the reply carries exactly four columns.
                                reply.Data.Tables[0].Columns.Add("Detail", typeof(string)).Caption = "明細";
                                totalProfit = 0;
                                // A blank row is appended before the loop to hold the total, and
                                // the loop bound Rows.Count-1 skips it. With three stock rows, i
                                // runs 0 to 2 and index 3 is the total row.
                                DataRow dr = reply.Data.Tables[0].NewRow();
                                reply.Data.Tables[0].Rows.Add(dr);
                                for (int i=0;i< reply.Data.Tables[0].Rows.Count-1;i++)
                                {
                                    if (reply.Data.Tables[0].Rows[i]["Profit"] != null)
                                    {
                                        reply.Data.Tables[0].Rows[i]["Detail"] = "明細";
                                        profit = Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Profit"].ToString(), decimal.Zero);
                                        // Profit is written back as text, so totalProfit must be summed
                                        // from the parsed decimal, not from the cell. For example,
                                        // 1234.5 becomes "1,234.50", and 0.5 becomes ".50" because
                                        // the integer part is optional.
                                        reply.Data.Tables[0].Rows[i]["Profit"] = string.Format("{0:#,###.#0}", profit);
                                        totalProfit += profit;
                                    }
                                }
                                this.dataGridViewSummary.DataSource = reply.Data.Tables[0];
                                string[] header = "市場;股票代號;股票名稱;已實現損益;明細".Split(';');
                                // Headers are assigned by position. A reply with fewer than five
                                // columns throws here, and the catch then empties the summary
                                // grid.
                                for (int i = 0; i < header.Length; i++)
                                {
                                    this.dataGridViewSummary.Columns[i].HeaderText = header[i];
                                }
                                // The total label and sum go into the appended row, found from the
                                // table row count. For example, three stocks give four table rows,
                                // so the total sits at index 3.
                                this.dataGridViewSummary[0, reply.Data.Tables[0].Rows.Count - 1].Value = "總結";
                                this.dataGridViewSummary[3, reply.Data.Tables[0].Rows.Count - 1].Value = string.Format("{0:#,###.#0}", totalProfit);
                                this.dataGridViewSummary.Rows[reply.Data.Tables[0].Rows.Count - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkBlue;
                                this.dataGridViewSummary.Columns["Detail"].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                                this.dataGridViewSummary.Columns["Detail"].DefaultCellStyle.Font = new Font(this.Font, FontStyle.Underline);
                                // Clearing the selection and the detail side keeps a stock from an
                                // earlier summary from staying shown.
                                this.dataGridViewSummary.ClearSelection();
                                this.clearDetail();
                                // Sorting is disabled so the appended total row stays last, which
                                // is where the row-count arithmetic here and in the click handler
                                // looks for it.
                                foreach (DataGridViewColumn item in this.dataGridViewSummary.Columns)
                                {
                                    item.SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                            else
                            {
                                Utility.ShowMessage(reply.ResultMessage);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure empties only the summary grid. The detail grid and labels
                            // keep what they had.
                            this.dataGridViewSummary.DataSource = null;
                            Utility.ShowMessage(ex.Message);
                        }
                        break;
                    }
                case "5":
                    {
                        try
                        {
                            // The detail request adds the exchange and stock ID taken from the
                            // clicked summary row. The parameter between them is sent empty, as in
                            // the summary call.
                            Obbera.Server.RB4.R_ResultDataSet reply = Quartet.Cores.Helper.RemoteService.Trade.A_GetTax_D(Quartet.Cores.Muse.Conductor.Setup.Pack, this.combox_Account.account.UID, this.combox_Account.account.Password, this.combox_Account.account.Broker, this.combox_Account.account.Account, type, securityexchange, string.Empty, stockID, start, end);
                            if (reply.ResultID == "00000")
                            {
                                // Headers are assigned by position over the first fourteen
                                // columns. A reply with fewer columns throws, and the catch then
                                // empties the detail grid.
                                string[] header = "市場;股票代號;交易日期;交易類別;交易幣;交割幣;單位成本;應收交割款;賣出股數;賣出單價;應交割款;損益台幣匯率;已實現損益;序號".Split(';');
                                for (int i = 0; i < reply.Data.Tables[0].Rows.Count; i++)
                                {
                                    // Each numeric field is parsed and written back as grouped
                                    // text. Unitcost keeps up to six decimals, so 12.3456789
                                    // becomes "12.345679". The other fields keep up to two, so
                                    // 1234.567 becomes "1,234.57". A zero prints as an empty
                                    // string because these formats have no 0 placeholder.
                                    reply.Data.Tables[0].Rows[i]["Unitcost"] = string.Format("{0:#,###.######}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Unitcost"].ToString(), decimal.Zero));
                                    reply.Data.Tables[0].Rows[i]["Netamtb"] = string.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Netamtb"].ToString(), decimal.Zero));
                                    reply.Data.Tables[0].Rows[i]["Tradeqty"] = string.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Tradeqty"].ToString(), decimal.Zero));
                                    reply.Data.Tables[0].Rows[i]["Costprz"] = string.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Costprz"].ToString(), decimal.Zero));
                                    reply.Data.Tables[0].Rows[i]["Netamt"] = string.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Netamt"].ToString(), decimal.Zero));
                                    reply.Data.Tables[0].Rows[i]["Botrate"] = string.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Botrate"].ToString(), decimal.Zero));
                                    reply.Data.Tables[0].Rows[i]["Profit"] = string.Format("{0:#,###.##}", Obbera.Helper.Strings.GetDecimal(reply.Data.Tables[0].Rows[i]["Profit"].ToString(), decimal.Zero));
                                }
                                this.dataGridView1Detail.DataSource = reply.Data.Tables[0];
                                for (int i = 0; i < header.Length; i++)
                                {
                                    this.dataGridView1Detail.Columns[i].HeaderText = header[i];
                                }
                                foreach (DataGridViewColumn item in this.dataGridView1Detail.Columns)
                                {
                                    item.SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                            else
                            {
                                Utility.ShowMessage(reply.ResultMessage);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.dataGridView1Detail.DataSource = null;
                            Utility.ShowMessage(ex.Message);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// A click on any cell of a stock row loads that stock's trades, not only a click in the
        /// Detail column.
        /// </summary>
        private void dataGridViewSummary_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColumnIndex;
            // Header clicks give negative indices and are ignored, and so is a click on the grid's
            // last row.
            if (rowIndex < 0 || columnIndex < 0)
                return;
            if (rowIndex == this.dataGridViewSummary.Rows.Count - 1)
                return;
            // When the total is non-zero, the total label and sum are written again into row
            // Rows.Count-2. A zero total skips this step.
            if (totalProfit != decimal.Zero)
            {
                this.dataGridViewSummary[0, this.dataGridViewSummary.Rows.Count - 2].Value = "總結";
                this.dataGridViewSummary[3, this.dataGridViewSummary.Rows.Count - 2].Value = string.Format("{0:#,###.#0}", totalProfit);
            }
            DataGridViewRow row = this.dataGridViewSummary.Rows[rowIndex];
            // A row whose stock ID cell is empty loads nothing and leaves the labels as they were.
            if (!string.IsNullOrEmpty(row.Cells[1].Value.ToString()))
            {
                this.labelMarket.Text = row.Cells[0].Value.ToString();
                this.label1StockID.Text = row.Cells[1].Value.ToString();
                this.labelStockName.Text = row.Cells[2].Value.ToString();
                this.labelProfit.Text = row.Cells[3].Value.ToString();
                // The detail query reads the pickers' current values, so moving a picker after the
                // summary query changes the detail range. The "/" in the format is the current
                // culture's date separator.
                ProcessData("5", this.labelMarket.Text, this.label1StockID.Text.Trim(), dateTimePickerStart.Value.ToString("yyyy/MM/dd"), dateTimePickerEnd.Value.ToString("yyyy/MM/dd"));
            }
        }

        /// <summary>
        /// A SymbolChanged signal rebuilds the account list for market "4" and calls the selection
        /// handler directly. That clears the labels and detail grid, and also the summary grid when
        /// nothing is selected.
        /// </summary>
        private void HistoryPL_ActionEvent(YES.Flow.ActionSignal e)
        {
            if (e.Action == YES.Flow.ActionSignals.SymbolChanged)
            {
                this.combox_Account.ChangeMarket("4");
                combox_Account_SelectedIndexChanged(null, null);

            }
        }

        private void butQuery_Click(object sender, EventArgs e)
        {
            // The notice is shown before the query runs.
            FormNotice.Show("外國證券歷史損益須知", Manager.ModulePath("Document", "外國證券歷史損益須知.htm"), true, string.Empty, false);
            DateTime start = dateTimePickerStart.Value;
            DateTime end = dateTimePickerEnd.Value;
            ProcessData("4", "", "", start.ToString("yyyy/MM/dd"), end.ToString("yyyy/MM/dd"));
            // Visits every grid row except the last, selecting each and copying its market, name
            // and profit into the labels. The labels therefore end with the values of the last row
            // visited. After a successful query, the stock ID label and the detail grid stay empty
            // from the clearing inside ProcessData.
            for (int i = 0; i < this.dataGridViewSummary.Rows.Count - 1; i++)
            {
                this.dataGridViewSummary.Rows[i].Selected = true;
                DataGridViewRow row = this.dataGridViewSummary.Rows[i];
                this.labelMarket.Text = row.Cells[0].Value.ToString();
                this.labelStockName.Text = row.Cells[2].Value.ToString();
                this.labelProfit.Text = row.Cells[3].Value.ToString();
            }
        }
    }
}
