/*
 * Renders SVG bytes to bitmaps, either as drawn or with every painted fill, colour and stroke
 * replaced by one solid colour.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Svg;
using Svg.DataTypes;

namespace ID_Office_360
{
    public static class SVGImporter
    {
        #region Methods

        /// <summary>
        /// The parameters are declared height first, but Draw takes width first, so the call passes
        /// them in swapped order.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap(byte[] img, Color color, int height = 0, int width = 0)
        {
            var svg = SvgDocument.Open<SvgDocument>(new MemoryStream(img));

            processNodes(svg.Descendants(), new SvgColourServer(color));

            return svg.Draw(width, height);
        }

        public static System.Drawing.Bitmap GetOrigImage(byte[] img, int height = 0, int width = 0)
        {
            var svg = SvgDocument.Open<SvgDocument>(new MemoryStream(img));

            return svg.Draw(width, height);
        }

        /// <summary>
        /// Only paints that are not None are replaced, so unfilled or unstroked parts stay
        /// unpainted instead of taking on the colour. The method recurses into each node's
        /// descendants.
        /// </summary>
        public static void processNodes(IEnumerable<SvgElement> nodes, SvgPaintServer colorServer)
        {
            foreach (var node in nodes)
            {
                if (node.Fill != SvgPaintServer.None)
                {
                    node.Fill = colorServer;
                }
                if (node.Color != SvgPaintServer.None)
                {
                    node.Color = colorServer;
                }
                if (node.Stroke != SvgPaintServer.None)
                {
                    node.Stroke = colorServer;
                }
                processNodes(node.Descendants(), colorServer);
            }
        }
        #endregion
    }
}
