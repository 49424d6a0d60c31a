/*
 * Lets the user pick columns, a one-character separator and an optional header line, then writes
 * either customer records or protocol entries to a text file chosen in a save dialog. Two
 * BackgroundWorker runs keep database work off the UI thread. The first, started on Load, reads
 * column definitions and priority fields into fields that Worker_RunWorkerCompleted turns into
 * checkboxes. The second, started by the OK button, reads the row data, builds the whole file in
 * one string and writes it. The checkbox order in pnColumns is the column order of the file, and
 * in protocol mode it must also line up with the value positions inside each protocol entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ID_Office_360.Properties;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using Image = System.Drawing.Image;

namespace ID_Office_360
{
    /// <summary>
    /// Dialog opened with a mode flag and the rows to export; it closes itself after a successful
    /// write.
    /// </summary>
    public class frmExport : Form
    {
        /// <summary>
        /// True exports the customer rows in IDs; false exports protocolEntries. It is set once in
        /// the constructor and read by both workers and by the UI handlers.
        /// </summary>
        private bool exportCustomerData;

        /// <summary>
        /// Kept in a field because ExportWorker_DoWork calls ReportProgress on it; a new worker
        /// replaces it on each OK click.
        /// </summary>
        private BackgroundWorker exportWorker;

        private IContainer components;

        private Label lbColumns;

        private Panel panel3;

        private FlowLayoutPanel pnColumns;

        private Label label1;

        private Panel panel1;

        private Panel panel13;

        private Button btnExport;

        private CheckBox cbHeader;

        private TextBox tbSeparator;

        private Label lbSeparator;

        private Label label2;

        private ProgressBar progressBar1;

        /// <summary>
        /// Column list for the checkboxes, written by Worker_DoWork on the worker thread and read
        /// only after that worker completes. In customer mode it also sets which columns
        /// AddCustomerColumns loads for every record, checked or not.
        /// </summary>
        private List<CustomerField> customerColums = new List<CustomerField>();

        private List<SystemField> systemFields = new List<SystemField>();

        /// <summary>
        /// Names of columns to pre-check in customer mode; an empty list means every box starts
        /// checked.
        /// </summary>
        private List<string> prioFields = new List<string>();

        /// <summary>
        /// Primary key values of the customer rows to export, one output line each, in this order.
        /// </summary>
        private List<int> IDs = new List<int>();

        private IDO360_DBConfig config = new IDO360_DBConfig();

        private List<IDO360_User> users = new List<IDO360_User>();

        private List<IDO360_CardType> cards = new List<IDO360_CardType>();

        private Dictionary<int, string> userActions = new Dictionary<int, string>();

        /// <summary>
        /// One list of values per protocol row. Element 1 is parsed as the protocol id, and element
        /// i+1 is read as the value of the i-th listed column. It stays null when the constructor
        /// gets no list.
        /// </summary>
        private List<List<object>> protocolEntries = new List<List<object>>();

        /// <summary>
        /// Supplies the customer table name used for column lookups and for building customer
        /// records.
        /// </summary>
        private SystemConfiguration conf = new SystemConfiguration();

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds one extended window style flag to those the base Form requests; the
                // remaining creation parameters come unchanged from the base class.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        /// <summary>
        /// IDs is used in customer mode and protIds in protocol mode. protIds may be left null when
        /// exporting customers, because protocolEntries is then never read. Labels get localized
        /// text here, and the separator box is set to a semicolon again.
        /// </summary>
        public frmExport(bool exportCustomerData, List<int> IDs, List<List<object>> protIds = null)
        {
            InitializeComponent();
            this.exportCustomerData = exportCustomerData;
            this.IDs = IDs;
            protocolEntries = protIds;
            config = ConfigWrapper.GetConfigData(false);
            conf = frmMainApp.GetSysConfig();
            lbSeparator.Text = LocaleWrapper.GetMsg(localeComponent.Import_Separator);
            tbSeparator.Text = ";";
            label1.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Options);
            lbColumns.Text = LocaleWrapper.GetMsg(localeComponent.CustomerFields);
            btnExport.Image = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
        }

        /// <summary>
        /// Starts loading column definitions on a worker so the dialog can appear before the
        /// database calls return; pnColumns stays empty until Worker_RunWorkerCompleted runs. This
        /// worker is a local variable and reports no progress.
        /// </summary>
        private void frmExport_Load(object sender, EventArgs e)
        {
            base.Icon = frmMainApp.softwareBrand.GetIcon();
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += Worker_DoWork;
            backgroundWorker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread after Worker_DoWork. It creates one auto-sized checkbox per entry
        /// of customerColums, then, in customer mode only, one per system field. Each box keeps its
        /// field in Tag so the export can tell the two kinds apart. Layout is suspended while boxes
        /// are added, so the flow panel is arranged once at the end.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pnColumns.SuspendLayout();
            foreach (CustomerField column in customerColums)
            {
                CheckBox checkBox = new CheckBox();
                // The caption falls back to the raw column name when no localized name exists; the
                // header line uses the same fallback.
                checkBox.Text = (string.IsNullOrEmpty(column.localeName) ? column.name : column.localeName);
                checkBox.Tag = column;
                checkBox.Checked = false;
                if (exportCustomerData)
                {
                    // Customer mode: with no priority fields configured every box starts checked;
                    // otherwise only a column whose name equals a priority entry does. For
                    // example, priorities {name, city} check those two columns and leave the rest
                    // unchecked.
                    if (prioFields.Count == 0)
                    {
                        checkBox.Checked = true;
                    }
                    foreach (string prioField in prioFields)
                    {
                        if (prioField.Equals(column.name))
                        {
                            checkBox.Checked = true;
                            break;
                        }
                    }
                }
                else
                {
                    // Protocol mode: these two columns get no checkbox at all, so they are never
                    // exported and are absent from the column order the export uses. Every other
                    // column starts checked.
                    if (column.name.Equals("mappingID") || column.name.Equals("cardtypeId"))
                    {
                        continue;
                    }
                    checkBox.Checked = true;
                }
                checkBox.AutoSize = true;
                pnColumns.Controls.Add(checkBox);
            }
            if (exportCustomerData)
            {
                // System fields get their own boxes only when exporting customers; in protocol
                // mode they can appear only as the name-only columns added by Worker_DoWork.
                foreach (SystemField systemField in systemFields)
                {
                    CheckBox checkBox2 = new CheckBox();
                    checkBox2.Text = systemField.localeName;
                    checkBox2.Tag = systemField;
                    checkBox2.Checked = false;
                    if (exportCustomerData)
                    {
                        if (prioFields.Count == 0)
                        {
                            checkBox2.Checked = true;
                        }
                        foreach (string prioField2 in prioFields)
                        {
                            // System fields are matched against priority entries by the enum name
                            // of their systemField value.
                            if (prioField2.Equals(systemField.systemField.ToString()))
                            {
                                checkBox2.Checked = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        checkBox2.Checked = true;
                    }
                    checkBox2.AutoSize = true;
                    pnColumns.Controls.Add(checkBox2);
                }
            }
            pnColumns.ResumeLayout(false);
            pnColumns.PerformLayout();
            btnExport.Focus();
        }

        /// <summary>
        /// Reads every list the dialog needs on the worker thread and touches no controls; results
        /// go into fields for the completion handler. databaseWrapper uses the system database and
        /// databaseWrapper2 the customer database.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseWrapper databaseWrapper = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper databaseWrapper2 = new DatabaseWrapper(config.customerDBConfig);
            users = databaseWrapper.GetUsers();
            cards = databaseWrapper.GetLayouts(true, false);
            userActions = databaseWrapper.GetUserActions();
            systemFields = databaseWrapper.GetSystemFields();
            prioFields = databaseWrapper.GetPrioColumns();
            if (exportCustomerData)
            {
                // Customer mode needs only the customer table's columns, so the protocol
                // reordering below is skipped.
                customerColums = databaseWrapper2.GetCustomerColumns(conf.customerTable, translateProtNames: false);
                return;
            }
            // Protocol mode combines the protocol table's columns, with translated names, with the
            // customer table's columns, which are added as plain name-only fields.
            List<CustomerField> customerColumns = databaseWrapper.GetCustomerColumns(DB_Tables.IDO360_Protocol.ToString(), translateProtNames: true);
            List<CustomerField> customerColumns2 = databaseWrapper2.GetCustomerColumns(conf.customerTable, translateProtNames: false);
            customerColums = new List<CustomerField>();
            // One null slot per protocol column, so the known columns can be placed at fixed
            // positions 0 to 10; the protocol table must therefore supply at least eleven columns.
            foreach (CustomerField item in customerColumns)
            {
                customerColums.Add(null);
            }
            // Known columns go to fixed slots in this file order: protocolId, cardtypeName,
            // cardtypeVer, userAction, userId, protocolDate, result, description, customerId,
            // swVer, dbVer. mappingID is dropped. The data column is replaced by name-only fields,
            // first one for each customer column and then one for each system field, all appended
            // after the slots.
            foreach (CustomerField item2 in customerColumns)
            {
                if (item2.name.Equals("protocolId"))
                {
                    customerColums[0] = item2;
                }
                else if (item2.name.Equals("userAction"))
                {
                    customerColums[3] = item2;
                }
                else if (item2.name.Equals("userId"))
                {
                    customerColums[4] = item2;
                }
                else if (item2.name.Equals("protocolDate"))
                {
                    customerColums[5] = item2;
                }
                else if (item2.name.Equals("result"))
                {
                    customerColums[6] = item2;
                }
                else if (item2.name.Equals("description"))
                {
                    customerColums[7] = item2;
                }
                else if (item2.name.Equals("swVer"))
                {
                    customerColums[9] = item2;
                }
                else if (item2.name.Equals("dbVer"))
                {
                    customerColums[10] = item2;
                }
                else if (item2.name.Equals("cardtypeVer"))
                {
                    customerColums[2] = item2;
                }
                else if (item2.name.Equals("cardtypeName"))
                {
                    customerColums[1] = item2;
                }
                else if (item2.name.Equals("customerId"))
                {
                    customerColums[8] = item2;
                }
                else
                {
                    if (item2.name.Equals("mappingID"))
                    {
                        continue;
                    }
                    // Expanded fields carry only a name, with no type or localized name, so their
                    // checkboxes show the raw name.
                    if (item2.name.Equals(Col_Protocol.dataJSON.ToString()))
                    {
                        foreach (CustomerField item3 in customerColumns2)
                        {
                            CustomerField customerField = new CustomerField();
                            customerField.name = item3.name;
                            customerColums.Add(customerField);
                        }
                        foreach (SystemField systemField in systemFields)
                        {
                            CustomerField customerField2 = new CustomerField();
                            customerField2.name = systemField.systemField.ToString();
                            customerColums.Add(customerField2);
                        }
                    }
                }
            }
            // Removes the slots left empty, walking backwards so RemoveAt does not shift entries
            // not yet checked. Example: 13 protocol columns, including mappingID and the data
            // column, give 13 slots. Slots 0 to 10 are filled, while 11 and 12 stay null and are
            // removed, so the expanded fields directly follow the eleven fixed columns.
            for (int num = customerColums.Count - 1; num >= 0; num--)
            {
                if (customerColums[num] == null)
                {
                    customerColums.RemoveAt(num);
                }
            }
        }

        /// <summary>
        /// Asks for a target file, collects the ticked columns in on-screen order, builds the
        /// header and hands everything to a new export worker. Cancelling the dialog returns before
        /// anything changes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string path = "";
            SaveFileDialog obj = new SaveFileDialog
            {
                Filter = " CSV|*.csv|Text|*.txt"
            };
            if (obj.ShowDialog() == DialogResult.OK)
            {
                path = obj.FileName;
            }
            else
            {
                return;
            }
            if (!string.IsNullOrEmpty(path))
            {
                List<CustomerField> list = new List<CustomerField>();
                List<CustomerField> list2 = new List<CustomerField>();
                List<SystemField> list3 = new List<SystemField>();
                foreach (Control pnColumn in pnColumns.Controls)
                {
                    CheckBox checkBox = (CheckBox)pnColumn;
                    // A box whose caption is exactly mappingID is left out of every list.
                    if (!checkBox.Text.Equals("mappingID"))
                    {
                        if (checkBox.Checked)
                        {
                            // Checked boxes go, by Tag type, into the customer list or the system
                            // list; unchecked boxes are left out of both.
                            if (checkBox.Tag is CustomerField)
                            {
                                list.Add((CustomerField)checkBox.Tag);
                            }
                            else
                            {
                                list3.Add((SystemField)checkBox.Tag);
                            }
                        }
                        // In protocol mode every box is also added to list2, checked or not,
                        // because its position gives the index of the column's value inside each
                        // protocol entry.
                        if (!exportCustomerData)
                        {
                            list2.Add((CustomerField)checkBox.Tag);
                        }
                    }
                }
                // tbSeparator holds at most one character; an empty box falls back to a semicolon.
                string text = (string.IsNullOrEmpty(tbSeparator.Text) ? ";" : tbSeparator.Text);
                string text2 = "";
                // The header follows the export's field order: customer columns first, then system
                // fields, each followed by the separator. The line therefore ends with a trailing
                // separator, like the data lines. Header names are not passed through CsvField.
                if (cbHeader.Checked)
                {
                    foreach (CustomerField item in list)
                    {
                        text2 = text2 + (string.IsNullOrEmpty(item.localeName) ? item.name : item.localeName) + text;
                    }
                    foreach (SystemField item2 in list3)
                    {
                        text2 = text2 + item2.localeName + text;
                    }
                    text2 += "\r\n";
                }
                // ExportWorker_DoWork reads this list by position: 0 path, 1 checked customer
                // fields, 2 all protocol columns, 3 checked system fields, 4 separator, 5 header
                // text. Keep both sides in the same order.
                List<object> argument = new List<object> { path, list, list2, list3, text, text2 };
                // The button stays disabled unless the worker fails; on success the form closes
                // instead.
                btnExport.Enabled = false;
                // The bar's maximum is the number of rows, since progress advances one step per
                // finished line.
                if (!exportCustomerData)
                {
                    progressBar1.Maximum = protocolEntries.Count;
                }
                else
                {
                    progressBar1.Maximum = IDs.Count;
                }
                exportWorker = new BackgroundWorker();
                exportWorker.DoWork += ExportWorker_DoWork;
                exportWorker.RunWorkerCompleted += ExportWorker_RunWorkerCompleted;
                exportWorker.WorkerReportsProgress = true;
                exportWorker.ProgressChanged += ExportWorker_ProgressChanged;
                exportWorker.RunWorkerAsync(argument);
            }
        }

        /// <summary>
        /// ProgressPercentage carries the count of finished lines, not a percent, and the bar
        /// advances by its Step of 1 on each call. Example: after the third of 40 rows the label
        /// shows 3/40.
        /// </summary>
        private void ExportWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                progressBar1.PerformStep();
                if (exportCustomerData)
                {
                    label2.Text = string.Format("{0}/{1}", e.ProgressPercentage.ToString(), IDs.Count);
                }
                else
                {
                    label2.Text = string.Format("{0}/{1}", e.ProgressPercentage.ToString(), protocolEntries.Count);
                }
                // Update repaints at once, so the counter changes while the worker keeps running.
                Update();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the dialog when the file was written. A write error is shown and the dialog stays
        /// open.
        /// </summary>
        private void ExportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds any exception from ExportWorker_DoWork, including database errors
            // raised while rows are read.
            if (e.Error != null)
            {
                MessageBox.Show(this, e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Resetting the bar lets a new OK click count from zero again.
                progressBar1.Value = 0;
                btnExport.Enabled = true;
                return;
            }
            Close();
        }

        /// <summary>
        /// A value as one field of the file: one that holds the separator or a line break is put
        /// in quotes, with its quotes doubled; any other value is written as it is.
        /// </summary>
        private static string CsvField(string value, string separator)
        {
            // Example with separator ';': a;"b" becomes "a;""b""", while a value with quotes but
            // no separator or line break passes through unchanged. value must not be null.
            if (value.Contains(separator) || value.Contains("\r") || value.Contains("\n"))
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }

        /// <summary>
        /// Builds the whole file in one string on the worker thread and writes it in one call, so
        /// nothing is written until every row has been read and formatted. Here databaseWrapper is
        /// the customer database and databaseWrapper2 the system database, the reverse of
        /// Worker_DoWork.
        /// </summary>
        private void ExportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseWrapper databaseWrapper = new DatabaseWrapper(config.customerDBConfig);
            DatabaseWrapper databaseWrapper2 = new DatabaseWrapper(config.systemDBConfig);
            List<CCustomerData> list = new List<CCustomerData>();
            List<object> obj = (List<object>)e.Argument;
            List<CustomerField> list2 = (List<CustomerField>)obj[1];
            List<CustomerField> list3 = (List<CustomerField>)obj[2];
            List<SystemField> list4 = (List<SystemField>)obj[3];
            string text = obj[0] as string;
            string text2 = obj[4] as string;
            string text3 = obj[5] as string;
            // Customer mode reads all records first with both connections open, closes them, and
            // only then formats lines.
            if (exportCustomerData)
            {
                databaseWrapper.Connect();
                databaseWrapper2.Connect();
                foreach (int iD in IDs)
                {
                    // Each record is created and configured through the system database, then
                    // given every column in customerColums. Unchecked columns are therefore loaded
                    // too and are filtered out during formatting.
                    CCustomerData cCustomerData = databaseWrapper2.InitCustomerDataObject(conf);
                    cCustomerData.primaryKeyValue = iD;
                    databaseWrapper2.AddCustomerColumns(customerColums, ref cCustomerData);
                    databaseWrapper.GetCustomerEntryData(ref cCustomerData);
                    databaseWrapper2.GetSystemEntryData(ref cCustomerData);
                    list.Add(cCustomerData);
                }
                databaseWrapper.Disconnect();
                databaseWrapper2.Disconnect();
                int num = 0;
                foreach (CCustomerData item in list)
                {
                    // Fields are written in the order of the checked list, taking the first data
                    // entry whose column name matches. A null value gives an empty field and a
                    // BLOB column gives the word BLOB; if no entry matches, nothing is appended
                    // for that field.
                    foreach (CustomerField item2 in list2)
                    {
                        bool flag = false;
                        foreach (CustomerDBData customerData in item.customerDataList)
                        {
                            if (customerData.column.name.Equals(item2.name))
                            {
                                flag = true;
                                if (customerData.value == null)
                                {
                                    text3 += text2;
                                }
                                else
                                {
                                    if (item2.type == DB_DataType.BLOB)
                                    {
                                        text3 = text3 + "BLOB" + text2;
                                        break;
                                    }
                                    text3 = text3 + CsvField(customerData.value.ToString(), text2) + text2;
                                }
                            }
                            if (flag)
                            {
                                break;
                            }
                        }
                    }
                    // System fields follow the customer columns. An empty display value gives an
                    // empty field, pictures and signatures are written as BLOB, and only the first
                    // matching entry is used.
                    foreach (SystemField item3 in list4)
                    {
                        foreach (SystemDBData systemData in item.systemDataList)
                        {
                            if (!systemData.column.systemField.ToString().Equals(item3.systemField.ToString()))
                            {
                                continue;
                            }
                            if (string.IsNullOrEmpty(systemData.displayValue))
                            {
                                text3 += text2;
                            }
                            else
                            {
                                if (item3.systemField == ESystemField.sys_picture || item3.systemField == ESystemField.sys_signature)
                                {
                                    text3 = text3 + "BLOB" + text2;
                                    break;
                                }
                                text3 = text3 + CsvField(systemData.displayValue, text2) + text2;
                            }
                            break;
                        }
                    }
                    // Each line ends with the separator of its last field and then CRLF, and the
                    // count sent to ReportProgress is the number of lines done.
                    text3 += "\r\n";
                    num++;
                    exportWorker.ReportProgress(num);
                }
                // File.WriteAllText replaces any existing file at the path and writes UTF-8
                // without a byte order mark.
                try
                {
                    // Any write failure is passed on to the completion handler, which reports it
                    // and keeps the dialog open.
                    System.IO.File.WriteAllText(text, text3);
                    return;
                }
                catch (Exception)
                {
                    throw;
                }
            }
            // Protocol mode first loads the stored values of every entry by the id in element 1,
            // so list5[n] belongs to protocolEntries[n].
            List<List<ProtocolData>> list5 = new List<List<ProtocolData>>();
            databaseWrapper2.Connect();
            foreach (List<object> protocolEntry in protocolEntries)
            {
                List<ProtocolData> protocolCustomerValues = databaseWrapper2.GetProtocolCustomerValues(System.Numerics.BigInteger.Parse(protocolEntry[1].ToString()), false);
                list5.Add(protocolCustomerValues);
            }
            databaseWrapper2.Disconnect();
            int num2 = 0;

            // For each entry, columns are visited in on-screen order i. A column is written only
            // if a checked field has the same name, and its value is element i+1 of the entry.
            // Example: the first listed column, protocolId, reads element 1, the same element
            // parsed as the id above.
            foreach (List<object> item4 in protocolEntries)
            {
                for (int i = 0; i < list3.Count; i++)
                {
                    foreach (CustomerField item5 in list2)
                    {
                        if (item5.name.Equals(list3[i].name))
                        {
                            // Indexing past the entry's length throws. The catch then looks the
                            // column up by name in the values loaded for that entry, appends every
                            // matching stored value, and writes an empty field when nothing
                            // matches.
                            try
                            {
                                if (item4[i + 1] != null)
                                {
                                    text3 = text3 + CsvField(item4[i + 1].ToString(), text2) + text2;
                                }
                                else
                                {
                                    text3 += text2;
                                }
                            }
                            catch (Exception)
                            {
                                bool flag3 = false;
                                foreach (ProtocolData item6 in list5[num2])
                                {
                                    if (item6.columnName.Equals(item5.name))
                                    {
                                        text3 = text3 + CsvField(item6.columnValue ?? "", text2) + text2;
                                        flag3 = true;
                                    }
                                }
                                if (!flag3)
                                {
                                    text3 += text2;
                                }
                            }
                        }
                    }
                }
                // Same line ending and progress count as in customer mode.
                text3 += "\r\n";
                num2++;
                exportWorker.ReportProgress(num2);
            }
            try
            {
                // Write failures reach ExportWorker_RunWorkerCompleted through e.Error, as in
                // customer mode.
                System.IO.File.WriteAllText(text, text3);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Moves focus to the OK button once the form is visible, so Enter starts the export;
        /// Worker_RunWorkerCompleted does the same after the checkboxes are added.
        /// </summary>
        private void frmExport_Shown(object sender, EventArgs e)
        {
            btnExport.Focus();
            Update();
        }

        /// <summary>
        /// Handles the form's Paint and draws a soft shadow below and to the right of each Panel
        /// placed directly on the form. For each such panel, five lines of growing lightness are
        /// drawn along the bottom and right edges, each one pixel lower and further right than the
        /// last.
        /// </summary>
        private void panel13_Paint(object sender, PaintEventArgs e)
        {
            Color[] array = new Color[5]
            {
                Color.FromArgb(181, 181, 181),
                Color.FromArgb(195, 195, 195),
                Color.FromArgb(211, 211, 211),
                Color.FromArgb(225, 225, 225),
                Color.FromArgb(235, 235, 235)
            };
            Pen pen = new Pen(array[2]);
            using (pen)
            {
                foreach (Control control in (sender as Control).Controls)
                {
                    if (!(control is Panel))
                    {
                        continue;
                    }
                    Point location = control.Location;
                    location.Y += control.Height;
                    for (int i = 0; i < 5; i++)
                    {
                        pen.Color = array[i];
                        e.Graphics.DrawLine(pen, location.X + i + 2, location.Y, location.X + control.Width + i, location.Y);
                        e.Graphics.DrawLine(pen, location.X + control.Width + i, location.Y - control.Height + 2, location.X + control.Width + i, location.Y);
                        location.Y++;
                    }
                    // Paints white over a small region beyond the lower-right corner, bounded by a
                    // quarter arc of a 15-pixel circle, so the two shadow strips do not meet in a
                    // square corner.
                    GraphicsPath graphicsPath = new GraphicsPath();
                    graphicsPath.AddArc(control.Width + control.Location.X, control.Height + control.Location.Y, 15, 15, 0f, -90f);
                    graphicsPath.AddLine(control.Location.X + control.Width, control.Location.Y + control.Height + 5, control.Location.X + control.Width + 5, control.Location.Y + control.Height + 5);
                    e.Graphics.FillPath(Brushes.White, graphicsPath);
                }
            }
        }

        /// <summary>
        /// Shared by panel1, panel3 and btnExport: outlines the control in light gray with 10-pixel
        /// corner arcs, then fills its lower-right corner in a darker gray. GraphicsPath joins the
        /// four arcs into one figure, and the final line closes the left edge.
        /// </summary>
        private void button1_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int num = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddArc(0, 0, num, num, 180f, 90f);
            graphicsPath.AddArc(control.Width - num, 0, num, num, 270f, 90f);
            graphicsPath.AddArc(control.Width - num, control.Height - num, num, num, 0f, 90f);
            graphicsPath.AddArc(0, control.Height - num, num, num, 90f, 90f);
            graphicsPath.AddLine(0, control.Height - num, 0, num / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), graphicsPath);
            graphicsPath = new GraphicsPath();
            graphicsPath.AddArc(control.Width - num, control.Height - num, num, num, 0f, 90f);
            graphicsPath.AddLine(control.Width - num, control.Height, control.Width, control.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), graphicsPath);
        }

        /// <summary>
        /// Recolors the OK icon and text in the primary color while the pointer is over the button.
        /// </summary>
        private void button1_MouseEnter(object sender, EventArgs e)
        {
            btnExport.Image = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
            btnExport.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Repeats the MouseEnter colors.
        /// </summary>
        private void button1_MouseHover(object sender, EventArgs e)
        {
            btnExport.Image = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
            btnExport.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Restores the black icon and text that the constructor sets.
        /// </summary>
        private void button1_MouseLeave(object sender, EventArgs e)
        {
            btnExport.Image = SVGImporter.GetBitmap(Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnExport.ForeColor = ColorCodes.Black;
        }

        /// <summary>
        /// Frees the designer components container when disposing; the base Form disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. tbSeparator accepts one character and starts as a semicolon, cbHeader
        /// starts checked, and progressBar1 steps by 1, which ExportWorker_ProgressChanged relies
        /// on. The form's Paint goes to panel13_Paint, and the Paint events of panel1, panel3 and
        /// btnExport go to button1_Paint.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ID_Office_360.frmExport));
            this.lbColumns = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnColumns = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbSeparator = new System.Windows.Forms.Label();
            this.tbSeparator = new System.Windows.Forms.TextBox();
            this.cbHeader = new System.Windows.Forms.CheckBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbColumns
            // 
            this.lbColumns.AutoSize = true;
            this.lbColumns.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lbColumns.ForeColor = System.Drawing.Color.DimGray;
            this.lbColumns.Location = new System.Drawing.Point(33, 79);
            this.lbColumns.Name = "lbColumns";
            this.lbColumns.Size = new System.Drawing.Size(43, 16);
            this.lbColumns.TabIndex = 69;
            this.lbColumns.Text = "Felder";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.pnColumns);
            this.panel3.Location = new System.Drawing.Point(12, 87);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(20, 25, 20, 20);
            this.panel3.Size = new System.Drawing.Size(257, 334);
            this.panel3.TabIndex = 70;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.button1_Paint);
            // 
            // pnColumns
            // 
            this.pnColumns.AutoScroll = true;
            this.pnColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnColumns.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnColumns.Location = new System.Drawing.Point(20, 25);
            this.pnColumns.Name = "pnColumns";
            this.pnColumns.Size = new System.Drawing.Size(217, 289);
            this.pnColumns.TabIndex = 0;
            this.pnColumns.WrapContents = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(33, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 16);
            this.label1.TabIndex = 77;
            this.label1.Text = "Felder";
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lbSeparator);
            this.panel1.Controls.Add(this.tbSeparator);
            this.panel1.Controls.Add(this.cbHeader);
            this.panel1.Location = new System.Drawing.Point(12, 14);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20, 25, 20, 20);
            this.panel1.Size = new System.Drawing.Size(257, 47);
            this.panel1.TabIndex = 78;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.button1_Paint);
            // 
            // lbSeparator
            // 
            this.lbSeparator.Location = new System.Drawing.Point(113, 14);
            this.lbSeparator.Name = "lbSeparator";
            this.lbSeparator.Size = new System.Drawing.Size(84, 21);
            this.lbSeparator.TabIndex = 82;
            this.lbSeparator.Text = "Trennzeichen";
            this.lbSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSeparator
            // 
            this.tbSeparator.Location = new System.Drawing.Point(203, 14);
            this.tbSeparator.MaxLength = 1;
            this.tbSeparator.Name = "tbSeparator";
            this.tbSeparator.Size = new System.Drawing.Size(32, 20);
            this.tbSeparator.TabIndex = 81;
            this.tbSeparator.Text = ";";
            this.tbSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbHeader
            // 
            this.cbHeader.AutoSize = true;
            this.cbHeader.Checked = true;
            this.cbHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbHeader.Location = new System.Drawing.Point(20, 17);
            this.cbHeader.Name = "cbHeader";
            this.cbHeader.Size = new System.Drawing.Size(61, 17);
            this.cbHeader.TabIndex = 80;
            this.cbHeader.Text = "Header";
            this.cbHeader.UseVisualStyleBackColor = true;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.White;
            this.panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel13.Controls.Add(this.btnExport);
            this.panel13.Location = new System.Drawing.Point(13, 448);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(80, 31);
            this.panel13.TabIndex = 79;
            // 
            // btnExport
            // 
            this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnExport.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnExport.Location = new System.Drawing.Point(0, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 31);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "  OK";
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnSave_Click);
            this.btnExport.Paint += new System.Windows.Forms.PaintEventHandler(this.button1_Paint);
            this.btnExport.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            this.btnExport.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            this.btnExport.MouseHover += new System.EventHandler(this.button1_MouseHover);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(232, 437);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 80;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(151, 453);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(119, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 81;
            // 
            // frmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(282, 495);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbColumns);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            this.Load += new System.EventHandler(this.frmExport_Load);
            this.Shown += new System.EventHandler(this.frmExport_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.panel13_Paint);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
