/*
 * Implements a WinForms control for entering a new customer or editing a stored one, with photo,
 * signature, card type and field inputs held in two flow panels. SetSubscription prepares
 * localized texts and icons and puts the control into create mode, and EnterEditMode switches to
 * edit mode with page navigation when an ID list was supplied. ShowCustomerData builds a dataset
 * from the customer and system databases, keeps its entries in savedCustomerData and selects the
 * stored card type in the layout combobox. FillControlsWithValues then pushes such an entry list
 * into every input by matching each control's Tag against the entries, and decodes the stored
 * picture and signature. The methods share mode, currentID, currentSelectedDataset and
 * savedCustomerData, and DisconnectDB drops both database connections and resets the selection
 * state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.LayoutEditor;
using ID_Office_360.src.Logging;
using ID_Office_360.src.Licensing;

using ID_Office_360.src.Language;
using System.IO;
using System.Security.AccessControl;
using ID_Office_360.src.Colors;
using System.Transactions;
using System.DirectoryServices.AccountManagement;


namespace ID_Office_360.src.CustomerData
{
    public partial class ucAddNewCustomer : UserControl
    {

        /// <summary>
        /// True while the picture box shows the person placeholder icon; FillControlsWithValues
        /// sets it to false only after stored picture bytes decode into an image.
        /// </summary>
        private bool usingPlaceholderImage = true;
        /// <summary>
        /// Stays empty until SetSubscription builds it from the localized "Without" message wrapped
        /// in three dashes on each side.
        /// </summary>
        private string sUseNoLayout = "";
        /// <summary>
        /// Starts true, and DisconnectDB sets it back to true.
        /// </summary>
        private bool ControlInit = true;

        private bool enter = false;

        private IDO360_DBConfig config;
        private SystemConfiguration sysConfig;
        private List<IDO360_CardType> layouts;
        private List<IDO360_User> users;
        /// <summary>
        /// Holds a private copy of the bytes of the currently shown customer photo, and is null
        /// whenever the placeholder is shown.
        /// </summary>
        private string selectedImgString;
        private byte[] currentImgBytes;

        /// <summary>
        /// Record IDs used for page navigation; when null, EnterEditMode does nothing and the
        /// control stays in create mode.
        /// </summary>
        public List<int> customerIDList;

        private bool DisplaySpareData = false;
        private List<object> displayedFields;
        private List<object> allFields;
        private List<CustomerField> currentCustomerFields = new List<CustomerField>();
        private List<CustomerField> allCustomerFields = new List<CustomerField>();
        /// <summary>
        /// Mixed list of SystemDBData and CustomerDBData entries; ShowCustomerData puts system
        /// entries first, and FillControlsWithValues tells the two apart by type.
        /// </summary>
        private List<object> savedCustomerData;
        private List<ColumnConfiguration> columnConfigs = new List<ColumnConfiguration>();
        private List<string> prioFields;

        private DatabaseWrapper customerDB;
        private DatabaseWrapper systemDB;

        /// <summary>
        /// CREATE or EDIT; decides whether InEdit inspects the inputs and whether
        /// FillControlsWithValues rebuilds the field panels first.
        /// </summary>
        private MODE mode;
        /// <summary>
        /// Set to 0 by SetSubscription; ShowCustomerData moves it to the loaded ID only when it is
        /// already positive.
        /// </summary>
        public int currentID;
        private int currentPageNum;

        /// <summary>
        /// Width to height ratio of 3 to 4.
        /// </summary>
        private ImageRatio currentRatio = new ImageRatio() { w = 3, h = 4};

        private frmMainApp mainApp;

        /// <summary>
        /// Edit flag set by SetInEdit; InEdit returns it directly outside create mode.
        /// </summary>
        private bool isInEdit;
        /// <summary>
        /// ID passed to SetSubscription and later handed to the page dock by EnterEditMode as its
        /// starting record.
        /// </summary>
        private int reallycurrentId;
        private Cardtypes.LayoutThread layoutImgThread;
        private IDO360_CardType currentSelectedLayout;
        /// <summary>
        /// Dataset of the record last loaded by ShowCustomerData, or null after SetSubscription;
        /// FillControlsWithValues reads its primary key value for the key field.
        /// </summary>
        private CCustomerData currentSelectedDataset;

        private IContainer components;
        private Panel pnOverview;
        private Panel pnAddNewCard;
        private Panel pnSpacer;
        private Panel pnNavContent;
        private Panel pnSwitchToCards;
        private Panel pnSpacerCardsList;
        private Panel pnSwitchToListView;
        private Panel pnSpacerNavigation;
        private Label lbMainControl;
        private Panel panel3;
        private Panel pnDataContainer;
        private Panel pnCardType;
        private Panel pnCustomerData;
        private Panel pnLayoutControlContainer;
        private Label lbCurrentMode;
        private Label lbArrow;
        private Panel panel5;
        private Panel pnPreviewContent;
        private Panel panel9;
        private Label lbBackPreview;
        private Panel panel6;
        private Panel panel7;
        private Label lbFrontPreview;
        private Panel pnNavigationOverview;
        private Panel panel10;
        private Panel pnPrint;
        private Button btnPrintData;
        private Panel pnSave;
        private Button btnSave;
        private Panel panelAddNew;
        private Button btnAddNew;
        private Panel panel15;
        private Button btnGoBack;
        private Panel pnSearchBar;
        private Panel pnSearchBox;
        private TextBox tbSearch;
        private Panel pnSearch;
        private Panel panel17;
        private Panel pnDataOutline;
        private Panel pnBorder;
        private Panel pnOutlineBorder;
        private Panel pnPicture;
        private Panel pnImageMain;
        private Panel pnImageContainer;
        private Panel pnPicFrame;
        private Button btnDeletePhoto;
        private Panel pnCardtypeCtrl;
        private Panel pnSelectedCardtypes;
        private FlowLayoutPanel pnFilterElements;
        private Panel pnCardtypeSel;
        private Panel pnAddLayout;
        private Panel panel1;
        private Label lbCArdtype;
        private Panel pnCbContainer;
        private Panel pnComboSubContainer;
        private ComboBox cbLayoutNames;
        private Button btnAddPhotoAlt;
        private Button btnAddPhoto;
        private Panel pnData;
        private Panel pnPrioFieldsContainer;
        /// <summary>
        /// Panel of priority inputs; like flowCarddata, every child must carry a CustomerField or
        /// SystemField in its Tag, because FillControlsWithValues casts any other Tag to
        /// SystemField.
        /// </summary>
        private FlowLayoutPanel flowPrioFields;
        private Panel pnPrioData;
        private Label lbPrioData;
        private Panel pnCardDataContainer;
        /// <summary>
        /// Panel of card data inputs, walked by ResetAllInput, InEdit and FillControlsWithValues in
        /// the same way as flowPrioFields.
        /// </summary>
        private FlowLayoutPanel flowCarddata;
        private Panel pnCarddataHeader;
        private Label lbCarddata;
        private Panel pnDataNavigation;
        private Label lbAllData;
        private Panel pnShowAllDataContainer;
        private Label lbShowAllData;
        private Panel pnShowAllData;
        private Panel pnNavigation;
        private ucPageInfoDockLeft ucPageInfoDockLeft1;
        private BackgroundWorker backgroundWorker1;
        private Panel panel8;
        private Panel panel4;
        private Panel panel2;
        private PictureBox pbLayoutBack;
        private PictureBox pbLayoutFront;
        private PictureBox pbCustomerPicture;
        private Panel pnOnlinePicture;
        private Button btnOnlinePicture;
        private Panel panel13;
        private Button btnDelSig;
        private Button btnAddSig;
        private Panel pnSigContainer;
        private PictureBox pbSignature;
        private Label lbSignature;
        private Panel pnSigMain;

        /// <summary>
        /// Builds the designer controls, then turns on double buffered user painting.
        /// </summary>
        public ucAddNewCustomer()
        {
            InitializeComponent();

            // With all three styles set, painting happens only in WM_PAINT into an off-screen
            // buffer, which avoids flicker from separate background erasing.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Each connection is disconnected and then set to null, so a second call finds both null
        /// and does nothing.
        /// </summary>
        public void DisconnectDB()
        {
            if (customerDB != null)
            {
                customerDB.Disconnect();
                customerDB = null;
            }

            if (systemDB != null)
            {
                systemDB.Disconnect();
                systemDB = null;
            }


            // Puts ControlInit back to its starting value and forgets the selected layout, so the
            // next session starts with no card type chosen.
            ControlInit = true;
            currentSelectedLayout = null;
        }


        /// <summary>
        /// Must run before ShowCustomerData, because it assigns sysConfig and savedCustomerData,
        /// which that method uses; it also resets the control to create mode with currentID 0 and
        /// no dataset.
        /// </summary>
        public void SetSubscription(frmMainApp app, List<int> customerIDList = null, int currentId = 0)
        {
            this.reallycurrentId = currentId;
            mainApp = app;

            // Text of the combobox entry for "no layout", rebuilt here so it follows the current
            // language.
            sUseNoLayout = "---" + LocaleWrapper.GetMsg(localeComponent.Without) + "---";

            lbFrontPreview.Text = LocaleWrapper.GetMsg(localeComponent.Front);
            lbBackPreview.Text = LocaleWrapper.GetMsg(localeComponent.Back);

            lbCarddata.Text = LocaleWrapper.GetMsg(localeComponent.Desc_Cardtype) + " " + LocaleWrapper.GetMsg(localeComponent.Desc_Data);
            lbPrioData.Text = LocaleWrapper.GetMsg(localeComponent.Txt_CustomerData);

            // The two leading spaces keep the caption apart from the icon set on the button below.
            btnSave.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            btnPrintData.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            btnGoBack.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Msg_GoBack);

            btnGoBack.Image = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Black, 20);
            btnSave.Image = SVGImporter.GetBitmap(Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
            btnPrintData.Image = SVGImporter.GetBitmap(Properties.Resources.print_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
            btnAddNew.Image = SVGImporter.GetBitmap(Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnAddPhoto.Image = SVGImporter.GetBitmap(Properties.Resources.add_a_photo_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 30);
            btnAddPhotoAlt.Image = SVGImporter.GetBitmap(Properties.Resources.add_photo_alternate_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 30);
            btnDeletePhoto.Image = SVGImporter.GetBitmap(Properties.Resources.no_accounts_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 30);
            btnAddSig.Image = SVGImporter.GetBitmap(Properties.Resources.draw_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 25);
            btnDelSig.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 25);

            lbCArdtype.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtype);
            lbCArdtype.ForeColor = ColorCodes.Medium_Emphasis;

            btnOnlinePicture.Image = SVGImporter.GetBitmap(Properties.Resources.photo_camera_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
            btnOnlinePicture.Text = "  " + LocaleWrapper.GetMsg(localeComponent.OnlinePictureRequest);
            btnOnlinePicture.Font = LocaleWrapper.GetButtonFont();

            savedCustomerData = new List<object>();
            sysConfig = frmMainApp.GetSysConfig();
            mode = MODE.CREATE;
            this.customerIDList = customerIDList;
            currentID = 0;
            currentSelectedDataset = null;

            // The page dock gets a reference to this control before SetNavLabels writes the mode
            // label and disables saving.
            ucPageInfoDockLeft1.RegisterControl(this);
            SetNavLabels(mode);
        }

        /// <summary>
        /// Blanks every text input in both panels; each combobox is reinitialized with a single
        /// empty item at index 0, which also drops its dropdown values, and other control types are
        /// left alone.
        /// </summary>
        public void ResetAllInput()
        {
            foreach (Control c in flowCarddata.Controls)
            {
                if (c is ucTextbox)
                {
                    (c as ucTextbox).SetText("");
                } else if (c is ucCombobox)
                {
                    (c as ucCombobox).InitCombobox(new List<string>() { "" }, 0);
                }
            }

            foreach (Control c in flowPrioFields.Controls)
            {
                if (c is ucTextbox)
                {
                    (c as ucTextbox).SetText("");
                }
                else if (c is ucCombobox)
                {
                    (c as ucCombobox).InitCombobox(new List<string>() { "" }, 0);
                }
            }
        }


        /// <summary>
        /// In create mode the answer comes from the inputs themselves: true as soon as any textbox
        /// or combobox in the card data panel and then the priority panel has non-empty text. In
        /// edit mode it returns the flag last passed to SetInEdit.
        /// </summary>
        public bool InEdit()
        {
            if (mode == MODE.CREATE)
            {
                foreach (Control c in flowCarddata.Controls)
                {
                    if (c is ucTextbox && !String.IsNullOrEmpty((c as ucTextbox).GetText()))
                    {
                        return true;
                    } else if (c is ucCombobox && !String.IsNullOrEmpty((c as ucCombobox).GetText()))
                    {
                        return true;
                    }
                }

                foreach (Control c in flowPrioFields.Controls)
                {
                    if (c is ucTextbox && !String.IsNullOrEmpty((c as ucTextbox).GetText()))
                    {
                        return true;
                    } else if (c is ucCombobox && !String.IsNullOrEmpty((c as ucCombobox).GetText()))
                    {
                        return true;
                    }
                }
                // The stored flag is cleared only when create mode finds every input empty; a true
                // result does not set it.
                isInEdit = false;

                return false;
            }
            else
            {
                return isInEdit;
            }
        }

        /// <summary>
        /// Returns the value just assigned, so callers can set and test in one expression.
        /// </summary>
        public bool SetInEdit(bool isInEdit)
        {
            return this.isInEdit = isInEdit;
        }

        /// <summary>
        /// Stores the mode, disables saving, and sets the mode label text with a width that fits
        /// that text; a mode other than CREATE or EDIT keeps the previous label.
        /// </summary>
        public void SetNavLabels(MODE mode)
        {
            this.mode = mode;
            SetBtnSaveActive(false);

            switch (this.mode)
            {
                case MODE.CREATE:
                    lbCurrentMode.Text = LocaleWrapper.GetMsg(localeComponent.Txt_NewCustomerData);
                    lbCurrentMode.Width = LabelHelper.GetTextWidth(lbCurrentMode);
                    break;
                case MODE.EDIT:
                    lbCurrentMode.Text = LocaleWrapper.GetMsg(localeComponent.Context_Edit);
                    lbCurrentMode.Width = LabelHelper.GetTextWidth(lbCurrentMode);
                    break;
            }

            // Repaints at once so the new label shows before any following long work.
            this.Update();
        }

        /// <summary>
        /// The print panel is visible only when licensed and, if a user is logged in, that user has
        /// the print or the multiprint right. For example licensed with print false and multiprint
        /// true shows it, both false hides it, and with no user logged in a licensed control keeps
        /// it visible.
        /// </summary>
        public void UpdateLicense(bool licenced)
        {
            pnPrint.Visible = licenced;

            if (licenced)
            {
                if (frmMainApp.GetCurrentUser() != null)
                {
                    if (frmMainApp.GetCurrentUser().userRole.print) { pnPrint.Visible = true; }
                    if (frmMainApp.GetCurrentUser().userRole.multiprint) { pnPrint.Visible = true; }
                    // Runs after the two checks above, so it alone can hide the panel again when
                    // the user has neither right.
                    if (!frmMainApp.GetCurrentUser().userRole.print && !frmMainApp.GetCurrentUser().userRole.multiprint) { pnPrint.Visible = false; }
                }
            }

            // The online picture button follows only the license service, independent of user
            // rights.
            pnOnlinePicture.Visible = LicenseWrapper.OnlinePictureServiceActive();

            // A read-only customer table hides both the add-new panel and panel4, and otherwise
            // both are shown again.
            if (frmMainApp.GetSysConfig().customerTableReadOnly)
            {
                panelAddNew.Visible = false;
                panel4.Visible = false;
            }
            else
            {
                panelAddNew.Visible = true;
                panel4.Visible = true;
            }


        }

        /// <summary>
        /// Switches to edit mode only when an ID list exists: the dock hides its add-new entry,
        /// shows page navigation and starts its pages at the ID given to SetSubscription.
        /// </summary>
        public void EnterEditMode()
        {
            if (customerIDList != null)
            {
                mode = MODE.EDIT;
                ucPageInfoDockLeft1.SetAddNewVisible(false);
                ucPageInfoDockLeft1.SetPageNavVisibility(true);
                ucPageInfoDockLeft1.InitPages(customerIDList, reallycurrentId);
                SetNavLabels(mode);
            }
        }

        /// <summary>
        /// Loads one record: it builds a dataset, reads customer and system values into it, keeps
        /// its entries in savedCustomerData, fills the layout combobox and selects the stored card
        /// type. customerDB and systemDB must already be connected, since both are used without a
        /// null check.
        /// </summary>
        public void ShowCustomerData(int customerID)
        {

            // Applies the same print rule as UpdateLicense but asks LicenseWrapper.isLicenced;
            // with no logged-in user the print panel keeps its current visibility.
            if (frmMainApp.GetCurrentUser() != null)
            {
                bool isExpired = false;
                pnPrint.Visible = LicenseWrapper.isLicenced(ref isExpired);

                if (pnPrint.Visible)
                {
                    if (frmMainApp.GetCurrentUser().userRole.print) { pnPrint.Visible = true; }
                    if (frmMainApp.GetCurrentUser().userRole.multiprint) { pnPrint.Visible = true; }
                    if (!frmMainApp.GetCurrentUser().userRole.print && !frmMainApp.GetCurrentUser().userRole.multiprint) { pnPrint.Visible = false; }
                }
            }

            // ID 0 means nothing to load, so only the print check above takes effect.
            if (customerID == 0)
            {
                return;
            }

            // The cursor stays hidden during the database reads and is shown again near the end of
            // the method.
            Cursor.Hide();
            SetBtnSaveActive(false);
            Update();

            // Starts from an empty dataset shaped by the system configuration, binds the stored
            // column configurations to its system entries and sets the key to look up.
            currentSelectedDataset = customerDB.InitCustomerDataObject(sysConfig);
            DatabaseWrapper.MatchSystemColumnConfigs(columnConfigs, ref currentSelectedDataset.systemDataList);
            currentSelectedDataset.primaryKeyValue = customerID;

            // Adds one empty entry per known customer field, skipping the primary key column,
            // whose value is already held in primaryKeyValue; the reads below fill these entries.
            foreach (CustomerField field in allCustomerFields)
            {
                if (!field.name.Equals(currentSelectedDataset.primaryKeyColumn))
                {
                    CustomerDBData data = new CustomerDBData();
                    data.column = field;

                    currentSelectedDataset.customerDataList.Add(data);
                }
            }

            // Customer columns are read first and system values second, both into the same dataset
            // passed by reference.
            customerDB.GetCustomerEntryData(ref currentSelectedDataset);
            systemDB.GetSystemEntryData(ref currentSelectedDataset);

            layouts = systemDB.GetLayouts(true, false);
            users = systemDB.GetUsers();

            // Needs the layouts and users loaded just above to map stored customer values onto the
            // system entries.
            DatabaseWrapper.MapCustomerValuesToSystem(ref currentSelectedDataset, layouts, users);

            // A new list is built rather than cleared, so a list passed earlier to
            // FillControlsWithValues is not changed.
            savedCustomerData = new List<object>();
            foreach (SystemDBData systemData in currentSelectedDataset.systemDataList)
            {
                savedCustomerData.Add(systemData);
            }
            foreach (CustomerDBData customerData in currentSelectedDataset.customerDataList)
            {
                savedCustomerData.Add(customerData);
            }

            // Tags the picture box with the name of the required picture field.
            pbCustomerPicture.Tag = RequiredCustomerFields.picture.ToString();
            btnDeletePhoto.Enabled = false;
            this.Update();

            InitLayoutsCombobox();

            // With a stored card type, the layout with that ID is found and its name selected, or
            // index 0 if the combobox has no exact match. For example card type 5 whose layout
            // name sits at index 3 selects index 3; if no layout has ID 5, the selection is left
            // as it is.
            if (currentSelectedDataset.cardtype > 0)
            {

                foreach (IDO360_CardType layout in layouts)
                {
                    if (layout.cardTypeId == currentSelectedDataset.cardtype)
                    {
                        cbLayoutNames.SelectedIndex = cbLayoutNames.FindStringExact(layout.name) == -1 ? 0 : cbLayoutNames.FindStringExact(layout.name);
                        // Saving is disabled again right after the selection, so loading a record
                        // does not offer a save.
                        SetBtnSaveActive(false);
                        Update();

                        break;
                    }
                }
            }
            else
            {
                // No stored card type selects the first combobox entry.
                cbLayoutNames.SelectedIndex = 0;
                SetBtnSaveActive(false);
            }

            // currentID takes the new customerID only if it is already positive. From 0 (create)
            // it stays 0. It is set after the card type is selected: until then the record is not
            // the current one, so the selection does not copy the cleared inputs over its values.
            if (currentID > 0)
            {
                currentID = customerID;
            }
            else
            {
                currentID = 0;
            }

            // Calls the visibility handler of the save panel directly, so its logic runs even
            // though the panel's visibility did not change.
            pnSave_VisibleChanged(this, new EventArgs());
            Cursor.Show();

            // The picture, data and card type panels become visible only after the record is
            // loaded.
            pnPicture.Visible = true;
            pnData.Visible = true;
            pnCardType.Visible = true;
            Update();
        }

        /// <summary>
        /// In create mode it first rebuilds the layout data, the priority fields and the card ID
        /// enabled state, then stores the given list as savedCustomerData. Each input in both
        /// panels is then filled from the first entry whose column matches the control's Tag;
        /// controls without a matching entry keep their text.
        /// </summary>
        private void FillControlsWithValues(List<object> customerData)
        {

            if (mode == MODE.CREATE)
            {
                InitLayoutData();
                InitPrioFields();
                SetCardIdEnabledState();
            }

            savedCustomerData = customerData;
            foreach (Control c in flowCarddata.Controls)
            {
                if (c.Tag is CustomerField)
                {
                    CustomerField customerField = (CustomerField)c.Tag;

                    // The primary key input shows the key of the loaded dataset rather than a list
                    // entry, and only when a dataset exists and the control is a textbox.
                    if (customerField.name.Equals(sysConfig.customerPrimaryKey) && currentSelectedDataset != null && c is ucTextbox)
                    {
                        ((ucTextbox)c).SetText(currentSelectedDataset.primaryKeyValue.ToString());

                    }
                    else
                    {
                        bool foundValue = false;
                        CustomerDBData customerDataValue = new CustomerDBData();

                        foreach (object o in customerData)
                        {
                            if (o is CustomerDBData && ((CustomerDBData)o).column.name.Equals(customerField.name))
                            {
                                foundValue = true;
                                customerDataValue = (CustomerDBData)o;
                                break;
                            }
                        }

                        if (foundValue)
                        {
                            String valueString = "";
                            // A null value shows as empty text, and a DATETIME column is shown as
                            // day.month.year with two-digit day and month.
                            if (customerDataValue.value != null)
                            {
                                if (customerDataValue.column.type == DB_DataType.DATETIME)
                                {
                                    try
                                    {
                                        DateTime valueDateTime = (DateTime)customerDataValue.value;
                                        valueString = valueDateTime.ToString("dd.MM.yyyy");
                                    }
                                    catch (Exception)
                                    {
                                        // When the stored value cannot be cast to DateTime, its
                                        // plain text form is shown instead.
                                        valueString = customerDataValue.value.ToString();
                                    }
                                }
                                else
                                {
                                    valueString = customerDataValue.value.ToString();
                                }
                            }

                            if (c is ucTextbox)
                            {
                                ((ucTextbox)c).SetText(valueString);
                            }
                            else if (c is ucCombobox)
                            {
                                ucCombobox s = (ucCombobox)c;
                                // The combobox list starts with an empty item followed by the
                                // configured database values. For example configured values A and
                                // B with stored value C give the items "", A, B, C with C
                                // selected, so a stored value is never lost from the list.
                                List<string> vals = new List<string>(); vals.Add("");
                                if (customerField.configuration.dropDownValues.Count > 0)
                                {
                                    foreach (DropDownValue val in customerField.configuration.dropDownValues)
                                    {
                                        vals.Add(val.databaseValue);
                                    }
                                }

                                bool isInCMBox = false;
                                foreach(string val in vals)
                                {
                                    if (val.Equals(valueString))
                                    {
                                        isInCMBox = true;
                                        break;
                                    }
                                }

                                if (!isInCMBox)
                                {
                                    vals.Add(valueString);
                                }

                                s.InitCombobox(vals, valueString);
                            }
                        }
                    }
                }
                else
                {
                    // Any Tag that is not a CustomerField is treated as a system field, matched on
                    // its system field name.
                    SystemField field = (SystemField)c.Tag;

                    bool foundValue = false;
                    SystemDBData value = new SystemDBData();

                    foreach (object o in customerData)
                    {
                        if (o is SystemDBData && ((SystemDBData)o).column.systemFieldName.Equals(field.systemFieldName))
                        {
                            foundValue = true;
                            value = (SystemDBData)o;
                            break;
                        }
                    }

                    if (foundValue)
                    {
                        String valueString = "";
                        if (value.value != null)
                        {
                            // System entries show their display value rather than the raw value,
                            // and only textboxes receive it.
                            valueString = value.displayValue;
                        }

                        if (c is ucTextbox)
                        {
                            ((ucTextbox)c).SetText(valueString);
                        }
                    }

                }
            }

            // The priority panel goes through the same matching and formatting as the card data
            // panel above.
            foreach (Control c in flowPrioFields.Controls)
            {
                if (c.Tag is CustomerField)
                {
                    CustomerField customerField = (CustomerField)c.Tag;

                    if (customerField.name.Equals(sysConfig.customerPrimaryKey) && currentSelectedDataset != null && c is ucTextbox)
                    {
                        ((ucTextbox)c).SetText(currentSelectedDataset.primaryKeyValue.ToString());

                    }
                    else
                    {
                        bool foundValue = false;
                        CustomerDBData customerDataValue = new CustomerDBData();

                        foreach (object o in customerData)
                        {
                            if (o is CustomerDBData && ((CustomerDBData)o).column.name.Equals(customerField.name))
                            {
                                foundValue = true;
                                customerDataValue = (CustomerDBData)o;
                                break;
                            }
                        }

                        if (foundValue)
                        {
                            String valueString = "";
                            if (customerDataValue.value != null)
                            {
                                if (customerDataValue.column.type == DB_DataType.DATETIME)
                                {
                                    try
                                    {
                                        DateTime valueDateTime = (DateTime)customerDataValue.value;
                                        valueString = valueDateTime.ToString("dd.MM.yyyy");
                                    }
                                    catch (Exception)
                                    {
                                        valueString = customerDataValue.value.ToString();
                                    }
                                }
                                else
                                {
                                    valueString = customerDataValue.value.ToString();
                                }
                            }

                            if (c is ucTextbox)
                            {
                                ((ucTextbox)c).SetText(valueString);
                            }
                            else if (c is ucCombobox)
                            {
                                ucCombobox s = (ucCombobox)c;
                                List<string> vals = new List<string>(); vals.Add("");
                                if (customerField.configuration.dropDownValues.Count > 0)
                                {
                                    foreach (DropDownValue val in customerField.configuration.dropDownValues)
                                    {
                                        vals.Add(val.databaseValue);
                                    }
                                }

                                bool isInCMBox = false;
                                foreach (string val in vals)
                                {
                                    if (val.Equals(valueString))
                                    {
                                        isInCMBox = true;
                                        break;
                                    }
                                }

                                if (!isInCMBox)
                                {
                                    vals.Add(valueString);
                                }

                                s.InitCombobox(vals, valueString);
                            }
                        }
                    }
                }
                else
                {
                    SystemField field = (SystemField)c.Tag;

                    bool foundValue = false;
                    SystemDBData value = new SystemDBData();

                    foreach (object o in customerData)
                    {
                        if (o is SystemDBData && ((SystemDBData)o).column.systemFieldName.Equals(field.systemFieldName))
                        {
                            foundValue = true;
                            value = (SystemDBData)o;
                            break;
                        }
                    }

                    if (foundValue)
                    {
                        String valueString = "";
                        if (value.value != null)
                        {
                            valueString = value.displayValue;
                        }

                        if (c is ucTextbox)
                        {
                            ((ucTextbox)c).SetText(valueString);
                        }
                    }
                }
            }

            object picField = pbCustomerPicture.Tag;

            bool foundPic = false;

            // Only the first picture entry is used. Its bytes are decoded through a memory stream
            // into a new Bitmap copy, so the image no longer depends on the stream, which is
            // disposed right after.
            foreach (object o in customerData)
            {
                if (o is SystemDBData && ((SystemDBData)o).column.systemField == ESystemField.sys_picture)
                {
                    foundPic = true;

                    if (((SystemDBData)o).value != null)
                    {

                        try
                        {
                            byte[] convertedBytes = (byte[])((SystemDBData)o).value;
                            System.Drawing.Image valueImg = null;

                            using (MemoryStream ms = new MemoryStream(convertedBytes))
                            {
                                using (System.Drawing.Image streamImg = System.Drawing.Image.FromStream(ms))
                                {
                                    valueImg = new Bitmap(streamImg);
                                }
                            }

                            pbCustomerPicture.Image = valueImg;
                            // Keeps a separate copy of the bytes, so later changes to the list
                            // entry do not change currentImgBytes.
                            currentImgBytes = new byte[convertedBytes.Length];
                            System.Array.Copy(convertedBytes, currentImgBytes, convertedBytes.Length);
                            btnDeletePhoto.Enabled = true;
                            usingPlaceholderImage = false;
                            break;
                        }
                        catch (Exception)
                        {
                            // Bytes that cannot be decoded fall back to the placeholder icon
                            // scaled to the box height, with no stored bytes and deleting
                            // disabled.
                            pbCustomerPicture.Image = SVGImporter.GetBitmap(Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, pbCustomerPicture.Height);
                            currentImgBytes = null;
                            usingPlaceholderImage = true;
                            btnDeletePhoto.Enabled = false;
                            break;
                        }
                    }
                    else
                    {
                        // A picture entry with no value also shows the placeholder.
                        pbCustomerPicture.Image = SVGImporter.GetBitmap(Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, pbCustomerPicture.Height);
                        currentImgBytes = null;
                        usingPlaceholderImage = true;
                        btnDeletePhoto.Enabled = false;
                    }

                    break;
                }
            }

            // In edit mode a record without any picture entry gets the placeholder, while in
            // create mode the picture already shown stays.
            if (!foundPic && mode == MODE.EDIT)
            {
                pbCustomerPicture.Image = SVGImporter.GetBitmap(Properties.Resources.person_FILL1_wght400_GRAD0_opsz48, ColorCodes.Black, pbCustomerPicture.Height);
                currentImgBytes = null;
                btnDeletePhoto.Enabled = false;
                usingPlaceholderImage = true;
            }

            // The signature is decoded in the same way as the picture; a null value or undecodable
            // bytes leave the signature box empty.
            foreach (object o in customerData)
            {
                if(o is SystemDBData && ((SystemDBData)o).column.systemField == ESystemField.sys_signature)
                {

                    if (((SystemDBData)o).value != null)
                    {

                        try
                        {
                            byte[] convertedBytes = (byte[])((SystemDBData)o).value;
                            System.Drawing.Image valueImg = null;

                            using (MemoryStream ms = new MemoryStream(convertedBytes))
                            {
                                using (System.Drawing.Image streamImg = System.Drawing.Image.FromStream(ms))
                                {
                                    valueImg = new Bitmap(streamImg);
                                }
                            }

                            pbSignature.Image = valueImg;
                            break;
                        }
                        catch (Exception)
                        {
                            pbSignature.Image = null;
                            break;
                        }
                    }
                    else
                    {
                        pbSignature.Image = null;
                    }

                    break;
                }
            }

            // In edit mode, when no picture entry was found, the signature box is cleared as well.
            if (!foundPic && mode == MODE.EDIT)
            {
                pbSignature.Image = null;
            }
        }
    }
}
