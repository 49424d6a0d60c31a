/*
 * Lets the user choose whether coding data comes from a local folder or a UniC10 web service, and
 * writes that choice into the system configuration. LoadConfiguration has to run first: it fills
 * the fields, applies license limits and stores the database config and the settings form that
 * saving later needs. The radio handlers switch which inputs are enabled and, with the Enter,
 * folder and test handlers, raise the inEdit flag. Saving checks the UniC10 password against the
 * service when that source is selected, then persists on a BackgroundWorker and notifies the
 * settings form.
 */
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;
using WK.Libraries.BetterFolderBrowserNS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ServiceModel;
using System.Windows.Forms;
using ID_Office_360.src.Encrypting;
using System.Linq;

namespace ID_Office_360.src.Settings
{
    public partial class ucCodingSourceSettings : UserControl
    {
        /// <summary>
        /// Read in LoadConfiguration; Save_DoWork builds its DatabaseWrapper from its
        /// systemDBConfig, so a save needs LoadConfiguration to have run.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// Set by focusing a UniC10 field, picking a folder or selecting the source not stored in
        /// the configuration; cleared only after the background save has written the configuration.
        /// </summary>
        private bool inEdit;
        /// <summary>
        /// Receives CodingSaved once a background save finishes without error.
        /// </summary>
        private frmSettings master;

        public ucCodingSourceSettings()
        {
            InitializeComponent();
        }

        public bool isInEdit()
        {
            return this.inEdit;
        }

        /// <summary>
        /// Fills the controls from frmMainApp.GetSysConfig. With the UniC10 source stored, it also
        /// loads user names with the saved user preselected and shows the decrypted saved password;
        /// an empty stored password is left undecrypted, keeping the field empty.
        /// </summary>
        public void LoadConfiguration(frmSettings master)
        {
            config = ConfigWrapper.GetConfigData(false);
            this.master = master;

            lbFileSys.Text = LocaleWrapper.GetMsg(localeComponent.Label_Folderpath);

            tbFolderPath.DeactiveMultiline();
            tbFolderPath.UseSmallerText();
            tbFolderPath.SetHint("");
            tbUniC10Connection.DeactiveMultiline();
            tbUniC10Connection.UseSmallerText();
            tbUniC10Connection.SetHint("");
            ucUniC10User.SetHint("UniC10 User");
            tbUniC10Pw.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Password));
            tbUniC10Pw.SetText("");
            tbUniC10Pw.DeactiveMultiline();
            tbUniC10Pw.SetPwActive();

            frmMainApp.GetSysConfig();

            tbUniC10Connection.SetText(frmMainApp.GetSysConfig().unic10Webservice);
            tbFolderPath.SetText(frmMainApp.GetSysConfig().codingSourceFolder);

            if (frmMainApp.GetSysConfig().useUniC10Webservice)
            {
                rbSourceUniC10.Checked = true;
                UniC10Wrapper helper = new UniC10Wrapper();
                List<string> userNames = helper.GetUserNames();
                ucUniC10User.InitCombobox(userNames, frmMainApp.GetSysConfig().unic10User);

                if (!string.IsNullOrEmpty(frmMainApp.GetSysConfig().unic10Password))
                {
                    string pw = EncryptHelper.Decrypt(frmMainApp.GetSysConfig().unic10Password);
                    tbUniC10Pw.SetText(pw);
                }
            }
            else
                rbSourceFolder.Checked = true;

            // Without a license or UniC10 encoding, the whole panel is disabled and neither source
            // is selected; with encoding but no web interface, only the UniC10 choice is cleared
            // and locked, leaving the folder choice usable.
            if (LicenseWrapper.foundLicense == null || !LicenseWrapper.UniC10EncodingActive())
            {
                pnSelectSource.Enabled = false;
                rbSourceUniC10.Checked = false;
                rbSourceFolder.Checked = false;
            }
            else if (LicenseWrapper.foundLicense == null || !LicenseWrapper.UniC10WebInterfaceActive())
            {
                rbSourceUniC10.Checked = false;
                rbSourceUniC10.Enabled = false;
            }
            // Called directly because CheckedChanged fires only when Checked changes: with the
            // UniC10 source stored, rbSourceFolder never changes, so without this call
            // btnSearchFolder would keep its default enabled state.
            rbSourceUniC10_CheckedChanged(this, new EventArgs());
            rbSourceFolder_CheckedChanged(this, new EventArgs());


        }

        /// <summary>
        /// Runs the same validation and background save as btnSave_Click.
        /// </summary>
        public void SaveSettings()
        {
            btnSave_Click(this, new EventArgs());
        }

        /// <summary>
        /// Copies every field into the configuration object first, re-encrypting the password, and
        /// validates only when UniC10 is selected. A password that CheckUserPw rejects shows a
        /// message and stops the save; an exception during the lookup, including a null user whose
        /// storedPw cannot be read, only shows its message, leaves saveOk true and the save still
        /// runs.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();

            sysConfig.useUniC10Webservice = rbSourceUniC10.Checked;
            sysConfig.codingSourceFolder = tbFolderPath.GetText();
            sysConfig.unic10Webservice = tbUniC10Connection.GetText();
            sysConfig.unic10User = ucUniC10User.GetText();
            sysConfig.unic10Password = EncryptHelper.Encrypt(tbUniC10Pw.GetText());

            bool saveOk = true;

            if (rbSourceUniC10.Checked)
            {
                try
                {
                    String fullUrl = tbUniC10Connection.GetText();

                    try
                    {
                        // Message size and string quotas are raised to int.MaxValue and all four
                        // timeouts set to five minutes, the same binding the two test buttons
                        // build.
                        BasicHttpBinding binding = new BasicHttpBinding();
                        binding.MaxReceivedMessageSize = int.MaxValue;
                        binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

                        binding.CloseTimeout = new TimeSpan(0, 5, 0);

                        binding.OpenTimeout = new TimeSpan(0, 5, 0);

                        binding.ReceiveTimeout = new TimeSpan(0, 5, 0);

                        binding.SendTimeout = new TimeSpan(0, 5, 0);

                        ID_Office_360.UniC10Webservice.UniC10WcfServiceClient loginmanager = new ID_Office_360.UniC10Webservice.UniC10WcfServiceClient(binding, new EndpointAddress(fullUrl));
                        ID_Office_360.UniC10Webservice.User user = null;
                        UniC10Wrapper.Call(() => user = loginmanager.GetUser(sysConfig.unic10User));
                        loginmanager.Close();

                        if (!LoginWrapper.CheckUserPw(tbUniC10Pw.GetText(), user.storedPw))
                        {
                            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Login_WrongPassword));
                            saveOk = false;
                        }


                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message);
                    }

                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }

            // The worker gets sysConfig as its argument; when started from the UI thread, its
            // completion handler runs back on that thread.
            if (saveOk)
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += Save_DoWork;
                worker.RunWorkerCompleted += Save_RunWorkerCompleted;
                worker.RunWorkerAsync(sysConfig);
            }
        }

        /// <summary>
        /// An exception from Save_DoWork arrives as e.Error and is only shown; CodingSaved is
        /// called only after an error-free save.
        /// </summary>
        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            master.CodingSaved();
        }

        /// <summary>
        /// Runs on the worker thread: stores the configuration through the database, makes it the
        /// application's current system configuration, reports the coding settings change and
        /// clears inEdit.
        /// </summary>
        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {

            SystemConfiguration sysConfig = (SystemConfiguration)e.Argument;

            DatabaseWrapper helper = new DatabaseWrapper(config.systemDBConfig);
            helper.SaveSystemConfig(sysConfig);
            frmMainApp.SetSysConfig(sysConfig);


            frmMainApp.SettingsChanged(UserAction.CODING_SETTINGS, false);

            inEdit = false;
        }

        /// <summary>
        /// Marks an edit only when the folder source is picked while the stored configuration uses
        /// the web service; switching back does not clear inEdit. The path box and browse button
        /// follow this button's Checked state.
        /// </summary>
        private void rbSourceFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (frmMainApp.GetSysConfig().useUniC10Webservice && rbSourceFolder.Checked)
            {
                inEdit = true;
            }


            tbFolderPath.Enabled = btnSearchFolder.Enabled = rbSourceFolder.Checked;
        }

        /// <summary>
        /// Counterpart of the folder handler: picking UniC10 over a stored folder source marks an
        /// edit, and the connection, user and password inputs and both test buttons follow this
        /// button's Checked state.
        /// </summary>
        private void rbSourceUniC10_CheckedChanged(object sender, EventArgs e)
        {
            if (!frmMainApp.GetSysConfig().useUniC10Webservice && rbSourceUniC10.Checked)
            {
                inEdit = true;
            }

            tbUniC10Connection.Enabled = btnTestConnection.Enabled = tbUniC10Pw.Enabled = ucUniC10User.Enabled = btnTestUser.Enabled = rbSourceUniC10.Checked;
        }

        /// <summary>
        /// Does nothing for an empty URL. Probes the service with GetUser("admin"), discarding the
        /// result, then loads user names through a second client, refills the combobox with the
        /// saved user preselected and clears the password. Any exception is shown as a message, and
        /// the combobox keeps its earlier items.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(tbUniC10Connection.GetText()))
            {
                try
                {
                    String fullUrl = tbUniC10Connection.GetText();

                    try
                    {
                        BasicHttpBinding binding = new BasicHttpBinding();
                        binding.MaxReceivedMessageSize = int.MaxValue;
                        binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

                        binding.CloseTimeout = new TimeSpan(0, 5, 0);

                        binding.OpenTimeout = new TimeSpan(0, 5, 0);

                        binding.ReceiveTimeout = new TimeSpan(0, 5, 0);

                        binding.SendTimeout = new TimeSpan(0, 5, 0);

                        ID_Office_360.UniC10Webservice.UniC10WcfServiceClient loginmanager = new ID_Office_360.UniC10Webservice.UniC10WcfServiceClient(binding, new EndpointAddress(fullUrl));
                        UniC10Wrapper.Call(() => loginmanager.GetUser("admin"));
                        loginmanager.Close();

                        var userNames = new List<string>();

                        ID_Office_360.UniC10Webservice.UniC10WcfServiceClient helper = new ID_Office_360.UniC10Webservice.UniC10WcfServiceClient(binding, new EndpointAddress(fullUrl));
                        UniC10Wrapper.Call(() => userNames = helper.GetUserNames().ToList());
                        helper.Close();
                        ucUniC10User.InitCombobox(userNames, frmMainApp.GetSysConfig().unic10User);
                        tbUniC10Pw.SetText("");
                        this.Update();

                        MessageBox.Show("OK");

                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message);
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// Opens a folder browser rooted at the current path, or at C:\ when the box is empty. A
        /// confirmed choice replaces the path and marks an edit; cancelling changes nothing, and an
        /// exception from the dialog is swallowed without a message.
        /// </summary>
        private void btnSearchFolder_Click(object sender, EventArgs e)
        {
            string currentPath = tbFolderPath.GetText();
            try
            {
                BetterFolderBrowser folderBrowserDialog = new BetterFolderBrowser();

                folderBrowserDialog.Title = LocaleWrapper.GetMsg(localeComponent.Txt_MainPath);
                if (String.IsNullOrEmpty(currentPath))
                    currentPath = "C:\\";
                folderBrowserDialog.RootFolder = currentPath;
                folderBrowserDialog.Multiselect = false;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string folder = folderBrowserDialog.SelectedFolder;

                    tbFolderPath.SetText(folder);

                    inEdit = true;
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Fetches the selected user and checks the typed password against its storedPw, showing OK
        /// or the localized wrong-password text. The local storedPw holds the typed text and is
        /// passed as the entered password; a failed call or a null user ends in a message box.
        /// </summary>
        private void btnTestUser_Click(object sender, EventArgs e)
        {
            string storedPw = tbUniC10Pw.GetText();
            string userName = ucUniC10User.GetText();
            try
            {
                String fullUrl = tbUniC10Connection.GetText();

                try
                {
                    BasicHttpBinding binding = new BasicHttpBinding();
                    binding.MaxReceivedMessageSize = int.MaxValue;
                    binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

                    binding.CloseTimeout = new TimeSpan(0, 5, 0);

                    binding.OpenTimeout = new TimeSpan(0, 5, 0);

                    binding.ReceiveTimeout = new TimeSpan(0, 5, 0);

                    binding.SendTimeout = new TimeSpan(0, 5, 0);

                    ID_Office_360.UniC10Webservice.UniC10WcfServiceClient loginmanager = new ID_Office_360.UniC10Webservice.UniC10WcfServiceClient(binding, new EndpointAddress(fullUrl));
                    ID_Office_360.UniC10Webservice.User user = null;
                    UniC10Wrapper.Call(() => user = loginmanager.GetUser(userName));
                    loginmanager.Close();

                    if (LoginWrapper.CheckUserPw(storedPw, user.storedPw))
                    {
                        MessageBox.Show("OK");
                    }
                    else
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Login_WrongPassword));
                    }

                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Wired to the Enter events of the connection box, user combobox and password box, so
        /// merely focusing one marks the control as edited.
        /// </summary>
        private void tbUniC10Connection_Enter(object sender, EventArgs e)
        {
            inEdit = true;
        }

        /// <summary>
        /// Draws a CheckBox sender as the same pill-shaped switch as radioButton1_Paint.
        /// </summary>
        private void rbSourceFolder_Paint(object sender, PaintEventArgs e)
        {
            CheckBox chkBox = sender as CheckBox;
            int d = chkBox.Height - 1;
            Rectangle arc1 = new Rectangle(0, 0, d, d);
            Rectangle arc2 = new Rectangle(chkBox.Width - d - 2, 0, d, d);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(arc1, 90, 180);
            path.AddArc(arc2, 270, 180);
            path.CloseFigure();
            const int pd = 5;
            int ped = chkBox.Height - pd;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.Clear(chkBox.Parent.BackColor);


            if (chkBox.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), path);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(chkBox.Width - chkBox.Height + 1, 2, ped, ped));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), path);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, ped, ped));
            }
        }

        /// <summary>
        /// Outlines the sender with rounded corners; radius is the size of each arc's bounding
        /// square, so the curve diameter is 10. Right and bottom arcs start radius plus 2 pixels
        /// from the far edges: for the 499x231 panel at x 487 and y 219, putting those edges at 497
        /// and 229. Wired to both the panel and the control itself.
        /// </summary>
        private void pnSelectSource_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int radius = 10;  // Adjust the corner radius as needed
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, radius, radius, 180, 90);
            path.AddArc(control.Width - radius - 2, 0, radius, radius, 270, 90);
            path.AddArc(control.Width - radius - 2, control.Height - radius - 2, radius, radius, 0, 90);
            path.AddArc(0, control.Height - radius - 2, radius, radius, 90, 90);
            // Close the path and draw the outline
            path.AddLine(0, control.Height - radius, 0, radius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
        }

        private void ucCodingSourceSettings_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the radio glyph with a pill switch: half-circle arcs of diameter Height-1 at
        /// both ends form the track, green when checked and the outline color otherwise, with a
        /// white knob right when checked and left when not. For the 40x20 buttons, d is 19, the
        /// right arc starts at x 19, ped is 15, and the knob sits at (21,2) or (2,2), 15 pixels
        /// wide.
        /// </summary>
        private void radioButton1_Paint(object sender, PaintEventArgs e)
        {
            RadioButton chkBox = sender as RadioButton;
            int d = chkBox.Height - 1;
            Rectangle arc1 = new Rectangle(0, 0, d, d);
            Rectangle arc2 = new Rectangle(chkBox.Width - d - 2, 0, d, d);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(arc1, 90, 180);
            path.AddArc(arc2, 270, 180);
            path.CloseFigure();
            const int pd = 5;
            int ped = chkBox.Height - pd;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Erases what the radio button drew before raising Paint, so only the switch remains.
            e.Graphics.Clear(chkBox.Parent.BackColor);


            if (chkBox.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), path);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(chkBox.Width - chkBox.Height + 1, 2, ped, ped));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), path);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, ped, ped));
            }
        }
    }
}
