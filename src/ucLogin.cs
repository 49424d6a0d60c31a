/*
 * Shows a login screen and authenticates either silently through the current Windows account or
 * from a typed user name and password. LoadADConfiguration or LoadConfiguration must run first,
 * because they set the master form that every outcome is reported to and prepare the text boxes. A
 * Login click or Enter hands the password to a BackgroundWorker, whose DoWork looks up the user,
 * checks the password locally or through Active Directory, and stores a numeric result code.
 * RunWorkerCompleted turns that code into a hand-off to the master form or an error label, reading
 * the user that DoWork left in currentUser. Resize and paint handlers keep the input panel centred
 * and draw rounded outlines.
 */
using ID_Office_360.src;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;
using ID_Office_360.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ID_Office_360
{
    public partial class ucLogin : UserControl
    {
        /// <summary>
        /// Copied from the user box at click time so the worker thread reads this field instead of
        /// the text box.
        /// </summary>
        internal String userName;
        /// <summary>
        /// Host form set by either Load method; logins and cancels are reported to it, so a Load
        /// method must run before any click.
        /// </summary>
        private frmMainApp master;
        /// <summary>
        /// Set by DoWork or the Windows-account check when a user matches, then passed to
        /// master.UserLoggedIn; set to null on cancel.
        /// </summary>
        private IDO360_User currentUser;

        public ucLogin()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Prepares the same inputs as LoadConfiguration, but then shows the logo panel and tries
        /// to log in as the current Windows user. If that user is in Active Directory and has a
        /// database record, master.UserLoggedIn is called at once; otherwise master navigates to
        /// LOGOUT, so this path never waits for typed input.
        /// </summary>
        public void LoadADConfiguration(frmMainApp master)
        {
            this.master = master;
            this.tbUser.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_User));
            this.tbPassword.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Password));
            this.tbPassword.SetText("");
            this.btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
            this.btnLogin.ForeColor = ColorCodes.Black;
            this.lbWrongPassword.Text = LocaleWrapper.GetMsg(localeComponent.Login_WrongPassword);

            // The last saved user name prefills the box; LoadLogin reads the same setting to
            // choose focus.
            this.tbUser.SetText(Settings.Default.LastUserLogin);
            this.tbPassword.DeactiveMultiline();
            this.tbPassword.SetPwActive();
            // Registers this control so the password box can call Textbox_EnterClicked.
            this.tbPassword.Subscribe(this);
            this.pnAllWhiteTop.Visible = false;
            this.pnLogo.Visible = false;
            // Only two brand values set a logo; any other brand leaves the background image
            // unchanged.
            switch (frmMainApp.softwareBrand.brand)
            {
                case BRAND.TORRINIA:
                    this.pnLogoContainer.BackgroundImage = SVGImporter.GetOrigImage(Resources.IDOS_Logo, 400, 0);
                    break;

                case BRAND.QUANEDEX:
                    this.pnLogoContainer.BackgroundImage = SVGImporter.GetOrigImage(Resources.Pridento, 400, 0);
                    break;
            }
            // The logo panel sits at the input panel's location and covers it while the account
            // check runs.
            this.pnLogo.Visible = true;

            // Forces an immediate repaint because the lookups below block the UI thread.
            this.Update();

            string adUserName = ActiveDirectoryWrapper.GetCurrentWindowsUser();
            if (ActiveDirectoryWrapper.UserInAD(adUserName))
            {
                DatabaseWrapper dbw = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
                IDO360_User userInDB = dbw.GetUser(adUserName);
                // A Windows user without a database record falls through to the LOGOUT navigation.
                if (userInDB != null)
                {
                    this.currentUser = userInDB;
                    master.UserLoggedIn(currentUser);
                    return;
                }
            }
            master.Navigate(NAVIGATION.LOGOUT);
        }

        /// <summary>
        /// Manual path: same setup as LoadADConfiguration, but the logo stays hidden and the method
        /// ends by focusing a text box instead of checking the Windows account.
        /// </summary>
        public void LoadConfiguration(frmMainApp master, IDO360_User currentUser)
        {
            this.master = master;
            this.currentUser = currentUser;
            this.tbUser.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_User));
            this.tbPassword.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Password));
            this.tbPassword.SetText("");
            this.btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
            this.btnLogin.ForeColor = ColorCodes.Black;
            this.lbWrongPassword.Text = LocaleWrapper.GetMsg(localeComponent.Login_WrongPassword);

            this.tbUser.SetText(Settings.Default.LastUserLogin);
            this.tbPassword.DeactiveMultiline();
            this.tbPassword.SetPwActive();
            this.tbPassword.Subscribe(this);
            this.pnAllWhiteTop.Visible = false;
            this.pnLogo.Visible = false;
            switch (frmMainApp.softwareBrand.brand)
            {
                case BRAND.TORRINIA:
                    this.pnLogoContainer.BackgroundImage = SVGImporter.GetOrigImage(Resources.IDOS_Logo, 400, 0);
                    break;
                case BRAND.QUANEDEX:
                    this.pnLogoContainer.BackgroundImage = SVGImporter.GetOrigImage(Resources.Pridento, 400, 0);
                    break;
            }
            this.LoadLogin();
        }

        /// <summary>
        /// Callback from the subscribed password box; behaves exactly like a Login click.
        /// </summary>
        public void Textbox_EnterClicked()
        {
            this.btnLogin_Click_1(this, new EventArgs());
        }

        /// <summary>
        /// Focuses the user box when no previous login is saved, otherwise goes straight to the
        /// password box.
        /// </summary>
        public void LoadLogin()
        {
            if (string.IsNullOrEmpty(Settings.Default.LastUserLogin))
            {
                this.tbUser.Focus();
            }
            else
            {
                this.tbPassword.Focus();
            }
        }

        /// <summary>
        /// Hides old error labels, rejects an empty user name with a message, then starts the
        /// worker with the password as its argument.
        /// </summary>
        private void btnLogin_Click_1(object sender, EventArgs e)
        {
            this.lbWrongPassword.Visible = false;
            this.lbWrongUser.Visible = false;
            this.Update();
            if (String.IsNullOrEmpty(this.tbUser.GetText()))
            {
                Cursor.Show();
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Login_InsertUser));
                this.tbUser.Focus();
                return;
            }
            this.userName = this.tbUser.GetText();
            string password = this.tbPassword.GetText();
            // Waits up to 50 × 100 ms = 5 seconds on the UI thread for an earlier run to finish;
            // if the worker is still busy after that, the click is dropped silently.
            for (int i = 0; i < 50; i++)
            {
                if (!this.loginWorker.IsBusy)
                {
                    this.loginWorker.RunWorkerAsync(password);
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Result codes: 0 ok, 1 blocked, 2 wrong password, 3 unknown user, consumed by
        /// RunWorkerCompleted. An exception here arrives there as e.Error.
        /// </summary>
        private void loginWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseWrapper dbw = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
            string password = e.Argument as string;
            // Defaults to success, so every bare return means ok and must set currentUser first.
            e.Result = 0; // ok
            IDO360_User user1 = dbw.GetUser(this.userName);
            if (user1 != null)
            {
                // The user with id 1 is checked only against the stored password, never against
                // Active Directory, and its blocked flag is ignored.
                if (user1.userId == 1)
                {
                    // An empty stored password is replaced by a fixed default and saved, so that
                    // user's next login must supply the default.
                    if (string.IsNullOrEmpty(user1.pw))
                    {
                        user1.pw = "admin";
                        dbw.UpdateUser(user1);
                    }
                    if (user1.pw.Equals(password))
                    {
                        this.currentUser = user1;
                        return; // ok
                    }
                    e.Result = 2; // passwort falsch
                    return;
                }
                else
                {
                    // With AD enabled the stored password is ignored. Because the password is
                    // checked before the blocked flag, a wrong password on a blocked account
                    // yields 2, not 1.
                    if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
                    {
                        if (!ActiveDirectoryWrapper.ValidateLogin(this.userName, password))
                        {
                            e.Result = 2; // passwort falsch
                            return;
                        }
                        if (user1.blocked)
                        {
                            e.Result = 1; // benutzer gesperrt
                            return;
                        }
                        this.currentUser = user1;
                        return; // ok
                    }
                    else
                    {
                        // Plain, case-sensitive string comparison; the blocked flag is reported
                        // only after a correct password.
                        if (user1.pw.Equals(password))
                        {
                            if (user1.blocked)
                            {
                                e.Result = 1; // benutzer gesperrt
                                return;
                            }
                            this.currentUser = user1;
                            return; // ok
                        }
                        e.Result = 2; // passwort falsch
                        return;
                    }
                }
            }
            // Reached only when GetUser returns null.
            e.Result = 3; // Benutzer existiert nicht
        }

        /// <summary>
        /// Runs on the UI thread after DoWork; on an error only the message is shown and the inputs
        /// are left as they are.
        /// </summary>
        private void loginWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            switch ((int)e.Result)
            {
                // Clears the password and shows the logo panel over the inputs before handing the
                // user to master.
                case 0:
                    this.tbPassword.SetText("");
                    this.pnLogo.Visible = true;
                    this.Update();
                    this.master.UserLoggedIn(this.currentUser);
                    break;
                // A blocked account clears both boxes and returns focus to the user name.
                case 1:
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Login_UserBlocked));

                    this.tbUser.SetText("");
                    this.tbPassword.SetText("");
                    this.tbUser.Focus();
                    break;
                // A wrong password keeps the user name and only clears and refocuses the password.
                case 2:
                    this.lbWrongPassword.Visible = true;
                    this.tbPassword.SetText("");
                    this.tbPassword.Focus();
                    break;
                // An unknown user shows the label before clearing both boxes so the message is
                // painted immediately.
                case 3:
                    this.lbWrongUser.Visible = true;
                    this.Update();
                    this.tbUser.SetText("");
                    this.tbPassword.SetText("");
                    this.tbUser.Focus();
                    break;
            }
        }

        /// <summary>
        /// Marks every key as handled and suppressed, not only Enter; Enter additionally triggers a
        /// login.
        /// </summary>
        private void tbPassword_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.btnLogin_Click_1(this, new EventArgs());
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Cancel reports a null user through the same UserLoggedIn call that success uses.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.currentUser = null;
            this.master.UserLoggedIn(this.currentUser);
        }

        private void ucLogin_Paint(object sender, PaintEventArgs e)
        {
            Color[] renderColors = { Color.FromArgb(181, 181, 181), Color.FromArgb(195, 195, 195), Color.FromArgb(211, 211, 211), Color.FromArgb(225, 225, 225), Color.FromArgb(235, 235, 235) };
            using (Pen pen = new Pen(renderColors[2]))
            {
            }
        }

        /// <summary>
        /// The designer wires these three handlers to both buttons, so sender decides which text is
        /// recoloured.
        /// </summary>
        private void btnLogin_MouseEnter(object sender, EventArgs e)
        {
            (sender as Control).ForeColor = ColorCodes.Primary;
        }

        private void btnLogin_MouseHover(object sender, EventArgs e)
        {
            (sender as Control).ForeColor = ColorCodes.Primary;
        }

        private void btnLogin_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).ForeColor = ColorCodes.Black;
        }

        /// <summary>
        /// Centres the input panel horizontally and at one third of the height. Example: at
        /// 1584×817 with a 322×168 panel, the centre is (792, 272) and the location is (631, 188).
        /// The cancel panel then sits at (831, 374) and the login panel at (703, 374), and the logo
        /// panel takes the input panel's location.
        /// </summary>
        private void ucLogin_SizeChanged(object sender, EventArgs e)
        {
            Point center = new Point(this.Width / 2, this.Height / 3);
            Point newLocation = new Point(center.X - (this.pnDataContainer.Width / 2), center.Y - (this.pnDataContainer.Height / 2));
            this.pnDataContainer.Location = newLocation;
            this.pnLogo.Location = newLocation;
            this.pnCancel.Location = new Point(this.pnDataContainer.Location.X + 200, this.pnDataContainer.Location.Y + 186);
            this.panel2.Location = new Point(this.pnDataContainer.Location.X + 72, this.pnDataContainer.Location.Y + 186);
        }

        /// <summary>
        /// Shared by both button panels: two half-circles of diameter Height − 1 joined into a
        /// closed pill outline. Example: for 120×38 the diameter is 37, the left arc box starts at
        /// x 0 and the right one at 120 − 37 − 2 = 81. Clearing to white first erases the previous
        /// outline.
        /// </summary>
        private void btnCancel_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int borderSize = control.Height - 1;
            Rectangle apple = new Rectangle(0, 0, borderSize, borderSize);
            Rectangle orange = new Rectangle(control.Width - borderSize - 2, 0, borderSize, borderSize);
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.StartFigure();
            graphicsPath.AddArc(apple, 90, 180);
            graphicsPath.AddArc(orange, 270, 180);
            graphicsPath.CloseFigure();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.Clear(Color.White);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), graphicsPath);
        }

        /// <summary>
        /// Adds four corner arcs 10 px across; GraphicsPath joins consecutive arcs with straight
        /// edges, and the final line draws the left edge. The − 2 offsets keep the right and bottom
        /// strokes inside the panel.
        /// </summary>
        private void pnDataContainer_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int borderSize = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddArc(0, 0, borderSize, borderSize, 180, 90);
            graphicsPath.AddArc(control.Width - borderSize - 2, 0, borderSize, borderSize, 270, 90);
            graphicsPath.AddArc(control.Width - borderSize - 2, control.Height - borderSize - 2, borderSize, borderSize, 0, 90);
            graphicsPath.AddArc(0, control.Height - borderSize - 2, borderSize, borderSize, 90, 90);
            graphicsPath.AddLine(0, control.Height - borderSize, 0, borderSize / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), graphicsPath);
        }
    }
}
