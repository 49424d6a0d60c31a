namespace ID_Office_360.src.Printing
{
    /// <summary>
    /// The DASCOM DC-7600 card printer. It prints through its system driver, which feeds and ejects
    /// the card itself; it is ready when it is installed.
    /// </summary>
    public class DASCOM_DC7600 : BasePrinter
    {
        public DASCOM_DC7600(string name) : base(name)
        {
        }

        public override PRINTER_STATUS GetStatus()
        {
            return ConnectPrinter() ? PRINTER_STATUS.OK : PRINTER_STATUS.ERROR;
        }
    }
}
