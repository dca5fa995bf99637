using System.Threading.Tasks;

namespace YES.Report
{
    /// <summary>Keeps the signed-in customer's reports; nothing in this part of the program reads a position report.</summary>
    public class ReportManager
    {
        public static ReportManager Instance { get; } = new ReportManager();

        /// <summary>Reloads the inventory once the market is ready; the windows here ask the server for positions themselves.</summary>
        public Task ReLoadInvAsync() => Task.CompletedTask;
    }
}
