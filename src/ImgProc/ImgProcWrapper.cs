// Stand-in for the camera and image-processing tool (a device program these machines lack): the
// picture capture is a file dialog and a crop.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ID_Office_360.src.ImgProc
{
    /// <summary>
    /// Pictures as the database stores them (Base64 of a JPEG), and the picture capture.
    /// </summary>
    public static class ImgProcWrapper
    {
        /// <summary>
        /// The picture as a Base64 string of its JPEG bytes.
        /// </summary>
        public static string GetImageString(Bitmap img, string name = "")
        {
            if (img == null)
                return "";
            using (var ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Jpeg);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// Takes a picture for a record, cropped to the ratio w:h. The camera tool is a device that
        /// these machines lack: an image file is chosen instead and cropped in its centre. Returns null
        /// where nothing was chosen; imgString gets the Base64 of the picture.
        /// </summary>
        public static Bitmap OpenImgProc(IntPtr parent, string language, string settings, int w, int h, ref string imgString)
        {
            using (var ofd = new OpenFileDialog { Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
            {
                if (ofd.ShowDialog() != DialogResult.OK)
                    return null;
                using (var source = new Bitmap(ofd.FileName))
                {
                    var crop = new Rectangle(0, 0, source.Width, source.Height);
                    if (w > 0 && h > 0)
                    {
                        if (source.Width * h > source.Height * w)
                            crop = new Rectangle((source.Width - source.Height * w / h) / 2, 0, source.Height * w / h, source.Height);
                        else
                            crop = new Rectangle(0, (source.Height - source.Width * h / w) / 2, source.Width, source.Width * h / w);
                    }
                    Bitmap result = source.Clone(crop, PixelFormat.Format24bppRgb);
                    imgString = GetImageString(result);
                    return result;
                }
            }
        }
    }
}
