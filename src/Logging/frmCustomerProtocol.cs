/*
 * Shows one card holder's protocol history in a dialog, with a preview of the card type used by
 * the selected entry. The constructor sets the captions and opens wrappers for the system and
 * customer databases. InitBackground then starts a worker whose DoWork reads users, action names,
 * protocol entries and customer columns into fields. RunWorkerCompleted runs after DoWork has
 * finished, fills the grid from those fields, shows the first preview and calls ctrl.Notify. The
 * static Preview draws a layout with one of two renderers, chosen by frmMainApp.useLayoutEditor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomerData;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using ID_Office_360.src.LayoutEditor;

namespace ID_Office_360.src.Logging
{
    /// <summary>
    /// The history of one card holder: its protocol entries, newest first, with the card of the
    /// selected entry. Modelled on frmCardHistory.
    /// </summary>
    public partial class frmCustomerProtocol : Form
    {
        #region class properties
        private readonly BigInteger protocolId;
        private readonly int customerId;
        private DatabaseWrapper systemDB;
        private DatabaseWrapper customerDB;
        private IDO360_DBConfig config;
        /// <summary>
        /// These four collections are written by DoWork on the worker thread and read only after
        /// RunWorkerCompleted or on later selection changes, so they are complete before anyone
        /// reads them.
        /// </summary>
        private List<IDO360_User> users = new List<IDO360_User>();
        private Dictionary<int, string> actions = new Dictionary<int, string>();
        private List<ProtocolEntry> protocolEntries = new List<ProtocolEntry>();
        private List<object> columns = new List<object>();

        /// <summary>
        /// The list that opened the history; it is told when the history is loaded.
        /// </summary>
        public ucCustomerData ctrl;
        #endregion

        /// <summary>
        /// protocolId 0 lists every entry of the card holder; another value only that entry.
        /// </summary>
        public frmCustomerProtocol(BigInteger protocolId, int customerId)
        {
            InitializeComponent();
            Text = LocaleWrapper.GetMsg(localeComponent.Txt_History);
            Icon = frmMainApp.softwareBrand.GetIcon();
            lbFrontPreview.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Front);
            lbBackPreview.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Back);
            colDate.HeaderText = LocaleWrapper.GetMsg(localeComponent.sys_createdDate);
            colAction.HeaderText = LocaleWrapper.GetMsg(localeComponent.Import_Action);
            colUser.HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_User);
            colCardtype.HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtype);

            // The config and both wrappers are kept for the worker and for each preview lookup on
            // selection.
            config = ConfigWrapper.GetConfigData(false);
            systemDB = new DatabaseWrapper(config.systemDBConfig);
            customerDB = new DatabaseWrapper(config.customerDBConfig);
            this.protocolId = protocolId;
            this.customerId = customerId;
        }

        /// <summary>
        /// Loads the history in the background, then hands this dialog to ctrl.Notify.
        /// </summary>
        public void InitBackground(ucCustomerData ctrl)
        {
            this.ctrl = ctrl;
            BackgroundWorker initWorker = new BackgroundWorker();
            initWorker.DoWork += InitWorker_DoWork;
            initWorker.RunWorkerCompleted += InitWorker_RunWorkerCompleted;
            initWorker.RunWorkerAsync();
        }

        #region private methods
        private void InitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs off the UI thread, so it only fills fields and never touches controls.
            users = systemDB.GetUsers();
            actions = systemDB.GetUserActions();
            // The search yields ids only, and each entry is then loaded with its own
            // GetProtocolEntry call. The search is scoped to the active table ID from the system
            // config.
            protocolEntries = systemDB.SearchProtocolDetails(protocolId, customerId, frmMainApp.GetSysConfig().activeTableID)
                .Select(id => systemDB.GetProtocolEntry(id)).ToList();

            // Customer columns of config.customerTable come first, then the system fields. Preview
            // uses this list for the FastReport path.
            columns = new List<object>();
            columns.AddRange(customerDB.GetCustomerColumns(config.customerTable, false));
            columns.AddRange(customerDB.GetSystemFields());
        }

        private void InitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foreach (ProtocolEntry entry in protocolEntries)
            {
                // An entry whose userId matches no user shows an empty user cell, and an action id
                // without a name shows the enum's own text.
                IDO360_User user = users.FirstOrDefault(u => u.userId == entry.userId);
                string action;
                actions.TryGetValue((int)entry.userAction, out action);
                int row = dgvProtocol.Rows.Add(entry.date.ToString(), action ?? entry.userAction.ToString(),
                    user == null ? "" : user.userName, entry.cardtypeName ?? "");
                // The Tag carries the entry so the selection handler can find its card type and
                // version.
                dgvProtocol.Rows[row].Tag = entry;
            }
            // The handler is attached only after the rows are added, then called once by hand to
            // show the preview of the initial selection.
            dgvProtocol.SelectionChanged += dgvProtocol_SelectionChanged;
            dgvProtocol_SelectionChanged(this, EventArgs.Empty);
            if (ctrl != null)
                ctrl.Notify(this);
        }

        /// <summary>
        /// Shows the card type of the selected entry at its version; blank where it has none.
        /// </summary>
        private void dgvProtocol_SelectionChanged(object sender, EventArgs e)
        {
            // Any failure here leaves both pictures blank, for example when no row is selected
            // (SelectedRows[0] throws) or a card type cannot be loaded. This is also the path
            // taken for an empty grid.
            try
            {
                ProtocolEntry entry = (ProtocolEntry)dgvProtocol.SelectedRows[0].Tag;
                // The card type is fetched at the version recorded in the entry, so the preview
                // shows that version rather than the current one.
                IDO360_CardType card = systemDB.GetCardtype(entry.cardtype, true, entry.cardtypeVer, false);
                pbFront.Image = Preview(card.layoutFront, columns);
                pbBack.Image = Preview(card.layoutBack, columns);
            }
            catch (Exception)
            {
                pbFront.Image = null;
                pbBack.Image = null;
            }
        }

        /// <summary>
        /// The card of a layout with sample values of the columns, rounded as the previews show it.
        /// </summary>
        internal static Image Preview(string layout, List<object> columns)
        {
            // The layout editor path ignores columns and rounds corners by 25, showing a plain
            // white image for a null or empty layout. The FastReport path rounds by 10.
            if (frmMainApp.useLayoutEditor)
            {
                Image img = string.IsNullOrEmpty(layout) ? Properties.Resources.blank_white : LayoutEditorWrapper.GetPreviewImage(layout, new List<VarFieldDesc>());
                return RoundedImageWrapper.RoundCorners(img, 25, Color.White);
            }
            // GetPreview takes no arguments and renders what InitDatatable has just set up, so
            // these two calls must stay in this order.
            FastReportWrapper.InitDatatable(columns, layout ?? "", null);
            return RoundedImageWrapper.RoundCorners(FastReportWrapper.GetPreview(), 10, Color.White);
        }
        #endregion
    }
}
