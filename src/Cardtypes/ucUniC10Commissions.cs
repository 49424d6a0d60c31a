/*
 * A user control for picking a UniC10 commission for a card type and editing the coding fields of
 * its linked commissions. The constructor loads the database field names and transponder list and
 * fills the transponder combo box. After the owner calls SetSavedCommission, each transponder
 * choice reloads a tree of customers and their commissions. Double-clicking a commission records
 * it in unic10Coding and rebuilds the coding panel from stored coding data or from the commission
 * XML. GetCurrentCodingInfo then reads the values the user entered back into unic10Coding.
 */
using ID_Office_360.src;
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Encoding;
using ID_Office_360.src.Language;
using ID_Office_360.UniC10Webservice;
using Svg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;

namespace ID_Office_360.src.Cardtypes
{
    public class ucUniC10Commissions : UserControl
    {
        /// <summary>
        /// Transponder list from ENCODER; it fills the combo box and maps between transponder names
        /// and indices.
        /// </summary>
        private List<TransponderInfo> transponders;
        private DatabaseWrapper customerDB;
        private DatabaseWrapper systemDB;
        private IDO360_DBConfig config;
        /// <summary>
        /// System field names first, then customer table column names; each ucCodingInformation
        /// gets this list.
        /// </summary>
        private List<string> dbFields;

        /// <summary>
        /// The commission most recently shown in the coding panel; it stays set after the
        /// commission is unchecked.
        /// </summary>
        public Commission currentCommission;
        /// <summary>
        /// Working coding state that GetCurrentCodingInfo returns. CommissionCheckedUpdate and
        /// CommissionUncheckedUpdate replace its contents, and GetCurrentCodingInfo writes user
        /// input into it.
        /// </summary>
        public UniC10CodingInformation unic10Coding = new UniC10CodingInformation();

        private ucEditCardtype master;
        private string defaultBatchName = "IDOffice SKY";
        public int cardtype;
        /// <summary>
        /// When true, the next double-click is ignored. Expanding or collapsing a node sets it, and
        /// LoadCustomers clears it before its own synthetic double-click.
        /// </summary>
        private bool skipParent = true;
        /// <summary>
        /// When set, reused coding data keeps the default batch name instead of the stored one.
        /// </summary>
        private bool copycard;
        /// <summary>
        /// Card id value. It becomes the value of the card id coding field and is overwritten with
        /// that control's value in GetCurrentCodingInfo.
        /// </summary>
        public string cardIdField = "";
        private ImageList CommissionImages;
        /// <summary>
        /// Node shown in bold as the current commission. It starts as a detached placeholder node
        /// so that the first unbold step has an object to work on.
        /// </summary>
        private TreeNode CurrentSelectedCommission;
        /// <summary>
        /// Never assigned in this class, so customer nodes use image index 0.
        /// </summary>
        private int CustomerImageIndex;

        private IContainer components;
        private Panel panel1;
        private Panel pnCommissions;
        private Panel pnCombobox;
        private Panel pnCodingInformation;
        private ucTextbox tbLinkedCommissions;
        private FlowLayoutPanel pnCodingData;
        private Panel panel13;
        private Panel pnCbContainer;
        private ComboBox cbTransponders;
        private FlowLayoutPanel flowCustomers;
        private Panel pnCommissionLinkContainer;
        private ucTextbox tbBatchName;
        private TreeView CustomerCommissionTreeView;
        protected ImageList CommissionsImageList;
        private Panel pnTreeview;
        private Panel pnLinkedCommissionsContainer;

        /// <summary>
        /// A null info keeps the empty UniC10CodingInformation from the field initializer. The
        /// database and encoder calls all run here, so creating the control queries both databases.
        /// </summary>
        public ucUniC10Commissions(UniC10CodingInformation info, int cardtype = 0, bool copycard = false, string cardIdField = "cardId")
        {
            InitializeComponent();

            CommissionImages = CommissionsImageList;
            CustomerCommissionTreeView.ImageList = CommissionImages;
            CurrentSelectedCommission = new TreeNode();

            this.cardIdField = cardIdField;

            this.copycard = copycard;
            if (info != null)
            {
                unic10Coding = info;
            }
            this.cardtype = cardtype;
            this.config = ConfigWrapper.GetConfigData();

            customerDB = new DatabaseWrapper(config.customerDBConfig);
            systemDB = new DatabaseWrapper(config.systemDBConfig);

            // System field names are added before customer columns, and that order is kept in
            // dbFields.
            List<CustomerField> customerFields = customerDB.GetCustomerColumns(config.customerTable);
            List<SystemField> systemFields = systemDB.GetSystemFields();
            dbFields = new List<string>();

            foreach (SystemField sF in systemFields)
            {
                dbFields.Add(sF.systemFieldName);
            }

            foreach (CustomerField cF in customerFields)
            {
                dbFields.Add(cF.name);
            }

            pnCbContainer.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.rechteck_wide, ColorCodes.Medium_Emphasis, 0, 0);

            transponders = ENCODER.GetTransponderInfos();
            tbLinkedCommissions.SetHint("");
            tbLinkedCommissions.ActivateMultiline();
            tbBatchName.SetHint("UniC10 Batch");
            // SelectedIndexChanged is not subscribed yet, so selecting the first item here loads
            // no customers.
            InitCombobox();
        }

        /// <summary>
        /// Clearing WS_CLIPCHILDREN means this control's own painting is no longer clipped around
        /// its child controls.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var baseParams = base.CreateParams;
                baseParams.Style &= ~0x02000000; // Turn off WS_CLIPCHILDREN
                return baseParams;
            }
        }

        /// <summary>
        /// Must be called once the control is set up, because this is where the combo box change
        /// handler gets subscribed. Both branches end by calling the handler directly, which loads
        /// customers only if the control is visible.
        /// </summary>
        public void SetSavedCommission()
        {

            //if there's no commission assigned
            if (unic10Coding.savedCommission == 0)
                //manually fire combobox event
            {
                cbTransponders.SelectedIndexChanged += cbSelection_SelectedIndexChanged;
                cbSelection_SelectedIndexChanged(this, new EventArgs());

                return;
            }

            UniC10Wrapper uw = new UniC10Wrapper();

            // Looks up the commissions linked to the saved id; the first one's transponder type
            // chooses the combo box entry.
            List<Commission> selectedCommissions = uw.GetCommissions(unic10Coding.savedCommission);

            if (selectedCommissions.Count > 0)
            {
                //get combobox index, this will also trigger the combobox event
                int cbIndex = GetComboBoxIndex(selectedCommissions[0].transType);
                // Set before the handler is subscribed below, so the manual call that follows does
                // the load for this index.
                cbTransponders.SelectedIndex = cbIndex;
            }

            //manually fire combobox event
            cbTransponders.SelectedIndexChanged += cbSelection_SelectedIndexChanged;
            cbSelection_SelectedIndexChanged(this, new EventArgs());
        }

        private void InitCombobox()
        {
            foreach (TransponderInfo info in transponders)
            {
                cbTransponders.Items.Add(info.TransponderName);
            }

            if(transponders.Count > 0)
            {
                cbTransponders.SelectedIndex = 0;
            }
        }

        private void cbSelection_Leave(object sender, EventArgs e)
        {
            pnCbContainer.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.rechteck_wide, Color.LightGray, 0, 0);
        }

        private void cbSelection_Enter(object sender, EventArgs e)
        {
            pnCbContainer.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.rechteck_wide, ColorCodes.Primary, 0, 0);
        }

        /// <summary>
        /// Invoked from SetSavedCommission, from VisibleChanged and, once subscribed, on combo box
        /// changes. It hides the coding panel and then reloads the tree for the selected
        /// transponder.
        /// </summary>
        private void cbSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            //skip on initial script run not initialized yet (InitCombobox fires event)
            if (!Visible)
            {
                return;
            }

            //hide coding information and commission link info
            SetCodingInfoVisibility(false);

            //get selected transponder type
            if (cbTransponders.SelectedItem == null)
            {
                return;
            }
            string selectedTransponder = cbTransponders.SelectedItem.ToString();

            int selectedTransponderType = this.GetSelectedTransponderType(selectedTransponder);

            //load customers according to selected transponder type
            this.LoadCustomers(selectedTransponderType);
        }

        /// <summary>
        /// Returns the TransponderIndex of the last entry whose name matches exactly, or 0 when
        /// none matches. For example, a name listed once with index 5 gives 5.
        /// </summary>
        private int GetSelectedTransponderType(string transponderName)
        {
            int transponderType = 0;

            IEnumerable<TransponderInfo> queryResult = from info in transponders
                                                       where info.TransponderName.Equals(transponderName)
                                                       select info;

            foreach (
                TransponderInfo info in
                queryResult)
            {
                transponderType = info.TransponderIndex;
            }

            return transponderType;
        }

        /// <summary>
        /// Maps a transponder name to its combo box position. It falls back to index 0 when the
        /// name has no exact item match.
        /// </summary>
        private int GetComboBoxIndex(string transponderName)
        {
            string nameFromDb = "";
            IEnumerable<TransponderInfo> queryResult = from info in transponders
                                                       where info.TransponderName.Equals(transponderName)
                                                       select info;

            foreach (
                TransponderInfo info in
                queryResult)
            {
                nameFromDb = info.TransponderName;
            }

            if (cbTransponders.FindStringExact(nameFromDb) != -1)
            {
                return cbTransponders.FindStringExact(nameFromDb);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Hides the coding panel. If the unchecked commission is one of the stored coding files,
        /// it replaces the whole coding state with a fresh UniC10CodingInformation, which drops the
        /// saved commission, its files and the batch name.
        /// </summary>
        public void CommissionUncheckedUpdate(Commission commission)
        {
            SetCodingInfoVisibility(false);

            //check if saved commission is our unchecked one, if so, set saved commission to zero
            bool commissionFound = false;
            foreach (CodingFile commissionFile in unic10Coding.commissions)
            {
                if (commissionFile.id == commission.commissionID)
                {
                    commissionFound = true;
                    break;
                }
            }

            if (commissionFound)
            {
                unic10Coding = new UniC10CodingInformation();
            }
        }

        /// <summary>
        /// Rebuilds the tree for one transponder index. Each root node is a customer with its
        /// Customer in Tag, and each child is a commission with its Commission in Tag. If a
        /// commission is saved, it then reselects it through the double-click handler.
        /// </summary>
        private void LoadCustomers(int transponderId)
        {
            //clear controls
            flowCustomers.Controls.Clear();
            CustomerCommissionTreeView.Nodes.Clear();

            UniC10Wrapper uw = new UniC10Wrapper();

            // With no UniC10 user for the configured name, the tree stays empty and no saved
            // commission is restored.
            User user = uw.GetUser(frmMainApp.GetSysConfig().unic10User);

            if (user == null)
            {
                return;
            }

            List<Customer> customers = uw.GetCustomers(transponderId, user.userID);

            CustomerCommissionTreeView.SuspendLayout();

            //create treeview-entries
            foreach (Customer customer in customers)
            {
                TreeNode customerNode = new TreeNode(customer.name);
                customerNode.ImageIndex = CustomerImageIndex;
                customerNode.SelectedImageIndex = CustomerImageIndex;
                customerNode.Tag = customer;

                foreach (Commission commission in customer.commissions)
                {
                    TreeNode commissionNode = new TreeNode(commission.name);
                    // Text colour and icon come from the commission state; the icon also depends
                    // on whether the commission is linked.
                    commissionNode.ForeColor = CommissionsList.GetTextColorFromState(commission.commissionState);
                    commissionNode.ImageIndex = CommissionsList.GetImageIndexFromState(commission.commissionState, commission.commissionLink);
                    commissionNode.SelectedImageIndex = commissionNode.ImageIndex;
                    commissionNode.Tag = commission;
                    
                    customerNode.Nodes.Add(commissionNode);
                }
                CustomerCommissionTreeView.Nodes.Add(customerNode);
            }
            CustomerCommissionTreeView.ResumeLayout(false);
            CustomerCommissionTreeView.PerformLayout();
            Update();

            //check if we need to expand already saved commission
            if (unic10Coding.savedCommission > 0)
            {
                //get transponder name to compare in commission object
                string transponderName = "";
                // The saved commission's linked set may span several transponder types, so only
                // the entry with this transponder's name is restored.
                foreach (TransponderInfo tInfo in transponders)
                {
                    if (tInfo.TransponderIndex == transponderId)
                    {
                        transponderName = tInfo.TransponderName;
                        break;
                    }
                }

                //get savedCommission object
                List<Commission> commissions = uw.GetCommissions(unic10Coding.savedCommission);
                Commission savedCommission = null;

                foreach (Commission com in commissions)
                {
                    //compare transponder type
                    if (com.transType.Equals(transponderName))
                    {
                        savedCommission = com;
                        break;
                    }
                }

                //if we found the commission in our treeview do this
                if (savedCommission != null)
                {
                    foreach (TreeNode node in CustomerCommissionTreeView.Nodes)
                    {
                        //iterate over cust. nodes
                        if (node.Parent == null && (node.Tag as Customer).customerID == savedCommission.customerID)
                        {
                            node.Expand();

                            // Cleared after Expand, because the AfterExpand handler sets
                            // skipParent to true and would otherwise swallow the synthetic
                            // double-click below.
                            skipParent = false;

                            foreach (TreeNode childNode in node.Nodes)
                            {
                                if ((childNode.Tag as Commission).commissionID == savedCommission.commissionID)
                                {
                                    CustomerCommissionTreeView.SelectedNode = childNode;
                                    // A synthetic left double-click on the saved node. It bolds
                                    // the node and rebuilds the coding panel just as a user
                                    // double-click would.
                                    CustomerCommissionTreeView_NodeMouseDoubleClick(this, new TreeNodeMouseClickEventArgs(childNode, MouseButtons.Left, 2, 0, 0));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes the given commission the saved one and stores one empty CodingFile per commission
        /// linked to its id, for example two files for a key linked across two transponder types.
        /// Then it rebuilds the coding panel.
        /// </summary>
        public void CommissionCheckedUpdate(Commission commission, Customer sender)
        {
            //logic for multi-coding-keys
            unic10Coding.savedCommission = (int)commission.commissionID;
            unic10Coding.commissions = new List<CodingFile>();

            UniC10Wrapper uw = new UniC10Wrapper();
            List<Commission> commissions = uw.GetCommissions(unic10Coding.savedCommission);

            foreach (Commission com in commissions)
            {
                CodingFile codingFile = new CodingFile();
                codingFile.id = (int)com.commissionID;
                unic10Coding.commissions.Add(codingFile);
            }

            //update coding information, coding userinput
            this.UpdateCommissionInfo(commission);
        }

        /// <summary>
        /// Rebuilds the coding panel for a commission. It first hides the panel and resets the
        /// batch name, so a null argument leaves the panel hidden. Otherwise it lists the linked
        /// commissions, picks stored or fresh coding files, analyses them and adds one input
        /// control per variable data field.
        /// </summary>
        private void UpdateCommissionInfo(Commission selectedCommission)
        {
            SetCodingInfoVisibility(false);
            this.Update();
            this.tbBatchName.SetText(this.defaultBatchName);

            //selectedCommission is null if user closed coding configuration within frmCommissionInfo
            if (selectedCommission == null)
            {
                //nothing happens eventhough user clicks SAVE button
                return;
            }

            currentCommission = selectedCommission;

            UniC10Wrapper uw = new UniC10Wrapper();
            // Looked up from the Commission object, unlike the id-based lookups elsewhere.
            List<Commission> linkedCommissions = uw.GetCommissions(selectedCommission);

            string linkedCommissionSTR = "";
            // The list is shown only for more than one linked commission. For "A" on T1 and "B" on
            // T2 it reads "A | T1\r\nB | T2"; the Substring removes the final two-character line
            // break.
            if (linkedCommissions.Count > 1)
            {
                foreach (Commission commission in linkedCommissions)
                {
                    linkedCommissionSTR += commission.name + " | " + commission.transType + "\r\n";
                }

                if (!string.IsNullOrEmpty(linkedCommissionSTR))
                {
                    linkedCommissionSTR = linkedCommissionSTR.Substring(0, linkedCommissionSTR.Length - 2);
                }
                tbLinkedCommissions.SetText(linkedCommissionSTR);
                tbLinkedCommissions.Visible = true;
            }
            else
            {
                tbLinkedCommissions.Visible = false;
            }
            
            //##### CODING INFORMATION START #######

            //clear controls
            pnCodingData.Controls.Clear();

            //create ui elements for each codingfield of the codingfiles
            //check if commission is one of the saved Commission files

            string codingErrors = "";
            BigInteger cardIdUpperlimit = 0;
            bool cardIdFound = false;

            //get from database if this commissions has any existing coding values
            UniC10CodingInformation tempCoding = systemDB.GetUniC10CodingInformation(this.cardtype);
            // Despite its name, it stays true exactly when the selected id was not found, which is
            // when the stored coding is discarded.
            bool commissionFound = true;

            if (tempCoding != null && tempCoding.savedCommission != (int)selectedCommission.commissionID)
            {
                foreach (CodingFile commissionFile in tempCoding.commissions)
                {
                    if (commissionFile.id == (int)selectedCommission.commissionID)
                    {
                        commissionFound = false;
                        break;
                    }
                }
                if (commissionFound)
                {
                    tempCoding = null;
                }
            }

            CodingInformation codingInfo = new CodingInformation();
            if (tempCoding != null)
            {
                //if we have coding data, transfer to codingController
                codingInfo.codingFiles = tempCoding.commissions;
                //set input
                if (this.copycard)
                {
                    this.tbBatchName.SetText(this.defaultBatchName);
                }
                else
                {
                    this.tbBatchName.SetText(tempCoding.batchName);
                }
                // Stored files keep their user field values but take the XML of the matching
                // linked commission's current version.
                foreach (CodingFile cf in codingInfo.codingFiles)
                {
                    foreach (Commission com in linkedCommissions)
                    {
                        if (com.commissionID == cf.id)
                        {
                            cf.codingSettings.xmlString = com.commissionVersion.xmlFile;
                            break;
                        }
                    }
                }
            }
            else
            {
                //transfer XML-strings to CodingInformation struct
                foreach (Commission com in linkedCommissions)
                {
                    CodingFile cf = new CodingFile();
                    cf.id = (int)com.commissionID;
                    cf.codingSettings.xmlString = com.commissionVersion.xmlFile;
                    codingInfo.codingFiles.Add(cf);
                }
            }

            //analyze coding information control for highest cardId and check if multiple coding keys with rollover
            try
            {
                // Fills in the highest card id, whether a card id area exists, and any coding
                // errors. An exception is shown in a message box and aborts the rebuild, so the
                // panel stays hidden.
                ENCODER.AnalyzeCodingMasks(codingInfo, ref codingErrors, ref cardIdUpperlimit, ref cardIdFound);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            

            //update/add varDataFields from codingFields and transpondertype from codingSettings
            for (int i = 0; i < codingInfo.codingFiles.Count; i++)
            {
                // The settings go through a local so they can be passed by ref, and are then
                // stored back into the file.
                var tmp = codingInfo.codingFiles[i].codingSettings;
                ENCODER.GetVarDataAndTranstype(ref tmp);
                codingInfo.codingFiles[i].codingSettings = tmp;
            }

            // The card id control is added first, so it sits at the top of the panel. It is built
            // with the CodingInformation and without a VarDataField or CodingFile, which is the
            // form GetCurrentCodingInfo handles as the card id.
            if (cardIdFound)
            {
                CodingField cidControl = new CodingField();
                cidControl.areaName = LocaleWrapper.GetMsg(localeComponent.CardId);
                cidControl.id = 0;
                cidControl.useDbColumn = true;
                cidControl.value = this.cardIdField;

                codingInfo.maxCardId = cardIdUpperlimit.ToString();
                codingInfo.cardIdField = cidControl;

                ucCodingInformation cI = new ucCodingInformation(dbFields, null, null, codingInfo);
                //set this one as CodingFields-Parent
                cI.Tag = codingInfo.cardIdField;
                cI.InitElement();

                pnCodingData.Controls.Add(cI);
            }

            //add codingField-controls to CodingController
            bool multiTransponder = false;
            //we want to check if we need to assign a transpondertype
            if (codingInfo.codingFiles.Count > 1)
            {
                multiTransponder = true;
            }

            foreach (CodingFile cf in codingInfo.codingFiles)
            {
                //add label to display transponder type
                if (multiTransponder && cf.codingSettings.varDataFields.Count > 0)
                {
                    Label transponderTypeLabel = new Label();
                    transponderTypeLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                    transponderTypeLabel.ForeColor = Color.DimGray;
                    transponderTypeLabel.Text = cf.codingSettings.transponderType;

                    pnCodingData.Controls.Add(transponderTypeLabel);
                }

                // A file without saved fields gets a blank database-column field for each variable
                // data area.
                if (cf.codingFields.Count == 0)
                {
                    //first time adding this codingFile, use default values of xml-attributes for varDataFields
                    foreach (VarDataField varDataF in cf.codingSettings.varDataFields)
                    {
                        CodingField field = new CodingField();
                        field.areaName = varDataF.areaName;
                        field.id = 0;
                        field.useDbColumn = true;
                        field.value = "";
                        ucCodingInformation cI = new ucCodingInformation(dbFields, varDataF, cf);
                        //set this one as CodingFields-Parent
                        cI.Tag = field;
                        cI.InitElement();

                        pnCodingData.Controls.Add(cI);
                    }
                }
                else
                {
                    //use data from display/xml-file (dubled varDatafield-names will ignore userinput)
                    foreach (VarDataField varDataF in cf.codingSettings.varDataFields)
                    {
                        bool found = false;
                        for (int i = 0; i < cf.codingFields.Count; i++)
                        {
                            if (cf.codingFields[i].areaName.Equals(varDataF.areaName))
                            {
                                ucCodingInformation cI = new ucCodingInformation(dbFields, varDataF, cf);
                                //set this one as CodingFields-Parent
                                cI.Tag = cf.codingFields[i];
                                cI.InitElement();

                                pnCodingData.Controls.Add(cI);
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            CodingField newField = new CodingField();
                            newField.areaName = varDataF.areaName;
                            newField.id = 0;
                            newField.useDbColumn = true;
                            newField.value = "";
                            ucCodingInformation cI = new ucCodingInformation(dbFields, varDataF, cf);
                            cI.Tag = newField;
                            cI.InitElement();

                            pnCodingData.Controls.Add(cI);
                        }
                    }
                }
            }
            SetCodingInfoVisibility(true);
        }

        /// <summary>
        /// Reads each coding control in panel order; labels are skipped. The card id control
        /// overwrites cardIdField. Every other control appends its field to the commission file
        /// with the same id in unic10Coding, and a value with no such file is dropped.
        /// </summary>
        public UniC10CodingInformation GetCurrentCodingInfo()
        {
            foreach (Control control in pnCodingData.Controls)
            {
                if (control is ucCodingInformation)
                {
                    //get current values
                    ucCodingInformation usercontrol = (ucCodingInformation)control;
                    CodingField newValues = usercontrol.GetCodingField();

                    //differ between CardId and commissions related codingfields
                    if (usercontrol.codingInfo != null)
                    {
                        //update cardIdField
                        this.cardIdField = newValues.value;
                    }
                    else if (usercontrol.codingFile != null)
                    {
                        //update coding file
                        foreach (CodingFile cFile in unic10Coding.commissions)
                        {
                            if (cFile.id == usercontrol.codingFile.id)
                            {
                                cFile.codingFields.Add(newValues);
                                break;
                            }
                        }
                    }
                }
            }

            // An empty batch name keeps whatever batch name unic10Coding already holds.
            if (!string.IsNullOrEmpty(tbBatchName.GetText()))
            {
                unic10Coding.batchName = tbBatchName.GetText();
            }

            return unic10Coding;
        }

        /// <summary>
        /// Update forces an immediate repaint so the panel change shows before any following
        /// lookups.
        /// </summary>
        private void SetCodingInfoVisibility(bool visible)
        {
            pnCodingInformation.Visible = visible;
            Update();
        }

        private void CustomerCommissionTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            skipParent = true;
        }

        private void CustomerCommissionTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            skipParent = true;
        }

        /// <summary>
        /// Expanding or collapsing a node sets skipParent, and the next call here only clears it
        /// and returns. Customer nodes are ignored. Double-clicking a new commission checks it and
        /// shows its coding, and double-clicking the bold one again unchecks it.
        /// </summary>
        private void CustomerCommissionTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            //for parent nodes skip
            if (skipParent)
            {
                skipParent = false;
                return;
            }

            //ignore parent nodes
            if (e.Node.Parent != null)
            {
                Commission commission = (Commission)e.Node.Tag;

                //retrieve complete commission
                UniC10Wrapper uw = new UniC10Wrapper();
                // The tree holds the commission as loaded with its customer; the state check and
                // the updates below use the copy returned here.
                commission = uw.GetSelectedCommission(commission);

                //you can only uncheck other commissions, not the state "not coded", so on special codingCards-commissions preselected can't be changed
                //also, we can't uncheck the last one, because the selected card type is required to create a formated file after configuration
                if (commission.commissionState == 1 || commission.commissionState == 3)
                {
                    return;
                }

                //bold the selected node
                if (CurrentSelectedCommission != e.Node)
                {
                    CurrentSelectedCommission.NodeFont = new Font(CustomerCommissionTreeView.Font, FontStyle.Regular);
                    CurrentSelectedCommission.Text = CurrentSelectedCommission.Text;

                    CurrentSelectedCommission = e.Node;

                    CurrentSelectedCommission.NodeFont = new Font(CustomerCommissionTreeView.Font, FontStyle.Bold | FontStyle.Italic);
                    CurrentSelectedCommission.Text = CurrentSelectedCommission.Text;

                    // CommissionCheckedUpdate already ends by calling UpdateCommissionInfo with
                    // the same commission, so the panel is built twice.
                    CommissionCheckedUpdate(commission, null);
                    UpdateCommissionInfo(commission);
                }
                else
                {
                    CurrentSelectedCommission.NodeFont = new Font(CustomerCommissionTreeView.Font, FontStyle.Regular);
                    CurrentSelectedCommission.Text = CurrentSelectedCommission.Text;

                    //must be called before UpdateCommissionInfo
                    CommissionUncheckedUpdate(commission);
                    UpdateCommissionInfo(null);
                }
            }
        }

        /// <summary>
        /// Draws a rounded light grey border around the tree panel from four arcs of diameter 10.
        /// The GraphicsPath joins consecutive arcs with straight lines, and the final line closes
        /// the left side. The edge inset keeps the right and bottom strokes inside the panel, so a
        /// width of 249 puts the right arcs at x = 237.
        /// </summary>
        private void pnTreeview_Paint(object sender, PaintEventArgs e)
        {
            //padding = inset of graphics path from borders
            var ctl = sender as Control;
            int padding = 10;

            //pen color
            Color borderColor = Color.LightGray;
            //content inset from borders
            int edge = 2;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            //rounded edges treeview
            System.Drawing.Drawing2D.GraphicsPath pt = new System.Drawing.Drawing2D.GraphicsPath();
            pt.AddArc(0, 0, padding, padding, 180, 90);                                       //left top corner
            pt.AddArc(ctl.Width - padding - edge, 0, padding, padding, 270, 90);              //right top corner
            pt.AddArc(ctl.Width - padding - edge, ctl.Height - padding - edge, padding, padding, 0, 90);    //right bottom corner
            pt.AddArc(0, ctl.Height - padding - edge, padding, padding, 90, 90);              //left bottom corner

            //close left edge
            pt.AddLine(0, ctl.Height - padding, 0, padding / 2);
            e.Graphics.DrawPath(new Pen(borderColor, 1), pt);
        }

        /// <summary>
        /// Needed because the selection handler returns early while the control is hidden, so the
        /// tree is loaded when the control becomes visible.
        /// </summary>
        private void ucUniC10Commissions_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.cbSelection_SelectedIndexChanged(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the commission tree and transponder combo on the left, and the hidden
        /// coding panel filling the rest. The tree's expand, collapse and double-click events and
        /// the combo container's Enter and Leave events are wired here. The combo box selection
        /// event is not wired here; SetSavedCommission subscribes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucUniC10Commissions));
            this.panel1 = new Panel();
            this.pnCodingInformation = new Panel();
            this.pnCodingData = new FlowLayoutPanel();
            this.pnCommissionLinkContainer = new Panel();
            this.tbBatchName = new ucTextbox();
            this.pnLinkedCommissionsContainer = new Panel();
            this.tbLinkedCommissions = new ucTextbox();
            this.pnCommissions = new Panel();
            this.pnTreeview = new Panel();
            this.CustomerCommissionTreeView = new TreeView();
            this.flowCustomers = new FlowLayoutPanel();
            this.pnCombobox = new Panel();
            this.panel13 = new Panel();
            this.pnCbContainer = new Panel();
            this.cbTransponders = new ComboBox();
            this.CommissionsImageList = new ImageList(this.components);
            this.panel1.SuspendLayout();
            this.pnCodingInformation.SuspendLayout();
            this.pnCommissionLinkContainer.SuspendLayout();
            this.pnLinkedCommissionsContainer.SuspendLayout();
            this.pnCommissions.SuspendLayout();
            this.pnTreeview.SuspendLayout();
            this.pnCombobox.SuspendLayout();
            this.panel13.SuspendLayout();
            this.pnCbContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnCodingInformation);
            this.panel1.Controls.Add(this.pnCommissions);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(905, 312);
            this.panel1.TabIndex = 0;
            // 
            // pnCodingInformation
            // 
            this.pnCodingInformation.Controls.Add(this.pnCodingData);
            this.pnCodingInformation.Controls.Add(this.pnCommissionLinkContainer);
            this.pnCodingInformation.Controls.Add(this.pnLinkedCommissionsContainer);
            this.pnCodingInformation.Dock = DockStyle.Fill;
            this.pnCodingInformation.Location = new Point(249, 0);
            this.pnCodingInformation.Name = "pnCodingInformation";
            this.pnCodingInformation.Size = new Size(656, 312);
            this.pnCodingInformation.TabIndex = 1;
            this.pnCodingInformation.Visible = false;
            // 
            // pnCodingData
            // 
            this.pnCodingData.AutoScroll = true;
            this.pnCodingData.Dock = DockStyle.Fill;
            this.pnCodingData.FlowDirection = FlowDirection.TopDown;
            this.pnCodingData.Location = new Point(0, 107);
            this.pnCodingData.Name = "pnCodingData";
            this.pnCodingData.Padding = new Padding(5, 0, 0, 0);
            this.pnCodingData.Size = new Size(656, 205);
            this.pnCodingData.TabIndex = 41;
            this.pnCodingData.WrapContents = false;
            // 
            // pnCommissionLinkContainer
            // 
            this.pnCommissionLinkContainer.Controls.Add(this.tbBatchName);
            this.pnCommissionLinkContainer.Dock = DockStyle.Top;
            this.pnCommissionLinkContainer.Location = new Point(0, 60);
            this.pnCommissionLinkContainer.Name = "pnCommissionLinkContainer";
            this.pnCommissionLinkContainer.Padding = new Padding(8, 5, 0, 0);
            this.pnCommissionLinkContainer.Size = new Size(656, 47);
            this.pnCommissionLinkContainer.TabIndex = 42;
            // 
            // tbBatchName
            // 
            this.tbBatchName.BackColor = Color.White;
            this.tbBatchName.Dock = DockStyle.Left;
            this.tbBatchName.Location = new Point(8, 5);
            this.tbBatchName.Name = "tbBatchName";
            this.tbBatchName.Size = new Size(267, 42);
            this.tbBatchName.TabIndex = 41;
            // 
            // pnLinkedCommissionsContainer
            // 
            this.pnLinkedCommissionsContainer.Controls.Add(this.tbLinkedCommissions);
            this.pnLinkedCommissionsContainer.Dock = DockStyle.Top;
            this.pnLinkedCommissionsContainer.Location = new Point(0, 0);
            this.pnLinkedCommissionsContainer.Name = "pnLinkedCommissionsContainer";
            this.pnLinkedCommissionsContainer.Padding = new Padding(8, 0, 0, 0);
            this.pnLinkedCommissionsContainer.Size = new Size(656, 60);
            this.pnLinkedCommissionsContainer.TabIndex = 42;
            // 
            // tbLinkedCommissions
            // 
            this.tbLinkedCommissions.BackColor = Color.White;
            this.tbLinkedCommissions.Dock = DockStyle.Fill;
            this.tbLinkedCommissions.Enabled = false;
            this.tbLinkedCommissions.Location = new Point(8, 0);
            this.tbLinkedCommissions.Name = "tbLinkedCommissions";
            this.tbLinkedCommissions.Size = new Size(648, 60);
            this.tbLinkedCommissions.TabIndex = 40;
            // 
            // pnCommissions
            // 
            this.pnCommissions.Controls.Add(this.pnTreeview);
            this.pnCommissions.Controls.Add(this.flowCustomers);
            this.pnCommissions.Controls.Add(this.pnCombobox);
            this.pnCommissions.Dock = DockStyle.Left;
            this.pnCommissions.Location = new Point(0, 0);
            this.pnCommissions.Name = "pnCommissions";
            this.pnCommissions.Size = new Size(249, 312);
            this.pnCommissions.TabIndex = 0;
            // 
            // pnTreeview
            // 
            this.pnTreeview.Controls.Add(this.CustomerCommissionTreeView);
            this.pnTreeview.Dock = DockStyle.Fill;
            this.pnTreeview.Location = new Point(0, 51);
            this.pnTreeview.Name = "pnTreeview";
            this.pnTreeview.Padding = new Padding(5);
            this.pnTreeview.Size = new Size(249, 260);
            this.pnTreeview.TabIndex = 31;
            this.pnTreeview.Paint += new PaintEventHandler(this.pnTreeview_Paint);
            // 
            // CustomerCommissionTreeView
            // 
            this.CustomerCommissionTreeView.BackColor = Color.White;
            this.CustomerCommissionTreeView.BorderStyle = BorderStyle.None;
            this.CustomerCommissionTreeView.Dock = DockStyle.Fill;
            this.CustomerCommissionTreeView.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CustomerCommissionTreeView.Location = new Point(5, 5);
            this.CustomerCommissionTreeView.Name = "CustomerCommissionTreeView";
            this.CustomerCommissionTreeView.Size = new Size(239, 250);
            this.CustomerCommissionTreeView.TabIndex = 30;
            this.CustomerCommissionTreeView.AfterCollapse += new TreeViewEventHandler(this.CustomerCommissionTreeView_AfterCollapse);
            this.CustomerCommissionTreeView.AfterExpand += new TreeViewEventHandler(this.CustomerCommissionTreeView_AfterExpand);
            this.CustomerCommissionTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.CustomerCommissionTreeView_NodeMouseDoubleClick);
            // 
            // flowCustomers
            // 
            this.flowCustomers.AutoScroll = true;
            this.flowCustomers.Dock = DockStyle.Bottom;
            this.flowCustomers.FlowDirection = FlowDirection.TopDown;
            this.flowCustomers.Location = new Point(0, 311);
            this.flowCustomers.Name = "flowCustomers";
            this.flowCustomers.Size = new Size(249, 1);
            this.flowCustomers.TabIndex = 29;
            this.flowCustomers.WrapContents = false;
            // 
            // pnCombobox
            // 
            this.pnCombobox.Controls.Add(this.panel13);
            this.pnCombobox.Dock = DockStyle.Top;
            this.pnCombobox.Location = new Point(0, 0);
            this.pnCombobox.Name = "pnCombobox";
            this.pnCombobox.Padding = new Padding(0, 0, 0, 10);
            this.pnCombobox.Size = new Size(249, 51);
            this.pnCombobox.TabIndex = 0;
            // 
            // panel13
            // 
            this.panel13.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel13.Controls.Add(this.pnCbContainer);
            this.panel13.Dock = DockStyle.Top;
            this.panel13.Location = new Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Padding = new Padding(4);
            this.panel13.Size = new Size(249, 41);
            this.panel13.TabIndex = 34;
            // 
            // pnCbContainer
            // 
            this.pnCbContainer.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnCbContainer.Controls.Add(this.cbTransponders);
            this.pnCbContainer.Dock = DockStyle.Fill;
            this.pnCbContainer.Location = new Point(4, 4);
            this.pnCbContainer.Name = "pnCbContainer";
            this.pnCbContainer.Padding = new Padding(8, 4, 5, 10);
            this.pnCbContainer.Size = new Size(241, 33);
            this.pnCbContainer.TabIndex = 3;
            this.pnCbContainer.Enter += new EventHandler(this.cbSelection_Enter);
            this.pnCbContainer.Leave += new EventHandler(this.cbSelection_Leave);
            // 
            // cbTransponders
            // 
            this.cbTransponders.BackColor = Color.White;
            this.cbTransponders.Dock = DockStyle.Fill;
            this.cbTransponders.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTransponders.FlatStyle = FlatStyle.Flat;
            this.cbTransponders.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbTransponders.FormattingEnabled = true;
            this.cbTransponders.Location = new Point(8, 4);
            this.cbTransponders.Name = "cbTransponders";
            this.cbTransponders.Size = new Size(228, 24);
            this.cbTransponders.TabIndex = 23;
            // 
            // CommissionsImageList
            // 
            this.CommissionsImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("CommissionsImageList.ImageStream")));
            this.CommissionsImageList.TransparentColor = Color.Fuchsia;
            this.CommissionsImageList.Images.SetKeyName(0, "no-image-dots.png");
            this.CommissionsImageList.Images.SetKeyName(1, "construction.bmp");
            this.CommissionsImageList.Images.SetKeyName(2, "Warning.bmp");
            this.CommissionsImageList.Images.SetKeyName(3, "chain.bmp");
            // 
            // ucUniC10Commissions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "ucUniC10Commissions";
            this.Size = new Size(905, 312);
            this.VisibleChanged += new EventHandler(this.ucUniC10Commissions_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.pnCodingInformation.ResumeLayout(false);
            this.pnCommissionLinkContainer.ResumeLayout(false);
            this.pnLinkedCommissionsContainer.ResumeLayout(false);
            this.pnCommissions.ResumeLayout(false);
            this.pnTreeview.ResumeLayout(false);
            this.pnCombobox.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.pnCbContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
