/*
 * Starts the client in a fixed order. The profile is loaded before sign-in. The securities are
 * loaded after sign-in and before the modules' load hooks run, so those hooks can see accounts and
 * market data. The main window then runs until it closes, and the profile is saved only after
 * that. The account list is static state that sign-in fills for the rest of the program.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Obbera.Server;
using YES.Data;
using YES.Forms;
using YES.Trade;

namespace YES
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Profile.Load();
            SignIn();
            MarketData.Load();
            LoadModules();
            Application.Run(CreateMainForm());
            Profile.Save();
        }

        /// <summary>The main window registered for this client; the day starts once it shows.</summary>
        internal static FormMain CreateMainForm()
        {
            // Creating the manager's control gives it a window handle, so its BeginInvoke (used by
            // SignalControl) can post work before any form shows.
            Manager.Instance.CreateControl();
            // The main form's type is looked up from the module registry, so it must derive from
            // FormMain and have a parameterless constructor.
            var main = (FormMain)Activator.CreateInstance(ModuleDefine.MainFormTypes[ClientType.Windows]);
            // Manager.Start waits for the first Shown event, so the day begins only once the
            // window is visible.
            main.Shown += (s, e) => Manager.Start();
            return main;
        }

        /// <summary>Signs in through the sign-in server and fills the account list with the accounts and rights it gives.</summary>
        internal static void SignIn()
        {
            var login = Stubs.SignInServer.Login();
            var list = new AccountList();
            string text(DataRow row, string column) => Stubs.DataFolder.Text(row, column);
            // With no login row the session runs as "GUEST", and its accounts and rights are still
            // fetched under that ID.
            var uid = login == null ? "GUEST" : text(login, "LoginUID");
            foreach (DataRow row in Stubs.SignInServer.Accounts(uid).Rows)
                list.Add(new AccountData
                {
                    UID = text(row, "UID"), Broker = text(row, "Broker"), Account = text(row, "Account"), Name = text(row, "Name"),
                    Password = text(row, "Password"), CANumber = text(row, "CANumber"), Market = text(row, "Market"),
                    CanDayTrade = text(row, "CanDayTrade") == "true",
                });
            // A guest never has this right, whatever the server holds.
            list.CanTurstAuthorization = login != null && text(login, "CanTurstAuthorization") == "true";
            list.IsEasyVIPAuthority = Stubs.SignInServer.Granted(uid, "EasyVIP");
            list.IsMutiEasyVIPAuthority = Stubs.SignInServer.Granted(uid, "MutiEasyVIP");
            list.IsHitPriceAuthority = Stubs.SignInServer.Granted(uid, "HitPrice");
            list.IsYesWinPro = Stubs.SignInServer.Granted(uid, "YesWinPro");
            AccountList.LoginUID = AccountList.CurrentUID = uid;
            AccountList.CurrentList = list;
            // With no accounts, the current account is an empty one that carries only the UID.
            AccountList.CurrentAccount = list.FirstOrDefault() ?? new AccountData { UID = uid };
        }

        /// <summary>Calls the static OnAssemblyLoad() of every class marked [ModuleDefine].</summary>
        internal static void LoadModules()
        {
            // Only the static OnAssemblyLoad methods are invoked, with no arguments, whatever
            // their visibility; a marked type without one is skipped through the null-conditional
            // call.
            foreach (var type in typeof(Program).Assembly.GetTypes().Where(t => t.IsDefined(typeof(ModuleDefine), false)))
                type.GetMethod("OnAssemblyLoad", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.Invoke(null, null);
        }
    }
}
