/*
 * Main window that switches between login, customer data, new or edited record, card types and log
 * views, all stacked in one content panel and raised with BringToFront. Every navigation path sets
 * exactly one of the selection flags, calls SetControlSelection to recolour the menu, and records
 * the view in currentNav; most paths first run the same guards (main thread, pending card type or
 * customer edits) and stop if one of them asks to. Login hands the user to UserLoggedIn, which
 * applies role-based menu visibility and then loads the customer data view. License state is
 * checked at load and again after license dialogs; for licenses whose type is not zero, a
 * ConcurrentUsersThread reports back through ProcessUsersThread. The static fields hold the system
 * configuration, the brand and the logged-in user for the whole application.
 */
using FastReport;
using FastReport.Preview;
using ID_Office_360.src;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomerData;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;
using ID_Office_360.src.Logging;
using ID_Office_360.src.Settings;
using Microsoft.Win32;
using Svg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Numerics;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Text;
using System.DirectoryServices.ActiveDirectory;
using ID_Office_360.src.Cardtypes;
using static ID_Office_360.src.Licensing.LicenseWrapper;

namespace ID_Office_360
{
    /// <summary>
    /// Main interface to the ID.Office builder.
    /// This class handles all sub-controls for based
    /// ID.Office SKY Smart solution user interface.
    /// </summary>
    public partial class frmMainApp : Form
    {
        /// <summary>
        /// Component label kept with the form; the shown code does not read it.
        /// </summary>
        private string componentName = "IDOS MainApp";
        private IDO360_DBConfig config;

        /// <summary>
        /// Shared by all windows through GetSysConfig; InitSys_DoWork replaces it from a background
        /// thread, so readers can see either the old object or the freshly loaded one.
        /// </summary>
        public static SystemConfiguration sysConfig = new SystemConfiguration();
        /// <summary>
        /// Set to true only when the program is started with the single argument "-LE" (see
        /// frmMainApp_Load).
        /// </summary>
        public static bool useLayoutEditor = false;
        /// <summary>
        /// The eight selection flags below mirror the menu highlight: each navigation handler sets
        /// one to true and the rest to false before calling SetControlSelection, and the hover
        /// handlers skip the item whose flag is set.
        /// </summary>
        private bool dashboardSelected;
        private bool cardtypeSelected;
        private bool customerdataSelected;
        private bool newcustomerdataSelected;
        private bool settingsSelected;
        private bool userSelected;
        private bool logoutSelected;
        private bool logSelected;
        /// <summary>
        /// Tracks the F11 toggle in frmMainApp_KeyDown so the next press knows whether to restore
        /// or maximize.
        /// </summary>
        private bool FullScreen;
        /// <summary>
        /// Set by frmMainApp_Resize when the window is minimized and cleared when it returns to
        /// normal or maximized.
        /// </summary>
        private bool minimized;
        /// <summary>
        /// Raised by SettingsChanged when the column layout changed; nothing in the shown code
        /// resets it to false.
        /// </summary>
        private static bool columnSettingsChanged = false;
        /// <summary>
        /// Chosen in frmMainApp_Load from command-line arguments and the product name; its brand
        /// decides the logo, icon, window title and whether the generate-data item can appear.
        /// </summary>
        public static SoftwareBrand softwareBrand = new SoftwareBrand();
        /// <summary>
        /// The view that is currently shown; click handlers compare against it to ignore a repeated
        /// click on the active view and to decide whether data must be reloaded.
        /// </summary>
        public NAVIGATION currentNav;
        /// <summary>
        /// Filters handed in via SaveCurrentFilters and passed to the customer data control
        /// whenever InitCustomerDataDisplay rebuilds it; null means no filter.
        /// </summary>
        private List<DbFilterElement> filterList;
        /// <summary>
        /// Only its null state is used, by MainThreadRunning, to block navigation and closing.
        /// </summary>
        private MainThread mainThread;
        /// <summary>
        /// Set in UserLoggedIn and read through GetCurrentUser; role checks in the click handlers
        /// dereference it, so those handlers need a logged-in user.
        /// </summary>
        public static IDO360_User currentUser = null;
        /// <summary>
        /// Background checker for concurrent users; started by CheckLicense or the license worker,
        /// and stopped before a replacement starts and when the form closes.
        /// </summary>
        private ConcurrentUsersThread usersThread;

        private bool customerDataInit;
        private frmSplashScreen splash;

        /// <summary>
        /// Menu label fonts: standardFont for the resting and selected state, hoverFont (bold)
        /// while the mouse is over an unselected item.
        /// </summary>
        private Font standardFont = new Font("Arial", 14, FontStyle.Regular);
        private Font hoverFont = new Font("Arial", 14, FontStyle.Bold);

        /// <summary>
        /// Height each side-menu panel is reset to by SetControlSelection.
        /// </summary>
        private int normalHeight = 32;
        private int hoverHeight = 35;
        /// <summary>
        /// Five greys, darkest first, drawn as one-pixel lines by pnShadow_Paint to fake a shadow
        /// under the top bar.
        /// </summary>
        private Color[] shadow = new Color[5];
        /// <summary>
        /// The constructor of the application used for initialization of various components of the form.
        /// </summary>
        public frmMainApp()
        {
            // Must run first, because every line below touches controls the designer creates.
            InitializeComponent();

            // Gradient from 181 to 235 grey; index 0 is drawn on the top row, so the shadow fades
            // downwards.
            shadow[0] = Color.FromArgb(181, 181, 181);
            shadow[1] = Color.FromArgb(195, 195, 195);
            shadow[2] = Color.FromArgb(211, 211, 211);
            shadow[3] = Color.FromArgb(225, 225, 225);
            shadow[4] = Color.FromArgb(235, 235, 235);

            // Theme colours come from ColorCodes at runtime and override the designer defaults.
            pnMenuBar.BackColor = ColorCodes.Outline;
            pnInfoBar.BackColor = ColorCodes.Outline;
            pnContent.BackColor = ColorCodes.Surface;
            pnTopMenu.BackColor = ColorCodes.Outline;

            // Icons are rendered from SVG resources in a given colour; the two numeric arguments
            // are passed through as given to SVGImporter.GetBitmap.
            pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources._027_agenda_icon, Color.Black, 0, 0);
            btnUser.Image = SVGImporter.GetBitmap(Properties.Resources.account_circle_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, 40, 0);
            btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Black, 30, 0);
            btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Black, 30, 0);
            btnSettings.Image = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Black, 35, 0);

            // Both visited and active link colours use the disabled colour, so the register link
            // dims once clicked.
            lbRegister.LinkColor = ColorCodes.Primary;
            lbRegister.VisitedLinkColor = ColorCodes.Disabled;
            lbRegister.ActiveLinkColor = ColorCodes.Disabled;

            // Demo texts are localized here and may be replaced later by CheckLicense when the
            // license check needs a database change instead.
            lbRegister.Text = LocaleWrapper.GetMsg(localeComponent.Info_License);
            lbDemoInfo.Text = LocaleWrapper.GetMsg(localeComponent.Info_Demo);

            // All selection flags are still false here, so every menu item is drawn in its black,
            // unselected state.
            SetControlSelection();

            filterList = null;
            btnCustomerData.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_CustomerData);
            // English labels are shorter, so the customer data tab is narrowed from the designer's
            // 188 pixels to 150.
            if (Properties.Settings.Default.ApplicationLanguage.Equals("EN"))
            {
                pnCustomerData.Width = 150;
            }
            lbAddCustomerData.Text = LocaleWrapper.GetMsg(localeComponent.Txt_NewCustomerData);
            lbLog.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Log);
            lbSettings.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Settings);
            btnCardtypes.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes);
            btnLicense.Text = LocaleWrapper.GetMsg(localeComponent.Info_License);
            generateData.Text = LocaleWrapper.GetMsg(localeComponent.Generate_Data);
            // The license button is hidden in the designer; only its colour is set here.
            btnLicense.BackColor = src.Colors.ColorCodes.Secondary;
        }
        /// <summary>
        /// Handler for the Logout entry of the user menu; it runs the same path as the side-menu
        /// logout, including the unsaved-edit prompts.
        /// </summary>
        void Item_Click(object sender, EventArgs e)
        {
            this.pnLogout_Click(this, new EventArgs());
        }

        #region Override Methods

        /// <summary>
        /// Turns on the protected DoubleBuffered property through reflection, since Control does
        /// not expose it publicly; it returns without change when the program runs in a Remote
        /// Desktop session.
        /// </summary>
        private static void SetDoubleBuffered(Control c)
        {
            if (SystemInformation.TerminalServerSession)
                return;

            System.Reflection.PropertyInfo aProp =
                  typeof(Control).GetProperty(
                        "DoubleBuffered",
                        System.Reflection.BindingFlags.NonPublic |
                        System.Reflection.BindingFlags.Instance);

            aProp.SetValue(c, true, null);
        }


        /// <summary>
        /// Adds an extended window style to the form's creation parameters.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var Params = base.CreateParams;
                // With WS_EX_COMPOSITED, Windows paints the form and all its child windows
                // bottom-to-top in one double-buffered pass, which reduces flicker from the many
                // overlapping docked panels.
                Params.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED       
                return Params;
            }
        }

        /// <summary>
        /// Layout is suspended while the user drags the window edge and resumed in OnResizeEnd, so
        /// docking is recalculated once instead of on every mouse move.
        /// </summary>
        protected override void OnResizeBegin(EventArgs e)
        {
            SuspendLayout();
            base.OnResizeBegin(e);
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            ResumeLayout();
            base.OnResizeEnd(e);
        }


        /// <summary>
        /// Form-level shortcut handling; returning true consumes the key so the focused control
        /// never receives it, while returning base.ProcessCmdKey lets normal processing continue.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is routed to the new-customer or card types view only when that view is both
            // visible and focused; otherwise it falls through to the default behaviour.
            if (keyData == Keys.Escape)
            {
                if (this.pnContent.Controls.Count > 0)
                {
                    if (this.controlNewCustomer.Visible)
                    {
                        if (this.controlNewCustomer.Focused)
                        {
                            this.controlNewCustomer.Escape();
                            return true;
                        }
                    }

                    if (this.ucCardTypesControl1.Visible)
                    {
                        if (this.ucCardTypesControl1.Focused)
                        {
                            this.ucCardTypesControl1.Escape();
                            return true;
                        }
                    }
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == Keys.F5)
            {
                if (this.currentNav == NAVIGATION.CUSTOMER_DATA)
                {
                    InitCustomerDataDisplay();
                    return true;
                }

                return base.ProcessCmdKey(ref msg, keyData);

            }
            else if (keyData == Keys.Delete)
            {
                if (this.currentNav == NAVIGATION.CUSTOMER_DATA)
                {
                    ucCustomerDataControl1.DeleteAllData();
                    return true;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            else
            {
                // 0x100 is the Win32 WM_KEYDOWN message, so the Ctrl combinations below react only
                // to key-down, not to system-key messages.
                if (msg.Msg == 0x100)
                {
                    // Ctrl+S saves the record in the new-customer view when that view has focus;
                    // the true argument is passed through to SaveCustomer as given.
                    if (keyData == (Keys.Control | Keys.S))
                    {
                        if (this.controlNewCustomer.Visible)
                        {
                            if (this.controlNewCustomer.Focused)
                            {
                                controlNewCustomer.SaveCustomer(true);
                                return true;
                            }
                        }

                        return base.ProcessCmdKey(ref msg, keyData);

                    }
                    else if (keyData == (Keys.Control | Keys.A))
                    {
                        // Ctrl+A uses ContainsFocus here, so it also fires when a child of the
                        // customer data control, such as its grid, holds the focus.
                        if (this.ucCustomerDataControl1.Visible)
                        {
                            if (this.ucCustomerDataControl1.ContainsFocus)
                            {
                                ucCustomerDataControl1.SelectAllData();
                                return true;
                            }
                        }

                        if (this.ucCardTypesControl1.Visible)
                        {
                            if (this.ucCardTypesControl1.Focused)
                            {
                                ucCardTypesControl1.SaveCard();
                                return true;
                            }
                        }

                        return base.ProcessCmdKey(ref msg, keyData);
                    }

                    return base.ProcessCmdKey(ref msg, keyData);
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion

        #region SysConfig Methods

        /// <summary>
        /// Returns the shared static configuration; it may be the placeholder created by
        /// InitSys_DoWork while the background load is still running.
        /// </summary>
        public static SystemConfiguration GetSysConfig()
        {
            return sysConfig;
        }

        public static void SetSysConfig(SystemConfiguration config)
        {
            sysConfig = config;
        }

        /// <summary>
        /// Loads the system configuration on a BackgroundWorker so the caller is not blocked; there
        /// is no completion handler, so callers cannot tell from here when the load has finished.
        /// </summary>
        public static void InitSysConfig()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += InitSys_DoWork;
            worker.RunWorkerAsync();
        }

        private static void InitSys_DoWork(object sender, DoWorkEventArgs e)
        {
            // The field is first reset to an empty configuration and then replaced by the database
            // result; GetMappingForSysCon fills column mappings into it by reference using the
            // configured customer table.
            sysConfig = new SystemConfiguration();
            DatabaseWrapper db = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
            sysConfig = db.GetSystemConfiguration();
            db.GetMappingForSysCon(ConfigWrapper.GetConfigData().customerTable, ref sysConfig);
        }

        #endregion

        #region ProgramMethods
        /// <summary>
        /// Startup: single-instance check, brand selection, splash screen, version and hardware
        /// labels, localized menu texts, then the license check; login itself is started later in
        /// frmMainApp_Shown.
        /// </summary>
        private void frmMainApp_Load(object sender, EventArgs e)
        {
            string appName = Application.ProductName;
            // Counts running processes with this product name; this instance is one of them, so
            // more than one means another copy is already open and this one closes.
            if (Process.GetProcessesByName(appName).Length > 1)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.IDO_running), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            // Default brand, used when no argument or an unrecognized one is given.
            softwareBrand.InitBrand(BRAND.TORRINIA);

            try
            {
                string[] args = Environment.GetCommandLineArgs();
                // Arguments are read only when exactly one is passed (element 0 is the program
                // path); e.g. "-LE" turns on the layout editor and, since it is not the brand
                // switch, leaves the default brand.
                if (args.Length == 2)
                {
                    if (args[1].Equals("-LE"))
                    {
                        useLayoutEditor = true;
                    }

                    if (args[1].Equals("-PRIDENTO"))
                    {
                        softwareBrand.InitBrand(BRAND.QUANEDEX);
                    }
                    else
                    {
                        softwareBrand.InitBrand(BRAND.TORRINIA);
                    }
                }
            }
            catch (Exception)
            {
                softwareBrand.InitBrand(BRAND.TORRINIA);
            }

            // The product name check runs after the argument check, so a matching product name
            // selects the alternative brand regardless of arguments.
            if (appName.Equals("Pridento_iD"))
            {
                softwareBrand.InitBrand(BRAND.QUANEDEX);
            }

            ErrorLog log = new ErrorLog();

            // Window title, logo and icon all follow the chosen brand.
            Text = softwareBrand.productName;
            switch (softwareBrand.brand)
            {
                case BRAND.TORRINIA:
                    pnLogo.BackgroundImage = SVGImporter.GetOrigImage(Properties.Resources.IDO_Logo_Sky_grau_weiß, 0, 0);
                    this.Icon = Properties.Resources.id_office360_favicon_rgb_transparent;
                    break;
                case BRAND.QUANEDEX:
                    pnLogo.BackgroundImage = SVGImporter.GetOrigImage(Properties.Resources.Pridento, 400, 0);
                    this.Icon = Properties.Resources.Pridento_CMYK_Besuchermanagement3;
                    break;
            }

            // The splash screen is modal, so the rest of the setup waits until it closes.
            splash = new frmSplashScreen(false);
            splash.ShowDialog();
            lbVersion.Text = "Version " + OfficeVersion.GetVersion();
            lbVersionNum.Text = OfficeVersion.GetVersion();
            // Shows "Login" until UserLoggedIn switches the label to "Logout".
            lbLogout.Text = "Login";
            SetHardwareSettings();
            SetCatVisibility();
            lbDeveloperCopyright.Text = string.Format("©{0} by TORRINIA Meldavia Datentechnik GmbH", DateTime.Now.Year);
            logbuchToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Log);
            verbindungToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Connection);
            feldverwaltungToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Txt_CustomerFields);
            tsUserSettings.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Users);
            tsUserGroupSettings.Text = LocaleWrapper.GetMsg(localeComponent.Txt_UserGroups);
            optionenToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Settings);
            lizenzToolStripMenuItem1.Text = LocaleWrapper.GetMsg(localeComponent.Txt_License);
            benutzerhandbuchToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.UserGuide);
            tsChangePW.Text = LocaleWrapper.GetMsg(localeComponent.changePW);
            btnCardtypes.Font = btnCustomerData.Font = LocaleWrapper.GetLabelFont();
            // A read-only customer table hides generating and importing; UserLoggedIn later
            // applies the same rule together with the user's rights.
            generateData.Visible = !(sysConfig.customerTableReadOnly);
            importToolStripMenuItem.Visible = !(sysConfig.customerTableReadOnly);
            CheckLicense();
        }

        /// <summary>
        /// Applies the license state to the UI: unlicensed shows the demo bar and restricts the
        /// data controls, licensed hides it and, for license types other than zero, (re)starts the
        /// concurrent-users thread.
        /// </summary>
        private void CheckLicense()
        {
            bool multiUserSetting = false;
            // isLicenced also returns a flag through ref; when it is set while unlicensed, the
            // demo bar asks for a change of database settings instead of registration.
            if (!LicenseWrapper.isLicenced(ref multiUserSetting))
            {
                pnDemoContainer.Visible = true;
                controlNewCustomer.UpdateLicense(false);
                ucCustomerDataControl1.UpdateLicense(false);
                // The link handler is removed before one is added, so repeated checks do not
                // attach lbRegister_LinkClicked twice.
                lbRegister.LinkClicked -= lbRegister_LinkClicked;

                if (multiUserSetting)
                {
                    lbDemoInfo.Text = LocaleWrapper.GetMsg(localeComponent.ChangeDBSettings);
                    lbRegister.Text = verbindungToolStripMenuItem.Text;
                    // verbindungToolStripMenuItem_Click_1 takes EventArgs, which
                    // LinkLabelLinkClickedEventArgs derives from, so it can serve as the link
                    // handler and opens the database connection dialog.
                    lbRegister.LinkClicked += this.verbindungToolStripMenuItem_Click_1;
                }
                else
                {
                    lbRegister.Text = LocaleWrapper.GetMsg(localeComponent.Info_License);
                    lbDemoInfo.Text = LocaleWrapper.GetMsg(localeComponent.Info_Demo);
                    lbRegister.LinkClicked += lbRegister_LinkClicked;
                }
            }
            else
            {
                pnDemoContainer.Visible = false;
                controlNewCustomer.UpdateLicense(true);
                ucCustomerDataControl1.UpdateLicense(true);

                // License type 0 runs without the concurrent-users thread.
                if (LicenseWrapper.foundLicense.type != 0)
                {
                    //Start Thread
                    if (this.usersThread != null)
                    {
                        // A running thread is stopped and polled every 300 ms until it confirms,
                        // so two checkers never run at once; this blocks the UI thread while
                        // waiting.
                        usersThread.Stop();
                        while (!usersThread.IsStopped())
                        {
                            Thread.Sleep(300);
                        }

                        // SynchronizationContext.Current is captured on the UI thread, so the
                        // thread's results reach ProcessUsersThread on the UI thread where closing
                        // the form is allowed.
                        usersThread = new ConcurrentUsersThread(SynchronizationContext.Current, new SendOrPostCallback(ProcessUsersThread));
                        usersThread.Start();
                    }
                    else
                    {
                        usersThread = new ConcurrentUsersThread(SynchronizationContext.Current, new SendOrPostCallback(ProcessUsersThread));
                        usersThread.Start();
                    }                   
                }
            }
        }

        /// <summary>
        /// Callback from the concurrent-users thread; the posted state is a bool, and false (user
        /// limit exceeded) shows a message and closes the main window.
        /// </summary>
        public void ProcessUsersThread(Object sender)
        {
            bool concurrentUserValid = (bool)sender;
            if (!concurrentUserValid)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Max_Users));
                this.Close();
                return;
            }
        }

        /// <summary>
        /// Refreshes the printer and encoder labels in the status strip from the stored hardware
        /// settings; called at load and after the settings and hardware dialogs.
        /// </summary>
        private void SetHardwareSettings()
        {
            HardwareConfig config = new HardwareConfig();

            HardwareSettings setting = config.GetHardwareSettings();
            lbPrinterName.Text = setting.printerName;
            tsPrinter.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print) + ":";
            tsCoding.Text = LocaleWrapper.GetMsg(localeComponent.Code) + ":";
            // No encoder name leaves the encoder label empty, replacing the designer's placeholder
            // text.
            if (string.IsNullOrEmpty(setting.encoderName))
            {
                tsEncoderName.Text = "";
            }
            else
            {
                // Combines name and port, e.g. name "ENC1" with port "COM3" displays as "ENC1
                // @COM3".
                tsEncoderName.Text = setting.encoderName + " @" + setting.encoderComport;
            }
        }

        private void SetCatVisibility()
        {
        }

        /// <summary>
        /// Runs after the window is first displayed; with Active Directory the login control loads
        /// its AD settings, otherwise the logout path shows the normal login screen.
        /// </summary>
        private void frmMainApp_Shown(object sender, EventArgs e)
        {
            if(GetSysConfig().activeDirectoryConfig.useAD)
            {
                ucLogin1.LoadADConfiguration(this);
                ucLogin1.BringToFront();
            }
            else
            {
                Navigate(NAVIGATION.LOGOUT);
            }
        }

        public static ID_Office_360.src.DataStructures.IDO360_User GetCurrentUser()
        {
            return currentUser;
        }

        /// <summary>
        /// Called with the result of a login; a null user closes the application, a real user gets
        /// role-dependent menus and then the customer data view.
        /// </summary>
        public void UserLoggedIn(IDO360_User user)
        {
            if (user != null)
            {
                // User id 1 may always change the password; for other users the item is disabled
                // only under Active Directory and otherwise keeps its current state.
                if (user.userId == 1)
                {
                    this.tsChangePW.Enabled = true;
                }
                else if (sysConfig.activeDirectoryConfig.useAD)
                {
                    this.tsChangePW.Enabled = false;
                }

                currentUser = user;
                // The user menu header shows "display name (user name)" or just the user name,
                // e.g. "Jane Doe (jdoe)".
                if (!string.IsNullOrEmpty(user.displayedName))
                {
                    this.eingeloggtAlsMusterbenutzerToolStripMenuItem.Text = user.displayedName + " (" + user.userName + ")";
                }
                else
                {
                    this.eingeloggtAlsMusterbenutzerToolStripMenuItem.Text = user.userName;
                }
                verbindungToolStripMenuItem.Visible = user.userRole.changeSettings;
                feldverwaltungToolStripMenuItem.Visible = user.userRole.changeSettings;
                optionenToolStripMenuItem.Visible = user.userRole.changeSettings;
                tsiHardware.Visible = user.userRole.editPrinterConfig;
                // With a read-only customer table the generate item stays hidden from
                // frmMainApp_Load; otherwise the editData right decides.
                if (!sysConfig.customerTableReadOnly)
                {
                    generateData.Visible = user.userRole.editData;
                }

                // The alternative brand hides data generation regardless of rights; this runs
                // after the role check so it takes precedence.
                if (softwareBrand.brand == BRAND.QUANEDEX)
                {
                    generateData.Visible = false;
                }

                importToolStripMenuItem.Visible = GetCurrentUser().userRole.fileImport;
                exportToolStripMenuItem.Visible = GetCurrentUser().userRole.fileExport;

                tsUserSettings.Visible =
                    tsUserGroupSettings.Visible = user.userRole.editUsers;

                //Configure in CustomerDataControl
                ucCustomerDataControl1.UpdateUserRights();
                //Configure in CardtypesControl
                ucCardTypesControl1.UpdateUserRights();

                // The last user name is persisted in application settings.
                Properties.Settings.Default.LastUserLogin = user.userName;
                Properties.Settings.Default.Save();
                lbLogout.Text = "Logout";
                ProtocolWrapper.CreateProtocolEntry(UserAction.LOGIN, ProtocolDesc.Login_OK);

                //Init customer data display
                InitCustomerDataDisplay();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Writes a protocol entry for a settings action; passing ColSettings = true also marks the
        /// column layout as changed.
        /// </summary>
        public static void SettingsChanged(UserAction action, bool ColSettings = false)
        {
            ProtocolWrapper.CreateProtocolEntry(action, ProtocolDesc.None);

            if (ColSettings)
            {
                columnSettingsChanged = true;
            }
        }

        /// <summary>
        /// Shows the print dialog modally with the selected customer ids and card type, then
        /// refreshes whichever data view is current so printed state is visible.
        /// </summary>
        public void StartPrinterThread(List<int> customerIds, IDO360_CardType cardType, bool kioskMode)
        {
            frmMainThread thread = new frmMainThread(customerIds, cardType, kioskMode);
            thread.ShowDialog();

            if (this.currentNav == NAVIGATION.CUSTOMER_DATA)
            {
                // The cursor is hidden while the grid reloads printed data and shown again
                // afterwards.
                Cursor.Hide();
                ucCustomerDataControl1.UpdatePrintedData();
                Cursor.Show();
            }
            else if (this.currentNav == NAVIGATION.ADD_CUSTOMER)
            {
                // After printing from the edit view, the same id list and current record are
                // loaded again in edit mode.
                SwitchToEditCustomerData(controlNewCustomer.customerIDList, controlNewCustomer.currentID);
            }
        }
        #endregion

        #region UICode
        /// <summary>
        /// Blurs the current form.
        /// </summary>
        public void Blur()
        {
        }

        /// <summary>
        /// Unblurs the form after the process.
        /// </summary>
        public void Unblur()
        {
        }


        /// <summary>
        /// Programmatic navigation goes through the same click handlers as the UI, so their guards
        /// apply: e.g. navigating to the view that is already current does nothing.
        /// </summary>
        public void Navigate(NAVIGATION nav)
        {
            switch (nav)
            {
                case NAVIGATION.DASHBOARD:
                    this.pnDashboard_Click(this, new EventArgs());
                    break;
                case NAVIGATION.CARDTYPES:
                    this.pnCardTypes_Click(this, new EventArgs());
                    break;
                case NAVIGATION.CUSTOMER_DATA:
                    this.pnCustomerData_Click(this, new EventArgs());
                    break;
                case NAVIGATION.ADD_CUSTOMER:
                    this.pnAddCustomerData_Click(this, new EventArgs());
                    break;
                case NAVIGATION.SETTINGS:
                    this.pnSettings_Click(this, new EventArgs());
                    break;
                case NAVIGATION.USER:
                    this.pnUser_Click(this, new EventArgs());
                    break;
                case NAVIGATION.LOGOUT:
                    this.pnLogout_Click(this, new EventArgs());
                    break;
                case NAVIGATION.LOG:
                    this.pnLog_Click(this, new EventArgs());
                    break;
            }

            // Full collection, wait for finalizers, then a second collection so objects released
            // by finalizers are also reclaimed after the view switch.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Stored filters are applied the next time InitCustomerDataDisplay runs.
        /// </summary>
        public void SaveCurrentFilters(List<DbFilterElement> filters)
        {
            this.filterList = filters;
        }
        /// <summary>
        /// Shows customer data filtered by the given element without the edit guards of
        /// pnCustomerData_Click; only the highlight and currentNav are updated before loading.
        /// </summary>
        public void ShowCardtype(DbFilterElement filter)
        {
            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = true;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;
            SetControlSelection();
            this.currentNav = NAVIGATION.CUSTOMER_DATA;
            ucCustomerDataControl1.LoadIDs(true, filter);
        }

        /// <summary>
        /// Raises the customer data view and shows the top navigation, which logout hides.
        /// </summary>
        public void BringDataToFront()
        {
            ucCustomerDataControl1.BringToFront();
            ucCustomerDataControl1.Refresh();
            ucCustomerDataControl1.ActivateRefresh();
            pnNavContainer.Visible = true;
        }

        /// <summary>
        /// Opens the log already filtered to one card type; passing 0 to InitComponent (as
        /// pnLog_Click does) means no card type filter.
        /// </summary>
        public void ShowCardtypeProtocol(int cardtypeID)
        {
            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = true;
            SetControlSelection();
            this.currentNav = NAVIGATION.LOG;
            ucProtocol.InitComponent(cardtypeID);
            ucProtocol.LoadConfiguration(this);
            ucProtocol.BringToFront();
        }

        /// <summary>
        /// If the front content control is a protocol view, its worker thread is stopped; an empty
        /// Controls collection throws on index 0 and is ignored by the catch.
        /// </summary>
        private void ClearContent()
        {
            try
            {
                if (pnContent.Controls[0] is ucProtocol)
                {
                    ((ucProtocol)pnContent.Controls[0]).StopThreadCompletely();
                }
            }
            catch (Exception) { }

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Docks the given control into the content panel; a null control only triggers the
        /// collections. The category bar is hidden while the login control is visible.
        /// </summary>
        private void InitContent(UserControl control)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            if (control == null)
            {
                return;
            }

            if (this.ucLogin1.Visible)
            {
                this.pnCatContainer.Visible = false;
                this.Update();
            }
            else
            {
                SetCatVisibility();
            }

            control.Dock = DockStyle.Fill;
            pnContent.Controls.Add(control);
            // A login control also starts its login flow as soon as it is added.
            if (control is ucLogin)
            {
                ((ucLogin)control).LoadLogin();
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        #region Dashboard
        /// <summary>
        /// Hover effect for the dashboard entry: bold text and an icon panel two pixels wider (42
        /// instead of 40); skipped for the selected item so its state stays fixed.
        /// </summary>
        private void pnDashboard_MouseEnter(object sender, EventArgs e)
        {
            if (dashboardSelected)
                return;

            this.lbDashboard.Font = hoverFont;
            
            pnDashboardPicture.Width = 42;
        }

        /// <summary>
        /// MouseHover repeats the MouseEnter effect, in case Enter was missed while moving between
        /// the label and icon.
        /// </summary>
        private void pnDashboard_MouseHover(object sender, EventArgs e)
        {
            this.pnDashboard_MouseEnter(this, new EventArgs());
        }

        private void pnDashboard_MouseLeave(object sender, EventArgs e)
        {
            if (dashboardSelected)
                return;

            this.lbDashboard.Font = standardFont;
            
            pnDashboardPicture.Width = 40;
        }

        /// <summary>
        /// Navigation and closing are blocked while mainThread is set.
        /// </summary>
        private bool MainThreadRunning()
        {
            return this.mainThread != null;
        }

        /// <summary>
        /// Only updates the highlight and clears the content; no dashboard control is added.
        /// </summary>
        private void pnDashboard_Click(object sender, EventArgs e)
        {
            if (MainThreadRunning())
                return;

            this.dashboardSelected = true;
            this.cardtypeSelected = false;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;
            SetControlSelection();

            ClearContent();
        }

        /// <summary>
        /// Redraws every menu entry from the selection flags: the selected one in the primary
        /// colour, the others in black, with standard font and normal height; each call renders the
        /// SVG icons again.
        /// </summary>
        private void SetControlSelection()
        {
            if (dashboardSelected)
            {
                pnDashboardPicture.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.dashboard_icon, ColorCodes.Primary, 0, 0);
                this.lbDashboard.ForeColor = ColorCodes.Primary;
                pnDashboard.Height = normalHeight;
                lbDashboard.Font = standardFont;
            }
            else
            {
                pnDashboardPicture.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.dashboard_icon, ColorCodes.Black, 0, 0);
                this.lbDashboard.ForeColor = ColorCodes.Black;
                pnDashboard.Height = normalHeight;
                lbDashboard.Font = standardFont;
            }

            if (cardtypeSelected)
            {
                btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Primary, 30, 0);
                this.btnCardtypes.ForeColor = ColorCodes.Primary;
            }
            else
            {
                btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Black, 30, 0);
                this.btnCardtypes.ForeColor = ColorCodes.Black;
            }

            if (customerdataSelected)
            {
                btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Primary, 30, 0);
                this.btnCustomerData.ForeColor = ColorCodes.Primary;
            }
            else
            {
                btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Black, 30, 0);
                this.btnCustomerData.ForeColor = ColorCodes.Black;
            }

            if (newcustomerdataSelected)
            {
                this.pnAddCustomerDataImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.add_icon, ColorCodes.Primary, 0, 0);
                this.lbAddCustomerData.ForeColor = ColorCodes.Primary;
                pnAddCustomerData.Height = normalHeight;
                lbAddCustomerData.Font = standardFont;
            }
            else
            {
                this.pnAddCustomerDataImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.add_icon, ColorCodes.Black, 0, 0);
                this.lbAddCustomerData.ForeColor = ColorCodes.Black;
                pnAddCustomerData.Height = normalHeight;
                lbAddCustomerData.Font = standardFont;
            }

            if (settingsSelected)
            {
                this.pnSettingsImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.settings_icon, ColorCodes.Primary, 0, 0);
                this.lbSettings.ForeColor = ColorCodes.Primary;
                pnSettings.Height = normalHeight;
                lbSettings.Font = standardFont;
            }
            else
            {
                this.pnSettingsImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.settings_icon, ColorCodes.Black, 0, 0);
                this.lbSettings.ForeColor = ColorCodes.Black;
                pnSettings.Height = normalHeight;
                lbSettings.Font = standardFont;
            }

            if (logoutSelected)
            {
                this.pnLogoutImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.power_icon, ColorCodes.Primary, 0, 0);
                this.lbLogout.ForeColor = ColorCodes.Primary;
                pnLogout.Height = normalHeight;
                lbLogout.Font = standardFont;
            }
            else
            {
                this.pnLogoutImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.power_icon, ColorCodes.Black, 0, 0);
                this.lbLogout.ForeColor = ColorCodes.Black;
                pnLogout.Height = normalHeight;
                lbLogout.Font = standardFont;
            }

            if (logSelected)
            {
                this.pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources._027_agenda_icon, ColorCodes.Primary, 0, 0);
                this.lbLog.ForeColor = ColorCodes.Primary;
                pnLog.Height = normalHeight;
                lbLog.Font = standardFont;
            }
            else
            {
                this.pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources._027_agenda_icon, ColorCodes.Black, 0, 0);
                this.lbLog.ForeColor = ColorCodes.Black;
                pnLog.Height = normalHeight;
                lbLog.Font = standardFont;
            }
        }

        private bool SettingsInEdit()
        {
            return false;
        }

        private bool userInEdit()
        {
            return false;
        }

        

        /// <summary>
        /// If the card types view has unsaved changes, the user chooses to save or discard; both
        /// answers leave inEdit false, so the caller continues navigating afterwards.
        /// </summary>
        private bool cardtypeInEdit()
        { 
            bool inEdit = false;
            
            if (this.ucCardTypesControl1.Visible)
            {
                if (ucCardTypesControl1.isInEdit())
                {
                    if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ucCardTypesControl1.SaveCard();
                        inEdit = false;
                    }
                    else
                    {
                        ucCardTypesControl1.ResetInEdit();
                        inEdit = false;
                    }
                }
            }

            return inEdit;
        }

        /// <summary>
        /// Same save-or-discard prompt for the new-customer view; the inputs are cleared in every
        /// visible case, even without pending edits, so returning to this view starts empty.
        /// </summary>
        private bool customerDataInEdit()
        {
            bool inEdit = false;
            if (this.controlNewCustomer.Visible)
            {
                if (controlNewCustomer.InEdit())
                {
                    // The cursor may be hidden by another step (e.g. SwitchToEditCustomerData or
                    // pnLog_Click), so it is shown before the prompt.
                    Cursor.Show();
                    if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Saving passes false to SaveCustomer, while the Ctrl+S shortcut passes
                        // true.
                        controlNewCustomer.SaveCustomer(false);
                        controlNewCustomer.SetInEdit(false);
                        controlNewCustomer.ResetAllInput();
                        inEdit = false;
                    }
                    else
                    {
                        controlNewCustomer.SetInEdit(false);
                        controlNewCustomer.ResetAllInput();
                    }
                }
                else
                {
                    controlNewCustomer.ResetAllInput();
                }
            }

            return inEdit;
        }

        #endregion

        #region Cardtype

        /// <summary>
        /// Guard order: already on card types, main thread, pending edits; then the new-customer
        /// database connection is closed before switching.
        /// </summary>
        private void pnCardTypes_Click(object sender, EventArgs e)
        {
            if (currentNav == NAVIGATION.CARDTYPES)
                return;

            if (MainThreadRunning())
                return;

            if (SettingsInEdit())
                return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            if (this.controlNewCustomer.Visible)
            {
                controlNewCustomer.DisconnectDB();
            }

            this.dashboardSelected = false;
            this.cardtypeSelected = true;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;
            SetControlSelection();
            currentNav = NAVIGATION.CARDTYPES;
            // The control is initialised with this form and loads its configuration;
            // Notify_Cardtypes is the public hook that brings it to the front.
            this.ucCardTypesControl1.InitControl(this);
            ucCardTypesControl1.LoadConfiguration();
            if (!this.ucLogin1.Visible)
            {
                SetCatVisibility();
            }
            else
            {
                pnCatContainer.Visible = false;
            }
        }

        public void Notify_Cardtypes()
        {
            ucCardTypesControl1.BringToFront();
        }

        /// <summary>
        /// Hover colouring for the card types tab; the selected tab keeps its primary colour, so
        /// the leave handler does not reset it to black.
        /// </summary>
        private void pnCardTypes_MouseEnter(object sender, EventArgs e)
        {
            if (cardtypeSelected) 
                return;

            this.btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Primary, 30, 0);
            this.btnCardtypes.ForeColor = ColorCodes.Primary;
        }

        private void pnCardTypes_MouseHover(object sender, EventArgs e)
        {
            if (cardtypeSelected) 
                return;

            this.btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Primary, 30, 0);
            this.btnCardtypes.ForeColor = ColorCodes.Primary;
        }

        private void pnCardTypes_MouseLeave(object sender, EventArgs e)
        {
            if (cardtypeSelected) 
                return;

            this.btnCardtypes.Image = SVGImporter.GetBitmap(Properties.Resources.card_icon, ColorCodes.Black, 30, 0);
            this.btnCardtypes.ForeColor = ColorCodes.Black;
        }

        #endregion

        #region Customer Data

        /// <summary>
        /// Returns to the customer data view using the control's GoBack instead of reloading the
        /// ids; unlike pnCustomerData_Click it runs even when customer data is already current.
        /// </summary>
        public void GoBackToCustomerData()
        {
            if (MainThreadRunning())
                return;

            if (SettingsInEdit())
                return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            if (this.controlNewCustomer.Visible)
            {
                controlNewCustomer.DisconnectDB();
            }

            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = true;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;
            SetControlSelection();

            currentNav = NAVIGATION.CUSTOMER_DATA;

            ucCustomerDataControl1.GoBack();
        }

        /// <summary>
        /// Switching to customer data reloads the id list only when coming from add, card types or
        /// log; from other views (e.g. straight after login) the data comes from
        /// InitCustomerDataDisplay.
        /// </summary>
        private void pnCustomerData_Click(object sender, EventArgs e)
        {
            if (currentNav == NAVIGATION.CUSTOMER_DATA)
                return;

            if (MainThreadRunning())
                return;

            if (SettingsInEdit())
                return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            if (this.controlNewCustomer.Visible)
            {
                controlNewCustomer.DisconnectDB();
            }


            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = true;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;
            SetControlSelection();

            bool load = false;
            if (currentNav == NAVIGATION.ADD_CUSTOMER || currentNav == NAVIGATION.CARDTYPES || currentNav == NAVIGATION.LOG)
            {
                load = true;
            }

            // currentNav is updated after the previous value has been used to decide whether to
            // reload.
            currentNav = NAVIGATION.CUSTOMER_DATA;

            if (load)
            {
                ucCustomerDataControl1.LoadIDs(true);
            }

            if (!this.ucLogin1.Visible)
            {
                SetCatVisibility();
            }
            else
            {
                pnCatContainer.Visible = false;
            }
        }

        /// <summary>
        /// Re-subscribes this form with the saved filters and reloads the control configuration;
        /// used after login, F5 and field changes.
        /// </summary>
        public void InitCustomerDataDisplay()
        {
            ucCustomerDataControl1.SetSubscription(this, filterList);
            ucCustomerDataControl1.LoadConfiguration(null, true);
        }

        /// <summary>
        /// Callback after the configuration has loaded; it goes through the click path, so it has
        /// no effect when customer data is already the current view.
        /// </summary>
        public void Notify_CustomerControlConfigLoaded()
        {
            pnCustomerData_Click(this, new EventArgs());
        }

        private void pnCustomerData_MouseEnter(object sender, EventArgs e)
        {
            if (customerdataSelected)
                return;

            this.btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Primary, 30, 0);
            this.btnCustomerData.ForeColor = ColorCodes.Primary;
        }

        private void pnCustomerData_MouseHover(object sender, EventArgs e)
        {
            if (customerdataSelected)
                return;

            this.btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Primary, 30, 0);
            this.btnCustomerData.ForeColor = ColorCodes.Primary;
        }

        private void pnCustomerData_MouseLeave(object sender, EventArgs e)
        {
            if (customerdataSelected)
                return;

            this.btnCustomerData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Black, 30, 0);
            this.btnCustomerData.ForeColor = ColorCodes.Black;
        }
        #endregion

        #region ADD CUSTOMER

        /// <summary>
        /// Opening a new record needs the editData right and, depending on license and database
        /// type, room for more entries.
        /// </summary>
        private void pnAddCustomerData_Click(object sender, EventArgs e)
        {
            if (currentNav == NAVIGATION.ADD_CUSTOMER)
                return;

            if (MainThreadRunning())
                return;

            if (SettingsInEdit())
                return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            if (!GetCurrentUser().userRole.editData)
                return;

            bool result = false;
            // Unlicensed installations are limited by LicenseWrapper.isMaxCustomerReached.
            if (!LicenseWrapper.isLicenced(ref result))
            {
                if (LicenseWrapper.isMaxCustomerReached())
                {
                    Cursor.Show();
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_EntriesLimit));
                    return;
                }
            }

            else if (ConfigWrapper.GetConfigData().customerDBConfig.dbType == DB_TYPE.ACCESS)
            {
                DatabaseWrapper db = new DatabaseWrapper(ConfigWrapper.GetConfigData().customerDBConfig);

                // Licensed Access databases are capped at 2500 customer entries: with 2499 stored
                // a new record may be opened, with 2500 the limit message is shown.
                if (db.GetCustomerEntriesCount(GetSysConfig().customerTable) >= 2500)
                {
                    Cursor.Show();
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AccessLimit));
                    return;
                }
            }

            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = true;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;
            SetControlSelection();
            currentNav = NAVIGATION.ADD_CUSTOMER;
            // Subscribing with a null id list and 0 puts the control in new-record mode before
            // InitUserControl(false) builds it.
            this.controlNewCustomer.SetSubscription(this, null, 0);
            controlNewCustomer.InitUserControl(false);
            controlNewCustomer.BringToFront();

            if (!this.ucLogin1.Visible)
            {
                SetCatVisibility();
            }
            else
            {
                pnCatContainer.Visible = false;
            }
        }

        /// <summary>
        /// Opens the given records in the edit view; currentID selects the record to show, and the
        /// cursor is hidden while the control is set up.
        /// </summary>
        public void SwitchToEditCustomerData(List<int> customerIDs, int currentID = 0)
        {
            Cursor.Hide();
            this.controlNewCustomer.ResetAllInput();
            currentNav = NAVIGATION.ADD_CUSTOMER;
            this.controlNewCustomer.SetSubscription(this, customerIDs, currentID);
            controlNewCustomer.initEditControl();
            controlNewCustomer.EnterEditMode();
            controlNewCustomer.BringToFront();
            Cursor.Show();
        }

        private void pnAddCustomerData_MouseEnter(object sender, EventArgs e)
        {
            if (this.newcustomerdataSelected)
                return;

            this.lbAddCustomerData.Font = hoverFont;
            pnAddCustomerDataImg.Width = 42;
        }

        private void pnAddCustomerData_MouseHover(object sender, EventArgs e)
        {
            this.pnAddCustomerData_MouseEnter(this, new EventArgs());
        }

        private void pnAddCustomerData_MouseLeave(object sender, EventArgs e)
        {
            if (this.newcustomerdataSelected)
                return;

            this.lbAddCustomerData.Font = standardFont;
            pnAddCustomerDataImg.Width = 40;
        }
        #endregion

        #region Settings

        /// <summary>
        /// The new-customer database connection is closed before the guards, so it happens even
        /// when a guard below ends the handler; changing settings also needs the changeSettings
        /// right.
        /// </summary>
        private void pnSettings_Click(object sender, EventArgs e)
        {
            if (currentNav == NAVIGATION.SETTINGS)
                return;

            if (this.controlNewCustomer.Visible)
            {
                controlNewCustomer.DisconnectDB();
            }

            if (MainThreadRunning())
                return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            if (SettingsInEdit())
                return;

            if (!GetCurrentUser().userRole.changeSettings)
                return;

            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = false;
            this.settingsSelected = true;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = false;
            SetControlSelection();
            currentNav = NAVIGATION.SETTINGS;

            ClearContent();

            pnCatContainer.Visible = false;
            if (!this.ucLogin1.Visible)
            {
                SetCatVisibility();
            }
            else
            {
                pnCatContainer.Visible = false;
            }
        }

        private void pnSettings_MouseEnter(object sender, EventArgs e)
        {
            if (this.settingsSelected)
                return;

            this.lbSettings.Font = hoverFont;
            pnSettingsImg.Width = 42;
        }

        private void pnSettings_MouseHover(object sender, EventArgs e)
        {
            this.pnSettings_MouseEnter(this, new EventArgs());
        }

        private void pnSettings_MouseLeave(object sender, EventArgs e)
        {
            if (this.settingsSelected)
                return;

            this.lbSettings.Font = standardFont;
            pnSettingsImg.Width = 40;
        }

        #endregion

        #region Logout

        /// <summary>
        /// Logout stores the column layout, hides the navigation and category bars and hands the
        /// current user to the login control, which then starts a new login.
        /// </summary>
        private void pnLogout_Click(object sender, EventArgs e)
        {
            if (MainThreadRunning())
                return;

            if (SettingsInEdit())
                return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            if (this.controlNewCustomer.Visible)
            {
                controlNewCustomer.DisconnectDB();
            }

            // Column display is saved before leaving, as in frmMainApp_FormClosing.
            this.ucCustomerDataControl1.SaveColumnDisplay();
            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = true;
            this.logSelected = false;
            SetControlSelection();
            currentNav = NAVIGATION.LOGOUT;

            lbLogout.Text = "Login";
            this.pnNavContainer.Visible = false;
            this.pnCatContainer.Visible = false;
            this.ucLogin1.LoadConfiguration(this, currentUser);
            this.ucLogin1.BringToFront();
            this.ucLogin1.LoadLogin();
            if (!this.ucLogin1.Visible)
            {
                SetCatVisibility();
            }
            else
            {
                pnCatContainer.Visible = false;
            }
        }

        private void pnLogout_MouseEnter(object sender, EventArgs e)
        {
            if (this.logoutSelected)
                return;

            this.lbLogout.Font = hoverFont;
            pnLogoutImg.Width = 42;
        }

        private void pnLogout_MouseHover(object sender, EventArgs e)
        {
            this.pnLogout_MouseEnter(this, new EventArgs());
        }

        private void pnLogout_MouseLeave(object sender, EventArgs e)
        {
            if (this.logoutSelected)
                return;

            this.lbLogout.Font = standardFont;
            pnLogoutImg.Width = 40;
        }

        #endregion

        /// <summary>
        /// Opens the user menu below the account button with its right edge near the button's: with
        /// the designer sizes (button at 20,20, 37 by 39, menu 245 wide) it opens at (-208, 49)
        /// relative to pnUser.
        /// </summary>
        private void pnUser_Click(object sender, EventArgs e)
        {
            Point loc = new Point();
            loc.Y = btnUser.Location.Y + btnUser.Height - 10;
            loc.X = btnUser.Location.X + btnUser.Width - this.userContext.Width - 20;
            this.userContext.Show(pnUser, loc);
        }

        /// <summary>
        /// Hover swaps the account icon to the primary colour; leaving restores black.
        /// </summary>
        private void pnUser_MouseEnter(object sender, EventArgs e)
        {
            btnUser.Image = SVGImporter.GetBitmap(Properties.Resources.account_circle_FILL1_wght400_GRAD0_opsz48, ColorCodes.Primary, 40, 0);
        }

        private void pnUser_MouseHover(object sender, EventArgs e)
        {
            btnUser.Image = SVGImporter.GetBitmap(Properties.Resources.account_circle_FILL1_wght400_GRAD0_opsz48, ColorCodes.Primary, 40, 0);
        }

        private void pnUser_MouseLeave(object sender, EventArgs e)
        {
            btnUser.Image = SVGImporter.GetBitmap(Properties.Resources.account_circle_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, 40, 0);
        }



        /// <summary>
        /// F11 toggles between maximized and normal window state using the FullScreen flag.
        /// </summary>
        private void frmMainApp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                if (FullScreen)
                {
                    this.FullScreen = false;
                    this.WindowState = FormWindowState.Normal;
                }
                else
                {
                    this.FullScreen = true;
                    this.WindowState = FormWindowState.Maximized;
                }
            }
        }


        #region Protocol
        /// <summary>
        /// Log entry hover; besides the font and width change it re-renders the icon in black.
        /// </summary>
        private void pnLog_MouseEnter(object sender, EventArgs e)
        {
            if (this.logSelected)
                return;

            this.lbLog.Font = hoverFont;
            pnLogImg.Width = 42;
            pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources._027_agenda_icon, ColorCodes.Black, 0, 0);
        }

        private void pnLog_MouseHover(object sender, EventArgs e)
        {
            if (this.logSelected)
                return;

            this.lbLog.Font = hoverFont;
            pnLogImg.Width = 42;
            pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources._027_agenda_icon, ColorCodes.Black, 0, 0);
        }

        private void pnLog_MouseLeave(object sender, EventArgs e)
        {
            if (this.logSelected)
                return;

            this.lbLog.Font = standardFont;
            pnLogImg.Width = 40;
            pnLogImg.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources._027_agenda_icon, Color.Black, 0, 0);
        }

        /// <summary>
        /// Opens the unfiltered log; the cursor is hidden here and shown again in Notify_Protocol
        /// once the protocol control reports it is ready.
        /// </summary>
        private void pnLog_Click(object sender, EventArgs e)
        {
            if (currentNav == NAVIGATION.LOG)
                return;

            if (this.controlNewCustomer.Visible)
            {
                controlNewCustomer.DisconnectDB();
            }

            if (MainThreadRunning())
                return;

            if (SettingsInEdit())
                return;

            if (cardtypeInEdit())
                return;

            if (customerDataInEdit())
                return;

            this.dashboardSelected = false;
            this.cardtypeSelected = false;
            this.customerdataSelected = false;
            this.newcustomerdataSelected = false;
            this.settingsSelected = false;
            this.userSelected = false;
            this.logoutSelected = false;
            this.logSelected = true;
            SetControlSelection();
            currentNav = NAVIGATION.LOG;
            Cursor.Hide();
            ucProtocol.InitComponent(0);
            ucProtocol.LoadConfiguration(this);
        }

        /// <summary>
        /// Callback from the protocol view: raise it and restore the cursor hidden by pnLog_Click.
        /// </summary>
        public void Notify_Protocol()
        {
            ucProtocol.BringToFront();
            Cursor.Show();
        }
        /// <summary>
        /// Category settings icon turns primary on hover and black when the mouse leaves.
        /// </summary>
        private void pnCatSettings_MouseEnter(object sender, EventArgs e)
        {
            pnCatSettings.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.settings_icon, ColorCodes.Primary, 0, 0);
        }

        private void pnCatSettings_MouseHover(object sender, EventArgs e)
        {
            pnCatSettings.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.settings_icon, ColorCodes.Primary, 0, 0);
        }

        private void pnCatSettings_MouseLeave(object sender, EventArgs e)
        {
            pnCatSettings.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.settings_icon, ColorCodes.Black, 0, 0);
        }

        private void lbChangeCat_MouseEnter(object sender, EventArgs e)
        {
        }

        private void lbChangeCat_MouseHover(object sender, EventArgs e)
        {
        }

        private void lbChangeCat_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lbChangeCat_Click(object sender, EventArgs e)
        {
        }

        private void pnCatSettings_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Looks up the stored category id among the database categories; 0 shows "Ohne Zuordnung",
        /// and an id with no matching category leaves the label empty.
        /// </summary>
        private void SetCatLabel()
        {
            DatabaseWrapper db = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
            List<IDO360_CardCategory> categories = db.GetCategories();
            string name = "";
            if (Properties.Settings.Default.CurrentCat != 0)
            {
                foreach (IDO360_CardCategory current in categories)
                {
                    if (current.id == Properties.Settings.Default.CurrentCat)
                    {
                        name = current.name;
                        break;
                    }
                }
            }
            else
            {
                name = "Ohne Zuordnung";
            }

            this.lbCatName.Text = name;
        }

        #endregion

        /// <summary>
        /// Hides the license button once the license dialog reports OK.
        /// </summary>
        private void btnLicense_Click(object sender, EventArgs e)
        {
            frmLicenseDialog dialog = new frmLicenseDialog();
            if(dialog.ShowDialog()==System.Windows.Forms.DialogResult.OK)
            {
                btnLicense.Visible = false;
                this.Update();
            }
        }

        /// <summary>
        /// Public hook for other windows to hide the license button after a successful license
        /// entry.
        /// </summary>
        public void LicenceSetOK()
        {
            btnLicense.Visible = false;
            this.Update();
        }

        /// <summary>
        /// Before closing, pending edits are resolved through the save-or-discard prompts, the
        /// concurrent-users thread is stopped and the column layout is saved; while the main thread
        /// runs nothing is done.
        /// </summary>
        private void frmMainApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MainThreadRunning())
                return;

            if (SettingsInEdit())
                e.Cancel = true;

            if (cardtypeInEdit())
                e.Cancel = true;

            if (customerDataInEdit())
                e.Cancel = true;

            if (usersThread != null)
            {
                usersThread.Stop();

                // Waits for the thread to stop for up to 600 x 100 ms, i.e. about 60 seconds,
                // clearing the field as soon as it reports stopped.
                for (int i = 0; i < 600; i++)
                {
                    if (!usersThread.IsStopped())
                    {
                        Thread.Sleep(100);
                    }
                    else
                    {
                        usersThread = null;
                        break;
                    }
                }

                // A field that is still set means the thread did not stop in time, which is
                // reported to the user.
                if (usersThread != null)
                {
                    MessageBox.Show("Err while shutting down concurrent Users");
                }
            }

            this.ucCustomerDataControl1.SaveColumnDisplay();
        }

        /// <summary>
        /// Repaints on every size change; on restore or maximize the customer data grid reloads its
        /// ids (LoadIDs(false)) for the new size.
        /// </summary>
        private void frmMainApp_Resize(object sender, EventArgs e)
        {
            this.Refresh();
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.minimized = true;
                return;
            }

            if (this.WindowState == FormWindowState.Normal || this.WindowState == FormWindowState.Maximized)
            {
                this.minimized = false;
                if (currentNav == NAVIGATION.CUSTOMER_DATA)
                {
                    ucCustomerDataControl1.LoadIDs(false);
                }
            }
        }


        /// <summary>
        /// The next handlers open modal dialogs for settings, database connection, field and user
        /// configuration, and the license.
        /// </summary>
        private void einstellungenToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            frmSettings dialog = new frmSettings();
            dialog.ShowDialog();
        }

        private void einstellungenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmDatabaseSettings dialog = new frmDatabaseSettings();
            dialog.ShowDialog();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmFieldConfig dialog = new frmFieldConfig();
            dialog.ShowDialog();
        }

        private void benutzerverwaltungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserConfig dialog = new frmUserConfig();
            dialog.ShowDialog();
        }

        private void lizenzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmLicenseDialog dialog = new frmLicenseDialog();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Opens the user guide PDF for the UI language (German for "DE", otherwise English)
        /// through the shell's file association; the path is relative to the working directory and
        /// failures are ignored.
        /// </summary>
        private void benutzerhandbuchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string docPath = "";
            if (Properties.Settings.Default.ApplicationLanguage.Equals("DE"))
            {
                docPath = @"lib\internal\help\DE\Benutzerhandbuch_V1.0_DE.pdf";
            }
            else
            {
                docPath = @"lib\internal\help\EN\UserGuide_V1.0_EN.pdf";
            }

            if (!string.IsNullOrEmpty(docPath))
            {
                try
                {
                    Process.Start(docPath);
                }
                catch (Exception) { }
            }
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void pnNagivation_Paint(object sender, PaintEventArgs e)
        { 
        }

        /// <summary>
        /// Draws five one-pixel lines across the top of the shadow panel, darkest at y = 0 and
        /// lightest at y = 4; the remaining rows of the 20-pixel panel stay white.
        /// </summary>
        private void pnShadow_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(shadow[2]);
            using (pen)
            {
                Point start = new Point(0, 0);
                for (int i = 0; i < 5; i++)
                {
                    pen.Color = shadow[i];
                    e.Graphics.DrawLine(pen, start.X, start.Y, start.X + pnShadow.Width, start.Y);
                    start.Y += 1;
                }
            }
        }

        /// <summary>
        /// Same user guide opening as benutzerhandbuchToolStripMenuItem_Click, using paths without
        /// the language subfolder.
        /// </summary>
        private void dummyElementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string docPath = "";
            if (Properties.Settings.Default.ApplicationLanguage.Equals("DE"))
            {
                docPath = @"lib\internal\help\Benutzerhandbuch_V1.0_DE.pdf";
            }
            else
            {
                docPath = @"lib\internal\help\UserGuide_V1.0_EN.pdf";
            }

            if (!string.IsNullOrEmpty(docPath))
            {
                try
                {
                    Process.Start(docPath);
                }
                catch (Exception) { }
            }
        }

        private void verbindungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDatabaseSettings dialog = new frmDatabaseSettings();
            dialog.ShowDialog();
        }

        private void feldverwaltungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFieldConfig dialog = new frmFieldConfig();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Opens the detail dialog for the logged-in user; the user menu wires this to the
        /// change-password entry.
        /// </summary>
        private void benutzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmUserDetail detail = new frmUserDetail(GetCurrentUser());
            this.Blur();
            detail.ShowDialog();
            this.Unblur();
        }

        /// <summary>
        /// Settings dialog; afterwards the status strip is refreshed because hardware settings may
        /// have changed.
        /// </summary>
        private void optionenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSettings settings = new frmSettings();
            settings.ShowDialog();
            SetHardwareSettings();
        }

        /// <summary>
        /// After a confirmed license dialog the license is re-evaluated on a background worker and
        /// the UI is updated in LicenseWorker_RunWorkerCompleted.
        /// </summary>
        private void lizenzToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Blur();
            frmLicenseDialog dialog = new frmLicenseDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += LicenseWorker_DoWork;
                worker.RunWorkerCompleted += LicenseWorker_RunWorkerCompleted;
                worker.RunWorkerAsync();
            }
        }

        private void logbuchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Navigate(NAVIGATION.LOG);
        }

        /// <summary>
        /// Draws a rounded grey outline with corner arcs of 10 by 10 pixels and fills a small grey
        /// wedge at the bottom-right corner as a shadow.
        /// </summary>
        private void btnCancel_Paint(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            int curve = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath ShadowPath = new GraphicsPath();
            ShadowPath.AddArc(0, 0, curve, curve, 180, 90);
            ShadowPath.AddArc(ctrl.Width - curve, 0, curve, curve, 270, 90);
            ShadowPath.AddArc(ctrl.Width - curve, ctrl.Height - curve, curve, curve, 0, 90);
            ShadowPath.AddArc(0, ctrl.Height - curve, curve, curve, 90, 90);
            ShadowPath.AddLine(0, ctrl.Height - curve, 0, curve / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), ShadowPath);

            ShadowPath = new GraphicsPath();

            ShadowPath.AddArc(ctrl.Width - curve, ctrl.Height - curve, curve, curve, 0, 90);
            ShadowPath.AddLine(ctrl.Width - curve, ctrl.Height, ctrl.Width, ctrl.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), ShadowPath);
        }

        /// <summary>
        /// Rounded outline whose right and bottom arcs are shifted in by 2 pixels so the outline
        /// stays inside the client area; for a 100 by 40 control the top-right arc starts at x =
        /// 88.
        /// </summary>
        private void PaintOutline(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            int curve = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath ShadowPath = new GraphicsPath();
            ShadowPath.AddArc(0, 0, curve, curve, 180, 90);
            ShadowPath.AddArc(ctrl.Width - curve - 2, 0, curve, curve, 270, 90);
            ShadowPath.AddArc(ctrl.Width - curve - 2, ctrl.Height - curve - 2, curve, curve, 0, 90);
            ShadowPath.AddArc(0, ctrl.Height - curve - 2, curve, curve, 90, 90);
            ShadowPath.AddLine(0, ctrl.Height - curve, 0, curve / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), ShadowPath);
        }

        /// <summary>
        /// Draws a five-step shadow below and to the right of every child of the sender, stepping
        /// one pixel per grey, then fills a quarter-circle at each child's bottom-right corner in
        /// white.
        /// </summary>
        private void PaintShadow(object sender, PaintEventArgs e)
        {
            Color[] shadow = new Color[5];
            shadow[0] = Color.FromArgb(181, 181, 181);
            shadow[1] = Color.FromArgb(195, 195, 195);
            shadow[2] = Color.FromArgb(211, 211, 211);
            shadow[3] = Color.FromArgb(225, 225, 225);
            shadow[4] = Color.FromArgb(235, 235, 235);
            Pen pen = new Pen(shadow[2]);
            using (pen)
            {
                foreach (Control c in (sender as Control).Controls)
                {
                    Point start = c.Location;
                    start.Y += c.Height;
                    for (int i = 0; i < 5; i++)
                    {
                        pen.Color = shadow[i];
                        // The bottom line starts i + 2 pixels right and the side line i pixels
                        // right of the child's edge, so each lighter step is offset a little
                        // further out.
                        e.Graphics.DrawLine(pen, start.X + i + 2, start.Y, start.X + c.Width + i, start.Y);
                        e.Graphics.DrawLine(pen, start.X + c.Width + i, (start.Y - c.Height) + 2, start.X + c.Width + i, start.Y);
                        start.Y += 1;
                    }

                    GraphicsPath ShadowPath = new GraphicsPath();
                    ShadowPath.AddArc(c.Width + c.Location.X, c.Height + c.Location.Y, 15, 15, 0, -90);
                    ShadowPath.AddLine(c.Location.X + c.Width, c.Location.Y + c.Height + 5, c.Location.X + c.Width + 5, c.Location.Y + c.Height + 5);
                    e.Graphics.FillPath(Brushes.White, ShadowPath);
                }
            }
        }

        /// <summary>
        /// Returns a grey copy of the bitmap using the luminance weights 0.3, 0.59 and 0.11; a
        /// pixel (200, 100, 50) becomes about 124 in all three channels while alpha is kept.
        /// </summary>
        private Bitmap MakeGrayscale3(Bitmap original)
        {
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                // Each row multiplies one input channel (R, G, B, A, then the constant term), so
                // every output colour receives the same weighted sum.
                ColorMatrix colorMatrix = new ColorMatrix(
            new float[][]
            {
                new float[] {.3f, .3f, .3f, 0, 0},
                new float[] {.59f, .59f, .59f, 0, 0},
                new float[] {.11f, .11f, .11f, 0, 0},
                new float[] {0, 0, 0, 1, 0},
                new float[] {0, 0, 0, 0, 1}
            });

                using (ImageAttributes attributes = new ImageAttributes())
                {
                    attributes.SetColorMatrix(colorMatrix);
                    g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                                0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            return newBitmap;
        }

        /// <summary>
        /// Draws a rounded outline in black at alpha 65 and fills the four corner wedges outside
        /// the arcs with grey.
        /// </summary>
        private void pnThreadStatus_Paint_1(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            int curve = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath ShadowPath = new GraphicsPath();
            ShadowPath.AddArc(0, 0, curve, curve, 180, 90);
            ShadowPath.AddArc(ctrl.Width - curve, 0, curve, curve, 270, 90);
            ShadowPath.AddArc(ctrl.Width - curve, ctrl.Height - curve, curve, curve, 0, 90);
            ShadowPath.AddArc(0, ctrl.Height - curve, curve, curve, 90, 90);
            ShadowPath.AddLine(0, ctrl.Height - curve, 0, curve / 2);
            e.Graphics.DrawPath(new Pen(Color.FromArgb(65, 0, 0, 0), 1), ShadowPath);

            ShadowPath = new GraphicsPath();
            ShadowPath.AddArc(0, 0, curve, curve, 180, 90);
            ShadowPath.AddLine(curve, 0, 0, 0);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), ShadowPath);

            ShadowPath = new GraphicsPath();
            ShadowPath.AddArc(ctrl.Width - curve, ctrl.Height - curve, curve, curve, 0, 90);
            ShadowPath.AddLine(ctrl.Width - curve, ctrl.Height, ctrl.Width, ctrl.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), ShadowPath);

            ShadowPath = new GraphicsPath();
            ShadowPath.AddArc(ctrl.Width - curve, 0, curve, curve, 270, 90);
            ShadowPath.AddLine(ctrl.Width, curve, ctrl.Width, 0);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), ShadowPath);

            ShadowPath = new GraphicsPath();
            ShadowPath.AddArc(0, ctrl.Height - curve, curve, curve, 90, 90);
            ShadowPath.AddLine(0, ctrl.Height - curve, 0, ctrl.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), ShadowPath);
        }

        private void pnImport_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnImport_MouseHover(object sender, EventArgs e)
        {
        }

        private void pnImport_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Import entry of the more menu, handed to the customer data control.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            ucCustomerDataControl1.Import();
        }

        /// <summary>
        /// Export entry of the more menu, handed to the customer data control.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            ucCustomerDataControl1.Export();
        }

        /// <summary>
        /// The "more" button icon turns primary on hover and back to black when the mouse leaves.
        /// </summary>
        private void pnSettingsImage_MouseEnter(object sender, EventArgs e)
        {
            btnSettings.Image = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Primary, 35, 0);
        }

        private void pnSettingsImage_MouseHover(object sender, EventArgs e)
        {
            btnSettings.Image = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Primary, 35, 0);
        }

        private void pnSettingsImage_MouseLeave(object sender, EventArgs e)
        {
            btnSettings.Image = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Black, 35, 0);
        }

        /// <summary>
        /// Opens the more menu left of and slightly above the button: with the designer sizes
        /// (button at 0,10, 34 by 59, menu 200 wide) it appears at (-181, 39) relative to the
        /// button.
        /// </summary>
        private void pnSettingsImage_Click(object sender, EventArgs e)
        {
            Point loc = new Point();
            loc.Y = btnSettings.Location.Y + btnSettings.Height - 30;
            loc.X = btnSettings.Location.X + btnSettings.Width - this.menuContext.Width - 15;
            this.menuContext.Show(btnSettings, loc);
        }

        /// <summary>
        /// Shows the splash screen in info mode (true) as a modal dialog.
        /// </summary>
        private void infoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmSplashScreen screen = new frmSplashScreen(true);
            this.Blur();
            this.Update();
            screen.ShowDialog();
            this.Unblur();
        }

        /// <summary>
        /// Database connection dialog; it is also attached to the demo link when the license check
        /// asks for changed database settings.
        /// </summary>
        private void verbindungToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmDatabaseSettings dialog = new frmDatabaseSettings();
            this.Blur();
            dialog.ShowDialog();
            this.Unblur();
        }

        /// <summary>
        /// Settings dialog followed by a refresh of the hardware labels.
        /// </summary>
        private void optionenToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmSettings dialog = new frmSettings();
            this.Blur();
            this.Update();
            dialog.ShowDialog();
            this.Unblur();
            this.SetHardwareSettings();
            if(this.currentNav==NAVIGATION.CARDTYPES)
            {
                this.Navigate(NAVIGATION.CARDTYPES);
            }
        }

        /// <summary>
        /// The field dialog is not shown here; it is handed this form through Sub, and
        /// Notify_Dialog shows it and unblurs afterwards.
        /// </summary>
        private void feldverwaltungToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmFieldConfig dialog = new frmFieldConfig();
            dialog.Sub(this);
            this.Blur();
        }

        /// <summary>
        /// Shows a dialog on behalf of a subscribed form; for the field configuration the customer
        /// data view is rebuilt when the dialog returns OK or when its update flag is set.
        /// </summary>
        public void Notify_Dialog(Form form)
        {
            if(form is frmFieldConfig)
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    InitCustomerDataDisplay();
                }
                else
                {
                    if ((form as frmFieldConfig).update)
                    {
                        InitCustomerDataDisplay();
                    }
                }
            }
            else
            {
                form.ShowDialog();
            }
            this.Unblur();
        }

        /// <summary>
        /// User and user-group configuration are shown the same way: subscribed with Sub and
        /// displayed through Notify_Dialog.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            frmUserConfig dialog = new frmUserConfig();
            this.Blur();
            this.Update();
            dialog.Sub(this);
        }

        private void tsUserGroupSettings_Click(object sender, EventArgs e)
        {
            frmUserGroupConfig dialog = new frmUserGroupConfig();
            this.Blur();
            this.Update();
            dialog.Sub(this);
        }

        /// <summary>
        /// After the registration dialog closes, the license is re-evaluated on a background worker
        /// whatever the dialog result was.
        /// </summary>
        private void lbRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Blur();
            frmRegister dialog = new frmRegister();
            dialog.ShowDialog();

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += LicenseWorker_DoWork;
            worker.RunWorkerCompleted += LicenseWorker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread when the license worker finishes; result[0] is the license state
        /// and result[1] the flag returned by isLicenced, applied as in CheckLicense.
        /// </summary>
        private void LicenseWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<bool> result = (List<bool>)e.Result;
            // The worker always builds a two-element list, so both indexes exist.
            bool licenceTrue = result[0], concurrentUserValid = result[1];
            if (licenceTrue)
            {
                pnDemoContainer.Visible = false;
                controlNewCustomer.UpdateLicense(true);
                ucCustomerDataControl1.UpdateLicense(true);
                if (LicenseWrapper.foundLicense.type != 0)
                {
                    //Start Thread
                    if (this.usersThread != null)
                    {
                        usersThread.Stop();
                        while (!usersThread.IsStopped())
                        {
                            Thread.Sleep(300);
                        }

                        usersThread = new ConcurrentUsersThread(SynchronizationContext.Current, new SendOrPostCallback(ProcessUsersThread));
                        usersThread.Start();
                    }
                    else
                    {
                        usersThread = new ConcurrentUsersThread(SynchronizationContext.Current, new SendOrPostCallback(ProcessUsersThread));
                        usersThread.Start();
                    }
                }
            }
            else
            {
                pnDemoContainer.Visible = true;
                controlNewCustomer.UpdateLicense(false);
                ucCustomerDataControl1.UpdateLicense(false);
                lbRegister.LinkClicked -= lbRegister_LinkClicked;

                if (concurrentUserValid)
                {
                    lbDemoInfo.Text = LocaleWrapper.GetMsg(localeComponent.ChangeDBSettings);
                    lbRegister.Text = verbindungToolStripMenuItem.Text;
                    lbRegister.LinkClicked += this.verbindungToolStripMenuItem_Click_1;
                }
                else
                {
                    lbRegister.Text = LocaleWrapper.GetMsg(localeComponent.Info_License);
                    lbDemoInfo.Text = LocaleWrapper.GetMsg(localeComponent.Info_Demo);
                    lbRegister.LinkClicked += lbRegister_LinkClicked;
                }
            }
            Unblur();
        }

        /// <summary>
        /// Background part of the license check: reload the local license, try to refresh it online
        /// by serial number, then evaluate it.
        /// </summary>
        private void LicenseWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            LicenseWrapper.InitLicense();
            try
            {
                if (LicenseWrapper.foundLicense != null)
                {
                    LicenseLib.IDOLicense lic = LicenseWrapper.GetLicenseOnline(LicenseWrapper.foundLicense.serialNumber);
                    // Only an online license with a non-zero id replaces the local one; the local
                    // id is kept so the stored record is updated rather than duplicated, and the
                    // license is loaded again afterwards.
                    if (lic != null && lic.id != 0)
                    {
                        lic.id = LicenseWrapper.foundLicense.id; //Keep ID

                        LicenseWrapper.UpdateLicense(lic);

                        LicenseWrapper.InitLicense();
                    }
                }
            }
            catch (Exception) { }

            bool concurrentUserValid = false;
            bool licenceTrue = LicenseWrapper.isLicenced(ref concurrentUserValid);
            // Packs both results for LicenseWorker_RunWorkerCompleted: [licensed, flag].
            e.Result = new List<bool>() { licenceTrue, concurrentUserValid };
        }

        private void logbuchToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.Navigate(NAVIGATION.LOG);
        }

        /// <summary>
        /// Opens the data generator and reloads the customer ids only when the dialog reports that
        /// records were added through loadIDs.
        /// </summary>
        private void generateData_Click(object sender, EventArgs e)
        {
            frmGenerateData frm = new frmGenerateData();
            frm.ShowDialog();

            if(frm.loadIDs)
            {
                ucCustomerDataControl1.LoadIDs(true);
            }
        }

        private void dBSpeedtestToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmDBSpeedtest frm = new frmDBSpeedtest();
            frm.ShowDialog();
        }

        /// <summary>
        /// Hardware dialog; the status strip is refreshed afterwards to show the new printer and
        /// encoder.
        /// </summary>
        private void tsiHardware_Click(object sender, EventArgs e)
        {
            frmHardwareSettings frm = new frmHardwareSettings();
            frm.ShowDialog();
            SetHardwareSettings();
        }

        private void matchingINITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMatchInit frm = new frmMatchInit();
            frm.ShowDialog();
        }
    }
}
#endregion
