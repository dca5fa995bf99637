using System;
using System.Threading;

namespace Obbera.Helper
{
    /// <summary>Runs work off the user interface thread.</summary>
    public class ThreadHost
    {
        public static ThreadHost Share { get; } = new ThreadHost();

        public void QueueWork(Action work, object state) => ThreadPool.QueueUserWorkItem(s => work(), state);
    }
}
