/*
 * Shows order reports in a details ListView that is rebuilt from scratch on load and on each
 * OrderReply action signal. Each rebuild reads the order server's table, keeps the rows whose
 * broker and account match a signed-in account, and lists them with the table's last row first.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using YES.Flow;
using YES.Trade;

namespace YES.Modules.YESWIN.YF
{
    /// <summary>委託回報: the orders sent from the signed-in customer's accounts, as the order server records them, newest first.</summary>
    public class ReportPage : BaseControl
    {
        /// <summary>
        /// These are the row columns read for each item, matched by position to the captions added
        /// in the constructor. Account is drawn as broker-account, for example 98-12345.
        /// </summary>
        static readonly string[] columns = { "Time", "Account", "Symbol", "BuySell", "Price", "Quantity", "OrderNo", "Status" };
        readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };

        public ReportPage()
        {
            foreach (var (caption, width) in new[] { ("時間", 120), ("帳號", 90), ("商品", 110), ("買賣", 40), ("價格", 60), ("數量", 40), ("委託書號", 60), ("狀態", 100) })
                list.Columns.Add(caption, width);
            Controls.Add(list);
            ActionEvent += e =>
            {
                if (e.Action == ActionSignals.OrderReply)
                    UpdateAccount(false);
            };
            Load += (s, e) => UpdateAccount(false);
        }

        /// <summary>Lists the orders of the signed-in accounts.</summary>
        public void UpdateAccount(bool all)
        {
            // Broker and account are joined with no separator here and in the row filter, so the
            // two keys compare alike. An empty account list leaves the view empty.
            var accounts = AccountList.CurrentList.Select(a => a.Broker + a.Account).ToList();
            list.Items.Clear();
            foreach (var row in Stubs.OrderServer.Orders().Rows.Cast<DataRow>().Reverse().Where(r => accounts.Contains(r["Broker"] + "" + r["Account"])))
                list.Items.Add(new ListViewItem(columns.Select(c => c == "Account" ? row["Broker"] + "-" + row["Account"] : row[c].ToString()).ToArray()));
        }
    }
}
