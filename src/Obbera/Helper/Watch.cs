using System;

namespace Obbera.Helper
{
    /// <summary>The server's clock, as the quote server gives it.</summary>
    public static class Watch
    {
        public static DateTime Time => DateTime.Now + Stubs.QuoteServer.ClockOffset;

        public static DateTime Utc => Time.ToUniversalTime();
    }
}
