using System.Diagnostics;

namespace Obbera.Unportable
{
    public static class Windows
    {
        /// <summary>Opens a web page in the user's browser, through the desktop's opener.</summary>
        public static void OpenWeb(string url) => Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
    }
}
