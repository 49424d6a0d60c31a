/*
 * Hosts the customer list ucCustomerData and drives it from a toolbar, a search box, a filter
 * panel and a saved-filter menu. LoadConfiguration localises the buttons and starts a
 * BackgroundWorker that reads card types, users and the user's settings. Its completed handler
 * orders the columns, builds the search request and filter elements, and starts the first search.
 * filterList is the one filter state shared by the chips, the filter elements, the saved filters
 * and every search, and a chip's id is its index in that list. Filter changes go through
 * FiltersChanged, which stores the filters with mainApp, redraws the chips and searches again.
 * SetSubscription has to run before the worker finishes, because the completed handler calls
 * mainApp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using ID_Office_360.src.Settings;
using Newtonsoft.Json;

namespace ID_Office_360.src.CustomerData
{
    /// <summary>
    /// The card-holder screen around the list ucCustomerData: the record actions, the search, the
    /// filters with their chips and saved filters, and the card preview of the selected record.
    /// </summary>
    public partial class ucCustomerDataControl : UserControl
    {
        #region class properties
        /// <summary>
        /// Set by SetSubscription. Used for navigation, for blurring around the import dialog, for
        /// storing the current filters and for the config-loaded notice.
        /// </summary>
        private frmMainApp mainApp;
        private IDO360_DBConfig config;
        /// <summary>
        /// The active filters, where each position is also the id of its chip. SetSubscription
        /// replaces this with the caller's own list object, not a copy.
        /// </summary>
        private List<DbFilterElement> filterList = new List<DbFilterElement>();
        /// <summary>
        /// One element per filterable column. FillFilterElements replaces it as a whole, and
        /// RemoveFilter and ApplyFilters read it.
        /// </summary>
        private List<ucFilterElement> filterElements = new List<ucFilterElement>();
        /// <summary>
        /// Written on the worker thread in ConfigWorker_DoWork and read again once the worker
        /// completes. LoadIDs reloads it on every new search.
        /// </summary>
        private List<IDO360_CardType> cards = new List<IDO360_CardType>();
        /// <summary>
        /// Kept so that UpdateUserRights can recompute the print button's visibility without being
        /// given the licence again.
        /// </summary>
        private bool licenced;
        #endregion

        public ucCustomerDataControl()
        {
            InitializeComponent();
            // Gives the list a reference back to this control.
            ucCustomerData.MasterControl = this;
        }

        #region configuration
        public void SetSubscription(frmMainApp mainApp, List<DbFilterElement> filterList)
        {
            this.mainApp = mainApp;
            // A null list becomes an empty one, so the later Add, Clear and index calls always
            // have a list to work on.
            this.filterList = filterList ?? new List<DbFilterElement>();
        }

        /// <summary>
        /// Loads the card types, users and columns in the background, configures the list and tells
        /// mainApp once it is ready. filter, where given, is added to the filters.
        /// </summary>
        public void LoadConfiguration(DbFilterElement filter, bool reload)
        {
            // Read here on the UI thread before the worker starts, because ConfigWorker_DoWork and
            // later database calls use config.systemDBConfig.
            config = ConfigWrapper.GetConfigData();
            // Added to the list from SetSubscription; here nothing is cleared first, unlike in
            // LoadIDs.
            if (filter != null)
                filterList.Add(filter);

            btnNew.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_New);
            btnEdit.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Context_Edit);
            btnDelete.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Delete);
            btnPrint.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            btnHistory.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_History);
            btnSelectAll.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_SelectAll);
            btnImport.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Import);
            btnExport.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Export);
            btnFilter.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Filter);
            btnApply.Text = LocaleWrapper.GetMsg(localeComponent.Apply);
            btnReset.Text = LocaleWrapper.GetMsg(localeComponent.Reset);
            btnSaveFilter.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            previewFront.SetLabelText(LocaleWrapper.GetMsg(localeComponent.Front));
            previewBack.SetLabelText(LocaleWrapper.GetMsg(localeComponent.Back));

            btnNew.Image = SVGImporter.GetBitmap(Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
            btnDelete.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnPrint.Image = SVGImporter.GetBitmap(Properties.Resources.print_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
            btnHistory.Image = SVGImporter.GetBitmap(Properties.Resources.history_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnSelectAll.Image = SVGImporter.GetBitmap(Properties.Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
            btnImport.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Black, 20);
            btnExport.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, ColorCodes.Black, 20);
            btnFilter.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Black, 20);
            btnSearch.Image = SVGImporter.GetBitmap(Properties.Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);

            // Disables edit, delete, print and history through EnableButtonsEach while the
            // configuration loads.
            EnableButtons(false);
            // BackgroundWorker runs DoWork on a pool thread and raises RunWorkerCompleted on the
            // thread that started it, which here is the UI thread. That is why only the completed
            // handler touches controls.
            BackgroundWorker configWorker = new BackgroundWorker();
            configWorker.DoWork += ConfigWorker_DoWork;
            configWorker.RunWorkerCompleted += ConfigWorker_RunWorkerCompleted;
            configWorker.RunWorkerAsync();
        }

        private void ConfigWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Only database reads happen here, with no control access, since this runs off the UI
            // thread.
            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            cards = systemDB.GetLayouts(true, false);
            List<IDO360_User> users = systemDB.GetUsers();
            UserCustomSettings userSettings = systemDB.GetUserCustomSettings(frmMainApp.GetCurrentUser().userId);
            // Positions matter: the completed handler casts [0] to the user list and [1] to the
            // user settings.
            e.Result = new object[] { users, userSettings };
        }

        /// <summary>
        /// Configures the list with the shown columns in the user's saved order and starts the search.
        /// </summary>
        private void ConfigWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] result = (object[])e.Result;
            UserCustomSettings userSettings = (UserCustomSettings)result[1];

            // The list is configured first and its columns are read back right after.
            ucCustomerData.LoadConfiguration(mainApp, filterList);
            List<object> shownElements = ucCustomerData.GetDgvColumns();
            List<string> order = userSettings.savedOrder.Select(x => x.columnName).ToList();
            // Example: columns [Id, Name, City, Zip] with saved order [City, Name] give [Id, City,
            // Name, Zip]. The first column always stays first. Unknown columns get int.MaxValue,
            // and because OrderBy is stable they keep their relative order at the end.
            if (order.Count > 0)
            {
                shownElements = shownElements.Take(1).Concat(shownElements.Skip(1)
                    .OrderBy(x => { int i = order.IndexOf(ColumnName(x)); return i < 0 ? int.MaxValue : i; })).ToList();
            }
            // Takes the search box text as it is now. Null columns are left out of searchColumns,
            // but shownElements itself keeps them.
            DbSearchRequest search = new DbSearchRequest { searchTerm = tbSearch.GetText() };
            search.searchColumns.AddRange(shownElements.Where(x => x != null));

            ucCustomerData.SetConfiguration(cards, (List<IDO360_User>)result[0], shownElements, search, userSettings);
            // The filter elements reuse any matching objects from filterList, so the chips drawn
            // next and the elements describe the same filters.
            FillFilterElements(shownElements);
            ShowChips();
            ucCustomerData.InitOnSizeChanged();
            // The first search clears the list and uses the same term as the request given to
            // SetConfiguration.
            ucCustomerData.LoadCustomerIDs(filterList, search.searchTerm, true);
            LoadSavedFilters();
            // Rights run before the licence because UpdateLicense sets the print button's
            // visibility last, with its own null-user check.
            UpdateUserRights();
            UpdateLicense(licenced);
            // The main form is notified only after the first search has been started and the menus
            // are filled.
            mainApp.Notify_CustomerControlConfigLoaded();
        }

        private static string ColumnName(object column)
        {
            // Returns the enum name of a SystemField, otherwise the CustomerField's name. Null
            // gives null, and any other type makes the cast throw InvalidCastException. Filters
            // and columns are matched by this text.
            return column is SystemField ? ((SystemField)column).systemField.ToString() : ((CustomerField)column)?.name;
        }
        #endregion

        #region calls of frmMainApp and the list
        /// <summary>
        /// A new search with the card types as they are now; filter, where given, replaces the
        /// filters.
        /// </summary>
        public void LoadIDs(bool clear, DbFilterElement filter = null)
        {
            // A given filter replaces all current filters and the chips are redrawn at once.
            // Without one, the filters and chips stay as they are.
            if (filter != null)
            {
                filterList.Clear();
                filterList.Add(filter);
                ShowChips();
            }
            // Card types are read from the system database again on the UI thread before every
            // search.
            cards = new DatabaseWrapper(config.systemDBConfig).GetLayouts(true, false);
            ucCustomerData.SetCardtypes(cards);
            ucCustomerData.LoadCustomerIDs(filterList, tbSearch.GetText(), clear);
        }

        public void GoBack()
        {
            BringToFront();
            // Keeps the loaded rows, because clear is false.
            LoadIDs(false);
        }

        public void ActivateRefresh()
        {
            ucCustomerData.Refresh();
            Focus();
        }

        public void UpdateLicense(bool licenced)
        {
            this.licenced = licenced;
            ucCustomerData.UpdateLicense(licenced);
            IDO360_User user = frmMainApp.GetCurrentUser();
            // Print stays hidden with no signed-in user, no licence, or neither print right.
            btnPrint.Visible = licenced && user != null && (user.userRole.print || user.userRole.multiprint);
        }

        public void UpdateUserRights()
        {
            IDO360_User user = frmMainApp.GetCurrentUser();
            // With no signed-in user, nothing changes, not even the list's rights.
            if (user == null)
                return;
            ucCustomerData.UpdateUserRights();
            // A read-only customer table hides New, Delete and Import. Edit depends only on the
            // editData right.
            bool readOnly = frmMainApp.GetSysConfig().customerTableReadOnly;
            btnNew.Visible = user.userRole.editData && !readOnly;
            btnEdit.Visible = user.userRole.editData;
            btnDelete.Visible = user.userRole.editData && !readOnly;
            btnImport.Visible = user.userRole.fileImport && !readOnly;
            btnExport.Visible = user.userRole.fileExport;
            // Uses the stored licence flag, so this agrees with the last UpdateLicense call.
            btnPrint.Visible = licenced && (user.userRole.print || user.userRole.multiprint);
        }

        public void UpdatePrintedData()
        {
            ucCustomerData.UpdateDisplayedData();
        }

        public void DeleteAllData()
        {
            ucCustomerData.DeleteData();
        }

        public void SelectAllData()
        {
            ucCustomerData.SelectAllData();
        }

        public void SaveColumnDisplay()
        {
            ucCustomerData.SaveColumnDisplayOrder();
        }

        public void Import()
        {
            frmImport import = new frmImport(this);
            import.LoadData();
        }

        /// <summary>
        /// Shows the loaded import dialog, then lists again.
        /// </summary>
        public void ShowImport(frmImport import)
        {
            // The main window is blurred while the modal dialog is open. The list is then reloaded
            // from scratch, whatever the dialog did.
            mainApp.Blur();
            import.ShowDialog();
            mainApp.Unblur();
            LoadIDs(true);
        }

        public void Export()
        {
            ucCustomerData.ExportData();
        }

        /// <summary>
        /// Removes the filter of a chip and lists again.
        /// </summary>
        public void RemoveFilter(int filterID)
        {
            // An id out of range removes nothing but still saves, redraws and searches. Example:
            // filters [A, B, C] and id 1 give [A, C], and after FiltersChanged the chip for C has
            // id 1.
            if (filterID >= 0 && filterID < filterList.Count)
            {
                DbFilterElement removed = filterList[filterID];
                filterList.RemoveAt(filterID);
                // Matching is by reference: FillFilterElements hands the existing filter objects
                // to the elements, so the element that edits the removed filter is reset.
                foreach (ucFilterElement element in filterElements.Where(x => x.filterElement == removed))
                    element.ResetSelection();
            }
            FiltersChanged();
        }

        public void EnableButtons(bool enable)
        {
            // All four actions get the same state.
            EnableButtonsEach(enable, enable, enable, enable);
        }

        /// <summary>
        /// Enables the actions on the selected records: edit, delete, print and the history (one
        /// record).
        /// </summary>
        public void EnableButtonsEach(bool edit, bool delete, bool print, bool history)
        {
            btnEdit.Enabled = edit;
            btnDelete.Enabled = delete;
            btnPrint.Enabled = print;
            btnHistory.Enabled = history;
        }

        public void SetPrinterButton(bool enable)
        {
            btnPrint.Enabled = enable;
        }

        public void changeLayoutPreview(Image front, Image back)
        {
            previewFront.SetPreviewImage(front);
            previewBack.SetPreviewImage(back);
        }
        #endregion

        #region filters
        /// <summary>
        /// One filter element for each shown column but pictures and signatures.
        /// </summary>
        private void FillFilterElements(List<object> shownElements)
        {
            // Both the old controls and the old element list are dropped before rebuilding.
            flowFilters.Controls.Clear();
            filterElements = new List<ucFilterElement>();
            foreach (object column in shownElements.Where(x => x != null))
            {
                SystemField system = column as SystemField;
                if (system != null && (system.systemField == ESystemField.sys_picture || system.systemField == ESystemField.sys_signature))
                    continue;
                // A filter already in filterList for the same column is reused, so the element
                // edits that object directly. Otherwise the element gets a new empty filter for
                // the column.
                DbFilterElement filter = filterList.FirstOrDefault(f => ColumnName((object)f.systemColumn ?? f.customerColumn) == ColumnName(column))
                    ?? new DbFilterElement { systemColumn = system, customerColumn = column as CustomerField };
                ucFilterElement element = new ucFilterElement { Width = flowFilters.Width - 25 };
                element.FillFilterElements(filter, cards);
                filterElements.Add(element);
                flowFilters.Controls.Add(element);
            }
        }

        /// <summary>
        /// Takes the set filters of the filter elements, shows them and lists again.
        /// </summary>
        private void ApplyFilters()
        {
            // The list is rebuilt only from the elements. Filters for columns without an element,
            // such as pictures or columns no longer shown, are dropped here.
            filterList.Clear();
            foreach (ucFilterElement element in filterElements)
            {
                // Each element stores its selection before its filterType is checked. Elements
                // left at NONE add no filter.
                element.SaveSelection();
                if (element.filterElement.filterType != DbFilterElementType.NONE)
                    filterList.Add(element.filterElement);
            }
            FiltersChanged();
        }

        private void FiltersChanged()
        {
            // Order: store with mainApp, redraw the chips so their ids match the new positions,
            // then search again from scratch.
            mainApp.SaveCurrentFilters(filterList);
            ShowChips();
            LoadIDs(true);
        }

        /// <summary>
        /// One chip for each filter; its id is the index of its filter.
        /// </summary>
        private void ShowChips()
        {
            flowChips.Controls.Clear();
            for (int i = 0; i < filterList.Count; i++)
            {
                DbFilterElement filter = filterList[i];
                // The chip gets its index as id and the first card type id of its filter, or the
                // default value when there is none.
                ucFilterChip chip = new ucFilterChip(this, i, filter.cardTypeIds.FirstOrDefault());
                // Uses a system column's localeName, otherwise the customer column's name. With
                // neither, the chip shows an empty text.
                string name = filter.systemColumn != null ? filter.systemColumn.localeName : filter.customerColumn?.name;
                chip.SetText(name ?? "");
                flowChips.Controls.Add(chip);
            }
        }

        /// <summary>
        /// The saved filters of the user in the menu of the filter button.
        /// </summary>
        private void LoadSavedFilters()
        {
            filterMenu.Items.Clear();
            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            // One entry per saved filter, checked when active. The record itself is kept in Tag
            // for the click handler.
            foreach (CSavedFilter saved in systemDB.GetFilterList())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(saved.name) { Tag = saved, Checked = saved.isActive };
                item.Click += SavedFilter_Click;
                filterMenu.Items.Add(item);
            }
            // The separator and the Edit entry are always added, even when there are no saved
            // filters.
            filterMenu.Items.Add(new ToolStripSeparator());
            ToolStripMenuItem edit = new ToolStripMenuItem(LocaleWrapper.GetMsg(localeComponent.Context_Edit));
            edit.Click += EditFilters_Click;
            filterMenu.Items.Add(edit);
        }

        private void SavedFilter_Click(object sender, EventArgs e)
        {
            CSavedFilter saved = (CSavedFilter)((ToolStripMenuItem)sender).Tag;
            filterList.Clear();
            // A null filterJSON reads as an empty array, and a JSON null also ends as an empty
            // list. The old filters are cleared first, so the saved ones replace them.
            filterList.AddRange(JsonConvert.DeserializeObject<List<DbFilterElement>>(saved.filterJSON ?? "[]") ?? new List<DbFilterElement>());
            new DatabaseWrapper(config.systemDBConfig).UpdateFilter(saved);
            // The elements are rebuilt from the list's current columns so that they take over the
            // loaded filter objects.
            FillFilterElements(ucCustomerData.GetDgvColumns());
            FiltersChanged();
            // Rebuilt so the check marks reflect the database again.
            LoadSavedFilters();
        }

        private void EditFilters_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the using block ends, and the menu is reloaded whatever
            // the dialog returned.
            using (frmEditFilter edit = new frmEditFilter())
            {
                edit.ShowDialog();
            }
            LoadSavedFilters();
        }
        #endregion

        #region control events
        private void btnNew_Click(object sender, EventArgs e)
        {
            mainApp.Navigate(NAVIGATION.ADD_CUSTOMER);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            ucCustomerData.EditClicked();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            ucCustomerData.DeleteData();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ucCustomerData.PrintClicked();
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            ucCustomerData.HistoryClicked();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            ucCustomerData.SelectAllData();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            Import();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Export();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadIDs(true);
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            pnFilter.Visible = !pnFilter.Visible;
        }

        private void btnFilter_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens the saved-filter menu, at the pointer position relative
            // to the button. A left click toggles the panel through btnFilter_Click.
            if (e.Button == MouseButtons.Right)
                filterMenu.Show(btnFilter, e.Location);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyFilters();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Every element is reset before ApplyFilters reads them back, so the new filters come
            // only from the reset selections.
            foreach (ucFilterElement element in filterElements)
                element.ResetSelection();
            ApplyFilters();
        }

        /// <summary>
        /// Saves the set filters under a name; the saved filter is the active one.
        /// </summary>
        private void btnSaveFilter_Click(object sender, EventArgs e)
        {
            using (frmAddNew name = new frmAddNew("Filter", false))
            {
                // Nothing is saved and the menu is not reloaded when the dialog is cancelled or
                // the name is empty.
                if (name.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(name.text))
                    return;
                // Applying first makes filterList hold the current selections, which are then
                // serialised. It also searches again.
                ApplyFilters();
                new DatabaseWrapper(config.systemDBConfig).SaveFilter(new CSavedFilter { name = name.text, isActive = true, filterJSON = JsonConvert.SerializeObject(filterList) });
            }
            LoadSavedFilters();
        }
        #endregion
    }
}
