/*
 * Collects license details in a dialog and registers the license, either through an online service
 * or from an offline registration key, then stores it in the system database. Load fills in the
 * MAC address and system server fields. The register button validates the input and, depending on
 * the online toggle, either fetches and updates the server record or decrypts the key locally.
 * Both paths hand the license to a BackgroundWorker whose DoWork inserts it and whose completion
 * closes the form. The two Paint handlers draw a toggle switch and rounded borders in place of the
 * default visuals.
 */
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.Encrypting;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;
using LicenseLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace ID_Office_360
{
    public partial class frmRegister : Form
    {
        public frmRegister()
        {
            InitializeComponent();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // Adds the WS_EX_COMPOSITED extended style, so Windows paints the form and its
                // child controls double-buffered, which reduces flicker from the custom Paint
                // handlers.
                handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }
        private void cbRegOnline_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRegOnline.Checked)
            {
                lbOnline.Text = "Online";
            }
            else
            {
                lbOnline.Text = "Offline";
            }

            // The registration key is only typed in offline mode; in online mode the license data
            // comes from the server.
            tbRegKey.Enabled = !(cbRegOnline.Checked);
        }
        private void cbRegOnline_Paint(object sender, PaintEventArgs e)
        {
            // Draws a pill-shaped switch from two half circles joined by CloseFigure, with a white
            // thumb at the left when unchecked and at the right when checked. At the designer size
            // of 46×22, buttonHeight is 21, the right circle starts at x 23, and the 17-pixel
            // thumb sits at x 2 or x 25.
            CheckBox c = sender as CheckBox;
            int buttonHeight = c.Height - 1;
            Rectangle _leftCircle = new Rectangle(0, 0, buttonHeight, buttonHeight);
            Rectangle _rightCircle = new Rectangle(c.Width - buttonHeight - 2, 0, buttonHeight, buttonHeight);

            GraphicsPath _border = new GraphicsPath();
            _border.StartFigure();
            _border.AddArc(_leftCircle, 90, 180);
            _border.AddArc(_rightCircle, 270, 180);
            _border.CloseFigure();

            int thumbHeight = c.Height - 5;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing with the parent's background hides the default button-style check box
            // before the switch is drawn.
            e.Graphics.Clear(c.Parent.BackColor);

            if (c.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), _border);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(c.Width - c.Height + 1, 2, thumbHeight, thumbHeight));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), _border);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, thumbHeight, thumbHeight));
            }
        }
        private void panel7_Paint(object sender, PaintEventArgs e)
        {
            // Draws a light gray rounded border with 10-pixel corner arcs; it is also attached to
            // the register button's Paint event. The right and bottom arcs sit 2 pixels in, which
            // keeps the 1-pixel pen inside the client area.
            Control c = sender as Control;
            int curve = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath _newBorder = new GraphicsPath();
            _newBorder.AddArc(0, 0, curve, curve, 180, 90);
            _newBorder.AddArc(c.Width - curve - 2, 0, curve, curve, 270, 90);
            _newBorder.AddArc(c.Width - curve - 2, c.Height - curve - 2, curve, curve, 0, 90);
            _newBorder.AddArc(0, c.Height - curve - 2, curve, curve, 90, 90);
            // The path is never closed, so this line draws the left edge up from the last arc
            // toward the first.
            _newBorder.AddLine(0, c.Height - curve, 0, curve / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), _newBorder);
        }
        private void frmRegister_Load(object sender, EventArgs e)
        {
            btnRegister.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_Register);
            btnRegister.Image = SVGImporter.GetBitmap(Properties.Resources.verified_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
            tbMACAddr.SetText(HardwareAnalyzer.RetrieveMACAddress());
            tbMACAddr.SetHint("MAC Addr");
            IDO360_DBConfig cfg = ConfigWrapper.GetConfigData(false);
            // An Access system database has no server name, so a fixed label is shown instead.
            if (cfg.systemDBConfig.dbType == DB_TYPE.ACCESS)
            {
                tbSystemServer.SetText("Microsoft Access");
            }
            else
            {
                tbSystemServer.SetText(cfg.systemDBConfig.server);
            }
            tbSystemServer.SetHint("System Server");
            tbCommission.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseCommission));
            tbSNR.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_License));
            tbRegKey.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_RegKey));
            tbRegKey.ActivateMultiline();
        }
        private void btnRegister_Click(object sender, EventArgs e)
        {

            // Serial number and commission are required in both modes; the MAC address and server
            // are only checked once the license type is known.
            if (string.IsNullOrEmpty(tbSNR.GetText()))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                tbSNR.Focus();
                return;
            }
            if (string.IsNullOrEmpty(tbCommission.GetText()))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                tbCommission.Focus();
                return;
            }

            IDOLicense lic = new IDOLicense();
            // Empty fields become "" rather than null, so these license properties never hold
            // null.
            lic.physicalAddr = string.IsNullOrEmpty(tbMACAddr.GetText()) ? "" : tbMACAddr.GetText();
            lic.regServer = string.IsNullOrEmpty(tbSystemServer.GetText()) ? "" : tbSystemServer.GetText();
            lic.regKey = string.IsNullOrEmpty(tbRegKey.GetText()) ? "" : tbRegKey.GetText();
            lic.serialNumber = tbSNR.GetText();

            lic.commissionName = tbCommission.GetText();
            if (cbRegOnline.Checked == true)
            {
                #region ONLINE
                string publicIPAddr = "";
                try
                {
                    // The public IP is read from the text returned by checkip.dyndns.org: the part
                    // after the first colon, minus one leading character, up to the first '<'. Any
                    // failure, including an unexpected format, falls back to the first address
                    // that "localhost" resolves to, and the value stays "" if none is returned.
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://checkip.dyndns.org");
                    WebResponse response = request.GetResponse();
                    StreamReader stream = new StreamReader(response.GetResponseStream());
                    publicIPAddr = stream.ReadToEnd().Trim().Split(':')[1].Substring(1).Split('<')[0];
                }
                catch (Exception)
                {
                    System.Net.IPHostEntry iPHostEntry = System.Net.Dns.GetHostEntry("localhost");
                    if (iPHostEntry.AddressList.Length > 0)
                    {
                        publicIPAddr = iPHostEntry.AddressList[0].ToString();
                    }
                }

                lic.ipAddr = publicIPAddr;

                // The server record looked up by serial number is the one that gets registered; a
                // null result or an id of 0 means the serial is unknown.
                IDOLicense selLic = LicenseWrapper.GetLicenseOnline(lic.serialNumber);
                if (selLic == null || selLic.id == 0)
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInvalid));
                    return;
                }
                // Bound licenses need a MAC address; every other type needs a system server.
                if (selLic.type == SoftwareType.Bound)
                {
                    if (string.IsNullOrEmpty(tbMACAddr.GetText()))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        tbMACAddr.Focus();
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(tbSystemServer.GetText()))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        tbSystemServer.Focus();
                        return;
                    }
                }

                // A past reactivation deadline blocks registration, and the message shows that
                // deadline.
                if (selLic.reactivationDeadline != null && selLic.reactivationDeadline < DateTime.Now)
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ReactivationOverdue) + " (" + selLic.reactivationDeadline.ToString() + ")");
                    return;
                }

                // The form's values are copied onto the server record, and its delete date and
                // reactivation deadline are cleared before it is sent back.
                selLic.physicalAddr = lic.physicalAddr;
                selLic.ipAddr = lic.ipAddr;
                selLic.regServer = lic.regServer;
                selLic.commissionName = lic.commissionName;
                selLic.regDeleteDate = null;
                selLic.reactivationDeadline = null;

                if (LicenseWrapper.RegisterOnline(selLic) == true)
                {
                    // Re-reads the license after registration so the copy stored locally matches
                    // what the server now holds.
                    IDOLicense licRes = LicenseWrapper.GetLicenseOnline(selLic.serialNumber);
                    if (licRes == null || licRes.id == 0)
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInvalid));
                        return;
                    }

                    BackgroundWorker localRegWorker = new BackgroundWorker();
                    localRegWorker.DoWork += this.LocalRegWorker_DoWork;
                    localRegWorker.RunWorkerCompleted += this.LocalRegWorker_RunWorkerCompleted;
                    // Runs the database insert off the UI thread; the form closes when it
                    // finishes.
                    localRegWorker.RunWorkerAsync(licRes);
                }
                #endregion
            }
            else
            {
                #region OFFLINE
                // get values from regkey 
                if (string.IsNullOrEmpty(tbRegKey.GetText()))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    tbRegKey.Focus();
                    return;
                }

                try
                {
                    // Decrypt and BuildLicense turn the key into license data on lic, which is
                    // passed by ref; any exception from either counts as an invalid license.
                    IDOLicense.BuildLicense(ref lic, EncryptHelper.Decrypt(lic.regKey));
                }
                catch (Exception)
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInvalid));
                    return;
                }
                // check license validity
                if (lic.type == SoftwareType.Bound)
                {
                    if (string.IsNullOrEmpty(tbMACAddr.GetText()))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                        tbMACAddr.Focus();
                        return;
                    }
                    // Compares the entered MAC address with lic.physicalAddr as it stands after
                    // BuildLicense has run, so a key bound to another address is rejected.
                    if (!tbMACAddr.GetText().Equals(lic.physicalAddr))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInvalid));
                        return;
                    }
                }

                // Same deadline check as the online path, applied to lic after the key was read
                // into it.
                if (lic.reactivationDeadline != null && lic.reactivationDeadline < DateTime.Now)
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ReactivationOverdue) + " (" + lic.reactivationDeadline.ToString() + ")");
                    return;
                }

                BackgroundWorker localRegWorker = new BackgroundWorker();
                localRegWorker.DoWork += this.LocalRegWorker_DoWork;
                localRegWorker.RunWorkerCompleted += this.LocalRegWorker_RunWorkerCompleted;
                // No server call is made here; the license built from the key is stored as it is.
                localRegWorker.RunWorkerAsync(lic);
                #endregion 
            }
        }
        private void LocalRegWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completed event is raised on the UI thread, so Close can be called directly; it
            // is raised both after a successful insert and after DoWork throws.
            this.Close();
        }
        private void LocalRegWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread and builds a new DatabaseWrapper from the system database
            // configuration on each registration.
            IDOLicense lic = (IDOLicense)e.Argument;
            DatabaseWrapper wrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
            wrapper.InsertNewLicense(lic);
        }
    }
}
