// Stand-in for FastReport (not served by any registry here): a plain renderer and designer with the
// members the program calls. It reads the page size, margins, TextObjects and PictureObjects of an
// .frx layout; the text of a TextObject gets [LayoutData.column] filled from the registered table, a
// PictureObject shows its DataColumn's image or its embedded image, each at its bounds, and nothing
// more.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Design;
using FastReport.Export.Image;

namespace FastReport
{
    public class Report
    {
        private XElement root = new XElement("Report");
        private readonly Dictionary<string, DataSourceBase> dataSources = new Dictionary<string, DataSourceBase>(StringComparer.OrdinalIgnoreCase);

        public string FileName { get; set; } = "";
        public PageCollection Pages { get; } = new PageCollection();

        public void LoadFromString(string frx)
        {
            root = XElement.Parse(frx);
            Pages.Clear();
            foreach (var page in root.Elements("ReportPage").ToList())
            {
                page.Remove();
                Pages.Add(new ReportPage(page));
            }
        }

        public void Load(string fileName)
        {
            LoadFromString(File.ReadAllText(fileName));
            FileName = fileName;
        }

        public string SaveToString()
        {
            var copy = new XElement(root);
            foreach (ReportPage page in Pages)
                copy.Add(new XElement(page.Element));
            return new XDocument(new XDeclaration("1.0", "utf-8", null), copy).Declaration + Environment.NewLine + copy;
        }

        public void Save(string fileName)
        {
            File.WriteAllText(fileName, SaveToString());
            FileName = fileName;
        }

        public void RegisterData(DataTable table, string name)
        {
            dataSources[name] = new DataSourceBase(table);
        }

        public DataSourceBase GetDataSource(string name)
        {
            DataSourceBase source;
            return dataSources.TryGetValue(name, out source) ? source : null;
        }

        public bool Prepare()
        {
            // Runs no engine and builds no prepared pages: it only tells whether a layout page is
            // loaded, and export and printing draw straight from the layout, unlike FastReport's
            // Prepare.
            return Pages.Count > 0;
        }

        /// <summary>
        /// Draws one page at the resolution given in dots per inch.
        /// </summary>
        internal Bitmap RenderPage(ReportPage page, float dpi)
        {
            float mm = dpi / 25.4f;
            var bmp = new Bitmap(Math.Max(1, (int)(page.PaperWidth * mm)), Math.Max(1, (int)(page.PaperHeight * mm)));
            bmp.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.TranslateTransform(page.Attr("LeftMargin", 10) * mm, page.Attr("TopMargin", 10) * mm);
                float scale = dpi / 96f;
                foreach (var obj in page.Element.Descendants())
                {
                    var bounds = ObjectBounds(obj, page.Element, scale);
                    if (obj.Name.LocalName == "TextObject")
                        DrawText(g, obj, bounds, scale);
                    else if (obj.Name.LocalName == "PictureObject")
                        DrawPicture(g, obj, bounds);
                }
            }
            return bmp;
        }

        private static RectangleF ObjectBounds(XElement obj, XElement page, float scale)
        {
            float left = 0, top = 0;
            for (var e = obj; e != null && e != page; e = e.Parent)
            {
                left += ReportPage.Number(e, "Left", 0);
                top += ReportPage.Number(e, "Top", 0);
            }
            return new RectangleF(left * scale, top * scale, ReportPage.Number(obj, "Width", 0) * scale, ReportPage.Number(obj, "Height", 0) * scale);
        }

        private void DrawText(Graphics g, XElement obj, RectangleF bounds, float scale)
        {
            // Only [source.column] brackets are filled in; any other bracketed expression, such as
            // a function or a total, is drawn as written, and the object's alignment attributes
            // are not read, where FastReport evaluates and aligns them.
            string text = Regex.Replace((string)obj.Attribute("Text") ?? "", @"\[([^\[\].]+)\.([^\[\]]+)\]", m => Value(m.Groups[1].Value, m.Groups[2].Value));
            using (var font = ParseFont((string)obj.Attribute("Font"), scale))
            using (var brush = new SolidBrush(ParseColor((string)obj.Attribute("TextColor"), Color.Black)))
            {
                g.DrawString(text, font, brush, bounds);
            }
        }

        private void DrawPicture(Graphics g, XElement obj, RectangleF bounds)
        {
            byte[] data = null;
            string column = (string)obj.Attribute("DataColumn");
            if (!string.IsNullOrEmpty(column) && column.Contains("."))
                data = RawValue(column.Substring(0, column.IndexOf('.')), column.Substring(column.IndexOf('.') + 1)) as byte[];
            else if (obj.Attribute("Image") != null)
                data = Convert.FromBase64String((string)obj.Attribute("Image"));
            if (data == null || data.Length == 0)
                return;
            try
            {
                // The picture is stretched to fill its bounds; the object's size mode, which
                // FastReport honours, is not read.
                using (var ms = new MemoryStream(data))
                using (var img = Image.FromStream(ms))
                    g.DrawImage(img, bounds);
            }
            catch (ArgumentException)
            {
                // not an image: nothing to draw
            }
        }

        private object RawValue(string source, string column)
        {
            var ds = GetDataSource(source);
            if (ds == null || !ds.Enabled || ds.Table.Rows.Count == 0 || !ds.Table.Columns.Contains(column))
                return null;
            // Only the first row is read, so every object shows that record; the stub has no data
            // bands to step through further rows.
            return ds.Table.Rows[0][column];
        }

        private string Value(string source, string column)
        {
            object value = RawValue(source, column);
            if (value == null || value is DBNull)
                return "";
            return value is DateTime ? ((DateTime)value).ToShortDateString() : value.ToString();
        }

        private static Font ParseFont(string font, float scale)
        {
            string family = "Arial";
            float size = 10;
            var style = FontStyle.Regular;
            if (!string.IsNullOrEmpty(font))
            {
                var parts = font.Split(',').Select(p => p.Trim()).ToArray();
                family = parts[0];
                if (parts.Length > 1)
                    float.TryParse(parts[1].Replace("pt", ""), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out size);
                if (font.Contains("style=Bold") || font.Contains("Bold"))
                    style |= FontStyle.Bold;
                if (font.Contains("Italic"))
                    style |= FontStyle.Italic;
            }
            // The page is drawn in pixels, so the point size is turned into pixels at the page's scale.
            return new Font(family, size * scale * 96f / 72f, style, GraphicsUnit.Pixel);
        }

        private static Color ParseColor(string color, Color fallback)
        {
            if (string.IsNullOrEmpty(color))
                return fallback;
            try { return ColorTranslator.FromHtml(color); }
            catch (Exception) { return Color.FromName(color); }
        }

        /// <summary>
        /// Writes the pages as one image, stacked from top to bottom.
        /// </summary>
        public void Export(ImageExport export, Stream stream)
        {
            var pages = Pages.Cast<ReportPage>().Select(p => RenderPage(p, export.Resolution)).ToList();
            int width = pages.Max(p => p.Width);
            int height = pages.Sum(p => p.Height) + export.PaddingNonSeparatePages * (pages.Count - 1);
            using (var all = new Bitmap(width, height))
            using (var g = Graphics.FromImage(all))
            {
                g.Clear(Color.White);
                int y = 0;
                foreach (var page in pages)
                {
                    g.DrawImage(page, 0, y, page.Width, page.Height);
                    y += page.Height + export.PaddingNonSeparatePages;
                    page.Dispose();
                }
                // JpegQuality is not read, so JPEG comes out at the encoder's default quality; the
                // stub knows only PNG and JPEG, while FastReport's image export offers more
                // formats.
                all.Save(stream, export.ImageFormat == ImageExportFormat.Jpeg ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png);
            }
            stream.Position = 0;
        }

        /// <summary>
        /// Prints every page as one job, one sheet a page, to the printer of the settings; a printer
        /// that is not installed fails as .NET's PrintDocument does.
        /// </summary>
        public void PrintPrepared(PrinterSettings settings)
        {
            if (!settings.IsValid)
                throw new InvalidPrinterException(settings);
            int next = 0;
            using (var doc = new PrintDocument())
            {
                doc.PrinterSettings = settings;
                doc.DocumentName = string.IsNullOrEmpty(FileName) ? "Card" : Path.GetFileNameWithoutExtension(FileName);
                doc.PrintPage += (s, e) =>
                {
                    var page = (ReportPage)Pages[next++];
                    using (var bmp = RenderPage(page, 300))
                    {
                        // Page units are hundredths of an inch.
                        e.Graphics.DrawImage(bmp, new RectangleF(0, 0, page.PaperWidth / 0.254f, page.PaperHeight / 0.254f));
                    }
                    e.HasMorePages = next < Pages.Count;
                };
                doc.Print();
            }
        }

        /// <summary>
        /// Opens the designer window; its save hands the edited report to CustomSaveReport.
        /// </summary>
        public bool Design(bool modal)
        {
            // With modal false the window is shown and then disposed as the using block ends, so
            // it closes at once, where FastReport's designer stays open.
            using (var designer = new DesignerForm(this))
            {
                if (modal)
                    designer.ShowDialog();
                else
                    designer.Show();
            }
            return true;
        }
    }

    public class PageCollection : System.Collections.CollectionBase
    {
        public object this[int index]
        {
            get { return List[index]; }
        }

        public void Add(ReportPage page)
        {
            List.Add(page);
        }
    }

    public class ReportPage
    {
        public ReportPage(XElement element)
        {
            Element = element;
        }

        internal XElement Element { get; }

        public float PaperWidth { get { return Attr("PaperWidth", 210); } }
        public float PaperHeight { get { return Attr("PaperHeight", 297); } }

        internal float Attr(string name, float fallback)
        {
            return Number(Element, name, fallback);
        }

        internal static float Number(XElement e, string name, float fallback)
        {
            float value;
            var attr = e.Attribute(name);
            return attr != null && float.TryParse(attr.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : fallback;
        }
    }

    public class ReportSettings
    {
        /// <summary>
        /// Not read anywhere in this stub, so no progress window appears whatever its value.
        /// </summary>
        public bool ShowProgress { get; set; }
    }

    /// <summary>
    /// The designer's settings; its events are shared by every instance, as the designer raises them.
    /// </summary>
    public class EnvironmentSettings
    {
        internal static event EventHandler<OpenSaveReportEventArgs> SaveReport;
        internal static event EventHandler<OpenSaveDialogEventArgs> SaveDialog;
        internal static event EventHandler<OpenSaveDialogEventArgs> OpenDialog;

        public event EventHandler<OpenSaveReportEventArgs> CustomSaveReport { add { SaveReport += value; } remove { SaveReport -= value; } }
        public event EventHandler<OpenSaveDialogEventArgs> CustomSaveDialog { add { SaveDialog += value; } remove { SaveDialog -= value; } }
        public event EventHandler<OpenSaveDialogEventArgs> CustomOpenDialog { add { OpenDialog += value; } remove { OpenDialog -= value; } }

        public ReportSettings ReportSettings { get; } = new ReportSettings();

        internal static void RaiseSaveReport(Report report)
        {
            SaveReport?.Invoke(null, new OpenSaveReportEventArgs(report));
        }

        internal static OpenSaveDialogEventArgs RaiseOpenDialog()
        {
            var args = new OpenSaveDialogEventArgs();
            OpenDialog?.Invoke(null, args);
            return args;
        }

        internal static void RaiseSaveDialog()
        {
            SaveDialog?.Invoke(null, new OpenSaveDialogEventArgs());
        }
    }

    /// <summary>
    /// Has no members here; FastReport's Config holds the library's global settings.
    /// </summary>
    public class Config
    {
    }
}

namespace FastReport.Data
{
    public class DataSourceBase
    {
        public DataSourceBase(System.Data.DataTable table)
        {
            Table = table;
        }

        internal System.Data.DataTable Table { get; }
        public bool Enabled { get; set; }
    }
}

namespace FastReport.Design
{
    public class OpenSaveDialogEventArgs : EventArgs
    {
        public string FileName { get; set; } = "";
        public bool Cancel { get; set; }
    }

    public class OpenSaveReportEventArgs : EventArgs
    {
        public OpenSaveReportEventArgs(Report report)
        {
            Report = report;
        }

        public Report Report { get; }
    }
}

namespace FastReport.Export.Image
{
    public enum ImageExportFormat
    {
        Png,
        Jpeg
    }

    public class ImageExport
    {
        public ImageExportFormat ImageFormat { get; set; } = ImageExportFormat.Png;
        public int PaddingNonSeparatePages { get; set; }
        public int JpegQuality { get; set; } = 90;
        public int Resolution { get; set; } = 96;
    }
}

namespace FastReport.Preview
{
    /// <summary>
    /// The preview namespace of the stand-in; the program names it and uses none of its types.
    /// </summary>
    internal static class PreviewNamespace
    {
    }
}
