using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using YES.Flow;

namespace YES
{
    /// <summary>
    /// The program's heartbeat: after sign-in it raises DailyBeginning and MarketReady, then Tick every second
    /// and UpdateUI several times a second, to the static events and to each open window and control.
    /// </summary>
    public class Manager : Control
    {
        public static event ActionEventDelegate ActionEvent;
        public static event DataEventDelegate DataEvent;

        public static Manager Instance { get; } = new Manager();

        /// <summary>Set at sign-in: the day's activities are still to be shown.</summary>
        public bool RunActiveFunction { get; set; }

        public static bool TokenGet { get; private set; }

        readonly Timer tick = new Timer { Interval = 1000 }, updateUI = new Timer { Interval = 250 };

        /// <summary>The server's date the day began on.</summary>
        DateTime day;

        protected Manager()
        {
            tick.Tick += (s, e) =>
            {
                if (Obbera.Helper.Watch.Time.Date != day)
                    BeginDay();
                RaiseAction(new ActionSignal { Action = ActionSignals.Tick });
            };
            updateUI.Tick += (s, e) => RaiseAction(new ActionSignal { Action = ActionSignals.UpdateUI });
        }

        /// <summary>Starts the day on the user interface thread, after sign-in; the heartbeat starts each new day of the server's clock.</summary>
        public static void Start()
        {
            Instance.BeginDay();
            RaiseAction(new ActionSignal { Action = ActionSignals.MarketReady });
            Instance.tick.Start();
            Instance.updateUI.Start();
        }

        void BeginDay()
        {
            day = Obbera.Helper.Watch.Time.Date;
            RunActiveFunction = true;
            RaiseAction(new ActionSignal { Action = ActionSignals.DailyBeginning });
        }

        /// <summary>Asks the sign-in server for the session token; 0 when it is given.</summary>
        public static int GetToken()
        {
            var result = Stubs.SignInServer.GetToken(Trade.AccountList.LoginUID);
            TokenGet = result == 0;
            return result;
        }

        /// <summary>A file of a module folder beside the program.</summary>
        public static string ModulePath(string folder, string file) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder, file);

        public static void RaiseAction(ActionSignal signal)
        {
            ActionEvent?.Invoke(signal);
            foreach (var form in Application.OpenForms.OfType<BaseForm>().ToList())
                form.RaiseAction(signal);
        }

        public static void RaiseData(DataSignal signal)
        {
            DataEvent?.Invoke(signal);
            foreach (var form in Application.OpenForms.OfType<BaseForm>().ToList())
                form.RaiseData(signal);
        }
    }
}
