using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ID_Office_360.src.Cardtypes
{
    /// <summary>
    /// Images with rounded corners for the card previews, and pictures scaled for storing.
    /// </summary>
    public static class RoundedImageWrapper
    {
        /// <summary>
        /// A copy of the image whose corners are filled with the background colour.
        /// </summary>
        public static Image RoundCorners(this Image img, int radius, Color background)
        {
            var result = new Bitmap(img.Width, img.Height);
            using (var g = Graphics.FromImage(result))
            using (var path = new GraphicsPath())
            {
                int d = Math.Max(1, Math.Min(radius * 2, Math.Min(img.Width, img.Height)));
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(img.Width - d - 1, 0, d, d, 270, 90);
                path.AddArc(img.Width - d - 1, img.Height - d - 1, d, d, 0, 90);
                path.AddArc(0, img.Height - d - 1, d, d, 90, 90);
                path.CloseFigure();
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(background);
                using (var brush = new TextureBrush(img))
                    g.FillPath(brush, path);
            }
            return result;
        }

        /// <summary>
        /// The image scaled to fit maxWidth x maxHeight, keeping its aspect ratio.
        /// </summary>
        public static Image ScaleImage(Image image, int maxWidth, int maxHeight)
        {
            double ratio = Math.Min((double)maxWidth / image.Width, (double)maxHeight / image.Height);
            int width = Math.Max(1, (int)(image.Width * ratio));
            int height = Math.Max(1, (int)(image.Height * ratio));
            var result = new Bitmap(width, height);
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return result;
        }
    }
}
