using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obbera.Server.RB4;
using Quartet.Cores.Helper;
using Quartet.Cores.Muse;
using YES.Trade;

namespace YES.Report
{
    /// <summary>Keeps the signed-in customer's futures and options positions.</summary>
    public class ReportManager
    {
        public static ReportManager Instance { get; } = new ReportManager();

        internal IDictionary<AccountData, R_GetPosition_F> Positions { get; private set; } = new Dictionary<AccountData, R_GetPosition_F>();

        /// <summary>Reloads the positions of every futures account from the server.</summary>
        public Task ReLoadInvAsync() => Task.Run(() =>
            Positions = AccountList.CurrentList.Where(a => a.Market == "2")
                .ToDictionary(a => a, a => RemoteService.Trade.A_GetPosition_F(Conductor.Setup.Pack, a.UID, a.Broker, a.Account, a.Password)));
    }
}
