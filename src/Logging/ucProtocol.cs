/*
 * Lists protocol entries in a paged grid with filter chips and a card preview, and lists them
 * again when the database reports a newer entry. LoadConfiguration stops any running poll; a
 * BackgroundWorker then reads users, action names, the filterable protocol columns and the preview
 * columns. Its completion handler builds the filter elements, lists the entries, notifies mainApp
 * and starts the poll thread. Every search, filter change, reset and poll hit goes through
 * LoadEntries, which queries the entries, records lastEntry and rebuilds rows, chips and paging.
 * PAGE_CHANGED fills the grid for a page range, pairing rows and entries by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Windows.Forms;
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.CustomerData;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using ID_Office_360.src.LayoutEditor;

namespace ID_Office_360.src.Logging
{
    /// <summary>
    /// The log ("Logbuch"): the protocol entries newest first, page by page, searched and filtered by
    /// user, action and date, with the card of the selected entry. New entries are picked up while
    /// the log is shown.
    /// </summary>
    public partial class ucProtocol : UserControl
    {
        #region class properties
        /// <summary>
        /// Set by LoadConfiguration and notified once the first listing is done.
        /// </summary>
        private frmMainApp mainApp;
        /// <summary>
        /// Read anew by LoadConfiguration; its systemDBConfig opens every system database
        /// connection of this control, including the poll thread's.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// 0 means all card types; a positive id adds a card type filter and chip in LoadEntries.
        /// Reset and deleting the card type chip set it back to 0.
        /// </summary>
        private int cardtypeID;
        private List<ucFilterElement> filterElements = new List<ucFilterElement>();
        /// <summary>
        /// Kept parallel to rows: index i of both lists is the same entry, which PAGE_CHANGED
        /// relies on when it tags grid rows.
        /// </summary>
        private List<ProtocolEntry> entries = new List<ProtocolEntry>();
        private List<IDO360_User> users = new List<IDO360_User>();
        /// <summary>
        /// Action names by action number; an action missing here shows as its number in the grid
        /// and as empty text on its chip.
        /// </summary>
        private Dictionary<int, string> actions = new Dictionary<int, string>();
        /// <summary>
        /// Customer table columns followed by system fields, handed to the card previews.
        /// </summary>
        private List<object> columns = new List<object>();
        /// <summary>
        /// Highest entry id of the last listing, or the database's last id when the listing was
        /// empty; the poll reloads only when the database reports a higher id.
        /// </summary>
        private BigInteger lastEntry;
        private Thread pollThread;
        /// <summary>
        /// Set to stop the poll and reset before each new poll thread, so WaitOne returns true only
        /// after a stop.
        /// </summary>
        private ManualResetEvent stopPolling = new ManualResetEvent(false);
        /// <summary>
        /// Captured on the UI thread in LoadConfiguration; the poll posts LoadEntries through it so
        /// the grid is updated on that thread.
        /// </summary>
        private SynchronizationContext context;

        /// <summary>
        /// Rows of the grid as frmExport reads them: index 0 is the spacer, then protocolId, card type
        /// name and version, action, user, date, result, description, customer, software and
        /// database version.
        /// </summary>
        private List<List<object>> rows = new List<List<object>>();
        #endregion

        public ucProtocol()
        {
            InitializeComponent();
        }

        #region public methods
        /// <summary>
        /// Starts the log of one card type, or of all entries with 0.
        /// </summary>
        public void InitComponent(int cardtypeID)
        {
            this.cardtypeID = cardtypeID;
            lbCaption.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Log);
            btnSearch.Image = SVGImporter.GetBitmap(Properties.Resources.check_circle_FILL0_wght400_GRAD0_opsz48, Colors.ColorCodes.Black, 20);
            btnApply.Text = LocaleWrapper.GetMsg(localeComponent.Apply);
            btnReset.Text = LocaleWrapper.GetMsg(localeComponent.Reset);
            btnExport.Image = SVGImporter.GetBitmap(Properties.Resources.download_buttonSVG, Colors.ColorCodes.Black, 20);
            tbSearch.SetText("");
            lbFrontPreview.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Front);
            lbBackPreview.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Back);
            colCardtype.HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtype);
            colAction.HeaderText = LocaleWrapper.GetMsg(localeComponent.Import_Action);
            colUser.HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_User);
            colDate.HeaderText = LocaleWrapper.GetMsg(localeComponent.sys_createdDate);
            colResult.HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_Status);
            colDescription.HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_Info);
            colCustomer.HeaderText = LocaleWrapper.GetMsg(localeComponent.Data_singular);
            pageInfo.Subscribe(SUBSCRIBER.PROTOCOL, this);
        }

        /// <summary>
        /// Loads the filters and the entries, then tells mainApp (Notify_Protocol) and watches for new
        /// entries until StopThreadCompletely.
        /// </summary>
        public void LoadConfiguration(frmMainApp mainApp)
        {
            this.mainApp = mainApp;
            // Must be read on the UI thread; if Current is null, the poll still runs but never
            // reloads.
            context = SynchronizationContext.Current;
            config = ConfigWrapper.GetConfigData(false);
            // Ends a poll thread left by an earlier call before the filters are rebuilt.
            StopThreadCompletely();

            // The database reads run off the UI thread; filters and the first listing are built in
            // the completion handler.
            BackgroundWorker configWorker = new BackgroundWorker();
            configWorker.DoWork += ConfigWorker_DoWork;
            configWorker.RunWorkerCompleted += ConfigWorker_RunWorkerCompleted;
            configWorker.RunWorkerAsync();
        }

        public void StopThreadCompletely()
        {
            // Signals the loop, waits up to five seconds for the thread to end, then drops the
            // reference; with no thread running this only sets the event.
            stopPolling.Set();
            pollThread?.Join(5000);
            pollThread = null;
        }

        /// <summary>
        /// Removes the filter of a chip and lists again; the chip after the filter elements' is the
        /// card type's.
        /// </summary>
        public void FilterClickedForDelete(int filterID)
        {
            // Ids 0 to Count-1 are filter elements and Count is the card type chip, as ShowChips
            // numbers them; any other id only lists again. E.g. with three filter elements, id 3
            // clears cardtypeID.
            if (filterID >= 0 && filterID < filterElements.Count)
                filterElements[filterID].ResetSelection();
            else if (filterID == filterElements.Count)
                cardtypeID = 0;
            LoadEntries();
        }

        /// <summary>
        /// Shows the entries from index indexFrom up to, not including, indexTo.
        /// </summary>
        public void PAGE_CHANGED(int indexFrom, int indexTo)
        {
            // Detached so adding rows triggers no preview per row; the handler is called once
            // after filling, for whatever row ends up selected.
            dgvProtocol.SelectionChanged -= dgvProtocol_SelectionChanged;
            dgvProtocol.Rows.Clear();
            // Also bounded by rows.Count, so a short last page adds only the rows that exist.
            for (int i = indexFrom; i < indexTo && i < rows.Count; i++)
            {
                int row = dgvProtocol.Rows.Add(rows[i].ToArray());
                // The tag carries the entry that the preview reads.
                dgvProtocol.Rows[row].Tag = entries[i];
            }
            dgvProtocol.SelectionChanged += dgvProtocol_SelectionChanged;
            dgvProtocol_SelectionChanged(this, EventArgs.Empty);
        }
        #endregion

        #region loading
        private void ConfigWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
            users = systemDB.GetUsers();
            actions = systemDB.GetUserActions();
            // Of the protocol table's columns only user, action and date become filters; the list
            // travels to the completion handler as the result.
            List<CustomerField> protocolColumns = systemDB.GetCustomerColumns(DB_Tables.IDO360_Protocol.ToString(), true);
            e.Result = protocolColumns.Where(c => c.name == Col_Protocol.userId.ToString() || c.name == Col_Protocol.userAction.ToString()
                || c.name == Col_Protocol.protocolDate.ToString()).ToList();

            columns = new List<object>();
            columns.AddRange(customerDB.GetCustomerColumns(config.customerTable, false));
            columns.AddRange(customerDB.GetSystemFields());
        }

        private void ConfigWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Filters are rebuilt each load; if the worker failed, none are shown, but entries are
            // still listed without filters.
            flowFilters.Controls.Clear();
            filterElements = new List<ucFilterElement>();
            if (e.Error == null)
            {
                foreach (CustomerField column in (List<CustomerField>)e.Result)
                {
                    ucFilterElement element = new ucFilterElement { Width = flowFilters.Width - 25 };
                    element.FillFilterElements(new DbFilterElement { customerColumn = column, isProtocolFilter = true });
                    filterElements.Add(element);
                    flowFilters.Controls.Add(element);
                }
            }
            // The poll starts only after this first listing, so lastEntry is set before its first
            // comparison.
            LoadEntries();
            mainApp.Notify_Protocol();

            // Must follow StopThreadCompletely, which set the event; otherwise the new loop would
            // end at once.
            stopPolling.Reset();
            pollThread = new Thread(Poll) { IsBackground = true };
            pollThread.Start();
        }

        /// <summary>
        /// Lists the entries of the search and the set filters, newest first, from the first page.
        /// </summary>
        private void LoadEntries()
        {
            List<DbFilterElement> filters = new List<DbFilterElement>();
            foreach (ucFilterElement element in filterElements)
            {
                // Copies each element's choice into its filterElement before it is read; elements
                // left at NONE are not sent.
                element.SaveSelection();
                if (element.filterElement.filterType != DbFilterElementType.NONE)
                    filters.Add(element.filterElement);
            }
            // The card type is filtered by value on the cardType column, without a filter element.
            if (cardtypeID > 0)
            {
                filters.Add(new DbFilterElement
                {
                    isProtocolFilter = true,
                    customerColumn = new CustomerField { name = RequiredCustomerFields.cardType.ToString() },
                    filterType = DbFilterElementType.OTHER,
                    condition = DbFilterCondition.VALUE,
                    protocolValue = cardtypeID
                });
            }

            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            entries = systemDB.SearchPrototolEntries(filters, new DbSearchRequest { searchTerm = tbSearch.GetText() });
            // E.g. entries with ids 40, 42 and 41 give lastEntry 42, and a later entry 43 makes
            // the poll reload. With no entries, the active table's last id is used, so only newer
            // entries trigger a reload.
            lastEntry = entries.Count > 0 ? entries.Max(x => x.entryId) : systemDB.GetLastProtocolEntry(frmMainApp.GetSysConfig().activeTableID);
            rows = entries.Select(ToRow).ToList();
            ShowChips();
            // Rows per page from the grid height, at least 1. E.g. a height of 530 gives
            // (530-30)/25 = 20; any height under 55 gives 1.
            pageInfo.SetConfiguration(false, Math.Max(1, (dgvProtocol.Height - 30) / 25), rows.Count);
        }

        private List<object> ToRow(ProtocolEntry entry)
        {
            // Names come from the lists the worker loaded: an unknown user gives an empty name, an
            // unknown action its number, and card type 0 an empty version.
            string action;
            actions.TryGetValue((int)entry.userAction, out action);
            IDO360_User user = users.FirstOrDefault(u => u.userId == entry.userId);
            return new List<object> { "", entry.entryId.ToString(), entry.cardtypeName ?? "", entry.cardtype == 0 ? "" : entry.cardtypeVer.ToString(),
                action ?? entry.userAction.ToString(), user == null ? "" : user.userName, entry.date.ToString(), entry.result.ToString(),
                entry.additionalDesc ?? "", entry.customerId.ToString(), entry.swVersion ?? "", entry.dbVersion.ToString() };
        }

        /// <summary>
        /// One chip for each set filter, the card type's last; its id is the index of its filter.
        /// </summary>
        private void ShowChips()
        {
            flowChips.Controls.Clear();
            for (int i = 0; i < filterElements.Count; i++)
            {
                DbFilterElement filter = filterElements[i].filterElement;
                if (filter.filterType == DbFilterElementType.NONE)
                    continue;
                string value;
                switch (filter.filterType)
                {
                    // Date filters show short dates; from, to and range differ only in their
                    // label.
                    case DbFilterElementType.DATETIME_SPECIFIC:
                        value = filter.specificDate.ToShortDateString();
                        break;
                    case DbFilterElementType.DATETIME_FROM:
                        value = LocaleWrapper.GetMsg(localeComponent.From) + " " + filter.dateFrom.ToShortDateString();
                        break;
                    case DbFilterElementType.DATETIME_TO:
                        value = LocaleWrapper.GetMsg(localeComponent.To) + " " + filter.dateTo.ToShortDateString();
                        break;
                    case DbFilterElementType.DATETIME_FROM_TO:
                        value = filter.dateFrom.ToShortDateString() + " - " + filter.dateTo.ToShortDateString();
                        break;
                    // The remaining filters are user or action: protocolValue is looked up as a
                    // user id or an action number.
                    default:
                        string action;
                        value = filter.customerColumn.name == Col_Protocol.userId.ToString()
                            ? users.Where(u => u.userId == filter.protocolValue).Select(u => u.userName).FirstOrDefault()
                            : (actions.TryGetValue(filter.protocolValue, out action) ? action : "");
                        break;
                }
                // The id is i, the index into filterElements even when NONE filters before it were
                // skipped, so FilterClickedForDelete resets the right element.
                ucFilterChip chip = new ucFilterChip(this, i);
                // The localized column name when there is one, else the raw name.
                chip.SetText((string.IsNullOrEmpty(filter.customerColumn.localeName) ? filter.customerColumn.name : filter.customerColumn.localeName) + ": " + value);
                flowChips.Controls.Add(chip);
            }
            if (cardtypeID > 0)
            {
                // Id one past the last filter element.
                ucFilterChip chip = new ucFilterChip(this, filterElements.Count, cardtypeID);
                chip.SetText(LocaleWrapper.GetMsg(localeComponent.Txt_Cardtype) + ": " + new DatabaseWrapper(config.systemDBConfig).GetCardtypeName(cardtypeID));
                flowChips.Controls.Add(chip);
            }
        }

        /// <summary>
        /// Watches for new entries every three seconds and lists again when one has come.
        /// </summary>
        private void Poll()
        {
            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            // WaitOne returns false after each 3000 ms timeout and true as soon as stopPolling is
            // set, which ends the loop.
            while (!stopPolling.WaitOne(3000))
            {
                try
                {
                    // Only the last id is compared here; the reload runs on the UI thread through
                    // context and sets a new lastEntry.
                    if (systemDB.GetLastProtocolEntry(frmMainApp.GetSysConfig().activeTableID) > lastEntry)
                        context?.Post(_ => LoadEntries(), null);
                }
                catch (Exception)
                {
                    // The next round tries again.
                }
            }
        }
        #endregion

        #region control events
        private void dgvProtocol_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Throws when no row is selected, e.g. on an empty page; the catch then clears
                // both previews.
                ProtocolEntry entry = (ProtocolEntry)dgvProtocol.SelectedRows[0].Tag;
                // An entry without a card type has no layout to preview.
                if (entry.cardtype == 0)
                {
                    pbFront.Image = pbBack.Image = null;
                    return;
                }
                // The card type is loaded in the entry's own version.
                IDO360_CardType card = new DatabaseWrapper(config.systemDBConfig).GetCardtype(entry.cardtype, true, entry.cardtypeVer, false);
                pbFront.Image = frmCustomerProtocol.Preview(card.layoutFront, columns);
                pbBack.Image = frmCustomerProtocol.Preview(card.layoutBack, columns);
            }
            catch (Exception)
            {
                pbFront.Image = null;
                pbBack.Image = null;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadEntries();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            LoadEntries();
        }

        /// <summary>
        /// Clears every filter element and the card type, so the listing covers all entries.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            foreach (ucFilterElement element in filterElements)
                element.ResetSelection();
            cardtypeID = 0;
            LoadEntries();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Hands over rows, the whole filtered listing, not only the visible page.
            using (frmExport export = new frmExport(false, null, rows))
            {
                export.ShowDialog();
            }
        }
        #endregion
    }
}
