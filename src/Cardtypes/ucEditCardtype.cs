/*
 * Provides a WinForms control for creating, editing or copying one card type: its name, its print,
 * coding, pre-print and auto-numbering switches, its number range, its front and back layouts with
 * previews, and a coding settings panel. The host calls SetMain, SetSubscription and
 * LoadConfiguration in that order. LoadConfiguration loads the database field names on a
 * background worker, and its completion handler fills the controls from the stored card type or
 * from defaults. Edits are tracked in isInEdit and compared against the stored card in wasEdited.
 * Saving builds a new IDO360_CardType on the UI thread, and a second background worker validates
 * it and writes it to the system database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.LayoutEditor;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;
using ID_Office_360.UniC10Webservice;
using ID_Office_360.Properties;

namespace ID_Office_360.src.Cardtypes {
    public partial class ucEditCardtype : UserControl {
        public static bool NewCardSaved = false;
        /// <summary>
        /// Field names for the layout designers and the auto-number combobox, filled by
        /// DbFieldWorker_DoWork with customer table columns first and system fields after;
        /// dBFieldObjects holds the matching field objects at the same positions for
        /// FastReportWrapper.InitDatatable.
        /// </summary>
        private List<String> dBFields;
        private List<object> dBFieldObjects;
        /// <summary>
        /// Read in LoadConfiguration before any worker starts, because both worker methods read its
        /// customer and system database settings.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// Stored state of the card type being edited, and the baseline for every change check;
        /// null when a new one is created. In edit mode it is reloaded from the database while
        /// loading, replaced by the saved object after a save, and set to null after a save started
        /// from the card control.
        /// </summary>
        private IDO360_CardType card;
        /// <summary>
        /// True when an existing card type is edited or copied; a first successful save of a new
        /// card type sets it, unless that save came from the card control, so later saves update
        /// instead of create.
        /// </summary>
        private bool editMode;
        /// <summary>
        /// Selects what InitCodingInformation builds; LoadConfiguration picks the UniC10 page or
        /// the file page from the system configuration.
        /// </summary>
        private DetailSettingsPage currentSettingsPage;
        /// <summary>
        /// Told through Notify once loading has finished, and switched to the card list by SetPage
        /// after a save started from the card control.
        /// </summary>
        private ucCardTypesControl master;
        /// <summary>
        /// When true the edit path writes a new card type: the name box starts empty, the id sent
        /// with the record is 0, and the switch handlers do not track changes. A successful save
        /// not started from the card control clears it.
        /// </summary>
        private bool copycard;

        /// <summary>
        /// Passed to the layout editor as the layout name; set in LoadConfiguration.
        /// </summary>
        private String layoutName = "";
        /// <summary>
        /// Working copies of the front and back layouts. An empty string means no layout, which
        /// shows the double-click hint; LayoutsModified compares them with the stored card.
        /// </summary>
        private String layoutFront = "";
        private String layoutBack = "";
        /// <summary>
        /// One-shot timer created by InitCodingInformation on the UniC10 page; its Tick stops it
        /// before doing anything else.
        /// </summary>
        private Timer commissionTimer;
        private Image savedFrontImage;
        private Image savedBackImage;
        /// <summary>
        /// True while there are unsaved changes. Switch and name handlers set it, loading and a
        /// successful save clear it, and wasEdited returns it when no stored field differs.
        /// </summary>
        public bool isInEdit = false;
        /// <summary>
        /// Set by SaveCard for each save and read by the save worker and its completion handler to
        /// decide whether card is replaced or dropped.
        /// </summary>
        private bool saveFromCardControl = false;
        /// <summary>
        /// Set by any failed validation or failed write and checked in BgWorker_RunWorkerCompleted;
        /// it is written on the worker thread and read on the UI thread.
        /// </summary>
        public bool saveError = false;
        /// <summary>
        /// Set after a successful save; wasEdited reads it and clears it the first time it reports
        /// the card as unchanged.
        /// </summary>
        public bool cardSaved = false;
        /// <summary>
        /// True while the name box has focus; pnTbCardtypeName_Paint reads it to draw the border in
        /// the primary color.
        /// </summary>
        private bool enter = false;
        private frmMainApp frmMainApp;
        /// <summary>
        /// Initial file-coding panel. InitCodingInformation replaces it only on the file coding
        /// page, but both save paths and wasEdited read resultFiles and cardIdField from whichever
        /// instance is current.
        /// </summary>
        private ucFileCommissions fileCommissions = new ucFileCommissions(null, "cardId");
        /// <summary>
        /// While true, wasEdited reports no changes at all; LoadConfiguration clears it at the
        /// start of each load.
        /// </summary>
        public bool RESET = false;

        /// <summary>
        /// Only builds the child controls; most methods dereference frmMainApp and master, so
        /// SetMain and SetSubscription must run before LoadConfiguration.
        /// </summary>
        public ucEditCardtype() {
            InitializeComponent();
        }
        /// <summary>
        /// Nearly every method reads system configuration, the current user or the layout editor
        /// setting through this form.
        /// </summary>
        public void SetMain(frmMainApp app) {
            this.frmMainApp = app;
        }
        /// <summary>
        /// Stores what LoadConfiguration's completion handler needs (card, mode, master, copy flag)
        /// and localizes the option labels. Pass a null card to create a new card type.
        /// </summary>
        public void SetSubscription(IDO360_CardType card, bool editMode, ucCardTypesControl master, bool copycard = false) {
            this.card = card;
            this.editMode = editMode;
            this.master = master;
            this.copycard = copycard;
            lbEnterCardtype.Text = LocaleWrapper.GetMsg(localeComponent.Name);
            lbPrintFront.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print) + " "+ LocaleWrapper.GetMsg(localeComponent.Front);
            lbPrintBack.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print) + " " + LocaleWrapper.GetMsg(localeComponent.Back);
            lbCode.Text = LocaleWrapper.GetMsg(localeComponent.Code);
            lbAutoNum.Text = LocaleWrapper.GetMsg(localeComponent.AutoNum);
        }
        /// <summary>
        /// Reports unsaved changes. RESET wins first; a finished save with no later edit reports
        /// false once and clears cardSaved; a layout difference sets isInEdit; then, if nothing is
        /// flagged, the auto-number fields and coding settings are compared with the stored card
        /// and any difference returns true at once.
        /// </summary>
        public bool wasEdited() {
            if (RESET) return false;
            // A save finished and nothing changed afterwards: reporting false and clearing the
            // flag lets the next call compare the controls normally.
            if (cardSaved && !isInEdit) {
                cardSaved = false;
                return false;
            }
            // Saved earlier but edited again since, so the change still counts.
            if (cardSaved && isInEdit) {
                return true;
            }
            // Layouts have no change handler, so a layout difference is only noticed here or when
            // a save runs.
            if(card != null && editMode && !copycard && LayoutsModified()) {
                isInEdit = true;
            }
            // The range, column and coding settings have no handlers of their own, so they are
            // compared here whenever no handler has flagged an edit.
            if (card != null && editMode && !copycard && !isInEdit) {
                if (card.autoNum) {
                    // An empty box counts as 0, so a stored numFrom of 0 and an empty From box
                    // compare equal. Text that Convert.ToInt32 cannot parse raises a
                    // FormatException that this method does not catch.
                    int from = 0;
                    int to = 0;
                    if (!string.IsNullOrEmpty(ucFrom.GetText())) {
                        from = Convert.ToInt32(ucFrom.GetText());
                    }
                    if (!string.IsNullOrEmpty(ucTo.GetText())) {
                        to = Convert.ToInt32(ucTo.GetText());
                    }
                    
                    
                    if (card.numFrom != from) return true;
                    if (card.numTo != to) return true;
                    // Case-sensitive comparison of the stored column name with the combobox text.
                    if (!card.autoNumCol.Equals(ucDbField.GetText())) return true;
                }
                if (card.code) {
                    // In webservice mode the commissions control inside the coding panel holds the
                    // current coding choice.
                    if (frmMainApp.GetSysConfig().useUniC10Webservice) {
                        foreach (Control c in pnCodingSettingsContainer.Controls) {
                            if (c is ucUniC10Commissions) {
                                try {
                                    UniC10CodingInformation newc = ((ucUniC10Commissions) c).GetCurrentCodingInfo();
                                    // Stored info but none now counts as a change.
                                    if (card.uniC10CodingInfo != null && newc == null) return true;
                                    // Nothing stored and nothing chosen yet (savedCommission 0)
                                    // counts as unchanged; any chosen commission counts as a
                                    // change.
                                    if (card.uniC10CodingInfo == null && newc != null) {
                                        if (newc.savedCommission == 0) {
                                            return false;
                                        }
                                        return true;
                                    }
                                    if (card.uniC10CodingInfo == null && newc == null) return false;
                                    // Both present: batch id, batch name, saved commission and the
                                    // number of commissions are compared. The commission entries
                                    // themselves are not, so the same count with different entries
                                    // passes as unchanged.
                                    if (card.uniC10CodingInfo != null && newc != null) {
                                        if (card.uniC10CodingInfo.codingBatchId != newc.codingBatchId) return true;
                                        if (!card.uniC10CodingInfo.batchName.Equals(newc.batchName)) return true;
                                        if (card.uniC10CodingInfo.savedCommission != newc.savedCommission) {
                                            return true;
                                        }
                                        if (card.uniC10CodingInfo.commissions.Count != newc.commissions.Count) return true;
                                    }
                                    
                                } catch (Exception) {
                                    // Any exception while reading the current coding info makes
                                    // the method report no change.
                                    return false;
                                }
                            }
                        }
                    } else {
                        // Called before resultFiles is read, the same order both save paths use.
                        fileCommissions.SaveResultFiles();
                        // Example: stored {a.x, b.x} and current {a.x, c.x} have equal counts, so
                        // the name loops below decide, and c.x is not found, which returns true.
                        if (card.codingFiles.Count != fileCommissions.resultFiles.Count) return true;
                        if (card.codingFiles.Count == 0 && fileCommissions.resultFiles.Count == 0) return false;
                        // Each current file name must occur among the stored files, and the second
                        // loop checks the reverse, so a duplicate such as {a, a} against {a, b} is
                        // also caught. Only fileName is compared.
                        foreach (CodingFile file in fileCommissions.resultFiles) {
                            bool foundFile = false;
                            foreach (CodingFile file2 in card.codingFiles) {
                                if (file.fileName.Equals(file2.fileName)) {
                                    foundFile = true;
                                    break;
                                }
                            }
                            if (!foundFile) return true;
                        }
                        foreach (CodingFile file2 in card.codingFiles) {
                            bool foundFile = false;
                            foreach (CodingFile file in fileCommissions.resultFiles) {
                                if (file.fileName.Equals(file2.fileName)) {
                                    foundFile = true;
                                    break;
                                }
                            }
                            if (!foundFile) return true;
                        }
                    }
                    
                }
            }
            // No stored field differs, so the result comes from the flags the handlers set.
            return isInEdit;
        }
        /// <summary>
        /// Prepares the control for one card: picks the coding page, localizes hints and labels,
        /// renders the icons, sets import button visibility and starts loading the fields. It
        /// returns before the controls are filled; that happens in
        /// DbFieldWorker_RunWorkerCompleted.
        /// </summary>
        public void LoadConfiguration() {
            RESET = false;
            // The webservice setting decides between UniC10 commissions and file-based coding.
            if (frmMainApp.GetSysConfig().useUniC10Webservice) {
                currentSettingsPage = DetailSettingsPage.P_CODING_UNIC10;
            }
            else {
                currentSettingsPage = DetailSettingsPage.P_CODING;
            }

            layoutName = "CardLayout";

            lbEnterCardtype.ForeColor = Color.DimGray;

            ucFrom.SetHint(LocaleWrapper.GetMsg(localeComponent.From));
            ucTo.SetHint(LocaleWrapper.GetMsg(localeComponent.To));
            ucDbField.SetHint(LocaleWrapper.GetMsg(localeComponent.Field));

            lbFront.Text = LocaleWrapper.GetMsg(localeComponent.Front);
            lbBack.Text = LocaleWrapper.GetMsg(localeComponent.Back);

            lbClickFront.Text = LocaleWrapper.GetMsg(localeComponent.Doubleclick);
            lbClickBack.Text = LocaleWrapper.GetMsg(localeComponent.Doubleclick);

            // Icons are rendered from SVG in black at 22 pixels; the hover handlers swap them for
            // the primary color and back.
            btnEditFront.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            btnDelFront.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);

            btnEditBack.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            btnDelBack.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);

            btnImportFront.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Black, 20, 0);
            btnImportBack.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Black, 20, 0);

            // Import buttons are hidden when the layout editor is used; otherwise they are shown
            // only to users whose role allows layout editing.
            btnImportBack.Visible = btnImportFront.Visible = !frmMainApp.useLayoutEditor;
            if (!frmMainApp.useLayoutEditor) {
                btnImportBack.Visible = btnImportFront.Visible = frmMainApp.GetCurrentUser().userRole.editLayout;
            }

            // Must be read before the worker starts, since DbFieldWorker_DoWork opens both
            // databases with it.
            config = ConfigWrapper.GetConfigData();
            // The worker is created on the UI thread, so its completion handler runs there and may
            // touch controls.
            BackgroundWorker BW = new BackgroundWorker();
            BW.DoWork += DbFieldWorker_DoWork;
            BW.RunWorkerCompleted += DbFieldWorker_RunWorkerCompleted;
            BW.RunWorkerAsync();
        }

        /// <summary>
        /// Finishes loading on the UI thread: reports a load error or an unreachable webservice,
        /// fills the combobox, resets the edit flags, fills the controls from card or from
        /// defaults, builds the coding panel, applies the license limits and tells master that the
        /// control is ready.
        /// </summary>
        private void DbFieldWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // e.Result is read only when no error occurred; false means the webservice test failed
            // in edit mode and card was not reloaded.
            if (e.Error != null) {
                MessageBox.Show(e.Error.Message);
            } else if (!((bool)e.Result)) {

                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_UniC10Webservice));
            }
            // With no field names the combobox is left untouched; otherwise it is filled with
            // cardId as the default.
            if (dBFields.Count > 0) {
                ucDbField.InitCombobox(dBFields, RequiredCustomerFields.cardId.ToString());
            }
            // Flags are reset before the controls are filled; setting the switches to the stored
            // values below leaves isInEdit false for an existing card.
            saveError = false;
            isInEdit = false;
            // A copy counts as unsaved from the start, just like a new card type below.
            if (copycard) {
                isInEdit = true;
            }
            if (card != null) {
                InitCard();
            } else {
                isInEdit = true;
                InitCreateNew();
                InitEmptyFront();
                InitEmptyBack();
            }
            Cursor.Hide();
            InitCodingInformation();
            Cursor.Show();
            // Without a license, or with UniC10 encoding inactive, coding can't be switched on and
            // is turned off.
            if (LicenseWrapper.foundLicense == null || !LicenseWrapper.UniC10EncodingActive()) {
                lbCode.Enabled = false;
                swCode.Enabled = false;
                swCode.Checked = false;
            }
            // Calling the handlers directly applies panel visibility and change flags for the
            // current state, since CheckedChanged fires only when the value actually changed.
            swCode_CheckedChanged(this, new EventArgs()); // HACK TO AVOID HEIGHT PROBLEMS
            swPrePrintDialog_CheckedChanged(this, new EventArgs());
            swPrintFront.CheckedChanged += swPrintFront_CheckedChanged;
            swPrintBack.CheckedChanged += swPrintBack_CheckedChanged;
            // Sent only after all controls and the coding panel are in place.
            master.Notify(this);
        }

        /// <summary>
        /// Runs on a worker thread. It fills both field lists, customer columns before system
        /// fields, and sets Result to true. In edit mode it reloads card by id from the system
        /// database, in webservice mode only after a successful connection test; a failed test sets
        /// Result to false and keeps the caller's card.
        /// </summary>
        void DbFieldWorker_DoWork(object sender, DoWorkEventArgs e) {

            dBFields = new List<string>();
            dBFieldObjects = new List<object>();
            DatabaseWrapper db = new DatabaseWrapper(config.customerDBConfig);
            List<SystemField> sysFields = db.GetSystemFields();
            List<CustomerField> customerFields = db.GetCustomerColumns(config.customerTable);
            DatabaseWrapper connectedSystem = new DatabaseWrapper(config.systemDBConfig);
            foreach (CustomerField field in customerFields) {
                dBFields.Add(field.name);
                dBFieldObjects.Add(field);
            }
            foreach (SystemField field in sysFields) {
                dBFields.Add(field.systemFieldName);
                dBFieldObjects.Add(field);
            }
            e.Result = true;
            if (editMode) {
                DatabaseWrapper db2 = new DatabaseWrapper(config.systemDBConfig);
                if (frmMainApp.GetSysConfig().useUniC10Webservice) {
                    UniC10Wrapper unic10w = new UniC10Wrapper();
                    if (unic10w.TestConnection()) {
                        // The reloaded card becomes the baseline for wasEdited and
                        // LayoutsModified.
                        card = db2.GetCardtype(card.cardTypeId, false, 0, true);
                    } else {
                        e.Result = false;
                    }
                } else {
                    card = db2.GetCardtype(card.cardTypeId, false, 0, true);
                }
                
            }
        }

        /// <summary>
        /// Defaults for a new card type: print front on, everything else off, empty range. card is
        /// null here, so the switch handlers leave isInEdit alone.
        /// </summary>
        private void InitCreateNew() {
            tbCardtypeName.Text = "";
            swPrintFront.Checked = true;
            swPrintBack.Checked = false;
            swCode.Checked = false;
            swAutoNum.Checked = false;
            swPrePrintDialog.Checked = false;
            ucFrom.SetText("");
            ucTo.SetText("");
            ucDbField.InitCombobox(dBFields, RequiredCustomerFields.cardId.ToString());
        }
        /// <summary>
        /// Copies the stored card into the controls and working layouts. A copy gets an empty name,
        /// which the save rejects, so it must be renamed first.
        /// </summary>
        private void InitCard() {
            if (copycard) {
                tbCardtypeName.Text = "";
            } else {
                tbCardtypeName.Text = card.name;
            }
            layoutFront = card.layoutFront;
            layoutBack = card.layoutBack;
            swPrintFront.Checked = card.printFront;
            swPrintBack.Checked = card.printBack;
            swCode.Checked = card.code;
            swAutoNum.Checked = card.autoNum;
            swPrePrintDialog.Checked = card.prePrintDialog;
            ucFrom.SetText(card.numFrom.ToString());
            ucTo.SetText(card.numTo.ToString());
            ucDbField.InitCombobox(dBFields, RequiredCustomerFields.cardId.ToString());
            // FastReportWrapper.GetPreview takes no layout argument, so the layout has to be
            // loaded with InitDatatable before the preview is drawn.
            if (!string.IsNullOrEmpty(layoutFront)) {
                if (!frmMainApp.useLayoutEditor) {
                    FastReportWrapper.InitDatatable(dBFieldObjects, layoutFront);
                }
                ShowFrontPreview();
            } else {
                InitEmptyFront();
            }
            if (!string.IsNullOrEmpty(layoutBack)) {
                if (!frmMainApp.useLayoutEditor) {
                    FastReportWrapper.InitDatatable(dBFieldObjects, layoutBack);
                }
                ShowBackPreview();
            } else {
                InitEmptyBack();
            }
        }

        /// <summary>
        /// Draws the front preview: the layout editor renders layoutFront with no variable values
        /// and corners of 25, FastReport renders whatever layout was loaded last with corners of
        /// 10. Hides the hint and enables delete.
        /// </summary>
        private void ShowFrontPreview() {
            if (frmMainApp.useLayoutEditor) {
                Bitmap map = LayoutEditorWrapper.GetPreviewImage(layoutFront, new List<VarFieldDesc>());
                pbFront.Image = RoundedImageWrapper.RoundCorners(map, 25, Color.White);
            } else {
                // layoutFront is not passed here; callers load it into FastReportWrapper first.
                Bitmap map = FastReportWrapper.GetPreview();
                pbFront.Image = RoundedImageWrapper.RoundCorners(map, 10, Color.White);
            }
            lbClickFront.Visible = false;
            btnDelFront.Enabled = true;
        }

        /// <summary>
        /// Same as ShowFrontPreview, for layoutBack and the back picture box.
        /// </summary>
        private void ShowBackPreview() {
            if (frmMainApp.useLayoutEditor) {
                Bitmap map = LayoutEditorWrapper.GetPreviewImage(layoutBack, new List<VarFieldDesc>());
                pbBack.Image = RoundedImageWrapper.RoundCorners(map, 25, Color.White);
            } else {
                Image map = FastReportWrapper.GetPreview();
                pbBack.Image = RoundedImageWrapper.RoundCorners(map, 10, Color.White);
            }
            lbClickBack.Visible = false;
            btnDelBack.Enabled = true;
        }


        private void cardLayoutFront_MouseDoubleClick(object sender, MouseEventArgs e) {
            EditFrontLayout();
        }

        /// <summary>
        /// Opens the configured designer for the front layout if the user's role allows layout
        /// editing. In edit mode a layout that now differs from the stored one is saved straight
        /// away; a new card type keeps it in memory until the user saves.
        /// </summary>
        private void EditFrontLayout() {
            if (!frmMainApp.GetCurrentUser().userRole.editLayout) return;
            if (frmMainApp.useLayoutEditor) {
                // layoutFront is passed by ref, so the editor writes the edited layout back into
                // it.
                LayoutEditorWrapper.OpenLayoutEditor(frmMainApp.Handle, ref layoutFront, dBFields, layoutName, "", "de");
                // An empty result leaves the previous preview on screen.
                if (!string.IsNullOrEmpty(layoutFront)) {
                    ShowFrontPreview();
                }
            } else {
                FastReportWrapper.currentLayoutname = tbCardtypeName.Text;
                // The designer opens whatever InitDatatable loaded, and the edited text is read
                // back from layoutString afterwards.
                FastReportWrapper.InitDatatable(dBFieldObjects, layoutFront);
                FastReportWrapper.OpenFRDesigner();
                layoutFront = FastReportWrapper.layoutString;
                ShowFrontPreview();
            }
            // Saving with false keeps saveFromCardControl off, so on success card becomes the
            // saved version and remains the baseline.
            if (editMode && LayoutsModified()) {
                SaveCard(false);
            }
        }


        private void cardLayoutBack_MouseDoubleClick(object sender, MouseEventArgs e) {
            EditBackLayout();
        }
        /// <summary>
        /// Same as EditFrontLayout, for layoutBack.
        /// </summary>
        private void EditBackLayout() {
            if (!frmMainApp.GetCurrentUser().userRole.editLayout) return;
            if (frmMainApp.useLayoutEditor) {
                LayoutEditorWrapper.OpenLayoutEditor(frmMainApp.Handle, ref layoutBack, dBFields, layoutName, "", "de");
                if (!string.IsNullOrEmpty(layoutBack)) {
                    ShowBackPreview();
                }
            } else {
                FastReportWrapper.currentLayoutname = tbCardtypeName.Text;
                FastReportWrapper.InitDatatable(dBFieldObjects, layoutBack);
                FastReportWrapper.OpenFRDesigner();
                layoutBack = FastReportWrapper.layoutString;
                ShowBackPreview();
            }
            if (editMode && LayoutsModified()) {
                SaveCard(false);
            }
        }
        /// <summary>
        /// Clears the front layout in memory only, disables delete and shows the hint, drawing a
        /// blank image or FastReport's preview of the empty layout.
        /// </summary>
        private void InitEmptyFront() {
            layoutFront = "";
            btnDelFront.Enabled = false;
            lbClickFront.Visible = true;
            if (frmMainApp.useLayoutEditor) {
                pbFront.Image = RoundedImageWrapper.RoundCorners(Resources.blank_white, 25, Color.White);
            } else {
                FastReportWrapper.InitDatatable(dBFieldObjects, layoutFront);
                Bitmap emptyPreview = FastReportWrapper.GetPreview();
                pbFront.Image = RoundedImageWrapper.RoundCorners(emptyPreview, 10, Color.White);
            }
        }
        private void InitEmptyBack() {
            layoutBack = "";
            btnDelBack.Enabled = false;
            lbClickBack.Visible = true;
            if (frmMainApp.useLayoutEditor) {
                pbBack.Image = RoundedImageWrapper.RoundCorners(Resources.blank_white, 25, Color.White);
            } else {
                FastReportWrapper.InitDatatable(dBFieldObjects, layoutBack);
                Bitmap emptyPreview = FastReportWrapper.GetPreview();
                pbBack.Image = RoundedImageWrapper.RoundCorners(emptyPreview, 10, Color.White);
            }
        }

        /// <summary>
        /// Unlike edit and import, deleting does not save; the change is found by LayoutsModified
        /// at the next wasEdited or save.
        /// </summary>
        private void btnDeleteFront_Click(object sender, EventArgs e) {
            InitEmptyFront();
        }
        private void btnDeleteBack_Click(object sender, EventArgs e) {
            InitEmptyBack();
        }

        /// <summary>
        /// Entry point for saves. With fromCardControl true a successful save drops card and
        /// switches master to the card list; the flag keeps its value until the next call.
        /// </summary>
        public void SaveCard(bool fromCardControl) {
            saveFromCardControl = fromCardControl;
            btnSaveCardType_Click(this, new EventArgs());
        }

        /// <summary>
        /// Expects card to be set; compares the full layout texts ordinally, so any difference in
        /// one side counts.
        /// </summary>
        private bool LayoutsModified() {
            bool frontModified = false;
            bool backModified = false;
            frontModified = !layoutFront.Equals(card.layoutFront);
            backModified = !layoutBack.Equals(card.layoutBack);
            return (frontModified || backModified);
        }

        /// <summary>
        /// Validates the name, then builds a fresh IDO360_CardType from the controls on the UI
        /// thread, resolves the UniC10 batch id if commissions are chosen, collects coding files
        /// and hands the record to BgWorker_DoWork.
        /// </summary>
        private void btnSaveCardType_Click(object sender, EventArgs e) {
            // An empty name stops here without starting the worker.
            if (string.IsNullOrEmpty(tbCardtypeName.Text)) {
                saveError = true;
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameEmpty));
                tbCardtypeName.Focus();
                return;
            }
            // Cleared so that wasEdited cannot see an earlier success while this save is still
            // running.
            cardSaved = false;
            BackgroundWorker BW = new BackgroundWorker();
            BW.DoWork += BgWorker_DoWork;
            BW.RunWorkerCompleted += BgWorker_RunWorkerCompleted;
            String name = tbCardtypeName.Text;
            if (editMode) {
                bool printSame = false;
                // True when either layout differs from the stored card; the worker then raises the
                // version number.
                printSame = LayoutsModified();
                // A copy is sent with id 0; the worker decides between create and update by
                // copycard, not by this id.
                IDO360_CardType cardT = new IDO360_CardType {
                    cardTypeId = copycard ? 0 : card.cardTypeId,
                    layoutFront = layoutFront,
                    layoutBack = layoutBack,
                    name = name,
                    printFront = swPrintFront.Checked,
                    printBack = swPrintBack.Checked,
                    code = swCode.Checked,
                    read = false,
                    autoNum = swAutoNum.Checked,
                    prePrintDialog = swPrePrintDialog.Checked
                };
                // Range boxes are read only when they hold text; with auto numbering off the
                // stored value is 0, so From "100" with the switch off is saved as numFrom 0.
                if (!string.IsNullOrEmpty(ucFrom.GetText())) {
                    cardT.numFrom = cardT.autoNum ? Convert.ToInt32(ucFrom.GetText()) : 0;
                }
                if (!string.IsNullOrEmpty(ucTo.GetText())) {
                    cardT.numTo = cardT.autoNum ? Convert.ToInt32(ucTo.GetText()) : 0;
                }
                // With auto numbering off, the column falls back to the cardId field name.
                cardT.autoNumCol = cardT.autoNum ? ucDbField.GetText() : RequiredCustomerFields.cardId.ToString();
                // With categories enabled the current category from the settings is used;
                // otherwise the stored card's category is kept.
                if (frmMainApp.GetSysConfig().useCategory) {
                    cardT.catId = Properties.Settings.Default.CurrentCat;
                }
                else {
                    cardT.catId = card.catId;
                }
                // The stored coding info is kept unless a commissions control is present in the
                // coding panel.
                cardT.uniC10CodingInfo = card.uniC10CodingInfo;
                foreach (Control c in pnCodingSettingsContainer.Controls) {
                    if (c is ucUniC10Commissions) {
                        ucUniC10Commissions com = (ucUniC10Commissions)c;
                        cardT.uniC10CodingInfo = com.GetCurrentCodingInfo();
                        cardT.cardIDColumn = com.cardIdField;
                        // When commissions are chosen a batch name is required; without one the
                        // save stops with saveError set.
                        if (cardT.uniC10CodingInfo.commissions.Count > 0) {
                            if (string.IsNullOrEmpty(cardT.uniC10CodingInfo.batchName)) {
                                saveError = true;
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.BatchNameMissing));
                                return;
                            }
                            // Resolves the batch id synchronously on the UI thread: it fetches the
                            // commissions for the saved commission, takes the version of the one
                            // whose id matches, collects all ids and version ids and asks the
                            // webservice for the coding batch id.
                            int batchId = 0;
                            uint commissionId = (uint)cardT.uniC10CodingInfo.savedCommission;
                            uint versionId = 0;
                            List<uint> commissionVersionIds = new List<uint>();
                            List<uint> commissionIds = new List<uint>();
                            UniC10Wrapper unicUtil = new UniC10Wrapper();
                            foreach (Commission com2 in unicUtil.GetCommissions(cardT.uniC10CodingInfo.savedCommission)) {
                                // If no fetched commission matches, versionId stays 0.
                                if (com2.commissionID == commissionId) {
                                    versionId = com2.commissionVersion.commissionVersionID;
                                }
                                commissionVersionIds.Add(com2.commissionVersion.commissionVersionID);
                                commissionIds.Add(com2.commissionID);
                            }
                            batchId = unicUtil.GetCodingBatchId(commissionId, versionId, commissionVersionIds, cardT.uniC10CodingInfo.batchName, commissionIds);
                            cardT.uniC10CodingInfo.codingBatchId = batchId;
                        }
                    }
                }

                // File coding results are collected in both modes; the card id column comes from
                // the file panel only when the webservice is off.
                fileCommissions.SaveResultFiles();
                if (!frmMainApp.GetSysConfig().useUniC10Webservice) {
                    cardT.cardIDColumn = fileCommissions.cardIdField;
                }
 
                cardT.codingFiles = fileCommissions.resultFiles;

                // The worker reads index 0 as the card record and index 1 as the version-bump
                // flag, so this order must match BgWorker_DoWork.
                BW.RunWorkerAsync(new List<Object> { cardT, printSame });
            } else {
                // New card type: no id is set, and the category is 0 unless categories are
                // enabled.
                IDO360_CardType cardT = new IDO360_CardType {
                    name = name,
                    layoutFront = layoutFront,
                    layoutBack = layoutBack,
                    printFront = swPrintFront.Checked,
                    printBack = swPrintBack.Checked,
                    code = swCode.Checked,
                    read = false,
                    autoNum = swAutoNum.Checked,
                    prePrintDialog = swPrePrintDialog.Checked,
                };
                if (!string.IsNullOrEmpty(ucFrom.GetText())) {
                    cardT.numFrom = cardT.autoNum ? Convert.ToInt32(ucFrom.GetText()) : 0;
                }
                if (!string.IsNullOrEmpty(ucTo.GetText())) {
                    cardT.numTo = cardT.autoNum ? Convert.ToInt32(ucTo.GetText()) : 0;
                }
                cardT.autoNumCol = cardT.autoNum ? ucDbField.GetText() : RequiredCustomerFields.cardId.ToString();
                if (frmMainApp.GetSysConfig().useCategory) {
                    cardT.catId = Properties.Settings.Default.CurrentCat;
                } else {
                    cardT.catId = 0;
                }
                foreach (Control c in pnCodingSettingsContainer.Controls) {
                    if (c is ucUniC10Commissions) {
                        ucUniC10Commissions com = (ucUniC10Commissions)c;
                        cardT.uniC10CodingInfo = com.GetCurrentCodingInfo();
                        cardT.cardIDColumn = com.cardIdField;
                        if (cardT.uniC10CodingInfo.commissions.Count > 0) {
                            if (string.IsNullOrEmpty(cardT.uniC10CodingInfo.batchName)) {
                                // This path sets isInEdit instead of saveError before stopping.
                                isInEdit = true;
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.BatchNameMissing));
                                return;
                            }
                            int batchId = 0;
                            uint commissionId = (uint)cardT.uniC10CodingInfo.savedCommission;
                            uint versionId = 0;
                            List<uint> commissionVersionIds = new List<uint>();
                            List<uint> commissionIds = new List<uint>();
                            UniC10Wrapper unicUtil = new UniC10Wrapper();
                            foreach (Commission com2 in unicUtil.GetCommissions(cardT.uniC10CodingInfo.savedCommission)) {
                                if (com2.commissionID == commissionId) {
                                    versionId = com2.commissionVersion.commissionVersionID;
                                }
                                commissionVersionIds.Add(com2.commissionVersion.commissionVersionID);
                                commissionIds.Add(com2.commissionID);
                            }
                            batchId = unicUtil.GetCodingBatchId(commissionId, versionId, commissionVersionIds, cardT.uniC10CodingInfo.batchName, commissionIds);
                            cardT.uniC10CodingInfo.codingBatchId = batchId;
                        }
                    }
                }
                fileCommissions.SaveResultFiles();
                if (!frmMainApp.GetSysConfig().useUniC10Webservice) {
                    cardT.cardIDColumn = fileCommissions.cardIdField;
                }
                cardT.codingFiles = fileCommissions.resultFiles;
                // A new card type never raises a version number.
                BW.RunWorkerAsync(new List<Object> { cardT, false });
            }
        }
        /// <summary>
        /// Runs on the UI thread after the save worker. An exception in the worker counts as a
        /// failed save; success clears isInEdit, sets cardSaved and, for card-control saves, drops
        /// card and returns to the card list.
        /// </summary>
        private void BgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                saveError = true;
            }
            if (!saveError) {
                isInEdit = false;
                if (saveFromCardControl) {
                    card = null;
                }
                cardSaved = true;
                Console.WriteLine(string.Format("{0} Save Completed", DateTime.Now));
                if (saveFromCardControl) {
                    master.SetPage(CARD_PAGE.CARDS,false);
                }
                
            } else {
                // The message is the exception text or the localized string the worker put into
                // e.Result.
                MessageBox.Show(e.Error != null ? e.Error.Message : e.Result as string);
                tbCardtypeName.Focus();
            }
            
        }


        /// <summary>
        /// A range is valid only if from is strictly below to and it does not overlap the
        /// global auto-number range or the range of another auto-numbering card type. All
        /// bounds are inclusive. Example: with a global range of 1000-1999, the range 1500-2500 is
        /// rejected because 1500 falls inside it. With another card type on 3000-4000, the range
        /// 2500-3000 is rejected because 3000 equals that type's lower bound.
        /// </summary>
        private bool NumRangeValid(List<IDO360_CardType> cards, int from, int to, int id) {
            bool valid = true;
            // Equal bounds are rejected too, so 100 to 100 is invalid.
            if (from >= to) return false;
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            // The global range is checked only when global auto numbering is on. The third test
            // catches enclosure: with a global 1000-1999, the range 500-2500 has neither bound
            // inside yet is rejected.
            if (sysConfig.globalAutoNum) {
                if (from >= sysConfig.autoNumFrom && from <= sysConfig.autoNumTo) {
                    return false;
                }
                if (to >= sysConfig.autoNumFrom && to <= sysConfig.autoNumTo) {
                    return false;
                }
                if (from <= sysConfig.autoNumFrom && to >= sysConfig.autoNumTo) {
                    return false;
                }
            }
            foreach (IDO360_CardType cT in cards) {
                // Card types without auto numbering are ignored, and so is the one whose id equals
                // id; a copy passes id 0, so its source card's range counts as a conflict.
                if (cT.autoNum && cT.cardTypeId != id) {
                    if (from >= cT.numFrom && from <= cT.numTo) {
                        return false;
                    }
                    if (to >= cT.numFrom && to <= cT.numTo) {
                        return false;
                    }
                    if (from <= cT.numFrom && to >= cT.numTo) {
                        return false;
                    }
                }
            }
            return valid;
        }


        /// <summary>
        /// Runs on a worker thread. It checks the range against all card types, then name
        /// uniqueness, then creates or updates the record. Each failure sets saveError and a
        /// localized message in e.Result and returns early.
        /// </summary>
        void BgWorker_DoWork(object sender, DoWorkEventArgs e) {
            saveError = false;
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            bool ignoreForeignWarning = false;
            IDO360_CardType cardT = (IDO360_CardType)((List<Object>)e.Argument)[0];


            String cardName = "";


            bool printSame = (bool)((List<Object>)e.Argument)[1];

            //check auto num valid
            
            List<IDO360_CardType> cards = db.GetLayouts(true);
            if (cardT.autoNum) {
                // The list from GetLayouts(true) includes the card being saved, which
                // NumRangeValid skips by id.
                if (!NumRangeValid(cards, cardT.numFrom, cardT.numTo, cardT.cardTypeId)) {
                    saveError = true;
                    e.Result = LocaleWrapper.GetMsg(localeComponent.Err_NumRangeConflict);
                    return;
                }
            }
            

            if (editMode) {
                // For a copy any existing name is rejected; otherwise an existing name passes only
                // when it equals the stored name ignoring case, so renaming "Staff" to "STAFF" is
                // allowed.
                String checkName = cardT.name.ToLower();
                if (db.CardTypeExists(cardT.name) && (copycard || !checkName.Equals(card.name.ToLower()))) {
                    saveError = true;
                    cardName = LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse);
                    e.Result = cardName;
                    return;
                } else {
                    if (frmMainApp.GetSysConfig().useUniC10Webservice) {
                        UniC10Wrapper unicUtil = new UniC10Wrapper();
                        // If the webservice is configured but unreachable, the warning about
                        // foreign references is skipped when writing.
                        ignoreForeignWarning = !unicUtil.TestConnection();
                    }
                    if (copycard) {
                        // cardT is passed by ref so the create call can update it. The new record
                        // gets version 0, and if writing the version fails it is deleted again.
                        db.CreateNewCardType(ref cardT, ignoreForeignWarning);
                        cardT.versionNumber = 0;
                        try {
                            db.UpdateCardTypeVersion(cardT);
                        } catch (Exception) {
                            db.DeleteCardType(cardT);
                            saveError = true;
                            cardName = LocaleWrapper.GetMsg(localeComponent.Err_Layout);
                            e.Result = cardName;
                            return;
                        }
                    } else {
                        db.UpdateCardtype(cardT,ignoreForeignWarning);
                    }
                    if (!copycard) {
                        // Example: stored version 3 with a changed layout is written as version 4.
                        // Unlike the create paths, a failure here deletes nothing.
                        if (printSame) {
                            cardT.versionNumber = card.versionNumber + 1;
                            try {
                                db.UpdateCardTypeVersion(cardT);
                            } catch (Exception) {
                                Cursor.Show();
                                saveError = true;
                                cardName = LocaleWrapper.GetMsg(localeComponent.Err_Layout);
                                e.Result = cardName;
                                return;
                            }
                        }
                    }
                    // The protocol records a copy as a creation and everything else as an edit.
                    if (copycard) {
                        ProtocolWrapper.CreateProtocolEntry(UserAction.CREATE_CARDTYPE, ProtocolDesc.None, "", 1, cardT.cardTypeId);
                    } else {
                        ProtocolWrapper.CreateProtocolEntry(UserAction.EDIT_CARDTYPE, ProtocolDesc.None, "", 1, cardT.cardTypeId);
                    }
                    
                    
                    // The saved record becomes the new baseline and copy mode ends, so the next
                    // save updates it instead of creating another.
                    if (!saveFromCardControl) {
                        card = cardT;
                        copycard = false;
                    }
                }
            } else {
                // A duplicate name also marks the form as edited so the unsaved state is kept.
                if (db.CardTypeExists(cardT.name)) {
                    isInEdit = true;
                    saveError = true;
                    cardName = LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse);
                    e.Result = cardName;
                    return;
                } else {
                    if (frmMainApp.GetSysConfig().useUniC10Webservice) {
                        UniC10Wrapper unicUtil = new UniC10Wrapper();
                        ignoreForeignWarning = !unicUtil.TestConnection();
                    }
                    db.CreateNewCardType(ref cardT, ignoreForeignWarning);
                    cardT.versionNumber = 0;
                    try {
                        db.UpdateCardTypeVersion(cardT);
                    } catch (Exception) {
                        db.DeleteCardType(cardT);
                        saveError = true;
                        cardName = LocaleWrapper.GetMsg(localeComponent.Err_Layout);
                        e.Result = cardName;
                        return;
                    }
                    // Switching to edit mode makes the next save update this record instead of
                    // creating another.
                    if (!saveFromCardControl) {
                        card = cardT;
                        editMode = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the range panel only while auto numbering is on.
        /// </summary>
        private void swAutoNum_CheckedChanged(object sender, EventArgs e) {
            

            if (swAutoNum.Checked) {
                pnAutoNum.Visible = true;
            } else { pnAutoNum.Visible = false; }
            
            
            // isInEdit is assigned, not only set, so it reflects this switch's comparison at the
            // time of the toggle; the other switch handlers work the same way, and wasEdited
            // re-checks layouts, range and coding separately.
            if (card != null && editMode && !copycard) {
                if (card.autoNum != swAutoNum.Checked) {
                    isInEdit = true;
                } else {
                    isInEdit = false;
                }
            }
        }

        /// <summary>
        /// Refresh forces pnTbCardtypeName_Paint to redraw the border with the new focus state.
        /// </summary>
        private void tbCardtypeName_Enter(object sender, EventArgs e) {
            lbEnterCardtype.ForeColor = ColorCodes.Primary;
            enter = true;
            pnTbCardtypeName.Refresh();
        }
        private void tbCardtypeName_Leave(object sender, EventArgs e) {
            lbEnterCardtype.ForeColor = Color.DimGray;
            enter = false;
            pnTbCardtypeName.Refresh();
        }

        /// <summary>
        /// Switches the coding panel to file coding and rebuilds it.
        /// </summary>
        private void btnCodingSettings_Click(object sender, EventArgs e) {
            currentSettingsPage = DetailSettingsPage.P_CODING;
            InitCodingInformation();
        }

        /// <summary>
        /// The RFID page adds no control, so the coding panel is left empty.
        /// </summary>
        private void btnRFIDRead_Click(object sender, EventArgs e) {
            currentSettingsPage = DetailSettingsPage.P_RFID_READ;
            InitCodingInformation();
        }



        /// <summary>
        /// Removes any coding control already in the panel, then builds the one for
        /// currentSettingsPage.
        /// </summary>
        private void InitCodingInformation() {
            pnCodingSettingsContainer.SuspendLayout();
            foreach (Control c in pnCodingSettingsContainer.Controls) {
                if (c is ucUniC10Commissions) {
                    pnCodingSettingsContainer.Controls.Remove(c);
                }
                if (c is ucFileCommissions) {
                    pnCodingSettingsContainer.Controls.Remove(c);
                }
            }
            switch (currentSettingsPage) {
                // Uses the stored coding files and id column, or an empty list and the cardId
                // default for a new card; the new instance replaces fileCommissions, which the
                // save paths read.
                case DetailSettingsPage.P_CODING:

                    if (card != null) {
                        fileCommissions = new ucFileCommissions(card.codingFiles, card.cardIDColumn);
                        fileCommissions.InitComponent();
                    } else {
                        fileCommissions = new ucFileCommissions(new List<CodingFile>(), RequiredCustomerFields.cardId.ToString());
                        fileCommissions.InitComponent();
                    }
                    fileCommissions.Dock = DockStyle.Fill;
                    fileCommissions.InitFileNames();
                    pnCodingSettingsContainer.Controls.Add(fileCommissions);
                    break;
                case DetailSettingsPage.P_RFID_READ:
                    break;
                case DetailSettingsPage.P_MAGNET:
                    break;
                // The commissions control gets the stored coding info, id, copy flag and id
                // column; a new card type gets null, 0, false and the cardId default. A one-second
                // timer follows to set the saved commission.
                case DetailSettingsPage.P_CODING_UNIC10:
                    if (card != null) {
                        ucUniC10Commissions com =
                            new ucUniC10Commissions(card.uniC10CodingInfo, card.cardTypeId, copycard, card.cardIDColumn);
                        com.Dock = DockStyle.Fill;
                        pnCodingSettingsContainer.Controls.Add(com);
                        pnCodingSettingsContainer.ResumeLayout(false);
                        pnCodingSettingsContainer.PerformLayout();
                        commissionTimer = new Timer();
                        commissionTimer.Tick += CommissionTimer_Tick;
                        commissionTimer.Interval = 1000;
                        commissionTimer.Start();
                    } else {
                        ucUniC10Commissions com = new ucUniC10Commissions(null, 0, false, RequiredCustomerFields.cardId.ToString());
                        com.Dock = DockStyle.Fill;
                        pnCodingSettingsContainer.Controls.Add(com);
                        pnCodingSettingsContainer.ResumeLayout(false);
                        pnCodingSettingsContainer.PerformLayout();
                        commissionTimer = new Timer();
                        commissionTimer.Tick += CommissionTimer_Tick;
                        commissionTimer.Interval = 1000;
                        commissionTimer.Start();
                    }
                    
                    break;
            }
        }

        /// <summary>
        /// Stops the timer first so it fires once, then calls SetSavedCommission on the first
        /// commissions control found.
        /// </summary>
        private void CommissionTimer_Tick(object sender, EventArgs e) {
            commissionTimer.Stop();
            foreach (Control c in pnCodingSettingsContainer.Controls) {
                if (c is ucUniC10Commissions) {
                    ((ucUniC10Commissions) c).SetSavedCommission();
                    return;
                }
            }
        }


        /// <summary>
        /// Shows the coding panel only while coding is on; Update repaints at once.
        /// </summary>
        private void swCode_CheckedChanged(object sender, EventArgs e) {
            pnCodingSettingsContainer.Visible = swCode.Checked;
            
            if (card != null && editMode && !copycard) {
                if (card.code != swCode.Checked) {
                    isInEdit = true;
                } else {
                    isInEdit = false;
                }
            }
            
            
            this.Update();
        }

        /// <summary>
        /// Greys out the front title and disables its edit and delete buttons while the front is
        /// not printed. The hint shows only when there is no layout and printing is on; a present
        /// layout gets a greyscale preview when off and a fresh one when turned back on.
        /// </summary>
        private void swPrintFront_CheckedChanged(object sender, EventArgs e) {
            lbFront.ForeColor = swPrintFront.Checked ? Color.Black : Color.LightGray;
            btnDelFront.Enabled = swPrintFront.Checked;
            btnEditFront.Enabled = swPrintFront.Checked;
            if (card != null && editMode && !copycard) {
                if (card.printFront != swPrintFront.Checked) {
                    isInEdit = true;
                } else {
                    isInEdit = false;
                }
            }
            if (string.IsNullOrEmpty(layoutFront)) {
                lbClickFront.Visible = swPrintFront.Checked;
            }
            if (!swPrintFront.Checked && !string.IsNullOrEmpty(layoutFront)) {
                // The current preview is cloned so the greyscale pass draws from its own copy of
                // the bitmap.
                Bitmap map = (Bitmap)pbFront.Image.Clone();
                savedFrontImage = (Image)pbFront.Image.Clone();
                Bitmap newMap = MakeGrayscale3(map);
                pbFront.Image = (Image)newMap;
            } else if (swPrintFront.Checked && !string.IsNullOrEmpty(layoutFront)) {
                ShowFrontPreview();
            }
            this.Update();
        }

        /// <summary>
        /// Same as swPrintFront_CheckedChanged, for the back side.
        /// </summary>
        private void swPrintBack_CheckedChanged(object sender, EventArgs e) {
            lbBack.ForeColor = swPrintBack.Checked ? Color.Black : Color.LightGray;
            btnDelBack.Enabled = swPrintBack.Checked;
            btnEditBack.Enabled = swPrintBack.Checked;
            if (card != null && editMode && !copycard) {
                if (card.printBack != swPrintBack.Checked) {
                    isInEdit = true;
                } else {
                    isInEdit = false;
                }
            }

            if (string.IsNullOrEmpty(layoutBack)) {
                lbClickBack.Visible = swPrintBack.Checked;
            }
            if (!swPrintBack.Checked && !string.IsNullOrEmpty(layoutBack)) {
                Bitmap map = (Bitmap)pbBack.Image.Clone();
                savedBackImage = (Image)pbBack.Image.Clone();
                Bitmap newMap = MakeGrayscale3(map);
                pbBack.Image = (Image)newMap;
            } else if (swPrintBack.Checked && !string.IsNullOrEmpty(layoutBack)) {
                ShowBackPreview();
            }
            this.Update();
        }

        /// <summary>
        /// Draws the image through a ColorMatrix that sets each of red, green and blue to 0.3 R +
        /// 0.59 G + 0.11 B and keeps alpha. Example: pure red (255, 0, 0) becomes 76.5 in every
        /// channel, a dark grey.
        /// </summary>
        private Bitmap MakeGrayscale3(Bitmap original) {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            using (Graphics g = Graphics.FromImage(newBitmap)) {
                //create the grayscale ColorMatrix
                ColorMatrix colorMatrix = new ColorMatrix(
                    new[]
                    {
                        new[] {.3f, .3f, .3f, 0, 0},    
                        new[] {.59f, .59f, .59f, 0, 0}, 
                        new[] {.11f, .11f, .11f, 0, 0}, 
                        new float[] {0, 0, 0, 1, 0},            
                        new float[] {0, 0, 0, 0, 1}
                    });

                //create some image attributes
                using (ImageAttributes attributes = new ImageAttributes()) {
                    //set the greyscale color matrix
                    attributes.SetColorMatrix(colorMatrix);

                    //draw the original image on the new image
                    //using the grayscale color matrix

                    g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                        0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            return newBitmap;
        }

        /// <summary>
        /// Only sets the flag, compared case-sensitively; typing the stored name back does not
        /// clear it.
        /// </summary>
        private void tbCardtypeName_TextChanged(object sender, EventArgs e) {
            if (card != null && editMode && !copycard && !card.name.Equals(tbCardtypeName.Text)) {
                isInEdit = true;
            }
        }

        private void CheckForEdit() {
            

        }

        /// <summary>
        /// Compares only this switch with the stored card; it also runs once directly after
        /// loading.
        /// </summary>
        private void swPrePrintDialog_CheckedChanged(object sender, EventArgs e) {
            if (card != null && editMode && !copycard) {
                if (card.prePrintDialog != swPrePrintDialog.Checked) {
                    isInEdit = true;
                } else {
                    isInEdit = false;
                }
            }
        }
        /// <summary>
        /// Fakes a drop shadow under and to the right of each child, except one named
        /// pnCardtypeName: five one-pixel lines per edge, each a pixel further out and lighter,
        /// from 181 to 235 grey. A small white path at the outer corner is then filled over the
        /// shadow.
        /// </summary>
        private void PaintShadow(object sender, PaintEventArgs e)
        {
            Color[] colors = new Color[5];
            colors[0] = Color.FromArgb(181, 181, 181);
            colors[1] = Color.FromArgb(195, 195, 195);
            colors[2] = Color.FromArgb(211, 211, 211);
            colors[3] = Color.FromArgb(225, 225, 225);
            colors[4] = Color.FromArgb(235, 235, 235);

            Pen p = new Pen(colors[2]);
            using (p) {
                foreach (Control c in ((Control)sender).Controls) {
                    if (!c.Name.Equals("pnCardtypeName")) {
                        Point loc = c.Location;
                        loc.Y += c.Height;
                        for (int i = 0; i < 5; i++) {
                            p.Color = colors[i];

                            // The bottom line starts i + 2 pixels in and the right line starts 2
                            // pixels below the top, so the shadow does not reach past the
                            // control's top-left edges.
                            e.Graphics.DrawLine(p, loc.X + i + 2, loc.Y, loc.X + c.Width + i, loc.Y);
                            e.Graphics.DrawLine(p, loc.X + c.Width + i, loc.Y - c.Height + 2, loc.X + c.Width + i, loc.Y);
                            loc.Y = loc.Y + 1;
                        }
                        var Border = new GraphicsPath();
                        Border.AddArc(c.Width + c.Location.X, c.Height + c.Location.Y, 15, 15, 0, -90);
                        Border.AddLine(c.Location.X + c.Width, c.Location.Y + c.Height + 5, c.Location.X + c.Width + 5, c.Location.Y + c.Height + 5);
                        e.Graphics.FillPath(Brushes.White, Border);

                    }
                }
            }
        }
        /// <summary>
        /// Draws a light grey rounded outline with 10-pixel corner arcs; right and bottom are inset
        /// by 2 pixels so the one-pixel line stays inside the client area. Shared by the preview
        /// and options panels.
        /// </summary>
        private void PaintOutline(object sender, PaintEventArgs e) {

            Control c = sender as Control;
            int curve = 10;



            // Calculate the path.
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath Path = new GraphicsPath();
            Path.AddArc(0, 0, curve, curve, 180, 90);
            Path.AddArc(c.Width - curve - 2, 0, curve, curve, 270, 90);
            Path.AddArc(c.Width - curve - 2, c.Height - curve - 2, curve, curve, 0, 90);
            Path.AddArc(0, c.Height - curve - 2, curve, curve, 90, 90);
            // Closes the left edge between the two left arcs.
            Path.AddLine(0, c.Height - curve, 0, curve / 2);

            // Draw the path.
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), Path);
        }

        private void btnEditFront_Click(object sender, EventArgs e) {
            EditFrontLayout();
        }

        /// <summary>
        /// Shared by the front and back edit buttons through sender; enter and hover show the
        /// primary color, leave restores black.
        /// </summary>
        private void btnEditFront_MouseEnter(object sender, EventArgs e) {
            ((Button)sender).Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
        }

        private void btnEditFront_MouseHover(object sender, EventArgs e) {
            ((Button)sender).Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
        }

        private void btnEditFront_MouseLeave(object sender, EventArgs e) {
            ((Button)sender).Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
        }

        /// <summary>
        /// Shared by both delete buttons through sender, with the same enter, hover and leave
        /// colors as the edit buttons.
        /// </summary>
        private void btnDelFront_MouseEnter(object sender, EventArgs e) {
            ((Button)sender).Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
        }

        private void btnDelFront_MouseHover(object sender, EventArgs e) {
            ((Button)sender).Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
        }

        private void btnDelFront_MouseLeave(object sender, EventArgs e) {
            ((Button)sender).Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
        }

        private void btnEditBack_Click(object sender, EventArgs e) {
            EditBackLayout();
        }

        /// <summary>
        /// Draws each switch as a toggle: a pill of two half circles of diameter Height - 1, filled
        /// green with the white knob on the right when checked, outline color with the knob on the
        /// left when not. For the 46 by 22 switches the arcs are 21 wide, the right one at x 23,
        /// and the knob is 17 wide at x 25 or x 2.
        /// </summary>
        private void checkBox1_Paint(object sender, PaintEventArgs e) {
            var sw = sender as CheckBox;
            int tWidth = sw.Height - 1;
            Rectangle leftArc = new Rectangle(0, 0, tWidth, tWidth);
            Rectangle rightArc = new Rectangle(sw.Width - tWidth - 2, 0, tWidth, tWidth);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(leftArc, 90, 180);
            path.AddArc(rightArc, 270, 180);
            path.CloseFigure();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing to the parent's background hides the default button look of the checkbox.
            e.Graphics.Clear(sw.Parent.BackColor);
            int btnSize = sw.Height - 5;
            if (sw.Checked) {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), path);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(sw.Width - sw.Height + 1, 2, btnSize, btnSize));
            } else {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), path);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, btnSize, btnSize));
            }
        }

        /// <summary>
        /// Draws the outer rounded outline without the 2-pixel inset, then fills the bottom-right
        /// corner in 181 grey, the same color as the darkest line PaintShadow draws.
        /// </summary>
        private void pnCardSettingsContainer_Paint(object sender, PaintEventArgs e) {
            Control c = sender as Control;
            int curve = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath Path = new GraphicsPath();
            Path.AddArc(0, 0, curve, curve, 180, 90);
            Path.AddArc(c.Width - curve, 0, curve, curve, 270, 90);
            Path.AddArc(c.Width - curve, c.Height - curve, curve, curve, 0, 90);
            Path.AddArc(0, c.Height - curve, curve, curve, 90, 90);
            Path.AddLine(0, c.Height - curve, 0, curve / 2);

            // Draw the path.
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), Path);

            Path = new GraphicsPath();
            Path.AddArc(c.Width - curve, c.Height - curve, curve, curve, 0, 90);
            Path.AddLine(c.Width - curve, c.Height, c.Width, c.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), Path);
        }

        /// <summary>
        /// Draws the name box frame: white background and black border while this user control is
        /// enabled, near-white for both when disabled, and a primary-colored border while the box
        /// has focus.
        /// </summary>
        private void pnTbCardtypeName_Paint(object sender, PaintEventArgs e) {
            Control c = sender as Control;
            int curve = 10;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            Color lineClr = this.Enabled ? ColorCodes.Black : Color.FromArgb(250, 250, 250);
            if(enter) lineClr = ColorCodes.Primary;
            Color bgClr = this.Enabled ? Color.White : Color.FromArgb(250, 250, 250);

            GraphicsPath Path = new GraphicsPath();
            Path.AddArc(0, 0, curve, curve, 180, 90);
            Path.AddArc(c.Width - curve - 2, 0, curve, curve, 270, 90);
            Path.AddArc(c.Width - curve - 2, c.Height - curve - 2, curve, curve, 0, 90);
            Path.AddArc(0, c.Height - curve - 2, curve, curve, 90, 90);
            Path.AddLine(0, c.Height - curve, 0, curve / 2);
            e.Graphics.FillPath(new SolidBrush(bgClr), Path);
            e.Graphics.DrawPath(new Pen(lineClr, 1), Path);
        }

        /// <summary>
        /// Enter and hover show the primary color, leave restores black; the back import button's
        /// handlers below do the same.
        /// </summary>
        private void btnImportFront_MouseEnter(object sender, EventArgs e) {
            btnImportFront.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Primary, 20, 0);
        }
        
        private void btnImportFront_MouseHover(object sender, EventArgs e) {
            btnImportFront.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Primary, 20, 0);
        }
        
        private void btnImportFront_MouseLeave(object sender, EventArgs e) {
            btnImportFront.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Black, 20, 0);
        }

        private void btnImportBack_MouseEnter(object sender, EventArgs e) {
            btnImportBack.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Primary, 20, 0);
        }

        private void btnImportBack_MouseHover(object sender, EventArgs e) {
            btnImportBack.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Primary, 20, 0);
        }
        
        private void btnImportBack_MouseLeave(object sender, EventArgs e) {
            btnImportBack.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Black, 20, 0);
        }

        /// <summary>
        /// Replaces the front layout with the full UTF-8 text of a chosen .frx file, loads it into
        /// FastReportWrapper and previews it; in edit mode a changed layout is saved at once. Any
        /// exception from reading, preview or save is shown in a message box, and layoutFront
        /// already holds the new text by then.
        /// </summary>
        private void btnImportFront_Click(object sender, EventArgs e) {
            // Importiere .frx Layout-Datei
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // The part before the bar is the description shown in the dialog, the part after is
            // the file pattern.
            openFileDialog1.Filter = "Fast Report | *.frx";
             
            string importFile = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                importFile = openFileDialog1.FileName;
                try {
                    string Letext = File.ReadAllText(importFile, System.Text.Encoding.UTF8);
                    layoutFront = Letext;
                    FastReportWrapper.InitDatatable(dBFieldObjects, layoutFront);
                    ShowFrontPreview();
                    if(editMode && LayoutsModified()) {
                        SaveCard(false);
                    }
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same as btnImportFront_Click, for layoutBack.
        /// </summary>
        private void btnImportBack_Click(object sender, EventArgs e) {
            // Importiere .frx Layout-Datei
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "Fast Report | *.frx";

            string importFile = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                importFile = openFileDialog1.FileName;
                try {
                    string Letext = File.ReadAllText(importFile, System.Text.Encoding.UTF8);
                    layoutBack = Letext;
                    FastReportWrapper.InitDatatable(dBFieldObjects, layoutBack);
                    ShowBackPreview();
                    if (editMode && LayoutsModified()) {
                        SaveCard(false);
                    }
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
