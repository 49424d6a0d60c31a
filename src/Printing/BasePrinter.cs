using System.Drawing.Printing;
using System.Linq;

namespace ID_Office_360.src.Printing
{
    /// <summary>
    /// Base of the card printers. The base is a printer that the system prints to and whose card is
    /// moved by hand: it connects when the printer is installed, is always ready and accepts every
    /// move.
    /// </summary>
    public class BasePrinter
    {
        public string printerName;

        public BasePrinter()
        {
            printerName = "";
        }

        public BasePrinter(string name)
        {
            printerName = name;
        }

        /// <summary>
        /// True where the printer is one of the installed printers.
        /// </summary>
        public virtual bool ConnectPrinter()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().Contains(printerName);
        }

        public virtual void DisconnectPrinter()
        {
        }

        public virtual bool FeedCard(PRINTER_POSITION pos, int flip = 0)
        {
            return true;
        }

        public virtual bool EjectCard(bool toNOK = true)
        {
            return true;
        }

        public virtual bool MoveCard(PRINTER_POSITION pos)
        {
            return true;
        }

        public virtual PRINTER_STATUS GetStatus()
        {
            return PRINTER_STATUS.OK;
        }

        public virtual void AwaitPrint()
        {
        }
    }
}
