using System.Windows.Forms;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// The dialog around ucUserSettings. Changes still in edit are saved when it closes.
    /// </summary>
    public partial class frmUserConfig : Form
    {
        public frmUserConfig()
        {
            InitializeComponent();
            Text = LocaleWrapper.GetMsg(localeComponent.Txt_Users);
            Icon = frmMainApp.softwareBrand.GetIcon();
        }

        /// <summary>
        /// Loads the page; it shows this dialog through main.Notify_Dialog once loaded.
        /// </summary>
        public void Sub(frmMainApp main)
        {
            uc.SubscribeMainApp(main);
            uc.LoadConfiguration(this);
        }

        private void frmUserConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (uc.IsInEdit())
                uc.Save();
        }
    }
}
