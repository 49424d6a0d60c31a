using System;
using System.Windows.Forms;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// The hardware page of the options in its own window: printer, encoder and signature pad,
    /// saved to hardware.ini.
    /// </summary>
    public partial class frmHardwareSettings : Form
    {
        public frmHardwareSettings()
        {
            InitializeComponent();
            Text = "Hardware";
            Icon = frmMainApp.softwareBrand.GetIcon();
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            uc.LoadConfiguration(null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            uc.SaveSettings();
            Close();
        }
    }
}
