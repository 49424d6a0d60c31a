/*
 * Holds one log line as three strings, date, component and message, each null by default.
 */
namespace ID_Office_360.src.Logging
{
    public struct LogEntry
    {
        public string LogDate;
        public string Component;
        public string Message;
    }
}
