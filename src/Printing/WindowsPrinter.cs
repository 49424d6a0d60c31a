namespace ID_Office_360.src.Printing
{
    /// <summary>
    /// A system printer (CUPS on Linux). The card is laid on the reader by hand, so the printer
    /// moves no card.
    /// </summary>
    public class WindowsPrinter : BasePrinter
    {
        public WindowsPrinter(string name) : base(name)
        {
        }
    }
}
