/*
 * Lets the user edit system settings: language, config file location, picture directory, splash
 * screen and Active Directory login. LoadConfiguration must run first; it stores the owning
 * frmSettings and fills the controls from Properties.Settings.Default and from
 * frmMainApp.GetSysConfig(). Edit handlers set the inEdit flag, and isInEdit combines it with a
 * comparison of the AD fields against the stored configuration. SaveSettings writes the
 * application settings at once, copies the control values into the system configuration, then
 * saves that to the database on a BackgroundWorker and notifies frmMainApp and the master form on
 * success. Custom Paint handlers draw rounded borders and give the AD checkbox a toggle-switch
 * look.
 */
using WK.Libraries.BetterFolderBrowserNS;
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Encrypting;
using ID_Office_360.src.Language;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ID_Office_360.src.Settings
{
    public partial class ucSystemSettings : UserControl
    {
        /// <summary>
        /// Choices offered by cbLang; the saved ApplicationLanguage is passed to InitCombobox
        /// alongside them.
        /// </summary>
        private List<string> langList = new List<string>() { "EN", "DE", "FR", "ES" };
        /// <summary>
        /// Set by the edit handlers below and cleared only after a successful background save;
        /// isInEdit falls back to it when the AD fields show no difference.
        /// </summary>
        private bool inEdit;
        /// <summary>
        /// Owning settings form; Save_RunWorkerCompleted calls SystemSaved on it, so a save needs
        /// LoadConfiguration to have run first.
        /// </summary>
        private frmSettings master;

        public ucSystemSettings()
        {
            InitializeComponent();
        }

        public void LoadConfiguration(frmSettings master)
        {
            this.master = master;
            this.cbLang.SetHint(LocaleWrapper.GetMsg(localeComponent.Label_Language));
            this.lbFileName.SetHint("Splash Screen");
            this.lbConfigPath.SetHint(LocaleWrapper.GetMsg(localeComponent.Config));
            this.lbImgPath.SetHint(LocaleWrapper.GetMsg(localeComponent.Import_PictureDir));
            this.tbDomain.SetHint("Domain");
            this.tbADGroup.SetHint("memberof Filter");
            this.tbDomainUser.SetHint("Domain User");
            this.tbDomainPassword.SetHint("Domain Password");

            this.tbDomainUser.UseSmallerText();
            this.tbDomainPassword.SetPwActive();
            // A null or empty stored user becomes "", so the textbox never receives null.
            this.tbDomainUser.SetText(string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser) ? "" : frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser);
            // The password is stored encrypted and only decrypted for display; isInEdit and
            // btnSave_Click encrypt the typed text again before comparing or storing it.
            string pass = EncryptHelper.Decrypt(frmMainApp.GetSysConfig().activeDirectoryConfig.domainPassword);
            this.tbDomainPassword.SetText(pass);
            string dom = string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.domain) ? "" : frmMainApp.GetSysConfig().activeDirectoryConfig.domain;
            this.tbDomain.SetText(dom);
            string adg = string.IsNullOrEmpty(frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter) ? "" : frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter;
            this.tbADGroup.UseSmallerText();
            this.tbADGroup.ActivateMultiline();
            this.tbADGroup.SetText(adg);
            this.chbUseAD.Checked = frmMainApp.GetSysConfig().activeDirectoryConfig.useAD;
            this.lbConfigPath.SetText(Properties.Settings.Default.ConfigFileLocation);
            this.lbImgPath.SetText(frmMainApp.GetSysConfig().imageDir);
            this.lbConfigPath.ActivateMultiline();
            this.lbConfigPath.UseSmallerText();
            this.lbImgPath.ActivateMultiline();
            this.lbImgPath.UseSmallerText();
            this.cbLang.InitCombobox(langList, Properties.Settings.Default.ApplicationLanguage);
            // Only the part after the last backslash is shown, e.g. "C:\img\splash.png" shows
            // "splash.png"; the full path goes into Tag below.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.SplashFile))
                this.lbFileName.SetText(Properties.Settings.Default.SplashFile.Split('\\').Last());
            else
                this.lbFileName.SetText("DEFAULT");

            Image img = Properties.Resources.splash_Screen;
            // Tag carries the full splash path that btnSave_Click saves. If the file cannot be
            // loaded (Image.FromFile throws for a null, empty or missing path), Tag becomes "" and
            // the built-in image is shown, so an unreadable path is saved back as empty.
            try
            {
                this.lbFileName.Tag = Properties.Settings.Default.SplashFile;
                img  = Image.FromFile(Properties.Settings.Default.SplashFile);
            }
            catch (Exception)
            {
                this.lbFileName.Tag = "";
                img = Properties.Resources.splash_Screen;
            }

            pnSplash.BackgroundImage = RoundedImageWrapper.RoundCorners(img, 25, Color.White);

            // Called directly because setting Checked above raises CheckedChanged only when the
            // value actually changes, which would leave the AD fields' enabled state out of sync.
            chbUseAD_CheckedChanged(this, new EventArgs());
        }

        /// <summary>
        /// Toggling useAD away from its stored value always counts as a change. With AD off the
        /// field values are ignored and inEdit alone decides; with AD on, domain, group filter,
        /// user and password are each compared with the stored values before falling back to
        /// inEdit.
        /// </summary>
        public bool isInEdit()
        {
            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD && !chbUseAD.Checked)
                return true;

            if (!frmMainApp.GetSysConfig().activeDirectoryConfig.useAD && chbUseAD.Checked)
                return true;

            if (!chbUseAD.Checked)
                return this.inEdit;

            // Equals is called on the stored values, so these comparisons require the stored
            // domain, filter, user and password to be set.
            if (!frmMainApp.GetSysConfig().activeDirectoryConfig.domain.Equals(tbDomain.GetText()))
                return true;

            if (!frmMainApp.GetSysConfig().activeDirectoryConfig.groupFilter.Equals(tbADGroup.GetText()))
                return true;

            if (!frmMainApp.GetSysConfig().activeDirectoryConfig.domainUser.Equals(tbDomainUser.GetText()))
                return true;

            // The typed password is encrypted and compared with the stored encrypted string rather
            // than decrypting the stored one.
            string pass = EncryptHelper.Encrypt(tbDomainPassword.GetText());
            if (!frmMainApp.GetSysConfig().activeDirectoryConfig.domainPassword.Equals(pass))
                return true;

            return this.inEdit;
        }

        public void SaveSettings()
        {
            // Gives the owning form the same path as a save button click.
            btnSave_Click(this, new EventArgs());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With AD on, an empty domain aborts the whole save, so none of the settings below are
            // written.
            if (chbUseAD.Checked && string.IsNullOrEmpty(this.tbDomain.GetText()))
            {
                MessageBox.Show("Domain Name missing!");
                return;
            }

            // The old language is kept so the restart notice appears only when it changes, e.g.
            // from "EN" to "DE".
            string lang = Properties.Settings.Default.ApplicationLanguage;
            Properties.Settings.Default.ApplicationLanguage = this.cbLang.GetText();
            Properties.Settings.Default.ConfigFileLocation = this.lbConfigPath.GetText();
            // Tag holds the full splash path, or "" for the built-in image.
            Properties.Settings.Default.SplashFile = this.lbFileName.Tag as string;
            // Application settings are saved here on the UI thread, before the database save, so
            // they stay saved even if the background save fails.
            Properties.Settings.Default.Save();

            // All fields are written on the UI thread before the worker starts; the worker
            // receives this object as its argument.
            SystemConfiguration sys = frmMainApp.GetSysConfig();
            sys.imageDir = this.lbImgPath.GetText();
            sys.splashScreenFile = this.lbFileName.Tag as string;
            sys.activeDirectoryConfig.useAD = this.chbUseAD.Checked;
            sys.activeDirectoryConfig.domain = this.tbDomain.GetText();
            sys.activeDirectoryConfig.groupFilter = this.tbADGroup.GetText();
            sys.activeDirectoryConfig.domainUser = this.tbDomainUser.GetText();
            sys.activeDirectoryConfig.domainPassword = EncryptHelper.Encrypt(this.tbDomainPassword.GetText());

            if (!lang.Equals(Properties.Settings.Default.ApplicationLanguage))
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Label_SettingSavedAtRestart));

            // background-Worker, to save time.
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += new DoWorkEventHandler(Save_DoWork);
            bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Save_RunWorkerCompleted);
            bg.RunWorkerAsync(sys);
        }

        /// <summary>
        /// On error only the message is shown: inEdit stays set, so isInEdit still reports pending
        /// changes, and the master form is not notified.
        /// </summary>
        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            frmMainApp.SettingsChanged(UserAction.SYSTEM_SETTINGS, false);
            this.inEdit = false;
            master.SystemSaved();
        }

        /// <summary>
        /// Runs on the worker thread; SetSysConfig is reached only if SaveSystemConfig did not
        /// throw, and any exception arrives in Save_RunWorkerCompleted as e.Error.
        /// </summary>
        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {
            SystemConfiguration sys = (SystemConfiguration)e.Argument;
            DatabaseWrapper dbWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
            dbWrapper.SaveSystemConfig(sys);
            frmMainApp.SetSysConfig(sys);
        }

        /// <summary>
        /// Only a dialog result of OK changes the path and marks the control edited; any exception
        /// from the dialog is swallowed and leaves the path unchanged.
        /// </summary>
        private void btnConfigPath_Click(object sender, EventArgs e)
        {
            try
            {
                BetterFolderBrowser fbd = new BetterFolderBrowser();
                fbd.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                fbd.RootFolder = "C:\\";
                fbd.Multiselect = false;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    string path = fbd.SelectedFolder;
                    lbConfigPath.SetText(path);
                    this.inEdit = true;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// An emptied path is saved as "" by btnSave_Click.
        /// </summary>
        private void btnDeletePath_Click(object sender, EventArgs e)
        {
            lbConfigPath.SetText("");
            this.inEdit = true;
        }

        private void btnDeleteImgPath_Click(object sender, EventArgs e)
        {
            lbImgPath.SetText("");
            this.inEdit = true;
        }

        /// <summary>
        /// Same flow as btnConfigPath_Click, but fills the picture directory.
        /// </summary>
        private void btnAddImgPath_Click(object sender, EventArgs e)
        {
            try
            {
                BetterFolderBrowser fbd = new BetterFolderBrowser();
                fbd.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                fbd.RootFolder = "C:\\";
                fbd.Multiselect = false;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    string path = fbd.SelectedFolder;
                    lbImgPath.SetText(path);
                    this.inEdit = true;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Merely entering the language box marks the control edited, so isInEdit reports a change
        /// even if the language stays the same.
        /// </summary>
        private void cbLang_Enter(object sender, EventArgs e)
        {
            this.inEdit = true;
        }

        /// <summary>
        /// Shared by the control and panel1; draws a 1-pixel light gray border with 10-pixel corner
        /// arcs sized from the sender, inset 2 pixels on the right and bottom, e.g. width 390 puts
        /// the right arcs at x 378.
        /// </summary>
        private void pnInfo_Paint(object sender, PaintEventArgs e)
        {
            Control pn = sender as Control;
            int borderRadius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            System.Drawing.Drawing2D.GraphicsPath roundedRect = new System.Drawing.Drawing2D.GraphicsPath();
            roundedRect.AddArc(0, 0, borderRadius, borderRadius, 180, 90);
            roundedRect.AddArc(pn.Width - borderRadius - 2, 0, borderRadius, borderRadius, 270, 90);
            roundedRect.AddArc(pn.Width - borderRadius - 2, pn.Height - borderRadius - 2, borderRadius, borderRadius, 0, 90);
            roundedRect.AddArc(0, pn.Height - borderRadius - 2, borderRadius, borderRadius, 90, 90);
            // Joins the bottom-left arc back up to the top-left arc, at y 5.
            roundedRect.AddLine(0, pn.Height - borderRadius, 0, borderRadius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), roundedRect);
        }

        /// <summary>
        /// inEdit and Tag are set before the image loads, so a file that fails to load is still
        /// saved as the chosen splash while the preview keeps its previous image.
        /// </summary>
        private void btnSearchSplash_Click(object sender, EventArgs e)
        {
            OpenFileDialog file = new OpenFileDialog();
            if (file.ShowDialog() == DialogResult.OK)
            {
                string st = file.FileName;
                this.lbFileName.SetText(st.Split('\\').Last());
                this.lbFileName.Tag = st;
                this.inEdit = true;

                try
                {
                    Image img = Image.FromFile(st);
                    pnSplash.BackgroundImage = RoundedImageWrapper.RoundCorners(img, 25, Color.White);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Hidden in the designer; resets to the built-in splash with label "DEFAULT" and an empty
        /// Tag, which btnSave_Click saves as "".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Image img = Properties.Resources.splash_Screen;
            try
            {
                this.inEdit = true;
                this.lbFileName.SetText("DEFAULT");
                this.lbFileName.Tag = "";
                pnSplash.BackgroundImage = RoundedImageWrapper.RoundCorners(img, 25, Color.White);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws a pill-shaped switch from two half-circles of diameter Height-1. For the 46x22
        /// designer size: diameter 21, right arc at x 23, ketteVone 17, knob at x 25 when checked
        /// and x 2 when not; green when checked, the outline colour otherwise.
        /// </summary>
        private void chbUseAD_Paint(object sender, PaintEventArgs e)
        {
            CheckBox pb = sender as CheckBox;
            int circleDiameter = pb.Height - 1;

            Rectangle leftPart = new Rectangle(0, 0, circleDiameter, circleDiameter);
            Rectangle rightPart = new Rectangle(pb.Width - circleDiameter - 2, 0, circleDiameter, circleDiameter);

            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.StartFigure();
            roundedRect.AddArc(leftPart, 90, 180);
            roundedRect.AddArc(rightPart, 270, 180);
            roundedRect.CloseFigure();

            int ketteVone = pb.Height - 5;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing with the parent's back colour hides the default checkbox rendering and
            // blends the corners outside the pill.
            e.Graphics.Clear(pb.Parent.BackColor);
            if (pb.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), roundedRect);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(pb.Width - pb.Height + 1, 2, ketteVone, ketteVone));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), roundedRect);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, ketteVone, ketteVone));
            }
        }

        /// <summary>
        /// Disabling keeps the typed values; btnSave_Click still saves them with useAD false.
        /// </summary>
        private void chbUseAD_CheckedChanged(object sender, EventArgs e)
        {
            this.tbDomain.Enabled = chbUseAD.Checked;
            this.tbADGroup.Enabled = chbUseAD.Checked;
            this.button2.Enabled = chbUseAD.Checked;
            this.tbDomainUser.Enabled = chbUseAD.Checked;
            this.tbDomainPassword.Enabled = chbUseAD.Checked;
        }

        /// <summary>
        /// Passes the current domain, user and plain-text password to frmAdBrowser; on OK the group
        /// filter is replaced by ADGroupString. inEdit is not set here, but with AD on isInEdit
        /// detects the new filter by comparison.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbDomain.GetText()))
            {
                MessageBox.Show("No Domain!");
                tbDomain.Focus();
                return;
            }

            frmAdBrowser browser = new frmAdBrowser(this.tbDomain.GetText(), this.tbDomainUser.GetText(), this.tbDomainPassword.GetText());
            if (browser.ShowDialog() == DialogResult.OK)
            {
                this.tbADGroup.SetText(browser.ADGroupString);
            }
        }
    }
}
