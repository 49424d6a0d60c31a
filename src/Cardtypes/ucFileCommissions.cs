/*
 * Lets the user pick one coding-file combination from the coding source folder and set values for
 * its variable data areas, keeping the result in resultFiles. After construction, InitComponent
 * loads the database field names and creates the combination list, and InitFileNames then reads
 * the folder, groups XML files under the CDF files that list them, adds one checkbox per
 * combination and re-checks the one matching previously saved files. Checking a box unchecks the
 * others and calls ShowCodingInformation, which analyzes the combination's XML through ENCODER and
 * fills pnCodingData with one ucCodingInformation per area, plus a card-id element when the
 * analysis reports one. SaveResultFiles reads those elements back into the selected combination's
 * CodingFile objects. The same CodingFile objects sit in codingFiles, in the checkbox tags and in
 * resultFiles, so a change through one is seen through all.
 */
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Encoding;
using ID_Office_360.src.Language;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;

namespace ID_Office_360.src.Cardtypes
{
    public partial class ucFileCommissions : UserControl
    {
        /// <summary>
        /// Read in InitComponent; only its two database settings and the customer table name are
        /// used in this class.
        /// </summary>
        IDO360_DBConfig config;
        
        /// <summary>
        /// System field names followed by customer column names, in that order; passed to every
        /// ucCodingInformation built for the coding panel.
        /// </summary>
        List<string> dbFields;

        /// <summary>
        /// Coding files that were selected by the user.
        /// Stored even if the user switched to a different transponder type (but not commited) and switches back.
        /// </summary>
        public List<CodingFile> resultFiles;

        /// <summary>
        /// List of all coding file combinations; a CDF file groups several coding files, every other coding file stands alone.
        /// </summary>
        List<CombiCodingFile> codingFiles;
        /// <summary>
        /// Copied into the card-id element whenever a combination is shown, and overwritten from
        /// that element by SaveResultFiles.
        /// </summary>
        public string cardIdField = "";


        /// <summary>
        /// Both wrappers are created and used only in InitComponent, to read the field lists.
        /// </summary>
        DatabaseWrapper customerDB;
        DatabaseWrapper systemDB;

        /// <summary>
        /// savedFiles may be null, which InitFileNames treats like an empty list: nothing is tagged
        /// or pre-checked. InitComponent and then InitFileNames must be called before the control
        /// is usable.
        /// </summary>
        public ucFileCommissions(List<CodingFile> savedFiles = null, string cardIdField = "cardId")
        {
            InitializeComponent();
            this.resultFiles = savedFiles;
            this.cardIdField = cardIdField;
        }

        /// <summary>
        /// Must run before InitFileNames, which adds to codingFiles, and before any box is checked,
        /// since ShowCodingInformation passes dbFields on. Calling it again resets codingFiles but
        /// leaves existing checkboxes in flowFiles.
        /// </summary>
        public void InitComponent()
        {
            config = ConfigWrapper.GetConfigData(false);
            codingFiles = new List<CombiCodingFile>();
            customerDB = new DatabaseWrapper(config.customerDBConfig);
            systemDB = new DatabaseWrapper(config.systemDBConfig);


            List<CustomerField> customerFields = customerDB.GetCustomerColumns(config.customerTable, false);

            List<SystemField> systemFields = systemDB.GetSystemFields();


            dbFields = new List<string>();
            foreach (SystemField sf in systemFields)
            {
                dbFields.Add(sf.systemFieldName);
            }
            foreach (CustomerField cf in customerFields)
            {
                dbFields.Add(cf.name);
            }

        }

        /// <summary>
        /// Clearing the bit lets this control's own painting reach the areas covered by its child
        /// controls instead of skipping them.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;

                baseParams.Style &= ~0x02000000;  // Turn off WS_CLIPCHILDREN

                return baseParams;
            }
        }

        /// <summary>
        /// Stores the selected coding file with its coding fields in the variable resultFiles.
        /// </summary>
        public void SaveResultFiles()
        {
            // With no box checked, resultFiles becomes an empty list rather than null, so a later
            // InitFileNames pre-checks nothing.
            if (!SelectionSet())
            {      
                resultFiles = new List<CodingFile>();
                return;
            }

            // This placeholder is always replaced, because SelectionSet has just confirmed that a
            // checked box exists.
            CombiCodingFile selectedCombiFile = new CombiCodingFile();

            foreach (Control c in flowFiles.Controls)
            {
                // The cast holds because InitFileNames adds only CheckBoxes to flowFiles; any
                // other control there would throw InvalidCastException.
                CheckBox cb = (CheckBox)c;
                if (cb.Checked)
                {        
                    selectedCombiFile = (CombiCodingFile)cb.Tag;
                    break;
                }
            }

            // Fields are rebuilt from the panel, so a saved field whose area has no element there
            // is dropped. Since tagging in InitFileNames hands saved lists over by reference, this
            // also empties the lists held by the earlier resultFiles entries.
            foreach (CodingFile cf in selectedCombiFile.attachedFiles)
            {
                cf.codingFields.Clear();
            }

            // pnCodingData is cleared before each analysis, so if the last analysis failed it is
            // empty and every file ends with no coding fields. Labels in the panel are skipped by
            // the type check.
            foreach (Control c in pnCodingData.Controls)
            {
                if (c is ucCodingInformation)
                {
                    ucCodingInformation ci = (ucCodingInformation)c;

                    CodingField cField = ci.GetCodingField();

                    // The card-id element is the one whose codingInfo is set; its value goes to
                    // cardIdField rather than into any file.
                    if (ci.codingInfo != null)
                    {
                        cardIdField = cField.value;
                    }
                    else if (ci.codingFile != null)
                    {
                        foreach (CodingFile cFile in selectedCombiFile.attachedFiles)
                        {
                            // Elements are matched to files by exact, case-sensitive file name;
                            // the first match wins.
                            if (cFile.fileName.Equals(ci.codingFile.fileName))
                            {
                                cFile.codingFields.Add(cField);
                                break;
                            }
                        }
                    }

                }
            }

            // resultFiles is the combination's own list, not a copy, so later changes to that
            // combination show up here too.
            resultFiles = selectedCombiFile.attachedFiles;

        }

        /// <summary>
        /// Checks if a coding file has been selected in the panel with the coding file names.
        /// </summary>
        /// <returns>Returns true if a coding file has been selected.</returns>
        private bool SelectionSet()
        {
            bool selection = false;
            foreach (Control c in flowFiles.Controls)
            {
                CheckBox cb = (CheckBox)c;
                if (cb.Checked)
                {          
                    return true;
                }
            }
            return selection;
        }

        /// <summary>
        /// Loads all xml and cdf files in the coding source folder for the user control to display.
        /// </summary>
        public void InitFileNames()
        {

            // The folder is taken from the main application's system config at call time; it is
            // read again for each CDF below.
            string commissionSpecPath = frmMainApp.GetSysConfig().codingSourceFolder;

            // An exception at any step ends loading with no message; checkboxes added so far stay
            // in flowFiles. This also covers codingFiles still being null when InitComponent was
            // not called.
            try
            {
                string[] filesInDirectory = System.IO.Directory.GetFiles(commissionSpecPath);

                List<MarkFile> createdCodingSettings = new List<MarkFile>();

                //Build XMLs

                foreach (string fileString in filesInDirectory)
                {
                    // GetFiles returns full paths, so only the file name is kept, e.g.
                    // "specs\a.xml" gives "a.xml". Extension checks ignore case.
                    string fileName = System.IO.Path.GetFileName(fileString);
                    if (fileName.ToLower().EndsWith(".xml"))
                    {

                        CodingFile codingFile = new CodingFile();
                        codingFile.fileName = fileName;

                        // Without a byte order mark the text is decoded as ISO-8859-1.
                        string codingFileXML = System.IO.File.ReadAllText(fileString,System.Text.Encoding.GetEncoding("iso-8859-1"));
                        codingFile.codingSettings.xmlString = codingFileXML;

                        // Every XML starts unmarked; the CDF pass below marks those that some CDF
                        // lists.
                        MarkFile markFile = new MarkFile();
                        markFile.file = codingFile;
                        markFile.inCDF = false;

                        createdCodingSettings.Add(markFile);

                    }
                }

                //Load CDFs

                List<string> cdfNames = new List<string>();

                foreach (string fileString in filesInDirectory)
                {
                    string fileName = System.IO.Path.GetFileName(fileString);
                    if (fileName.ToLower().EndsWith(".cdf"))
                    {
                        cdfNames.Add(fileName);
                    }
                }

                #region TAGGING

                // Each freshly read XML takes the coding fields saved earlier for the same file
                // name, by reference. Saved files with no XML of that name in the folder are
                // skipped.
                if (resultFiles != null && resultFiles.Count > 0)
                {
                    foreach(CodingFile resultFile in resultFiles)
                    {
                        foreach(MarkFile markFile in createdCodingSettings)
                        {
                            if (resultFile.fileName.Equals(markFile.file.fileName))
                            {
                                markFile.file.codingFields = resultFile.codingFields;
                                break;
                            }
                        }
                    }
                } 

                #endregion

                #region creating combination files

                foreach (string cdfName in cdfNames)
                {
                    CombiCodingFile combiFile = new CombiCodingFile();
                    combiFile.mainFileName = cdfName;
                    combiFile.isCdf = true;
                    // Each non-empty line of a CDF is one member file name, kept in line order;
                    // lines holding only spaces are kept and then match no XML, because names
                    // compare exactly.
                    foreach (string lineString in System.IO.File.ReadAllLines(frmMainApp.GetSysConfig().codingSourceFolder + "\\" + cdfName, System.Text.Encoding.GetEncoding("iso-8859-1")).ToList()) {
                        if (!string.IsNullOrEmpty(lineString))
                        {
                            CodingFile file = new CodingFile();
                            file.fileName = lineString;
                            combiFile.attachedFiles.Add(file);
                        }
                    }
                    codingFiles.Add(combiFile);
                }

                // Each CDF member that names a loaded XML is swapped for that XML's CodingFile, so
                // an XML listed in two CDFs is the same object in both. Members with no such XML
                // stay placeholders that hold only the name.
                foreach(CombiCodingFile combiFile in codingFiles)
                {
                    for(int i = 0; i < combiFile.attachedFiles.Count; i++)
                    {
                        foreach(MarkFile markFile in createdCodingSettings)
                        {
                            if (combiFile.attachedFiles[i].fileName.Equals(markFile.file.fileName))
                            {
                                combiFile.attachedFiles[i] = markFile.file;
                                markFile.inCDF = true;
                                break;
                            }
                        }
                    }
                }

                // XML files listed by no CDF each get a one-file combination after all CDF
                // combinations; e.g. a.xml, b.xml and x.cdf listing a.xml give checkboxes x.cdf,
                // then b.xml.
                foreach (MarkFile markFile in createdCodingSettings)
                {
                    if (!markFile.inCDF)
                    {
                        CombiCodingFile combiFile = new CombiCodingFile();
                        combiFile.mainFileName = markFile.file.fileName;
                        combiFile.attachedFiles.Add(markFile.file);
                        codingFiles.Add(combiFile);
                    }
                }

                #endregion

                #region display
                foreach (CombiCodingFile codingFile in codingFiles)
                {
                    CheckBox cb = new CheckBox();
                    cb.Text = codingFile.mainFileName;
                    cb.Tag = codingFile;
                    cb.AutoSize = true;

                    cb.CheckedChanged += Checkbox_CheckedChanged;

                    flowFiles.Controls.Add(cb);

                }

                // The first combination containing every saved file name is checked, even if it
                // has more files; e.g. saved a.xml and b.xml match a CDF listing a.xml, b.xml and
                // c.xml, with matches 2 equal to the count 2.
                if (resultFiles != null && resultFiles.Count > 0)
                {
                    foreach (Control c in flowFiles.Controls)
                    {
                        CheckBox cb = (CheckBox)c;
                        CombiCodingFile cf = (CombiCodingFile)cb.Tag;
                        int matches = 0;
                        foreach (CodingFile resultFile in resultFiles)
                        {
                            foreach (CodingFile combiFile in cf.attachedFiles)
                            {
                                if (combiFile.fileName.Equals(resultFile.fileName))
                                {
                                    matches++;
                                    break;
                                }
                            }
                        }
                        if(matches == resultFiles.Count)
                        {
                            // Checking fires Checkbox_CheckedChanged, which builds the coding
                            // panel from the tagged fields.
                            cb.Checked = true;
                            break;
                        }
                    }                    
                } 

                #endregion

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Responsible for unselecting all other transponder types once the user selects one.
        /// </summary>
        /// <param name="sender">The checkbox that was selected.</param>
        /// <param name="e">Can be ignored.</param>
        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            // Every tag is the CombiCodingFile set in InitFileNames.
            CheckBox currentCheckbox = (CheckBox)sender;
            CombiCodingFile selectedFile = (CombiCodingFile)currentCheckbox.Tag;

            // Unchecking the other boxes fires this handler again for each of them with Checked
            // false; this outer call then rebuilds the panel last, for the newly checked
            // combination.
            if (currentCheckbox.Checked)
            {
                foreach(Control c in flowFiles.Controls)
                {
                    CheckBox cb = (CheckBox)c;
                    CombiCodingFile tag = (CombiCodingFile)cb.Tag;
                    // Boxes are told apart by mainFileName, which is a file name from the folder.
                    if (!selectedFile.mainFileName.Equals(tag.mainFileName))
                    {
                        cb.Checked = false;
                        this.Update();
                    }
                }
                ShowCodingInformation(selectedFile);
                return;
            }
            else
            {
                // When another box is still checked, as while the branch above unchecks the rest,
                // the panel is rebuilt and the handler returns; when none is, the panel is hidden,
                // so unchecking the only checked box clears the coding view.
                foreach(Control c in flowFiles.Controls)
                {
                    CheckBox cb = (CheckBox)c;
                    CombiCodingFile tag = (CombiCodingFile)cb.Tag;
                    if (cb.Checked)
                    {
                        ShowCodingInformation(selectedFile);
                        return;
                    }
                }
                SetCodingInfoVisibility(false);
            }
        }

        /// <summary>
        /// Builds the UI Components for the coding section.
        /// </summary>
        /// <param name="selectedFile">The currently selected coding file.</param>
        private void ShowCodingInformation(CombiCodingFile selectedFile)
        {
            // The panel stays hidden while its controls are rebuilt and is shown again only at the
            // end, so an analysis error leaves it hidden with errLabel showing.
            SetCodingInfoVisibility(false);

            tbLinkedCommissions.ActivateMultiline();
            
            tbLinkedCommissions.SetText("");

            this.Update();
            

            if(selectedFile.attachedFiles.Count > 1)
            {
                string text = "";

                foreach (CodingFile cf in selectedFile.attachedFiles)
                {
                    // Each name ends with a line break, the last one included.
                    text += cf.fileName + "\r\n";
                }
                tbLinkedCommissions.SetText(text);

                pnCommissionLinkContainer.Visible = true;
                this.Update();
            }
            else
            {
                pnCommissionLinkContainer.Visible = false;
                this.Update();                
            }

            // Cleared before analysis, so a failed analysis leaves no stale elements for
            // SaveResultFiles to read.
            pnCodingData.Controls.Clear();
            this.Update();

            string validationMessage = "";

            // Both are filled by AnalyzeCodingMasks through ref; maxCodingCount reaches the
            // card-id element only as its decimal string.
            BigInteger maxCodingCount = 0;
            bool hasCardId = false;

            CodingInformation analysisInfo = new CodingInformation();

            foreach(CodingFile cFile in selectedFile.attachedFiles)
            {
                // The copies share the codingFields list with the originals, so field objects
                // edited in the panel are the originals' own.
                CodingFile file = new CodingFile();
                file.codingFields = cFile.codingFields;
                file.fileName = cFile.fileName;
                file.codingSettings.xmlString = cFile.codingSettings.xmlString;

                analysisInfo.codingFiles.Add(file);
            }


            try
            {
                // Any exception from the analysis is shown in errLabel with its message and stops
                // the rebuild; a success hides an earlier error.
                ENCODER.AnalyzeCodingMasks(analysisInfo, ref validationMessage, ref maxCodingCount, ref hasCardId);
                this.errLabel.Visible = false;
            }
            catch(Exception ex)
            {
                this.errLabel.Text = "ERR: " + ex.Message;
                this.errLabel.Visible = true;
                return;
            }

            for(int i = 0; i < analysisInfo.codingFiles.Count; i++)
            {

                CodingSettings coSetting = analysisInfo.codingFiles[i].codingSettings;
                // The settings go through a local for the ref call and are written back, so the
                // copy keeps whatever GetVarDataAndTranstype leaves there.
                ENCODER.GetVarDataAndTranstype(ref coSetting);

                analysisInfo.codingFiles[i].codingSettings = coSetting;
            }

            // The card-id element is added first, so it sits above all area elements; it is
            // labelled with the localized card-id text and starts with cardIdField as its value.
            if (hasCardId)
            {

                CodingField cardIdCAF = new CodingField();
                cardIdCAF.areaName = LocaleWrapper.GetMsg(localeComponent.CardId);
                cardIdCAF.id = 0;
                cardIdCAF.useDbColumn = true;
                cardIdCAF.value = cardIdField;

                analysisInfo.maxCardId = maxCodingCount.ToString();
                analysisInfo.cardIdField = cardIdCAF;

                ucCodingInformation uci = new ucCodingInformation(dbFields, null, null, analysisInfo);
                uci.Tag = analysisInfo.cardIdField;
                uci.InitElement();
                pnCodingData.Controls.Add(uci);

            }


            //Adding the coding areas for each transponder type, or in case of an annotation the single transponder type

            bool displayTranstypes = false;
            // Transponder type headings appear only for multi-file combinations, and only above
            // files with at least one variable data area.
            if (analysisInfo.codingFiles.Count > 1)
            {
                displayTranstypes = true;
            }

            foreach (CodingFile cFile in analysisInfo.codingFiles)
            {
                if (displayTranstypes && cFile.codingSettings.varDataFields.Count > 0)
                {
                    Label lb = new Label();
                    lb.Font = new Font("Arial", 8f, FontStyle.Regular);
                    lb.ForeColor = Color.DimGray;
                    lb.Text = cFile.codingSettings.transponderType;

                    pnCodingData.Controls.Add(lb);
                }

                // A file with no saved fields gets one blank element per area, each with an empty
                // value and useDbColumn set.
                if (cFile.codingFields.Count == 0)
                {
                    foreach (VarDataField vdf in cFile.codingSettings.varDataFields)
                    {
                        var codingField = new CodingField();
                        codingField.areaName = vdf.areaName;
                        codingField.id = 0;
                        codingField.useDbColumn = true;
                        codingField.value = "";

                        ucCodingInformation uci = new ucCodingInformation(dbFields, vdf, cFile);
                        uci.Tag = codingField;
                        uci.InitElement();

                        pnCodingData.Controls.Add(uci);
                    }
                    continue;
                }


                // Otherwise saved fields are matched to areas by exact areaName; e.g. saved Name
                // against areas Name and Number reuses the Name field and adds a blank Number
                // field, while a saved field for a vanished area gets no element.
                foreach (VarDataField vdf in cFile.codingSettings.varDataFields)
                {
                    bool matched = false;
                    for(int i=0; i < cFile.codingFields.Count; i++)
                    {
                        if (cFile.codingFields[i].areaName.Equals(vdf.areaName))
                        {
                            ucCodingInformation uci = new ucCodingInformation(dbFields, vdf, cFile);
                            uci.Tag = cFile.codingFields[i];
                            uci.InitElement();

                            pnCodingData.Controls.Add(uci);
                            matched = true;
                            break;
                        }
                    }

                    if (!matched)
                    {
                        var codingField = new CodingField();
                        codingField.areaName = vdf.areaName;
                        codingField.id = 0;
                        codingField.useDbColumn = true;
                        codingField.value = "";

                        ucCodingInformation uci = new ucCodingInformation(dbFields, vdf, cFile);
                        uci.Tag = codingField;
                        uci.InitElement();

                        pnCodingData.Controls.Add(uci);
                    }

                }

            }

            // Reached only after a successful analysis.
            SetCodingInfoVisibility(true);
        }

        /// <summary>
        /// Changes the visibility of the coding information panel.
        /// </summary>
        /// <param name="visible">True if panel is to be shown, false if panel is to be hidden.</param>
        private void SetCodingInfoVisibility(bool visible)
        {
            pnCodingInformation.Visible = visible;
            this.Update();
        }

        /// <summary>
        /// Draws a light-gray rounded outline with corner size 10 around panel2. The right and
        /// bottom arcs are pulled in by 2 pixels so the 1-pixel pen stays inside; for width 318 the
        /// right arcs span x 306 to 316.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int radius = 10;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(0, 0, radius, radius, 180, 90);
            gp.AddArc(control.Width - radius - 2, 0, radius, radius, 270, 90);
            gp.AddArc(control.Width - radius - 2, control.Height - radius - 2, radius, radius, 0, 90);
            gp.AddArc(0, control.Height - radius - 2, radius, radius, 90, 90);
            // Arcs in one path are joined by straight lines automatically, so only the left edge
            // needs an explicit line, ending at y 5 where the first arc begins.
            gp.AddLine(0, control.Height - radius, 0, radius / 2);
            e.Graphics.DrawPath(new System.Drawing.Pen(Color.LightGray, 1.0f), gp);

        }
    }

    /// <summary>
    /// Pairs a loaded XML CodingFile with whether some CDF lists it; marked files get no checkbox
    /// of their own.
    /// </summary>
    public class MarkFile
    {
        public CodingFile file;
        public bool inCDF;
    }

    /// <summary>
    /// Class representing coding files. Is used to support CDF files and can contain many coding files, or a single one.
    /// </summary>
    public class CombiCodingFile
    {
        /// <summary>
        /// Checkbox text and the key Checkbox_CheckedChanged compares: the CDF name for CDF
        /// combinations, the XML name otherwise.
        /// </summary>
        public string mainFileName;
        public List<CodingFile> attachedFiles;
        /// <summary>
        /// Set only for combinations built from a CDF.
        /// </summary>
        public bool isCdf;

        public CombiCodingFile()
        {
            attachedFiles = new List<CodingFile>();
        }
    }
}
