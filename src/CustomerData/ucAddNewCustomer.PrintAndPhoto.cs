/*
 * Sends the current customer record to card production, loads a customer photo, and draws the
 * control's custom borders, shadows and hover icons. The print handler needs a saved record and a
 * chosen layout, which it reloads through systemDB by name. It copies the layout into a job
 * object, lets the pre-print dialog or a prompt change the sides and encoding, and checks the
 * layout, printer and encoder setup. Encoding data comes from the UniC10 web service or from
 * coding files, and a one-record selection then goes to mainApp.StartPrinterThread. Photo loading
 * and the save-panel handler share the isInEdit, btnSave and btnPrintData state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Numerics;
using System.Text;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Encoding;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;
using ID_Office_360.src.Printing;
using Svg;
using ID_Office_360.src.Colors;
using System.IO;
using System.Drawing.Imaging;
using ID_Office_360.Properties;

namespace ID_Office_360.src.CustomerData
{
    public partial class ucAddNewCustomer : System.Windows.Forms.UserControl
    {
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A currentID of 0 marks a record that has not been saved yet, so there is no ID to
            // put in the print selection.
            if (this.currentID == 0)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CustomerDataNotSaved));
                return;
            }
            IDO360_CardType selectedLayout = new IDO360_CardType();
            // Index 0 ends the method without a message, the same as no selection (-1).
            if (this.cbLayoutNames.SelectedIndex <= 0)
            {
                return;
            }
            // The layout is matched on its display name and then read again through GetCardtype by
            // its id. If no name matches, selectedLayout stays the default-constructed object, and
            // its default values flow into the copy below.
            using (List<IDO360_CardType>.Enumerator enumerator = this.layouts.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    IDO360_CardType current = enumerator.Current;
                    if (this.cbLayoutNames.SelectedItem.ToString().Equals(current.name))
                    {
                        selectedLayout = this.systemDB.GetCardtype(current.cardTypeId, false, 0, true);
                        break;
                    }
                }
            }
            // The print job always holds exactly one ID, the record shown in this control.
            List<int> selection = new List<int>
            {
                this.currentID
            };
            // Only the fields listed here are carried into the job object. The pre-print dialog
            // and the licence check then change printFront, printBack and code on this copy, not
            // on selectedLayout.
            IDO360_CardType cardTypeToSend = new IDO360_CardType();
            cardTypeToSend.cardTypeId = selectedLayout.cardTypeId;
            cardTypeToSend.code = selectedLayout.code;
            cardTypeToSend.printFront = selectedLayout.printFront;
            cardTypeToSend.printBack = selectedLayout.printBack;
            cardTypeToSend.prePrintDialog = selectedLayout.prePrintDialog;
            cardTypeToSend.autoNum = selectedLayout.autoNum;
            cardTypeToSend.autoNumCol = selectedLayout.autoNumCol;
            cardTypeToSend.numFrom = selectedLayout.numFrom;
            cardTypeToSend.numTo = selectedLayout.numTo;
            cardTypeToSend.catId = selectedLayout.catId;
            cardTypeToSend.codingFiles = selectedLayout.codingFiles;
            cardTypeToSend.name = selectedLayout.name;
            cardTypeToSend.uniC10CodingInfo = selectedLayout.uniC10CodingInfo;
            cardTypeToSend.versionNumber = selectedLayout.versionNumber;
            cardTypeToSend.layoutFront = selectedLayout.layoutFront;
            cardTypeToSend.layoutBack = selectedLayout.layoutBack;
            cardTypeToSend.cardIDColumn = selectedLayout.cardIDColumn;
            bool encodeOnly = false;
            // When the layout asks for the pre-print dialog, the user's choice of sides, encoding
            // and kiosk mode replaces the layout's values. Cancelling the dialog stops the job.
            if (cardTypeToSend.prePrintDialog)
            {
                frmPreprintDialog preprintDialog = new frmPreprintDialog(cardTypeToSend.printFront, cardTypeToSend.printBack, cardTypeToSend.code);
                if (preprintDialog.ShowDialog() == DialogResult.OK)
                {
                    cardTypeToSend.printFront = preprintDialog.printF;
                    cardTypeToSend.printBack = preprintDialog.printB;
                    cardTypeToSend.code = preprintDialog.code;
                    encodeOnly = preprintDialog.kioskMode;
                }
                else
                {
                    return;
                }
            }
            else if (!cardTypeToSend.printFront && !cardTypeToSend.printBack && cardTypeToSend.code && new HardwareConfig().GetHardwareSettings().printerType > 0 && MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EncodeOnly) + "?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // This prompt only appears when the layout prints neither side but encodes, and
                // printerType is above 0. Answering No leaves encodeOnly false.
                encodeOnly = true;
            }
            // These checks run after the dialog, so they test the sides the user actually chose. A
            // side that is switched off may have no layout.
            if (cardTypeToSend.printFront && string.IsNullOrEmpty(cardTypeToSend.layoutFront))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_NoLayout));
                return;
            }
            if (cardTypeToSend.printBack && string.IsNullOrEmpty(cardTypeToSend.layoutBack))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_NoLayout));
                return;
            }


            // A printer name is required even for encode-only jobs.
            if (string.IsNullOrEmpty(new HardwareConfig().GetHardwareSettings().printerName))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_NoPrinterSelected));
                return;
            }
            // Without an active UniC10 encoding licence, the else branch clears code, so the job
            // still prints but encodes nothing.
            if (LicenseWrapper.UniC10EncodingActive())
            {
                if (cardTypeToSend.code)
                {
                    if (frmMainApp.GetSysConfig().useUniC10Webservice)
                    {
                        if (!LicenseWrapper.UniC10EncodingActive())
                        {
                            return;
                        }
                        // Web-service mode needs the stored UniC10 settings, because the saved
                        // commission and batch name are read from them.
                        if (cardTypeToSend.uniC10CodingInfo == null)
                        {
                            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_NoCodingFile));
                            return;
                        }
                        // The saved commission ID is cast to uint to compare it with the
                        // commission IDs returned by the service.
                        uint selectedCommissionId = (uint)cardTypeToSend.uniC10CodingInfo.savedCommission;
                        uint selectedCommissionVer = 0u;
                        List<uint> codingVersIds = new List<uint>();
                        List<uint> codingCommIds = new List<uint>();
                        UniC10Wrapper webservice = new UniC10Wrapper();
                        if (!webservice.TestConnection())
                        {
                            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_UniC10Webservice));
                            return;
                        }
                        // Every returned commission adds its ID and version ID to the two parallel
                        // lists. selectedCommissionVer stays 0 unless one commission matches the
                        // saved ID.
                        foreach (UniC10Webservice.Commission commission in webservice.GetCommissions(cardTypeToSend.uniC10CodingInfo.savedCommission))
                        {
                            if (commission.commissionID == selectedCommissionId)
                            {
                                selectedCommissionVer = commission.commissionVersion.commissionVersionID;
                            }
                            codingVersIds.Add(commission.commissionVersion.commissionVersionID);
                            codingCommIds.Add(commission.commissionID);
                        }
                        // A result of 0 is treated as a failed batch check, and the job stops
                        // before the encoder is touched.
                        if (webservice.CheckCodingBatchId(selectedCommissionId, selectedCommissionVer, codingVersIds, cardTypeToSend.uniC10CodingInfo.batchName, codingCommIds) == 0)
                        {
                            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_UniC10Batch));
                            return;
                        }
                    }
                    else if (cardTypeToSend.codingFiles.Count == 0)
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_NoCodingFile));
                        return;
                    }
                    // The encoder name is read from the hardware settings and must be set before
                    // the encoder is connected.
                    if (string.IsNullOrEmpty(new HardwareConfig().GetHardwareSettings().encoderName))
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_NoEncoderSelected));
                        return;
                    }

                    // Any exception from this point on is shown with the encoder error prefix:
                    // from connecting, setting the language, reading a coding file or initialising
                    // encoding. The method then returns before the confirmation dialog.
                    try
                    {
                        ENCODER.Connect(new EncoderSettings
                        {
                            advanced = false,
                            encoderName = new HardwareConfig().GetHardwareSettings().encoderName,
                            encoderComPort = new HardwareConfig().GetHardwareSettings().encoderComport
                        }, false);
                        // Only the exact value "DE" selects German. Every other value, including
                        // lower-case "de", sets the encoder language to "en".
                        string lang = Properties.Settings.Default.ApplicationLanguage;
                        if (lang.Equals("DE"))
                        {
                            lang = "de";
                        }
                        else
                        {
                            lang = "en";
                        }
                        ENCODER.SetDllLanguage(lang);
                        CodingInformation codingInfos = new CodingInformation();
                        if (frmMainApp.GetSysConfig().useUniC10Webservice)
                        {
                            // The web-service commissions are checked again here because they, not
                            // the local files, become the coding data.
                            if (cardTypeToSend.uniC10CodingInfo.commissions == null || cardTypeToSend.uniC10CodingInfo.commissions.Count == 0)
                            {
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_NoCodingFile));
                                return;
                            }
                            codingInfos.codingFiles = cardTypeToSend.uniC10CodingInfo.commissions;
                        }

                        else
                        {
                            // Each coding file is read from codingSourceFolder joined with a
                            // backslash, so folder X and file Y give X\Y. A missing file throws
                            // and is caught below.
                            List<CodingFile>.Enumerator enumerator2 = cardTypeToSend.codingFiles.GetEnumerator();

                            CodingFile codingFile;
                            while (enumerator2.MoveNext())
                            {
                                codingFile = enumerator2.Current;
                                // The file is decoded as ISO-8859-1, and its full text is stored
                                // as the XML string of a fresh CodingSettings object.
                                string code = File.ReadAllText(frmMainApp.GetSysConfig().codingSourceFolder + "\\" + codingFile.fileName, System.Text.Encoding.GetEncoding("iso-8859-1"));
                                codingFile.codingSettings = new CodingSettings();
                                codingFile.codingSettings.xmlString = code;
                                codingInfos.codingFiles.Add(codingFile);
                            }
                        }
                        // These three values are passed by ref for PrepareEncodingInit to fill in.
                        // The control's window handle is passed along with the coding data.
                        string sessionID = "";
                        var unusedCards = new BigInteger();
                        bool keepReferencing = false;
                        ENCODER.PrepareEncodingInit(codingInfos, this.Handle, ref sessionID, ref unusedCards, ref keepReferencing);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Encoder) + ": " + ex.Message);
                        return;
                    }
                }
            }
            else
            {
                // Unlicensed encoding is dropped silently instead of stopping the job.
                cardTypeToSend.code = false;
            }
            // The confirmation text ends with the number of selected records, always 1 here. The
            // printer thread only starts after OK.
            if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_ProduceCards) + selection.Count.ToString(), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // The job object holds the dialog and licence changes, and encodeOnly comes from
                // kiosk mode or the encode-only prompt.
                this.mainApp.StartPrinterThread(selection, cardTypeToSend, encodeOnly);
            }
        }

        private void pnSave_VisibleChanged(object sender, EventArgs e)
        {
            // In settings mode the save panel does not drive the print button or the edit flag.
            if (this.mode == MODE.SETTINGS)
            {
                return;
            }
            // While saving is possible, the record counts as being edited and printing is blocked.
            // When save is disabled, both states flip back. Update repaints the control straight
            // away.
            if (this.btnSave.Enabled)
            {
                this.btnPrintData.Enabled = false;
                this.isInEdit = true;
                base.Update();
                return;
            }
            this.btnPrintData.Enabled = true;
            this.isInEdit = false;
            base.Update();
        }

        private void cbLayoutNames_Enter(object sender, EventArgs e)
        {
            this.SetBtnSaveActive(true);
        }

        private void ucAddNewCustomer_SizeChanged(object sender, EventArgs e)
        {
        }

        private void PaintShadow(object sender, PaintEventArgs e)
        {
            // The shape is a pill whose end caps are half circles with a diameter of height − 1.
            // For a 100×21 control, the width is 20, and the arcs sit in (0,0,20,20) and
            // (78,0,20,20).
            Control ownerControl = sender as Control;
            int width = ownerControl.Height - 1;
            Rectangle leftArc = new Rectangle(0, 0, width, width);
            Rectangle rightArc = new Rectangle(ownerControl.Width - width - 2, 0, width, width);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            // The left arc sweeps from 90° to 270° to form the left cap, and the right arc from
            // 270° to 90° forms the right cap. CloseFigure draws the lower straight edge back to
            // the start, while the straight edge between the two arcs is added automatically.
            path.AddArc(leftArc, 90f, 180f);
            path.AddArc(rightArc, 270f, 180f);
            path.CloseFigure();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The background is cleared to white first, so the light gray outline is drawn on a
            // clean surface on each paint.
            e.Graphics.Clear(Color.White);
            e.Graphics.DrawPath(new Pen(Color.LightGray), path);
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // Declining to save still goes on to a new entry, and the unsaved changes are dropped
            // by the re-initialisation below.
            if (this.InEdit() && MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.SaveCustomer(true);
            }
            bool isFreeVersion = false;
            // Unlicensed use is capped by isMaxCustomerReached. Licensed use with an Access
            // customer database is instead capped when the table already holds 2500 or more
            // entries.
            if (!LicenseWrapper.isLicenced(ref isFreeVersion))
            {
                if (LicenseWrapper.isMaxCustomerReached())
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_EntriesLimit));
                    return;
                }
            }
            else if (ConfigWrapper.GetConfigData(false).customerDBConfig.dbType == DB_TYPE.ACCESS)
            {
                int customerEntriesCount = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).customerDBConfig).GetCustomerEntriesCount(frmMainApp.GetSysConfig().customerTable);
                if (customerEntriesCount >= 2500)
                {
                    Cursor.Show();
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AccessLimit));
                    return;
                }
            }
            // The cursor is hidden only while InitUserControl(false) resets the form, then shown
            // again.
            Cursor.Hide();
            this.InitUserControl(false);
            Cursor.Show();
        }

        private void btnSave_EnabledChanged(object sender, EventArgs e)
        {
            // Whichever control raises this event gets a near-white background when disabled and
            // pure white when enabled.
            Control ctrl = sender as Control;
            if (!ctrl.Enabled)
            {
                ctrl.BackColor = Color.FromArgb(250, 250, 250);
            }
            else
            {
                ctrl.BackColor = Color.White;
            }
        }

        private void btnAddPhotoAlt_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Image Files (*.jpg;*.jpeg;*.png) | *.jpg;*.jpeg;*.png";

            // The dialog opens in the configured image folder, or in the user's Pictures folder
            // when none is set.
            string defaultInitial = frmMainApp.GetSysConfig().imageDir;
            if (string.IsNullOrEmpty(defaultInitial))
            {
                defaultInitial = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
            }
            openFileDialog.InitialDirectory = defaultInitial;
            // The main window stays blurred while the file dialog is open and is unblurred on both
            // the OK and the cancel path.
            mainApp.Blur();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Image imgDecoded = null;
                try
                {
                    // A file that cannot be opened or decoded shows its exception message and
                    // leaves the current picture and image state as they were.
                    imgDecoded = Image.FromFile(openFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                if (imgDecoded != null)
                {
                    this.pbCustomerPicture.Image = imgDecoded;

                    //encode image to string
                    using (MemoryStream m = new MemoryStream())
                    {
                        // Whatever the source format, the image is saved again as PNG.
                        // selectedImgString holds those PNG bytes as Base64, and currentImgBytes
                        // holds the same bytes as a separate array.
                        Image img = pbCustomerPicture.Image;
                        ImageFormat format = ImageFormat.Png;
                        img.Save(m, format);
                        string img_str = Convert.ToBase64String(m.ToArray());
                        selectedImgString = img_str;
                        currentImgBytes = new byte[m.ToArray().Length];
                        Array.Copy(m.ToArray(), currentImgBytes, m.ToArray().Length);
                    }

                    btnDeletePhoto.Enabled = true;
                    // A loaded photo replaces the placeholder, so deleting becomes possible. If
                    // save was not yet enabled, the record is switched into edit mode.
                    usingPlaceholderImage = false;
                    if (!btnSave.Enabled)
                    {
                        btnSave.Enabled = true;
                        isInEdit = true;
                    }
                }
                mainApp.Unblur();
                // The layout preview is redrawn after any confirmed file choice, even when loading
                // failed.
                DisplayLayoutPreview();
            }
            else
                mainApp.Unblur();
        }

        private void pnImageMain_Paint(object sender, PaintEventArgs e)
        {
            Color[] clrs = new Color[5];
            clrs[0] = Color.FromArgb(181, 181, 181);
            clrs[1] = Color.FromArgb(195, 195, 195);
            clrs[2] = Color.FromArgb(211, 211, 211);
            clrs[3] = Color.FromArgb(225, 225, 225);
            clrs[4] = Color.FromArgb(235, 235, 235);
            Pen p = new Pen(clrs[2], 1);
            using (p)
            {
                //shadow of picturewindow
                Point l = pnImageContainer.Location;
                l.Y = l.Y + pnImageContainer.Height;
                p.Color = clrs[2];
                // Each of the five passes moves the shadow one pixel down and right and uses the
                // next, lighter gray. For a 100×50 container at (10,10), pass 0 draws the bottom
                // line (12,60)–(110,60) and the right line (110,12)–(110,60). Pass 4 draws
                // (16,64)–(114,64) and (114,16)–(114,64).
                for (int i = 0; i < 5; i++)
                {
                    p.Color = clrs[i];
                    e.Graphics.DrawLine(p, l.X + i + 2, l.Y, l.X + pnImageContainer.Width + i, l.Y);
                    e.Graphics.DrawLine(p, l.X + i + pnImageContainer.Width, l.Y - pnImageContainer.Height + 2, l.X + pnImageContainer.Width + i, l.Y);
                    l.Y += 1;
                }
                GraphicsPath path = new GraphicsPath();
                // The white fill is bounded by a quarter arc of a 15-pixel circle at the
                // container's bottom-right corner and a 5-pixel line just below that corner. It
                // paints over the square tip where the bottom and right shadow lines overlap.
                path.AddArc(pnImageContainer.Width + pnImageContainer.Location.X, pnImageContainer.Height + pnImageContainer.Location.Y, 15, 15, 0, -90);
                //cut off the rest of the shadow
                path.AddLine(pnImageContainer.Location.X + pnImageContainer.Width, pnImageContainer.Location.Y + pnImageContainer.Height + 5, pnImageContainer.Location.X + pnImageContainer.Width + 5, pnImageContainer.Location.Y + pnImageContainer.Height + 5);
                e.Graphics.FillPath(Brushes.White, path);
            }
        }

        private void btnAddPhoto_MouseEnter(object sender, EventArgs e)
        {
            // Entering and hovering both redraw the icon from its SVG resource in the primary
            // color, and leaving redraws it in black. Each button keeps one pixel size in every
            // state: 30 for the photo buttons, 20 for back, save and print, 22 for add new.
            this.btnAddPhoto.Image = SVGImporter.GetBitmap(Resources.add_a_photo_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnAddPhoto_MouseHover(object sender, EventArgs e)
        {
            this.btnAddPhoto.Image = SVGImporter.GetBitmap(Resources.add_a_photo_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnAddPhoto_MouseLeave(object sender, EventArgs e)
        {
            this.btnAddPhoto.Image = SVGImporter.GetBitmap(Resources.add_a_photo_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 30, 0);
        }

        private void btnAddPhotoAlt_MouseEnter(object sender, EventArgs e)
        {
            this.btnAddPhotoAlt.Image = SVGImporter.GetBitmap(Resources.add_photo_alternate_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnAddPhotoAlt_MouseHover(object sender, EventArgs e)
        {
            this.btnAddPhotoAlt.Image = SVGImporter.GetBitmap(Resources.add_photo_alternate_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnAddPhotoAlt_MouseLeave(object sender, EventArgs e)
        {
            this.btnAddPhotoAlt.Image = SVGImporter.GetBitmap(Resources.add_photo_alternate_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 30, 0);
        }

        private void btnDeletePhoto_MouseEnter(object sender, EventArgs e)
        {
            this.btnDeletePhoto.Image = SVGImporter.GetBitmap(Resources.no_accounts_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnDeletePhoto_MouseHover(object sender, EventArgs e)
        {
            this.btnDeletePhoto.Image = SVGImporter.GetBitmap(Resources.no_accounts_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 30, 0);
        }

        private void btnDeletePhoto_MouseLeave(object sender, EventArgs e)
        {
            this.btnDeletePhoto.Image = SVGImporter.GetBitmap(Resources.no_accounts_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 30, 0);
        }

        private void btnGoBack_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnGoBack_MouseEnter(object sender, EventArgs e)
        {
            this.btnGoBack.Image = SVGImporter.GetBitmap(Resources.prevpage_icon, ColorCodes.Primary, 20, 0);
            // Text buttons also change their ForeColor, so the label matches the icon color.
            btnGoBack.ForeColor = ColorCodes.Primary;
        }

        private void btnGoBack_MouseHover(object sender, EventArgs e)
        {
            this.btnGoBack.Image = SVGImporter.GetBitmap(Resources.prevpage_icon, ColorCodes.Primary, 20, 0);
            btnGoBack.ForeColor = ColorCodes.Primary;
        }

        private void btnGoBack_MouseLeave(object sender, EventArgs e)
        {
            this.btnGoBack.Image = SVGImporter.GetBitmap(Resources.prevpage_icon, ColorCodes.Black, 20, 0);
            btnGoBack.ForeColor = ColorCodes.Black;
        }

        private void btnAddNew_MouseEnter(object sender, EventArgs e)
        {
            this.btnAddNew.Image = SVGImporter.GetBitmap(Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
            btnAddNew.ForeColor = ColorCodes.Primary;
        }

        private void btnAddNew_MouseHover(object sender, EventArgs e)
        {
            this.btnAddNew.Image = SVGImporter.GetBitmap(Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
            btnAddNew.ForeColor = ColorCodes.Primary;
        }

        private void btnAddNew_MouseLeave(object sender, EventArgs e)
        {
            this.btnAddNew.Image = SVGImporter.GetBitmap(Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            btnAddNew.ForeColor = ColorCodes.Black;
        }

        private void btnSave_MouseEnter(object sender, EventArgs e)
        {
            this.btnSave.Image = SVGImporter.GetBitmap(Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
            btnSave.ForeColor = ColorCodes.Primary;
        }

        private void btnSave_MouseHover(object sender, EventArgs e)
        {
            this.btnSave.Image = SVGImporter.GetBitmap(Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
            btnSave.ForeColor = ColorCodes.Primary;
        }

        private void btnSave_MouseLeave(object sender, EventArgs e)
        {
            this.btnSave.Image = SVGImporter.GetBitmap(Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnSave.ForeColor = ColorCodes.Black;
        }

        private void btnPrintData_MouseEnter(object sender, EventArgs e)
        {
            this.btnPrintData.Image = SVGImporter.GetBitmap(Resources.print_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
            btnPrintData.ForeColor = ColorCodes.Primary;
        }

        private void btnPrintData_MouseHover(object sender, EventArgs e)
        {
            this.btnPrintData.Image = SVGImporter.GetBitmap(Resources.print_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
            btnPrintData.ForeColor = ColorCodes.Primary;
        }

        private void btnPrintData_MouseLeave(object sender, EventArgs e)
        {
            this.btnPrintData.Image = SVGImporter.GetBitmap(Resources.print_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
            btnPrintData.ForeColor = ColorCodes.Black;
        }

        private void pnOutlineBorder_Paint(object sender, PaintEventArgs e)
        {
            Control ownerControl = sender as Control;
            // Each corner is a quarter of a 10-pixel circle. On a 200×100 panel, the arcs sit at
            // (0,0), (190,0), (190,90) and (0,90), and each arc is joined to the last by a
            // straight line.
            int width = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, width, width, 180, 90);
            path.AddArc(ownerControl.Width - width, 0, width, width, 270, 90);
            path.AddArc(ownerControl.Width - width, ownerControl.Height - width, width, width, 0, 90);
            path.AddArc(0, ownerControl.Height - width, width, width, 90, 90);
            // The final line closes the left edge, from the start of the bottom-left arc up to y =
            // 5 where the first arc begins.
            path.AddLine(0, ownerControl.Height - width, 0, width / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray), path);
            path = new GraphicsPath();
            // A second path fills the bottom-right corner region in the darkest shadow gray, so
            // the outline blends into the shadow drawn by the parent panel.
            path.AddArc(ownerControl.Width - width, ownerControl.Height - width, width, width, 0, 90);
            path.AddLine(ownerControl.Width - width, ownerControl.Height, ownerControl.Width, ownerControl.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), path);
        }

        private void pnBorder_Paint(object sender, PaintEventArgs e)
        {
            Color[] clrs = new Color[5];
            clrs[0] = Color.FromArgb(181, 181, 181);
            clrs[1] = Color.FromArgb(195, 195, 195);
            clrs[2] = Color.FromArgb(211, 211, 211);
            clrs[3] = Color.FromArgb(225, 225, 225);
            clrs[4] = Color.FromArgb(235, 235, 235);
            Pen p = new Pen(clrs[2], 1);
            using (p)
            {
                // The same five-step shadow and corner fill as for the image panel are drawn for
                // every child control, using each child's position in the sender's coordinates.
                foreach (Control ctrl in (sender as Control).Controls)
                {
                    //shadow of picturewindow
                    Point l = ctrl.Location;
                    l.Y = l.Y + ctrl.Height;
                    for (int i = 0; i < 5; i++)
                    {
                        p.Color = clrs[i];
                        e.Graphics.DrawLine(p, l.X + i + 2, l.Y, l.X + ctrl.Width + i, l.Y);
                        e.Graphics.DrawLine(p, l.X + ctrl.Width + i, l.Y - ctrl.Height + 2, l.X + ctrl.Width + i, l.Y);
                        l.Y += 1;
                    }
                    GraphicsPath path = new GraphicsPath();
                    path.AddArc(ctrl.Width + ctrl.Location.X, ctrl.Height + ctrl.Location.Y, 15, 15, 0, -90);
                    //cut off the rest of the shadow
                    path.AddLine(ctrl.Location.X + ctrl.Width, ctrl.Location.Y + ctrl.Height + 5, ctrl.Location.X + ctrl.Width + 5, ctrl.Location.Y + ctrl.Height + 5);
                    e.Graphics.FillPath(Brushes.White, path);
                }
            }
        }

        private void pnImageContainer_Paint(object sender, PaintEventArgs e)
        {
            // This combines both techniques: it draws its own rounded outline and dark corner,
            // then the stepped shadow of pnPicFrame, whose location is in this panel's
            // coordinates.
            Control ownerControl = sender as Control;
            int width = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, width, width, 180, 90);
            path.AddArc(ownerControl.Width - width, 0, width, width, 270, 90);
            path.AddArc(ownerControl.Width - width, ownerControl.Height - width, width, width, 0, 90);
            path.AddArc(0, ownerControl.Height - width, width, width, 90, 90);
            path.AddLine(0, ownerControl.Height - width, 0, width / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray), path);
            path = new GraphicsPath();
            path.AddArc(ownerControl.Width - width, ownerControl.Height - width, width, width, 0, 90);
            path.AddLine(ownerControl.Width - width, ownerControl.Height, ownerControl.Width, ownerControl.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), path);

            Color[] clrs = new Color[5];
            clrs[0] = Color.FromArgb(181, 181, 181);
            clrs[1] = Color.FromArgb(195, 195, 195);
            clrs[2] = Color.FromArgb(211, 211, 211);
            clrs[3] = Color.FromArgb(225, 225, 225);
            clrs[4] = Color.FromArgb(235, 235, 235);

            Pen p = new Pen(clrs[2], 1);
            using (p)
            {
                //shadow of picturewindow
                Point l = pnPicFrame.Location;
                l.Y = l.Y + pnPicFrame.Height;
                // The passes work as in the image-panel shadow. l.Y grows by one per pass, so the
                // right-edge line starts i + 2 pixels below the frame's top.
                for (int i = 0; i < 5; i++)
                {
                    p.Color = clrs[i];
                    e.Graphics.DrawLine(p, l.X + i + 2, l.Y, l.X + pnPicFrame.Width + i, l.Y);
                    e.Graphics.DrawLine(p, l.X + pnPicFrame.Width + i, l.Y - pnPicFrame.Height + 2, l.X + pnPicFrame.Width + i, l.Y);
                    l.Y += 1;
                }
                path = new GraphicsPath();
                path.AddArc(pnPicFrame.Width + pnPicFrame.Location.X, pnPicFrame.Height + pnPicFrame.Location.Y, 15, 15, 0, -90);
                //cut off the rest of the shadow
                path.AddLine(pnPicFrame.Location.X + pnPicFrame.Width, pnPicFrame.Location.Y + pnPicFrame.Height + 5, pnPicFrame.Location.X + pnPicFrame.Width + 5, pnPicFrame.Location.Y + pnPicFrame.Height + 5);
                e.Graphics.FillPath(Brushes.White, path);
            }
        }
    }
}
