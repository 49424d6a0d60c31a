/*
 * Wraps FastReport for the layout editor: InitDatatable loads a layout, or a built-in blank one,
 * into the shared static report and registers a one-row "LayoutData" table built by GetDataTable,
 * filled with placeholder values when no customer values are passed. After that, GetPreview
 * renders the report to a bitmap, OpenFRDesigner edits it and GetLayoutString serializes it, while
 * the designer's open and save go through the dialog handlers, which share layoutString and
 * currentLayoutname. PrintLayout works apart from the shared report: it builds its own table from
 * one customer's data, loads front and back layouts and prints them to a named printer.
 */
using FastReport;
using FastReport.Data;
using FastReport.Design;
using FastReport.Export.Image;
using ID_Office_360.src.Database;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static FastReport.Config;

namespace ID_Office_360.src.LayoutEditor
{
    public static class FastReportWrapper
    {

        /// <summary>
        /// Static settings that route the designer's open, save-dialog and save events to the
        /// handlers below; because it lives for the whole process, InitDatatable detaches the
        /// handlers before attaching them again.
        /// </summary>
        private static EnvironmentSettings _environmentSettings = new EnvironmentSettings();
        /// <summary>
        /// The report that InitDatatable replaces on each call and that GetPreview, OpenFRDesigner,
        /// GetLayoutString and the save dialog all work on.
        /// </summary>
        public static Report report = new Report();
        /// <summary>
        /// Marker text: a layout string containing it is not loaded as given but replaced by the
        /// BlankLayout resource, both in InitDatatable and in PrintLayout.
        /// </summary>
        static String uniC10Layout = "UniC10PrintLayout";
        /// <summary>
        /// Values of the single data row, built in column order by GetDataTable and reset at the
        /// start of each call.
        /// </summary>
        static List<object> layoutData = new List<object>();
        /// <summary>
        /// Current layout XML; InitDatatable sets it from the resource or the passed xml, the open
        /// dialog sets it from the chosen file and the save handler sets it from the designer's
        /// report.
        /// </summary>
        public static string layoutString = "";

        /// <summary>
        /// Initialize FastReport DesignEnvironment
        /// </summary>
        public static void InitEnvironment()
        {

        }

        /// <summary>
        /// Replaces the designer's save dialog: it proposes currentLayoutname as the file name, or
        /// "FastReport Layout" when that is empty, writes the shared report to the chosen .frx path
        /// and passes the path back through e.FileName. Choosing Cancel sets e.Cancel.
        /// </summary>
        static void _environmentSettings_CustomSaveDialog(object sender, OpenSaveDialogEventArgs e)
        {

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "FastReport (*.frx)|*.frx";
                if (string.IsNullOrEmpty(currentLayoutname))
                {
                    sfd.FileName = "FastReport Layout";
                }
                else
                {
                    sfd.FileName = currentLayoutname;
                }
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    e.FileName = sfd.FileName;
                    try
                    {
                        // An exception while saving is caught and the handler returns without
                        // changing e.Cancel.
                        report.Save(e.FileName);
                        e.Cancel = false;
                        return;
                    }
                    catch (Exception ex)
                    {
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                }

            }
        }

        /// <summary>
        /// Holds the column list last passed to InitDatatable, as a reference to the caller's list
        /// rather than a copy.
        /// </summary>
        static List<Object> loadedColumns = new List<object>();
        /// <summary>
        /// Default file name for the report and the save dialog; an empty value falls back to
        /// "FastReport Layout".
        /// </summary>
        public static string currentLayoutname = "";
        /// <summary>
        /// Initialize the FastReport report and its DataTable from the given columns
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="xml"></param>
        /// <param name="customerValues"></param>
        public static void InitDatatable(List<Object> columns, string xml = "", List<Object> customerValues = null)
        {
            // Detaching first means repeated InitDatatable calls leave each handler attached once
            // on the static settings; removing a handler that is not attached does nothing.
            _environmentSettings.CustomSaveReport -= _environmentSettings_CustomSaveReport;
            _environmentSettings.CustomSaveDialog -= _environmentSettings_CustomSaveDialog;
            _environmentSettings.CustomOpenDialog -= _environmentSettings_CustomOpenDialog;
            loadedColumns = new List<object>();
            loadedColumns = columns;
            // The BlankLayout resource is the default; xml replaces it only when it is non-empty
            // and does not contain the marker. Example: an empty xml, or one containing
            // "UniC10PrintLayout", gives the blank layout.
            layoutString = System.Text.Encoding.UTF8.GetString(Properties.Resources.BlankLayout);
            if (!string.IsNullOrEmpty(xml) && !xml.Contains(uniC10Layout))
            {
                layoutString = xml;
            }
            // A null customerValues selects placeholder values; any non-null list, even an empty
            // one, is read as real values indexed like columns.
            bool dummyValues = false;
            if (customerValues == null)
            {
                dummyValues = true;
            }
            // The table holds one row whose columns follow the order of columns; building it also
            // rewrites the static layoutData.
            DataTable dataTable = FastReportWrapper.GetDataTable(columns, dummyValues, customerValues);

            _environmentSettings.CustomSaveReport += _environmentSettings_CustomSaveReport;
            _environmentSettings.CustomSaveDialog += _environmentSettings_CustomSaveDialog;
            _environmentSettings.CustomOpenDialog += _environmentSettings_CustomOpenDialog;
            // Hides FastReport's progress window while reports are prepared.
            _environmentSettings.ReportSettings.ShowProgress = false;
            // A fresh report on every call, so nothing from the previous layout or data
            // registration carries over; FileName gets the same fallback name as the save dialog.
            report = new Report();
            report.FileName = currentLayoutname;
            if (string.IsNullOrEmpty(report.FileName))
                report.FileName = "FastReport Layout";
            report.LoadFromString(FastReportWrapper.layoutString);
            // The name "LayoutData" must match the prefix the layout's expressions use, such as
            // [LayoutData.Name], and the prefix GetColumns searches for; the registered source is
            // enabled so the layout can bind to it.
            report.RegisterData(dataTable, "LayoutData");
            report.GetDataSource("LayoutData").Enabled = true;
        }

        /// <summary>
        /// Replaces the designer's open dialog with a .frx file picker. The file's text goes into
        /// layoutString, and loading the file into a throwaway Report checks that it parses before
        /// e.FileName is set; on an exception e.FileName stays unset and the handler returns.
        /// </summary>
        static void _environmentSettings_CustomOpenDialog(object sender, OpenSaveDialogEventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Fast Report (*.frx)|*.frx";

                e.Cancel = !(ofd.ShowDialog() == DialogResult.OK);
                if (!e.Cancel)
                {
                    try
                    {
                        layoutString = System.IO.File.ReadAllText(ofd.FileName, System.Text.Encoding.UTF8);
                        Report r = new Report();
                        r.Load(ofd.FileName);
                        e.FileName = ofd.FileName;
                    }
                    catch (Exception ex)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The LayoutData columns a layout refers to, in texts ([LayoutData.column]) and as data
        /// columns of pictures, each once.
        /// </summary>
        public static IEnumerable<string> GetColumns(string frx)
        {
            // Each match fills only one of the two groups: group 1 for the bracketed text form,
            // group 2 for the DataColumn attribute. Example: "[LayoutData.Name] [LayoutData.Name]
            // DataColumn=\"LayoutData.Photo\"" yields Name and Photo; a null frx is treated as
            // empty and yields nothing.
            return Regex.Matches(frx ?? "", @"\[LayoutData\.([^\]]+)\]|DataColumn=""LayoutData\.([^""]+)""")
                .Cast<Match>()
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value)
                .Distinct();
        }

        /// <summary>
        /// Serializes the shared report as it stands now, not layoutString, so it returns whatever
        /// InitDatatable loaded plus any changes made to that same object.
        /// </summary>
        public static string GetLayoutString()
        {

            return report.SaveToString();
        }



        /// <summary>
        /// Builds a one-row table from columns in order, collecting the row's values in layoutData
        /// and adding them at the end as one row. With dummyValues each column gets a typed
        /// placeholder; otherwise the value at the same index in customerValues is used, so that
        /// list needs an entry for every index of columns.
        /// </summary>
        private static DataTable GetDataTable(List<Object> columns, bool dummyValues = false, List<Object> customerValues = null)
        {
            DataTable retDataTable = new DataTable();
            layoutData = new List<object>();
            // Placeholders: integer columns show 1234 and bit columns show false.
            int dummyIntValue = 1234;
            bool dummyBool = false;

            if (dummyValues)
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    // A column whose type is not listed below, or a BLOB system field other than
                    // picture or signature, gets neither a column nor a value, so the two stay
                    // aligned.
                    if (columns[i] is SystemField)
                    {
                        switch ((columns[i] as SystemField).type)
                        {
                            case DB_DataType.INT_PRIMARY_KEY:
                            case DB_DataType.BIGINT_PRIMARY_KEY:
                            case DB_DataType.INT:
                            case DB_DataType.TINYINT:
                            case DB_DataType.BIGINT:
                                // All integer kinds, BIGINT and the primary keys included, become
                                // int columns.
                                retDataTable.Columns.Add((columns[i] as SystemField).systemFieldName, typeof(int));
                                layoutData.Add(dummyIntValue);
                                break;
                            case DB_DataType.VARCHAR:
                            case DB_DataType.VARCHAR_MAX:
                            case DB_DataType.NVARCHAR:
                            case DB_DataType.NVARCHAR_MAX:
                                retDataTable.Columns.Add((columns[i] as SystemField).systemFieldName, typeof(string));
                                // Char plus string concatenates, so a system field shows its
                                // localeName in brackets, e.g. localeName "City" gives "[City]";
                                // customer fields below use name instead.
                                layoutData.Add('[' + (columns[i] as SystemField).localeName + ']');
                                break;
                            case DB_DataType.DATETIME:
                                retDataTable.Columns.Add((columns[i] as SystemField).systemFieldName, typeof(DateTime));
                                // Every date column previews with this one fixed date.
                                DateTime layoutPreview = new DateTime(2023, 1, 1);
                                layoutData.Add(layoutPreview);
                                break;
                            case DB_DataType.BLOB:
                                ESystemField systemField = (columns[i] as SystemField).systemField;
                                switch (systemField)
                                {
                                    case ESystemField.sys_picture:
                                        retDataTable.Columns.Add((columns[i] as SystemField).systemFieldName, typeof(byte[]));
                                        using (MemoryStream memStream = new MemoryStream())
                                        {
                                            // Picture and signature fields get the bytes of
                                            // embedded images, each encoded in its own raw format.
                                            ID_Office_360.Properties.Resources.Portrait_Placeholder.Save(memStream, ID_Office_360.Properties.Resources.Portrait_Placeholder.RawFormat);
                                            layoutData.Add(memStream.ToArray());
                                        }
                                        break;
                                    case ESystemField.sys_signature:
                                        retDataTable.Columns.Add((columns[i] as SystemField).systemFieldName, typeof(byte[]));
                                        using (MemoryStream memStream = new MemoryStream())
                                        {
                                            ID_Office_360.Properties.Resources.signature.Save(memStream, ID_Office_360.Properties.Resources.signature.RawFormat);
                                            layoutData.Add(memStream.ToArray());
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                    if (columns[i] is CustomerField)
                    {
                        switch ((columns[i] as CustomerField).type)
                        {
                            case DB_DataType.INT_PRIMARY_KEY:
                            case DB_DataType.BIGINT_PRIMARY_KEY:
                            case DB_DataType.INT:
                            case DB_DataType.TINYINT:
                            case DB_DataType.BIGINT:
                                retDataTable.Columns.Add((columns[i] as CustomerField).name, typeof(int));
                                layoutData.Add(dummyIntValue);
                                break;
                            case DB_DataType.VARCHAR:
                            case DB_DataType.VARCHAR_MAX:
                            case DB_DataType.NVARCHAR:
                            case DB_DataType.NVARCHAR_MAX:
                                retDataTable.Columns.Add((columns[i] as CustomerField).name, typeof(string));
                                layoutData.Add('[' + (columns[i] as CustomerField).name + ']');
                                break;
                            case DB_DataType.DATETIME:
                                retDataTable.Columns.Add((columns[i] as CustomerField).name, typeof(DateTime));
                                DateTime dPreview = new DateTime(2023, 1, 1);
                                layoutData.Add(dPreview);
                                break;
                            // Every customer BLOB previews with the portrait placeholder image.
                            case DB_DataType.BLOB:
                                retDataTable.Columns.Add((columns[i] as CustomerField).name, typeof(byte[]));
                                using (MemoryStream memStream = new MemoryStream())
                                {
                                    ID_Office_360.Properties.Resources.Portrait_Placeholder.Save(memStream, ID_Office_360.Properties.Resources.Portrait_Placeholder.RawFormat);
                                    layoutData.Add(memStream.ToArray());
                                }
                                break;
                            case DB_DataType.BIT:
                                retDataTable.Columns.Add((columns[i] as CustomerField).name, typeof(Boolean));
                                layoutData.Add(dummyBool);
                                break;
                        }
                    }

                }
            }
            else
            {
                // Real values are taken by index k, so customerValues must line up with columns;
                // the value is appended after the switch for every SystemField and CustomerField.
                for (int k = 0; k < columns.Count; k++)
                {
                    if (columns[k] is SystemField)
                    {
                        switch ((columns[k] as SystemField).type)
                        {
                            case DB_DataType.INT_PRIMARY_KEY:
                            case DB_DataType.BIGINT_PRIMARY_KEY:
                            case DB_DataType.INT:
                            case DB_DataType.TINYINT:
                            case DB_DataType.BIGINT:
                                retDataTable.Columns.Add((columns[k] as SystemField).systemFieldName, typeof(int));
                                break;
                            case DB_DataType.VARCHAR:
                            case DB_DataType.VARCHAR_MAX:
                            case DB_DataType.NVARCHAR:
                            case DB_DataType.NVARCHAR_MAX:
                                retDataTable.Columns.Add((columns[k] as SystemField).systemFieldName, typeof(string));
                                break;
                            case DB_DataType.DATETIME:
                                retDataTable.Columns.Add((columns[k] as SystemField).systemFieldName, typeof(DateTime));
                                break;
                            case DB_DataType.BLOB:
                                retDataTable.Columns.Add((columns[k] as SystemField).systemFieldName, typeof(byte[]));
                                break;
                        }
                        layoutData.Add(customerValues[k]);
                    }
                    else if (columns[k] is CustomerField)
                    {
                        switch ((columns[k] as CustomerField).type)
                        {
                            case DB_DataType.INT_PRIMARY_KEY:
                            case DB_DataType.BIGINT_PRIMARY_KEY:
                            case DB_DataType.INT:
                            case DB_DataType.TINYINT:
                            case DB_DataType.BIGINT:
                                retDataTable.Columns.Add((columns[k] as CustomerField).name, typeof(int));
                                break;
                            case DB_DataType.VARCHAR:
                            case DB_DataType.VARCHAR_MAX:
                            case DB_DataType.NVARCHAR:
                            case DB_DataType.NVARCHAR_MAX:
                                retDataTable.Columns.Add((columns[k] as CustomerField).name, typeof(string));
                                break;
                            case DB_DataType.DATETIME:
                                retDataTable.Columns.Add((columns[k] as CustomerField).name, typeof(DateTime));
                                break;
                            case DB_DataType.BLOB:
                                retDataTable.Columns.Add((columns[k] as CustomerField).name, typeof(byte[]));
                                break;
                            case DB_DataType.BIT:
                                retDataTable.Columns.Add((columns[k] as CustomerField).name, typeof(Boolean));
                                break;
                        }
                        layoutData.Add(customerValues[k]);
                    }
                }
            }
            // Rows.Add matches the array to the columns by position, e.g. columns [Id, Name] with
            // values [7, "x"] gives Id 7 and Name "x".
            retDataTable.Rows.Add(layoutData.ToArray());
            return retDataTable;
        }

        /// <summary>
        /// Prints one customer's front and back layouts to printerName and returns false if any
        /// step throws. The row is built from the primary key, then the customer data, then the
        /// system data, with values added in the same order so each index matches its column. An
        /// empty layoutF or layoutB is skipped; with both empty nothing prints and true is
        /// returned. The shared report is not used.
        /// </summary>
        public static Boolean PrintLayout(CCustomerData data, string layoutF, string layoutB, String printerName, bool withOffset)
        {
            Boolean success = true;
            _environmentSettings.ReportSettings.ShowProgress = false;
            System.Drawing.Printing.PrinterSettings pSettings = new System.Drawing.Printing.PrinterSettings();
            List<Object> colu = new List<Object>();
            List<Object> val = new List<Object>();

            // The key column is a CustomerField typed INT_PRIMARY_KEY, so GetDataTable makes it an
            // int column named after data.primaryKeyColumn.
            CustomerField field = new CustomerField();
            field.type = DB_DataType.INT_PRIMARY_KEY;
            field.name = data.primaryKeyColumn;
            colu.Add(field);
            val.Add(data.primaryKeyValue);
            foreach (CustomerDBData customDBData in data.customerDataList)
            {
                colu.Add(customDBData.column);
                val.Add(customDBData.value);
            }
            foreach (SystemDBData sysDBData in data.systemDataList)
            {
                colu.Add(sysDBData.column);
                val.Add(sysDBData.value);
            }
            System.Data.DataTable dataTable = FastReportWrapper.GetDataTable(colu, false, val);
            Report reportFront = null;
            Report reportBack = null;

            try
            {
                // Inside the try: Mono throws here for a printer that is not installed.
                pSettings.PrinterName = printerName;
                if (!String.IsNullOrEmpty(layoutF))
                {
                    // Offset mode sets the left and top margins to 1. Each greedy pattern must
                    // match on exactly one line; the match is cut back to the margin attribute and
                    // every occurrence of that text is replaced. Example: 'LeftMargin="5"
                    // TopMargin="5" RightMargin="5"' matches 'LeftMargin="5" TopMargin', is cut to
                    // 'LeftMargin="5"' and becomes 'LeftMargin="1"'; the second pattern then turns
                    // 'TopMargin="5"' into 'TopMargin="1"'. An exception leaves the layout as it
                    // was at that point.
                    if(withOffset)
                    {
                        try
                        {
                            // Define the pattern
                            string pattern = @"LeftMargin(.*)TopMargin";


                            // Create a Regex object
                            Regex regex = new Regex(pattern);

                            // Find matches
                            MatchCollection matches = regex.Matches(layoutF);

                            // Check if the pattern was found
                            if (matches.Count == 1)
                            {
                                var foundPattern = matches[0].Value;
                                foundPattern = foundPattern.Replace(" TopMargin", "");
                                var patternReplace = $"LeftMargin=\"1\"";
                                layoutF = layoutF.Replace(foundPattern, patternReplace);
                            }


                            // Define the pattern
                            string pattern2 = @"TopMargin(.*)RightMargin";


                            // Create a Regex object
                            Regex regex2 = new Regex(pattern2);

                            // Find matches
                            matches = regex2.Matches(layoutF);

                            // Check if the pattern was found
                            if (matches.Count == 1)
                            {
                                var foundPattern = matches[0].Value;
                                foundPattern = foundPattern.Replace(" RightMargin", "");
                                var patternReplace = $"TopMargin=\"1\"";
                                layoutF = layoutF.Replace(foundPattern, patternReplace);
                            }
                        }
                        catch (Exception ex) { }
                    }

                    reportFront = new Report();
                    // Same marker rule as in InitDatatable: a layout containing uniC10Layout
                    // prints the blank layout.
                    if (layoutF.Contains(uniC10Layout))
                        reportFront.LoadFromString(System.Text.Encoding.UTF8.GetString(Properties.Resources.BlankLayout));
                    else
                        reportFront.LoadFromString(layoutF);
                    // Front and back reports share the one table.
                    reportFront.RegisterData(dataTable, "LayoutData");
                    reportFront.GetDataSource("LayoutData").Enabled = true;
                }
                if (!String.IsNullOrEmpty(layoutB))
                {
                    // Same margin rewrite as for the front layout.
                    if (withOffset)
                    {
                        try
                        {
                            // Define the pattern
                            string pattern = @"LeftMargin(.*)TopMargin";


                            // Create a Regex object
                            Regex regex = new Regex(pattern);

                            // Find matches
                            MatchCollection matches = regex.Matches(layoutB);

                            // Check if the pattern was found
                            if (matches.Count == 1)
                            {
                                var foundPattern = matches[0].Value;
                                foundPattern = foundPattern.Replace(" TopMargin", "");
                                var patternReplace = $"LeftMargin=\"1\"";
                                layoutB = layoutB.Replace(foundPattern, patternReplace);
                            }


                            // Define the pattern
                            string pattern2 = @"TopMargin(.*)RightMargin";


                            // Create a Regex object
                            Regex regex2 = new Regex(pattern2);

                            // Find matches
                            matches = regex2.Matches(layoutB);

                            // Check if the pattern was found
                            if (matches.Count == 1)
                            {
                                var foundPattern = matches[0].Value;
                                foundPattern = foundPattern.Replace(" RightMargin", "");
                                var patternReplace = $"TopMargin=\"1\"";
                                layoutB = layoutB.Replace(foundPattern, patternReplace);
                            }
                        }
                        catch (Exception ex) { }
                    }

                    reportBack = new Report();
                    if (layoutB.Contains(uniC10Layout))
                        reportBack.LoadFromString(System.Text.Encoding.UTF8.GetString(Properties.Resources.BlankLayout));
                    else
                        reportBack.LoadFromString(layoutB);
                    reportBack.RegisterData(dataTable, "LayoutData");
                    reportBack.GetDataSource("LayoutData").Enabled = true;
                }
                if (reportFront != null && reportBack != null)
                {

                    // Only the back layout's first page is added, after the front pages, so one
                    // Prepare and one print job cover both sides.
                    ReportPage r = (ReportPage)reportBack.Pages[0];
                    reportFront.Pages.Add(r);
                    reportFront.Prepare();
                    reportFront.PrintPrepared(pSettings);

                }
                else if (reportFront != null)
                {
                    reportFront.Prepare();
                    reportFront.PrintPrepared(pSettings);
                }
                else if (reportBack != null)
                {
                    reportBack.Prepare();
                    reportBack.PrintPrepared(pSettings);
                }
            }
            catch (Exception ex)
            {
                // Any failure of loading, preparing or printing turns into a false result.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Get Preview of the Edited Layout
        /// </summary>
        /// <returns></returns>
        public static Bitmap GetPreview()
        {
            // The white bitmap is the result if preparing or exporting throws.
            Bitmap img = new Bitmap(ID_Office_360.Properties.Resources.blank_white);
            try
            {
                report.Prepare();
                // Renders as JPEG at 200 dpi and full quality.
                ImageExport imageExport = new ImageExport();
                imageExport.ImageFormat = FastReport.Export.Image.ImageExportFormat.Jpeg;
                imageExport.PaddingNonSeparatePages = 0;
                imageExport.JpegQuality = 100;
                imageExport.Resolution = 200;


                // GDI+ needs the stream given to Image.FromStream for the image's whole life, so
                // the image is copied into a new Bitmap before the stream is disposed.
                using (Stream memStream = new MemoryStream())
                {
                    report.Export(imageExport, memStream);
                    memStream.Position = 0;
                    img = new Bitmap(Image.FromStream(memStream));
                }
            }
            catch (Exception ex) { }
            // A clone is returned so the caller owns a bitmap separate from img.
            return (Bitmap)img.Clone();
        }

        /// <summary>
        /// Opens the FR Designer for the current Layout
        /// </summary>
        public static void OpenFRDesigner()
        {
            // Opens the FastReport designer on the shared report; its custom open and save dialogs
            // apply only once InitDatatable has attached the handlers.
            report.Design(true);
        }

        /// <summary>
        /// When the designer saves, the report's XML is stored in layoutString.
        /// </summary>
        static void _environmentSettings_CustomSaveReport(object sender, OpenSaveReportEventArgs e)
        {
            layoutString = e.Report.SaveToString();
        }

    }
}
