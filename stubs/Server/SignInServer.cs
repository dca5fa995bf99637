// Stand-in for the broker's sign-in service: the login ID and accounts come from the data folder
// (login.csv: LoginUID,CanTurstAuthorization; accounts.csv: UID,Broker,Account,Name,Password,CANumber,Market,CanDayTrade).
// Rights a customer buys or is granted are never granted here.
using System.Data;
using System.Linq;

namespace Stubs
{
    public static class SignInServer
    {
        public static DataRow Login() => DataFolder.Read("login").Rows.Cast<DataRow>().FirstOrDefault();

        /// <summary>The accounts of the login alone.</summary>
        public static DataTable Accounts(string uid)
        {
            var table = DataFolder.Read("accounts");
            foreach (var row in table.Rows.Cast<DataRow>().Where(r => (string)r["UID"] != uid).ToList())
                table.Rows.Remove(row);
            return table;
        }

        /// <summary>Whether a bought or granted right (VIP, Pro, hit price) is held: never.</summary>
        public static bool Granted(string uid, string right) => false;

        /// <summary>The session token: 0 when given, which it is to a signed-in customer.</summary>
        public static int GetToken(string uid) => string.IsNullOrEmpty(uid) ? 1 : 0;
    }
}
