/*
 * Edits and saves the two database connections: the customer database, which holds customer
 * records, and the system database, which holds the program's own tables. Either connection can
 * use an MS Access folder and file, or an MS SQL server. The Load handler fills the controls from
 * the stored config and system configuration. The combo-box handlers then query the live database
 * each time a server, file, database or table changes, filling the next combo box. Each handler
 * first rebuilds tempCustomDB and tempSystemDB from the controls through SetAccessConfiguration or
 * SetMsSqlConfiguration. Saving compares the controls against the stored values, writes the
 * config, creates the system database and its tables, stores the customer mapping and ends the
 * process so the new settings apply on restart.
 */
using WK.Libraries.BetterFolderBrowserNS;
using ID_Office_360.src;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.Encrypting;
using ID_Office_360.src.Language;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ID_Office_360.src.Settings
{
    public partial class frmDatabaseSettings : Form
    {
        /// <summary>
        /// Stored connection settings read in Load; it is the baseline that SettingsChanged
        /// compares against, and on save it is overwritten and written back.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// Wrapper built from the stored system connection when the form loads.
        /// </summary>
        private DatabaseWrapper systemDB;
        /// <summary>
        /// Wrapper on the stored customer connection; SetDBNames and SetTableNames list databases
        /// and tables through it during Load.
        /// </summary>
        private DatabaseWrapper customerDB;
        /// <summary>
        /// Working customer connection assembled from the controls by SetAccessConfiguration or
        /// SetMsSqlConfiguration. Every handler that reads it calls one of those first, so it
        /// always reflects the latest control values.
        /// </summary>
        DBConfiguration tempCustomDB;
        /// <summary>
        /// Working system connection, filled together with tempCustomDB by the same two methods.
        /// </summary>
        DBConfiguration tempSystemDB;
        /// <summary>
        /// Set just before the process exits after a save, so FormClosing skips its unsaved-changes
        /// prompt.
        /// </summary>
        bool savedCliked = false;
        /// <summary>
        /// Program-wide settings holding the customer table, primary key, read-only flag and extra
        /// table options (bcom flag, schema); it is saved to the system database by
        /// SaveCustomerMappingValues.
        /// </summary>
        SystemConfiguration systemConfiguration;

        /// <summary>
        /// After the designer builds the controls, the tab strip is flattened and shrunk to one
        /// pixel high, so the visible tab headers disappear. The Access and MS SQL pages are then
        /// switched only through the two radio buttons on the left.
        /// </summary>
        public frmDatabaseSettings()
        {
            InitializeComponent();
            this.tabConnections.Appearance = TabAppearance.FlatButtons;
            this.tabConnections.ItemSize = new Size(0, 1);
            this.tabConnections.SizeMode = TabSizeMode.Fixed;
        }

        /// <summary>
        /// Adds an extended window style so Windows paints the form and all its child controls
        /// double-buffered, which avoids flicker when the custom-painted radio buttons and tab
        /// pages redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Localises the labels first, then loads the stored config and builds wrappers on it. The
        /// customer and system sections are filled inside one try block, so a database that cannot
        /// be reached only shows a message and leaves the controls partly filled.
        /// </summary>
        private void frmDatabaseSettings_Load(object sender, EventArgs e)
        {
            this.Text = LocaleWrapper.GetMsg(localeComponent.Connection);
            this.Icon = frmMainApp.softwareBrand.GetIcon();

            lbPKAccess.Text = lbPKMSSQL.Text = LocaleWrapper.GetMsg(localeComponent.CustomerPrimaryKey);
            chbCustomerTableRO.Text = LocaleWrapper.GetMsg(localeComponent.CustomerTableReadOnly);
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            gbCustomerConnection.Text = LocaleWrapper.GetMsg(localeComponent.CustomerDB);
            gbSystemConnection.Text = LocaleWrapper.GetMsg(localeComponent.SystemDB);
            chbEncCust.Text = LocaleWrapper.GetMsg(localeComponent.Encrypt);
            chbEncService.Text = LocaleWrapper.GetMsg(localeComponent.Encrypt); ;
            chbSystemDBSeparate.Text = LocaleWrapper.GetMsg(localeComponent.SameConnection);
            lbUser.Text = lbUserSys.Text = LocaleWrapper.GetMsg(localeComponent.Txt_User);
            lbPassword.Text = lbPwSys.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Password);
            btnMatch.Text = btnMatchAccess.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Match);
            lbFile.Text = lbDb.Text = LocaleWrapper.GetMsg(localeComponent.Database);
            lbTable.Text = lbTableMsSql.Text = LocaleWrapper.GetMsg(localeComponent.Table);
            lbFolder.Text = LocaleWrapper.GetMsg(localeComponent.Path);

            // The false argument is passed through to ConfigWrapper as is; the returned config is
            // kept for comparison and saving.
            config = ConfigWrapper.GetConfigData(false);
            systemConfiguration = frmMainApp.GetSysConfig();
            systemDB = new DatabaseWrapper(config.systemDBConfig);
            customerDB = new DatabaseWrapper(config.customerDBConfig);
            try
            {
                InitCustomerDB();
                InitSystemDB();
            }
            catch (Exception uu2)
            {
                MessageBox.Show(uu2.Message);
            }


            // The enum value of the stored database type doubles as the tab index, so ACCESS must
            // map to 0 (the Access page) and MS_SQL to 1 (the MS SQL page).
            tabConnections.SelectedIndex = (int)config.customerDBConfig.dbType;

            // Checking a radio button raises its CheckedChanged handler, which selects the
            // matching tab again and attaches the database combo-box handler.
            if (config.customerDBConfig.dbType == DB_TYPE.ACCESS)
            {
                rbAccess.Checked = true;
            }
            else
            {
                tbMsSql.Checked = true;
            }

        }

        /// <summary>
        /// Lists the databases reachable through the stored customer connection, sorted by name.
        /// They go into the Access file list or the MS SQL database list depending on the stored
        /// type, not on the radio button.
        /// </summary>
        private void SetDBNames()
        {
            List<string> dbNames = customerDB.GetAvailableDatabases();
            if (dbNames.Count > 0)
            {
                dbNames.Sort();
            }

            if (config.customerDBConfig.dbType == DB_TYPE.ACCESS)
            {
                cbFile.Items.Clear();
                cbFile.Items.AddRange(dbNames.ToArray());
            }
            else if (config.customerDBConfig.dbType == DB_TYPE.MS_SQL)
            {
                cbDbCust.Items.Clear();
                cbDbCust.Items.AddRange(dbNames.ToArray());
            }

        }

        /// <summary>
        /// Same as SetDBNames but for tables of the stored customer database; for any type other
        /// than ACCESS or MS_SQL the list is fetched and discarded.
        /// </summary>
        public void SetTableNames()
        {
            List<string> tableNames = customerDB.GetAvailableTables();
            if (tableNames.Count > 0)
            {
                tableNames.Sort();
            }

            if (config.customerDBConfig.dbType == DB_TYPE.ACCESS)
            {
                cbFileTable.Items.Clear();
                cbFileTable.Items.AddRange(tableNames.ToArray());
            }
            else if (config.customerDBConfig.dbType == DB_TYPE.MS_SQL)
            {
                cbTableCust.Items.Clear();
                cbTableCust.Items.AddRange(tableNames.ToArray());
            }
        }

        /// <summary>
        /// Fills the customer section for the stored database type. The table handler is detached
        /// while the combo boxes are filled, so setting their text does not start column lookups
        /// against half-filled controls. It is then reattached and called once by hand to load the
        /// primary-key list.
        /// </summary>
        private void InitCustomerDB()
        {
            switch (config.customerDBConfig.dbType)
            {

                case DB_TYPE.ACCESS:

                    cbFileTable.SelectedIndexChanged -= new System.EventHandler(this.cbFileTable_SelectedIndexChanged);

                    tbDir.Text = config.customerDBConfig.server;
                    SetDBNames();
                    // Setting Text on a drop-down-list combo box selects the matching item only
                    // when the name is in the list that SetDBNames just filled.
                    cbFile.Text = config.customerDBConfig.dbName;
                    SetTableNames();
                    cbFileTable.Text = config.customerTable;

                    cbFile.SelectedIndexChanged += new System.EventHandler(this.cbFile_SelectedIndexChanged);

                    // The stored primary key is shown at once; the
                    // cbFileTable_SelectedIndexChanged call below clears this list and refills it
                    // with the real columns of the selected table.
                    if (!string.IsNullOrEmpty(systemConfiguration.customerPrimaryKey))
                    {
                        cbPKAccess.Items.Add(systemConfiguration.customerPrimaryKey);
                        cbPKAccess.SelectedIndex = 0;
                    }

                    cbFileTable.SelectedIndexChanged += new System.EventHandler(this.cbFileTable_SelectedIndexChanged);
                    cbFileTable_SelectedIndexChanged(this, new EventArgs());
                    break;

                case DB_TYPE.MS_SQL:
                    cbTableCust.SelectedIndexChanged -= new System.EventHandler(this.cbTableCust_SelectedIndexChanged);

                    tbServerCust.Text = config.customerDBConfig.server;
                    SetDBNames();
                    tbPortCust.Text = config.customerDBConfig.port;
                    cbDbCust.Text = config.customerDBConfig.dbName;
                    SetTableNames();
                    cbTableCust.Text = config.customerTable;

                    // Flags are stored as integers, where 1 means on and any other value means
                    // off.
                    chbWinAuthCust.Checked = (config.customerDBConfig.useWinAuth == 1);
                    chbEncCust.Checked = (config.customerDBConfig.useEncrypt == 1);
                    tbUserCust.Text = config.customerDBConfig.user;
                    // Passwords are kept encrypted in the config and shown decrypted in the text
                    // box.
                    tbPassCust.Text = EncryptHelper.Decrypt(config.customerDBConfig.password);
                    // The checkbox is the inverse of the stored flag: systemUseCustomerConnection
                    // == 1 means the system tables share the customer connection, so the
                    // separate-server box stays clear.
                    chbSystemDBSeparate.Checked = (config.systemUseCustomerConnection != 1);

                    // Called by hand so the system group box is shown or hidden to match the
                    // checkbox set just above.
                    chbSystemDBSeparate_CheckedChanged(this, new EventArgs());

                    cbDbCust.SelectedIndexChanged += new System.EventHandler(this.cbDbCust_SelectedIndexChanged);
                    if (!string.IsNullOrEmpty(systemConfiguration.customerPrimaryKey))
                    {
                        cbPKMSSQL.Items.Add(systemConfiguration.customerPrimaryKey);
                        cbPKMSSQL.SelectedIndex = 0;
                    }
                    chbCustomerTableRO.Checked = systemConfiguration.customerTableReadOnly;
                    chbBCom.Checked = systemConfiguration.extraTableConfig.isBcom;
                    tbSchema.Text = systemConfiguration.extraTableConfig.schemaName;
                    cbTableCust.SelectedIndexChanged += new System.EventHandler(this.cbTableCust_SelectedIndexChanged);
                    cbTableCust_SelectedIndexChanged(this, new EventArgs());
                    break;
            }

        }

        /// <summary>
        /// Only MS SQL has separate system connection fields. With Access the system database
        /// always lives in the customer folder, so nothing is loaded here.
        /// </summary>
        private void InitSystemDB()
        {
            switch (config.customerDBConfig.dbType)
            {
                case DB_TYPE.ACCESS:

                    break;
                case DB_TYPE.MS_SQL:
                    tbServerService.Text = config.systemDBConfig.server;
                    tbPortService.Text = config.systemDBConfig.port;
                    chbWinAuthService.Checked = (config.systemDBConfig.useWinAuth == 1);
                    chbEncService.Checked = (config.systemDBConfig.useEncrypt == 1);
                    tbUserService.Text = config.systemDBConfig.user;
                    tbPassService.Text = EncryptHelper.Decrypt(config.systemDBConfig.password);
                    break;
            }


        }

        /// <summary>
        /// Shows the Access page when its radio button turns on; the MS SQL button's handler does
        /// the same for its page.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAccess.Checked)
            {
                tabConnections.SelectedIndex = (int)DB_TYPE.ACCESS;
                cbFile.SelectedIndexChanged += new System.EventHandler(this.cbFile_SelectedIndexChanged);
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (tbMsSql.Checked)
            {
                tabConnections.SelectedIndex = (int)DB_TYPE.MS_SQL;
                cbDbCust.SelectedIndexChanged += new System.EventHandler(this.cbDbCust_SelectedIndexChanged);
            }

        }

        /// <summary>
        /// The system connection group is visible only while the system data is to be kept on a
        /// separate server.
        /// </summary>
        private void chbSystemDBSeparate_CheckedChanged(object sender, EventArgs e)
        {
            gbSystemConnection.Visible = chbSystemDBSeparate.Checked;
        }

        /// <summary>
        /// Click handler of the hidden MS SQL match button. It opens the required-fields form on
        /// the chosen table, but only when the system database named in tempSystemDB already
        /// exists.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            SetMsSqlConfiguration();
            DatabaseWrapper dbWrap = new DatabaseWrapper(tempSystemDB);

            if (dbWrap.DatabaseExists(tempSystemDB.dbName))
            {
                frmReqFields rfields = new frmReqFields(tempCustomDB, tempSystemDB, cbTableCust.Text);
                rfields.Sub(this);
            }
        }

        /// <summary>
        /// Lets the user pick the Access folder, lists the database files found there through a
        /// wrapper built only from the folder and type, and empties the table list until a file is
        /// chosen. Any exception from the dialog or the listing is ignored, so the controls stay as
        /// they were.
        /// </summary>
        private void btnSearchDir_Click(object sender, EventArgs e)
        {
            try
            {
                BetterFolderBrowser browser = new BetterFolderBrowser();
                browser.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                browser.RootFolder = @"C:\";
                browser.Multiselect = false;

                if (browser.ShowDialog() == DialogResult.OK)
                {
                    string result = browser.SelectedFolder;
                    tbDir.Text = result;
                    DatabaseWrapper dbWrap = new DatabaseWrapper(new DBConfiguration()
                    {
                        server = tbDir.Text,
                        dbType = DB_TYPE.ACCESS
                    });

                    List<string> dbNames = dbWrap.GetAvailableDatabases();
                    cbFile.Items.Clear();
                    cbFile.Items.AddRange(dbNames.ToArray());
                    List<string> tableNames = new List<string>();
                    try
                    {
                        dbWrap.GetAvailableTables();
                    }
                    catch (Exception)
                    {

                    }

                    cbFileTable.Items.Clear();
                    cbFileTable.Items.AddRange(tableNames.ToArray());
                }
            }
            catch (Exception)
            {


            }
        }


        /// <summary>
        /// Builds the Access configuration from the controls and reports in a message box whether
        /// the master connection can be opened.
        /// </summary>
        private void btnTestMSAccess_Click(object sender, EventArgs e)
        {

            SetAccessConfiguration();
            DatabaseWrapper dbWrap = new DatabaseWrapper(tempCustomDB);
            string text = "OK!";
            if (!dbWrap.TryMasterConnection())
            {
                text = "FAIL!";
            }
            MessageBox.Show(text);

        }

        /// <summary>
        /// Builds the working Access configuration from the stored config objects and the controls.
        /// The system database shares the customer folder and always takes the brand's system
        /// database name, so the user never types it.
        /// </summary>
        private void SetAccessConfiguration()
        {

            tempCustomDB = config.customerDBConfig;
            tempCustomDB.server = tbDir.Text;
            tempCustomDB.dbType = DB_TYPE.ACCESS;
            tempCustomDB.dbName = cbFile.Text;


            tempSystemDB = config.systemDBConfig;
            tempSystemDB.dbType = DB_TYPE.ACCESS;
            tempSystemDB.server = tbDir.Text;
            tempSystemDB.dbName = frmMainApp.softwareBrand.systemDBName;
        }

        /// <summary>
        /// Builds the working MS SQL configuration from the controls, encrypting passwords as the
        /// config stores them. With a separate system server the system side takes its own fields
        /// plus the brand's database name. Otherwise it copies every connection field from the
        /// customer side, including dbName, so the system tables are created in the customer
        /// database.
        /// </summary>
        private void SetMsSqlConfiguration()
        {
            tempCustomDB = config.customerDBConfig;
            tempCustomDB.server = tbServerCust.Text;
            tempCustomDB.port = tbPortCust.Text;
            tempCustomDB.user = tbUserCust.Text;
            tempCustomDB.password = EncryptHelper.Encrypt(tbPassCust.Text);
            tempCustomDB.dbType = ID_Office_360.src.Database.DB_TYPE.MS_SQL;
            tempCustomDB.dbName = cbDbCust.Text;
            tempCustomDB.useWinAuth = chbWinAuthCust.Checked ? 1 : 0;
            tempCustomDB.useEncrypt = chbEncCust.Checked ? 1 : 0;

            if (chbSystemDBSeparate.Checked)
            {
                tempSystemDB = config.systemDBConfig;
                tempSystemDB.dbType = DB_TYPE.MS_SQL;
                tempSystemDB.server = tbServerService.Text;
                tempSystemDB.dbName = frmMainApp.softwareBrand.systemDBName;
                tempSystemDB.useWinAuth = chbWinAuthService.Checked ? 1 : 0;
                tempSystemDB.user = tbUserService.Text;
                tempSystemDB.password = EncryptHelper.Encrypt(tbPassService.Text);
                tempSystemDB.useEncrypt = chbEncService.Checked ? 1 : 0;
                tempSystemDB.port = tbPortService.Text;
            }
            else
            {
                tempSystemDB = config.systemDBConfig;
                tempSystemDB.dbType = DB_TYPE.MS_SQL;
                tempSystemDB.server = tempCustomDB.server;
                tempSystemDB.dbName = tempCustomDB.dbName;
                tempSystemDB.useWinAuth = tempCustomDB.useWinAuth;
                tempSystemDB.user = tempCustomDB.user;
                tempSystemDB.password = tempCustomDB.password;
                tempSystemDB.useEncrypt = tempCustomDB.useEncrypt;
                tempSystemDB.port = tempCustomDB.port;
            }

        }

        /// <summary>
        /// Builds the Access configuration and opens the required-fields form for the chosen file
        /// table.
        /// </summary>
        private void btnMatchAccess_Click(object sender, EventArgs e)
        {
            SetAccessConfiguration();
            frmReqFields rfields = new frmReqFields(tempCustomDB, tempSystemDB, cbFileTable.Text);
            rfields.Sub(this);
        }

        /// <summary>
        /// Shows the passed form modally; it is public so other classes can call it with this form.
        /// </summary>
        public void Notify(Form form)
        {
            form.ShowDialog();
        }

        /// <summary>
        /// Returns true as soon as any control differs from the stored settings, and false only
        /// when every check passes. Switching the database type counts as a change straight away.
        /// An empty table or database list also counts as a change, so saving then reaches the
        /// empty-value checks. Calling ToString on a null SelectedItem throws, and both callers
        /// catch that.
        /// </summary>
        private bool SettingsChanged()
        {
            bool changed = false;

            // Access is checked but the stored type is MS SQL: the type itself changed.
            if ((rbAccess.Checked) && (config.customerDBConfig.dbType == DB_TYPE.MS_SQL))
            {
                return true;
            }
            else if ((tbMsSql.Checked) && (config.customerDBConfig.dbType == DB_TYPE.ACCESS))
            {
                return true;
            }
            else if (tbMsSql.Checked)
            {

                // Extra table options are compared first: a different schema text, or the bcom
                // flag in either direction.
                if (!systemConfiguration.extraTableConfig.schemaName.Equals(tbSchema.Text)) return true;
                if ((systemConfiguration.extraTableConfig.isBcom) && (!chbBCom.Checked)) return true;
                if ((!systemConfiguration.extraTableConfig.isBcom) && (chbBCom.Checked)) return true;

                //SystemDB settings
                if ((config.systemUseCustomerConnection == 1) && (chbSystemDBSeparate.Checked)) return true;
                // The separate-server checkbox is the inverse of systemUseCustomerConnection, so
                // matching pairs like 1 with checked mean a change.
                if ((config.systemUseCustomerConnection == 0) && (!chbSystemDBSeparate.Checked)) return true;
                // System fields are compared even when the separate box is clear and the group is
                // hidden. Because InitSystemDB filled them from the stored config, they still
                // match unless the user edited them.
                if (!config.systemDBConfig.server.Equals(tbServerService.Text)) return true;
                if (!config.systemDBConfig.port.Equals(tbPortService.Text)) return true;
                if (!config.systemDBConfig.user.Equals(tbUserService.Text)) return true;
                // The stored password is decrypted before comparing, because the text box holds
                // plain text.
                if (!EncryptHelper.Decrypt(config.systemDBConfig.password).Equals(tbPassService.Text)) return true;

                if ((config.systemDBConfig.useWinAuth == 1) && (!chbWinAuthService.Checked)) return true;
                if ((config.systemDBConfig.useWinAuth == 0) && (chbWinAuthService.Checked)) return true;
                if ((config.systemDBConfig.useEncrypt == 1) && (!chbEncService.Checked)) return true;
                if ((config.systemDBConfig.useEncrypt == 0) && (chbEncService.Checked)) return true;

                //CustomerDB settings
                if (!config.customerDBConfig.server.Equals(tbServerCust.Text)) return true;
                if (!config.customerDBConfig.port.Equals(tbPortCust.Text)) return true;
                if (!config.customerDBConfig.user.Equals(tbUserCust.Text)) return true;
                if (!EncryptHelper.Decrypt(config.customerDBConfig.password).Equals(tbPassCust.Text)) return true;

                if ((config.customerDBConfig.useWinAuth == 1) && (!chbWinAuthCust.Checked)) return true;
                if ((config.customerDBConfig.useWinAuth == 0) && (chbWinAuthCust.Checked)) return true;
                if ((config.customerDBConfig.useEncrypt == 1) && (!chbEncCust.Checked)) return true;
                if ((config.customerDBConfig.useEncrypt == 0) && (chbEncCust.Checked)) return true;

                // The stored table is compared with the selected item, not with Text.
                if (cbTableCust.Items.Count > 0)
                {
                    if (!config.customerTable.Equals(cbTableCust.SelectedItem.ToString()))
                    { return true; }
                }
                else { return true; }

                if (cbDbCust.Items.Count > 0)
                {
                    if (!config.customerDBConfig.dbName.Equals(cbDbCust.SelectedItem.ToString()))
                    { return true; }
                }
                else { return true; }

                if ((chbCustomerTableRO.Checked == true) && (systemConfiguration.customerTableReadOnly == false)) return true;
                if ((chbCustomerTableRO.Checked == false) && (systemConfiguration.customerTableReadOnly == true)) return true;
                if (!cbPKMSSQL.SelectedItem.ToString().Equals(systemConfiguration.customerPrimaryKey)) return true;
            }

            else
            {
                // Access branch: the file table, the file, the folder and the primary key are the
                // only settings it checks.
                if (cbFileTable.Items.Count > 0)
                {
                    if (!config.customerTable.Equals(cbFileTable.SelectedItem.ToString()))
                    { return true; }
                }
                else { return true; }

                if (cbFile.Items.Count > 0)
                {
                    if (!config.customerDBConfig.dbName.Equals(cbFile.SelectedItem.ToString()))
                    { return true; }
                }
                else return true;

                if (!config.customerDBConfig.server.Equals(tbDir.Text)) return true;


                if (!cbPKAccess.SelectedItem.ToString().Equals(systemConfiguration.customerPrimaryKey)) return true;
            }


            return changed;
        }

        /// <summary>
        /// If nothing changed, the form closes with OK and nothing is written. Otherwise the Access
        /// or MS SQL branch checks for empty values, writes the config, prepares the system
        /// database, saves the customer mapping and exits the process. Any failed check shows the
        /// empty-values message and leaves the form open with nothing written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An exception from the comparison, for example a combo box with no selection, is
                // shown and stops the save.
                if (!SettingsChanged())
                {

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return;
            }

            DatabaseWrapper dbWrap;
            if (rbAccess.Checked)
            {

                SetAccessConfiguration();
                // The folder and the file name are both required.
                if (string.IsNullOrEmpty(tbDir.Text) ||
                                    string.IsNullOrEmpty(tempCustomDB.dbName))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return;
                }

                // A table must exist in the list and one must be selected; SelectedItem?. turns no
                // selection into null, which IsNullOrEmpty catches.
                if (cbFileTable.Items.Count > 0)
                {
                    if (string.IsNullOrEmpty(cbFileTable.SelectedItem?.ToString()))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return;
                }

                // With Access the system tables always share the customer file's folder
                // connection, so the flag is forced to 1.
                config.systemUseCustomerConnection = 1;
                config.customerTable = cbFileTable.Text;

                config.systemDBConfig = tempSystemDB;
                config.customerDBConfig = tempCustomDB;

                dbWrap = new DatabaseWrapper(tempSystemDB);
                try
                {
                    // Creates the system database file when it is missing, then its tables; a
                    // failure only shows a message, and the config below is still written.
                    if (!dbWrap.DatabaseExists(tempSystemDB.dbName))
                    {
                        dbWrap.CreateSystemDatabase();
                    }

                    dbWrap.CreateSystemDatabaseTables();

                }
                catch (Exception tt3)
                {
                    MessageBox.Show(tt3.Message);
                }
                ConfigWrapper.WriteConfigData(config);

                systemConfiguration.customerTable = cbFileTable.Text;
                systemConfiguration.customerTableReadOnly = false;
                // The Access path has no read-only flag or bcom flag, so the flag is reset to
                // false and the extra table options are replaced by a new object with an empty
                // schema.
                systemConfiguration.customerPrimaryKey = cbPKAccess.SelectedItem.ToString();
                systemConfiguration.extraTableConfig = new ExtraTableConfig();
                systemConfiguration.extraTableConfig.schemaName = "";
                try
                {
                    // A failure while storing the mapping is ignored; the restart message is still
                    // shown.
                    dbWrap.SaveCustomerMappingValues(systemConfiguration);
                }
                catch (Exception)
                {

                }

                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Label_SettingSavedAtRestart));
                savedCliked = true;
                // The process ends at once so the new connection is picked up at the next start;
                // savedCliked is set first in case closing events run.
                Environment.Exit(0);
                return;

            }

            SetMsSqlConfiguration();


            // MS SQL path: the database, table, server and port are required, and user and
            // password too unless Windows authentication is on.
            if (string.IsNullOrEmpty(tempCustomDB.dbName))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return;
            }
            if (cbTableCust.Items.Count > 0)
            {
                if (string.IsNullOrEmpty(cbTableCust.SelectedItem?.ToString()))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return;
                }
            }
            else
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return;
            }

            if (string.IsNullOrEmpty(tempCustomDB.server) ||
                string.IsNullOrEmpty(tempCustomDB.port))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return;
            }


            if (!chbWinAuthCust.Checked)
            {
                if (string.IsNullOrEmpty(tbUserCust.Text) ||
                    string.IsNullOrEmpty(tbPassCust.Text))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return;

                }
            }

            // With a separate system server its own server, port and login are required too. Its
            // dbName comes from the brand, so that check only fails if the brand name is empty.
            if (chbSystemDBSeparate.Checked)
            {
                if (string.IsNullOrEmpty(tempSystemDB.dbName))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return;
                }

                if (string.IsNullOrEmpty(tempSystemDB.server) ||
                    string.IsNullOrEmpty(tempSystemDB.port))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return;
                }


                if (!chbWinAuthService.Checked)
                {
                    if (string.IsNullOrEmpty(tbUserService.Text) ||
                                            string.IsNullOrEmpty(tbPassService.Text))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        return;
                    }
                }
            }




            // Stores the inverse of the checkbox, matching how InitCustomerDB reads it back.
            config.systemUseCustomerConnection = !chbSystemDBSeparate.Checked ? 1 : 0;
            config.customerTable = cbTableCust.Text;
            config.systemDBConfig = tempSystemDB;
            config.customerDBConfig = tempCustomDB;
            dbWrap = new DatabaseWrapper(tempSystemDB);

            try
            {
                // The system database is created only on a separate server. When it shares the
                // customer connection, its tables go into the existing customer database, which
                // the checks above required.
                if ((config.systemUseCustomerConnection == 0) && (!dbWrap.DatabaseExists(tempSystemDB.dbName)))
                {
                    dbWrap.CreateSystemDatabase();
                }

                dbWrap.CreateSystemDatabaseTables();

            }
            catch (Exception tt3)
            {
                MessageBox.Show(tt3.Message);
            }
            ConfigWrapper.WriteConfigData(config);


            systemConfiguration.customerTable = cbTableCust.Text;
            systemConfiguration.customerTableReadOnly = chbCustomerTableRO.Checked;
            // This throws if no primary key is selected; the config has already been written at
            // this point.
            systemConfiguration.customerPrimaryKey = cbPKMSSQL.SelectedItem.ToString();
            systemConfiguration.extraTableConfig.isBcom = chbBCom.Checked;
            systemConfiguration.extraTableConfig.schemaName = tbSchema.Text;

            try
            {
                dbWrap.SaveCustomerMappingValues(systemConfiguration);
            }
            catch (Exception)
            {

            }
            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Label_SettingSavedAtRestart));

            savedCliked = true;
            Environment.Exit(0);
        }

        /// <summary>
        /// Tests the customer MS SQL connection. On success it reloads the database list and
        /// re-selects the stored database, or the first one if the stored name is not found. It
        /// then loads the tables of that database, preferring the stored table.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            SetMsSqlConfiguration();
            DatabaseWrapper dbWrap = new DatabaseWrapper(tempCustomDB);
            if (!dbWrap.TryMasterConnection())
            {
                MessageBox.Show("FAIL!");
                return;
            }

            List<string> dbNames = dbWrap.GetAvailableDatabases();
            if (dbNames.Count > 0)
            {
                dbNames.Sort();
            }
            // The handler is detached while the list is rebuilt, so clearing and selecting do not
            // fire a table lookup for every step; it is reattached at the end.
            cbDbCust.SelectedIndexChanged -= new System.EventHandler(this.cbDbCust_SelectedIndexChanged);
            cbDbCust.Items.Clear();
            cbDbCust.Items.AddRange(dbNames.ToArray());

            if (cbDbCust.FindStringExact(config.customerDBConfig.dbName) == -1)
            {
                if (cbDbCust.Items.Count > 0)
                {
                    cbDbCust.SelectedIndex = 0;
                }
            }
            else
            {
                cbDbCust.Text = config.customerDBConfig.dbName;
            }


            cbTableCust.Items.Clear();
            if (!string.IsNullOrEmpty(cbDbCust.Text))
            {
                // The working config still holds the database typed before the test, so its dbName
                // is replaced with the one just selected before listing tables.
                tempCustomDB.dbName = cbDbCust.Text;
                dbWrap = new DatabaseWrapper(tempCustomDB);

                List<string> tableNames = dbWrap.GetAvailableTables();
                if (tableNames.Count > 0)
                {
                    tableNames.Sort();
                }

                cbTableCust.Items.AddRange(tableNames.ToArray());
                if (cbTableCust.Items.Count > 0)
                {
                    // Selecting an index raises cbTableCust_SelectedIndexChanged, which fills the
                    // primary-key list for that table.
                    if (cbTableCust.FindStringExact(config.customerTable) == -1)
                    {
                        cbTableCust.SelectedIndex = 0;
                    }
                    else
                    {
                        cbTableCust.Text = config.customerTable;
                    }
                }


            }
            cbDbCust.SelectedIndexChanged += new System.EventHandler(this.cbDbCust_SelectedIndexChanged);
        }

        /// <summary>
        /// Tests only the system connection built by SetMsSqlConfiguration. When the separate box
        /// is clear, that is a copy of the customer fields.
        /// </summary>
        private void btnTestService_Click(object sender, EventArgs e)
        {
            SetMsSqlConfiguration();
            DatabaseWrapper dbWrap = new DatabaseWrapper(tempSystemDB);
            string text = "OK!";
            if (!dbWrap.TryMasterConnection())
            {
                text = "FAIL!";
            }
            MessageBox.Show(text);
        }

        /// <summary>
        /// Runs when the MS SQL database changes. It rebuilds the working config (its dbName now
        /// holds the new selection), lists and sorts that database's tables, and selects the stored
        /// table or the first one. With no tables the table list is simply left empty.
        /// </summary>
        private void cbDbCust_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMsSqlConfiguration();
            DatabaseWrapper dbWrap = new DatabaseWrapper(tempCustomDB);
            List<string> tableNames = dbWrap.GetAvailableTables();
            if (tableNames.Count > 0)
            {
                tableNames.Sort();
            }
            cbTableCust.Items.Clear();
            if (tableNames.Count > 0)
            {
                cbTableCust.Items.AddRange(tableNames.ToArray());
                if (cbTableCust.FindStringExact(config.customerTable) == -1)
                {
                    cbTableCust.SelectedIndex = 0;
                }
                else
                {
                    cbTableCust.SelectedIndex = cbTableCust.FindStringExact(config.customerTable);
                }
            }
        }

        /// <summary>
        /// Access counterpart of cbDbCust_SelectedIndexChanged, for a newly chosen file; its table
        /// names are not sorted.
        /// </summary>
        private void cbFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAccessConfiguration();
            DatabaseWrapper dbWrap = new DatabaseWrapper(tempCustomDB);
            List<string> tableNames = dbWrap.GetAvailableTables();

            cbFileTable.Items.Clear();
            if (tableNames.Count > 0)
            {
                cbFileTable.Items.AddRange(tableNames.ToArray());
                if (cbFileTable.FindStringExact(config.customerTable) == -1)
                {
                    cbFileTable.SelectedIndex = 0;
                }
                else
                {
                    cbFileTable.Text = config.customerTable;
                }
            }
        }



        /// <summary>
        /// Asks for a table name and primary-key name, and does nothing if either is empty. It then
        /// creates the table in the chosen Access file and selects it. The primary-key list is
        /// reset to just the new key, because selecting the table already refilled it from the
        /// columns.
        /// </summary>
        private void btnAddNewAccessTable_Click(object sender, EventArgs e)
        {
            frmAddNew frm = new frmAddNew(LocaleWrapper.GetMsg(localeComponent.Table), true);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                string newText = frm.text;
                string pkName = frm.primaryKeyName;

                if (string.IsNullOrEmpty(newText) ||
                    string.IsNullOrEmpty(pkName))
                {
                    return;
                }

                SetAccessConfiguration();

                DatabaseWrapper tempDBWrapper = new DatabaseWrapper(tempCustomDB);
                DatabaseWrapper systemDBWrapper = new DatabaseWrapper(tempSystemDB);

                try
                {
                    tempDBWrapper.CreateNewTable(newText, pkName);
                    // The column list read back here is not used further.
                    List<ID_Office_360.src.Database.CustomerField> customerFields = tempDBWrapper.GetCustomerColumns(newText, false);

                    cbFileTable.Items.Add(newText);
                    cbFileTable.SelectedIndex = cbFileTable.FindStringExact(newText);
                    cbPKAccess.Items.Clear();
                    cbPKAccess.Items.Add(pkName);
                    cbPKAccess.SelectedIndex = 0;
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// MS SQL counterpart of btnAddNewAccessTable_Click, creating the table in the database
        /// selected in cbDbCust.
        /// </summary>
        private void btnCreateNewTable_Click(object sender, EventArgs e)
        {
            frmAddNew frm = new frmAddNew(LocaleWrapper.GetMsg(localeComponent.Table), true);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                string newText = frm.text;
                string pkName = frm.primaryKeyName;

                if (string.IsNullOrEmpty(newText) ||
                    string.IsNullOrEmpty(pkName))
                {
                    return;
                }

                SetMsSqlConfiguration();
                DatabaseWrapper tempDBWrapper = new DatabaseWrapper(tempCustomDB);
                DatabaseWrapper systemDBWrapper = new DatabaseWrapper(tempSystemDB);

                try
                {
                    tempDBWrapper.CreateNewTable(newText, pkName);
                    List<ID_Office_360.src.Database.CustomerField> customerFields = tempDBWrapper.GetCustomerColumns(newText, false);

                    cbTableCust.Items.Add(newText);
                    cbTableCust.SelectedIndex = cbTableCust.FindStringExact(newText);
                    cbPKMSSQL.Items.Clear();
                    cbPKMSSQL.Items.Add(pkName);
                    cbPKMSSQL.SelectedIndex = 0;
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        private void cbDbCust_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Once a save has run, closing is cancelled and the pending process exit ends the program.
        /// Otherwise any difference, or any exception while comparing, counts as a change and the
        /// user is asked to save. Yes cancels the close and runs the save; No lets the form close
        /// without writing anything.
        /// </summary>
        private void frmDatabaseSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (savedCliked)
            {
                e.Cancel = true;
                return;
            }
            bool changed;
            try
            {
                changed = SettingsChanged();
            }
            catch (Exception)
            {
                changed = true;
            }
            if (changed)
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    e.Cancel = true;
                    btnSave_Click(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Paints both radio buttons as a pill-shaped toggle switch instead of the standard circle.
        /// For the designer size of 46x22: radius = 21, the left arc box sits at x 0 and the right
        /// at 46 - 21 - 2 = 23, giving a pill about 44 pixels wide. The white knob is 22 - 5 = 17
        /// pixels and sits at x 2 when off and at x 46 - 22 + 1 = 25 when on. It is filled green
        /// when checked and in the outline colour when not.
        /// </summary>
        private void rbAccess_Paint(object sender, PaintEventArgs e)
        {
            RadioButton rb = sender as RadioButton;

            var radius = rb.Height - 1;
            Rectangle r1 = new Rectangle(0, 0, radius, radius);
            Rectangle r2 = new Rectangle(rb.Width - radius - 2, 0, radius, radius);
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddArc(r1, 90, 180);
            gp.AddArc(r2, 270, 180);
            gp.CloseFigure();

            var smallBall = rb.Height - 5;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.Clear(rb.Parent.BackColor);

            if (rb.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), gp);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(rb.Width - rb.Height + 1, 2, smallBall, smallBall));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), gp);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, smallBall, smallBall));
            }
        }

        /// <summary>
        /// Asks for a new Access database name and creates it on a background worker, so the dialog
        /// stays responsive while the file is made. The worker reads tempCustomDB, which
        /// SetAccessConfiguration fills just before it starts.
        /// </summary>
        private void btnAddNewAccess_Click(object sender, EventArgs e)
        {
            frmAddNew frm = new frmAddNew(LocaleWrapper.GetMsg(localeComponent.Database), false);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                string newText = frm.text;

                SetAccessConfiguration();

                BackgroundWorker Worker = new BackgroundWorker();
                Worker.DoWork += Worker_DoWork;
                Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
                Worker.RunWorkerAsync(newText);


            }
        }


        /// <summary>
        /// The worker's result is the new name, or an empty string if creation failed. Only a
        /// non-empty name is added and selected, which raises cbFile_SelectedIndexChanged to load
        /// its tables.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string newText = (e.Result as string);
            if (!string.IsNullOrEmpty(newText))
            {
                cbFile.Items.Add(newText);
                cbFile.SelectedIndex = cbFile.FindStringExact(newText);
            }

        }

        /// <summary>
        /// With Windows authentication the user and password fields are disabled; the system side
        /// below does the same.
        /// </summary>
        private void chbWinAuthCust_CheckedChanged(object sender, EventArgs e)
        {
            pnUserLogin.Enabled = !chbWinAuthCust.Checked;
        }

        private void chbWinAuthService_CheckedChanged(object sender, EventArgs e)
        {
            pnUserLoginSystem.Enabled = !chbWinAuthService.Checked;
        }

        /// <summary>
        /// Reloads the primary-key choices with the columns of the selected MS SQL table,
        /// preferring the stored key and otherwise the first column. Any exception is swallowed,
        /// for example no table selected or a table with no columns, and the list stays as far as
        /// it got.
        /// </summary>
        private void cbTableCust_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetMsSqlConfiguration();
                DatabaseWrapper dbWrap = new DatabaseWrapper(tempCustomDB);
                List<ID_Office_360.src.Database.CustomerField> customerFields = dbWrap.GetCustomerColumns(cbTableCust.SelectedItem.ToString(), false);
                cbPKMSSQL.Items.Clear();
                foreach (var field in customerFields)
                {
                    cbPKMSSQL.Items.Add(field.name.ToString());
                }

                if (cbPKMSSQL.FindStringExact(systemConfiguration.customerPrimaryKey) == -1)
                {
                    cbPKMSSQL.SelectedIndex = 0;
                }
                else
                {
                    cbPKMSSQL.SelectedIndex = cbPKMSSQL.FindStringExact(systemConfiguration.customerPrimaryKey);
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Access counterpart of cbTableCust_SelectedIndexChanged, filling cbPKAccess from the
        /// selected file table.
        /// </summary>
        private void cbFileTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetAccessConfiguration();
                DatabaseWrapper dbWrap = new DatabaseWrapper(tempCustomDB);
                List<ID_Office_360.src.Database.CustomerField> customerFields = dbWrap.GetCustomerColumns(cbFileTable.SelectedItem.ToString(), false);
                cbPKAccess.Items.Clear();
                foreach (var field in customerFields)
                {
                    cbPKAccess.Items.Add(field.name.ToString());
                }

                if (cbPKAccess.FindStringExact(systemConfiguration.customerPrimaryKey) == -1)
                {
                    cbPKAccess.SelectedIndex = 0;
                }
                else
                {
                    cbPKAccess.SelectedIndex = cbPKAccess.FindStringExact(systemConfiguration.customerPrimaryKey);
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs on the worker thread and creates the database through a wrapper on tempCustomDB.
        /// The requested name is returned as the result, or an empty string after an error, so the
        /// completed handler knows whether to add it.
        /// </summary>
        void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseWrapper tempDBWrapper = new DatabaseWrapper(tempCustomDB);
            DatabaseWrapper systemDBWrapper = new DatabaseWrapper(tempSystemDB);
            string newText = e.Argument as string;
            e.Result = newText;
            try
            {
                tempDBWrapper.CreateNewDatabase(newText);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Result = "";
            }
        }

        /// <summary>
        /// Creates a new MS SQL database and selects it. The database handler is detached while
        /// selecting and then called once by hand to load the tables. Any creation error stops
        /// here.
        /// </summary>
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            frmAddNew frm = new frmAddNew(LocaleWrapper.GetMsg(localeComponent.Database), false);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                string newText = frm.text;

                SetMsSqlConfiguration();
                // The new name replaces the database taken from the combo box before the wrapper
                // is built.
                tempCustomDB.dbName = newText;
                DatabaseWrapper tempDBWrapper = new DatabaseWrapper(tempCustomDB);
                try
                {
                    tempDBWrapper.CreateNewDatabase(newText);

                    cbDbCust.SelectedIndexChanged -= new System.EventHandler(this.cbDbCust_SelectedIndexChanged);

                    cbDbCust.Items.Add(newText);
                    cbDbCust.SelectedIndex = cbDbCust.FindStringExact(newText);
                    cbDbCust.SelectedIndexChanged += new System.EventHandler(this.cbDbCust_SelectedIndexChanged);
                    cbDbCust_SelectedIndexChanged(this, new EventArgs());
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }
                // When the system data shares the customer connection, the system tables are
                // created in the new database at once. The call to cbDbCust_SelectedIndexChanged
                // above rebuilt tempSystemDB after the new name was selected, so its dbName is
                // already the new database.
                if (!chbSystemDBSeparate.Checked)
                {
                    DatabaseWrapper tempSysDBWrapper = new DatabaseWrapper(tempSystemDB);
                    try
                    {
                        tempSysDBWrapper.CreateSystemDatabaseTables(); ;
                    }
                    catch (Exception tt3)
                    {
                        MessageBox.Show(tt3.Message);
                    }
                }


            }
        }

    }

}
