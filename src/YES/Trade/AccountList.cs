/*
 * Holds the signed-in customer's accounts in a List subclass whose statics keep the current list,
 * account, user ids and a function-name-to-flag map for the whole program. The shown callers
 * identify an account by Broker followed by Account, and ReportManager picks futures accounts by
 * Market "2".
 */
using System.Collections.Generic;

namespace YES.Trade
{
    /// <summary>One trading account of the signed-in customer.</summary>
    public class AccountData
    {
        /// <summary>"1" securities, "2" futures and options, "4" foreign securities.</summary>
        public string Market;
        public string UID, Broker, Account, Name, Password, CANumber;
        public bool CanDayTrade;
        public bool DayTradingOrder { get; set; }

        /// <summary>
        /// Gives the display text. Broker 98 and Account 12345 give "98-12345 " followed by the
        /// name.
        /// </summary>
        public override string ToString() => Broker + "-" + Account + " " + Name;
    }

    /// <summary>The signed-in customer's accounts and rights.</summary>
    public class AccountList : List<AccountData>
    {
        /// <summary>
        /// Starts empty rather than null, so the shown callers can enumerate it before sign-in.
        /// </summary>
        public static AccountList CurrentList { get; set; } = new AccountList();
        public static AccountData CurrentAccount { get; set; }
        public static string CurrentUID { get; set; }
        public static string LoginUID { get; set; }
        public static string FuntcionUID { get; set; }
        public static string StrategyLevel { get; set; }
        public static IDictionary<string, bool> FunctionList { get; } = new Dictionary<string, bool>();

        public bool IsEasyVIPAuthority { get; set; }
        public bool IsMutiEasyVIPAuthority { get; set; }
        public bool IsHitPriceAuthority { get; set; }
        public bool IsYesWinPro { get; set; }
        public bool CanTurstAuthorization { get; set; }
    }
}
