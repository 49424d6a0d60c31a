/*
 * Checks that PrinterWrapper turns each printer type number into a printer class and an offset
 * flag. A type outside the listed ones, such as 4221, is expected to give WindowsPrinter.
 */
using System;
using ID_Office_360.src.Printing;
using Xunit;

namespace ID_Office_360.Tests
{
    public class PrinterTests
    {
        [Theory]
        [InlineData(0, typeof(WindowsPrinter), false)]
        [InlineData(1, typeof(XID8300), true)]
        [InlineData(2, typeof(EvolisQuantum), false)]
        [InlineData(3, typeof(Magicard), false)]
        [InlineData(4, typeof(DASCOM_DC7600), true)]
        [InlineData(4221, typeof(WindowsPrinter), false)]
        public void ThePrinterType_ChoosesThePrinterClass_AndItsOffset(int type, Type printer, bool withOffset)
        {
            // Only the type varies between cases, since the name "PDF" is the same in each.
            var wrapper = new PrinterWrapper("PDF", type);

            Assert.IsType(printer, wrapper.printer);
            Assert.Equal(withOffset, wrapper.withOffset);
        }
    }
}
