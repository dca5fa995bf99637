namespace YES
{
    public enum LogType { Report, Alert, New, Update }

    /// <summary>One message of the program's log.</summary>
    public class LogItem
    {
        public LogType Type;
    }

    public static class LogList
    {
        /// <summary>How many errors are waiting to be seen.</summary>
        public static int ErrorOccupied;
    }
}
