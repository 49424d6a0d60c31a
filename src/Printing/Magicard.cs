/*
 * Drives a card printer through the SDK shim. It holds one SDK session handle and wraps each card
 * operation in an SDK call. ConnectPrinter opens the session by printer name. Feed, eject, wait
 * and status all pass that handle, so they need a successful connect first. Feed and eject send
 * the command, then block in ID_WaitForPrinter and report success as a bool; AwaitPrint throws on
 * failure instead. DisconnectPrinter closes the session and clears the handle.
 */
using SDKShim;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ID_Office_360.src.Printing
{
    public class Magicard : BasePrinter
    {
        /// <summary>
        /// The handle is static, so all Magicard instances share one session. IntPtr.Zero means no
        /// open session, and every SDK call below uses whichever handle is current.
        /// </summary>
        private static IntPtr hSession = IntPtr.Zero;
        private static IntPtr hDC = IntPtr.Zero;

        private static Graphics g;

        private static PrinterSettings ps = new PrinterSettings();
        private static PrintDialog pd = new PrintDialog();                

        private const int FEED_CHIPCARD = 1;
        private const int FEED_CONTACTLESS = 2;

        private const int MAGICARD_TIMEOUT = -1;
        private const int MAGICARD_ERROR = -2;
        private const int MAGICARD_PRINTER_ERROR = -3;
        private const int MAGICARD_DRIVER_NOTCOMPLIANT = -4;
        private const int MAGICARD_OPENPRINTER_ERROR = -5;
        private const int MAGICARD_REMOTECOMM_ERROR = -6;
        private const int MAGICARD_LOCALCOMM_ERROR = -7;
        private const int MAGICARD_SPOOLER_NOT_EMPTY = -8;
        private const int MAGICARD_REMOTECOMM_IN_USE = -9;
        private const int MAGICARD_LOCALCOMM_IN_USE = -10;
        private const int STATUS_READY = 0;
        private const int STATUS_BUSY = 1;
        private const int STATUS_ERROR = 2;
        private const int STATUS_OFFLINE = 3;

        public Magicard(String name)
        {
            printerName = name;
        }

        /// <summary>
        /// Opens a direct session on printerName and returns true only when the SDK returns ID_OK.
        /// Any exception from the SDK is swallowed and yields false.
        /// </summary>
        private bool Connect()
        {
            // Any session already held is closed first, so a reconnect never leaves the previous
            // handle open.
            DisconnectPrinter();
            bool ret = false;

            hSession = IntPtr.Zero;
            
            try
            {
                // find connected Printer
                if (SDK.ID_OpenSession(printerName, out hSession, (SDK.Config)SDK.Config.ID_CFG_DIRECT) == SDK.Return.ID_OK)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
                // On failure the handle is reset to zero, so DisconnectPrinter will not try to
                // close whatever the SDK wrote to the out parameter.
                if (!ret)
                {
                    hSession = IntPtr.Zero;
                }
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// Blocks until the SDK returns from waiting on the printer. Unlike the bool-returning
        /// methods, a non-OK result surfaces as an exception.
        /// </summary>
        public override void AwaitPrint()
        {
            // hSession is done inside the connect
            if (SDK.ID_WaitForPrinter(hSession) != SDK.Return.ID_OK)
            {
                throw new Exception("Await print failed for Magicard");
            }
        }

        public override bool ConnectPrinter()
        {
            return Connect();
        }

        public override void DisconnectPrinter()
        {
            if (hSession != IntPtr.Zero)
            {
                SDK.ID_CloseSession(hSession);
                hSession = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Returns true only when both the eject command and the wait after it return ID_OK. A
        /// failed eject skips the wait and returns false.
        /// </summary>
        public override bool EjectCard(bool toNOK = true)
        {
            bool ret = false;
            
            if (SDK.ID_EjectCard(hSession) == SDK.Return.ID_OK)
            {
                if (SDK.ID_WaitForPrinter(hSession) == SDK.Return.ID_OK)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }

            return ret;
        }

        public override bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {
            bool ret = false;

            // force magicard to turn the card back to contactless
            SDK.Return r = SDK.ID_FeedCard(hSession, (SDK.FeedMode)SDK.Feed.ID_FEED_CONTACTLESS, 0);

            if (r == SDK.Return.ID_OK)
            {
                // we wait for the Operation to complete
                if (SDK.ID_WaitForPrinter(hSession) == SDK.Return.ID_OK)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else if ((int)r == -15)
            {
                // Wartezeit ist vorbei, sommit erfolgreich, kommt von SDK warum ??
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Maps the SDK status to PRINTER_STATUS: ready becomes OK, busy becomes BUSY, and every
        /// other value, ID_ERROR included, becomes ERROR.
        /// </summary>
        public override PRINTER_STATUS GetStatus()
        {
            SDK.PrinterStatus r = SDK.ID_PrinterStatus(hSession);

            if (r == SDK.PrinterStatus.ID_READY)
            {
                return PRINTER_STATUS.OK;
            }
            else if (r == SDK.PrinterStatus.ID_BUSY)
            {
                return PRINTER_STATUS.BUSY;
            }
            else if (r == SDK.PrinterStatus.ID_ERROR)
            {
                return PRINTER_STATUS.ERROR;
            }
            else
            {
                return PRINTER_STATUS.ERROR;
            }
        }

        /// <summary>
        /// Adds no Magicard-specific behaviour and leaves the move to the base class.
        /// </summary>
        public override bool MoveCard(PRINTER_POSITION pos)
        {
            return base.MoveCard(pos);
        }
    }
}
