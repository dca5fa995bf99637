using System.Diagnostics;

namespace Obbera.Unportable
{
    public static class Windows
    {
        /// <summary>Opens a web page in the user's browser.</summary>
        public static void OpenWeb(string url) => Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
    }
}
