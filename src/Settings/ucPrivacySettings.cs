using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// The privacy page of the options: whether privacy mode is active.
    /// </summary>
    public partial class ucPrivacySettings : UserControl
    {
        private frmSettings master;

        public ucPrivacySettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True while privacy mode is switched on on this page.
        /// </summary>
        public bool privacyActive
        {
            get { return chbPrivacy.Checked; }
        }

        public void LoadConfiguration(frmSettings master)
        {
            this.master = master;
            lbCaption.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Privacy);
            lbInfo.Text = LocaleWrapper.GetMsg(localeComponent.Txt_PrivacyInfo);
            chbPrivacy.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Privacy);
            chbPrivacy.Checked = frmMainApp.GetSysConfig().privacyActive;
        }

        /// <summary>
        /// True while the page differs from the stored setting.
        /// </summary>
        public bool isInEdit()
        {
            return privacyActive != frmMainApp.GetSysConfig().privacyActive;
        }

        /// <summary>
        /// Stores a changed setting, then hands on to the next page of the save chain.
        /// </summary>
        public void SaveSettings()
        {
            SystemConfiguration sys = frmMainApp.GetSysConfig();
            if (sys.privacyActive != privacyActive)
            {
                sys.privacyActive = privacyActive;
                new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig).SaveSystemConfig(sys);
                frmMainApp.SetSysConfig(sys);
                frmMainApp.SettingsChanged(UserAction.SYSTEM_SETTINGS, false);
            }
            master.PrivacySaved();
        }
    }
}
