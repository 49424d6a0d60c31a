/*
 * Builds the card-layout preview for the customer shown in the form and handles this control's
 * navigation and keyboard shortcuts. DisplayLayoutPreview collects the current field values into a
 * customer data object and starts a BackgroundWorker. backgroundWorker1_DoWork renders the front
 * and back of the chosen card type, using either the layout-editor wrapper or the FastReport
 * wrapper. backgroundWorker1_RunWorkerCompleted then shows both images and sizes the picture frame
 * to the picture aspect ratio the layout reports. The worker reads the fields
 * usingPlaceholderImage and currentImgBytes, which btnDeletePicture_Click sets before it refreshes
 * the preview. Changing the layout selection rebuilds the inputs and starts the preview again.
 */
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.ImgProc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ID_Office_360.src.CustomerData
{
    public partial class ucAddNewCustomer : UserControl
    {
        /// <summary>
        /// Runs on the worker thread. It turns the collected values into the column and parameter
        /// lists that FastReport needs, renders both card sides and picks the picture ratio. It
        /// reads usingPlaceholderImage and currentImgBytes directly, so these must be set before
        /// the worker starts. Its result list is front, back, ratio, which the completion handler
        /// reads by index.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // layout data
            DataStructures.IDO360_CardType layout = (DataStructures.IDO360_CardType)((List<object>)e.Argument)[1];
            Database.CCustomerData custData = (Database.CCustomerData)((List<object>)e.Argument)[0];
            Bitmap currentImage = (Bitmap)((List<object>)e.Argument)[2];
            Bitmap currentSignature = (Bitmap)((List<object>)e.Argument)[3];

            // DB Columns und Type
            List<object> columns = new List<object>();
            // columns and parameters are parallel lists: the value at index i belongs to the
            // column at index i, and FastReportWrapper.InitDatatable receives them in that form.
            List<object> parameters = new List<object>();

            foreach (Database.CustomerDBData dbData in custData.customerDataList)
            {
                columns.Add(dbData.column);

                // Each case below adds exactly one parameter even when conversion fails. The
                // exception is swallowed and null is added, so the value stays at its column's
                // index.
                object tmpObj = null;
                switch (dbData.column.type)
                {
                    case Database.DB_DataType.BIT:
                        try
                        {
                            // Only the strings "True" and "1" give true, and any other text, such
                            // as "false" or "0", gives false. A null value throws in ToString;
                            // that is caught, so null is added rather than false.
                            if (dbData.value.ToString().Equals("True") ||
                                dbData.value.ToString().Equals("1"))
                            {
                                tmpObj = true;
                            }
                            else
                            {
                                tmpObj = false;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        parameters.Add(tmpObj);
                        break;
                    case Database.DB_DataType.INT_PRIMARY_KEY:
                    case Database.DB_DataType.BIGINT_PRIMARY_KEY:
                    case Database.DB_DataType.INT:
                    case Database.DB_DataType.TINYINT:
                    case Database.DB_DataType.BIGINT:
                        try
                        {
                            // All five integer kinds, BIGINT included, are converted to Int32.
                            // Non-numeric text or a value outside the Int32 range throws and
                            // leaves null, while a null value gives 0, as Convert.ToInt32 does for
                            // null.
                            tmpObj = Convert.ToInt32(dbData.value);
                        }
                        catch (Exception ex)
                        {
                        }
                        parameters.Add(tmpObj);
                        break;
                    case Database.DB_DataType.VARCHAR:
                    case Database.DB_DataType.VARCHAR_MAX:
                    case Database.DB_DataType.NVARCHAR:
                    case Database.DB_DataType.NVARCHAR_MAX:
                        try
                        {
                            // The as-cast gives null for any value that is not already a string,
                            // such as a number.
                            tmpObj = dbData.value as string;
                        }
                        catch (Exception ex)
                        {
                        }
                        parameters.Add(tmpObj);
                        break;
                    case Database.DB_DataType.DATETIME:
                        try
                        {
                            // Convert.ToDateTime gives DateTime.MinValue for null and throws on
                            // text it cannot parse, which leaves null.
                            tmpObj = Convert.ToDateTime(dbData.value);
                        }
                        catch (Exception ex)
                        {
                        }
                        parameters.Add(tmpObj);
                        break;
                    case Database.DB_DataType.BLOB:
                        try
                        {
                            // Only a value that already holds a byte array passes; anything else
                            // throws and leaves null.
                            tmpObj = (byte[])dbData.value;
                        }
                        catch (Exception ex)
                        {
                        }
                        parameters.Add(tmpObj);
                        break;
                }
            }

            // System fields carry the text shown in the form in displayValue, not in value. The
            // conversions mirror the customer loop above.
            foreach (Database.SystemDBData systemDB in custData.systemDataList)
            {
                columns.Add(systemDB.column);

                object tmpObj = null;
                switch (systemDB.column.type)
                {
                    case Database.DB_DataType.INT_PRIMARY_KEY:
                    case Database.DB_DataType.BIGINT_PRIMARY_KEY:
                    case Database.DB_DataType.INT:
                    case Database.DB_DataType.TINYINT:
                    case Database.DB_DataType.BIGINT:
                        try
                        {
                            tmpObj = Convert.ToInt32(systemDB.displayValue);
                        }
                        catch (Exception ex)
                        {
                        }
                        parameters.Add(tmpObj);
                        break;
                    case Database.DB_DataType.VARCHAR:
                    case Database.DB_DataType.VARCHAR_MAX:
                    case Database.DB_DataType.NVARCHAR:
                    case Database.DB_DataType.NVARCHAR_MAX:
                        try
                        {
                            tmpObj = systemDB.displayValue;
                        }
                        catch (Exception ex)
                        {
                        }
                        parameters.Add(tmpObj);
                        break;
                    case Database.DB_DataType.DATETIME:
                        try
                        {
                            tmpObj = Convert.ToDateTime(systemDB.displayValue);
                        }
                        catch (Exception ex)
                        {
                        }
                        parameters.Add(tmpObj);
                        break;
                    case Database.DB_DataType.BLOB:
                        // BLOB system fields take their bytes from the images handed to the
                        // worker, not from displayValue. Any other BLOB system field adds null.
                        switch (systemDB.column.systemField)
                        {
                            case Database.ESystemField.sys_picture:
                                try
                                {
                                    using (MemoryStream mStream = new MemoryStream())
                                    {
                                        // Saving in the bitmap's own RawFormat keeps the encoding
                                        // it was loaded with. If saving fails, including when no
                                        // picture was passed, the bytes held in currentImgBytes
                                        // are used instead; these are null after
                                        // btnDeletePicture_Click.
                                        currentImage.Save(mStream, currentImage.RawFormat);
                                        tmpObj = mStream.ToArray();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    tmpObj = currentImgBytes;
                                }
                                break;
                            case Database.ESystemField.sys_signature:
                                try
                                {
                                    // A missing signature is allowed and adds null, and so does a
                                    // failed save.
                                    if (currentSignature != null)
                                    {
                                        using (MemoryStream mStream = new MemoryStream())
                                        {
                                            currentSignature.Save(mStream, currentSignature.RawFormat);
                                            tmpObj = mStream.ToArray();
                                        }
                                    }
                                    else
                                    {
                                        tmpObj = null;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    tmpObj = null;
                                }
                                break;
                        }
                        parameters.Add(tmpObj);
                        break;
                }
            }

            // 3:4 is the fallback when neither layout reports a usable picture ratio.
            LayoutEditor.ImageRatio ratio = new LayoutEditor.ImageRatio();
            ratio.w = 3;
            ratio.h = 4;
            bool ratioSet = false;

            Image imgFront;
            if (!string.IsNullOrEmpty(layout.layoutFront))
            {
                if (frmMainApp.useLayoutEditor)
                {
                    // The ratio lookup gets the layout string with its first and last character
                    // removed. FillVarFieldDescValues and GetPreviewImage below get the string
                    // unchanged.
                    string layoutFile = layout.layoutFront.Remove(0, 1);
                    LayoutEditor.ImageRatio tmpRatio = LayoutEditor.LayoutEditorWrapper.GetImageRatio(layoutFile.Remove(layoutFile.Length - 1, 1), Database.RequiredCustomerFields.picture.ToString());

                    // A zero width or height means no usable ratio, so the 3:4 default stays.
                    // ratioSet makes the front layout's ratio win over the back's.
                    if (tmpRatio.h != 0 && tmpRatio.w != 0)
                    {
                        ratioSet = true;
                        ratio.h = tmpRatio.h;
                        ratio.w = tmpRatio.w;
                    }

                    // The picture reaches the layout as a string produced by ImgProcWrapper. While
                    // the placeholder icon is shown, an empty string is passed instead, so the
                    // icon is not drawn on the card.
                    string picture = ImgProcWrapper.GetImageString(currentImage, "");

                    if (usingPlaceholderImage)
                    {
                        picture = "";
                    }

                    List<LayoutEditor.VarFieldDesc> desc = LayoutEditor.LayoutEditorWrapper.FillVarFieldDescValues(layout.layoutFront, custData, Database.RequiredCustomerFields.picture.ToString(), picture);

                    Image tmpImgLayout = LayoutEditor.LayoutEditorWrapper.GetPreviewImage(layout.layoutFront, desc);
                    // A side that the card type does not print is shown in grayscale.
                    if (!layout.printFront)
                    {
                        Bitmap bitmap = new Bitmap(tmpImgLayout);
                        tmpImgLayout = MakeGrayscale3(bitmap);
                    }
                    // Layout-editor previews get a corner radius of 25, and FastReport previews
                    // get one of 10; ProcessMessage also uses 25.
                    imgFront = RoundedImageWrapper.RoundCorners(tmpImgLayout, 25, Color.White);
                }
                else
                {
                    // FastReportWrapper is filled by InitDatatable and then read by GetPreview, so
                    // these two calls must stay in this order. The back side calls InitDatatable
                    // again with its own layout before its own GetPreview.
                    LayoutEditor.FastReportWrapper.InitDatatable(columns, layout.layoutFront, parameters);
                    Bitmap tmpImgLayout = LayoutEditor.FastReportWrapper.GetPreview();
                    if (!layout.printFront)
                    {
                        Bitmap bitmap = new Bitmap(tmpImgLayout);
                        tmpImgLayout = MakeGrayscale3(bitmap);
                    }
                    imgFront = RoundedImageWrapper.RoundCorners(tmpImgLayout, 10, Color.White);
                }
            }
            else
            {
                if (frmMainApp.useLayoutEditor)
                {
                    // With no front layout, the layout editor shows a blank white card, while
                    // FastReport renders an empty data table with no layout.
                    imgFront = RoundedImageWrapper.RoundCorners(Properties.Resources.blank_white, 25, Color.White);
                }
                else
                {
                    LayoutEditor.FastReportWrapper.InitDatatable(new List<object>(), "", null);
                    imgFront = RoundedImageWrapper.RoundCorners(LayoutEditor.FastReportWrapper.GetPreview(), 10, Color.White);
                }
            }

            Image imgBack;
            if (!string.IsNullOrEmpty(layout.layoutBack))
            {
                if (frmMainApp.useLayoutEditor)
                {
                    // The back layout sets the ratio only when the front gave none. It does not
                    // set ratioSet, because nothing reads the flag after this point.
                    if (!ratioSet)
                    {
                        string layoutFile = layout.layoutBack.Remove(0, 1);
                        LayoutEditor.ImageRatio tmpRatio = LayoutEditor.LayoutEditorWrapper.GetImageRatio(layoutFile.Remove(layoutFile.Length - 1, 1), Database.RequiredCustomerFields.picture.ToString());

                        if (tmpRatio.h != 0 && tmpRatio.w != 0)
                        {
                            ratio.h = tmpRatio.h;
                            ratio.w = tmpRatio.w;
                        }
                    }

                    string picture = ImgProcWrapper.GetImageString(currentImage, "");

                    if (usingPlaceholderImage)
                    {
                        picture = "";
                    }

                    List<LayoutEditor.VarFieldDesc> desc = LayoutEditor.LayoutEditorWrapper.FillVarFieldDescValues(layout.layoutBack, custData, Database.RequiredCustomerFields.picture.ToString(), picture);

                    Image tmpImgLayout = LayoutEditor.LayoutEditorWrapper.GetPreviewImage(layout.layoutBack, desc);
                    if (!layout.printBack)
                    {
                        Bitmap bitmap = new Bitmap(tmpImgLayout);
                        tmpImgLayout = MakeGrayscale3(bitmap);
                    }
                    imgBack = RoundedImageWrapper.RoundCorners(tmpImgLayout, 25, Color.White);
                }
                else
                {
                    LayoutEditor.FastReportWrapper.InitDatatable(columns, layout.layoutBack, parameters);
                    Bitmap tmpImgLayout = LayoutEditor.FastReportWrapper.GetPreview();
                    if (!layout.printBack)
                    {
                        Bitmap bitmap = new Bitmap(tmpImgLayout);
                        tmpImgLayout = MakeGrayscale3(bitmap);
                    }
                    imgBack = RoundedImageWrapper.RoundCorners(tmpImgLayout, 10, Color.White);
                }
            }
            else
            {
                if (frmMainApp.useLayoutEditor)
                {
                    imgBack = RoundedImageWrapper.RoundCorners(Properties.Resources.blank_white, 25, Color.White);
                }
                else
                {
                    LayoutEditor.FastReportWrapper.InitDatatable(new List<object>(), "", null);
                    imgBack = RoundedImageWrapper.RoundCorners(LayoutEditor.FastReportWrapper.GetPreview(), 10, Color.White);
                }
            }

            // The sequence collect, wait for finalizers, collect again also reclaims objects that
            // only become free once their finalizers have run.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            // The order front, back, ratio is what the completion handler reads as indices 0, 1
            // and 2.
            List<object> bWorkerResult = new List<object> { imgFront, imgBack, ratio };
            e.Result = bWorkerResult;
        }

        /// <summary>
        /// Runs after DoWork finishes. It copies the ratio into currentRatio, resizes the picture
        /// frame and shows both images.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When DoWork threw, the error is only logged, and the previous preview and ratio
            // stay. Reading e.Result here would rethrow that error.
            if (e.Error != null)
            {
                Logging.ErrorLog.CreateEntry("Data Detail View", e.Error.Message);
                return;
            }
            List<object> results = (List<object>)e.Result;
            LayoutEditor.ImageRatio tmpRatio = (LayoutEditor.ImageRatio)results[2];

            // Set Ratio
            currentRatio.w = tmpRatio.w;
            currentRatio.h = tmpRatio.h;

            // Set Picture position and width
            if (currentRatio.w > currentRatio.h)
            {
                // Landscape ratios keep a width of 180 and scale the height. The division is
                // integer and runs first, so 4:3 gives 180 / 4 * 3 = 135.
                int newHeight = 180 / currentRatio.w * currentRatio.h;
                SetPictureFrame(180, newHeight);
            }
            else if (currentRatio.w < currentRatio.h)
            {
                // Portrait ratios keep a height of 240 and scale the width, so the default 3:4
                // gives 240 / 4 * 3 = 180, a 180 by 240 frame. Square ratios get 180 by 180.
                int newWidth = 240 / currentRatio.h * currentRatio.w;
                SetPictureFrame(newWidth, 240);
            }
            else
            {
                SetPictureFrame(180, 180);
            }

            pbLayoutFront.Image = (Image)results[0];
            pbLayoutBack.Image = (Image)results[1];
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Collects the form's current values into a fresh customer data object and adds any layout
        /// columns the form lacks from currentSelectedDataset. It then starts a background render
        /// with copies of the picture and signature. Index 0 of cbLayoutNames is treated as no
        /// layout.
        /// </summary>
        private void DisplayLayoutPreview()
        {
            if (cbLayoutNames.SelectedIndex > 0)
            {
                string selectedLayoutName = cbLayoutNames.SelectedItem.ToString();
                DataStructures.IDO360_CardType selectedLayout = new DataStructures.IDO360_CardType();

                // PreviewObj
                Database.CCustomerData custData = systemDB.InitCustomerDataObject(sysConfig);
                custData.primaryKeyValue = currentID;

                // Add customer data
                custData.customerDataList = new List<Database.CustomerDBData>();

                // The card type is found by display name. If no name matches, the freshly
                // constructed card type is passed on.
                foreach (DataStructures.IDO360_CardType lay in layouts)
                {
                    if (selectedLayoutName.Equals(lay.name))
                    {
                        selectedLayout = systemDB.GetCardtype(lay.cardTypeId, false, 0, false);
                        break;
                    }
                }

                // A control tagged with a CustomerField becomes a new customer entry. Any other
                // control is matched by system field against systemDataList, and its text goes
                // into displayValue. A tagged control that is neither a ucTextbox nor a ucCombobox
                // still adds an entry, with no value.
                foreach (Control contr in flowCarddata.Controls)
                {
                    if (contr.Tag is Database.CustomerField)
                    {
                        Database.CustomerField currentCustomerField = (Database.CustomerField)contr.Tag;
                        Database.CustomerDBData newDBData = new Database.CustomerDBData();
                        newDBData.column = currentCustomerField;

                        // Get Values and store them
                        if (contr is ucTextbox)
                        {
                            ucTextbox tmpTb = (ucTextbox)contr;
                            newDBData.value = tmpTb.GetText();
                        }
                        else if (contr is ucCombobox)
                        {
                            ucCombobox tmpCb = (ucCombobox)contr;
                            newDBData.value = tmpCb.GetSelectedText();
                        }

                        custData.customerDataList.Add(newDBData);
                    }
                    else
                    {
                        foreach (Database.SystemDBData systemData in custData.systemDataList)
                        {
                            if (systemData.column.systemField == (contr.Tag as Database.SystemField).systemField)
                            {
                                if (contr is ucTextbox)
                                {
                                    ucTextbox tmpTb = (ucTextbox)contr;
                                    systemData.displayValue = tmpTb.GetText();
                                }
                                else if (contr is ucCombobox)
                                {
                                    ucCombobox tmpCb = (ucCombobox)contr;
                                    systemData.displayValue = tmpCb.GetSelectedText();
                                }
                            }
                        }
                    }
                }

                // Columns the layout uses but the form does not show are copied from
                // currentSelectedDataset, so the preview can still fill them. If that dataset is
                // null, the loop throws inside the try and those columns are left out.
                foreach (string requiredColumn in GetLayoutDBColumns())
                {
                    bool requiredColumnIsAvailable = false;
                    foreach (Database.CustomerDBData cData in custData.customerDataList)
                    {
                        if (cData.column.name.Equals(requiredColumn))
                        {
                            requiredColumnIsAvailable = true;
                            break;
                        }
                    }

                    if (!requiredColumnIsAvailable)
                    {
                        try
                        {
                            foreach (Database.CustomerDBData cData in currentSelectedDataset.customerDataList)
                            {
                                if (cData.column.name.Equals(requiredColumn))
                                {
                                    Database.CustomerDBData newData = new Database.CustomerDBData();
                                    newData.column = cData.column;
                                    newData.value = cData.value;
                                    custData.customerDataList.Add(newData);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

                // Copy images
                Bitmap currentImage = (Bitmap)pbCustomerPicture.Image.Clone();
                // The picture above is cloned so the worker draws from its own bitmap, not the one
                // the PictureBox displays, and this expects pbCustomerPicture to hold an image.
                // The signature is optional: it is cloned only when present and is otherwise
                // passed as null.
                Bitmap currentSignature = null;
                if (pbSignature.Image != null)
                {
                    currentSignature = (Bitmap)pbSignature.Image.Clone();
                }


                // Background worker
                BackgroundWorker bWorker = new BackgroundWorker();
                // A new BackgroundWorker is created on each call. The list order in RunWorkerAsync
                // fixes the indices DoWork reads.
                bWorker.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
                bWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
                bWorker.RunWorkerAsync(new List<object> { custData, selectedLayout, currentImage, currentSignature });
            }
            else
            {
                // Without a layout, the ratio falls back to 3:4 and SetPictureFrame gets 0 by 0.
                currentRatio.w = 3;
                currentRatio.h = 4;
                SetPictureFrame(0, 0);
            }
        }

        /// <summary>
        /// Shows a layout image pushed in from elsewhere on the matching side. obj must be a
        /// LayoutImage or the cast throws, and positions other than FRONT and BACK are ignored.
        /// Update repaints at once, before the collections run.
        /// </summary>
        public void ProcessMessage(object obj)
        {
            LayoutImage img = (LayoutImage)obj;
            switch (img.pos)
            {
                case ImagePosition.FRONT:
                    pbLayoutFront.Image = RoundedImageWrapper.RoundCorners(img.layoutImage, 25, Color.White);
                    Update();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                    break;
                case ImagePosition.BACK:
                    pbLayoutBack.Image = RoundedImageWrapper.RoundCorners(img.layoutImage, 25, Color.White);
                    Update();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                    break;
            }
        }

        private void btnDeletePicture_Click(object sender, EventArgs e)
        {
            // Replaces the photo with a black person icon from an SVG resource, sized to the
            // picture box height. Clearing currentImgBytes makes DoWork's picture fallback null,
            // and usingPlaceholderImage makes the preview pass an empty picture. Both must be set
            // before DisplayLayoutPreview starts the worker.
            pbCustomerPicture.Image = SVGImporter.GetBitmap(Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, Colors.ColorCodes.Black, pbCustomerPicture.Height, 0);
            currentImgBytes = null;

            btnDeletePhoto.Enabled = false;
            Update();
            usingPlaceholderImage = true;

            // Deleting a photo counts as an edit: if saving was not yet possible, saving is
            // enabled and the control is marked as in edit.
            if (!btnSave.Enabled)
            {
                // Auto activate save
                btnSave.Enabled = true;
                isInEdit = true;
            }

            DisplayLayoutPreview();
        }

        /// <summary>
        /// Returns the database column names the selected layout reads, which DisplayLayoutPreview
        /// uses to find columns the form does not supply. The list is empty while index 0 is
        /// selected.
        /// </summary>
        private List<string> GetLayoutDBColumns()
        {
            List<string> requiredColumns = new List<string>();
            if (cbLayoutNames.SelectedIndex > 0)
            {
                DataStructures.IDO360_CardType selectedLayout = new DataStructures.IDO360_CardType();
                foreach (DataStructures.IDO360_CardType lay in layouts)
                {
                    if (cbLayoutNames.SelectedItem.ToString().Equals(lay.name))
                    {
                        // This is the same lookup by name as in DisplayLayoutPreview.
                        selectedLayout = systemDB.GetCardtype(lay.cardTypeId, false, 0, false);
                        break;
                    }
                }

                if (frmMainApp.useLayoutEditor)
                {
                    List<LayoutEditor.VarFieldDesc> varFieldsFront = new List<LayoutEditor.VarFieldDesc>();
                    List<LayoutEditor.VarFieldDesc> varFieldsBack = new List<LayoutEditor.VarFieldDesc>();
                    if (!string.IsNullOrEmpty(selectedLayout.layoutFront))
                    {
                        varFieldsFront = LayoutEditor.LayoutEditorWrapper.GetVarFieldsFromLayout(selectedLayout.layoutFront);
                    }
                    if (!string.IsNullOrEmpty(selectedLayout.layoutBack))
                    {
                        varFieldsBack = LayoutEditor.LayoutEditorWrapper.GetVarFieldsFromLayout(selectedLayout.layoutBack);
                    }

                    // On the front side, only DBColumn entries of database var fields count. The
                    // picture column is left out and duplicates are removed.
                    foreach (LayoutEditor.VarFieldDesc varField in varFieldsFront)
                    {
                        if (varField.varFieldType == LayoutEditor.EVarFieldType.EVFT_DB)
                        {
                            foreach (LayoutEditor.VarFieldValueFormat varFieldForm in varField.valFormList)
                            {
                                if (varFieldForm.type == LayoutEditor.VarFieldValType.DBColumn &&
                                    !varFieldForm.columnName.Equals(Database.RequiredCustomerFields.picture.ToString()))
                                {
                                    requiredColumns.Add(varFieldForm.columnName);
                                }
                            }
                        }
                    }
                    requiredColumns = requiredColumns.Distinct().ToList();

                    // On the back side, an entry is skipped only when it is a DBColumn entry
                    // already collected and is not the picture column. Every other entry is
                    // appended, including a picture column or an entry of another type, and the
                    // list is not de-duplicated again. For example, front name and surname with
                    // back name and picture give name, surname, picture.
                    foreach (LayoutEditor.VarFieldDesc varField in varFieldsBack)
                    {
                        if (varField.varFieldType == LayoutEditor.EVarFieldType.EVFT_DB)
                        {
                            foreach (LayoutEditor.VarFieldValueFormat varFieldForm in varField.valFormList)
                            {
                                bool varFormSet = false;
                                foreach (string reqCol in requiredColumns)
                                {
                                    if (varFieldForm.type == LayoutEditor.VarFieldValType.DBColumn &&
                                        reqCol.Equals(varFieldForm.columnName))
                                    {
                                        if (!varFieldForm.columnName.Equals(Database.RequiredCustomerFields.picture.ToString()))
                                        {
                                            varFormSet = true;
                                            break;
                                        }
                                    }
                                }

                                if (!varFormSet)
                                {
                                    requiredColumns.Add(varFieldForm.columnName);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // FastReport layouts report their columns directly. Both sides are merged and
                    // duplicates removed, so front name and id with back id and city give name,
                    // id, city.
                    if (!string.IsNullOrEmpty(selectedLayout.layoutFront))
                    {
                        foreach (string column in LayoutEditor.FastReportWrapper.GetColumns(selectedLayout.layoutFront))
                        {
                            requiredColumns.Add(column);
                        }
                    }

                    if (!string.IsNullOrEmpty(selectedLayout.layoutBack))
                    {
                        foreach (string column in LayoutEditor.FastReportWrapper.GetColumns(selectedLayout.layoutBack))
                        {
                            requiredColumns.Add(column);
                        }
                    }

                    requiredColumns = requiredColumns.Distinct().ToList();
                }
            }

            return requiredColumns;
        }

        /// <summary>
        /// Behaves like clicking lbMainControl, which returns to the customer data view.
        /// </summary>
        public void Escape()
        {
            lbMainControl_Click(this, new EventArgs());
        }

        private void lbMainControl_Click(object sender, EventArgs e)
        {
            mainApp.GoBackToCustomerData();
        }

        /// <summary>
        /// Escape is handled for any message. Ctrl+S is checked only for message code 256 and calls
        /// the save handler. Returning true marks the key as handled, so it is not passed on for
        /// further processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                lbMainControl_Click(this, new EventArgs());
                return true;
            }

            if (msg.Msg == 256)
            {
                if (keyData == (Keys.S | Keys.Control))
                {
                    SaveCustomer_Click(this, new EventArgs());
                    return true;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void lbMainControl_MouseEnter(object sender, EventArgs e)
        {
            // The label turns the secondary colour on enter and hover and returns to black on
            // leave.
            lbMainControl.ForeColor = Colors.ColorCodes.Secondary;
        }

        private void lbMainControl_MouseHover(object sender, EventArgs e)
        {
            lbMainControl.ForeColor = Colors.ColorCodes.Secondary;
        }

        private void lbMainControl_MouseLeave(object sender, EventArgs e)
        {
            lbMainControl.ForeColor = Colors.ColorCodes.Black;
        }

        /// <summary>
        /// Toggles the extra data fields. The label reads "Verbergen" (hide) while they are shown
        /// and "Anzeigen" (show) while they are hidden, and the arrow icon switches to match.
        /// </summary>
        private void pnShowAllData_Click(object sender, EventArgs e)
        {
            if (!DisplaySpareData)
            {
                DisplaySpareData = true;
                pnShowAllData.BackgroundImage = Properties.Resources.expand_arrow;
                lbShowAllData.Text = "Verbergen";
                InitSpareData();
            }
            else
            {
                DisplaySpareData = false;
                pnShowAllData.BackgroundImage = Properties.Resources.downwards_arrow_key;
                lbShowAllData.Text = "Anzeigen";
                RemoveSpareData();
            }
        }

        /// <summary>
        /// Reacts to a new layout selection. It sets which photo and print buttons are usable,
        /// rebuilds the input fields if the layout changed, refills them from savedCustomerData,
        /// and shows or hides the preview. The cursor stays hidden while this runs.
        /// </summary>
        private void cbLayoutNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Hide();
            Update();

            // Index 0 stands for no layout, so the photo and print actions are disabled. They are
            // enabled only when the list holds more than that one entry.
            if (cbLayoutNames.SelectedIndex == 0)
            {
                // disable buttons
                btnOnlinePicture.Enabled = false;
                btnPrintData.Enabled = false;
                btnAddPhoto.Enabled = false;
                btnAddPhotoAlt.Enabled = false;
            }
            else
            {
                if (cbLayoutNames.Items.Count > 1)
                {
                    // enable buttons
                    btnOnlinePicture.Enabled = true;
                    btnPrintData.Enabled = true;
                    btnAddPhoto.Enabled = true;
                    btnAddPhotoAlt.Enabled = true;
                }
            }

            try
            {
                // InitInputFields creates new controls, so the values are refilled afterwards on
                // every selection, whether the layout changed or not.
                if (LayoutChanged())
                {
                    SetBtnSaveActive(true);
                    // New controls must be initialized
                    InitInputFields();
                    SetCardIdEnabledState();
                }

                // Fill the Controls with the values
                FillControlsWithValues(savedCustomerData);

                // DisplayLayoutPreview reads from the refilled controls, so it must run after
                // FillControlsWithValues.
                if (cbLayoutNames.SelectedIndex > 0)
                {
                    DisplayLayoutPreview();
                    pnPreviewContent.Visible = true;
                    Update();
                }
                else
                {
                    pnPreviewContent.Visible = false;
                    Update();
                    currentRatio.w = 3;
                    currentRatio.h = 4;
                    SetPictureFrame(0, 0);
                }

                // Workaround to remove focus from cb and show watermark
                pnAddLayout.Focus();
                // The return still runs the finally block, which shows the cursor again.
                return;
            }
            catch (Exception ex)
            {
                // An error from any step is shown to the user and logged under the same source
                // name the worker errors use.
                Cursor.Show();
                MessageBox.Show(ex.Message);
                Logging.ErrorLog.CreateEntry("Data Detail View", ex.Message);
                Update();
            }
            finally
            {
                Cursor.Show();
                Update();
            }
        }

        private void SetCardIdEnabledState()
        {
            // Set cardid to editable if autonumber is deactivated
            // check if autonumber is set for selected cardtype
            DataStructures.IDO360_CardType selectedLayout = GetSelectedLayout();
            // Autonumbering on the selected card type, or the global setting, disables editing of
            // the card id. A null card type falls through to the global setting.
            bool enabledState = true;
            if ((selectedLayout != null) && selectedLayout.autoNum)
            {
                enabledState = false;
            }
            else
            {
                // else pending on global setting
                if (sysConfig.globalAutoNum)
                {
                    enabledState = false;
                }
            }

            // The field is the system field whose enum value is 0. Both panels are searched, and
            // only the first match in each is changed.
            foreach (Control ctrl in flowCarddata.Controls)
            {
                if (ctrl.Tag is Database.SystemField)
                {
                    if ((int)(ctrl.Tag as Database.SystemField).systemField == 0)
                    {
                        ctrl.Enabled = enabledState;
                        break;
                    }
                }
            }

            foreach (Control ctrl in flowPrioFields.Controls)
            {
                if (ctrl.Tag is Database.SystemField)
                {
                    if ((int)(ctrl.Tag as Database.SystemField).systemField == 0)
                    {
                        ctrl.Enabled = enabledState;
                        break;
                    }
                }
            }
        }
    }
}
