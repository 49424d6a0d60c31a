/*
 * Builds and maintains the input fields of the customer add/edit screen. InitCustomerTableData
 * reconnects both databases, loads customer columns, system fields, priority columns and column
 * configurations, and splits them into allFields (every customer column and every system field
 * except the signature) and displayedFields (narrowed by the priority list). savedCustomerData
 * holds one CustomerDBData or SystemDBData entry per field and keeps entered values while the
 * input controls are rebuilt. SaveCustomerColValues copies control text into that buffer,
 * InitLayoutData then fills flowCarddata from the selected layout's columns, and InitPrioFields
 * fills flowPrioFields with the displayed fields not already placed there. Each input control
 * carries its field object in Tag, which is how a value finds its buffer entry. Layout combobox
 * index 0 is the "no layout" entry, and the other entries are matched to layouts by name.
 */
using ID_Office_360.Properties;
using ID_Office_360.src;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Printing;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace ID_Office_360.src.CustomerData
{
    public partial class ucAddNewCustomer : UserControl
    {
        /// <summary>
        /// Reads the configuration again and drops any existing database connections before new
        /// wrappers replace customerDB and systemDB, so repeated calls do not keep old connections
        /// open. The four field lists are recreated on every call, but savedCustomerData is only
        /// appended to; a caller that needs an empty buffer must replace it first, as
        /// InitUserControl does.
        /// </summary>
        private void InitCustomerTableData()
        {
            this.config = ConfigWrapper.GetConfigData(false);
            this.DisconnectDB();

            this.customerDB = new DatabaseWrapper(config.customerDBConfig);
            this.customerDB.Connect();

            this.systemDB = new DatabaseWrapper(config.systemDBConfig);
            this.systemDB.Connect();

            this.displayedFields = new List<object>();
            this.allFields = new List<object>();
            this.currentCustomerFields = new List<CustomerField>();
            this.allCustomerFields = new List<CustomerField>();

            // The locals start empty so that later steps have a list to work on. If a call inside
            // the try throws, the member lists keep only what was added before the failure.
            List<SystemField> sysFields = new List<SystemField>();
            List<CustomerField> custFields = new List<CustomerField>();
            List<string> sqlPrioFields = new List<string>();
            try
            {
                sqlPrioFields = this.systemDB.GetPrioColumns();
                custFields = this.customerDB.GetCustomerColumns(this.config.customerTable, false);

                sysFields = this.systemDB.GetSystemFields();
                this.columnConfigs = this.systemDB.GetColumnConfigurations();

                // Both lists are passed by ref, so every later step uses whatever
                // MatchColumnConfigs leaves in custFields and sysFields.
                DatabaseWrapper.MatchColumnConfigs(columnConfigs, ref custFields, ref sysFields);

                // Loads the drop-down values of each customer column. AddDetailControls and
                // InitPrioFields later use these values to choose between a combobox (values
                // present) and a textbox.
                for (int i = 0; i < custFields.Count; i++)
                {
                    var tempField = custFields[i];
                    this.customerDB.GetDBDropdownValues(ref tempField);
                }

                // Every customer column goes into allFields and allCustomerFields, whatever the
                // priority list says. InitLayoutData falls back to allFields so a layout can still
                // show columns that are not prioritised.
                foreach (var customerField in custFields)
                {
                    this.allFields.Add(customerField);
                    this.allCustomerFields.Add(customerField);
                }

                // The signature system field is kept out of allFields, so it can never be turned
                // into a text input.
                foreach (var field in sysFields)
                {
                    if (field.systemField != ESystemField.sys_signature)
                        this.allFields.Add(field);
                }

                // With no priority columns configured, every customer column is displayed and
                // sysFields stays complete. Otherwise only the listed columns are used, in
                // priority-list order, matched by a case-sensitive Equals. Example: priorities
                // ["sys_cardId", "LastName", "FirstName"] against columns FirstName, LastName give
                // currentCustomerFields = [LastName, FirstName], and "sys_cardId" matches no
                // customer column.
                if (sqlPrioFields.Count == 0)
                {
                    this.currentCustomerFields = custFields;
                }
                else
                {
                    foreach (var prioField in sqlPrioFields)
                    {
                        foreach (var customerField in custFields)
                        {
                            if (prioField.Equals(customerField.name))
                            {
                                this.currentCustomerFields.Add(customerField);
                                break;
                            }
                        }
                    }

                    // Walks backwards so that RemoveAt does not shift unvisited entries. A system
                    // field stays only when its enum name, via ToString, appears in the priority
                    // list; in the example above only sys_cardId would stay.
                    for (int i = sysFields.Count - 1; i >= 0; i--)
                    {
                        bool found = false;
                        foreach (var prioField in sqlPrioFields)
                        {
                            if (prioField.Equals(sysFields[i].systemField.ToString()))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            sysFields.RemoveAt(i);
                        }
                    }
                }

                // displayedFields puts the system fields first and the customer fields after them,
                // with the signature excluded. InitPrioFields creates its controls in this order.
                foreach (var field in sysFields)
                {
                    if (field.systemField != ESystemField.sys_signature)
                    {
                        this.displayedFields.Add(field);
                    }
                }
                foreach (var field in this.currentCustomerFields)
                {
                    this.displayedFields.Add(field);
                }

                // Creates one empty buffer entry per displayed field, in displayedFields order.
                // InsertCarddataValues and the priority loop in SaveCustomerColValues look up
                // these entries later.
                foreach (var tempCol in this.displayedFields)
                {
                    if (tempCol is CustomerField)
                    {
                        CustomerDBData tempData = new CustomerDBData();
                        tempData.column = tempCol as CustomerField;
                        this.savedCustomerData.Add(tempData);
                    }
                    else
                    {
                        SystemDBData tempData = new SystemDBData();
                        tempData.column = tempCol as SystemField;
                        this.savedCustomerData.Add(tempData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is only reported in a message box. The caller carries
                // on with the lists as they stand.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Switches to edit mode and reloads the fields and database connections. savedCustomerData
        /// is not replaced here, so the new empty entries are appended to the existing buffer.
        /// </summary>
        public void initEditControl()
        {
            this.mode = MODE.EDIT;
            this.InitCustomerTableData();

            pnPicture.Visible = true;
            pnData.Visible = true;
            pnCardType.Visible = true;
            this.Update();
        }

        /// <summary>
        /// Resets the screen for creating a customer. With fromPageInfo set, the database reload is
        /// skipped and only the input controls are rebuilt from the field lists already loaded, so
        /// an earlier full initialisation is required. InitLayoutData must run before
        /// InitPrioFields, because the priority panel leaves out every field already placed in the
        /// card data panel.
        /// </summary>
        public void InitUserControl(bool fromPageInfo = false)
        {
            this.mode = MODE.CREATE;
            this.pnCardType.Visible = false;
            this.btnPrintData.Enabled = false;
            this.btnSave.Enabled = false;
            this.isInEdit = false;
            this.ResetAllInput();
            // The buffer is replaced before InitCustomerTableData, which appends one entry per
            // displayed field. On the fromPageInfo path it stays empty, so values from the
            // priority panel find no entry until the card data loop in SaveCustomerColValues
            // inserts them.
            this.savedCustomerData = new List<object>();
            this.currentSelectedDataset = null;
            this.currentID = 0;
            this.customerIDList = new List<int>();
            if (!fromPageInfo)
            {
                this.InitCustomerTableData();
            }
            else
            {
                this.InitLayoutData();
                this.InitPrioFields();
                SetCardIdEnabledState();
            }
            this.ucPageInfoDockLeft1.SetPageNavVisibility(false);
            this.ucPageInfoDockLeft1.SetAddNewVisible(true);

            // Resets the picture to the placeholder bitmap. A null currentImgBytes together with
            // the placeholder flag means no photo is stored, so the delete button is disabled.
            this.pbCustomerPicture.Tag = RequiredCustomerFields.picture.ToString();
            usingPlaceholderImage = true;
            this.pbCustomerPicture.Image = SVGImporter.GetBitmap(global::ID_Office_360.Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, pbCustomerPicture.Height, 0);
            this.pbSignature.Image = null;
            currentImgBytes = null;
            this.btnDeletePhoto.Enabled = false;
            // Fills layouts and the combobox items. This has to happen before the default card
            // type lookup below, which searches layouts and the combobox.
            this.InitLayoutsCombobox();

            // Looks up the name of the configured default card type. FindStringExact returns -1
            // when that name is not in the combobox, and the selection then falls back to index 0,
            // the no-layout entry. After the selection, the save button and the edit flag are
            // cleared again so that the new form starts unchanged.
            if (frmMainApp.GetSysConfig().useDefaultCardtype)
            {
                string defaultLayoutName = "";
                foreach (var layout in layouts)
                {
                    if (layout.cardTypeId == frmMainApp.GetSysConfig().defaultCardtypeId)
                    {
                        defaultLayoutName = layout.name;
                        break;
                    }
                }

                if (!string.IsNullOrEmpty(defaultLayoutName))
                {
                    this.cbLayoutNames.SelectedIndex = cbLayoutNames.FindStringExact(defaultLayoutName) == -1 ? 0 : cbLayoutNames.FindStringExact(defaultLayoutName);
                    this.btnSave.Enabled = false;
                    this.isInEdit = false;
                }
                else
                {
                    this.cbLayoutNames.SelectedIndex = 0;
                }
            }
            else
            {
                // Without a default card type, the no-layout entry is selected and the preview
                // panel is hidden.
                this.cbLayoutNames.SelectedIndex = 0;
                pnPreviewContent.Visible = false;
            }

            pnPicture.Visible = true;
            pnData.Visible = true;
            pnCardType.Visible = true;
        }

        /// <summary>
        /// The order matters: values are copied into savedCustomerData first, because
        /// InitLayoutData clears flowCarddata and recreates empty controls. Otherwise the typed
        /// text would be lost. The priority panel is rebuilt last because it depends on which
        /// fields the new card data panel uses.
        /// </summary>
        private void InitInputFields()
        {
            this.SaveCustomerColValues();
            this.InitLayoutData();
            this.InitPrioFields();
        }

        /// <summary>
        /// Any exception from the lookup is swallowed, and an empty string is returned instead.
        /// </summary>
        private string GetUserName(int id)
        {
            string name = "";
            try
            {
                name = this.systemDB.GetUserName(id);
            }
            catch (Exception) { }
            return name;
        }

        /// <summary>
        /// Appends a new buffer entry for a field that has none yet. Customer values are converted
        /// as follows: empty becomes null; BIT becomes true only for "1" or "True" (case-sensitive,
        /// so "true" gives false); DATETIME is parsed with DateTime.Parse under the current
        /// culture, and an unparsable text is kept as the raw string. Everything else is stored as
        /// text.
        /// </summary>
        private void InsertNewFieldToSavedCustomerData(object tempCol, string val)
        {
            if (tempCol is CustomerField)
            {
                CustomerDBData tempData = new CustomerDBData();
                tempData.column = tempCol as CustomerField;
                if (string.IsNullOrEmpty(val))
                {
                    tempData.value = null;
                }
                else
                {
                    if (tempData.column.type == DB_DataType.BIT)
                    {
                        if (val.Equals("1") || val.Equals("True"))
                            tempData.value = true;
                        else
                            tempData.value = false;
                    }
                    else if (tempData.column.type == DB_DataType.DATETIME)
                    {
                        try
                        {
                            DateTime temp = DateTime.Parse(val);
                            tempData.value = temp;
                        }
                        catch (Exception)
                        {
                            tempData.value = val;
                        }
                    }
                    else
                        tempData.value = val;
                }
                this.savedCustomerData.Add(tempData);
            }
            else if (tempCol is SystemField)
            {
                // Among system fields, only card ID and email address get an entry, with value and
                // displayValue set together. Other system fields add nothing to the buffer.
                SystemDBData tempData = new SystemDBData();
                tempData.column = tempCol as SystemField;
                if (tempData.column.systemField == ((SystemField)tempCol).systemField)
                {
                    if (tempData.column.systemField == ESystemField.sys_cardId ||
                        tempData.column.systemField == ESystemField.sys_emailAddr)
                    {
                        if (string.IsNullOrEmpty(val))
                        {
                            tempData.value = null;
                            tempData.displayValue = "";
                        }
                        else
                        {
                            tempData.value = val;
                            tempData.displayValue = val;
                        }
                        this.savedCustomerData.Add(tempData);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the existing buffer entry for the field in place, using the same conversion
        /// rules as InsertNewFieldToSavedCustomerData. It returns false when no entry matched, so
        /// the caller appends a new one. Customer fields match by column name and system fields by
        /// enum value.
        /// </summary>
        private bool InsertCarddataValues(object tempCol, string val)
        {
            bool found = false;

            // Searches from the end, so if a name appears twice the most recently appended entry
            // is the one updated.
            for (int i = this.savedCustomerData.Count - 1; i >= 0; i--)
            {
                if (this.savedCustomerData[i] is CustomerDBData && tempCol is CustomerField)
                {
                    if (((CustomerDBData)this.savedCustomerData[i]).column.name.Equals(((CustomerField)tempCol).name))
                    {
                        if (string.IsNullOrEmpty(val))
                        {
                            ((CustomerDBData)this.savedCustomerData[i]).value = null;
                        }
                        else
                        {
                            if (((CustomerField)tempCol).type == DB_DataType.BIT)
                            {
                                if (val.Equals("1") || val.Equals("True"))
                                    ((CustomerDBData)this.savedCustomerData[i]).value = true;
                                else
                                    ((CustomerDBData)this.savedCustomerData[i]).value = false;
                            }
                            else if (((CustomerField)tempCol).type == DB_DataType.DATETIME)
                            {
                                try
                                {
                                    DateTime temp = DateTime.Parse(val);
                                    ((CustomerDBData)this.savedCustomerData[i]).value = temp;
                                }
                                catch (Exception)
                                {
                                    ((CustomerDBData)this.savedCustomerData[i]).value = val;
                                }
                            }
                            else
                                ((CustomerDBData)this.savedCustomerData[i]).value = val;
                        }
                        found = true;
                        break;
                    }
                }
                else if (this.savedCustomerData[i] is SystemDBData && tempCol is SystemField)
                {
                    if (((SystemDBData)this.savedCustomerData[i]).column.systemField == ((SystemField)tempCol).systemField)
                    {
                        // A system field other than card ID or email never counts as found. Its
                        // caller then tries InsertNewFieldToSavedCustomerData, which also ignores
                        // it, so such values are never buffered.
                        if (((SystemDBData)this.savedCustomerData[i]).column.systemField == ESystemField.sys_cardId ||
                        ((SystemDBData)this.savedCustomerData[i]).column.systemField == ESystemField.sys_emailAddr)
                        {
                            if (string.IsNullOrEmpty(val))
                            {
                                ((SystemDBData)this.savedCustomerData[i]).value = null;
                                ((SystemDBData)this.savedCustomerData[i]).displayValue = "";
                            }
                            else
                            {
                                ((SystemDBData)this.savedCustomerData[i]).value = val;
                                ((SystemDBData)this.savedCustomerData[i]).displayValue = val;
                            }
                            found = true;
                            break;
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Copies what the user typed into savedCustomerData. Nothing happens when IsCurrentPage
        /// returns false. Disabled controls are skipped, so blocked, read-only and primary key
        /// fields are never written back. A control that is neither ucCombobox nor ucTextbox yields
        /// "", which is stored as null.
        /// </summary>
        private void SaveCustomerColValues()
        {
            if (!IsCurrentPage())
                return;
            foreach (Control control in flowCarddata.Controls)
            {
                if (control.Enabled == false)
                    continue;
                var tempCol = control.Tag;
                string val = "";
                if (control is ucCombobox)
                {
                    val = ((ucCombobox)control).GetSelectedText();
                }
                else if (control is ucTextbox)
                {
                    val = ((ucTextbox)control).GetText();
                }
                // Card data fields update their entry, or append one when none exists yet.
                if (!InsertCarddataValues(tempCol, val))
                {
                    InsertNewFieldToSavedCustomerData(tempCol, val);
                }
            }
            // In the priority panel, only entries that already exist are updated, using the same
            // conversion rules inline. A value whose field has no buffer entry is dropped.
            // Example: a DATETIME field holding "1990-12-31" is stored as a DateTime, while text
            // that does not parse stays a string.
            foreach (Control control in flowPrioFields.Controls)
            {
                if (control.Enabled == false)
                    continue;
                var tempCol = control.Tag;
                string val = "";
                if (control is ucCombobox)
                {
                    val = ((ucCombobox)control).GetSelectedText();
                }
                else if (control is ucTextbox)
                {
                    val = ((ucTextbox)control).GetText();
                }

                for (int i = this.savedCustomerData.Count - 1; i >= 0; i--)
                {
                    if (this.savedCustomerData[i] is CustomerDBData && tempCol is CustomerField)
                    {
                        if (((CustomerDBData)this.savedCustomerData[i]).column.name.Equals(((CustomerField)tempCol).name))
                        {
                            if (string.IsNullOrEmpty(val))
                            {
                                ((CustomerDBData)this.savedCustomerData[i]).value = null;
                            }
                            else
                            {
                                if (((CustomerField)tempCol).type == DB_DataType.BIT)
                                {
                                    if (val.Equals("1") || val.Equals("True"))
                                        ((CustomerDBData)this.savedCustomerData[i]).value = true;
                                    else
                                        ((CustomerDBData)this.savedCustomerData[i]).value = false;
                                }
                                else if (((CustomerField)tempCol).type == DB_DataType.DATETIME)
                                {
                                    try
                                    {
                                        DateTime temp = DateTime.Parse(val);
                                        ((CustomerDBData)this.savedCustomerData[i]).value = temp;
                                    }
                                    catch (Exception)
                                    {
                                        ((CustomerDBData)this.savedCustomerData[i]).value = val;
                                    }
                                }
                                else
                                    ((CustomerDBData)this.savedCustomerData[i]).value = val;
                            }
                            break;
                        }
                    }
                    else if (this.savedCustomerData[i] is SystemDBData && tempCol is SystemField)
                    {
                        if (((SystemDBData)this.savedCustomerData[i]).column.systemField == ((SystemField)tempCol).systemField)
                        {
                            if (((SystemDBData)this.savedCustomerData[i]).column.systemField == ESystemField.sys_cardId ||
                                ((SystemDBData)this.savedCustomerData[i]).column.systemField == ESystemField.sys_emailAddr)
                            {
                                if (string.IsNullOrEmpty(val))
                                {
                                    ((SystemDBData)this.savedCustomerData[i]).value = null;
                                    ((SystemDBData)this.savedCustomerData[i]).displayValue = "";
                                }
                                else
                                {
                                    ((SystemDBData)this.savedCustomerData[i]).value = val;
                                    ((SystemDBData)this.savedCustomerData[i]).displayValue = val;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        private void ClearCarddataValues()
        {
        }

        private void ClearPriodataValues()
        {
        }

        /// <summary>
        /// Compares the combobox selection with currentSelectedLayout, updates it, and reports
        /// whether the layout changed. The first call while ControlInit is set always returns true
        /// and clears the flag. A change between a layout and no layout counts as a change; staying
        /// with no layout does not. Between two layouts only cardTypeId is compared, so 3 to 5
        /// gives true and 3 to 3 gives false.
        /// </summary>
        private bool LayoutChanged()
        {
            IDO360_CardType selectedLayout = this.GetSelectedLayout();
            if (ControlInit)
            {
                currentSelectedLayout = selectedLayout;
                this.ControlInit = false;
                return true;
            }

            if (currentSelectedLayout != null && selectedLayout == null)
            {
                currentSelectedLayout = selectedLayout;
                return true;
            }

            if (currentSelectedLayout == null && selectedLayout != null)
            {
                currentSelectedLayout = selectedLayout;
                return true;
            }
            if (selectedLayout == null && currentSelectedLayout == null)
            {
                return false;
            }
            else if (selectedLayout.cardTypeId != currentSelectedLayout.cardTypeId)
            {
                currentSelectedLayout = selectedLayout;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the card data panel from the selected layout's column names and shows the
        /// signature box only when the layout uses a signature. The flow panel is hidden while its
        /// controls are replaced and shown again at the end.
        /// </summary>
        private void InitLayoutData()
        {
            List<string> layoutColumns = this.GetLayoutDBColumns();
            bool hasSignature = HasSignature(layoutColumns);
            SetSignatureVisible(hasSignature);
            flowCarddata.Visible = false;
            this.flowCarddata.Controls.Clear();

            // A layout without columns hides the whole card data container.
            if (layoutColumns.Count == 0)
            {
                this.pnCardDataContainer.Visible = false;
            }
            else
            {
                int elementsHeight = 0;
                foreach (string elem in layoutColumns)
                {
                    // displayedFields is searched first, then allFields, so a layout column that
                    // is not prioritised still gets an input. A column name matching neither list
                    // adds no control.
                    if (!AddDetailControls(displayedFields, elem, ref elementsHeight))
                    {
                        AddDetailControls(allFields, elem, ref elementsHeight);
                    }
                }
                // The height is sized as if the controls stood one per row: header plus the sum of
                // the control heights plus 20. Example: a header of 30 and three controls of 40
                // give 30 + 120 + 20 = 170.
                elementsHeight += 20;

                this.pnCardDataContainer.Height = pnCarddataHeader.Height + elementsHeight;
                this.pnCardDataContainer.Visible = true;
            }
            flowCarddata.Visible = true;
        }

        /// <summary>
        /// Adds an input control for the first field in iterateObj that matches elem and returns
        /// whether one was added. System fields match by systemFieldName; card type, picture and
        /// signature are never added here. Only card ID and email get editable boxes. Customer
        /// fields match by column name and need one of the six listed data types; any other type
        /// adds nothing and returns false.
        /// </summary>
        private bool AddDetailControls(List<object> iterateObj, string elem, ref int elementsHeight)
        {
            bool added = false;
            foreach (var tempCol in iterateObj)
            {
                if (tempCol is SystemField)
                {
                    var tempSysDB = (SystemField)tempCol;
                    if (tempSysDB.systemField == ESystemField.sys_cardType ||
                        tempSysDB.systemField == ESystemField.sys_picture ||
                        tempSysDB.systemField == ESystemField.sys_signature ||
                        !tempSysDB.systemFieldName.Equals(elem))
                    {
                        continue;
                    }

                    ucTextbox txtBox = new ucTextbox();
                    txtBox.SetHint(tempSysDB.localeName);
                    txtBox.SetText("");
                    txtBox.Width = 250;
                    Padding margin = new Padding(0, 15, 20, 0);
                    txtBox.Margin = margin;
                    txtBox.Tag = tempSysDB;
                    txtBox.InitCustomerControl(this);
                    txtBox.Enter += Box_Enter;
                    if (tempSysDB.systemField == ESystemField.sys_cardId ||
                        tempSysDB.systemField == ESystemField.sys_emailAddr)
                    {
                        txtBox.Enabled = true;
                    }
                    else
                    {
                        txtBox.Enabled = false;
                    }
                    this.flowCarddata.Controls.Add(txtBox);
                    elementsHeight += txtBox.Height;
                    added = true;
                    break;
                }
                else
                {
                    var tempCustDB = (CustomerField)tempCol;
                    if (!tempCustDB.name.Equals(elem))
                    {
                        continue;
                    }
                    if (tempCustDB.type == DB_DataType.VARCHAR || tempCustDB.type == DB_DataType.INT ||
                        tempCustDB.type == DB_DataType.NVARCHAR || tempCustDB.type == DB_DataType.BIGINT ||
                        tempCustDB.type == DB_DataType.BIT || tempCustDB.type == DB_DataType.DATETIME)
                    {
                        // A column with drop-down values becomes a combobox whose list starts with
                        // "" at index 0, so the initial selection means no value.
                        if (tempCustDB.configuration.dropDownValues.Count > 0)
                        {
                            ucCombobox comboBox = new ucCombobox();
                            comboBox.SetHint(tempCustDB.name);
                            comboBox.SetStyle(ComboBoxStyle.DropDown);
                            comboBox.SetEditCombo();
                            List<string> tempList = new List<string>();
                            tempList.Add("");
                            foreach (var row in tempCustDB.configuration.dropDownValues)
                            {
                                tempList.Add(row.databaseValue);
                            }
                            comboBox.InitCombobox(tempList, 0);
                            comboBox.Width = 250;

                            Padding margin = new Padding(0, 15, 20, 0);
                            comboBox.Margin = margin;
                            comboBox.Tag = tempCustDB;
                            comboBox.InitCustomerControl(this);
                            comboBox.Enter += Box_Enter;
                            // The primary key column is always disabled, and other columns are
                            // disabled when their configuration is blocked. A read-only customer
                            // table overrides both and disables every customer column.
                            if (tempCustDB.name.Equals(this.sysConfig.customerPrimaryKey))
                            {
                                comboBox.Enabled = false;
                            }
                            else
                            {
                                comboBox.Enabled = !tempCustDB.configuration.isBlocked;
                            }
                            if (frmMainApp.GetSysConfig().customerTableReadOnly)
                            {
                                comboBox.Enabled = false;
                            }
                            this.flowCarddata.Controls.Add(comboBox);
                            elementsHeight += comboBox.Height;
                            added = true;
                            break;
                        }
                        else
                        {
                            ucTextbox txtBox = new ucTextbox();
                            txtBox.SetHint(tempCustDB.name);
                            txtBox.SetText("");
                            txtBox.Width = 250;
                            Padding margin = new Padding(0, 15, 20, 0);
                            txtBox.Margin = margin;
                            txtBox.Tag = tempCustDB;
                            txtBox.InitCustomerControl(this);
                            // Entering any input marks the form as edited through Box_Enter.
                            txtBox.Enter += Box_Enter;
                            if (tempCustDB.name.Equals(this.sysConfig.customerPrimaryKey))
                            {
                                txtBox.Enabled = false;
                            }
                            else
                            {
                                txtBox.Enabled = !tempCustDB.configuration.isBlocked;
                            }
                            if (frmMainApp.GetSysConfig().customerTableReadOnly)
                            {
                                txtBox.Enabled = false;
                            }
                            this.flowCarddata.Controls.Add(txtBox);
                            elementsHeight += txtBox.Height;
                            added = true;
                            break;
                        }
                    }
                }
            }
            return added;
        }

        /// <summary>
        /// Fills the priority panel with every displayed field that the card data panel does not
        /// already show, so no field appears in both panels. It therefore has to run after
        /// InitLayoutData. The fields already in use are collected from the Tag of each card data
        /// control. Layout work is suspended while the controls are created and resumed afterwards.
        /// </summary>
        public void InitPrioFields()
        {
            flowPrioFields.Visible = false;
            this.pnPrioFieldsContainer.SuspendLayout();

            List<object> unPrioFields = new List<object>();
            foreach (Control control in flowCarddata.Controls)
            {
                var tempCol = control.Tag;
                unPrioFields.Add(tempCol);
            }

            this.flowPrioFields.Controls.Clear();
            foreach (var prioField in displayedFields)
            {
                bool skip = false;
                foreach (var carddataUsedField in unPrioFields)
                {
                    // System fields are compared by systemFieldName and customer fields by column
                    // name. A system field never matches a customer field with the same text.
                    if (prioField is SystemField && carddataUsedField is SystemField &&
                        (prioField as SystemField).systemFieldName.Equals((carddataUsedField as SystemField).systemFieldName))
                    {
                        skip = true;
                        break;
                    }
                    else if (prioField is CustomerField && carddataUsedField is CustomerField &&
                        (prioField as CustomerField).name.Equals((carddataUsedField as CustomerField).name))
                    {
                        skip = true;
                        break;
                    }
                }
                if (!skip)
                {
                    if(prioField is SystemField)
                    {
                        SystemField tempSysDB = (SystemField)prioField;
                        // Card type and picture never get a text box. The signature is already
                        // missing from displayedFields.
                        if (tempSysDB.systemField != ESystemField.sys_cardType &&
                            tempSysDB.systemField != ESystemField.sys_picture)
                        {
                            ucTextbox txtBox = new ucTextbox();
                            txtBox.SetHint(tempSysDB.localeName);
                            txtBox.SetText("");
                            txtBox.Width = 250;
                            Padding margin = new Padding(0, 15, 20, 0);
                            txtBox.Margin = margin;
                            txtBox.Tag = tempSysDB;
                            txtBox.InitCustomerControl(this);
                            txtBox.Enter += Box_Enter;
                            if (tempSysDB.systemField == ESystemField.sys_cardId ||
                                tempSysDB.systemField == ESystemField.sys_emailAddr)
                            {
                                txtBox.Enabled = true;
                            }
                            else
                            {
                                txtBox.Enabled = false;
                            }
                            this.flowPrioFields.Controls.Add(txtBox);
                        }
                    }
                    else
                    {
                        CustomerField tempCustDB = (CustomerField)prioField;
                        // Uses the same control rules as AddDetailControls: the same six supported
                        // types, a combobox when drop-down values exist, and disabling for the
                        // primary key, blocked columns or a read-only table.
                        if (tempCustDB.type == DB_DataType.VARCHAR || tempCustDB.type == DB_DataType.INT ||
                            tempCustDB.type == DB_DataType.NVARCHAR || tempCustDB.type == DB_DataType.BIGINT ||
                            tempCustDB.type == DB_DataType.BIT || tempCustDB.type == DB_DataType.DATETIME)
                        {
                            if (tempCustDB.configuration.dropDownValues.Count > 0)
                            {
                                ucCombobox comboBox = new ucCombobox();
                                comboBox.SetHint(tempCustDB.name);
                                comboBox.SetStyle(ComboBoxStyle.DropDown);
                                comboBox.SetEditCombo();
                                List<string> tempList = new List<string>();
                                tempList.Add("");
                                foreach (var row in tempCustDB.configuration.dropDownValues)
                                {
                                    tempList.Add(row.databaseValue);
                                }
                                comboBox.InitCombobox(tempList, 0);
                                comboBox.Width = 250;
                                Padding margin = new Padding(0, 15, 20, 0);
                                comboBox.Margin = margin;
                                comboBox.Tag = tempCustDB;
                                comboBox.InitCustomerControl(this);
                                comboBox.Enter += Box_Enter;
                                if (tempCustDB.name.Equals(this.sysConfig.customerPrimaryKey))
                                {
                                    comboBox.Enabled = false;
                                }
                                else
                                {
                                    comboBox.Enabled = !tempCustDB.configuration.isBlocked;
                                }
                                if (frmMainApp.GetSysConfig().customerTableReadOnly)
                                {
                                    comboBox.Enabled = false;
                                }
                                this.flowPrioFields.Controls.Add(comboBox);
                            }
                            else
                            {
                                ucTextbox txtBox = new ucTextbox();
                                txtBox.SetHint(tempCustDB.name);
                                txtBox.SetText("");
                                txtBox.Width = 250;
                                Padding margin = new Padding(0, 15, 20, 0);
                                txtBox.Margin = margin;
                                txtBox.Tag = tempCustDB;
                                txtBox.InitCustomerControl(this);
                                txtBox.Enter += Box_Enter;
                                if (tempCustDB.name.Equals(this.sysConfig.customerPrimaryKey))
                                {
                                    txtBox.Enabled = false;
                                }
                                else
                                {
                                    txtBox.Enabled = !tempCustDB.configuration.isBlocked;
                                }
                                if (frmMainApp.GetSysConfig().customerTableReadOnly)
                                {
                                    txtBox.Enabled = false;
                                }
                                this.flowPrioFields.Controls.Add(txtBox);
                            }
                        }
                    }
                }
            }

            // The container is shown and brought to the front only when at least one priority
            // control was created.
            if (this.flowPrioFields.Controls.Count > 0)
            {
                this.pnPrioFieldsContainer.Visible = true;
                this.pnPrioFieldsContainer.BringToFront();
            }
            else
                this.pnPrioFieldsContainer.Visible = false;

            this.pnPrioFieldsContainer.ResumeLayout(false);
            this.pnPrioFieldsContainer.PerformLayout();

            flowPrioFields.Visible = true;
        }

        private void InitSpareData()
        {

        }

        /// <summary>
        /// Saves the current values, then removes priority controls whose field name is missing
        /// from prioFields. Customer fields are named by column, system fields by enum name. When
        /// prioFields is empty, nothing is removed. The panels are then shown or hidden according
        /// to how many controls remain.
        /// </summary>
        private void RemoveSpareData()
        {
            this.SaveCustomerColValues();
            // Iterates backwards so that RemoveAt does not shift controls that have not been
            // checked yet.
            for (int i = this.flowPrioFields.Controls.Count - 1; i >= 0; i--)
            {
                var control = this.flowPrioFields.Controls[i];
                string fieldName = control.Tag is CustomerField ? ((CustomerField)control.Tag).name : ((SystemField)control.Tag).systemField.ToString();
                bool found = false;
                foreach (var str in this.prioFields)
                {
                    if (str.Equals(fieldName))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    if (prioFields.Count > 0)
                        this.flowPrioFields.Controls.RemoveAt(i);
                }
            }
            if (this.flowPrioFields.Controls.Count > 0)
            {
                this.flowPrioFields.Visible = true;
                this.Update();
                this.pnPrioData.Visible = true;
                this.Update();
            }
            else
            {
                this.pnPrioData.Visible = false;
                this.Update();
                this.flowPrioFields.Visible = false;
                this.Update();
            }
        }

        /// <summary>
        /// Wired to the Enter event of every generated input, so focusing any field enables saving
        /// and marks the form as being edited.
        /// </summary>
        private void Box_Enter(object sender, EventArgs e)
        {
            this.SetBtnSaveActive(true);
        }

        private void SetBtnSaveActive(bool active = true)
        {
            this.btnSave.Enabled = active;
            isInEdit = active;
            this.Update();
        }

        /// <summary>
        /// Both change callbacks only redraw the layout preview.
        /// </summary>
        public void IndexChanged()
        {
            Console.WriteLine("Display Layout from index changed");
            this.DisplayLayoutPreview();
        }

        public void CustomTextChanged()
        {
            Console.WriteLine("Display Layout from index changed");
            this.DisplayLayoutPreview();
        }

        /// <summary>
        /// Loads the layouts and fills the combobox with sUseNoLayout at index 0, followed by the
        /// layout names in list order. Lookups later match by name, so if two layouts share a name
        /// the first one wins.
        /// </summary>
        private void InitLayoutsCombobox()
        {
            layouts = this.systemDB.GetLayouts(true, false);

            this.cbLayoutNames.Items.Clear();
            this.cbLayoutNames.Items.Add(sUseNoLayout);
            foreach (var layout in layouts)
            {
                this.cbLayoutNames.Items.Add(layout.name);
            }

            this.pnAddLayout.Focus();
        }

        private void pnAddLayout_MouseEnter(object sender, EventArgs e)
        {
            this.pnAddLayout.Width = 22;
        }

        private void pnAddLayout_MouseHover(object sender, EventArgs e)
        {
            this.pnAddLayout.Width = 22;
        }

        private void pnAddLayout_MouseLeave(object sender, EventArgs e)
        {
            this.pnAddLayout.Width = 20;
        }

        private void pnAddLayout_Click(object sender, EventArgs e)
        {
        }

        public void FilterClickedForSelection(int id)
        {
        }

        public void FilterClickedForDelete(int id)
        {
        }

        /// <summary>
        /// Returns the card type ID of the selected layout by matching its name. It returns 0 for
        /// the no-layout entry or when no layout has that name.
        /// </summary>
        public int GetSelectedLayoutID()
        {
            int typeID = 0;

            string name = cbLayoutNames.SelectedItem.ToString();
            if (name.Equals(sUseNoLayout))
            {
                return typeID;
            }
            foreach(var layout in layouts)
            {
                if (layout.name.Equals(name))
                {
                    typeID = layout.cardTypeId;
                    break;
                }
            }
            return typeID;
        }

        /// <summary>
        /// Uses the selected index instead of the no-layout name: index 0 or -1 returns 0 without
        /// searching. Otherwise the ID of the first layout with the selected name is returned.
        /// </summary>
        public int GetSelectedLayoutId()
        {
            int id = 0;
            if (this.cbLayoutNames.SelectedIndex > 0)
            {
                foreach (var layout in this.layouts)
                {
                    if (this.cbLayoutNames.SelectedItem.ToString().Equals(layout.name))
                    {
                        id = layout.cardTypeId;
                        break;
                    }
                }
            }
            return id;
        }

        /// <summary>
        /// Returns the selected layout object. It returns null for the no-layout entry, for no
        /// selection, or when no layout name matches.
        /// </summary>
        private IDO360_CardType GetSelectedLayout()
        {
            IDO360_CardType selectedLayout = null;
            if (this.cbLayoutNames.SelectedIndex > 0)
            {
                foreach (var layout in this.layouts)
                {
                    if (this.cbLayoutNames.SelectedItem.ToString().Equals(layout.name))
                    {
                        selectedLayout = layout;
                        break;
                    }
                }
            }
            return selectedLayout;
        }

        /// <summary>
        /// Returns true when cardId is allowed for the card type; bounds are inclusive. Card type 0
        /// uses the global numbering: with autoNumFrom 1000 and autoNumTo 1999, 1999 passes and
        /// 2000 fails, and without global numbering every ID passes. Otherwise the first layout
        /// with that cardTypeId decides, using its own range when autoNum is set. A card type ID
        /// that matches no layout returns false.
        /// </summary>
        private bool CardIdInRange(int cardId, int newCardType)
        {
            bool outOfRange = false;
            if (newCardType == 0)
            {
                SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
                if (sysConfig.globalAutoNum)
                {
                    if (cardId >= sysConfig.autoNumFrom && cardId <= sysConfig.autoNumTo)
                        return true;
                }
                else
                    return true;
            }
            else
            {
                foreach (var layout in this.layouts)
                {
                    if (layout.cardTypeId == newCardType)
                    {
                        if (layout.autoNum)
                        {
                            if (cardId >= layout.numFrom && cardId <= layout.numTo)
                                return true;
                        }
                        else
                            return true;
                    }
                }
            }
            return outOfRange;
        }
    }
}
