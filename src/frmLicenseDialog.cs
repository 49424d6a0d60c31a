/*
 * Shows the license held in LicenseWrapper.foundLicense in a fixed-size dialog. Labeled fields
 * hold the MAC address, commission, serial number and validity dates, and a read-only grid holds
 * the license type and some of its options. On load, every control is filled from localized
 * strings and that static license, and the delete button is shown only when the current user's
 * role has changeSettings. Deleting runs a BackgroundWorker that removes the license from the
 * system database and then tries to clear it online, after which the dialog closes with
 * DialogResult.OK. Both panels share one paint handler that draws a rounded light-gray border.
 */
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;
using LicenseLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ID_Office_360
{
    public partial class frmLicenseDialog : Form
    {
        public frmLicenseDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Works when no license was found: text fields get empty strings and the grid gets a
        /// single "- - -" row.
        /// </summary>
        private void frmLicenseDialog_Load(object sender, EventArgs e)
        {
            // Replaces the icon loaded from resources by InitializeComponent with the brand's
            // icon.
            this.Icon = frmMainApp.softwareBrand.GetIcon();

            btnDelReg.Visible = frmMainApp.GetCurrentUser().userRole.changeSettings;

            btnDelReg.Text = LocaleWrapper.GetMsg(localeComponent.Txt_DeleteReg);
            this.Text = LocaleWrapper.GetMsg(localeComponent.Txt_License);

            tbCommission.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseCommission));
            tbSNR.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_License));
            tbMAC.SetHint("MAC Addr");
            lbInfo.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_LicenseInfo));

            // The MAC address comes from the hardware, so it is shown even when no license exists.
            tbMAC.SetText(HardwareAnalyzer.RetrieveMACAddress());
            tbCommission.SetText(LicenseWrapper.foundLicense == null ? "" : LicenseWrapper.foundLicense.commissionName);
            tbSNR.SetText(LicenseWrapper.foundLicense == null ? "" : LicenseWrapper.foundLicense.serialNumber);

            tbValidFrom.SetHint(LocaleWrapper.GetMsg(localeComponent.ValidFrom));
            tbValidTo.SetHint(LocaleWrapper.GetMsg(localeComponent.ValidTo));

            // Either a missing license or a missing date leaves the field empty.
            tbValidFrom.SetText(LicenseWrapper.foundLicense == null ? "" 
                : (LicenseWrapper.foundLicense.validFrom == null ? "" : LicenseWrapper.foundLicense.validFrom.ToString()));
            tbValidTo.SetText(LicenseWrapper.foundLicense == null ? "" 
                : (LicenseWrapper.foundLicense.validTo == null ? "" : LicenseWrapper.foundLicense.validTo.ToString()));

            // This row is always added and fills only the first column, so row 0 always exists,
            // which the deselect at the end of this method depends on.
            dataGridView1.Rows.Add(new object[]
            {  LicenseWrapper.foundLicense == null ? "- - -" : LicenseWrapper.foundLicense.type.ToString() });

            if (LicenseWrapper.foundLicense != null)
            {
                string txt = "";
                foreach (LicenseOption lOption in LicenseWrapper.foundLicense.options)
                {
                    // Only the listed options add grid rows. Any other option, including
                    // ImgRecognition, ID_Wallet and ID_Portal, gets no row because the switch has
                    // no default.
                    switch (lOption.option)
                    {
                        case IDOS_Option.UniC10_Webservice:
                        case IDOS_Option.UniC10_Plugin:
                        case IDOS_Option.DBService:
                            txt += "\r\n" + GetTranslatedOption(lOption.option) + ": " + (lOption.isActive ? LocaleWrapper.GetMsg(localeComponent.Status_Active) : LocaleWrapper.GetMsg(localeComponent.Status_Blocked));
                            dataGridView1.Rows.Add(new object[]
                            { GetTranslatedOption(lOption.option), lOption.isActive ? LocaleWrapper.GetMsg(localeComponent.Status_Active) : LocaleWrapper.GetMsg(localeComponent.Status_Blocked)});
                            break;
                        case IDOS_Option.PictureRequests:
                            txt += "\r\n" + GetTranslatedOption(lOption.option) + ": " + (lOption.isActive ? LocaleWrapper.GetMsg(localeComponent.Status_Active) : LocaleWrapper.GetMsg(localeComponent.Status_Blocked));

                            // Total credits are the sum over onlinePictureCredits, and the
                            // remaining count comes from LicenseWrapper. For example, credit
                            // entries of 100 and 50 with 30 remaining give "Credits: 30 (150
                            // total)". If an exception is thrown, both counters keep whatever they
                            // had reached, and the row is still added.
                            int overAllCredits = 0;
                            int remainCredits = 0;
                            try
                            {
                                if (LicenseWrapper.foundLicense != null)
                                {
                                    foreach (PictureCredit picC in LicenseWrapper.foundLicense.onlinePictureCredits)
                                        overAllCredits += picC.credits;
                                    remainCredits = LicenseWrapper.GetRemainingCredits(IDOS_Option.PictureRequests);
                                }
                                
                            }
                            catch(Exception exc)
                            {

                            }
                            dataGridView1.Rows.Add(new object[]
                            { GetTranslatedOption(lOption.option), lOption.isActive ? LocaleWrapper.GetMsg(localeComponent.Status_Active) : LocaleWrapper.GetMsg(localeComponent.Status_Blocked) ,
                            string.Format("Credits: {0} ({1} total)", remainCredits, overAllCredits)});
                            break;
                        case IDOS_Option.AutoImport:
                        case IDOS_Option.AutoExport:
                            txt += "\r\n" + GetTranslatedOption(lOption.option) + ": " + (lOption.isActive ? LocaleWrapper.GetMsg(localeComponent.Status_Active) : LocaleWrapper.GetMsg(localeComponent.Status_Blocked));
                            dataGridView1.Rows.Add(new object[]
                            { GetTranslatedOption(lOption.option), lOption.isActive ? LocaleWrapper.GetMsg(localeComponent.Status_Active) : LocaleWrapper.GetMsg(localeComponent.Status_Blocked) });
                            break;

                    }
                }

                // Columns are sized to their contents only when a license exists; otherwise the
                // designer widths stay.
                dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            }
            // Clears the default selection of the first row so no row appears highlighted in the
            // disabled grid.
            dataGridView1.Rows[0].Selected = false;
        }

        /// <summary>
        /// Gives German text when ApplicationLanguage is exactly "DE" and English otherwise.
        /// Several options have the same text in both languages, and any option not listed falls
        /// back to its enum name from ToString.
        /// </summary>
        private string GetTranslatedOption(IDOS_Option option)
        {
            string text = option.ToString();

            switch (option)
            {
                case IDOS_Option.UniC10_Webservice:
                    if (Properties.Settings.Default.ApplicationLanguage == "DE")
                        text = "UniC10 Webservice";
                    else
                        text = "UniC10 Webservice";
                    break;
                case IDOS_Option.UniC10_Plugin:
                    if (Properties.Settings.Default.ApplicationLanguage == "DE")
                        text = "UniC10 Plugin";
                    else
                        text = "UniC10 Plugin";
                    break;
                case IDOS_Option.DBService:
                    if (Properties.Settings.Default.ApplicationLanguage == "DE")
                        text = "DB Service";
                    else
                        text = "DB Service";
                    break;
                case IDOS_Option.PictureRequests:
                    if (Properties.Settings.Default.ApplicationLanguage == "DE")
                        text = "Bildaufnahme (online)";
                    else
                        text = "Image Request (online)";
                    break;
                case IDOS_Option.ImgRecognition:
                    if (Properties.Settings.Default.ApplicationLanguage == "DE")
                        text = "Hintergrund freischneiden (online)";
                    else
                        text = "Remove Background (online)";
                    break;
                case IDOS_Option.ID_Wallet:
                    if (Properties.Settings.Default.ApplicationLanguage == "DE")
                        text = "Wallet (online)";
                    else
                        text = "Wallet(online)";
                    break;
                case IDOS_Option.ID_Portal:
                    if (Properties.Settings.Default.ApplicationLanguage == "DE")
                        text = "ID.Service Produktion (online)";
                    else
                        text = "ID.Service produktion (online)";
                    break;
                case IDOS_Option.AutoImport:
                    if (Properties.Settings.Default.ApplicationLanguage == "DE")
                        text = "Auto-Import (DB Service)";
                    else
                        text = "Auto-Import (DB Service)";
                    break; case IDOS_Option.AutoExport:
                    if (Properties.Settings.Default.ApplicationLanguage == "DE")
                        text = "Auto-Export (DB Service)";
                    else
                        text = "Auto-Export (DB Service)";
                    break;
            }
            return text;
        }
        
        /// <summary>
        /// Without a loaded license the click does nothing and the dialog stays open.
        /// </summary>
        private void btnDeleteReg_Click(object sender, EventArgs e)
        {
            if (LicenseWrapper.foundLicense != null)
            {
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += Bw_DoWork;
                bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, also when DoWork threw, because e.Error is not
        /// checked. The dialog therefore always closes with OK once a delete has started.
        /// </summary>
        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Runs on a worker thread. The serial number is read before the database delete, so the
        /// online lookup can still use it. The local delete is outside the try, so an exception
        /// there skips the online step; failures in the online lookup or clear are swallowed. A
        /// returned license with id 0 is treated as not registered online.
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string serialNr = LicenseWrapper.foundLicense.serialNumber;
            IDO360_DBConfig confD = ConfigWrapper.GetConfigData(false);
            DatabaseWrapper dbW = new DatabaseWrapper(confD.systemDBConfig);
            dbW.DeleteLicense();
            try
            {
                IDOLicense license = LicenseWrapper.GetLicenseOnline(serialNr);
                if (license != null && license.id != 0)
                    LicenseWrapper.ClearLicenseOnline(license);
            }
            catch (Exception exc)
            {

            }
        }

        /// <summary>
        /// Shared by panel1 and panel2, so sender gives the size of whichever panel is being
        /// painted.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;

            // Used as the width and height of each arc's bounding box, so each corner is a quarter
            // circle of diameter 10.
            int roundRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath path = new GraphicsPath();

            // GraphicsPath links each arc to the previous one with a straight line, which draws
            // the top, right and bottom edges. The final AddLine draws the left edge from Height -
            // 10 up to 5. The -2 offsets keep the right and bottom arcs inside the client area:
            // for panel1 (413x151), the right arcs start at x = 401 and the bottom arcs at y =
            // 139.
            path.AddArc(0, 0, roundRadius, roundRadius, 180, 90);
            path.AddArc(c.Width - roundRadius-2, 0, roundRadius, roundRadius, 270, 90);
            path.AddArc(c.Width - roundRadius-2, c.Height - roundRadius-2, roundRadius, roundRadius, 0, 90);
            path.AddArc(0, c.Height - roundRadius-2, roundRadius, roundRadius, 90, 90);
            path.AddLine(0, c.Height - roundRadius, 0, roundRadius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
        }
    }
}
