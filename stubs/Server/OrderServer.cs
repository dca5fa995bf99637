// Stand-in for the broker's order server: it checks each order (the account is one of the customer's, the
// quantity is positive, the order is signed with the customer's registered certificate) and records it in the
// data folder's orders.csv (Time,UID,Broker,Account,Symbol,BuySell,Price,Quantity,PriceFlag,Kind,OrderNo,Status),
// a refused order with the reason as its status.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Obbera.Server;
using Quartet.Cores.Helper;

namespace Stubs
{
    public static class OrderServer
    {
        static readonly object fileLock = new object();

        /// <summary>The text of an order that its signature signs.</summary>
        public static string SignedText(string broker, string account, string symbol, string side, double price, double quantity) =>
            string.Join("|", broker, account, symbol, side, price.ToString("R", CultureInfo.InvariantCulture), quantity.ToString("R", CultureInfo.InvariantCulture));

        /// <summary>Takes an order: its order number, or empty with the reason it was refused.</summary>
        public static string Send(string uid, string broker, string account, string symbol, string side, double price, double quantity,
            string priceFlag, string kind, string signature, out string error)
        {
            var text = SignedText(broker, account, symbol, side, price, quantity);
            error = !SignInServer.Accounts(uid).Rows.Cast<DataRow>().Any(r => DataFolder.Text(r, "Broker") == broker && DataFolder.Text(r, "Account") == account) ? "查無此帳號"
                : !(quantity > 0) ? "委託數量有誤"
                : RemoteService.Trade.A_SignMessage(PackKind.TSKey, uid, text, signature) != "1" ? "憑證簽章驗證失敗"
                : null;
            lock (fileLock)
            {
                var path = Path.Combine(DataFolder.Path, "orders.csv");
                var number = error == null ? (Orders().Rows.Count + 1).ToString("00000") : "";
                if (!File.Exists(path))
                    File.WriteAllText(path, "Time,UID,Broker,Account,Symbol,BuySell,Price,Quantity,PriceFlag,Kind,OrderNo,Status\n", Encoding.UTF8);
                File.AppendAllText(path, string.Join(",", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), uid, broker, account, symbol, side,
                    price.ToString(CultureInfo.InvariantCulture), quantity.ToString(CultureInfo.InvariantCulture), priceFlag, kind, number, error ?? "委託成功") + "\n", Encoding.UTF8);
                return number;
            }
        }

        /// <summary>orders.csv: every order taken, oldest first.</summary>
        public static DataTable Orders() => DataFolder.Read("orders");
    }
}
