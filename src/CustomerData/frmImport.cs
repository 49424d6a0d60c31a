/*
 * Implements a dialog that imports customer records from a delimited text file into the customer
 * database, first as a test run and then as a real import. LoadData fills importList with
 * importable customer columns and selected system fields on a background thread, then builds one
 * mapping element per entry and hands the form to the owning control. Choosing a file reads its
 * lines, shows a preview and fills every mapping combobox with the file's column names. The start
 * button checks licence limits, then StartImportWork turns the chosen mappings into column indexes
 * on importList and runs an ImportWorker. The worker reports back through ProcessMessage (test) or
 * ProcessImportMessage (import), and importTmr restores the buttons once a stopped worker has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices.ComTypes;
using ID_Office_360.src.Licensing;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Language;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Database;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.CustomerData;
using WK.Libraries.BetterFolderBrowserNS;
using System.IO;
using ID_Office_360.src.Colors;

namespace ID_Office_360.src.CustomerData
{
    public partial class frmImport : Form
    {
        private string fullFileName = "";
        /// <summary>
        /// Every line of the selected file, replaced on each read; used for the preview, the header
        /// row, the column list and the licence row counts.
        /// </summary>
        private List<string> foundLines = new List<string>();
        /// <summary>
        /// Column delimiter, set only in InitImportComboboxes from the first character of
        /// tbSeparator, falling back to ';' when the box is empty.
        /// </summary>
        private char separator = ';';
        /// <summary>
        /// Column choices offered by each mapping element; index 0 is always an empty "not mapped"
        /// entry, so a column's position in a split line is its list index minus one.
        /// </summary>
        private List<string> mappingColumns;
        private List<IDO360_CardType> cardtypes = new List<IDO360_CardType>();
        /// <summary>
        /// Holds the CustomerField or SystemField picked as key column, or null when no key is
        /// chosen.
        /// </summary>
        private object keyValCol = new object();
        /// <summary>
        /// One entry per importable field. Every entry starts with skip set, and StartImportWork
        /// clears skip only on mapped entries before passing the list to the worker.
        /// </summary>
        private List<ImportData> importList;
        /// <summary>
        /// Both configurations are assigned in BackgroundWorker_DoWork, so they stay null until
        /// LoadData has finished.
        /// </summary>
        private IDO360_DBConfig config;
        private SystemConfiguration sysConfig;
        /// <summary>
        /// Worker of the current run; null when none exists. It is set to null only by the timer
        /// once the worker reports it has stopped.
        /// </summary>
        ImportWorker importWorker;
        private List<List<ImportData>> importDataList = new List<List<ImportData>>();
        /// <summary>
        /// First data line index in foundLines: 1 when the first row holds field names, else 0.
        /// </summary>
        private int startIndex;

        /// <summary>
        /// Windows Forms timer, so its Tick runs on the UI thread; it is started only by
        /// StopImportThread and polls every 50 ms.
        /// </summary>
        System.Windows.Forms.Timer importTmr = new System.Windows.Forms.Timer();
        /// <summary>
        /// Set when any result row contains "FAIL" and cleared at the start of each run; decides
        /// whether the start button moves on to Start after a test or goes back to Test.
        /// </summary>
        bool ImportTestHasErrors;

        /// <summary>
        /// Owning control; ShowImport is called on it only after the background load succeeds.
        /// </summary>
        ucCustomerDataControl master;

        /// <summary>
        /// Sets localized hints and captions. The encoder list has "UTF-8" first and selected, so
        /// files are read as UTF-8 unless "ANSI" is picked.
        /// </summary>
        public frmImport(ucCustomerDataControl ctrl)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.id_office360_favicon_rgb_transparent;

            lbImportFile.SetHint("");

            lbConfigFile.Text = LocaleWrapper.GetMsg(localeComponent.Import_File);
            tbSeparator.SetHint(LocaleWrapper.GetMsg(localeComponent.Import_Separator));
            tbSeparator.SetText(";");
            lbPictureDir.SetHint(LocaleWrapper.GetMsg(localeComponent.Text_PictureDir));
            lbPictureDir.ActivateMultiline();
            cbCardtypes.SetHint(LocaleWrapper.GetMsg(localeComponent.Import_Cardtype));
            cbPkValue.SetHint(LocaleWrapper.GetMsg(localeComponent.Import_KeyField));

            lbFileContent.Text = LocaleWrapper.GetMsg(localeComponent.Import_Preview);
            lbMapping.Text = LocaleWrapper.GetMsg(localeComponent.Import_Mapping);
            lbProgress.Text = LocaleWrapper.GetMsg(localeComponent.Import_Action);

            this.btnStartImport.Text = LocaleWrapper.GetMsg(localeComponent.Test) ?? "";
            this.chbHasHeader.Text = LocaleWrapper.GetMsg(localeComponent.Import_FirstRowFieldNames);
            this.chbHasPictures.Text = LocaleWrapper.GetMsg(localeComponent.Text_HasPictures);
            cbPicExtension.SetHint(LocaleWrapper.GetMsg(localeComponent.Picture_Extension));
            btnCancel.Text = "  Cancel";
            cbEncoder.SetHint("Format");

            List<string> codePageDev = new List<string>() {"UTF-8", "ANSI"};
            cbEncoder.InitCombobox(codePageDev, 0);

            importList = new List<ImportData>();

            importTmr.Interval = 50;
            importTmr.Tick += ImportTmr_Tick;

            master = ctrl;
        }

        /// <summary>
        /// Adding WS_EX_COMPOSITED makes Windows paint the form and all child controls
        /// double-buffered, bottom to top, which keeps the custom-painted rounded borders from
        /// flickering.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED 
                return cp;
            }
        }

        private void ImportTmr_Tick(object sender, EventArgs e)
        {
            // Nothing happens until a worker exists and reports it has stopped; only then are the
            // timer stopped, the worker dropped and the progress counters reset.
            if (importWorker != null)
            {
                if (importWorker.IsStopped())
                {
                    importTmr.Stop();
                    importWorker = null;
                    this.btnCancel.Visible = false;
                    btnCancel.Enabled = true;
                    this.btnStartImport.Visible = true;
                    this.Update();

                    lbCurrentData.Text = "0";
                    lbSum.Text = "0";
                    this.progressbar.Minimum = 0;
                    this.progressbar.Value = 0;
                    this.Update();
                }
            }
        }

        /// <summary>
        /// Stops any running worker and shows an enabled cancel button, but does not create or
        /// start a new worker.
        /// </summary>
        private void StartImportTestThread()
        {
            StopImportThread();

            btnCancel.Enabled = true;
            btnCancel.Visible = true;
            this.Update();
        }

        /// <summary>
        /// Only acts when a worker exists. Cancel is disabled so the stop is not requested twice,
        /// and the button reset is left to ImportTmr_Tick once the worker has stopped.
        /// </summary>
        private void StopImportThread()
        {
            if (importWorker != null)
            {
                btnCancel.Enabled = false;
                importWorker.StopThread();
                importTmr.Start();
            }
        }

        /// <summary>
        /// Callback for test runs; the worker posts it through the UI SynchronizationContext, so it
        /// runs on the UI thread. Each message moves the bar one step. A bool means the run has
        /// ended, and a string array is one row's result.
        /// </summary>
        public void ProcessMessage(object sender)
        {
            // PerformStep stops at Maximum, so extra messages leave the bar full; with 10 data
            // rows Maximum is 9 and the bar stays at 9.
            if (this.progressbar.Value <= this.progressbar.Maximum)
            {
                this.progressbar.PerformStep();
                lbCurrentData.Text = this.progressbar.Value.ToString();
            }

            if (sender is bool)
            {
                // Only an error-free test changes the caption to Btn_Start; btnStartImport_Click
                // compares that caption to choose a real import on the next click.
                if (!ImportTestHasErrors)
                {
                    btnStartImport.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Start);

                    this.listView1.Items.Add("TEST OK...");
                    lbCurrentData.Text = "0";
                    lbSum.Text = "0";
                    this.progressbar.Minimum = 0;
                    this.progressbar.Value = 0;
                    this.Update();
                }

                this.btnCancel.Visible = false;
                btnCancel.Enabled = true;
                this.btnStartImport.Visible = true;
                this.Update();
                this.lbImportFile.Focus();
            }
            else //string[]
            {
                // Any sender that is neither bool nor string[] makes this cast throw.
                string[] results = (string[])sender;


                ListViewItem item = new ListViewItem(results);
                // Only rows whose first element contains "FAIL" are listed, in red; successful
                // rows only move the progress bar.
                if (results[0].Contains("FAIL"))
                {
                    item.ForeColor = Color.Red;
                    ImportTestHasErrors = true;
                    this.listView1.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Callback for the real import. When it ends without errors the dialog closes. With errors
        /// it stays open, the caption goes back to Test and the counters reset, so a further
        /// attempt starts with a test.
        /// </summary>
        public void ProcessImportMessage(object sender)
        {
            Console.WriteLine(this.progressbar.Value.ToString() + " Progressbar Value");
            if (this.progressbar.Value <= this.progressbar.Maximum)
            {
                this.progressbar.PerformStep();
                lbCurrentData.Text = this.progressbar.Value.ToString();
                this.Update();
            }

            if (sender is bool)
            {
                if (ImportTestHasErrors)
                {
                    btnStartImport.Text = LocaleWrapper.GetMsg(localeComponent.Test);
                    lbCurrentData.Text = "0";
                    lbSum.Text = "0";
                    this.progressbar.Minimum = 0;
                    this.progressbar.Value = 0;
                    this.Update();
                }
                else
                {
                    this.Close();
                }
            }

            // The type is checked here, so a sender of any other type is ignored rather than cast.
            if (sender is string[])
            {
                string[] results = (string[])sender;

                ListViewItem item = new ListViewItem(results);
                if (results[0].Contains("FAIL"))
                {
                    item.ForeColor = Color.Red;
                    ImportTestHasErrors = true;
                    this.listView1.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Picking a new file resets the caption to Test, so a test run always comes before a real
        /// import is offered for that file.
        /// </summary>
        private void btnConfigPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "CSV/Text | *.csv;*.txt;*.CSV;*.TXT";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                fullFileName = ofd.FileName;
                lbImportFile.SetText(fullFileName);
                importDataList = new List<List<ImportData>>();
                btnStartImport.Text = LocaleWrapper.GetMsg(localeComponent.Test);
                this.ReadImportFile(fullFileName);
            }
        }

        /// <summary>
        /// Resets the progress display, then reads the whole file with UTF-8 or code page 1252 for
        /// "ANSI". A read failure shows the exception message and leaves foundLines empty, and the
        /// mapping lists are left unchanged.
        /// </summary>
        private void ReadImportFile(string importFile)
        {
            lbSum.Text = "0";
            lbCurrentData.Text = "0";
            progressbar.Value = 0;
            listView1.Items.Clear();
            foundLines = new List<string>();

            try
            {
                if (cbEncoder.GetText().Equals("UTF-8"))
                {
                    foundLines = File.ReadAllLines(importFile, System.Text.Encoding.UTF8).ToList();
                }
                else
                {
                    foundLines = File.ReadAllLines(importFile, System.Text.Encoding.GetEncoding(1252)).ToList();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // Counts lines, not characters: the preview stops after the first five lines.
            int charCount = 0;

            tbFileContent.Text = "";
            foreach (string line in foundLines)
            {
                if (charCount == 5)
                {
                    break;
                }
                tbFileContent.Text += line + "\r\n";
                charCount++;
            }

            // Calls the handler directly so the mapping lists match the new file under the current
            // header setting.
            chbHasHeader_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Rebuilds the column list from the first line only. With a header, "Name;City" gives ["",
        /// "Name", "City"]. Without one, the same line gives ["", "F1", "F2"]. An empty file
        /// returns at once and keeps any earlier list.
        /// </summary>
        private void InitImportComboboxes(bool hasHeader)
        {
            if (foundLines.Count == 0)
            {
                return;
            }

            mappingColumns = new List<string>();
            mappingColumns.Add("");

            if (string.IsNullOrEmpty(tbSeparator.GetText()))
            {
                separator = ';';
            }
            else
            {
                // Only the first character is used, so a separator typed as "||" splits on '|'.
                // StartImportWork uses the value stored here, so a later edit of the box applies
                // only after a new file or a header toggle.
                separator = tbSeparator.GetText()[0];
            }

            string[] headerInfo = foundLines[0].Split(separator);

            if (hasHeader)
            {
                foreach (string colInfo in headerInfo)
                {
                    if (!string.IsNullOrEmpty(colInfo))
                    {
                        mappingColumns.Add(colInfo);
                    }
                    else
                    {
                        // An empty header cell adds another "" entry that looks the same as the
                        // leading "not mapped" choice.
                        mappingColumns.Add("");
                    }
                }
            }
            else
            {
                int counter = 1;
                foreach (string colInfo in headerInfo)
                {
                    mappingColumns.Add("F" + counter.ToString());
                    counter++;
                }
            }

            // Assumes every control in the flow panel is a ucMappingElement, which holds because
            // only the load callback adds controls there. Before loading ends the panel is empty
            // and nothing is filled.
            foreach (ucMappingElement mElement in flowMappingData.Controls)
            {
                mElement.InitCombobox(mappingColumns);
            }
        }

        /// <summary>
        /// Replaces the icon set in the constructor with the brand icon.
        /// </summary>
        private void frmImport_Load(object sender, EventArgs e)
        {
            this.Icon = frmMainApp.softwareBrand.GetIcon();
        }

        /// <summary>
        /// The caller starts this explicitly. DoWork runs on a pool thread, while the completion
        /// handler builds the controls. The form reaches the owner only from that handler, so a
        /// failed load never shows it.
        /// </summary>
        public void LoadData()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a load error the message is shown and ShowImport is never called.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            btnStartImport.Image = SVGImporter.GetBitmap(Properties.Resources.play_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            btnCancel.Image = SVGImporter.GetBitmap(Properties.Resources.stop_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);

            List<string> values = new List<string>();
            // The leading blank card type means none chosen, which StartImportWork turns into
            // cardtypeID 0.
            values.Add("");
            foreach (IDO360_CardType cardtype in cardtypes)
            {
                values.Add(cardtype.name);
            }
            cbCardtypes.InitCombobox(values, 0);

            List<string> keyValues = new List<string>();
            keyValues.Add("");
            this.flowMappingData.SuspendLayout();

            foreach (ImportData data in importList)
            {
                if (data.customerValue != null)
                {
                    // The configured primary key column gets no mapping element and is not offered
                    // as key, though its entry stays in importList with skip set.
                    if (!data.customerValue.name.Equals(sysConfig.customerPrimaryKey))
                    {
                        keyValues.Add(data.customerValue.name);
                        ucMappingElement mappingElement = new ucMappingElement(data.customerValue.name);
                        mappingElement.Width = 240;
                        flowMappingData.Controls.Add(mappingElement);
                    }
                }
                else
                {
                    // System fields are labelled by localeName. StartImportWork later matches
                    // mapping elements and the key choice to entries by these same strings.
                    keyValues.Add(data.systemValue.localeName);
                    ucMappingElement mappingElement = new ucMappingElement(data.systemValue.localeName);
                    mappingElement.Width = 240;
                    flowMappingData.Controls.Add(mappingElement);
                }
            }
            this.flowMappingData.ResumeLayout(false);
            this.flowMappingData.PerformLayout();

            cbPkValue.InitCombobox(keyValues, 0);

            List<string> extensions = new List<string>();
            extensions.Add("");
            extensions.Add(".JPG");
            extensions.Add(".JPEG");
            extensions.Add(".PNG");
            cbPicExtension.InitCombobox(extensions, 0);

            master.ShowImport(this);
        }

        /// <summary>
        /// Runs off the UI thread, so it only loads data and fills fields and importList; controls
        /// are touched in the completion handler. Each call appends to importList.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            config = ConfigWrapper.GetConfigData(false);
            sysConfig = frmMainApp.GetSysConfig();
            DatabaseWrapper customerDatabase = new DatabaseWrapper(config.customerDBConfig);
            DatabaseWrapper database = new DatabaseWrapper(config.systemDBConfig);
            cardtypes = database.GetLayouts(true, false);

            List<CustomerField> custFields = customerDatabase.GetCustomerColumns(config.customerTable, false);
            List<SystemField> sysFields = database.GetSystemFields();

            // The loop below reads each customer field's configuration, which is matched in by
            // this call.
            DatabaseWrapper.MatchColumnConfigs(database.GetColumnConfigurations(), ref custFields, ref sysFields);

            foreach (CustomerField customerField in custFields)
            {
                // Blocked columns never enter importList, so they cannot be mapped or chosen as
                // key.
                if (customerField.configuration.isBlocked)
                {
                    continue;
                }
                ImportData data = new ImportData();
                data.customerValue = customerField;
                data.systemValue = null;
                data.skip = true;
                importList.Add(data);
            }

            foreach (SystemField sysField in sysFields)
            {
                // Only card type, picture, card id and e-mail system fields can be imported; other
                // system fields are left out.
                switch (sysField.systemField)
                {
                    case ESystemField.sys_cardType:
                    case ESystemField.sys_picture:
                    case ESystemField.sys_cardId:
                    case ESystemField.sys_emailAddr:
                        {
                            ImportData data = new ImportData();
                            data.systemValue = sysField;
                            data.customerValue = null;
                            data.skip = true;
                            importList.Add(data);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Also called from ReadImportFile to rebuild the column list.
        /// </summary>
        private void chbHasHeader_CheckedChanged(object sender, EventArgs e)
        {
            InitImportComboboxes(chbHasHeader.Checked);
        }

        /// <summary>
        /// Unlicensed use allows 30 entries in all: with 25 stored and a 7-line file with a header,
        /// 25 + 6 = 31 is refused. This branch reads config, so it needs LoadData to have finished.
        /// Row counts include blank lines.
        /// </summary>
        private void btnStartImport_Click(object sender, EventArgs e)
        {
            bool isLizenced = false;
            //limit for freeUser and for access-db-file
            if (!LicenseWrapper.isLicenced(ref isLizenced))
            {
                if (LicenseWrapper.isMaxCustomerReached())
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_EntriesLimit));
                    return;
                }

                DatabaseWrapper database = new DatabaseWrapper(config.customerDBConfig);
                int currCount = database.GetCustomerEntriesCount(config.customerTable);
                int uploadCount = 0;

                //count permissible count of safe entries
                if (chbHasHeader.Checked)
                {
                    uploadCount = foundLines.Count - 1;
                }
                else
                {
                    uploadCount = foundLines.Count;
                }

                if (currCount + uploadCount > 30)
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_EntriesLimit));
                    return;
                }
            }
            else if (ConfigWrapper.GetConfigData(false).customerDBConfig.dbType == DB_TYPE.ACCESS)
            {
                DatabaseWrapper database = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).customerDBConfig);
                int currCount = database.GetCustomerEntriesCount(frmMainApp.GetSysConfig().customerTable);
                if (currCount >= 2500)
                {
                    Cursor.Show();
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AccessLimit));
                    return;
                }

                int uploadCount = 0;
                if (chbHasHeader.Checked)
                {
                    uploadCount = foundLines.Count - 1;
                }
                else
                {
                    uploadCount = foundLines.Count;
                }

                if (currCount + uploadCount >= 2500)
                {
                    Cursor.Show();
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AccessLimit));
                    return;
                }
            }

            // The caption picks the mode: the localized Start text runs a real import, and any
            // other caption runs a test.
            if (btnStartImport.Text.Equals(LocaleWrapper.GetMsg(localeComponent.Btn_Start)))
            {
                this.StartImportWork(false);
            }
            else
            {
                this.StartImportWork(true);
            }


        }

        /// <summary>
        /// Rereads the file from the path shown in lbImportFile with the encoder chosen now, so an
        /// encoding change since the preview takes effect here. A read failure stops before any
        /// worker is started.
        /// </summary>
        private void StartImportWork(bool test)
        {
            foundLines = new List<string>();
            try
            {
                if (cbEncoder.GetText().Equals("UTF-8"))
                {
                    foundLines = File.ReadAllLines(lbImportFile.GetText(), System.Text.Encoding.UTF8).ToList();
                }
                else
                {
                    foundLines = File.ReadAllLines(lbImportFile.GetText(), System.Text.Encoding.GetEncoding(1252)).ToList();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            tbFileContent.Text = "";
            // Counts lines, not characters; this preview shows the first three lines.
            int charCount = 0;
            foreach (string line in foundLines)
            {
                if (charCount == 3)
                {
                    break;
                }
                tbFileContent.Text += line + "\r\n";
                charCount++;
            }
            this.Update();

            listView1.Items.Clear();
            lbCurrentData.Text = "0";
            lbSum.Text = "0";
            this.progressbar.Minimum = 0;
            this.progressbar.Value = 0;
            this.Update();

            // Stays 0 when no card type is selected or no loaded card type has that name.
            int cardtypeID = 0;
            if (!string.IsNullOrEmpty(cbCardtypes.GetText()))
            {
                foreach (IDO360_CardType cardtype in cardtypes)
                {
                    if (cardtype.name.Equals(cbCardtypes.GetText()))
                    {
                        cardtypeID = cardtype.cardTypeId;
                        break;
                    }
                }
            }

            //find keyval
            keyValCol = null;
            // Clears key and mapping flags from any earlier run so only the current choices reach
            // the worker.
            for (int i = 0; i < importList.Count; i++)
            {
                ImportData resetData = importList[i];
                resetData.useAsKeyVal = false;
                resetData.skip = true;
                importList[i] = resetData;
            }
            if (string.IsNullOrEmpty(cbPkValue.GetText()))
            {
                keyValCol = null;
            }
            else
            {
                // Looks up the entry whose name matches the chosen key. A BLOB or DATETIME key
                // stops the run with a message before any worker starts.
                foreach (ImportData importdata in importList)
                {
                    if (importdata.customerValue != null)
                    {
                        if (!importdata.customerValue.name.Equals(cbPkValue.GetText()))
                        {
                            continue;
                        }
                        else
                        {
                            if (importdata.customerValue.type == DB_DataType.BLOB || importdata.customerValue.type == DB_DataType.DATETIME)
                            {
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Import_ColumnInvalid));
                                return;
                            }
                            else
                            {
                                keyValCol = importdata.customerValue;
                                importdata.useAsKeyVal = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (importdata.systemValue.localeName.Equals(cbPkValue.GetText()))
                        {
                            if (importdata.systemValue.type == DB_DataType.BLOB || importdata.systemValue.type == DB_DataType.DATETIME)
                            {
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Import_ColumnInvalid));
                                return;
                            }
                            else
                            {
                                keyValCol = importdata.systemValue;
                                importdata.useAsKeyVal = true;
                                break;
                            }
                        }
                    }
                }
            }

            bool hasHeader = chbHasHeader.Checked;

            // A field with no column chosen stays skipped, but if it is the chosen key column the
            // run stops, since the key must come from the file.
            foreach (Control c in flowMappingData.Controls)
            {
                // Each mapped element is matched to its importList entry by name. Only the first
                // matching entry is changed, then the search stops.
                ucMappingElement mapping = (ucMappingElement)c;
                if (string.IsNullOrEmpty(mapping.GetMappingValue()))
                {
                    if(keyValCol != null)
                    { 
                        if(keyValCol is CustomerField)
                        {
                            if (mapping.GetMappingFieldName().Equals((keyValCol as CustomerField).name))
                            {
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Import_KeyValNotMapped));
                                return;
                            }
                        }
                        else
                        {
                            if (mapping.GetMappingFieldName().Equals((keyValCol as SystemField).localeName))
                            {
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Import_KeyValNotMapped));
                                return;
                            }
                        }
                        
                    }
                    continue;
                }

                for (int i = 0; i < importList.Count; i++)
                {
                    if (importList[i].customerValue != null)
                    {
                        if (!importList[i].customerValue.name.Equals(mapping.GetMappingFieldName()))
                        {
                            continue;
                        }

                        ImportData data = importList[i];
                        data.mappingVal = mapping.GetMappingValue();
                        data.skip = false;
                        // With mappingColumns ["", "F1", "F2", "F3"] and "F3" chosen, j is 3 and
                        // colIndex 2, the third field of a split line. With duplicate header names
                        // the first one found is used.
                        for (int j = 0; j < mappingColumns.Count; j++)
                        {
                            if (mappingColumns[j].Equals(mapping.GetMappingValue()))
                            {
                                data.colIndex = j - 1;
                                break;
                            }
                        }
                        importList[i] = data;
                        break;
                    }
                    else
                    {
                        if (!importList[i].systemValue.localeName.Equals(mapping.GetMappingFieldName()))
                        {
                            continue;
                        }

                        ImportData data = importList[i];
                        data.mappingVal = mapping.GetMappingValue();
                        data.skip = false;
                        for (int j = 0; j < mappingColumns.Count; j++)
                        {
                            if (mappingColumns[j].Equals(mapping.GetMappingValue()))
                            {
                                data.colIndex = j - 1;
                                break;
                            }
                        }
                        importList[i] = data;
                        break;
                    }
                }
            }

            startIndex = 0;
            if (hasHeader)
            {
                startIndex = 1;
            }

            // An 11-line file with a header gives count 10 and Maximum 9. An empty file with a
            // header gives count -1; Math.Max keeps Maximum at 0.
            int count = foundLines.Count - startIndex;
            lbSum.Text = count.ToString();
            progressbar.Maximum = Math.Max(0, count - 1);
            this.Update();

            // Any running worker is asked to stop before the next one is created; ImportTmr_Tick
            // later checks whichever worker is then current.
            StopImportThread();

            btnCancel.Enabled = true;
            btnCancel.Visible = true;
            this.btnStartImport.Visible = false;
            this.Update();

            // Cleared here so the result callbacks judge only this run.
            ImportTestHasErrors = false;
            listView1.Items.Clear();


            // Both branches pass the same data and differ only in the callback.
            // SynchronizationContext.Current, read on the UI thread, lets the worker post results
            // back there.
            if (test)
            {
                importWorker = new ImportWorker(SynchronizationContext.Current, new SendOrPostCallback(ProcessMessage),
                                                    foundLines, startIndex, separator, mappingColumns, hasHeader, importList, lbPictureDir.GetText(), cbPicExtension.GetText(), config, cardtypeID, sysConfig);
                importWorker.StartThread(test);
            }
            else
            {
                importWorker = new ImportWorker(SynchronizationContext.Current, new SendOrPostCallback(ProcessImportMessage),
                                                    foundLines, startIndex, separator, mappingColumns, hasHeader, importList, lbPictureDir.GetText(), cbPicExtension.GetText(), config, cardtypeID, sysConfig);
                importWorker.StartThread(test);
            }
        }

        /// <summary>
        /// Sets the picture folder from a single-folder browser starting at C:\. Any exception
        /// leaves the path unchanged with no message.
        /// </summary>
        private void btnSelectDir_Click(object sender, EventArgs e)
        {
            try
            {
                BetterFolderBrowser bfolder = new BetterFolderBrowser();
                bfolder.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                bfolder.RootFolder = "C:\\";

                //for browing multiple folder is true otherwise false
                bfolder.Multiselect = false;
                if (bfolder.ShowDialog() == DialogResult.OK)
                {
                    string path = bfolder.SelectedFolder;
                    lbPictureDir.SetText(path);
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only requests a stop; buttons and counters reset when ImportTmr_Tick sees that the
            // worker has stopped.
            StopImportThread();
        }

        private void frmImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks any running worker to stop before the form closes.
            StopImportThread();
            Cursor.Show();
        }

        private void frmImport_Shown(object sender, EventArgs e)
        {
            this.lbImportFile.Focus();
        }

        /// <summary>
        /// Only toggles visibility: the folder and extension values are passed to the worker
        /// whether the box is checked or not.
        /// </summary>
        private void chbHasPictures_CheckedChanged(object sender, EventArgs e)
        {
            this.lbPictureDir.Visible = chbHasPictures.Checked;
            this.btnSelectDir.Visible = chbHasPictures.Checked;
            this.cbPicExtension.Visible = chbHasPictures.Checked;
        }

        /// <summary>
        /// Shared Paint handler for the four panels and both buttons. It draws a light gray outline
        /// with 10-pixel rounded corners.
        /// </summary>
        private void SetupBorders(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;

            int borderRadius = 10;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(0, 0, borderRadius, borderRadius, 180, 90);
            // The 2-pixel inset keeps the right and bottom arcs inside the control: on an 837x191
            // panel they start at x 825 and y 179. GraphicsPath joins each arc to the previous one
            // with a straight line.
            gp.AddArc(control.Width - borderRadius - 2, 0, borderRadius, borderRadius, 270, 90);
            gp.AddArc(control.Width - borderRadius - 2, control.Height - borderRadius - 2, borderRadius, borderRadius, 0, 90);
            gp.AddArc(0, control.Height - borderRadius - 2, borderRadius, borderRadius, 90, 90);
            // Draws the left edge from the bottom-left arc up to the top-left arc, finishing the
            // outline.
            gp.AddLine(0, control.Height - borderRadius, 0, borderRadius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray), gp);
        }
    }
}
