/*
 * Saves the customer shown in this control to the database, creating a new record or updating the
 * selected one depending on mode. SaveCustomer collects the field values, turns the photo and
 * signature into image strings and reads the selected card type. It then fills a CCustomerData
 * object, assigns or checks the card ID, and writes the customer table, the system data and a
 * protocol entry. GetCardId and HasCardIdNumber find the card ID field by searching the card data
 * panel first and the priority field panel second. Other members handle picture capture, the
 * picture frame size, grayscale conversion and an image-processing settings XML.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ID_Office_360.src;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.ImgProc;
using ID_Office_360.src.Language;
using ID_Office_360.src.LayoutEditor;
using ID_Office_360.src.Logging;

namespace ID_Office_360.src.CustomerData
{    
    public partial class ucAddNewCustomer : UserControl
    {
        #region "Methodes"

        /// <summary>
        /// Factory Method - Speichert Kundendaten in DB
        /// </summary>
        public void SaveCustomer(bool toEditWhenCreate=true)
        {
            // The cursor stays hidden for the whole save. Every early return inside the switch
            // shows it again before leaving, and the successful path shows it at the end.
            Cursor.Hide();
            // Called before any of the loops over savedCustomerData below.
            SaveCustomerColValues();

            //DataSaving
            SystemDBData picData = new SystemDBData();
            // Foto muss vorhanden sein
            if(!usingPlaceholderImage)            
            {
                // If savedCustomerData has no sys_picture entry, dataName stays empty and
                // GetImageString gets an empty name.
                string dataName = "";
                // Image mit ImgString/Dateinamen aus den restlichen Daten holen
                foreach(var dataItem in this.savedCustomerData)
                {
                    if (dataItem is SystemDBData)
                    {
                        // Only the first entry tagged sys_picture counts, because the loop breaks
                        // as soon as it finds one.
                        if (((SystemDBData)dataItem).column.systemField == ESystemField.sys_picture)
                        {
                            dataName = ((SystemDBData)dataItem).displayValue; 
                            break;
                        }
                    }                    
                }
                // The displayed image is cloned and cast to Bitmap, so the conversion works on a
                // copy and not on the picture box's own image.
                picData.displayValue = ImgProcWrapper.GetImageString((Bitmap)pbCustomerPicture.Image.Clone(), dataName);
            }
            else
            {
                // While the placeholder is shown, an empty picture string is stored instead of a
                // converted placeholder.
                picData.displayValue = "";
            }

            // Sign muss vorhanden sein
            SystemDBData signData = new SystemDBData();
            // The signature needs no file name, so an empty name is passed. With no signature
            // image, an empty string is stored.
            if (pbSignature.Image != null)
                signData.displayValue = ImgProcWrapper.GetImageString((Bitmap)pbSignature.Image.Clone(), ""); // Es wird nur der ImageString gebraucht
            else
                signData.displayValue = "";

            // Dropdown synchronisieren
            int cardtypeId = GetSelectedLayoutId();            
            // cardType can be null. In that case the stored name is empty and the type-based
            // auto-numbering below is skipped.
            IDO360_CardType cardType = GetSelectedLayout();
            string cardtypeName = cardType != null ? cardType.name : "";

            // Data Saving and DB Operation                        
            switch (mode)
            {
                // CREATE builds a new record, sets the card number and writes it. On success the
                // control switches to EDIT for that record.
                case MODE.CREATE:
                    try
                    {                        
                        // The new data object is built from sysConfig. MatchSystemColumnConfigs
                        // then aligns its system data list, passed by ref, with columnConfigs.
                        CCustomerData cdata = systemDB.InitCustomerDataObject(sysConfig);                                                                        
                        DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs,ref cdata.systemDataList);

                        // Only CustomerDBData entries go into customerDataList. System values such
                        // as email and card ID reach cdata through the DatabaseWrapper setters.
                        cdata.customerDataList = new List<CustomerDBData>();
                        foreach (var data in savedCustomerData)
                        {
                            if(data is CustomerDBData)
                                cdata.customerDataList.Add(((CustomerDBData)data));

                            // Email Lookup - Wenn Email mitgegeben wird, zuordnen
                            if (data is SystemDBData && ((SystemDBData)data).column.systemField == ESystemField.sys_emailAddr)
                                DatabaseWrapper.SetMail(((SystemDBData)data).displayValue, ref cdata);

                            // An empty card ID stays 0. Text that is not an integer or is out of
                            // Int32 range throws, and the save stops before anything is written.
                            // For example, "" gives 0, "42" gives 42, and "4a2" shows the
                            // exception message and returns.
                            if(data is SystemDBData && ((SystemDBData)data).column.systemField ==  ESystemField.sys_cardId)
                            {
                                int cardId = 0;
                                try {
                                    if (!string.IsNullOrEmpty(((SystemDBData)data).displayValue))
                                        cardId = Int32.Parse(((SystemDBData)data).displayValue); 
                                }
                                catch(Exception ex)
                                {
                                    Cursor.Show();
                                    MessageBox.Show(ex.Message);
                                    return;
                                }

                                DatabaseWrapper.SetCardId(cardId,ref cdata);
                            }
                        }

                        // Creation user and local time, picture, signature and card type are
                        // applied after the field loop. When autoNumTrigger is not INSERT, the
                        // whole block that follows is skipped, so no card number is assigned or
                        // checked on create.
                        DatabaseWrapper.SetCreated(frmMainApp.GetCurrentUser(), DateTime.Now, ref cdata);
                        DatabaseWrapper.SetPicture(picData.displayValue, ref cdata);
                        DatabaseWrapper.SetSignature(signData.displayValue, ref cdata);
                        DatabaseWrapper.SetCardtype(cardtypeId, ref cdata, cardtypeName);

                        // AutoNumFrom
                        if (sysConfig.autoNumTrigger == AutoNumTrigger.INSERT)
                        {
                            // Wenn AutoNum auf Typ-Basis aktiv ist und Nr nicht vorhanden, Nummer vergeben
                            if ((cardType != null && cardType.autoNum))
                            {
                                // Check für KartenID
                                if (!HasCardIdNumber())
                                {
                                    // Ausgabe Systemspalten - Kartennummer ist so eine Art PK
                                    SystemDBData cardIdData = new SystemDBData();
                                    cardIdData.column = new SystemField();
                                    cardIdData.column.systemField = ESystemField.sys_cardId;

                                    // Type-based numbering uses the highest card number of this
                                    // card type. 0 starts at numFrom, a value below numTo gets the
                                    // next number, and anything else fails. Example with numFrom
                                    // 1000 and numTo 1999: max 0 gives 1000, max 1500 gives 1501,
                                    // max 1998 gives 1999, and max 1999 shows the info message.
                                    int nextNum = systemDB.GetMaxCardnumber(cardtypeId);
                                    if (nextNum == 0)
                                        DatabaseWrapper.SetCardId(cardType.numFrom,ref cdata);
                                    else if (nextNum < cardType.numTo)
                                        DatabaseWrapper.SetCardId(nextNum + 1,ref cdata);
                                    else
                                    {
                                        Cursor.Show();
                                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed));
                                        // After the info message the save goes on without an
                                        // assigned number, so the cursor is hidden again.
                                        Cursor.Hide();
                                    }
                                }
                                else
                                {
                                    // CardId Range Check zwischen AutoNumFrom und AutoNumTo
                                    if (!CardIdInRange(Int32.Parse(GetCardId()), cardtypeId))
                                    {
                                        // An entered card ID must pass the range check for its
                                        // card type and, when duplicates are off, must not already
                                        // exist. No key column or key value is passed here because
                                        // the new record has no primary key yet.
                                        Cursor.Show();
                                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange));
                                        return;
                                    }
                                    // Wenn erlaubt - Check auf Doppelte Karten - wenn nicht erlaubt hier raus
                                    if (!sysConfig.allowDuplicates && systemDB.CardIdExists(GetCardId(), DB_Tables.IDO360_CustomerTableReference.ToString(), RequiredCustomerFields.cardId.ToString(), "", ""))
                                    {
                                        Cursor.Show();
                                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.DuplicateCardId)); 
                                        return;
                                    }
                                }
                            }
                            // Wenn AutoNum auf Global-Basis aktiv ist und Nr nicht vorhanden, Nummer vergeben
                            else if (!HasCardIdNumber())
                            {
                                // This branch runs only when no card ID was entered and the card
                                // type does not auto-number. The next number comes from the
                                // highest ID across all auto-numbering layouts, within
                                // sysConfig.autoNumFrom and autoNumTo, following the same 0, +1 or
                                // fail rule as above. With globalAutoNum off, nothing is assigned.
                                if (sysConfig.globalAutoNum)
                                {
                                    // Alle CardTypes raussuchen die auf AutoNum gesetzt sind
                                    List<IDO360_CardType> autoNumedLayoutList = new List<IDO360_CardType>();
                                    foreach (IDO360_CardType layout in layouts)
                                    {
                                        if (layout.autoNum)
                                            autoNumedLayoutList.Add(layout);
                                    }

                                    int nextNum = systemDB.GetMaxGlobalCardId(autoNumedLayoutList);
                                    if (nextNum == 0)
                                        DatabaseWrapper.SetCardId(sysConfig.autoNumFrom,ref cdata);
                                    else if (nextNum < sysConfig.autoNumTo)
                                        DatabaseWrapper.SetCardId(nextNum + 1,ref cdata);
                                    else
                                    {
                                        Cursor.Show();
                                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed));
                                        Cursor.Hide();
                                    }
                                }
                            }
                            else
                            {
                                // CardId Range Check zwischen AutoNumFrom und AutoNumTo
                                if (sysConfig.globalAutoNum && !CardIdInRange(Convert.ToInt32(GetCardId()), cardtypeId))
                                {
                                    // A manually entered card ID for a card type without
                                    // auto-numbering is range-checked only when globalAutoNum is
                                    // on. The duplicate check follows whenever duplicates are not
                                    // allowed.
                                    Cursor.Show();
                                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange));
                                    return;
                                }



                                // Wenn erlaubt - Check auf Doppelte Karten - wenn nicht erlaubt hier raus                            
                                if (!sysConfig.allowDuplicates)
                                {
                                    if (systemDB.CardIdExists(GetCardId(), DB_Tables.IDO360_CustomerTableReference.ToString(), RequiredCustomerFields.cardId.ToString(), "", ""))
                                    {
                                        Cursor.Show();
                                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.DuplicateCardId));                                        
                                        return;
                                    }
                                }                                
                            }
                        }

                        // The customer values are mapped into the system data before the customer
                        // row is created.
                        DatabaseWrapper.MapCustomerToSystemAtUpdate(ref cdata);
                        // cdata is passed by ref. Afterwards a primaryKeyValue of 0 is treated as
                        // a failed write, so no system data is inserted and the save stops with an
                        // error.
                        customerDB.CreateNewCustomerEntry(ref cdata);

                        // Schutz gegen fehlende Permissions, ohne die keine Daten in die DB kommen
                        if (cdata.primaryKeyValue != 0)
                            systemDB.InsertCustomerSystemData(cdata, true);
                        else
                        {
                            Cursor.Show();
                            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_SavingData));
                            return;
                        }

                        // Add Protocol Entry
                        ProtocolWrapper.CreateProtocolEntry(UserAction.CREATE, ProtocolDesc.None, "", 1, cdata.cardtype, cdata);
                        // The list holds only the new key. It becomes customerIDList and the
                        // record is reloaded through ShowCustomerData.
                        List<int> ids = new List<int>();
                        ids.Add(cdata.primaryKeyValue);
                        if (ids.Count > 0)
                        {
                            this.customerIDList = ids;
                            // Switching to EDIT means a later save of the same form updates this
                            // record instead of creating another one.
                            mode = MODE.EDIT;
                            ShowCustomerData(ids[0]);
                            // currentID is set to the new key, which IsCurrentPage later compares
                            // with the selected dataset's key.
                            currentID = cdata.primaryKeyValue;
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception in the create path shows a save error and writes the
                        // message to the error log. The save button is re-enabled for a retry, and
                        // the return skips the final disabling of the button.
                        Cursor.Show();
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_SavingData));
                        ErrorLog.CreateEntry("Datensatz speichern", e.Message);
                        SetBtnSaveActive(true);
                        return;
                    }
                    break;
                // EDIT starts from currentSelectedDataset, applies the field values and checks the
                // card ID. It then updates the customer table, unless it is read-only, and writes
                // the system data.
                case MODE.EDIT:
                    try
                    {                                                
                        //Save Customer Data
                        CCustomerData cdata = currentSelectedDataset;

                        // customerDataList is rebuilt, but only filled when the customer table is
                        // not read-only. In read-only mode it stays empty and the customer update
                        // below is skipped.
                        cdata.customerDataList = new List<CustomerDBData>();

                        // Übernehme die Daten aus den Customer Kontroll-Elementen 
                        foreach (var data in savedCustomerData)
                        {
                            if (!sysConfig.customerTableReadOnly && data is CustomerDBData)
                                cdata.customerDataList.Add(((CustomerDBData)data));

                            // Email Lookup - Wenn Email mitgegeben wird, zuordnen
                            if (data is SystemDBData && ((SystemDBData)data).column.systemField == ESystemField.sys_emailAddr)
                                DatabaseWrapper.SetMail(((SystemDBData)data).displayValue, ref cdata);

                            // Same parsing rule as on create: empty gives 0, and non-numeric or
                            // overflowing text stops the save with the exception message.
                            if (data is SystemDBData && ((SystemDBData)data).column.systemField == ESystemField.sys_cardId)
                            {
                                int cardId = 0;
                                try
                                {
                                    if (!string.IsNullOrEmpty(((SystemDBData)data).displayValue))
                                        cardId = Int32.Parse(((SystemDBData)data).displayValue);
                                }
                                catch (Exception ex)
                                {
                                    Cursor.Show();
                                    MessageBox.Show(ex.Message);
                                    return;
                                }

                                DatabaseWrapper.SetCardId(cardId, ref cdata);
                            }
                        }

                        // Update Database

                        DatabaseWrapper.SetPicture(picData.displayValue, ref cdata);
                        // Picture, signature and card type are always rewritten from the current
                        // UI state, including empty strings when no image is present.
                        DatabaseWrapper.SetSignature(signData.displayValue, ref cdata);
                        DatabaseWrapper.SetCardtype(cardtypeId, ref cdata, cardtypeName);

                        // Wenn die KArte nummernvergäbe ist dann Duplikate und RnageCheck                            
                        if (HasCardIdNumber())
                        {
                            // Wenn erlaubt - Check auf Doppelte Karten - wenn nicht erlaubt hier raus        
                            if(!frmMainApp.GetSysConfig().allowDuplicates)
                            {
                                // Unlike create, the key column and this record's own primary key
                                // are passed along. allowDuplicates is read through
                                // frmMainApp.GetSysConfig() here, not from sysConfig.
                                if (systemDB.CardIdExists(GetCardId(), DB_Tables.IDO360_CustomerTableReference.ToString(), RequiredCustomerFields.cardId.ToString(), CustomerTableReference.customerID.ToString(), cdata.primaryKeyValue.ToString()))
                                {
                                    Cursor.Show();
                                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.DuplicateCardId));
                                    return;
                                }
                            }

                            // In EDIT the range check comes after the duplicate check, and it runs
                            // only when a card ID is entered.
                            if (!(this.CardIdInRange(Convert.ToInt32(GetCardId()), cardtypeId)))
                            {
                                Cursor.Show();
                                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange));
                                return;
                            }
                        }

                        // Mapping comes first, then the customer update, then the system data
                        // write. The flag passed to InsertCustomerSystemData is false here and
                        // true on create.
                        DatabaseWrapper.MapCustomerToSystemAtUpdate(ref cdata);
                        if (!sysConfig.customerTableReadOnly)                       
                            customerDB.UpdateCustomerEntry(cdata);
                        systemDB.InsertCustomerSystemData(cdata, false);
                        // Add Protocol Entry
                        ProtocolWrapper.CreateProtocolEntry(UserAction.EDIT, ProtocolDesc.None, "", 1, cdata.cardtype, cdata);
                        // The record is reloaded from its primary key so the control shows the
                        // values as stored.
                        mode = MODE.EDIT;

                        ShowCustomerData(cdata.primaryKeyValue);
                    }
                    catch (Exception e)
                    {
                        // Same handling as the create catch: error message, log entry, save button
                        // re-enabled, and the final steps skipped.
                        Cursor.Show();
                        MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_SavingData));
                        ErrorLog.CreateEntry("Datensatz speichern", e.Message);
                        SetBtnSaveActive(true);
                        return;
                    }

                    break;
            }

            // Speichern-Button deaktivieren
            SetBtnSaveActive(false);
            // Reached only when no early return happened, including when mode is neither CREATE
            // nor EDIT. Focus moves to the card type control and Update processes pending repaints
            // before the cursor returns.
            lbCArdtype.Focus();
            this.Update();
            Cursor.Show();
        }

        /// <summary>
        /// Returns the text of the first control tagged with the sys_cardId SystemField.
        /// flowCarddata is searched before flowPrioFields. A matching control that is neither
        /// ucCombobox nor ucTextbox gives "", and so does having no matching control.
        /// </summary>
        private string GetCardId()
        {
            string cardId = "";
            foreach(var control in flowCarddata.Controls)
            {
                if(((Control)control).Tag is SystemField)
                {
                    SystemField sysField = (SystemField)((Control)control).Tag;
                    string value = "";
                    if(sysField.systemField == ESystemField.sys_cardId)
                    {
                        if(control is ucCombobox)                        
                            value = ((ucCombobox)control).GetText();
                        else if (control is ucTextbox)
                            value = ((ucTextbox)control).GetText();

                        return value;
                    }
                }
            }

            // This panel is searched only when flowCarddata has no card ID control, because the
            // first loop returns on a match.
            foreach (Control control in flowPrioFields.Controls)
            {
                if (((Control)control).Tag is SystemField)
                {
                    SystemField sysField = (SystemField)((Control)control).Tag;
                    string value = "";
                    if(sysField.systemField == ESystemField.sys_cardId)
                    {
                        if (control is ucCombobox)
                            value = ((ucCombobox)control).GetText();
                        else if (control is ucTextbox)
                            value = ((ucTextbox)control).GetText();

                        return value;
                    }
                }
            }
            return cardId;
        }

        /// <summary>
        /// Uses the same search order and control types as GetCardId. Returns true only if the card
        /// ID text is not null or empty, so "  " counts as present and a missing control gives
        /// false.
        /// </summary>
        private bool HasCardIdNumber()
        {
            bool ret = false;

            foreach (var control in flowCarddata.Controls)
            {
                if (((Control)control).Tag is SystemField)
                {
                    SystemField sysField = (SystemField)((Control)control).Tag;
                    string value = "";
                    if (((SystemField)sysField).systemField == ESystemField.sys_cardId)
                    {
                        if (control is ucCombobox)
                            value = ((ucCombobox)control).GetText();
                        else if (control is ucTextbox)
                            value = ((ucTextbox)control).GetText();

                        if (string.IsNullOrEmpty(value))
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }

            foreach (Control control in flowPrioFields.Controls)
            {
                if (((Control)control).Tag is SystemField)
                {
                    SystemField sysField = (SystemField)((Control)control).Tag;
                    string value = "";
                    if (((SystemField)sysField).systemField == ESystemField.sys_cardId)
                    {
                        if (control is ucCombobox)
                            value = ((ucCombobox)control).GetText();
                        else if (control is ucTextbox)
                            value = ((ucTextbox)control).GetText();

                        if (string.IsNullOrEmpty(value))
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Calls SaveCustomer with the default toEditWhenCreate value of true.
        /// </summary>
        private void SaveCustomer_Click(object sender, EventArgs e)
        {
            SaveCustomer();
        }

        #endregion

        /// <summary>
        /// Builds an image-processing settings XML from fixed values. Only WidthRatio and
        /// HeightRatio come from currentRatio.
        /// </summary>
        private string CreateImgProcXML()
        {
            return "<?xml version=\"1.0\"?>\r\n"
                + "<Settings>\r\n"
                + "  <Brightness>0</Brightness>\r\n"
                + "  <Contrast>10</Contrast>\r\n"
                + "  <Rotate>0</Rotate>\r\n"
                + "  <Red>0</Red>\r\n"
                + "  <Green>0</Green>\r\n"
                + "  <Blue>0</Blue>\r\n"
                + "  <Filter>0</Filter>\r\n"
                + "  <ActivateFilter>0</ActivateFilter>\r\n"
                + "  <IgnoreRGB>0</IgnoreRGB>\r\n"
                + "  <IgnoreCorrections>0</IgnoreCorrections>\r\n"
                + string.Format("  <WidthRatio>{0}</WidthRatio>\r\n", currentRatio.w)
                + string.Format("  <HeightRatio>{0}</HeightRatio>\r\n", currentRatio.h)
                + "  <CameraName>Integrated Webcam</CameraName>\r\n"
                + "  <CameraIPAdress>rtsp://</CameraIPAdress>\r\n"
                + "  <CameraCurrent>1</CameraCurrent>\r\n"
                + "  <GreenLeft>101,25</GreenLeft>\r\n"
                + "  <GreenRight>101,25</GreenRight>\r\n"
                + "  <GreenTop>135</GreenTop>\r\n"
                + "  <GreenBottom>135</GreenBottom>\r\n"
                + "  <BlueLeft>138,75</BlueLeft>\r\n"
                + "  <BlueRight>341,25</BlueRight>\r\n"
                + "  <BlueTop>45</BlueTop>\r\n"
                + "  <BlueBottom>315</BlueBottom>\r\n"
                + "  <FaceDetect>1</FaceDetect>\r\n"
                + "  <ImageSize>1024</ImageSize>\r\n"
                + "</Settings>";
        }

        /// <summary>
        /// Opens the image-processing dialog with the current ratio while the main window is
        /// blurred, and removes the blur afterwards.
        /// </summary>
        private void btnAddNewPicture_Click(object sender, EventArgs e)
        {            
            string imgString = "";
            mainApp.Blur();
            Bitmap img = ImgProcWrapper.OpenImgProc(this.Handle, "de", "", currentRatio.w, currentRatio.h, ref imgString);
            mainApp.Unblur();
            // A null bitmap, for example after cancelling, leaves the picture and save state
            // unchanged, but the layout preview is still refreshed.
            if (img != null)
            {
                pbCustomerPicture.Image = (Image)img;
                //Base64 Rohdaten-String
                selectedImgString = imgString;
                // The returned string is kept both as text and as bytes decoded from Base64, so it
                // has to be valid Base64.
                currentImgBytes = System.Convert.FromBase64String(imgString);
                btnDeletePhoto.Enabled = true;
                // Clearing the placeholder flag makes SaveCustomer convert and store this picture
                // instead of an empty string.
                usingPlaceholderImage = false;
                // A new photo counts as a change: the save button is enabled and isInEdit is set
                // if saving was not already possible.
                if (btnSave.Enabled == false)
                {
                    btnSave.Enabled = true;
                    isInEdit = true;
                }                
            }
        
            DisplayLayoutPreview();         
        }

        /// <summary>
        /// Wird verwendet um zu Prüfen ob gerade alle Tabs Zulässig sind
        /// </summary>
        /// <returns></returns>
        private bool IsCurrentPage()
        {
            // Returns false exactly once after the selected dataset's key changes, and stores the
            // new key in currentID. Example: with currentID 5 and selected key 7, it returns false
            // and sets currentID to 7, and the next call returns true.
            bool ret = true;

            string idStr = "";
            // Check ob gerade ein Datensatz im Edit ist
            if (currentSelectedDataset != null && currentSelectedDataset.primaryKeyValue > 0)
            {
                idStr = currentSelectedDataset.primaryKeyValue.ToString();
            }

            // With no selection, or a key of 0 or below, idStr stays empty and the key counts as
            // 0.
            int tmpid = string.IsNullOrEmpty(idStr) ? 0 : System.Convert.ToInt32(idStr);

            if (currentID != tmpid)
            {
                currentID = tmpid;
                return false;
            }

            return ret;
        }
        /// <summary>
        /// Returns a new bitmap of the same size and leaves the original unchanged; the caller owns
        /// the result. Each output R, G and B is 0.3·R + 0.59·G + 0.11·B, and alpha is passed
        /// through. Example: red (255,0,0) becomes about 76 on all three channels, and white stays
        /// 255 because the weights add up to 1.0.
        /// </summary>
        private Bitmap MakeGrayscale3(Bitmap original)
        {
            // Create a blank bitmap the same size as original 
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            // Get a graphics object from the new image 
            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                // Create the grayscale ColorMatrix 
                System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                new float[][]
                   {
             new float[] {.3f, .3f, .3f, 0, 0},
             new float[] {.59f, .59f, .59f, 0, 0},
             new float[] {.11f, .11f, .11f, 0, 0},
             new float[] {0, 0, 0, 1, 0},
             new float[] {0, 0, 0, 0, 1}
                   });

                // Create some image attributes 
                using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
                {
                    // Set the color matrix attribute 
                    attributes.SetColorMatrix(colorMatrix);

                    // Draw the original image on the new image 
                    // using the grayscale color matrix 
                    g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                   0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            return newBitmap;
        }

        /// <summary>
        /// Sizes the picture frame panel, then invalidates the container so it is repainted.
        /// </summary>
        private void SetPictureFrame(int width, int height)
        {
            // The 180×240 fallback is used only when both values are 0. If just one is 0, the
            // values are applied as given.
            if (width == 0 && height == 0)
            {            
                // Fallback for invalid ratio
                this.pnPicFrame.Width = 180;
                this.pnPicFrame.Height = 240;
                this.pnImageContainer.Invalidate();
                return;
            }

            this.pnPicFrame.Width = width;
            this.pnPicFrame.Height = height;
            this.pnImageContainer.Invalidate();
        }
    }
}
