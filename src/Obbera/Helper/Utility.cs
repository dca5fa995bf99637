/*
 * Small shared helpers: the machine's IPv4 address, a random number shared across threads, a date
 * from its number form, and message boxes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Obbera.Helper
{
    public static class Utility
    {
        static readonly Random random = new Random();

        /// <summary>
        /// Takes the first IPv4 address of the host's name and falls back to loopback when there is
        /// none.
        /// </summary>
        public static string ClientLocalAddress =>
            Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?.ToString() ?? "127.0.0.1";

        public static int Random(int max)
        {
            // The lock keeps callers on different threads from using the shared generator at the
            // same time.
            lock (random) return random.Next(max);
        }

        /// <summary>A date written yyyyMMdd as a number.</summary>
        public static DateTime GetDateTimeFromObberaDate(int date) =>
            DateTime.ParseExact(date.ToString("00000000"), "yyyyMMdd", CultureInfo.InvariantCulture);

        public static DialogResult ShowMessage(string text) => ShowMessage(text, null, MessageBoxButtons.OK, null);

        /// <summary>
        /// With no caption given, the box is titled with the application's product name.
        /// </summary>
        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, IWin32Window owner) =>
            MessageBox.Show(owner, text, caption ?? Application.ProductName, buttons);
    }
}
