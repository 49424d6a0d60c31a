// Stand-in for the Magicard printer SDK (a device library, not on these machines): a printer that
// is always ready and accepts every card move.
using System;

namespace SDKShim
{
    public static class SDK
    {
        public enum Return
        {
            ID_OK = 0,
            ID_ERROR = -1
        }

        public enum Config
        {
            ID_CFG_DIRECT = 0
        }

        public enum Feed
        {
            ID_FEED_CONTACTLESS = 2
        }

        public enum FeedMode
        {
        }

        public enum PrinterStatus
        {
            ID_READY,
            ID_BUSY,
            ID_ERROR
        }

        public static Return ID_OpenSession(string printerName, out IntPtr hSession, Config config)
        {
            hSession = new IntPtr(1);
            return Return.ID_OK;
        }

        public static Return ID_CloseSession(IntPtr hSession) { return Return.ID_OK; }
        public static Return ID_WaitForPrinter(IntPtr hSession) { return Return.ID_OK; }
        public static Return ID_EjectCard(IntPtr hSession) { return Return.ID_OK; }
        public static Return ID_FeedCard(IntPtr hSession, FeedMode mode, int param) { return Return.ID_OK; }
        public static PrinterStatus ID_PrinterStatus(IntPtr hSession) { return PrinterStatus.ID_READY; }
    }
}
