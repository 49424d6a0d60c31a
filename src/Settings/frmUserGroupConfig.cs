using System.Windows.Forms;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// The dialog around ucUserGroups. Changes still in edit are saved when it closes.
    /// </summary>
    public partial class frmUserGroupConfig : Form
    {
        public frmUserGroupConfig()
        {
            InitializeComponent();
            Text = LocaleWrapper.GetMsg(localeComponent.Txt_UserGroups);
            Icon = frmMainApp.softwareBrand.GetIcon();
        }

        /// <summary>
        /// Loads the page; it shows this dialog through main.Notify_Dialog once loaded.
        /// </summary>
        public void Sub(frmMainApp main)
        {
            uc.LoadConfiguration(main, this);
        }

        private void frmUserGroupConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (uc.isInEdit())
                uc.Save();
        }
    }
}
