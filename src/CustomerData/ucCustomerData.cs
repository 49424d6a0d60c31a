using ID_Office_360.Properties;
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Colors;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;
using ID_Office_360.src.Logging;
using ID_Office_360.src.Printing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using Keyboard = System.Windows.Input.Keyboard;
using Key = System.Windows.Input.Key;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ID_Office_360.src.LayoutEditor;

namespace ID_Office_360.src.CustomerData
{
    /// <summary>
    /// UserControl: Datenübersicht für die Menüseite "Kundendaten"
    /// </summary>
    public partial class ucCustomerData : UserControl
    {
        #region Private Fields
        /// <summary>
        /// Konfigurationsparameter für die Datenbanken.
        /// Diese werden beim ersten Start vom Wizard in einer XML-Datei gespeichert und hier von der
        /// frmMainApp eingelesen.
        /// </summary>
        private IDO360_DBConfig config;

        /// <summary>
        /// Referenz auf frmMainApp.
        /// Alle UserControls bekommen von frmMainApp eine Referenz auf diese. Fenster können damit umgeschaltet
        /// oder z.B. die GUI in Panels eingeteilt und gesteuert werden.
        /// </summary>
        private frmMainApp mainApp;

        /// <summary>
        /// Fester Systemsettings des Programms.
        /// Settings die vom Benutzer konfiguriert werden können, z.B. die Sprache, sind in der Settings-Klasse von
        /// Windows/Resources. Alle anderen Parameter werden in einer XML-Datei im Anwendungsverzeichnis gespeichert.
        /// </summary>
        private SystemConfiguration sysConfig;

        /// <summary>
        /// Gibt den Eintrag an der Stelle n an ab der gerade aus der DB angezeigt wird.
        /// </summary>
        private int from;

        /// <summary>
        /// Gibt den Eintrag an der Stelle n an bis der an der aktuellen Seite angezeigt wird.
        /// </summary>
        private int to;

        /// <summary>
        /// Aktuelle Sortierung der angezeigten Daten im Datagridview.
        /// </summary>
        private SortOrder currentOrder;

        /// <summary>
        /// Index der Spalte nach der gerade im Datagridview sortiert wird.
        /// </summary>
        private int currentColIndex;

        /// <summary>
        /// Liste von QUery-Filtern. Es können mehrere erstellt werden.
        /// </summary>
        private List<DbFilterElement> filterList;

        /// <summary>
        /// Eine DB-Suchanfrage ist im Prinzip ein Suchwort, welches in einem Suchfeld eingegeben wird.
        /// </summary>
        private DbSearchRequest search;

        /// <summary>
        /// Counter der mit dem durchlaufen der Queries und Interpretation der Ergebnisse verknüpft ist.
        /// </summary>
        private int displayCounter;

        /// <summary>
        /// Alle bekannten Ausweistypen welche aus der Datenbank geladen werden.
        /// </summary>
        private List<IDO360_CardType> cardtypes;

        /// <summary>
        /// Alle bekannten Benutzer.
        /// </summary>
        private List<IDO360_User> users;

        /// <summary>
        /// Hält die Inforamtion fest welche Spalten im Datagridview angezeigt werden und wie
        /// darauf zugegriffen werden kann.
        /// </summary>
        private List<object> currentShownElements = new List<object>();

        /// <summary>
        /// Alle vorhandenen Spalten im Datagridview.
        /// </summary>
        private List<object> allColumns = new List<object>();

        /// <summary>
        /// Aktuelle Einträge pro Seite im Datagridview.
        /// </summary>
        private int numOfSteps = 14;

        /// <summary>
        /// Aktuelle Höhe vom Datagridview.
        /// </summary>
        private int currentHeight;

        /// <summary>
        /// Übergeordnetes Control, welches Buttons und Kartenvorschau steuert.
        /// </summary>
        public ucCustomerDataControl MasterControl;

        /// <summary>
        /// Wird beim Laden der Konfiguration gesetzt.
        /// </summary>
        private bool initLoad;

        /// <summary>
        /// Benutzerspezifische Einstellungen (z.B. Spaltenanordnung).
        /// </summary>
        private UserCustomSettings customSettings;

        /// <summary>
        /// Liste von IDs die bei der aktuellen Suche gefunden wurden. Die IDs entsprechen dem PrimaryKey der Kundendatentabelle.
        /// </summary>
        private List<int> customerIDs = new List<int>();

        /// <summary>
        /// Ebenfalls eine Liste von IDs, diese müssen aber noch nicht bereits auch im Datagridview angezeigt worden
        /// sein, sind dafür aber für die gleichzeitige Bearbeitung in der Formmaske gedacht.
        /// </summary>
        private List<int> selectedIDs = new List<int>();

        /// <summary>
        /// Eine weitere Liste die durch die Paginierung gebraucht wird und markierte IDs über mehrere Seiten hinweg
        /// speichert. Keine Speicheroption!
        /// </summary>
        private List<int> savedIds = new List<int>();
        /// <summary>
        /// The selection that a right press fell in, kept for the context menu.
        /// </summary>
        private List<DataGridViewRow> rightPressSelection;

        /// <summary>
        /// Eine weitere Hilfsliste zum Zwischenspeichern der noch nicht mit savedIds synchronisierten Markierungen.
        /// </summary>
        private List<int> preloadIDs = new List<int>();

        /// <summary>
        /// Ausführlichere Information zu den CustomerIDs (inkl. ID Name Handling)
        /// </summary>
        private List<CustomerStringMatch> customerStringIDs = new List<CustomerStringMatch>();

        /// <summary>
        /// Mit den Daten (in richtigem Format) von der Datenbank gefüllte Liste. Entspricht im Prinzip der Information, welche
        /// in der Datagridview anschließend auch visuell eingetragen ist.
        /// </summary>
        private List<CCustomerData> currentData = new List<CCustomerData>();

        /// <summary>
        /// Flag false bedeutet es wurden noch keine Kundendaten ins Datagridview geladen (erster Aufruf vom Kundendatenfenster).
        /// </summary>
        private bool firstLoad = true;

        /// <summary>
        /// Checkbox welche stets an der linken oberen Ecke vom Datagridview platziert wird und normale Header-Checkboxes simulieren soll.
        /// </summary>
        private CheckBox headerCheckBox = new CheckBox();

        /// <summary>
        /// Flag wird solange false gehalten wie eine Voransichts-Generierung noch im Gange ist.
        /// </summary>
        private bool updatePicture = true;

        /// <summary>
        /// Zuletzt geladene Zeilen der aktuellen Seite.
        /// </summary>
        private List<List<object>> data = new List<List<object>>();
        #endregion

        #region _CONSTRUCTOR
        /// <summary>
        /// Konstruktor für Kundendaten. Verwendet UI-Designereinstellungen aus ucCustomerData.Designer.cs
        /// </summary>
        public ucCustomerData()
        {
            // Only builds the designer controls. config, sysConfig, mainApp, the columns and the
            // ID lists stay unset or empty until LoadConfiguration and SetConfiguration run, and
            // most other methods read them.
            InitializeComponent();
            
        }
        #endregion

        #region Public UI Methods
        /// <summary>
        /// Benutzerrechte auf die Oberflächelemente anwenden.
        /// </summary>
        public void UpdateUserRights()
        {
            // userRole.editData gates the edit, delete and card type entries alike. GetCurrentUser
            // is dereferenced with no null test here, so a user must be logged in before this
            // runs.
            editData.Visible = frmMainApp.GetCurrentUser().userRole.editData;
            // Delete also needs a writable customer table: with customerTableReadOnly true the
            // entry stays hidden even for users who have edit rights.
            deleteData.Visible = !frmMainApp.GetSysConfig().customerTableReadOnly && frmMainApp.GetCurrentUser().userRole.editData;
            changeCardtype.Visible = frmMainApp.GetCurrentUser().userRole.editData;
        }

        /// <summary>
        /// Lizenztypen auf die Oberflächenelemente anwenden.
        /// </summary>
        /// <param name="licenced"></param>
        public void UpdateLicense(bool licenced)
        {
            //Zunächst ganzen Button nach Hauptlizenz rein oder rausnehmen
            printData.Visible = licenced;
            // Trace of the result: unlicensed hides the entry; licensed with a user who has print
            // or multiprint shows it; licensed with a user who has neither hides it; licensed with
            // no current user keeps it visible from the line above.
            if (licenced && frmMainApp.GetCurrentUser() != null)
            {
                if (frmMainApp.GetCurrentUser().userRole.print)
                {
                    printData.Visible = true;
                }
                if (frmMainApp.GetCurrentUser().userRole.multiprint)
                {
                    printData.Visible = true;
                }
                if (!frmMainApp.GetCurrentUser().userRole.print && !frmMainApp.GetCurrentUser().userRole.multiprint)
                {
                    printData.Visible = false;
                }
            }
        }
        
        /// <summary>
        /// Methode zum speichern der aktuellen visuellen Anordnung im Datagridview.
        /// </summary>
        public void SaveColumnDisplayOrder()
        {
            // Without a logged-in user there is no userId to store the order under, so nothing is
            // saved and no worker starts.
            if (frmMainApp.GetCurrentUser() == null)
            {
                return;
            }

            int userId = frmMainApp.GetCurrentUser().userId;
            UserCustomSettings usrSet = new UserCustomSettings();
            usrSet.userId = userId;

            // Each column that has header text is recorded by Name and DisplayIndex. The checkbox
            // column built by InitDGView gets no header text and is left out. Names are the
            // customer column name or the system field enum name, as InitDGView sets them.
            foreach (DataGridViewColumn dgvc in dgvCustomerData.Columns)
            {
                if(!string.IsNullOrEmpty(dgvc.HeaderText))
                {
                    ColumnOrder colOrd = new ColumnOrder();
                    colOrd.columnName = dgvc.Name;
                    colOrd.displayedIndex = dgvc.DisplayIndex;
                    usrSet.savedOrder.Add(colOrd);
                }
                
            }

            // Puts the entries in on-screen order. Trace: columns with DisplayIndex 3, 1 and 2 are
            // stored as 1, 2, 3. A single entry needs no sorting.
            if (usrSet.savedOrder.Count > 1)
            {
                usrSet.savedOrder = usrSet.savedOrder.OrderBy(x => x.displayedIndex).ToList();
            }

            // The database write runs on a worker, so the UI thread does not wait for it; nothing
            // waits for the worker or reports its outcome to the user.
            BackgroundWorker backgroundSaveUsrSettings = new BackgroundWorker();
            backgroundSaveUsrSettings.DoWork += SaveUserSettingsWorker_DoWork;
            backgroundSaveUsrSettings.RunWorkerAsync(usrSet);
        }

        /// <summary>
        /// Thread der die aktuelle visuelle Anordnung des Datagridview in der Datenbank speichert.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveUserSettingsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception while saving, including one from the database wrapper, is caught here,
            // and no message reaches the user.
            try
            {
                DatabaseWrapper wrapper = new DatabaseWrapper(config.systemDBConfig);
                UserCustomSettings usrSettings = (UserCustomSettings)e.Argument;
                wrapper.SaveUserColumnOrder(usrSettings);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Methode die direkt nach dem Erstellen des UserControls aufgerufen wird, damit nur die benötigten
        /// Daten geladen werden.
        /// </summary>
        /// <param name="app"></param>
        /// <param name="filterList"></param>
        public void LoadConfiguration(frmMainApp app, List<DbFilterElement> filterList)
        {
            // Stores the shared references the workers read later: config supplies both database
            // connections, and sysConfig supplies the customer primary key name and the read-only
            // flag of the customer table.
            mainApp = app;
            config = ConfigWrapper.GetConfigData();
            sysConfig = frmMainApp.GetSysConfig();

            // currentOrder None makes the ID search run without a sort key. currentColIndex 1 is
            // the first column after the checkbox column; its Name becomes the sort key once a
            // header click sets an order.
            currentOrder = SortOrder.None;
            currentColIndex = 1;

            // AdjustElemsToSize only recalculates rows per page when the grid height differs from
            // currentHeight. With the designer sizes the control is 584 high and the grid 519, so
            // the first call sees a difference and runs.
            currentHeight = this.Height;

            // Replaces the fixed designer texts of the context menu with the texts of the current
            // locale.
            printData.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            editData.Text = LocaleWrapper.GetMsg(localeComponent.Context_Edit);
            protocolMenu.Text = LocaleWrapper.GetMsg(localeComponent.Txt_History);
            deleteData.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Delete);
            changeCardtype.Text = LocaleWrapper.GetMsg(localeComponent.Txt_ChangeCardtype);
            selectAllMenu.Text = LocaleWrapper.GetMsg(localeComponent.Txt_SelectAll);

            initLoad = true;
            // The list object is kept by reference. The search workers add a filter to it and
            // change its elements when a card type filter is mapped to a customer column, so the
            // caller's list changes too.
            this.filterList = filterList;

            // A new configuration starts with no marked records on any page.
            preloadIDs.Clear();
            savedIds.Clear();
            selectedIDs.Clear();
        }

        /// <summary>
        /// GuI fehlende Konfigurationsmethode. Wird erst nach der ersten Settings-Konfiguration aufgerufen.
        /// </summary>
        /// <param name="cards"></param>
        /// <param name="users"></param>
        /// <param name="shownElements"></param>
        /// <param name="search"></param>
        /// <param name="userSettings"></param>
        public void SetConfiguration(List<IDO360_CardType> cards, List<IDO360_User> users, List<object> shownElements, DbSearchRequest search, UserCustomSettings userSettings)
        {
            // users is passed to the row and preview queries.
            this.users = users;
            // InitDGView builds one grid column per non-null entry of this list, and the page
            // workers merge row values in the same order, so both must see the same list.
            currentShownElements = shownElements;
            this.search = search;
            customSettings = userSettings;
            // SetCardtypes fills cardtypes before InitDGView runs. The column setup itself does
            // not read it, but every later page load, card type change and preview does.
            SetCardtypes(cards);
            InitDGView();
        }

        /// <summary>
        /// Takes the card types, also anew after they were changed in the card-type view.
        /// </summary>
        public void SetCardtypes(List<IDO360_CardType> cards)
        {
            // cardtypes feeds the submenu below, the card type filter mapping, CardIdInRange and
            // the previews.
            cardtypes = cards;

            // Clearing first lets this method run again after the card types changed without
            // duplicating menu entries.
            changeCardtype.DropDownItems.Clear();
            // The first entry removes the card type: its Tag 0 reaches ChangeCard_DoWork, and
            // CardIdInRange checks type 0 against the global number range. Its label is German
            // only when ApplicationLanguage equals DE exactly; any other value gives the English
            // label.
            ToolStripMenuItem noCardtype = new ToolStripMenuItem(Properties.Settings.Default.ApplicationLanguage.Equals("DE") ? "--Kein Ausweistyp--" : "--No Cardtype--");
            noCardtype.Tag = 0;
            noCardtype.Click += Item_Click;
            changeCardtype.DropDownItems.Add(noCardtype);
            foreach (var cardtype in cardtypes)
            {
                // Each card type entry carries its cardTypeId in Tag. Item_Click casts Tag back to
                // int, so the Tag must stay an int.
                ToolStripMenuItem item = new ToolStripMenuItem(cardtype.name);
                item.Tag = cardtype.cardTypeId;
                item.Click += Item_Click;
                changeCardtype.DropDownItems.Add(item);
            }
        }
        #endregion

        #region GUI initialization methods

        #region Background Tasks
        private void backgroundSystemData_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Builds one grid row for a loaded record in the layout the page workers also produce:
        /// primary key, an unchecked checkbox value, then one value per non-null entry of
        /// currentShownElements, in that order.
        /// </summary>
        private List<object> GetFormattedCustomerData(CCustomerData elem)
        {
            List<object> formattedData = new List<object>();

            formattedData.Add(elem.primaryKeyValue);
            formattedData.Add(false);

            foreach (var obj in currentShownElements)
            {
                if (obj != null)
                {
                    #region systeminfo
                    // A system field is matched by its ESystemField value against the record's
                    // systemDataList; only the first match is used, and the inner break ends the
                    // search for it.
                    if (obj is SystemField)
                    {
                        SystemField sysField = (SystemField)obj;
                        foreach (var sysData in elem.systemDataList)
                        {
                            if (sysField.systemField == sysData.column.systemField)
                            {
                                switch (sysData.column.systemField)
                                {
                                    // Pictures become 35 x 35 ovals through OvalImage. Trace: a
                                    // null value, a byte array of length 0 or 1, or bytes that
                                    // Image.FromStream cannot read all give the placeholder
                                    // portrait instead.
                                    case ESystemField.sys_picture:
                                        if (sysData.value != null)
                                        {
                                            try
                                            {
                                                byte[] picbyte = (byte[])sysData.value;

                                                if (picbyte.Length > 1)
                                                {
                                                    Image bitmap = null;
                                                    using (MemoryStream ms = new MemoryStream(picbyte))
                                                    {
                                                        bitmap = Image.FromStream(ms);
                                                    }
                                                    Bitmap image = new Bitmap(OvalImage(bitmap), new Size(35, 35));
                                                    formattedData.Add(image);
                                                }
                                                else
                                                {
                                                    Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                                    formattedData.Add(image);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                                formattedData.Add(image);
                                            }
                                        }
                                        else
                                        {
                                            Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                            formattedData.Add(image);
                                        }
                                        break;
                                    // These system fields show displayValue rather than the raw
                                    // value. A system field not listed in this switch adds no cell
                                    // for this row.
                                    case ESystemField.sys_cardId:
                                    case ESystemField.sys_cardType:
                                    case ESystemField.sys_createdByUser:
                                    case ESystemField.sys_createdDate:
                                    case ESystemField.sys_uid1:
                                    case ESystemField.sys_uid2:
                                    case ESystemField.sys_printedByUser:
                                    case ESystemField.sys_printedDate:
                                    case ESystemField.sys_emailAddr:
                                        formattedData.Add(sysData.displayValue);
                                        break;
                                }
                                break;
                            }
                        }
                        continue;
                    }
                    #endregion
                    #region custominfo
                    else //custominfo
                    {
                        CustomerField custField = (CustomerField)obj;
                        // The primary key column is filled from primaryKeyValue directly and is
                        // not looked up in customerDataList.
                        if (custField.name.Equals(sysConfig.customerPrimaryKey))
                        {
                            formattedData.Add(elem.primaryKeyValue);
                            continue;
                        }
                        foreach (var cData in elem.customerDataList)
                        {
                            if (custField.name.Equals(cData.column.name))
                            {
                                // BLOB columns are shown as 35 x 35 oval images, and a null value
                                // as the placeholder portrait.
                                if (cData.column.type == DB_DataType.BLOB)
                                {
                                    if (cData.value != null)
                                    {
                                        byte[] picbyte = (byte[])cData.value;

                                        Image bitmap = null;
                                        using (MemoryStream ms = new MemoryStream(picbyte))
                                        {
                                            bitmap = Image.FromStream(ms);
                                        }
                                        Bitmap image = new Bitmap(OvalImage(bitmap), new Size(35, 35));
                                        formattedData.Add(image);

                                    }
                                    else
                                    {
                                        Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                        formattedData.Add(image);
                                    }

                                }
                                else if (cData.column.type == DB_DataType.INT)
                                {
                                    if (cData.value != null)
                                    {
                                        // INT values are unboxed with a direct cast, so the stored
                                        // object must be a boxed int; null stays an empty cell.
                                        int value = (int)cData.value;
                                        formattedData.Add(value);
                                    }
                                    else
                                    {
                                        formattedData.Add(null);
                                    }

                                }
                                else if (cData.column.type == DB_DataType.DATETIME)
                                {
                                    // Dates are shown as a two-digit day, a two-digit month and a
                                    // four-digit year separated by dots; null stays an empty cell.
                                    if (cData.value != null)
                                    {
                                        DateTime value = (DateTime)cData.value;
                                        try
                                        {
                                            formattedData.Add(value.ToString("dd.MM.yyyy"));
                                        }
                                        catch (Exception)
                                        {
                                            formattedData.Add(value.ToString());
                                        }
                                    }
                                    else
                                    {
                                        formattedData.Add(null);
                                    }

                                }
                                else
                                {
                                    // Any other type is shown through ToString; null stays an
                                    // empty cell.
                                    if (cData.value != null)
                                    {
                                        formattedData.Add(cData.value.ToString());
                                    }
                                    else
                                    {
                                        formattedData.Add(null);
                                    }
                                }
                                break;
                            }
                        }
                    }
                    #endregion
                }
            }
            return formattedData;
        }

        private void backgroundSystemData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Onlinebilder für die ausgewählten Datensätze mit Ausweistyp anfordern.
        /// </summary>
        public void RequestExtImg()
        {
            // Only selected records that have a card type, meaning a type id other than 0, are
            // taken; records without one are left out of the request.
            List<int> extimgIDs = GetSelectedIdsWithLayout();
            if (extimgIDs.Count == 0)
            {
                return;
            }

            // The remaining OnlineImageCredits must cover every record to be requested; otherwise
            // a message shows the requested and available counts and nothing is sent. Trace: 3
            // credits and 5 records aborts here.
            int credits = LicenseWrapper.GetRemainingCredits(LicenseLib.IDOS_Option.OnlineImageCredits);
            if (credits < extimgIDs.Count)
            {
                MessageBox.Show($"{LocaleWrapper.GetMsg(localeComponent.Txt_Requested)}: {extimgIDs.Count}, " +
                    $"{LocaleWrapper.GetMsg(localeComponent.Txt_Available)} Credits: {credits}!");
                return;
            }

            // The full selection is fetched again only to work out how many selected records were
            // left out for lacking a card type.
            List<int> notForPrintingIds = GetSelectedUserIDs();

            // Trace: 5 selected and 3 with a card type makes the prompt offer 3 requests and
            // report 2 ignored. When both counts match, a plain yes or no question is shown
            // instead.
            if (extimgIDs.Count != notForPrintingIds.Count)
            {
                int ignore = notForPrintingIds.Count - extimgIDs.Count;
                string msg = $"{extimgIDs.Count} {LocaleWrapper.GetMsg(localeComponent.Txt_RequestExtImg)}\r\n" +
                    $"{LocaleWrapper.GetMsg(localeComponent.Txt_Ignored)}: {ignore}";
                if (MessageBox.Show(msg, LocaleWrapper.GetMsg(localeComponent.OnlinePictureRequest), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The requests run on a worker with the filtered ID list; the completed
                    // handler reports how many were accepted.
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += SendCloudReq_DoWork;
                    worker.RunWorkerCompleted += SendCloudReq_RunWorkerCompleted;
                    worker.RunWorkerAsync(extimgIDs);
                }
            }
            else
            {
                if (MessageBox.Show($"{extimgIDs.Count} {LocaleWrapper.GetMsg(localeComponent.Txt_RequestExtImg)}?",
                    LocaleWrapper.GetMsg(localeComponent.OnlinePictureRequest), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += SendCloudReq_DoWork;
                    worker.RunWorkerCompleted += SendCloudReq_RunWorkerCompleted;
                    worker.RunWorkerAsync(extimgIDs);
                }
            }
        }
        /// <summary>
        /// Builds the selection through GetSelectedUserIDs, reads each record's system entry over
        /// one connection and keeps the IDs whose cardtype is not 0. The local selectedIDs hides
        /// the field of the same name.
        /// </summary>
        private List<int> GetSelectedIdsWithLayout()
        {
            List<int> ids = new List<int>();
            List<int> selectedIDs = GetSelectedUserIDs();

            DatabaseWrapper dbUserAccess = new DatabaseWrapper(config.systemDBConfig);
            dbUserAccess.Connect();
            foreach (int id in selectedIDs)
            {
                // A fresh record object per ID, with only primaryKeyValue set, is what
                // GetSystemEntryData fills by reference.
                CCustomerData data = dbUserAccess.InitCustomerDataObject(sysConfig);
                data.primaryKeyValue = id;
                dbUserAccess.GetSystemEntryData(ref data);
                if (data.cardtype != 0)
                {
                    ids.Add(id);
                }
            }
            dbUserAccess.Disconnect();
            return ids;
        }
        private void SendCloudReq_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is the count of accepted requests set by SendCloudReq_DoWork; 0 means none
            // was accepted and shows the failure message.
            int counter = (int)e.Result;
            if (counter > 0)
            {
                MessageBox.Show($"{counter} {LocaleWrapper.GetMsg(localeComponent.Txt_Requested)}");
            }
            else
            {
                MessageBox.Show($"{LocaleWrapper.GetMsg(localeComponent.OnlinePictureRequest)} FAIL!");
            }
        }

        private void SendCloudReq_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and uses a single system database connection for all IDs.
            List<int> extimgIDs = (List<int>)e.Argument;
            int counter = 0;
            DatabaseWrapper dbUserAccess = new DatabaseWrapper(config.systemDBConfig);
            dbUserAccess.Connect();
            foreach (int id in extimgIDs)
            {   
                // Only a request that RequestImgOnline reports as accepted is counted. For those
                // the record is reloaded, so the protocol entry can carry its card type and data.
                if (dbUserAccess.RequestImgOnline(Convert.ToInt32(id)))
                {
                    CCustomerData data = dbUserAccess.InitCustomerDataObject(sysConfig);
                    data.primaryKeyValue = Convert.ToInt32(id);
                    dbUserAccess.GetSystemEntryData(ref data);
                    ProtocolWrapper.CreateProtocolEntry(UserAction.ONLINE_PICTURE,
                        ProtocolDesc.Online_Picture_Service, "", 1, data.cardtype, data);
                    counter++;
                }
            }
            dbUserAccess.Disconnect();

            e.Result = counter;
        }

        /// <summary>
        /// Erneutes Aufrufen der eingelesenen IDs - Konvention entspricht dem aktuellen Stand der Datatable.
        /// </summary>
        public void ReloadIDs()
        {
            // Reloads the rows of the current page from the stored customerIDs; no new search
            // runs, so new or deleted records are not picked up here.
            PAGE_CHANGED(from, to);
        }
        #region Pager Backgroundworker
        /// <summary>
        /// Loads the rows for customerIDs from index from up to, but not including, to, without
        /// searching again: it slices the ID list, queries system and customer values for those IDs
        /// and merges them into grid rows in currentShownElements order.
        /// </summary>
        private void backgroundPager_DoWork(object sender, DoWorkEventArgs e)
        {
            List<int> ids = new List<int>();
            DatabaseWrapper wrapperSys = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper wrapperCust = new DatabaseWrapper(config.customerDBConfig);
            try
            {
                // Indexes past the end of customerIDs throw and are skipped one at a time. Trace:
                // 15 IDs with from 10 and to 20 loads indexes 10 to 14 and skips 15 to 19.
                for (int index = from; index < to; index++)
                {
                    try
                    {

                        ids.Add(customerIDs[index]);
                    }
                    catch (Exception)
                    {
                    }
                }

            }
            catch (Exception)
            {
                
            }

            // Pairs each page ID with its string form from customerStringIDs, for
            // GetCustomerEntryList. IDs without an entry there stay in ids but get no pair.
            List<CustomerStringMatch> idsAndStrings = new List<CustomerStringMatch>();
            foreach (int id in ids)
            {
                foreach (var elem in customerStringIDs)
                {
                    if (elem.customerID == id)
                    {
                        idsAndStrings.Add(new CustomerStringMatch() { customerID = id, customerIDString = elem.customerIDString });
                        break;
                    }
                }
            }

            // Splits the shown elements by kind. Both lists keep the relative order of
            // currentShownElements, and a field's position in its list decides the result index
            // that holds its value.
            List<CustomerField> displayCF = new List<CustomerField>();
            foreach (var element in currentShownElements.Where(x => x is CustomerField).ToList())
            {
                displayCF.Add(element as CustomerField);
            }

            List<SystemField> displaySF = new List<SystemField>();
            foreach (var element in currentShownElements.Where(x => x is SystemField).ToList())
            {
                displaySF.Add(element as SystemField);
            }

            wrapperCust.Connect();
            wrapperSys.Connect();

            // Both queries return one list per record, read below as the key at index 0 followed
            // by one value per requested field, so field i of displayCF or displaySF sits at index
            // i + 1.
            List<List<object>> sysResult = wrapperSys.GetSystemEntryList(ids, displaySF, cardtypes, users);
            List<List<object>> customerResult = wrapperCust.GetCustomerEntryList(ids, displayCF, idsAndStrings);

            wrapperCust.Disconnect();
            wrapperSys.Disconnect();

            List<List<object>> resultList = new List<List<object>>();
            // The customer result drives the rows: one grid row per record returned by the
            // customer query, in that order.
            foreach (var element in customerResult)
            {
                // Row layout: key, unchecked checkbox value, then one value per shown element. The
                // completed handler later removes the key and stores it in the row Tag.
                List<object> mergedList = new List<object>();
                mergedList.Add(element[0]);
                mergedList.Add(false);
                int searchKey = (int)element[0];

                foreach (var elemShown in currentShownElements)
                {
                    // identifier is the column name for a customer field and the enum name for a
                    // system field, the same strings InitDGView uses as column names.
                    string identifier = "";
                    if (elemShown is CustomerField)
                    {
                        identifier = (elemShown as CustomerField).name;
                    }
                    if (elemShown is SystemField)
                    {
                        identifier = (elemShown as SystemField).systemField.ToString();
                    }

                    // Finds the customer field with this name in displayCF and takes its value
                    // from index i + 1 of the customer row; for a system field no name matches and
                    // nothing is added here.
                    for (int i = 0; i < displayCF.Count; i++)
                    {
                        if (displayCF[i].name.Equals(identifier))
                        {
                            // BLOB values become 35 x 35 oval images; null or unreadable bytes
                            // give the placeholder portrait instead.
                            if (displayCF[i].type == DB_DataType.BLOB)
                            {
                                if (element[i + 1] != null)
                                {
                                    try
                                    {
                                        byte[] picbyte = (byte[])element[i + 1];

                                        Image bitmap = null;
                                        using (MemoryStream ms = new MemoryStream(picbyte))
                                        {
                                            bitmap = Image.FromStream(ms);
                                        }
                                        Bitmap image = new Bitmap(OvalImage(bitmap), new Size(35, 35));
                                        mergedList.Add(image);

                                    }
                                    catch(Exception ex)
                                    {
                                        Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                        mergedList.Add(image);
                                    }

                                }
                                else
                                {
                                    Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                    mergedList.Add(image);
                                }

                            }
                            else
                            {
                                mergedList.Add(element[i + 1]);
                            }
                            break;
                        }
                    }

                    bool elemFound = false;

                    // The system rows are searched for the one with the same key; its value for
                    // the matching system field is taken from index i + 1.
                    foreach (var custData in sysResult)
                    {
                        if ((int)custData[0] == searchKey)
                        {
                            elemFound = true;
                            for (int i = 0; i < displaySF.Count; i++)
                            {
                                if (displaySF[i].systemField.ToString().Equals(identifier))
                                {
                                    // sys_picture is the only system field turned into an image;
                                    // every other system value is added as returned by the query.
                                    if (displaySF[i].systemField == ESystemField.sys_picture)
                                    {
                                        if (custData[i + 1] != null)
                                        {
                                            try
                                            {
                                                byte[] picbyte = (byte[])custData[i + 1];

                                                Image bitmap = null;
                                                using (MemoryStream ms = new MemoryStream(picbyte))
                                                {
                                                    bitmap = Image.FromStream(ms);
                                                }
                                                Bitmap image = new Bitmap(OvalImage(bitmap), new Size(35, 35));
                                                mergedList.Add(image);

                                            }
                                            catch (Exception ex)
                                            {
                                                Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                                mergedList.Add(image);
                                            }

                                        }
                                        else
                                        {
                                            Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                            mergedList.Add(image);
                                        }

                                    }
                                    else
                                    {
                                        mergedList.Add(custData[i + 1]);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // A record with no system row still gets a cell for each shown system field,
                    // the placeholder portrait for the picture and null for the rest, so the row
                    // keeps one value per column.
                    if (!elemFound)
                    {
                        for (int i = 0; i < displaySF.Count; i++)
                        {
                            if (displaySF[i].systemField.ToString().Equals(identifier))
                            {
                                if (displaySF[i].systemField == ESystemField.sys_picture)
                                {
                                    Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                    mergedList.Add(image);
                                    break;
                                }
                                else
                                {
                                    mergedList.Add(null);
                                    break;
                                }
                            }
                        }
                    }
                }
                resultList.Add(mergedList);
            }
            // The merged rows go to RunWorkerCompleted, which fills the grid on the UI thread.
            e.Result = resultList;
        }

        private void backgroundPager_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Fills the grid from the worker result on the UI thread and marks again the rows of
            // this page whose IDs are in savedIds.
            data = (List<List<object>>)e.Result;
            try
            {
                // SelectionChanged is detached while rows are cleared and refilled, since its
                // handler rebuilds the ID lists from the rows on screen; it is attached again near
                // the end.
                dgvCustomerData.SelectionChanged -= dgvCustomerData_SelectionChanged;
                // The selection and checkbox state of the rows still on screen are copied into the
                // three ID lists before they are cleared; this is how marks on the page being left
                // are kept.
                UpdateSelectedIdsList();
                UpdateCheckedIDs();
                dgvCustomerData.SuspendLayout();
                dgvCustomerData.Rows.Clear();

                foreach (var elem in data)
                {
                    // The key is moved from the value list into the row Tag, so cell 0 is the
                    // checkbox and the later cells follow the column order.
                    int tag = (int)elem[0];
                    elem.RemoveAt(0);
                    dgvCustomerData.Rows.Add(elem.ToArray());
                    dgvCustomerData.Rows[dgvCustomerData.Rows.Count - 1].Tag = tag;
                }

                // Every row starts unselected; only IDs found in savedIds are marked again below.
                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    row.Selected = false;
                }

                // Trace: savedIds holds 7 and 12 and this page holds 12 and 30; row 12 is selected
                // and checked and the preview shows record 12. If no saved ID is on this page,
                // firstElement stays 0 and UpdatePreviewPicture does nothing.
                if (savedIds.Count > 0)
                {
                    bool first = false;
                    int firstElement = 0;
                    foreach (DataGridViewRow row in dgvCustomerData.Rows)
                    {
                        foreach (int id in savedIds)
                        {
                            if (id == (int)row.Tag)
                            {
                                if (!first)
                                {
                                    firstElement = id;
                                    first = true;
                                }
                                row.Selected = true;
                                row.Cells[0].Value = true;
                                break;
                            }
                        }
                    }
                    UpdatePreviewPicture(firstElement);
                    MasterControl.EnableButtons(true);
                }
                else
                {
                    // With no saved marks the first row is selected, checked and written into the
                    // lists, so a page with rows starts with one record selected and previewed.
                    if (dgvCustomerData.Rows.Count > 0)
                    {
                        dgvCustomerData.Rows[0].Selected = true;
                        dgvCustomerData.Rows[0].Cells[0].Value = true;
                        UpdateSelectedIdsList();
                        UpdateCheckedIDs();
                        UpdatePreviewPicture(selectedIDs[0]);
                        MasterControl.EnableButtons(true);
                    }
                }
                
                // Sums the column widths; if they are narrower than the grid, the text columns are
                // switched to Fill so they stretch to the grid width.
                int dgvSizeCounter = 0;
                foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                {
                    dgvSizeCounter += col.Width;
                }

                if (dgvSizeCounter < dgvCustomerData.Width)
                {
                    foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                    {
                        if (!(col is DataGridViewCheckBoxColumn) && !(col is DataGridViewImageColumn))
                        {
                            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        }
                    }
                }


                // Every text column except the primary key column is then set back to NotSet; the
                // primary key column keeps whatever mode it has, as do checkbox and image columns.
                foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                {
                    if (!(col is DataGridViewCheckBoxColumn) && !(col is DataGridViewImageColumn) && !col.Name.Equals(sysConfig.customerPrimaryKey))
                    {
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                    }
                }

                dgvCustomerData.ResumeLayout(false);
                dgvCustomerData.PerformLayout();
                // The pager gets the total number of found IDs, not the number of rows on this
                // page.
                ucPageInfo.UpdateConfiguration(customerIDs.Count);
                dgvCustomerData.SelectionChanged += dgvCustomerData_SelectionChanged;
                // The data view is brought to the front only while customer data is the current
                // navigation target.
                if (mainApp.currentNav == NAVIGATION.CUSTOMER_DATA)
                {
                    mainApp.BringDataToFront();
                }
            }
            catch (Exception ex)
            {
                
            }

        }
        #endregion

        public void PAGE_CHANGED()
        {
            // Unlike PAGE_CHANGED(from, to), this overload runs the full two-pass search again
            // through Pager_DoWork and then loads the current page, keeping from and to. The
            // lookup of the column at currentColIndex needs the columns from InitDGView.
            string key = dgvCustomerData.Columns[currentColIndex].Name;
            BackgroundWorker backgroundLoadData = new BackgroundWorker();
            backgroundLoadData.DoWork += new DoWorkEventHandler(Pager_DoWork);
            backgroundLoadData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Pager_RunWorkerCompleted);
            backgroundLoadData.RunWorkerAsync(key);
        }

        private void Pager_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same grid refill as backgroundPager_RunWorkerCompleted; on an exception it returns
            // before the final pager update below.
            data = (List<List<object>>)e.Result;
            try
            {
                dgvCustomerData.SelectionChanged -= dgvCustomerData_SelectionChanged;
                UpdateSelectedIdsList();
                UpdateCheckedIDs();
                dgvCustomerData.SuspendLayout();
                dgvCustomerData.Rows.Clear();

                foreach (var elem in data)
                {
                    int tag = (int)elem[0];
                    elem.RemoveAt(0);
                    dgvCustomerData.Rows.Add(elem.ToArray());
                    dgvCustomerData.Rows[dgvCustomerData.Rows.Count - 1].Tag = tag;
                }

                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    row.Selected = false;
                }

                if (savedIds.Count > 0)
                {
                    bool first = false;
                    int firstElement = 0;
                    foreach (DataGridViewRow row in dgvCustomerData.Rows)
                    {
                        foreach (int id in savedIds)
                        {
                            if (id == (int)row.Tag)
                            {
                                if (!first)
                                {
                                    firstElement = id;
                                    first = true;
                                }
                                row.Selected = true;
                                row.Cells[0].Value = true;
                                break;
                            }
                        }
                    }
                    UpdatePreviewPicture(firstElement);
                    MasterControl.EnableButtons(true);
                }
                else
                {
                    if (dgvCustomerData.Rows.Count > 0)
                    {
                        dgvCustomerData.Rows[0].Selected = true;
                        dgvCustomerData.Rows[0].Cells[0].Value = true;
                        UpdateSelectedIdsList();
                        UpdateCheckedIDs();
                        UpdatePreviewPicture(selectedIDs[0]);
                        MasterControl.EnableButtons(true);
                    }
                }

                int dgvSizeCounter = 0;
                foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                {
                    dgvSizeCounter += col.Width;
                }

                if (dgvSizeCounter < dgvCustomerData.Width)
                {
                    foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                    {
                        if (!(col is DataGridViewCheckBoxColumn) && !(col is DataGridViewImageColumn))
                        {
                            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        }
                    }
                }


                foreach (DataGridViewColumn col in dgvCustomerData.Columns)
                {
                    if (!(col is DataGridViewCheckBoxColumn) && !(col is DataGridViewImageColumn) && !col.Name.Equals(sysConfig.customerPrimaryKey))
                    {
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                    }
                }

                dgvCustomerData.ResumeLayout(false);
                dgvCustomerData.PerformLayout();
                ucPageInfo.UpdateConfiguration(customerIDs.Count);
                dgvCustomerData.SelectionChanged += dgvCustomerData_SelectionChanged;
                if (mainApp.currentNav == NAVIGATION.CUSTOMER_DATA)
                {
                    mainApp.BringDataToFront();
                }
            }
            catch (Exception ex)
            {
                return;
            }
            // After a successful refill the pager total is set once more from customerIDs.
            ucPageInfo.UpdateConfiguration(customerIDs.Count);
        }

        private void Pager_DoWork(object sender, DoWorkEventArgs e)
        {
            // Repeats the ID search of getCustomerData_DoWork and then loads the current page as
            // backgroundPager_DoWork does, all on one worker.
            string key = e.Argument as string;
            DatabaseWrapper wrapperSys = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper wrapperCust = new DatabaseWrapper(config.customerDBConfig);
            try
            {
                // asc only reaches the sorted filter calls; with currentOrder None no sort key or
                // direction is sent.
                bool asc = true;
                if (currentOrder != SortOrder.None)
                {
                    switch (currentOrder)
                    {
                        case SortOrder.Ascending:
                            asc = true;
                            break;
                        case SortOrder.Descending:
                            asc = false;
                            break;
                    }
                }
                bool found = false;
                // The search term is blanked for the first pass so the filter calls select by
                // filters only; it is restored before the second pass.
                string searchTemp = search.searchTerm;
                search.searchTerm = "";

                bool useCustomerCardType = false;
                List<CustomerStringMatch> notImportant = new List<CustomerStringMatch>();
                wrapperSys.Connect();
                wrapperCust.Connect();
                try
                {
                    // When the system card type field is mapped to a customer column, meaning
                    // mapToColumn is set, a card type filter is rewritten below into a filter on
                    // that customer column.
                    List<CustomerField> stfFields = wrapperCust.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable);
                    List<SystemField> sysFields = wrapperSys.GetSystemFields();
                    DatabaseWrapper.MatchSystemColConfigNeutral(wrapperSys.GetColumnConfigurations(), ref sysFields);
                    DbFilterElement tempCardFilter = null;
                    foreach (var sys in sysFields)
                    {
                        if (sys.systemField == ESystemField.sys_cardType && !String.IsNullOrEmpty(sys.configuration.mapToColumn))
                        {
                            useCustomerCardType = true;
                            foreach (var custCol in stfFields)
                            {
                                if (custCol.name.Equals(sys.configuration.mapToColumn))
                                {
                                    tempCardFilter = new DbFilterElement();
                                    tempCardFilter.customerColumn = custCol;
                                    tempCardFilter.filterType = DbFilterElementType.NONE;

                                    foreach (var filterElement in filterList)
                                    {
                                        // Trace for a VALUE filter: the first id in cardTypeIds is
                                        // looked up in cardtypes and its name becomes notNullValue
                                        // of the customer filter. NULL and NOT_NULL are copied as
                                        // they are. Without a matching card type, notNullValue
                                        // stays unset.
                                        if (filterElement.filterType == DbFilterElementType.CARDTYPE)
                                        {
                                            tempCardFilter.filterType = DbFilterElementType.OTHER;
                                            switch (filterElement.condition)
                                            {
                                                case DbFilterCondition.NULL:
                                                    tempCardFilter.condition = DbFilterCondition.NULL;
                                                    break;
                                                case DbFilterCondition.NOT_NULL:
                                                    tempCardFilter.condition = DbFilterCondition.NOT_NULL;
                                                    break;
                                                case DbFilterCondition.VALUE:
                                                    tempCardFilter.condition = DbFilterCondition.VALUE;
                                                    foreach (var cardtype in cardtypes)
                                                    {
                                                        if (cardtype.cardTypeId == filterElement.cardTypeIds[0])
                                                        {
                                                            tempCardFilter.notNullValue = cardtype.name;
                                                            break;
                                                        }
                                                    }
                                                    break;
                                            }

                                            // The card type element itself is switched to NONE and
                                            // linked to the customer column, so a later search
                                            // over the same filterList finds no CARDTYPE element
                                            // and keeps the customer filter made now.
                                            filterElement.filterType = DbFilterElementType.NONE;
                                            filterElement.linkedToCustomer = true;
                                            filterElement.customerColumnLink = sys.configuration.mapToColumn;

                                            bool notImportantBool = false;
                                            // If a filter on that customer column already exists,
                                            // it takes over the new condition, value and type, and
                                            // no second filter is added.
                                            foreach (var other in filterList)
                                            {
                                                if (other.customerColumn != null)
                                                {
                                                    if (other.customerColumn.name.Equals(tempCardFilter.customerColumn.name))
                                                    {
                                                        other.condition = tempCardFilter.condition;
                                                        other.notNullValue = tempCardFilter.notNullValue;
                                                        other.filterType = tempCardFilter.filterType;
                                                        notImportantBool = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (notImportantBool)
                                            {
                                                break;
                                            }
                                            filterList.Add(tempCardFilter);

                                            break;
                                        }
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                // Pass one filters both databases, and GetFinalSearchResult combines the found IDs
                // with the full ID lists into searchFilter. Pass two searches the term within
                // searchFilter in both databases and joins the results.
                if (currentOrder != SortOrder.None)
                {
                    List<int> foundCustomerIDs = wrapperCust.FilterCustomerData(sysConfig, search, filterList, ref found, key, asc);
                    List<int> foundSystemIDs = wrapperSys.FilterSystemData(sysConfig, search, filterList, ref found, key, asc);
                    List<int> allCust = wrapperCust.GetAllCustomerIDs(sysConfig, ref notImportant);
                    List<int> allSys = wrapperSys.GetAllSystemIDs(sysConfig);
                    List<int> searchFilter = DatabaseWrapper.GetFinalSearchResult(foundSystemIDs, foundCustomerIDs, filterList, found, allCust, allSys, useCustomerCardType);
                    search.searchTerm = searchTemp;
                    List<int> foundCustomerIDs_pass2 = wrapperCust.SearchCustomerData(sysConfig, search, searchFilter);
                    List<int> foundSystemIDs_pass2 = wrapperSys.SearchSystemData(search, searchFilter);
                    // Union keeps the customer result's order, appends IDs found only in the
                    // system data and drops duplicates. Trace: 4, 2 and 2, 9 give 4, 2, 9.
                    customerIDs = foundCustomerIDs_pass2.Union(foundSystemIDs_pass2).ToList();
                }
                else
                {
                    List<int> foundCustomerIDs = wrapperCust.FilterCustomerData(sysConfig, search, filterList, ref found);
                    List<int> foundSystemIDs = wrapperSys.FilterSystemData(sysConfig, search, filterList, ref found);
                    List<int> allCust = wrapperCust.GetAllCustomerIDs(sysConfig, ref notImportant);
                    List<int> allSys = wrapperSys.GetAllSystemIDs(sysConfig);
                    List<int> searchFilter = DatabaseWrapper.GetFinalSearchResult(foundSystemIDs, foundCustomerIDs, filterList, found, allCust, allSys, useCustomerCardType);
                    search.searchTerm = searchTemp;
                    List<int> foundCustomerIDs_pass2 = wrapperCust.SearchCustomerData(sysConfig, search, searchFilter);
                    List<int> foundSystemIDs_pass2 = wrapperSys.SearchSystemData(search, searchFilter);
                    customerIDs = foundCustomerIDs_pass2.Union(foundSystemIDs_pass2).ToList();
                }

                // Keeps the string form of each found ID, taken from the pairs GetAllCustomerIDs
                // filled; found IDs without a pair get no entry.
                customerStringIDs = new List<CustomerStringMatch>();
                foreach (int id in customerIDs)
                {
                    foreach (var elem in notImportant)
                    {
                        if (elem.customerID == id)
                        {
                            customerStringIDs.Add(new CustomerStringMatch() { customerID = id, customerIDString = elem.customerIDString });
                            break;
                        }
                    }
                }

                wrapperCust.Disconnect();
                wrapperSys.Disconnect();
            }
            catch (Exception ex)
            {
                // A failure in the search is only logged; customerIDs keeps whatever content it
                // had at that moment, and the page below is still loaded from it.
                ErrorLog.CreateEntry("Datensatz zur Ansicht anzeigen", ex.Message);
            }

            List<int> ids = new List<int>();
            // With fewer IDs than one page, to is cut to the count. Trace: 6 IDs and numOfSteps 14
            // give to 6.
            if (customerIDs.Count < numOfSteps)
            {
                to = customerIDs.Count;
            }
            try
            {
                // From here the page is loaded exactly as in backgroundPager_DoWork, and indexes
                // past the end are skipped.
                for (int index = from; index < to; index++)
                {
                    try
                    {
                        ids.Add(customerIDs[index]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            List<CustomerStringMatch> idsAndStrings = new List<CustomerStringMatch>();
            foreach (int id in ids)
            {
                foreach (var elem in customerStringIDs)
                {
                    if (elem.customerID == id)
                    {
                        idsAndStrings.Add(new CustomerStringMatch() { customerID = id, customerIDString = elem.customerIDString });
                        break;
                    }
                }
            }

            List<CustomerField> displayCF = new List<CustomerField>();
            foreach (var element in currentShownElements.Where(x => x is CustomerField).ToList())
            {
                displayCF.Add(element as CustomerField);
            }

            List<SystemField> displaySF = new List<SystemField>();
            foreach (var element in currentShownElements.Where(x => x is SystemField).ToList())
            {
                displaySF.Add(element as SystemField);
            }

            wrapperCust.Connect();
            wrapperSys.Connect();

            List<List<object>> sysResult = wrapperSys.GetSystemEntryList(ids, displaySF, cardtypes, users);
            List<List<object>> customerResult = wrapperCust.GetCustomerEntryList(ids, displayCF, idsAndStrings);

            wrapperCust.Disconnect();
            wrapperSys.Disconnect();

            // Rows are merged in the same layout as in backgroundPager_DoWork: key, checkbox
            // value, then one value per shown element.
            List<List<object>> resultList = new List<List<object>>();
            foreach (var element in customerResult)
            {
                List<object> mergedList = new List<object>();
                mergedList.Add(element[0]);
                mergedList.Add(false);
                int searchKey = (int)element[0];

                foreach (var elemShown in currentShownElements)
                {
                    string identifier = "";
                    if (elemShown is CustomerField)
                    {
                        identifier = (elemShown as CustomerField).name;
                    }
                    if (elemShown is SystemField)
                    {
                        identifier = (elemShown as SystemField).systemField.ToString();
                    }

                    for (int i = 0; i < displayCF.Count; i++)
                    {
                        if (displayCF[i].name.Equals(identifier))
                        {
                            if (displayCF[i].type == DB_DataType.BLOB)
                            {
                                if (element[i + 1] != null)
                                {
                                    try
                                    {
                                        byte[] picbyte = (byte[])element[i + 1];

                                        Image bitmap = null;
                                        using (MemoryStream ms = new MemoryStream(picbyte))
                                        {
                                            bitmap = Image.FromStream(ms);
                                        }
                                        Bitmap image = new Bitmap(OvalImage(bitmap), new Size(35, 35));
                                        mergedList.Add(image);

                                    }
                                    catch (Exception ex)
                                    {
                                        Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                        mergedList.Add(image);
                                    }

                                }
                                else
                                {
                                    Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                    mergedList.Add(image);
                                }

                            }
                            else
                            {
                                mergedList.Add(element[i + 1]);
                            }
                            break;
                        }
                    }

                    bool elemFound = false;

                    foreach (var custData in sysResult)
                    {
                        if ((int)custData[0] == searchKey)
                        {
                            elemFound = true;
                            for (int i = 0; i < displaySF.Count; i++)
                            {
                                if (displaySF[i].systemField.ToString().Equals(identifier))
                                {
                                    if (displaySF[i].systemField == ESystemField.sys_picture)
                                    {
                                        if (custData[i + 1] != null)
                                        {
                                            try
                                            {
                                                byte[] picbyte = (byte[])custData[i + 1];
                                                Image bitmap = null;
                                                using (MemoryStream ms = new MemoryStream(picbyte))
                                                {
                                                    bitmap = Image.FromStream(ms);
                                                }
                                                Bitmap image = new Bitmap(OvalImage(bitmap), new Size(35, 35));
                                                mergedList.Add(image);

                                            }
                                            catch (Exception ex)
                                            {
                                                Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                                mergedList.Add(image);
                                            }

                                        }
                                        else
                                        {
                                            Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                            mergedList.Add(image);
                                        }

                                    }
                                    else
                                    {
                                        mergedList.Add(custData[i + 1]);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    if (!elemFound)
                    {
                        for (int i = 0; i < displaySF.Count; i++)
                        {
                            if (displaySF[i].systemField.ToString().Equals(identifier))
                            {
                                if (displaySF[i].systemField == ESystemField.sys_picture)
                                {
                                    Bitmap image = new Bitmap(OvalImage(Resources.Portrait_Placeholder), new Size(35, 35));
                                    mergedList.Add(image);
                                    break;
                                }
                                else
                                {
                                    mergedList.Add(null);
                                    break;
                                }
                            }
                        }
                    }
                }
                resultList.Add(mergedList);
            }
            e.Result = resultList;
        }
        /// <summary>
        /// Kundendaten seitenweise laden. Datagridview aktualisieren und Datagridview ein- und ausschalten.
        /// Außerdem setzen des neuen Queryfilterwerts die zur Datentypänderung gedacht sind.
        /// </summary>
        /// <param name="indexFrom"></param>
        /// <param name="IndexTo"></param>
        public void PAGE_CHANGED(int indexFrom, int IndexTo)
        {
            // Stores the page bounds in the shared fields the worker reads; indexes are zero-based
            // and to is exclusive, so 0 and 14 load the first 14 IDs.
            from = indexFrom;
            to = IndexTo;
            // The lookup of the column at currentColIndex needs at least currentColIndex + 1
            // columns, so InitDGView must have built them first.
            string key = dgvCustomerData.Columns[currentColIndex].Name;
            BackgroundWorker backgroundLoadData = new BackgroundWorker();
            backgroundLoadData.DoWork += backgroundPager_DoWork;
            backgroundLoadData.RunWorkerCompleted += backgroundPager_RunWorkerCompleted;
            backgroundLoadData.RunWorkerAsync(key);
        }
        /// <summary>
        /// Registriert das SizeChanged-Event des Datagridviews.
        /// </summary>
        public void InitOnSizeChanged()
        {
            // Once attached, every height change of the grid runs AdjustElemsToSize, which may
            // reload the current page.
            dgvCustomerData.SizeChanged += dgvCustomerData_SizeChanged;
        }
        #endregion

        public List<object> GetDgvColumns()
        {
            // Decides the default column list: customer and system columns in the order
            // GetPrioColumns gives, otherwise every system column followed by every customer
            // column, with the primary key column moved to index 0.
            List<CustomerField> custCols = new List<CustomerField>();
            List<SystemField> sysCols = new List<SystemField>();
            List<string> colNames = new List<string>();
            DatabaseWrapper wrapperSys = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper wrapperCust = new DatabaseWrapper(config.customerDBConfig);
            try
            {
                // Any failure leaves the lists empty; the result is then a single null entry,
                // which InitDGView skips.
                custCols = wrapperCust.GetCustomerColumns(config.customerTable);
                colNames = wrapperSys.GetPrioColumns();
                sysCols = wrapperCust.GetSystemFields();
            }
            catch (Exception)
            {
            }


            List<object> mergedCols = new List<object>();
            // For each prioritised name the matching customer column is added first and then a
            // system column whose systemFieldName matches, so one name can yield two entries.
            foreach (var colName in colNames)
            {
                foreach (var custCol in custCols)
                {
                    if (custCol.name.Equals(colName))
                    {
                        mergedCols.Add(custCol);
                        break;
                    }
                }

                foreach (var sysCol in sysCols)
                {
                    if (sysCol.systemFieldName.Equals(colName))
                    {
                        mergedCols.Add(sysCol);
                        break;
                    }
                }
            }
            // With no prioritised match at all, every system column and then every customer column
            // is listed.
            if (mergedCols.Count == 0)
            {
                foreach (var sysCol in sysCols)
                {
                    mergedCols.Add(sysCol);
                }
                foreach (var custCol in custCols)
                {
                    mergedCols.Add(custCol);
                }
            }

            bool found = false;
            int index = 0;
            CustomerField primKeyElem = null;
            for (int i = 0; i < mergedCols.Count; i++)
            {
                if (mergedCols[i] is CustomerField)
                {
                    if (((CustomerField)mergedCols[i]).name.Equals(sysConfig.customerPrimaryKey))
                    {
                        found = true;
                        index = i;
                        primKeyElem = (CustomerField)mergedCols[i];
                        break;
                    }
                }
            }
            // Trace: columns A, key, B become key, A, B. If the key column is missing, null is
            // inserted at index 0; InitDGView and GetFormattedCustomerData skip null entries.
            if (found)
            {
                mergedCols.RemoveAt(index);
                mergedCols.Insert(0, primKeyElem);
            }
            if (!found)
            {
                mergedCols.Insert(0, primKeyElem);
            }
            return mergedCols;
        }
        /// <summary>
        /// Helfermethode um einen Bitmap-Datensatz in ein runde Bitmap zu konvertieren.
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static Image OvalImage(Image img)
        {
            // Draws the image as a circle on a 70 x 70 bitmap; callers shrink the result to 35 x
            // 35 for the grid.
            Bitmap finalImage = new Bitmap(70, 70);
            // The source is first scaled to 70 x 70 so the texture brush lays one copy of it over
            // the whole circle; a non-square picture is stretched to fit.
            Bitmap copyImage = new Bitmap(img, new Size(70, 70));
            using (Graphics g = Graphics.FromImage(finalImage))
            using (GraphicsPath gp = new GraphicsPath())
            using (Brush br = new TextureBrush(copyImage))
            {
                // The ellipse spans 0 to 68, so the 2 px outline drawn along the path, half inside
                // and half outside, still fits in the 70 px bitmap. The area outside the circle is
                // never painted.
                gp.AddEllipse(0, 0, 68, 68);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillPath(br, gp);
                g.DrawPath(new Pen(ColorCodes.Outline, 2), gp);
            }
            return finalImage;
        }
        /// <summary>
        /// Methode die nach wechsel der Eingabefelder aufgerufen werden muss um das Datagridview darzustellen.
        /// </summary>
        public void InitDGView()
        {
            // With nothing to show, rows and columns are removed and the method returns early; the
            // header checkbox is then not recreated.
            if (currentShownElements.Count == 0)
            {
                dgvCustomerData.Rows.Clear();
                dgvCustomerData.Columns.Clear();
                return;
            }
            dgvCustomerData.SuspendLayout();
            // Columns are removed from the last index down, so each RemoveAt leaves the indexes
            // still to be removed valid.
            for (int i = dgvCustomerData.Columns.Count - 1; i >= 0; --i)
            {
                dgvCustomerData.Columns.RemoveAt(i);
            }
            // Removes the previous header checkbox, which is added to the grid's Controls below.
            dgvCustomerData.Controls.Clear();

            List<DataGridViewColumn> colList = new List<DataGridViewColumn>();
            // Whenever columns are built, column 0 is this 40 px checkbox column with a fixed
            // width; the click, selection and sort handlers all treat column index 0 as the
            // checkbox.
            DataGridViewCheckBoxColumn dgvColCheck = new DataGridViewCheckBoxColumn();
            dgvColCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dgvColCheck.Width = 40;
            dgvColCheck.Resizable = DataGridViewTriState.False;

            colList.Add(dgvColCheck);

            foreach (var obj in currentShownElements)
            {
                if (obj != null)
                {
                    if (obj is SystemField)
                    {
                        // System field columns are named after the enum value and show localeName
                        // as header; the page workers match values by this same name, and
                        // SaveColumnDisplayOrder stores it.
                        if ((obj as SystemField).systemField == ESystemField.sys_picture)
                        {
                            DataGridViewImageColumn col = new DataGridViewImageColumn();
                            try
                            {
                                col.Image = null;
                            }
                            catch (Exception ex)
                            {
                                col.Image = null;
                            }
                            col.ImageLayout = DataGridViewImageCellLayout.Normal;
                            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            col.Width = 60;
                            col.Name = (obj as SystemField).systemField.ToString();
                            col.HeaderText = (obj as SystemField).localeName;
                            col.Tag = obj;
                            // Programmatic sort mode stops the grid from sorting the loaded page
                            // by itself; a header click instead starts a new sorted ID search in
                            // dgvCustomerData_ColumnHeaderMouseClick.
                            col.SortMode = DataGridViewColumnSortMode.Programmatic;
                            colList.Add(col);
                        }
                        else
                        {
                            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                            col.Name = (obj as SystemField).systemField.ToString();
                            col.HeaderText = (obj as SystemField).localeName;
                            col.Tag = obj;
                            col.SortMode = DataGridViewColumnSortMode.Programmatic;
                            colList.Add(col);
                        }
                    }
                    else
                    {
                        // Customer BLOB columns become 80 px image columns; Name and header text
                        // both use the database column name.
                        if ((obj as CustomerField).type == DB_DataType.BLOB)
                        {
                            DataGridViewImageColumn col = new DataGridViewImageColumn();
                            try
                            {
                                col.Image = null;
                            }
                            catch (Exception ex)
                            {
                                col.Image = null;
                            }
                            col.ImageLayout = DataGridViewImageCellLayout.Normal;
                            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            col.Width = 80;
                            col.Name = (obj as CustomerField).name;
                            col.HeaderText = (obj as CustomerField).name;
                            col.Tag = obj;
                            col.SortMode = DataGridViewColumnSortMode.Programmatic;
                            colList.Add(col);
                        }
                        else
                        {
                            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                            // Both branches set DisplayedCells, so here the primary key column
                            // sizes like every other text column; only the page handlers later
                            // treat it differently.
                            if ((obj as CustomerField).name.Equals(sysConfig.customerPrimaryKey))
                            {
                                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                            }
                            else
                            {
                                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                            }
                            col.Name = (obj as CustomerField).name;
                            col.HeaderText = (obj as CustomerField).name;
                            col.Tag = obj;
                            col.SortMode = DataGridViewColumnSortMode.Programmatic;
                            colList.Add(col);
                        }
                    }
                }
            }

            // Adds all columns in one call, in the order checkbox, then currentShownElements
            // order, which the row layout of the page workers must match cell for cell.
            dgvCustomerData.Columns.AddRange(colList.ToArray());

            // The header checkbox is a plain CheckBox placed over the header cell of column 0; the
            // 12 px offset puts the 18 px box inside the 40 px wide, 40 px high header cell.
            Point location = dgvCustomerData.GetCellDisplayRectangle(0, -1, true).Location;
            headerCheckBox = new CheckBox();
            headerCheckBox.Location = new Point(location.X + 12, location.Y + 12);
            headerCheckBox.BackColor = Color.White;
            headerCheckBox.Size = new Size(18, 18);
            headerCheckBox.Click += HeaderCheckBox_Click;
            dgvCustomerData.Controls.Add(headerCheckBox);

            dgvCustomerData.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Bold);
            dgvCustomerData.ColumnHeadersDefaultCellStyle.BackColor = dgvCustomerData.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.White;
            dgvCustomerData.ColumnHeadersDefaultCellStyle.SelectionForeColor = Color.Black;
            dgvCustomerData.RowTemplate.DefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Regular);
            // Row height 40 matches the 40 px header height; AdjustElemsToSize divides by this
            // height to get the rows per page.
            dgvCustomerData.RowTemplate.Height = 40;
            dgvCustomerData.RowTemplate.Resizable = DataGridViewTriState.False;

            dgvCustomerData.ResumeLayout(false);
            dgvCustomerData.PerformLayout();
        }
        #endregion

        #region Button Clicked Methods for User and Admin
        private void HeaderCheckBox_Click(object sender, EventArgs e)
        {
            // Marks or unmarks every found record, including those on other pages. The three grid
            // handlers are detached so that setting every row does not run their list updates and
            // previews once per row; they are attached again at the end.
            dgvCustomerData.SelectionChanged -= dgvCustomerData_SelectionChanged;
            dgvCustomerData.CellMouseClick -= dgvCustomerData_CellMouseClick;
            dgvCustomerData.CellMouseDown -= dgvCustomerData_CellMouseDown;
            dgvCustomerData.SuspendLayout();
            if (headerCheckBox.Checked)
            {
                selectedIDs.Clear();
                savedIds.Clear();
                preloadIDs.Clear();
                // All IDs of the search go into the three lists, not only the rows on screen;
                // later pages then show them marked through savedIds.
                foreach (var id in customerIDs)
                {
                    selectedIDs.Add(id);
                    savedIds.Add(id);
                    preloadIDs.Add(id);
                }

                // updatePicture false keeps SelectionChanged from rendering previews while the
                // rows change.
                updatePicture = false;
                // Cursor.Hide and Cursor.Show calls are counted by Windows, so every Hide here is
                // paired with a Show on each path.
                Cursor.Hide();
                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    row.Selected = true;
                    row.Cells[0].Value = true;
                    row.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                }
                updatePicture = true;
                Cursor.Show();

            }
            else
            {
                selectedIDs.Clear();
                savedIds.Clear();
                preloadIDs.Clear();
                updatePicture = false;
                Cursor.Hide();
                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    row.Selected = false;
                    row.Cells[0].Value = false;
                    row.DefaultCellStyle.BackColor = Color.White;
                }
                updatePicture = true;

                // Unchecking clears the preview: blank images with corner radius 25 when the
                // layout editor is used, otherwise an empty FastReportWrapper preview with radius
                // 10 whose clone serves as back side.
                Image cardImg = Resources.blank_white;
                Image backImage = Resources.blank_white;
                if (frmMainApp.useLayoutEditor)
                {
                    cardImg = RoundedImageWrapper.RoundCorners(cardImg, 25, Color.White);
                    backImage = RoundedImageWrapper.RoundCorners(backImage, 25, Color.White);
                    MasterControl.changeLayoutPreview(cardImg, backImage);
                    Cursor.Show();
                }
                else
                {
                    FastReportWrapper.InitDatatable(new List<object>(), "");
                    cardImg = FastReportWrapper.GetPreview();
                    cardImg = RoundedImageWrapper.RoundCorners(cardImg, 10, Color.White);
                    backImage = (Image)cardImg.Clone();
                    MasterControl.changeLayoutPreview(cardImg, backImage);
                    Cursor.Show();
                }
            }

            lbSelectedText.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Selected) + ":";
            lbSelectedCount.Text = selectedIDs.Count.ToString();
            dgvCustomerData.ResumeLayout();
            dgvCustomerData.PerformLayout();
            Update();
            try
            {
                // With no IDs the buttons are disabled; otherwise EnableButtonsEach is called with
                // fixed flags.
                if (selectedIDs.Count == 0)
                {
                    MasterControl.EnableButtons(false);
                }
                else
                {
                    MasterControl.EnableButtonsEach(true, true, true, false);
                }
            }
            catch (Exception ex)
            {
            }

            dgvCustomerData.SelectionChanged += dgvCustomerData_SelectionChanged;
            dgvCustomerData.CellMouseClick += dgvCustomerData_CellMouseClick;
            dgvCustomerData.CellMouseDown += dgvCustomerData_CellMouseDown;
        }
        /// <summary>
        /// Dieselbe Methode wie beim linken Mausklick auf die Header-Checkbox.
        /// </summary>
        public void SelectAllData()
        {
            // Checked is set first because HeaderCheckBox_Click reads it; a direct call does not
            // toggle the box as a mouse click does.
            headerCheckBox.Checked = true;
            HeaderCheckBox_Click(this, new EventArgs());
        }
        /// <summary>
        /// Methode zum Auslesen der Datensätze. Setzt das Query zusammen, führt es aus.
        /// </summary>
        /// <param name="filterList"></param>
        /// <param name="search"></param>
        public void LoadCustomerData(List<DbFilterElement> filterList, DbSearchRequest search, bool updateDGV = true)
        {

        }
        /// <summary>
        /// Exportdialog für die aktuell gefundenen Datensätze öffnen.
        /// </summary>
        public void ExportData()
        {
            // mainApp stays blurred while the modal export dialog is open and is unblurred after
            // it closes.
            mainApp.Blur();
            Cursor.Hide();
            // The export receives every found ID of the current search, not only the selected
            // ones.
            frmExport editWindow = new frmExport(true, customerIDs, null);
            Cursor.Show();
            editWindow.ShowDialog();
            mainApp.Unblur();
        }

        private void getCustomerData_DoWork(object sender, DoWorkEventArgs e)
        {
            #region sorting
            // Runs the two-pass ID search for LoadCustomerIDs and stores the result in customerIDs
            // and customerStringIDs; it loads no row data itself.
            string key = ((List<object>)e.Argument)[0] as string;
            bool reload = (bool)((List<object>)e.Argument)[1];
            // The reload flag is put into e.Result first, so the completed handler receives it
            // even when the search below fails.
            e.Result = reload;

            try
            {
                bool asc = true;
                if (currentOrder != SortOrder.None)
                {
                    switch (currentOrder)
                    {
                        case SortOrder.Ascending:
                            asc = true;
                            break;
                        case SortOrder.Descending:
                            asc = false;
                            break;
                    }
                }

                DatabaseWrapper wrapperSys = new DatabaseWrapper(config.systemDBConfig);
                DatabaseWrapper wrapperCust = new DatabaseWrapper(config.customerDBConfig);

                bool found = false;
                // As in Pager_DoWork, the term is blanked for the filter pass and restored before
                // the search pass.
                string searchTemp = search.searchTerm;
                search.searchTerm = "";

                bool useCustomerCardType = false;
                List<CustomerStringMatch> notImportant = new List<CustomerStringMatch>();
                wrapperSys.Connect();
                wrapperCust.Connect();
                try
                {
                    List<CustomerField> stfFields = wrapperCust.GetCustomerColumns(frmMainApp.GetSysConfig().customerTable);
                    List<SystemField> sysFields = wrapperSys.GetSystemFields();
                    DatabaseWrapper.MatchSystemColConfigNeutral(wrapperSys.GetColumnConfigurations(), ref sysFields);
                    DbFilterElement tempCardFilter = null;
                    foreach (var sys in sysFields)
                    {
                        if (sys.systemField == ESystemField.sys_cardType && !String.IsNullOrEmpty(sys.configuration.mapToColumn))
                        {
                            useCustomerCardType = true;
                            foreach (var custCol in stfFields)
                            {
                                if (custCol.name.Equals(sys.configuration.mapToColumn))
                                {
                                    tempCardFilter = new DbFilterElement();
                                    tempCardFilter.customerColumn = custCol;
                                    tempCardFilter.filterType = DbFilterElementType.NONE;

                                    // Same card type filter mapping as in Pager_DoWork; it changes
                                    // the shared filterList in place.
                                    foreach (var filterElement in filterList)
                                    {
                                        if (filterElement.filterType == DbFilterElementType.CARDTYPE)
                                        {
                                            tempCardFilter.filterType = DbFilterElementType.OTHER;
                                            switch (filterElement.condition)
                                            {
                                                case DbFilterCondition.NULL:
                                                    tempCardFilter.condition = DbFilterCondition.NULL;
                                                    break;
                                                case DbFilterCondition.NOT_NULL:
                                                    tempCardFilter.condition = DbFilterCondition.NOT_NULL;
                                                    break;
                                                case DbFilterCondition.VALUE:
                                                    tempCardFilter.condition = DbFilterCondition.VALUE;
                                                    foreach (var cardtype in cardtypes)
                                                    {
                                                        if (cardtype.cardTypeId == filterElement.cardTypeIds[0]) 
                                                        {
                                                            tempCardFilter.notNullValue = cardtype.name;
                                                            break;
                                                        }
                                                    }
                                                    break;
                                            }

                                            filterElement.filterType = DbFilterElementType.NONE;
                                            filterElement.linkedToCustomer = true;
                                            filterElement.customerColumnLink = sys.configuration.mapToColumn;

                                            bool notImportantBool = false;
                                            foreach (var other in filterList)
                                            {
                                                if (other.customerColumn != null && other.customerColumn.name.Equals(tempCardFilter.customerColumn.name))
                                                {
                                                    other.condition = tempCardFilter.condition;
                                                    other.notNullValue = tempCardFilter.notNullValue;
                                                    other.filterType = tempCardFilter.filterType;
                                                    notImportantBool = true;
                                                    break;
                                                }
                                            }
                                            if (notImportantBool)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                filterList.Add(tempCardFilter);
                                            }

                                            break;
                                        }
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }

                Console.WriteLine(DateTime.Now + " Start Search");
                // The sorted branch passes the column Name and direction to both filter calls;
                // otherwise it matches the unsorted branch step by step.
                if (currentOrder != SortOrder.None)
                {
                    List<int> foundCustomerIDs = wrapperCust.FilterCustomerData(sysConfig, search, filterList, ref found, key, asc);

                    List<int> foundSystemIDs = wrapperSys.FilterSystemData(sysConfig, search, filterList, ref found, key, asc);

                    List<int> allCust = wrapperCust.GetAllCustomerIDs(sysConfig, ref notImportant);
                    List<int> allSys = wrapperSys.GetAllSystemIDs(sysConfig);

                    List<int> searchFilter = DatabaseWrapper.GetFinalSearchResult(foundSystemIDs, foundCustomerIDs, filterList,
                   found, allCust, allSys, useCustomerCardType);

                    search.searchTerm = searchTemp;

                    List<int> foundCustomerIDs_pass2 = wrapperCust.SearchCustomerData(sysConfig, search, searchFilter);

                    List<int> foundSystemIDs_pass2 = wrapperSys.SearchSystemData(search, searchFilter);
                    customerIDs = foundCustomerIDs_pass2.Union(foundSystemIDs_pass2).ToList();
                }
                else
                {
                    List<int> foundCustomerIDs = wrapperCust.FilterCustomerData(sysConfig, search, filterList, ref found);
                    List<int> foundSystemIDs = wrapperSys.FilterSystemData(sysConfig, search, filterList, ref found);

                    List<int> allCust = wrapperCust.GetAllCustomerIDs(sysConfig, ref notImportant);
                    List<int> allSys = wrapperSys.GetAllSystemIDs(sysConfig);

                    List<int> searchFilter = DatabaseWrapper.GetFinalSearchResult(foundSystemIDs, foundCustomerIDs, filterList,
                   found, allCust, allSys, useCustomerCardType);

                    search.searchTerm = searchTemp;

                    List<int> foundCustomerIDs_pass2 = wrapperCust.SearchCustomerData(sysConfig, search, searchFilter);
                    List<int> foundSystemIDs_pass2 = wrapperSys.SearchSystemData(search, searchFilter);
                    customerIDs = foundCustomerIDs_pass2.Union(foundSystemIDs_pass2).ToList();
                }

                // Keeps the string form of each found ID from the pairs GetAllCustomerIDs filled;
                // IDs without a pair get no entry.
                customerStringIDs = new List<CustomerStringMatch>();
                foreach (int id in customerIDs)
                {
                    foreach (var elem in notImportant)
                    {
                        if (elem.customerID == id)
                        {
                            customerStringIDs.Add(new CustomerStringMatch() { customerID = id, customerIDString = elem.customerIDString });
                            break;
                        }
                    }
                }

                Console.WriteLine(DateTime.Now + " Finish Search");

                wrapperCust.Disconnect();
                wrapperSys.Disconnect();
            }
            catch (Exception ex)
            {
                // A failure is only logged; the completed handler still runs and reloads the page
                // from whatever customerIDs holds.
                ErrorLog.CreateEntry("Datensatz zur Ansicht anzeigen", ex.Message);
            }
            #endregion
        }

        private void getCustomerData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Back on the UI thread the rows per page are recalculated first, then either the
            // pager is set up anew or only its total is updated and the current page reloaded.
            bool reload = (bool)e.Result;
            Console.WriteLine(string.Format(" {0} Seiten aktualisieren: {1}", DateTime.Now, reload));
            AdjustElemsToSize();
            if (reload == true)
            {
                // reload true comes from LoadCustomerIDs with clearList true: the control
                // subscribes to the pager again, and the pager is reconfigured with numOfSteps
                // rows per page and the new total.
                ucPageInfo.Subscribe(SUBSCRIBER.CUSTOMER_DATA, this);
                ucPageInfo.SetConfiguration(false, numOfSteps, customerIDs.Count, "Zeilen pro Seite");
            }
            else
            {
                ucPageInfo.UpdateConfiguration(customerIDs.Count);
                // reload false keeps from and to, so a sort change, a delete or a card type change
                // stays on the same page.
                PAGE_CHANGED(from, to);
            }
            
        }
        /// <summary>
        /// Methode des Backgroundworkers der alle ID's der Datenbankeinträge mit gegebenen Queryfiltern lädt
        /// und in "customerIDs" speichert.
        /// </summary>
        /// <param name="filterList"></param>
        /// <param name="searchTerm"></param>
        public void LoadCustomerIDs(List<DbFilterElement> filterList, string searchTerm, bool clearList = true)
        {
            Console.WriteLine(DateTime.Now + " Load IDs Called");
            // Needs built columns: the Name of the column at currentColIndex is handed to the
            // worker as sort key.
            string key = dgvCustomerData.Columns[currentColIndex].Name;
            // Replaces the filter list and the search term that every later search worker reads.
            this.filterList = filterList;
            search.searchTerm = searchTerm;

            // clearList true starts a new selection: the lists are emptied and every row on screen
            // unchecked. false keeps the marks, as used after sorting, deleting and changing card
            // types.
            if (clearList)
            {
                preloadIDs.Clear();
                savedIds.Clear();
                selectedIDs.Clear();
                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    row.Selected = false;
                    row.Cells[0].Value = false;
                }
            }
            BackgroundWorker backgroundLoadIDs = new BackgroundWorker();
            backgroundLoadIDs.DoWork += new DoWorkEventHandler(getCustomerData_DoWork);
            backgroundLoadIDs.RunWorkerCompleted += new RunWorkerCompletedEventHandler(getCustomerData_RunWorkerCompleted);
            // The key and clearList go to the worker as a two-element list; clearList comes back
            // as e.Result and picks the pager path.
            backgroundLoadIDs.RunWorkerAsync(new List<object>() { key, clearList });
        }

        private List<int> GetCustomerIDs(int from, int to)
        {
            List<int> returnValue = new List<int>();
            return returnValue;
        }


        #region Update Check-related Methods
        private void UpdateCheckedIDs()
        {
            // Copies the checkbox state of each row on screen into the three ID lists. IDs of rows
            // on other pages are left untouched, which keeps their marks across pages.
            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                // Rows without a checkbox value or without a Tag are skipped.
                if (row.Cells[0].Value != null && row.Tag != null)
                {
                    bool checkBoxValue = (bool)row.Cells[0].Value;
                    int IdValue = (int)row.Tag;

                    if (checkBoxValue)
                    {
                        // Distinct after each Add keeps every ID at most once; it also replaces
                        // the list object each time.
                        selectedIDs.Add(IdValue);
                        selectedIDs = selectedIDs.Distinct().ToList();

                        savedIds.Add(IdValue);
                        savedIds = savedIds.Distinct().ToList();

                        preloadIDs.Add(IdValue);
                        preloadIDs = preloadIDs.Distinct().ToList();
                    }
                    else
                    {
                        selectedIDs.Remove(IdValue);
                        savedIds.Remove(IdValue);
                        preloadIDs.Remove(IdValue);
                    }
                }
            }

            // The count shown is savedIds plus the selected IDs missing from savedIds. Trace:
            // savedIds 3 and 5, selectedIDs 3 and 7 give 2 + 1 = 3.
            int count = savedIds.Count;
            int temp = 0;
            foreach (var elem in selectedIDs)
            {
                bool foundHere = false;
                foreach (var elem2 in savedIds)
                {
                    if (elem2 == elem)
                    {
                        foundHere = true;
                        break;
                    }
                }
                if (!foundHere)
                {
                    temp++;
                }
            }
            int totalCount = count + temp;

            lbSelectedText.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Selected) + ":";
            lbSelectedCount.Text = totalCount.ToString();
            // The worker gets a copy because the UI thread keeps changing selectedIDs while the
            // worker enumerates it, and a List changed during enumeration throws.
            List<int> tempList = new List<int>();
            foreach (int x in selectedIDs)
            {
                tempList.Add(x);
            }
            BackgroundWorker checkBackground = new BackgroundWorker();
            checkBackground.DoWork += new DoWorkEventHandler(CheckForPrintEnabled_DoWork);
            checkBackground.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CheckForPrintEnabled_RunWorkerCompleted);
            checkBackground.RunWorkerAsync(tempList);
        }

        private void UpdateSelectedIdsList()
        {
            // Same as UpdateCheckedIDs, but reads row.Selected instead of the checkbox cell, then
            // updates the label and starts the same print check.
            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                if (row.Tag != null)
                {
                    int IdValue = (int)row.Tag;

                    if (row.Selected)
                    {
                        selectedIDs.Add(IdValue);
                        selectedIDs = selectedIDs.Distinct().ToList();

                        savedIds.Add(IdValue);
                        savedIds = savedIds.Distinct().ToList();

                        preloadIDs.Add(IdValue);
                        preloadIDs = preloadIDs.Distinct().ToList();
                    }
                    else
                    {
                        selectedIDs.Remove(IdValue);
                        savedIds.Remove(IdValue);
                        preloadIDs.Remove(IdValue);
                    }
                }
            }

            int count = savedIds.Count;
            int temp = 0;
            foreach (var elem in selectedIDs)
            {
                bool foundHere = false;
                foreach (var elem2 in savedIds)
                {
                    if (elem2 == elem)
                    {
                        foundHere = true;
                        break;
                    }
                }
                if (!foundHere)
                {
                    temp++;
                }
            }
            int totalCount = count + temp;

            lbSelectedText.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Selected) + ":";
            lbSelectedCount.Text = totalCount.ToString();
            List<int> tempList = new List<int>();
            foreach (int x in selectedIDs)
            {
                tempList.Add(x);
            }
            BackgroundWorker checkBackground = new BackgroundWorker();
            checkBackground.DoWork += new DoWorkEventHandler(CheckForPrintEnabled_DoWork);
            checkBackground.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CheckForPrintEnabled_RunWorkerCompleted);
            checkBackground.RunWorkerAsync(tempList);
        }

        private void CheckForPrintEnabled_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // true if at least one selected record has a card type; a failure in the worker yields
            // false.
            bool found = (bool)e.Result;
            MasterControl.SetPrinterButton(found);
        }

        private void CheckForPrintEnabled_DoWork(object sender, DoWorkEventArgs e)
        {
            bool found = false;
            try
            {
                List<int> tempSel = (List<int>)e.Argument;
                // With no selection the worker skips the database and returns false.
                if (tempSel.Count > 0)
                {
                    DatabaseWrapper wrapperSys = new DatabaseWrapper(config.systemDBConfig);
                    wrapperSys.Connect();
                    bool useCustomerCardType = false;
                    string customerCardTypeCol = "";
                    try
                    {
                        List<ColumnConfiguration> configs = wrapperSys.GetColumnConfigurations();
                        List<SystemField> sysFields = wrapperSys.GetSystemFields();
                        DatabaseWrapper.MatchSystemColConfigNeutral(configs, ref sysFields);
                        // UseCustomerCardtypeValue decides where card types are read: from the
                        // system data, or from a customer column whose name it returns in
                        // customerCardTypeCol.
                        if (DatabaseWrapper.UseCustomerCardtypeValue(sysFields, ref customerCardTypeCol))
                        {
                            useCustomerCardType = true;
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                    if (!useCustomerCardType)
                    {
                        // The loop stops at the first record that has a card type.
                        foreach (int id in tempSel)
                        {
                            if (wrapperSys.CustomerContainsCardtype(id))
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        DatabaseWrapper wrapperCust = new DatabaseWrapper(config.customerDBConfig);
                        wrapperCust.Connect();
                        foreach (int id in tempSel)
                        {
                            if (wrapperCust.CustomerTableContainsCardtype(id, customerCardTypeCol))
                            {
                                found = true;
                                break;
                            }
                        }
                        wrapperCust.Disconnect();
                    }
                    wrapperSys.Disconnect();
                }
            }
            catch (Exception ex)
            {
            }

            e.Result = found;
        }

        private void SavePreloadIDs()
        {
            // Rebuilds preloadIDs as savedIds plus the selected rows on screen, minus the rows on
            // screen that are not selected.
            preloadIDs.Clear();
            foreach (var id in savedIds)
            {
                preloadIDs.Add(id);
            }
            preloadIDs = preloadIDs.Distinct().ToList();
            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                if (row.Tag != null)
                {
                    int IdValue = (int)row.Tag;
                    if (row.Selected)
                    {
                        preloadIDs.Add(IdValue);
                        preloadIDs = preloadIDs.Distinct().ToList();
                    }
                    else
                    {
                        preloadIDs.Remove(IdValue);
                    }
                }
            }
        }

        private void SaveSelectedIds()
        {
            // Merges the on-screen selection into savedIds and then adds every preloadIDs entry
            // back, so an ID still in preloadIDs stays saved even if its row is unselected now;
            // the label shows the saved count.
            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                if (row.Tag != null)
                {
                    int IdValue = (int)row.Tag;
                    if (row.Selected)
                    {
                        savedIds.Add(IdValue);
                        savedIds = savedIds.Distinct().ToList();
                    }
                    else
                    {
                        savedIds.Remove(IdValue);
                    }
                }
            }
            foreach (var id in preloadIDs)
            {
                savedIds.Add(id);
            }
            savedIds = savedIds.Distinct().ToList();

            lbSelectedCount.Text = savedIds.Count.ToString();
        }
        #endregion

        #region DGV Events
        private void dgvCustomerData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the header row are handled by dgvCustomerData_ColumnHeaderMouseClick.
            if (e.RowIndex < 0)
            {
                return;
            }

            // A click in the checkbox column toggles only that row's mark and leaves the other
            // marks as they are.
            if (e.ColumnIndex == 0)
            {
                if ((bool)dgvCustomerData.Rows[e.RowIndex].Cells[0].Value)
                {
                    dgvCustomerData.Rows[e.RowIndex].Cells[0].Value = false;
                }
                else
                {
                    dgvCustomerData.Rows[e.RowIndex].Cells[0].Value = true;
                }
                UpdateCheckedIDs();
                // The header checkbox shows checked only when the number of marked IDs equals the
                // number found. Trace: 40 found and 40 marked checks it; 39 marked unchecks it.
                if (selectedIDs.Count < customerIDs.Count)
                {
                    headerCheckBox.Checked = false;
                }
                if (selectedIDs.Count == customerIDs.Count)
                {
                    headerCheckBox.Checked = true;
                }

                if(selectedIDs.Count == 0)
                {
                    MasterControl.EnableButtons(false);
                }
                else
                {
                    MasterControl.EnableButtons(true);
                }

                // Row selection and colour then follow the checkboxes, with SelectionChanged
                // detached and previews off so the loop does not trigger them.
                dgvCustomerData.SelectionChanged -= dgvCustomerData_SelectionChanged;
                updatePicture = false;
                dgvCustomerData.SuspendLayout();
                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    if ((bool)row.Cells[0].Value)
                    {
                        row.Selected = true;
                        row.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                    }
                    else
                    {
                        row.Selected = false;
                        row.DefaultCellStyle.BackColor = Color.White;
                    }
                }
                dgvCustomerData.ResumeLayout(false);
                dgvCustomerData.PerformLayout();
                updatePicture = true;
                dgvCustomerData.SelectionChanged += dgvCustomerData_SelectionChanged;
                // Only a click that leaves the row marked moves the preview to that record.
                if (dgvCustomerData.Rows[e.RowIndex].Selected)
                {
                    UpdatePreviewPicture((int)dgvCustomerData.Rows[e.RowIndex].Tag);
                }
                return;
            }
            else if (e.Button == MouseButtons.Left && !Keyboard.IsKeyDown(Key.LeftCtrl) && e.Button == MouseButtons.Left)
            {
                // A left click in a data cell without the left Ctrl key starts a new selection:
                // the lists are cleared and refilled from the rows selected on screen, so marks on
                // other pages are dropped. Only the left Ctrl key is tested.
                savedIds.Clear();
                selectedIDs.Clear();
                preloadIDs.Clear();
                UpdateSelectedIdsList();
                headerCheckBox.Checked = false;
            }
            else if (e.Button == MouseButtons.Right)
            {
                try
                {
                    // Restores the selection saved in dgvCustomerData_CellMouseDown, undoing the
                    // change the grid made on the right press.
                    rightPressSelection?.ForEach(row => row.Selected = true);
                    rightPressSelection = null;
                    int currentMouseOverRow = e.RowIndex;
                    DataGridViewRow mouseOverRow = dgvCustomerData.Rows[currentMouseOverRow];
                    // Right-clicking an unselected row selects only that row; right-clicking
                    // inside the selection keeps it, so the menu acts on all selected records.
                    if (!mouseOverRow.Selected)
                    {
                        foreach (DataGridViewRow row in dgvCustomerData.Rows)
                        {
                            if (row.Index != currentMouseOverRow && row.Selected)
                            {
                                row.Selected = false;
                            }
                        }
                        mouseOverRow.Selected = true;
                    }
                    // The menu opens at the mouse position on screen.
                    contextCustomerData.Show(Cursor.Position);
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void dgvCustomerData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Double-clicking a data row opens the editor, but only for users with editData;
                // double-clicks on the header do nothing.
                if (e.RowIndex >= 0)
                {
                    if (!frmMainApp.GetCurrentUser().userRole.editData)
                    {
                        return;
                    }
                    editData_Click(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region contextmenu actions
        public void DeleteData()
        {
            // Runs the same path as the context menu entry, including the rights check and the
            // confirmation.
            deleteData_Click(this, new EventArgs());
        }

        private void deleteData_Click(object sender, EventArgs e)
        {
            // The rights check runs here as well, so callers through DeleteData get the same
            // check.
            if (!frmMainApp.GetCurrentUser().userRole.editData)
            {
                return;
            }
            // selIds is a copy of the selectedIDs list. Its count appears in the prompt and
            // the same copy is handed to the worker.
            List<int> selIds = new List<int>(selectedIDs);

            DialogResult result = MessageBox.Show((LocaleWrapper.GetMsg(localeComponent.Counter_Data) + ": " + selIds.Count + "?") + " " + LocaleWrapper.GetMsg(localeComponent.ActionIrreversible),
                LocaleWrapper.GetMsg(localeComponent.Btn_Delete), MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                BackgroundWorker backgroundDelete = new BackgroundWorker();
                backgroundDelete.DoWork += new DoWorkEventHandler(DeleteWorker_DoWork);
                backgroundDelete.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DeleteWorker_RunWorkerCompleted);
                backgroundDelete.RunWorkerAsync(selIds);
            }
        }

        private void DeleteWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After deletion all marks are cleared and the IDs are searched again with clearList
            // false, so the pager keeps its page.
            preloadIDs.Clear();
            savedIds.Clear();
            selectedIDs.Clear();
            dgvCustomerData.SuspendLayout();
            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                row.Selected = false;
                row.Cells[0].Value = false;
            }
            LoadCustomerIDs(filterList, search.searchTerm, false);
        }

        private void DeleteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker with one connection per database for all IDs.
            List<int> selIds = (List<int>)e.Argument;
            DatabaseWrapper systemWrapper = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerWrapper = new DatabaseWrapper(config.customerDBConfig);
            customerWrapper.Connect();
            systemWrapper.Connect();
            foreach (var selid in selIds)
            {
                try
                {
                    // Per ID: protocol entry first, then the picture file, the customer row and
                    // finally the system reference. A failure at any step skips the remaining
                    // steps for that ID and moves on to the next.
                    ProtocolWrapper.CreateProtocolEntry(UserAction.DELETE, ProtocolDesc.None, selid, "", 1);

                    PictureFromFileWrapper pictures = new PictureFromFileWrapper(sysConfig.pictureConfig);
                    pictures.DeletePictureFromFile(selid);

                    customerWrapper.DeleteCustomerEntry(selid);

                    systemWrapper.DeleteSystemReference(selid);
                }
                catch (Exception ex)
                {

                }
            }

            customerWrapper.Disconnect();
            systemWrapper.Disconnect();
        }

        public void EditClicked()
        {
            // Same as the context menu entry, including the rights check.
            editData_Click(this, new EventArgs());
        }

        private void editData_Click(object sender, EventArgs e)
        {
            if (!frmMainApp.GetCurrentUser().userRole.editData)
            {
                return;
            }
            // Merges the current page selection into savedIds before the selection is read.
            SaveSelectedIds();
            // With one record selected the editor gets all found IDs plus that ID, so it can step
            // through the search result; with several it gets only the selection and 0.
            if (GetSelectedUserIDs().Count == 1)
            {
                mainApp.SwitchToEditCustomerData(customerIDs, GetSelectedUserIDs()[0]);
            }
            else
            {
                mainApp.SwitchToEditCustomerData(GetSelectedUserIDs(), 0);
            }

        }

        private List<int> GetSelectedUserIDs()
        {
            // Syncs the lists from both checkbox cells and row selection, then returns savedIds
            // itself, not a copy. Each call also starts a print check worker.
            dgvCustomerData.SuspendLayout();
            UpdateCheckedIDs();
            UpdateSelectedIdsList();
            dgvCustomerData.ResumeLayout(false);
            dgvCustomerData.PerformLayout();
            return savedIds;
        }

        public void ProcessPicture(object sender)
        {
        }
        #endregion
        #region helper methods
        private string GetDisplayedUserName(int id)
        {
            // Returns the userName of the first user with this id, or an empty string if none
            // matches.
            string displayName = "";
            foreach (var user in users)
            {
                if (id == user.userId)
                {
                    displayName += user.userName;
                    break;
                }
            }
            return displayName;
        }

        private string GetDisplayedCardtypeName(int id)
        {
            // Returns the name of the first card type with this id, or an empty string if none
            // matches.
            string displayName = "";
            foreach (var cardid in cardtypes)
            {
                if (id == cardid.cardTypeId)
                {
                    displayName += cardid.name;
                    break;
                }
            }
            return displayName;
        }
        #endregion
        #region unused
        private void dgvCustomerData_Sorted(object sender, EventArgs e)
        {
            // Reads the grid's own sort column and order into currentColIndex and currentOrder and
            // searches again with the marks kept.
            LoadCustomerIDs(filterList, search.searchTerm, false);
            DataGridViewColumn sortingCol = dgvCustomerData.SortedColumn;
            if (sortingCol != null)
            {
                currentOrder = dgvCustomerData.SortOrder;
                currentColIndex = sortingCol.Index;
                LoadCustomerIDs(filterList, search.searchTerm, false);
            }
        }
        #endregion

        private void dgvCustomerData_SizeChanged(object sender, EventArgs e)
        {
            AdjustElemsToSize();
        }

        private void AdjustElemsToSize()
        {
          
            // A zero height gives no rows per page, so nothing is changed.
            if (dgvCustomerData.Height == 0)
            {
                return;
            }

            // Only a real height change continues; the same height returns at once, so repeated
            // SizeChanged events with an unchanged height cost nothing.
            if (currentHeight != dgvCustomerData.Height)
            {
                currentHeight = dgvCustomerData.Height;
            }
            else
            {
                return;
            }

            // Rows per page are (grid height minus the 40 px header) divided by the 40 px row
            // height, in integer division. Trace: height 519 gives 479 / 40 = 11.
            int colCount = (dgvCustomerData.Height - 40) / 40;
            numOfSteps = colCount;
            ucPageInfo.UpdateDisplaystep(colCount);
            if (customerIDs.Count > 0)
            {
                // The page keeps its start and grows or shrinks at its end. Trace: from 22 with 11
                // rows gives to 33. Without found IDs only the pager step is updated.
                to = from + colCount;
                PAGE_CHANGED(from, to);
            }
        }

        /// <summary>
        /// Handle-Methode um Protokolle anzuzeigen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void protocolMenu_Click(object sender, EventArgs e)
        {
            // The protocol is shown for exactly one record; with more than one selected nothing
            // happens.
            List<int> selectedIDs = GetSelectedUserIDs();
            if (selectedIDs.Count > 1)
            {
                return;
            }
            // mainApp stays blurred until Notify shows the dialog and removes the blur.
            mainApp.Blur();
            frmCustomerProtocol protocolDialog = new frmCustomerProtocol(0, selectedIDs[0]);
            protocolDialog.InitBackground(this);
        }

        /// <summary>
        /// Protokolmenü im Background-Thread starten.
        /// </summary>
        /// <param name="frmCustomerProtocol"></param>
        public void Notify(frmCustomerProtocol frmCustomerProtocol)
        {
            // ctrl is cleared before the dialog is shown modally; the blur set in
            // protocolMenu_Click is removed once the dialog closes.
            frmCustomerProtocol.ctrl = null;
            frmCustomerProtocol.ShowDialog();
            mainApp.Unblur();
        }

        public void HistoryClicked()
        {
            protocolMenu_Click(this, new EventArgs());
        }

        public void PrintClicked()
        {
            // Same as the context menu entry.
            printData_Click(this, new EventArgs());
        }

        #region print
        private void printData_Click(object sender, EventArgs e)
        {
            // Nothing is printed without a selection.
            if (GetSelectedUserIDs().Count == 0)
            {
                return;
            }
            Cursor.Hide();
            List<int> selectedIDs = GetSelectedUserIDs();
            List<int> cardtypeFound = new List<int>();
            // Collects the distinct card types of the selected records, from the system data or
            // from the mapped customer column.
            DatabaseWrapper wrapperSys = new DatabaseWrapper(config.systemDBConfig);
            wrapperSys.Connect();

            bool useCustomerCardType = false;
            string customerCardTypeCol = "";
            try
            {
                List<ColumnConfiguration> configs = wrapperSys.GetColumnConfigurations();
                List<SystemField> sysFields = wrapperSys.GetSystemFields();
                DatabaseWrapper.MatchSystemColConfigNeutral(configs, ref sysFields);
                if (DatabaseWrapper.UseCustomerCardtypeValue(sysFields, ref customerCardTypeCol))
                {
                    useCustomerCardType = true;
                }
            }
            catch (Exception ex)
            {

            }

            if (!useCustomerCardType)
            {
                foreach (int id in selectedIDs)
                {
                    try
                    {
                        // Records without a card type, value 0, are skipped; a database error
                        // stops the whole print with a message.
                        int cardtype = wrapperSys.GetCustomerCardtype(id);
                        if (cardtype == 0)
                        {
                            continue;
                        }
                        cardtypeFound.Add(cardtype);
                    }
                    catch (Exception ex1)
                    {
                        wrapperSys.Disconnect();
                        Cursor.Show();
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Database) + ": " + ex1.Message);
                        return;
                    }
                }
            }
            else
            {
                DatabaseWrapper wrapperCust = new DatabaseWrapper(config.customerDBConfig);
                wrapperCust.Connect();
                foreach (int id in selectedIDs)
                {
                    try
                    {
                        string cardtypeTemp = wrapperCust.GetCustomerCardtypeFromTable(id, customerCardTypeCol);
                        if (string.IsNullOrEmpty(cardtypeTemp))
                        {
                            continue;
                        }
                        // The card type text in the customer column is turned into an id by
                        // GetCardtypeFromString; a result of 0 is skipped.
                        int cardtype = DatabaseWrapper.GetCardtypeFromString(cardtypes, cardtypeTemp);
                        if (cardtype != 0)
                        {
                            cardtypeFound.Add(cardtype);
                        }
                    }
                    catch (Exception ex1)
                    {
                        wrapperCust.Disconnect();
                        Cursor.Show();
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Database) + ": " + ex1.Message);
                        return;
                    }
                }
                wrapperCust.Disconnect();
            }
            Cursor.Show();
            cardtypeFound = cardtypeFound.Distinct().ToList();
            bool kioskMode = false;

            IDO360_CardType found = null;
            // Only when all selected records with a card type share one type is that type loaded
            // and handed to the printer thread; with none or several types found stays null.
            if (cardtypeFound.Count == 1)
            {
                found = wrapperSys.GetCardtype(cardtypeFound[0], false, 0, true);
                wrapperSys.Disconnect();
                Cursor.Show();
                // A pre-print dialog may change print front, print back and encoding for this run
                // and set kiosk mode; cancelling it cancels the print.
                if (found.prePrintDialog)
                {
                    Printing.frmPreprintDialog ppd = new Printing.frmPreprintDialog(found.printFront, found.printBack, found.code);
                    if (ppd.ShowDialog() == DialogResult.OK)
                    {
                        found.printFront = ppd.printF;
                        found.printBack = ppd.printB;
                        found.code = ppd.code;
                        kioskMode = ppd.kioskMode;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (!found.printFront && !found.printBack && found.code)
                {
                    // A card type that only encodes, on hardware whose printerType is above 0,
                    // asks whether to encode only; yes sets kioskMode.
                    if (new HardwareConfig().GetHardwareSettings().printerType > 0)
                    {
                        if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EncodeOnly) + "?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            kioskMode = true;
                        }
                    }
                }
            }
            else
            {
                wrapperSys.Disconnect();
            }
            // The confirmation shows the count of all selected records, including those without a
            // card type.
            if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_ProduceCards) + selectedIDs.Count, "",
                    MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                mainApp.StartPrinterThread(selectedIDs, found, kioskMode);
            }
        }
        #endregion

        /// <summary>
        /// Aktualisieren der DGV-Daten.
        /// </summary>
        public void UpdateDisplayedData()
        {
            // Reloads the rows of the current page from the stored customerIDs without a new
            // search.
            PAGE_CHANGED(from, to);
        }

        #region changeCardtype
        private void Item_Click(object sender, EventArgs e)
        {
            if (!frmMainApp.GetCurrentUser().userRole.editData)
            {
                return;
            }
            int cardID = 0;
            // Tag holds the card type id set in SetCardtypes, 0 for removing the card type.
            cardID = (int)(sender as ToolStripMenuItem).Tag;

            // The selection is read on the UI thread and passed to the worker together with the
            // new type.
            List<int> idsToAlter = GetSelectedUserIDs();
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += ChangeCard_DoWork;
            bg.RunWorkerCompleted += ChangeCard_RunWorkerCompleted;
            bg.RunWorkerAsync(new List<object>() { cardID, idsToAlter });
        }

        private void ChangeCard_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // false means at least one record's card id lay outside the new type's number range
            // and was left unchanged; the IDs are then searched again with the marks kept.
            if (!(bool)e.Result)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange));
            }
            LoadCustomerIDs(filterList, search.searchTerm, false);
        }

        private bool CardIdInRange(int cardId, int newCardType)
        {
            bool result = false;
            // A record without a card id, value 0, fits any card type.
            if (cardId == 0)
            {
                return true;
            }

            // Type 0: with globalAutoNum the id must lie in autoNumFrom to autoNumTo, both
            // inclusive; without it any id fits.
            if (newCardType == 0)
            {
                SystemConfiguration cfg = frmMainApp.GetSysConfig();
                if (cfg.globalAutoNum)
                {
                    if (cardId >= cfg.autoNumFrom && cardId <= cfg.autoNumTo)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // A card type with autoNum needs the id in numFrom to numTo inclusive. Trace: a
                // range of 1000 to 1999 accepts 1999 and rejects 2005. Without autoNum any id
                // fits; an unknown type id returns false.
                foreach (var card in cardtypes)
                {
                    if (card.cardTypeId == newCardType)
                    {
                        if (card.autoNum)
                        {
                            if (cardId >= card.numFrom && cardId <= card.numTo)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                }

            }


            return result;
        }

        private void ChangeCard_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starts as success; each record rejected by CardIdInRange turns it to false, while
            // the other records are still changed.
            e.Result = true;
            int cardId = (int)(e.Argument as List<object>)[0];
            List<int> idsToAlter = (List<int>)(e.Argument as List<object>)[1];
            DatabaseWrapper dbUserAccess = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper dbCust = new DatabaseWrapper(config.customerDBConfig);
            dbCust.Connect();
            dbUserAccess.Connect();

            List<ColumnConfiguration> configs = dbUserAccess.GetColumnConfigurations();
            foreach (int userid in idsToAlter)
            {
                CCustomerData data = dbCust.InitCustomerDataObject(frmMainApp.GetSysConfig());
                data.primaryKeyValue = userid;

                // The record is loaded with the shown customer columns except the primary key,
                // plus its system data and column configurations.
                foreach (var column in currentShownElements)
                {
                    if (column is CustomerField && !((CustomerField)column).name.Equals(sysConfig.customerPrimaryKey))
                    {
                        CustomerDBData dat = new CustomerDBData();
                        dat.column = (CustomerField)column;
                        data.customerDataList.Add(dat);
                    }
                }

                dbCust.GetCustomerEntryData(ref data);
                dbUserAccess.GetSystemEntryData(ref data);
                DatabaseWrapper.MatchSystemColumnConfigs(configs, ref data.systemDataList);

                int userId = 0;
                // userId here receives the record's sys_cardId value, with null as 0; cardId holds
                // the new card type id.
                foreach (var elem in data.systemDataList)
                {
                    if (elem.column.systemField == ESystemField.sys_cardId)
                    {
                        userId = elem.value == null ? 0 : Convert.ToInt32(elem.value);
                    }
                }

                try
                {
                    if (!CardIdInRange(userId, cardId))
                    {
                        e.Result = false;
                        continue;
                    }
                    string name = "";
                    foreach (var card in cardtypes)
                    {
                        if (card.cardTypeId == cardId)
                        {
                            name = card.name;
                            break;
                        }
                    }
                    // SetCardtype writes the new type and its name into the record and the system
                    // data is saved. If MapCardtypeToCustomer reports a mapped customer column,
                    // the customer row is updated too, unless the customer table is read-only.
                    DatabaseWrapper.SetCardtype(cardId, ref data, name);
                    dbUserAccess.ChangeCustomerCardtype(data);
                    if (DatabaseWrapper.MapCardtypeToCustomer(ref data))
                    {
                        if (!sysConfig.customerTableReadOnly)
                        {
                            dbCust.UpdateCustomerEntry(data);
                        }
                    }

                    // Success and failure both get a protocol entry, with 1 on success and 0 from
                    // the catch.
                    ProtocolWrapper.CreateProtocolEntry(UserAction.CHANGE_CARDTYPE, ProtocolDesc.None, "", 1, cardId, data);
                }
                catch (Exception ex2)
                {
                    ProtocolWrapper.CreateProtocolEntry(UserAction.CHANGE_CARDTYPE, ProtocolDesc.None, "", 0, cardId, data);
                }
            }
            dbCust.Disconnect();
            dbUserAccess.Disconnect();
        }
        #endregion

        private void displayPicture_DoWork(object sender, DoWorkEventArgs e)
        {
            // Renders the front and back previews of one record on the worker; any failure before
            // the rounding leaves blank white images.
            int userId = (int)e.Argument;
            Image cardImg = Resources.blank_white;
            Image backImg = Resources.blank_white;
            try
            {
                DatabaseWrapper dbUserAccess = new DatabaseWrapper(config.customerDBConfig);
                DatabaseWrapper dbSystemAccess = new DatabaseWrapper(config.systemDBConfig);
                List<ColumnConfiguration> configs = dbSystemAccess.GetColumnConfigurations();
                List<CustomerField> customerCols = dbUserAccess.GetCustomerColumns(config.customerTable);

                // The record is filled with every customer column except the primary key and with
                // its system data, and MapCustomerValuesToSystem copies mapped customer values
                // into the system fields.
                CCustomerData data = dbUserAccess.InitCustomerDataObject(sysConfig);
                DatabaseWrapper.MatchSystemColumnConfigs(configs, ref data.systemDataList);

                data.primaryKeyValue = userId;
                foreach (CustomerField col in customerCols)
                {
                    if (!col.name.Equals(sysConfig.customerPrimaryKey))
                    {
                        CustomerDBData customerDBData = new CustomerDBData();
                        customerDBData.column = col;
                        data.customerDataList.Add(customerDBData);
                    }
                }

                dbUserAccess.GetCustomerEntryData(ref data);
                dbSystemAccess.GetSystemEntryData(ref data);
                DatabaseWrapper.MapCustomerValuesToSystem(ref data, cardtypes, users);

                int usersCardtype = data.cardtype;
                IDO360_CardType userCardtypeElem = dbSystemAccess.GetCardtype(usersCardtype, false, 0, false);

                // First throws when the record has no sys_picture entry; the catch then leaves
                // both sides blank.
                SystemDBData systemDBData = data.systemDataList.Where(x => x.column.systemField == ESystemField.sys_picture).ToList().First();

                // The picture bytes go to the layout editor as Base64; no picture gives an empty
                // string.
                string base64String = "";
                if (systemDBData.value != null)
                {
                    base64String = Convert.ToBase64String((byte[])systemDBData.value);
                }

                List<object> columns = new List<object>();
                List<object> data2 = new List<object>();

                // columns and data2 are parallel lists: primary key, every customer column, every
                // system column, each column at the same index as its value.
                CustomerField custF = new CustomerField();
                custF.type = DB_DataType.INT_PRIMARY_KEY;
                custF.name = data.primaryKeyColumn;

                columns.Add(custF);
                data2.Add(data.primaryKeyValue);

                foreach (CustomerDBData elem in data.customerDataList)
                {
                    columns.Add(elem.column);
                    data2.Add(elem.value);
                }

                foreach (SystemDBData elem in data.systemDataList)
                {
                    columns.Add(elem.column);
                    data2.Add(elem.value);
                }

                // A side is rendered only when its card type has a layout; a null render becomes
                // blank, and a side that is not printed is shown in grayscale.
                if (!string.IsNullOrEmpty(userCardtypeElem.layoutFront))
                {
                    if (frmMainApp.useLayoutEditor)
                    {
                        List<VarFieldDesc> vf = LayoutEditorWrapper.FillVarFieldDescValues(userCardtypeElem.layoutFront, data,
                            systemDBData.column.systemFieldName, base64String);
                        cardImg = LayoutEditorWrapper.GetPreviewImage(userCardtypeElem.layoutFront, vf);

                    }
                    else
                    {
                        FastReportWrapper.InitDatatable(columns, userCardtypeElem.layoutFront, data2);
                        cardImg = FastReportWrapper.GetPreview();
                    }

                    if (cardImg == null)
                    {
                        cardImg = Resources.blank_white;
                    }

                    if (!userCardtypeElem.printFront)
                    {
                        var bmp = new Bitmap(cardImg);
                        cardImg = MakeGrayscale3(bmp);
                    }
                }
                else
                {
                    // Without a front layout, FastReportWrapper renders an empty preview; with the
                    // layout editor the blank image stays.
                    if (!frmMainApp.useLayoutEditor)
                    {
                        FastReportWrapper.InitDatatable(columns, "");
                        cardImg = FastReportWrapper.GetPreview();
                    }
                }

                if (!string.IsNullOrEmpty(userCardtypeElem.layoutBack))
                {
                    if (frmMainApp.useLayoutEditor)
                    {
                        List<VarFieldDesc> vf = LayoutEditorWrapper.FillVarFieldDescValues(userCardtypeElem.layoutBack, data,
                            systemDBData.column.systemFieldName, base64String);
                        backImg = LayoutEditorWrapper.GetPreviewImage(userCardtypeElem.layoutBack, vf);
                    }
                    else
                    {
                        FastReportWrapper.InitDatatable(columns, userCardtypeElem.layoutBack, data2);
                        backImg = FastReportWrapper.GetPreview();
                    }

                    if (backImg == null)
                    {
                        backImg = Resources.blank_white;
                    }

                    if (!userCardtypeElem.printBack)
                    {
                        var bmp = new Bitmap(backImg);
                        backImg = MakeGrayscale3(bmp);
                    }
                }
                else
                {
                    if (!frmMainApp.useLayoutEditor)
                    {
                        FastReportWrapper.InitDatatable(columns, "");
                        backImg = FastReportWrapper.GetPreview();
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // Corners are rounded with radius 25 for the layout editor and 10 otherwise, as in
            // HeaderCheckBox_Click.
            if (frmMainApp.useLayoutEditor)
            {
                cardImg = RoundedImageWrapper.RoundCorners(cardImg, 25, Color.White);
                backImg = RoundedImageWrapper.RoundCorners(backImg, 25, Color.White);
            }
            else
            {
                cardImg = RoundedImageWrapper.RoundCorners(cardImg, 10, Color.White);
                backImg = RoundedImageWrapper.RoundCorners(backImg, 10, Color.White);
            }


            // Collect, wait for finalizers, collect again: the second pass frees objects whose
            // finalizers ran in between.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            List<Image> finalImages = new List<Image>();
            finalImages.Add(cardImg);
            finalImages.Add(backImg);
            e.Result = finalImages;
        }

        private void getDataSlave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<Image> images = (List<Image>)e.Result;
            // Index 0 is the front side and index 1 the back side.
            MasterControl.changeLayoutPreview(images[0], images[1]);
        }
        /// <summary>
        /// Aktualisierung der Vorschaubilder nach Auswahl weiterer Datensätze.
        /// </summary>
        /// <param name="customerID"></param>
        private void UpdatePreviewPicture(int customerID)
        {
            Console.WriteLine(string.Format("{0} Update Preview Picture", DateTime.Now));
            // The page handlers pass 0 when no saved record is on the page; no preview is
            // requested then.
            if (customerID == 0)
            {
                return;
            }

            // Each call starts its own worker; previews may finish in any order, and the last one
            // to complete is shown.
            BackgroundWorker displayPicture = new BackgroundWorker();
            displayPicture.DoWork += displayPicture_DoWork;
            displayPicture.RunWorkerCompleted += getDataSlave_RunWorkerCompleted;
            displayPicture.RunWorkerAsync(customerID);
        }
        /// <summary>
        /// Helfermethode um die Datenvorschau nach s/w zu normalisieren.
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        private Bitmap MakeGrayscale3(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            using (Graphics g = Graphics.FromImage(newBitmap))
            {

                //create the grayscale ColorMatrix
                ColorMatrix colorMatrix = new ColorMatrix(new float[][]
                   {
         new float[] {.3f, .3f, .3f, 0, 0},
         new float[] {.59f, .59f, .59f, 0, 0},
         new float[] {.11f, .11f, .11f, 0, 0},
         new float[] {0, 0, 0, 1, 0},
         new float[] {0, 0, 0, 0, 1}
                   });

                //create some image attributes
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    //set the color matrix attribute
                    attributes.SetColorMatrix(colorMatrix);

                    //draw the original image on the new image
                    //using the grayscale color matrix
                    g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                                0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            // Each output channel is 0.3 R + 0.59 G + 0.11 B of the source, alpha unchanged.
            // Trace: pure red 255 gives about 77 in all three channels.
            return newBitmap;
        }

        private void dgvCustomerData_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // A selection change while the current cell is in the checkbox column is left to
                // dgvCustomerData_CellMouseClick.
                DataGridView tempDGV = (DataGridView)sender;
                if (dgvCustomerData.CurrentCell != null && tempDGV.CurrentCell.ColumnIndex == 0 && tempDGV.CurrentCell.RowIndex >= 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                // The lists follow the selected rows of this page; the buttons and the header
                // checkbox then follow the new count.
                UpdateSelectedIdsList();
                if (selectedIDs.Count == 0)
                {
                    MasterControl.EnableButtons(false);
                }
                else
                {
                    MasterControl.EnableButtons(true);
                }

                if (selectedIDs.Count < customerIDs.Count)
                {
                    headerCheckBox.Checked = false;
                }
                if (selectedIDs.Count == customerIDs.Count)
                {
                    headerCheckBox.Checked = true;
                }
            }
            catch (Exception ex)
            {
            }

            // Checkbox cells and row colours are set to match the selection.
            try
            {
                dgvCustomerData.SuspendLayout();
                foreach (DataGridViewRow row in dgvCustomerData.Rows)
                {
                    if (row.Selected)
                    {
                        row.Cells[0].Value = true;
                        row.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                    }
                    else
                    {
                        row.Cells[0].Value = false;
                        row.DefaultCellStyle.BackColor = Color.White;
                    }
                }
                dgvCustomerData.ResumeLayout(false);
                dgvCustomerData.PerformLayout();
            }
            catch (Exception ex)
            {
                Cursor.Show();
            }

            try
            {
                // The preview shows the last ID in savedIds; updatePicture is false while bulk
                // changes run.
                if (updatePicture)
                {
                    List<int> selIDs = GetSelectedUserIDs();
                    if (selIDs.Count != 0)
                    {
                        UpdatePreviewPicture(selIDs.Last());
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void selectAllMenu_Click(object sender, EventArgs e)
        {
            // Does the same as checking the header checkbox.
            SelectAllData();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Five lines one pixel apart, each lighter than the last from grey 181 to 235, form a
            // soft shadow along the top edge, each shifted one pixel right.
            Color[] colors = new Color[5];
            colors[0] = Color.FromArgb(181, 181, 181);
            colors[1] = Color.FromArgb(195, 195, 195);
            colors[2] = Color.FromArgb(211, 211, 211);
            colors[3] = Color.FromArgb(225, 225, 225);
            colors[4] = Color.FromArgb(235, 235, 235);

            Pen p = new Pen(colors[0]);
            Control clientObj = sender as Control;

            using (p)
            {
                Point a = new Point(1, 1);
                for (int i = 0; i < 5; i++)
                {
                    p.Color = colors[i];


                    e.Graphics.DrawLine(p, a.X + i, a.Y, a.X + clientObj.Width + i + 2, a.Y);

                    a.Y++;


                }
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Color[] colors = new Color[5];
            colors[0] = Color.FromArgb(181, 181, 181);
            colors[1] = Color.FromArgb(195, 195, 195);
            colors[2] = Color.FromArgb(211, 211, 211);
            colors[3] = Color.FromArgb(225, 225, 225);
            colors[4] = Color.FromArgb(235, 235, 235);

            Pen p = new Pen(colors[0]);

            using (p)
            {
                Point a = new Point(0, 0);
                for (int i = 0; i < 5; i++)
                {
                    p.Color = colors[i];


                    // Each shade draws a slanted line from near the top to the height of the grid
                    // plus the pager plus 5 px; each line starts one pixel lower and one pixel
                    // further right.
                    e.Graphics.DrawLine(p, a.X + i + 2, a.Y, a.X + i, a.Y + dgvCustomerData.Height + ucPageInfo.Height + 5 - i);

                    a.Y++;

                }
            }
        }

        private void pnOutline_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            // AddArc takes a bounding box, so the 10 by 10 box gives corners of radius 5.
            int cornerRad = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath border = new GraphicsPath();
            border.AddArc(0, 0, cornerRad, cornerRad, 180, 90);
            border.AddArc(c.Width - cornerRad, 0, cornerRad, cornerRad, 270, 90);

            border.AddArc(c.Width - cornerRad, c.Height - cornerRad, cornerRad, cornerRad, 0, 90);
            border.AddArc(0, c.Height - cornerRad, cornerRad, cornerRad, 90, 90);

            // The path ends with a line up the left edge to close the outline.
            border.AddLine(0, c.Height - cornerRad, 0, cornerRad / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), border);

            // A second path fills the bottom-right corner area in grey 181, the same as the
            // darkest shadow line.
            border = new GraphicsPath();
            border.AddArc(c.Width - cornerRad, c.Height - cornerRad, cornerRad, cornerRad, 0, 90);
            border.AddLine(c.Width - cornerRad, c.Height, c.Width, c.Height);

            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), border);
        }

        private void panel1_Paint_1(object sender, PaintEventArgs e)
        {
            Color[] colors = new Color[5];
            colors[0] = Color.FromArgb(181, 181, 181);
            colors[1] = Color.FromArgb(195, 195, 195);
            colors[2] = Color.FromArgb(211, 211, 211);
            colors[3] = Color.FromArgb(225, 225, 225);
            colors[4] = Color.FromArgb(235, 235, 235);

            Pen p = new Pen(colors[2]);
            using (p)
            {
                // Draws a shadow under and to the right of each child, here pnOutline; the 5 px
                // right and bottom padding of panel1 leaves room for the five lines. Trace with
                // the designer sizes: pnOutline at 1187 by 579 gets lines at y 579 to 583 and x
                // 1187 to 1191.
                foreach (Control c in (sender as Control).Controls)
                {
                    Point a = c.Location;
                    a.Y += c.Height;
                    for (int i = 0; i < 5; i++)
                    {
                        p.Color = colors[i];


                        // Each shade draws a horizontal line below the child and a vertical line
                        // along its right side.
                        e.Graphics.DrawLine(p, a.X + i + 2, a.Y, a.X + c.Width + i, a.Y);
                        e.Graphics.DrawLine(p, a.X + c.Width + i, a.Y - c.Height + 2, a.X + c.Width + i, a.Y);
                        a.Y++;

                    }
                    // A white patch is then filled at the child's bottom-right corner, where the
                    // two shadow strips meet.
                    GraphicsPath border = new GraphicsPath();
                    border.AddArc(c.Width + c.Location.X, c.Height + c.Location.Y, 15, 15, 0, -90);
                    border.AddLine(c.Location.X + c.Width, c.Location.Y + c.Height + 5, c.Location.X + c.Width + 5, c.Location.Y + c.Height + 5);
                    e.Graphics.FillPath(Brushes.White, border);
                }
            }
        }

        private void dgvCustomerData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Presses on the header cell of the checkbox column are ignored.
            if (e.RowIndex < 0 && e.ColumnIndex == 0)
            {
                return;
            }

            // Mono's grid selects the pressed row after this event, also on a right press.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && dgvCustomerData.Rows[e.RowIndex].Selected)
                rightPressSelection = dgvCustomerData.SelectedRows.Cast<DataGridViewRow>().ToList();

            // A left press without the left Ctrl key clears all lists before the grid changes the
            // selection; dgvCustomerData_CellMouseClick and SelectionChanged then refill them from
            // the new selection.
            if (e.Button == MouseButtons.Left && !Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                savedIds.Clear();
                preloadIDs.Clear();
                selectedIDs.Clear();
            }
            // Row colours are set from the selection as it is at press time.
            dgvCustomerData.SuspendLayout();
            foreach (DataGridViewRow row in dgvCustomerData.Rows)
            {
                if (row.Selected)
                {
                    row.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.White;
                }
            }
            dgvCustomerData.ResumeLayout(false);
            dgvCustomerData.PerformLayout();
        }

        private void dgvCustomerData_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
        }

        private void dgvCustomerData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The checkbox column is not sortable.
            if (e.ColumnIndex == 0)
            {
                return;
            }
            currentColIndex = e.ColumnIndex;

            // Clears the glyph on every other column from index 1 on, so only one column shows a
            // sort direction.
            for(int i = 1; i < dgvCustomerData.Columns.Count; i++)
            {
                if (i != currentColIndex)
                {
                    dgvCustomerData.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }

            // Trace of repeated clicks on one header: none, ascending, descending, ascending,
            // descending. A newly clicked column had its glyph cleared, so it starts ascending.
            switch (dgvCustomerData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection)
            {
                case SortOrder.None:
                    dgvCustomerData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    break;
                case SortOrder.Ascending:
                    dgvCustomerData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    break;
                case SortOrder.Descending:
                    dgvCustomerData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    break;
            }

            // The glyph direction becomes the sort order of the next ID search.
            currentOrder = dgvCustomerData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection;

            // Searches again with the marks kept; the new order reaches the database through
            // currentOrder and the column Name.
            LoadCustomerIDs(filterList, search.searchTerm, false);
        }

        private void dgvCustomerData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells get a single right border, so header columns are separated although the
            // grid draws only horizontal cell lines.
            if (e.RowIndex < 0)
            {
                e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
            }
        }
        #endregion
    }
}
