using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;
using ID_Office_360.src.Settings;

namespace ID_Office_360
{
    /// <summary>
    /// The splash screen. At start-up it does the start-up work and shows its steps: it reads
    /// config.ini, checks and creates the system database, loads the system configuration and the
    /// licence. Where no configuration or database can be reached it leads to the connection dialog.
    /// As the About window (infoOnly) it shows the brand and version.
    /// </summary>
    public partial class frmSplashScreen : Form
    {
        #region class properties
        private readonly bool infoOnly;
        private BackgroundWorker startWorker = new BackgroundWorker();
        #endregion

        public frmSplashScreen(bool infoOnly)
        {
            InitializeComponent();
            this.infoOnly = infoOnly;
            Icon = frmMainApp.softwareBrand.GetIcon();
            lbProduct.Text = frmMainApp.softwareBrand.productName;
            lbProduct.ForeColor = ColorCodes.Primary;
            lbVersion.Text = "Version " + OfficeVersion.GetVersion();
            lbStatus.Text = "";
            pnSplash.BackgroundImage = GetSplashImage();
            btnClose.Visible = infoOnly;
            startWorker.WorkerReportsProgress = true;
            startWorker.DoWork += StartWorker_DoWork;
            startWorker.ProgressChanged += StartWorker_ProgressChanged;
            startWorker.RunWorkerCompleted += StartWorker_RunWorkerCompleted;
        }

        #region private methods
        /// <summary>
        /// The splash image of the user setting, else the built-in one.
        /// </summary>
        private static Image GetSplashImage()
        {
            try
            {
                if (!string.IsNullOrEmpty(Properties.Settings.Default.SplashFile))
                    return Image.FromFile(Properties.Settings.Default.SplashFile);
            }
            catch (Exception)
            {
            }
            return Properties.Resources.splash_Screen;
        }

        private void frmSplashScreen_Shown(object sender, EventArgs e)
        {
            if (!infoOnly)
                startWorker.RunWorkerAsync();
        }

        private void StartWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = StartUp((percent, step) => startWorker.ReportProgress(percent, step));
        }

        /// <summary>
        /// The start-up work, reporting each step: reads config.ini, creates or updates the system
        /// database, loads the system configuration and the licence. False where no configuration or
        /// database can be reached.
        /// </summary>
        public static bool StartUp(Action<int, string> progress)
        {
            progress(0, LocaleWrapper.GetMsg(localeComponent.Splash_LoadConfig));
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(true);
            if (config == null)
                return false;

            progress(25, LocaleWrapper.GetMsg(localeComponent.Splash_LoadLanguageSettings));

            progress(50, LocaleWrapper.GetMsg(localeComponent.Splash_DatabaseConnection));
            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            if (!db.TryMasterConnection())
                return false;
            if (!db.DatabaseExists(config.systemDBConfig.dbName))
                db.CreateSystemDatabase();
            if (!db.SystemTablesExist() || !db.isDBCompatible())
                db.CreateSystemDatabaseTables();
            if (!db.SystemTablesExist())
                return false;

            SystemConfiguration sysConfig = db.GetSystemConfiguration();
            db.GetMappingForSysCon(config.customerTable, ref sysConfig);
            frmMainApp.SetSysConfig(sysConfig);

            progress(75, LocaleWrapper.GetMsg(localeComponent.Txt_License));
            LicenseWrapper.InitLicense();
            return true;
        }

        private void StartWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lbStatus.Text = e.UserState as string;
            progress.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Closes the splash when the start-up work is done. Otherwise the connection dialog opens;
        /// it ends the program after saving, so the program ends when it is closed too.
        /// </summary>
        private void StartWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && (bool)e.Result)
            {
                progress.Value = 100;
                Close();
                return;
            }

            lbStatus.Text = LocaleWrapper.GetMsg(localeComponent.Splash_ErrDatabase);
            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Splash_ErrDatabase), LocaleWrapper.GetMsg(localeComponent.Txt_Error), MessageBoxButtons.OK, MessageBoxIcon.Error);
            using (frmDatabaseSettings settings = new frmDatabaseSettings())
            {
                settings.ShowDialog();
            }
            Environment.Exit(0);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
