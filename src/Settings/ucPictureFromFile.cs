/*
 * Edits the picture settings of the shared system configuration. LoadConfiguration stores the
 * owning settings form, takes a JSON snapshot of the current picture configuration, localizes the
 * labels and hints, and starts a background worker that reads column names from the customer and
 * system databases. When that worker finishes, the controls are filled from the configuration and
 * the enable rules are applied. isInEdit compares a JSON snapshot of the controls with the stored
 * baseline. SaveSettings copies the controls into the system configuration, saves it on a second
 * worker, resets the baseline and notifies the settings form, so LoadConfiguration must run before
 * saving.
 */
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WK.Libraries.BetterFolderBrowserNS;

namespace ID_Office_360.src.Settings
{
    public partial class ucPictureFromFile : UserControl
    {
        /// <summary>
        /// Settings form set by LoadConfiguration; it is notified after a successful save, so
        /// saving before loading has no form to notify.
        /// </summary>
        private frmSettings master;
        private bool inEdit;
        /// <summary>
        /// JSON baseline for change detection. It stays empty until LoadConfiguration runs, so any
        /// comparison made before then reports an edit.
        /// </summary>
        private string configOnLoad = "";
        private PictureConfiguration config = new PictureConfiguration();
        /// <summary>
        /// Choices for the two tag-building comboboxes: an empty entry, then the customer columns,
        /// then the system fields. They are filled on the worker thread and read only once it has
        /// completed.
        /// </summary>
        private List<string> columns = new List<string>();
        /// <summary>
        /// Choices for the picture-name field: an empty entry followed by the customer columns
        /// only.
        /// </summary>
        private List<string> customerCols = new List<string>();

        public ucPictureFromFile()
        {
            InitializeComponent();
        }


        public void LoadConfiguration(frmSettings master)
        {
            this.master = master;

            //Current picture configuration
            config = frmMainApp.GetSysConfig().pictureConfig;

            // Taken before any control is filled, so the baseline reflects the stored
            // configuration and not the UI state.
            configOnLoad = JsonConvert.SerializeObject(config);

            tbMainPath.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_MainPath));
            tbMainPath.UseSmallerText();
            lbUseColumn.Text = LocaleWrapper.GetMsg(localeComponent.Txt_UseColumn);
            lbUseFiles.Text = LocaleWrapper.GetMsg(localeComponent.Txt_UseFiles);
            lbMatchPicturename.Text = LocaleWrapper.GetMsg(localeComponent.Txt_MatchPictureName);
            lbSavePicture.Text = LocaleWrapper.GetMsg(localeComponent.Txt_SavePicture);
            lbDeleteImageDB.Text = lbDeleteImage.Text = LocaleWrapper.GetMsg(localeComponent.Txt_DeleteImage);
            tbGetLen.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Length));
            tbSaveLen.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Length));
            tbGetFiller.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Filler));
            tbSaveFiller.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Filler));
            tbMatchRegex.UseSmallerText();
            tbSaveRegex.UseSmallerText();
            cbPictureFieldname.SetHint("");
            cbFieldnameSearch.SetHint("");
            cbFieldnameSave.SetHint("");

            //Async load fields and values from database
            BackgroundWorker loadDataFromDb = new BackgroundWorker();
            loadDataFromDb.DoWork += Load_DoWork;
            loadDataFromDb.RunWorkerCompleted += Load_RunWorkerCompleted;
            // The worker is started last, so the labels above are localized before any data
            // arrives.
            loadDataFromDb.RunWorkerAsync();


        }

        /// <summary>
        /// Runs after Load_DoWork, so the column lists are filled unless the database read failed.
        /// </summary>
        private void Load_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Fill columns on page
            chbUseFiles.Checked = config.picturesInFile;
            chbUseColumn.Checked = config.pictureNameInDBField;
            tbMainPath.SetText(config.mainFolder);
            // Only this combobox preselects a stored value. The search and save comboboxes just
            // supply field names for the add buttons, so they start empty.
            cbPictureFieldname.InitCombobox(customerCols, config.pictureField);
            cbFieldnameSearch.InitCombobox(columns, "");
            cbFieldnameSave.InitCombobox(columns, "");
            tbMatchRegex.SetText(config.pictureRegex);
            tbSaveRegex.SetText(config.pictureSaveRegex);
            // Both handlers are called directly because assigning Checked raises CheckedChanged
            // only when the value changes. If the stored flag equals the current state, the enable
            // rules would otherwise never be applied.
            chbUseFiles_CheckedChanged(this, new EventArgs());
            chbUseColumn_CheckedChanged(this, new EventArgs());
            chbDeleteImage.Checked = config.onDeleteRemoveFiles;
            chbDeleteImageDB.Checked = config.onDeleteDBValueRemoveFile;
        }

        /// <summary>
        /// Example: customer columns A and B plus system field X give columns = ["", "A", "B", "X"]
        /// and customerCols = ["", "A", "B"].
        /// </summary>
        private void Load_DoWork(object sender, DoWorkEventArgs e)
        {

            //Background worker to load field names
            IDO360_DBConfig dBConfig = ConfigWrapper.GetConfigData(false);
            DatabaseWrapper databaseSystem = new DatabaseWrapper(dBConfig.systemDBConfig);
            DatabaseWrapper databaseCustomer = new DatabaseWrapper(dBConfig.customerDBConfig);
            try
            {
                List<CustomerField> customerCol = databaseCustomer.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable, false);
                List<SystemField> systemCol = databaseSystem.GetSystemFields();
                columns.Add("");
                customerCols.Add("");
                foreach (CustomerField col in customerCol)
                {
                    columns.Add(col.name);
                    customerCols.Add(col.name);
                }
                foreach (SystemField col in systemCol)
                {
                    columns.Add(col.systemField.ToString());
                }
            }
            catch (Exception) { }

        }

        public bool isInEdit()
        {
            bool edited = false;

            // Only the properties that the page edits are set here. Any other property keeps its
            // default and is serialized too, so the result matches the baseline only if those
            // values agree.
            PictureConfiguration compare = new PictureConfiguration()
            {
                picturesInFile = this.chbUseFiles.Checked,
                mainFolder = this.tbMainPath.GetText(),
                pictureNameInDBField = this.chbUseColumn.Checked,
                pictureField = cbPictureFieldname.GetText(),
                pictureRegex = tbMatchRegex.GetText(),
                pictureSaveRegex = tbSaveRegex.GetText(),
                onDeleteDBValueRemoveFile = this.chbDeleteImageDB.Checked,
                onDeleteRemoveFiles = this.chbDeleteImage.Checked
            };

            string curConfig = JsonConvert.SerializeObject(compare);
            // Compares serialized text, so any difference in a value or in formatting counts as an
            // edit.
            if (!configOnLoad.Equals(curConfig))
            {
                edited = true;
            }

            return edited;
        }

        public void SaveSettings()
        {
            SystemConfiguration systemConfiguration = frmMainApp.GetSysConfig();

            //Save configuration
            systemConfiguration.pictureConfig.picturesInFile = chbUseFiles.Checked;
            systemConfiguration.pictureConfig.mainFolder = tbMainPath.GetText();
            systemConfiguration.pictureConfig.pictureNameInDBField = chbUseColumn.Checked;
            systemConfiguration.pictureConfig.pictureField = cbPictureFieldname.GetText();
            systemConfiguration.pictureConfig.pictureRegex = tbMatchRegex.GetText();
            systemConfiguration.pictureConfig.pictureSaveRegex = tbSaveRegex.GetText();
            systemConfiguration.pictureConfig.onDeleteDBValueRemoveFile = chbDeleteImageDB.Checked;
            systemConfiguration.pictureConfig.onDeleteRemoveFiles = chbDeleteImage.Checked;

            //write to database async
            BackgroundWorker saveSettings = new BackgroundWorker();
            saveSettings.DoWork += Save_DoWork;
            saveSettings.RunWorkerCompleted += Save_RunWorkerCompleted;
            // The configuration object goes to the worker as its argument and is already updated
            // in memory before the database write starts.
            saveSettings.RunWorkerAsync(systemConfiguration);
        }

        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in Save_DoWork arrives here as e.Error. In that case the form is
            // not notified, and because the baseline was not reset, isInEdit keeps reporting
            // changes.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            //Notify settings form that the picture config was saved
            master.PictureConfSaved();
        }

        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {

            //Background worker to save to database
            SystemConfiguration argument = (SystemConfiguration)e.Argument;

            //Save system config with picture config to database
            IDO360_DBConfig dBConfig = ConfigWrapper.GetConfigData(false);
            DatabaseWrapper databaseSystem = new DatabaseWrapper(dBConfig.systemDBConfig);
            databaseSystem.SaveSystemConfig(argument);
            // This line and the baseline reset below run only when SaveSystemConfig returns
            // without throwing.
            frmMainApp.SetSysConfig(argument);

            //update baseline config
            inEdit = false;
            configOnLoad = JsonConvert.SerializeObject(argument.pictureConfig);
        }

        /// <summary>
        /// Draws each checkbox as a pill-shaped toggle. Example for a 40×20 box: barHeight is 19,
        /// the arcs sit at x 0 and x 19, and the 15-pixel knob is drawn at x 21 when checked and at
        /// x 2 when unchecked.
        /// </summary>
        private void checkBox1_Paint(object sender, PaintEventArgs e)
        {
            CheckBox button = sender as CheckBox;
            int barHeight = button.Height - 1;
            Rectangle leftArc = new Rectangle(0, 0, barHeight, barHeight);
            Rectangle rightArc = new Rectangle(button.Width - barHeight - 2, 0, barHeight, barHeight);
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddArc(leftArc, 90, 180);
            gp.AddArc(rightArc, 270, 180);
            gp.CloseFigure();
            int circleSize = button.Height - 5;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Clearing with the parent's color hides the standard checkbox glyph before the toggle
            // is drawn.
            e.Graphics.Clear(button.Parent.BackColor);

            if (button.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(Colors.ColorCodes.Green), gp);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(button.Width - button.Height + 1, 2, circleSize, circleSize));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(Colors.ColorCodes.Outline), gp);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, circleSize, circleSize));
            }
        }

        /// <summary>
        /// Appends a bracketed field tag to the picture-name pattern. Example: pattern "IMG_",
        /// field "Nr", length "5" and filler "0" give "IMG_[Nr,5 0]". If the length is not a
        /// positive integer or the filler is not exactly one character, the suffix is dropped,
        /// giving "IMG_[Nr]".
        /// </summary>
        private void btnAddMatch_Click(object sender, EventArgs e)
        {
            string length = "";
            string getLen = tbGetLen.GetText();
            string getFiller = tbGetFiller.GetText();

            //Check if values are plausible
            if (!string.IsNullOrEmpty(getLen) && !string.IsNullOrEmpty(getFiller) && getFiller.Length == 1)
            {
                try
                {
                    int len = Convert.ToInt32(getLen);
                    if (len > 0)
                    {
                        length = string.Format(",{0} {1}", len, getFiller);
                    }
                }
                catch (Exception ex) { }
            }

            string tag = tbMatchRegex.GetText() + "[" + cbFieldnameSearch.GetText() + length + "]";
            tbMatchRegex.SetText(tag);
            // The length and filler boxes are cleared after each tag, so every tag takes its own
            // values.
            tbGetLen.SetText("");
            tbGetFiller.SetText("");
        }

        /// <summary>
        /// Same tag building as btnAddMatch_Click, but it uses the save-side inputs and the save
        /// pattern.
        /// </summary>
        private void btnAddSave_Click(object sender, EventArgs e)
        {
            string length = "";
            string getLen = tbSaveLen.GetText();
            string getFiller = tbSaveFiller.GetText();

            //Check if values are plausible
            if (!string.IsNullOrEmpty(getLen) && !string.IsNullOrEmpty(getFiller) && getFiller.Length == 1)
            {
                try
                {
                    int len = Convert.ToInt32(getLen);
                    if (len > 0)
                    {
                        length = string.Format(",{0} {1}", len, getFiller);
                    }
                }
                catch (Exception ex) { }
            }

            string tag = tbSaveRegex.GetText() + "[" + cbFieldnameSave.GetText() + length + "]";
            tbSaveRegex.SetText(tag);
            tbSaveLen.SetText("");
            tbSaveFiller.SetText("");
        }

        /// <summary>
        /// Draws a light gray rounded border on panel1, panel2 and panel3. The 10-pixel arc
        /// bounding box gives 5-pixel corners, and the -2 offsets keep the right and bottom edges
        /// inside the client area.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Control pn = sender as Control;

            int radius = 10;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, radius, radius, 180, 90);
            path.AddArc(pn.Width - radius - 2, 0, radius, radius, 270, 90);
            path.AddArc(pn.Width - radius - 2, pn.Height - radius - 2, radius, radius, 0, 90);
            path.AddArc(0, pn.Height - radius - 2, radius, radius, 90, 90);
            // Closes the left edge from the bottom-left arc back up to the top-left arc.
            path.AddLine(0, pn.Height - radius, 0, radius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), path);
        }

        private void chbUseFiles_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the container also disables every control nested in it, including the
            // inner panels.
            pnPictureSettingsContainer.Enabled = chbUseFiles.Checked;
        }

        private void chbUseColumn_CheckedChanged(object sender, EventArgs e)
        {
            cbPictureFieldname.Enabled = chbUseColumn.Checked;
            chbDeleteImageDB.Enabled = chbUseColumn.Checked;
            lbDeleteImageDB.Enabled = chbUseColumn.Checked;
            // When the picture name comes from a database field, the field combobox and its delete
            // option are active, and the name-building panel is disabled. The save panel is not
            // affected.
            panel1.Enabled = !chbUseColumn.Checked;
        }

        private void btnAddImgPath_Click(object sender, EventArgs e)
        {
            //Folder dialog for selecting main folder
            try
            {
                BetterFolderBrowser dialog = new BetterFolderBrowser();
                dialog.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                dialog.RootFolder = "C:\\";
                dialog.Multiselect = false;

                // On cancel the current path stays unchanged, and any dialog error is ignored.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string path = dialog.SelectedFolder;
                    tbMainPath.SetText(path);
                }

            }
            catch (Exception) { }
        }

        private void lbDeleteImageDB_Click(object sender, EventArgs e)
        {

        }
    }
}
