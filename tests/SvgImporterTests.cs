/*
 * Renders a small SVG icon through SVGImporter.GetBitmap and checks the bitmap's size and its
 * recolouring.
 */
using System.Drawing;
using System.Text;
using Xunit;

namespace ID_Office_360.Tests
{
    public class SvgImporterTests
    {
        private static readonly byte[] Icon = Encoding.UTF8.GetBytes(
            "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 10 10\"><rect x=\"0\" y=\"0\" width=\"10\" height=\"10\" fill=\"#000000\"/><rect x=\"0\" y=\"0\" width=\"5\" height=\"5\" fill=\"none\"/></svg>");

        [Fact]
        public void GetBitmap_RecoloursPaintedShapesAtTheAskedSize()
        {
            Bitmap bmp = SVGImporter.GetBitmap(Icon, Color.Red, 20, 20);

            Assert.Equal(20, bmp.Width);
            Assert.Equal(20, bmp.Height);
            // At 20×20, pixel (15,15) maps to (7.5,7.5) in the 10×10 view box. That point is
            // inside the black square and outside the unfilled 5×5 one, so it must come out red.
            Color c = bmp.GetPixel(15, 15);
            Assert.True(c.R > 200 && c.G < 50 && c.B < 50, c.ToString());
        }
    }
}
