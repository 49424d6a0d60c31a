/*
 * Hosts six settings pages stacked in one container and a side button for each; a click calls
 * Navigate, which colors the buttons and brings the chosen page to the front. Load localizes some
 * texts, has every page load its configuration with a reference to this form, then shows the page
 * stored in nav. Saving runs as a chain: the Save button saves the card types page only, and each
 * public ...Saved method starts the next page's SaveSettings, so the chain moves on only when
 * those methods are called. The last step closes the form, and closing asks to save whenever any
 * page reports it is in edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ID_Office_360.src.Language;
using ID_Office_360.src.Colors;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// One value per settings page; Navigate maps each value to one side button and one page
    /// control.
    /// </summary>
    public enum NAV
    {
        CARDTYPES,
        HARDWARE,
        CODING,
        SYSTEM,
        PRIVACY,
        PICTURE
    }
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Page shown when the form loads; only the constructor sets it, to CARDTYPES, so the
        /// dialog opens on the card types page.
        /// </summary>
        NAV nav;
        /// <summary>
        /// The colors are set after InitializeComponent, since that call applies the designer
        /// colors and would otherwise overwrite them. The picture button is not greyed here, but
        /// the Navigate call in Load recolors all six buttons anyway.
        /// </summary>
        public frmSettings()
        {
            InitializeComponent();
            this.panel2.BackColor = ColorCodes.Outline;
            btnCardtypeSettings.BackColor = Color.LightGray;
            btnHardwareSettings.BackColor = Color.LightGray;
            btnCoding.BackColor = Color.LightGray;
            btnSystemSettings.BackColor = Color.LightGray;
            btnPrivacy.BackColor= Color.LightGray;
            nav = NAV.CARDTYPES;
        }
        /// <summary>
        /// The composited extended style paints the window and its child controls together, which
        /// reduces flicker when Navigate swaps pages by changing their z-order.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        private void frmSettings_Load(object sender, EventArgs e)
        {
            // The icon comes from the main application's brand and replaces the icon set in the
            // designer resources.
            this.Icon = frmMainApp.softwareBrand.GetIcon();
            this.btnCardtypeSettings.Text=LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes);
            btnPictureSettings.Text=  LocaleWrapper.GetMsg(localeComponent.Pictures);
            this.btnCoding.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Encoding);
            this.button1.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            // Each page receives this form as its host before any navigation, so the page shown by
            // Navigate(nav) below already has its configuration loaded.
            ucCardtypesSettings1.LoadConfiguration(this);
            ucHardwareSettings1.LoadConfiguration(this);
            ucSystemSettings1.LoadConfiguration(this);
            ucCodingSourceSettings1.LoadConfiguration(this);
            ucPrivacySettings1.LoadConfiguration(this);
            ucPictureFromFile1.LoadConfiguration(this);
            Navigate(nav);
        }

        private void pnSettingsContainer_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Every page is docked Fill in the same container, so z-order alone decides which one is
        /// visible. Each case sets all six buttons: the chosen one gets WhiteSmoke with the Primary
        /// text color, the rest LightGray with Black. A NAV value with no case changes nothing.
        /// Adding a page means adding a case here and resetting the new button in every other case.
        /// </summary>
        private void Navigate(NAV page)
        {
            switch (page)
            {
                case NAV.CARDTYPES:

                    this.btnCardtypeSettings.BackColor = Color.WhiteSmoke;
                    this.btnCardtypeSettings.ForeColor = ColorCodes.Primary;
                    this.btnHardwareSettings.BackColor = Color.LightGray;
                    this.btnHardwareSettings.ForeColor = ColorCodes.Black;
                    this.btnCoding.BackColor = Color.LightGray;
                    this.btnCoding.ForeColor = ColorCodes.Black; ;
                    this.btnSystemSettings.BackColor = Color.LightGray;
                    this.btnSystemSettings.ForeColor = ColorCodes.Black;
                    this.btnPrivacy.BackColor = Color.LightGray;
                    this.btnPrivacy.ForeColor = ColorCodes.Black;
                    this.btnPictureSettings.BackColor = Color.LightGray;
                    this.btnPictureSettings.ForeColor = ColorCodes.Black;
                    this.ucCardtypesSettings1.BringToFront();
                    break;
                case NAV.HARDWARE:
                    this.btnCardtypeSettings.BackColor = Color.LightGray;
                    this.btnCardtypeSettings.ForeColor = ColorCodes.Black;
                    this.btnHardwareSettings.BackColor = Color.WhiteSmoke;
                    this.btnHardwareSettings.ForeColor = ColorCodes.Primary;
                    this.btnCoding.BackColor = Color.LightGray;
                    this.btnCoding.ForeColor = ColorCodes.Black; ;
                    this.btnSystemSettings.BackColor = Color.LightGray;
                    this.btnSystemSettings.ForeColor = ColorCodes.Black;
                    this.btnPrivacy.BackColor = Color.LightGray;
                    this.btnPrivacy.ForeColor = ColorCodes.Black;
                    this.btnPictureSettings.BackColor = Color.LightGray;
                    this.btnPictureSettings.ForeColor = ColorCodes.Black;
                    this.ucHardwareSettings1.BringToFront();
                    break;
                case NAV.CODING:
                    this.btnCardtypeSettings.BackColor = Color.LightGray;
                    this.btnCardtypeSettings.ForeColor = ColorCodes.Black;
                    this.btnHardwareSettings.BackColor = Color.LightGray;
                    this.btnHardwareSettings.ForeColor = ColorCodes.Black;
                    this.btnCoding.BackColor = Color.WhiteSmoke;
                    this.btnCoding.ForeColor = ColorCodes.Primary; ;
                    this.btnSystemSettings.BackColor = Color.LightGray;
                    this.btnSystemSettings.ForeColor = ColorCodes.Black;
                    this.btnPrivacy.BackColor = Color.LightGray;
                    this.btnPrivacy.ForeColor = ColorCodes.Black;
                    this.btnPictureSettings.BackColor = Color.LightGray;
                    this.btnPictureSettings.ForeColor = ColorCodes.Black;
                    this.ucCodingSourceSettings1.BringToFront();
                    break;
                case NAV.SYSTEM:
                    this.btnCardtypeSettings.BackColor = Color.LightGray;
                    this.btnCardtypeSettings.ForeColor = ColorCodes.Black;
                    this.btnHardwareSettings.BackColor = Color.LightGray;
                    this.btnHardwareSettings.ForeColor = ColorCodes.Black;
                    this.btnCoding.BackColor = Color.LightGray;
                    this.btnCoding.ForeColor = ColorCodes.Black; ;
                    this.btnPictureSettings.BackColor = Color.LightGray;
                    this.btnPictureSettings.ForeColor = ColorCodes.Black;
                    this.btnSystemSettings.BackColor = Color.WhiteSmoke;
                    this.btnSystemSettings.ForeColor = ColorCodes.Primary;
                    this.btnPrivacy.BackColor = Color.LightGray;
                    this.btnPrivacy.ForeColor = ColorCodes.Black;
                    this.ucSystemSettings1.BringToFront();
                    break;
                case NAV.PRIVACY:
                    this.btnCardtypeSettings.BackColor = Color.LightGray;
                    this.btnCardtypeSettings.ForeColor = ColorCodes.Black;
                    this.btnHardwareSettings.BackColor = Color.LightGray;
                    this.btnHardwareSettings.ForeColor = ColorCodes.Black;
                    this.btnCoding.BackColor = Color.LightGray;
                    this.btnCoding.ForeColor = ColorCodes.Black; ;
                    this.btnSystemSettings.BackColor = Color.LightGray;
                    this.btnSystemSettings.ForeColor = ColorCodes.Black;
                    this.btnPictureSettings.BackColor = Color.LightGray;
                    this.btnPictureSettings.ForeColor = ColorCodes.Black;
                    this.btnPrivacy.BackColor = Color.WhiteSmoke;
                    this.btnPrivacy.ForeColor = ColorCodes.Primary;
                    this.ucPrivacySettings1.BringToFront();
                    break;
                case NAV.PICTURE:
                    this.btnCardtypeSettings.BackColor = Color.LightGray;
                    this.btnCardtypeSettings.ForeColor = ColorCodes.Black;
                    this.btnHardwareSettings.BackColor = Color.LightGray;
                    this.btnHardwareSettings.ForeColor = ColorCodes.Black;
                    this.btnCoding.BackColor = Color.LightGray;
                    this.btnCoding.ForeColor = ColorCodes.Black; ;
                    this.btnSystemSettings.BackColor = Color.LightGray;
                    this.btnSystemSettings.ForeColor = ColorCodes.Black;
                    this.btnPrivacy.BackColor = Color.LightGray;
                    this.btnPrivacy.ForeColor = ColorCodes.Black;
                    this.btnPictureSettings.BackColor = Color.WhiteSmoke;
                    this.btnPictureSettings.ForeColor = ColorCodes.Primary;

                    this.ucPictureFromFile1.BringToFront();
                    break;
            }
        }

        /// <summary>
        /// The side button handlers only switch pages; none of them saves or discards what is on
        /// the page being left.
        /// </summary>
        private void btnCardtypeSettings_Click(object sender, EventArgs e)
        {
            Navigate(NAV.CARDTYPES);
        }

        private void btnHardwareSettings_Click(object sender, EventArgs e)
        {
            Navigate(NAV.HARDWARE);
        }

        private void btnCoding_Click(object sender, EventArgs e)
        {
            Navigate(NAV.CODING);
        }

        private void btnSystemSettings_Click(object sender, EventArgs e)
        {
            Navigate(NAV.SYSTEM);
        }
        private void btnPrivacy_Click(object sender, EventArgs e)
        {
            Navigate(NAV.PRIVACY);
        }

        /// <summary>
        /// Only the first link of the save chain is started here. The chain order is card types,
        /// hardware, coding, system, privacy, picture, then close, which differs from the
        /// top-to-bottom order of the side buttons.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ucCardtypesSettings1.SaveSettings();
        }
        /// <summary>
        /// When the card types save is reported done, the hardware page saves next; each following
        /// ...Saved method moves the chain one step in the same way.
        /// </summary>
        public void CardtypeSaved()
        {
            ucHardwareSettings1.SaveSettings();
        }
        public void HardwareSaved()
        {
            ucCodingSourceSettings1.SaveSettings();
        }
        public void CodingSaved()
        {
            ucSystemSettings1.SaveSettings();
        }

        public void SystemSaved()
        {
            ucPrivacySettings1.SaveSettings();
        }
        public void PrivacySaved()
        {
            ucPictureFromFile1.SaveSettings();
        }
        /// <summary>
        /// Close raises FormClosing, so the in-edit check below runs again at the end of the chain.
        /// </summary>
        public void PictureConfSaved()
        {
            this.Close();
        }

        /// <summary>
        /// If any of the six pages reports an edit, the user is asked whether to save. A Yes starts
        /// the same chain as the Save button. e.Cancel is never set, so the form goes on closing
        /// whichever answer is given.
        /// </summary>
        private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every page of the save chain is asked whether it is in edit.
            if (
                this.ucCardtypesSettings1.isInEdit() == true
                || this.ucHardwareSettings1.isInEdit() == true
                || this.ucCodingSourceSettings1.isInEdit() == true
                || this.ucSystemSettings1.isInEdit() == true
                || this.ucPrivacySettings1.isInEdit() == true
                || this.ucPictureFromFile1.isInEdit() == true
                )
            {
                // The localized question gets a question mark appended and the message box has an
                // empty caption.
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.SaveChanges) + "?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.button1_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Wired in the designer to the picture settings button; it shows the picture page.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Navigate(NAV.PICTURE);

        }
    }
}
