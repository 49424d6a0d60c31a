/*
 * Tests FastReportWrapper in two ways. GetColumns lists the LayoutData columns that a report's
 * text placeholders and picture data columns refer to, in first-seen order and without repeats. A
 * preview of a card is rendered and compared with the preview of an empty layout by counting dark
 * pixels.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ID_Office_360.src.Database;
using ID_Office_360.src.LayoutEditor;
using Xunit;

namespace ID_Office_360.Tests
{
    public class LayoutTests
    {
        [Fact]
        public void GetColumns_ListsTheLayoutDataColumnsOfTextsAndPictures_Once()
        {
            string frx = "<Report><ReportPage><TextObject Text=\"[LayoutData.firstName] [LayoutData.lastName]\"/>" +
                         "<TextObject Text=\"[LayoutData.firstName]\"/><PictureObject DataColumn=\"LayoutData.sys_picture\"/></ReportPage></Report>";

            // firstName occurs twice in the texts but is listed once, and the picture's column
            // comes last.
            Assert.Equal(new[] { "firstName", "lastName", "sys_picture" }, FastReportWrapper.GetColumns(frx).ToArray());
        }

        [Fact]
        public void ThePreview_DrawsTheLayoutsTextsOnACard()
        {
            var columns = new List<object> { new CustomerField { name = "lastName", type = DB_DataType.NVARCHAR } };

            // Each preview is taken right after InitDatatable loads its layout. The empty layout
            // is loaded second, so the blank bitmap is not left over from the first.
            FastReportWrapper.InitDatatable(columns, PrintTests.Layout, null);
            Bitmap card = FastReportWrapper.GetPreview();
            FastReportWrapper.InitDatatable(columns, "", null);
            Bitmap blank = FastReportWrapper.GetPreview();

            // The page is 85.6 by 54 mm, a ratio of about 1.585, which falls inside 1.5 to 1.7.
            Assert.InRange(card.Width / (double)card.Height, 1.5, 1.7);
            Assert.True(DarkPixels(card) > 100);
            Assert.Equal(0, DarkPixels(blank));
        }

        /// <summary>
        /// Samples every second column and row, a quarter of the pixels, and counts those whose
        /// brightness is below 0.5. A blank card gives 0.
        /// </summary>
        private static int DarkPixels(Bitmap bmp)
        {
            int dark = 0;
            for (int x = 0; x < bmp.Width; x += 2)
                for (int y = 0; y < bmp.Height; y += 2)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                        dark++;
            return dark;
        }
    }
}
