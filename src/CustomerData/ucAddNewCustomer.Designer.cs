using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ID_Office_360.src.CustomerData
{
    public partial class ucAddNewCustomer
    {
        #region Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnOverview = new System.Windows.Forms.Panel();
            this.pnAddNewCard = new System.Windows.Forms.Panel();
            this.pnSpacer = new System.Windows.Forms.Panel();
            this.pnNavContent = new System.Windows.Forms.Panel();
            this.lbCurrentMode = new System.Windows.Forms.Label();
            this.lbArrow = new System.Windows.Forms.Label();
            this.lbMainControl = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnSwitchToCards = new System.Windows.Forms.Panel();
            this.pnSpacerCardsList = new System.Windows.Forms.Panel();
            this.pnSwitchToListView = new System.Windows.Forms.Panel();
            this.pnSpacerNavigation = new System.Windows.Forms.Panel();
            this.pnDataContainer = new System.Windows.Forms.Panel();
            this.pnCardType = new System.Windows.Forms.Panel();
            this.pnLayoutControlContainer = new System.Windows.Forms.Panel();
            this.pnPreviewContent = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pbLayoutBack = new System.Windows.Forms.PictureBox();
            this.lbBackPreview = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pbLayoutFront = new System.Windows.Forms.PictureBox();
            this.lbFrontPreview = new System.Windows.Forms.Label();
            this.pnCustomerData = new System.Windows.Forms.Panel();
            this.pnDataOutline = new System.Windows.Forms.Panel();
            this.pnBorder = new System.Windows.Forms.Panel();
            this.pnOutlineBorder = new System.Windows.Forms.Panel();
            this.pnPicture = new System.Windows.Forms.Panel();
            this.pnImageMain = new System.Windows.Forms.Panel();
            this.pnSigMain = new System.Windows.Forms.Panel();
            this.lbSignature = new System.Windows.Forms.Label();
            this.pnSigContainer = new System.Windows.Forms.Panel();
            this.pbSignature = new System.Windows.Forms.PictureBox();
            this.btnAddSig = new System.Windows.Forms.Button();
            this.btnDelSig = new System.Windows.Forms.Button();
            this.pnImageContainer = new System.Windows.Forms.Panel();
            this.pnPicFrame = new System.Windows.Forms.Panel();
            this.pbCustomerPicture = new System.Windows.Forms.PictureBox();
            this.btnDeletePhoto = new System.Windows.Forms.Button();
            this.btnAddPhotoAlt = new System.Windows.Forms.Button();
            this.btnAddPhoto = new System.Windows.Forms.Button();
            this.pnCardtypeCtrl = new System.Windows.Forms.Panel();
            this.pnSelectedCardtypes = new System.Windows.Forms.Panel();
            this.pnFilterElements = new System.Windows.Forms.FlowLayoutPanel();
            this.pnCardtypeSel = new System.Windows.Forms.Panel();
            this.pnAddLayout = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbCArdtype = new System.Windows.Forms.Label();
            this.pnCbContainer = new System.Windows.Forms.Panel();
            this.pnComboSubContainer = new System.Windows.Forms.Panel();
            this.cbLayoutNames = new System.Windows.Forms.ComboBox();
            this.pnData = new System.Windows.Forms.Panel();
            this.pnPrioFieldsContainer = new System.Windows.Forms.Panel();
            this.flowPrioFields = new System.Windows.Forms.FlowLayoutPanel();
            this.pnPrioData = new System.Windows.Forms.Panel();
            this.lbPrioData = new System.Windows.Forms.Label();
            this.pnCardDataContainer = new System.Windows.Forms.Panel();
            this.flowCarddata = new System.Windows.Forms.FlowLayoutPanel();
            this.pnCarddataHeader = new System.Windows.Forms.Panel();
            this.lbCarddata = new System.Windows.Forms.Label();
            this.pnDataNavigation = new System.Windows.Forms.Panel();
            this.lbAllData = new System.Windows.Forms.Label();
            this.pnShowAllDataContainer = new System.Windows.Forms.Panel();
            this.lbShowAllData = new System.Windows.Forms.Label();
            this.pnShowAllData = new System.Windows.Forms.Panel();
            this.pnNavigation = new System.Windows.Forms.Panel();
            this.ucPageInfoDockLeft1 = new ID_Office_360.src.CustomElements.ucPageInfoDockLeft();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnNavigationOverview = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.pnOnlinePicture = new System.Windows.Forms.Panel();
            this.btnOnlinePicture = new System.Windows.Forms.Button();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pnPrint = new System.Windows.Forms.Panel();
            this.btnPrintData = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelAddNew = new System.Windows.Forms.Panel();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.btnGoBack = new System.Windows.Forms.Button();
            this.pnSearchBar = new System.Windows.Forms.Panel();
            this.pnSearchBox = new System.Windows.Forms.Panel();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.pnSearch = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pnOverview.SuspendLayout();
            this.pnNavContent.SuspendLayout();
            this.pnDataContainer.SuspendLayout();
            this.pnCardType.SuspendLayout();
            this.pnLayoutControlContainer.SuspendLayout();
            this.pnPreviewContent.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLayoutBack)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLayoutFront)).BeginInit();
            this.pnCustomerData.SuspendLayout();
            this.pnDataOutline.SuspendLayout();
            this.pnBorder.SuspendLayout();
            this.pnOutlineBorder.SuspendLayout();
            this.pnPicture.SuspendLayout();
            this.pnImageMain.SuspendLayout();
            this.pnSigMain.SuspendLayout();
            this.pnSigContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSignature)).BeginInit();
            this.pnImageContainer.SuspendLayout();
            this.pnPicFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomerPicture)).BeginInit();
            this.pnCardtypeCtrl.SuspendLayout();
            this.pnSelectedCardtypes.SuspendLayout();
            this.pnCardtypeSel.SuspendLayout();
            this.pnCbContainer.SuspendLayout();
            this.pnComboSubContainer.SuspendLayout();
            this.pnData.SuspendLayout();
            this.pnPrioFieldsContainer.SuspendLayout();
            this.pnPrioData.SuspendLayout();
            this.pnCardDataContainer.SuspendLayout();
            this.pnCarddataHeader.SuspendLayout();
            this.pnDataNavigation.SuspendLayout();
            this.pnShowAllDataContainer.SuspendLayout();
            this.pnNavigation.SuspendLayout();
            this.pnNavigationOverview.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnOnlinePicture.SuspendLayout();
            this.pnPrint.SuspendLayout();
            this.pnSave.SuspendLayout();
            this.panelAddNew.SuspendLayout();
            this.panel15.SuspendLayout();
            this.pnSearchBar.SuspendLayout();
            this.pnSearchBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnOverview
            // 
            this.pnOverview.BackColor = System.Drawing.Color.White;
            this.pnOverview.Controls.Add(this.pnAddNewCard);
            this.pnOverview.Controls.Add(this.pnSpacer);
            this.pnOverview.Controls.Add(this.pnNavContent);
            this.pnOverview.Controls.Add(this.pnSwitchToCards);
            this.pnOverview.Controls.Add(this.pnSpacerCardsList);
            this.pnOverview.Controls.Add(this.pnSwitchToListView);
            this.pnOverview.Controls.Add(this.pnSpacerNavigation);
            this.pnOverview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnOverview.Location = new System.Drawing.Point(0, 46);
            this.pnOverview.Name = "pnOverview";
            this.pnOverview.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.pnOverview.Size = new System.Drawing.Size(1584, 19);
            this.pnOverview.TabIndex = 6;
            // 
            // pnAddNewCard
            // 
            this.pnAddNewCard.BackColor = System.Drawing.Color.Transparent;
            this.pnAddNewCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddNewCard.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnAddNewCard.Location = new System.Drawing.Point(1455, 10);
            this.pnAddNewCard.Name = "pnAddNewCard";
            this.pnAddNewCard.Size = new System.Drawing.Size(40, 9);
            this.pnAddNewCard.TabIndex = 6;
            this.pnAddNewCard.Visible = false;
            // 
            // pnSpacer
            // 
            this.pnSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnSpacer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSpacer.Location = new System.Drawing.Point(1495, 10);
            this.pnSpacer.Name = "pnSpacer";
            this.pnSpacer.Size = new System.Drawing.Size(10, 9);
            this.pnSpacer.TabIndex = 7;
            // 
            // pnNavContent
            // 
            this.pnNavContent.BackColor = System.Drawing.Color.White;
            this.pnNavContent.Controls.Add(this.lbCurrentMode);
            this.pnNavContent.Controls.Add(this.lbArrow);
            this.pnNavContent.Controls.Add(this.lbMainControl);
            this.pnNavContent.Controls.Add(this.panel3);
            this.pnNavContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNavContent.Location = new System.Drawing.Point(0, 10);
            this.pnNavContent.Name = "pnNavContent";
            this.pnNavContent.Size = new System.Drawing.Size(1505, 9);
            this.pnNavContent.TabIndex = 6;
            // 
            // lbCurrentMode
            // 
            this.lbCurrentMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbCurrentMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCurrentMode.Location = new System.Drawing.Point(110, 0);
            this.lbCurrentMode.Name = "lbCurrentMode";
            this.lbCurrentMode.Size = new System.Drawing.Size(222, 9);
            this.lbCurrentMode.TabIndex = 12;
            this.lbCurrentMode.Text = "Stammdaten bearbeiten";
            this.lbCurrentMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCurrentMode.Visible = false;
            // 
            // lbArrow
            // 
            this.lbArrow.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbArrow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbArrow.Location = new System.Drawing.Point(94, 0);
            this.lbArrow.Name = "lbArrow";
            this.lbArrow.Size = new System.Drawing.Size(16, 9);
            this.lbArrow.TabIndex = 13;
            this.lbArrow.Text = ">";
            this.lbArrow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbArrow.Visible = false;
            // 
            // lbMainControl
            // 
            this.lbMainControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbMainControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMainControl.Location = new System.Drawing.Point(10, 0);
            this.lbMainControl.Name = "lbMainControl";
            this.lbMainControl.Size = new System.Drawing.Size(84, 9);
            this.lbMainControl.TabIndex = 10;
            this.lbMainControl.Text = "Stammdaten";
            this.lbMainControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbMainControl.Visible = false;
            this.lbMainControl.Click += new System.EventHandler(this.lbMainControl_Click);
            this.lbMainControl.MouseEnter += new System.EventHandler(this.lbMainControl_MouseEnter);
            this.lbMainControl.MouseLeave += new System.EventHandler(this.lbMainControl_MouseLeave);
            this.lbMainControl.MouseHover += new System.EventHandler(this.lbMainControl_MouseHover);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 9);
            this.panel3.TabIndex = 11;
            // 
            // pnSwitchToCards
            // 
            this.pnSwitchToCards.BackColor = System.Drawing.Color.Transparent;
            this.pnSwitchToCards.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSwitchToCards.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSwitchToCards.Location = new System.Drawing.Point(1505, 10);
            this.pnSwitchToCards.Name = "pnSwitchToCards";
            this.pnSwitchToCards.Size = new System.Drawing.Size(25, 9);
            this.pnSwitchToCards.TabIndex = 5;
            this.pnSwitchToCards.Visible = false;
            // 
            // pnSpacerCardsList
            // 
            this.pnSpacerCardsList.BackColor = System.Drawing.Color.Transparent;
            this.pnSpacerCardsList.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSpacerCardsList.Location = new System.Drawing.Point(1530, 10);
            this.pnSpacerCardsList.Name = "pnSpacerCardsList";
            this.pnSpacerCardsList.Size = new System.Drawing.Size(10, 9);
            this.pnSpacerCardsList.TabIndex = 8;
            // 
            // pnSwitchToListView
            // 
            this.pnSwitchToListView.BackColor = System.Drawing.Color.Transparent;
            this.pnSwitchToListView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSwitchToListView.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSwitchToListView.Location = new System.Drawing.Point(1540, 10);
            this.pnSwitchToListView.Name = "pnSwitchToListView";
            this.pnSwitchToListView.Size = new System.Drawing.Size(24, 9);
            this.pnSwitchToListView.TabIndex = 3;
            this.pnSwitchToListView.Visible = false;
            // 
            // pnSpacerNavigation
            // 
            this.pnSpacerNavigation.BackColor = System.Drawing.Color.Transparent;
            this.pnSpacerNavigation.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSpacerNavigation.Location = new System.Drawing.Point(1564, 10);
            this.pnSpacerNavigation.Name = "pnSpacerNavigation";
            this.pnSpacerNavigation.Size = new System.Drawing.Size(20, 9);
            this.pnSpacerNavigation.TabIndex = 4;
            // 
            // pnDataContainer
            // 
            this.pnDataContainer.Controls.Add(this.pnCardType);
            this.pnDataContainer.Controls.Add(this.pnCustomerData);
            this.pnDataContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDataContainer.Location = new System.Drawing.Point(0, 70);
            this.pnDataContainer.Name = "pnDataContainer";
            this.pnDataContainer.Padding = new System.Windows.Forms.Padding(10, 10, 10, 20);
            this.pnDataContainer.Size = new System.Drawing.Size(1584, 747);
            this.pnDataContainer.TabIndex = 7;
            // 
            // pnCardType
            // 
            this.pnCardType.BackColor = System.Drawing.Color.White;
            this.pnCardType.Controls.Add(this.pnLayoutControlContainer);
            this.pnCardType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCardType.Location = new System.Drawing.Point(1033, 10);
            this.pnCardType.Name = "pnCardType";
            this.pnCardType.Size = new System.Drawing.Size(349, 717);
            this.pnCardType.TabIndex = 2;
            // 
            // pnLayoutControlContainer
            // 
            this.pnLayoutControlContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnLayoutControlContainer.Controls.Add(this.pnPreviewContent);
            this.pnLayoutControlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLayoutControlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnLayoutControlContainer.Name = "pnLayoutControlContainer";
            this.pnLayoutControlContainer.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnLayoutControlContainer.Size = new System.Drawing.Size(349, 717);
            this.pnLayoutControlContainer.TabIndex = 3;
            // 
            // pnPreviewContent
            // 
            this.pnPreviewContent.Controls.Add(this.panel9);
            this.pnPreviewContent.Controls.Add(this.lbBackPreview);
            this.pnPreviewContent.Controls.Add(this.panel6);
            this.pnPreviewContent.Controls.Add(this.panel7);
            this.pnPreviewContent.Controls.Add(this.lbFrontPreview);
            this.pnPreviewContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPreviewContent.Location = new System.Drawing.Point(10, 0);
            this.pnPreviewContent.Name = "pnPreviewContent";
            this.pnPreviewContent.Size = new System.Drawing.Size(329, 717);
            this.pnPreviewContent.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.Controls.Add(this.pbLayoutBack);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 277);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel9.Size = new System.Drawing.Size(329, 225);
            this.panel9.TabIndex = 4;
            // 
            // pbLayoutBack
            // 
            this.pbLayoutBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLayoutBack.Location = new System.Drawing.Point(0, 5);
            this.pbLayoutBack.Name = "pbLayoutBack";
            this.pbLayoutBack.Size = new System.Drawing.Size(329, 220);
            this.pbLayoutBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLayoutBack.TabIndex = 0;
            this.pbLayoutBack.TabStop = false;
            // 
            // lbBackPreview
            // 
            this.lbBackPreview.AutoSize = true;
            this.lbBackPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbBackPreview.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBackPreview.Location = new System.Drawing.Point(0, 261);
            this.lbBackPreview.Name = "lbBackPreview";
            this.lbBackPreview.Size = new System.Drawing.Size(76, 16);
            this.lbBackPreview.TabIndex = 3;
            this.lbBackPreview.Text = "  Rückseite";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 241);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(329, 20);
            this.panel6.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.pbLayoutFront);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 16);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel7.Size = new System.Drawing.Size(329, 225);
            this.panel7.TabIndex = 1;
            // 
            // pbLayoutFront
            // 
            this.pbLayoutFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLayoutFront.Location = new System.Drawing.Point(0, 5);
            this.pbLayoutFront.Name = "pbLayoutFront";
            this.pbLayoutFront.Size = new System.Drawing.Size(329, 220);
            this.pbLayoutFront.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLayoutFront.TabIndex = 0;
            this.pbLayoutFront.TabStop = false;
            // 
            // lbFrontPreview
            // 
            this.lbFrontPreview.AutoSize = true;
            this.lbFrontPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFrontPreview.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFrontPreview.Location = new System.Drawing.Point(0, 0);
            this.lbFrontPreview.Name = "lbFrontPreview";
            this.lbFrontPreview.Size = new System.Drawing.Size(87, 16);
            this.lbFrontPreview.TabIndex = 0;
            this.lbFrontPreview.Text = "  Vorderseite";
            // 
            // pnCustomerData
            // 
            this.pnCustomerData.BackColor = System.Drawing.Color.LightGray;
            this.pnCustomerData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCustomerData.Controls.Add(this.pnDataOutline);
            this.pnCustomerData.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCustomerData.Location = new System.Drawing.Point(10, 10);
            this.pnCustomerData.Name = "pnCustomerData";
            this.pnCustomerData.Size = new System.Drawing.Size(1023, 717);
            this.pnCustomerData.TabIndex = 3;
            // 
            // pnDataOutline
            // 
            this.pnDataOutline.BackColor = System.Drawing.Color.White;
            this.pnDataOutline.Controls.Add(this.pnBorder);
            this.pnDataOutline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnDataOutline.Location = new System.Drawing.Point(0, 0);
            this.pnDataOutline.Name = "pnDataOutline";
            this.pnDataOutline.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnDataOutline.Size = new System.Drawing.Size(1023, 717);
            this.pnDataOutline.TabIndex = 55;
            // 
            // pnBorder
            // 
            this.pnBorder.BackColor = System.Drawing.Color.White;
            this.pnBorder.Controls.Add(this.pnOutlineBorder);
            this.pnBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBorder.Location = new System.Drawing.Point(20, 0);
            this.pnBorder.Name = "pnBorder";
            this.pnBorder.Padding = new System.Windows.Forms.Padding(1, 1, 5, 5);
            this.pnBorder.Size = new System.Drawing.Size(983, 717);
            this.pnBorder.TabIndex = 0;
            this.pnBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.pnBorder_Paint);
            // 
            // pnOutlineBorder
            // 
            this.pnOutlineBorder.BackColor = System.Drawing.Color.White;
            this.pnOutlineBorder.Controls.Add(this.pnPicture);
            this.pnOutlineBorder.Controls.Add(this.pnData);
            this.pnOutlineBorder.Controls.Add(this.pnNavigation);
            this.pnOutlineBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOutlineBorder.Location = new System.Drawing.Point(1, 1);
            this.pnOutlineBorder.Name = "pnOutlineBorder";
            this.pnOutlineBorder.Padding = new System.Windows.Forms.Padding(5);
            this.pnOutlineBorder.Size = new System.Drawing.Size(977, 711);
            this.pnOutlineBorder.TabIndex = 55;
            this.pnOutlineBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.pnOutlineBorder_Paint);
            // 
            // pnPicture
            // 
            this.pnPicture.Controls.Add(this.pnImageMain);
            this.pnPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPicture.Location = new System.Drawing.Point(577, 5);
            this.pnPicture.Name = "pnPicture";
            this.pnPicture.Size = new System.Drawing.Size(395, 660);
            this.pnPicture.TabIndex = 1;
            // 
            // pnImageMain
            // 
            this.pnImageMain.Controls.Add(this.pnSigMain);
            this.pnImageMain.Controls.Add(this.pnImageContainer);
            this.pnImageMain.Controls.Add(this.pnCardtypeCtrl);
            this.pnImageMain.Location = new System.Drawing.Point(19, 18);
            this.pnImageMain.Name = "pnImageMain";
            this.pnImageMain.Size = new System.Drawing.Size(363, 615);
            this.pnImageMain.TabIndex = 55;
            this.pnImageMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnImageMain_Paint);
            // 
            // pnSigMain
            // 
            this.pnSigMain.Controls.Add(this.lbSignature);
            this.pnSigMain.Controls.Add(this.pnSigContainer);
            this.pnSigMain.Controls.Add(this.btnAddSig);
            this.pnSigMain.Controls.Add(this.btnDelSig);
            this.pnSigMain.Location = new System.Drawing.Point(8, 344);
            this.pnSigMain.Name = "pnSigMain";
            this.pnSigMain.Size = new System.Drawing.Size(355, 123);
            this.pnSigMain.TabIndex = 60;
            this.pnSigMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnSigMain_Paint);
            // 
            // lbSignature
            // 
            this.lbSignature.AutoSize = true;
            this.lbSignature.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSignature.Location = new System.Drawing.Point(20, 6);
            this.lbSignature.Name = "lbSignature";
            this.lbSignature.Size = new System.Drawing.Size(64, 14);
            this.lbSignature.TabIndex = 59;
            this.lbSignature.Text = "Unterschrift";
            // 
            // pnSigContainer
            // 
            this.pnSigContainer.BackColor = System.Drawing.Color.White;
            this.pnSigContainer.Controls.Add(this.pbSignature);
            this.pnSigContainer.Location = new System.Drawing.Point(9, 14);
            this.pnSigContainer.Name = "pnSigContainer";
            this.pnSigContainer.Padding = new System.Windows.Forms.Padding(5);
            this.pnSigContainer.Size = new System.Drawing.Size(290, 92);
            this.pnSigContainer.TabIndex = 56;
            this.pnSigContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnPicFrame_Paint);
            // 
            // pbSignature
            // 
            this.pbSignature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbSignature.Location = new System.Drawing.Point(5, 5);
            this.pbSignature.Name = "pbSignature";
            this.pbSignature.Size = new System.Drawing.Size(280, 82);
            this.pbSignature.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSignature.TabIndex = 0;
            this.pbSignature.TabStop = false;
            this.pbSignature.DoubleClick += new System.EventHandler(this.btnAddSig_Click);
            // 
            // btnAddSig
            // 
            this.btnAddSig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddSig.FlatAppearance.BorderSize = 0;
            this.btnAddSig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddSig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddSig.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSig.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnAddSig.Location = new System.Drawing.Point(312, 14);
            this.btnAddSig.Name = "btnAddSig";
            this.btnAddSig.Size = new System.Drawing.Size(30, 30);
            this.btnAddSig.TabIndex = 57;
            this.btnAddSig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddSig.UseVisualStyleBackColor = true;
            this.btnAddSig.Click += new System.EventHandler(this.btnAddSig_Click);
            this.btnAddSig.MouseEnter += new System.EventHandler(this.btnAddSig_MouseEnter);
            this.btnAddSig.MouseLeave += new System.EventHandler(this.btnAddSig_MouseLeave);
            this.btnAddSig.MouseHover += new System.EventHandler(this.btnAddSig_MouseHover);
            // 
            // btnDelSig
            // 
            this.btnDelSig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelSig.FlatAppearance.BorderSize = 0;
            this.btnDelSig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelSig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelSig.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelSig.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnDelSig.Location = new System.Drawing.Point(312, 53);
            this.btnDelSig.Name = "btnDelSig";
            this.btnDelSig.Size = new System.Drawing.Size(30, 30);
            this.btnDelSig.TabIndex = 58;
            this.btnDelSig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelSig.UseVisualStyleBackColor = true;
            this.btnDelSig.Click += new System.EventHandler(this.btnDelSig_Click);
            this.btnDelSig.MouseEnter += new System.EventHandler(this.btnDelSig_MouseEnter);
            this.btnDelSig.MouseLeave += new System.EventHandler(this.btnDelSig_MouseLeave);
            this.btnDelSig.MouseHover += new System.EventHandler(this.btnDelSig_MouseHover);
            // 
            // pnImageContainer
            // 
            this.pnImageContainer.Controls.Add(this.pnPicFrame);
            this.pnImageContainer.Controls.Add(this.btnDeletePhoto);
            this.pnImageContainer.Controls.Add(this.btnAddPhotoAlt);
            this.pnImageContainer.Controls.Add(this.btnAddPhoto);
            this.pnImageContainer.Location = new System.Drawing.Point(17, 63);
            this.pnImageContainer.Name = "pnImageContainer";
            this.pnImageContainer.Size = new System.Drawing.Size(290, 276);
            this.pnImageContainer.TabIndex = 0;
            this.pnImageContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnImageContainer_Paint);
            // 
            // pnPicFrame
            // 
            this.pnPicFrame.BackColor = System.Drawing.Color.White;
            this.pnPicFrame.Controls.Add(this.pbCustomerPicture);
            this.pnPicFrame.Location = new System.Drawing.Point(41, 16);
            this.pnPicFrame.Name = "pnPicFrame";
            this.pnPicFrame.Padding = new System.Windows.Forms.Padding(5);
            this.pnPicFrame.Size = new System.Drawing.Size(180, 240);
            this.pnPicFrame.TabIndex = 55;
            this.pnPicFrame.Paint += new System.Windows.Forms.PaintEventHandler(this.pnPicFrame_Paint);
            // 
            // pbCustomerPicture
            // 
            this.pbCustomerPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbCustomerPicture.Location = new System.Drawing.Point(5, 5);
            this.pbCustomerPicture.Name = "pbCustomerPicture";
            this.pbCustomerPicture.Size = new System.Drawing.Size(170, 230);
            this.pbCustomerPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCustomerPicture.TabIndex = 0;
            this.pbCustomerPicture.TabStop = false;
            this.pbCustomerPicture.DoubleClick += new System.EventHandler(this.btnAddNewPicture_Click);
            // 
            // btnDeletePhoto
            // 
            this.btnDeletePhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDeletePhoto.FlatAppearance.BorderSize = 0;
            this.btnDeletePhoto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeletePhoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeletePhoto.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeletePhoto.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnDeletePhoto.Location = new System.Drawing.Point(239, 103);
            this.btnDeletePhoto.Name = "btnDeletePhoto";
            this.btnDeletePhoto.Size = new System.Drawing.Size(40, 40);
            this.btnDeletePhoto.TabIndex = 2;
            this.btnDeletePhoto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeletePhoto.UseVisualStyleBackColor = true;
            this.btnDeletePhoto.Click += new System.EventHandler(this.btnDeletePicture_Click);
            this.btnDeletePhoto.MouseEnter += new System.EventHandler(this.btnDeletePhoto_MouseEnter);
            this.btnDeletePhoto.MouseLeave += new System.EventHandler(this.btnDeletePhoto_MouseLeave);
            this.btnDeletePhoto.MouseHover += new System.EventHandler(this.btnDeletePhoto_MouseHover);
            // 
            // btnAddPhotoAlt
            // 
            this.btnAddPhotoAlt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddPhotoAlt.FlatAppearance.BorderSize = 0;
            this.btnAddPhotoAlt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddPhotoAlt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPhotoAlt.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPhotoAlt.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnAddPhotoAlt.Location = new System.Drawing.Point(239, 60);
            this.btnAddPhotoAlt.Name = "btnAddPhotoAlt";
            this.btnAddPhotoAlt.Size = new System.Drawing.Size(40, 40);
            this.btnAddPhotoAlt.TabIndex = 1;
            this.btnAddPhotoAlt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddPhotoAlt.UseVisualStyleBackColor = true;
            this.btnAddPhotoAlt.Click += new System.EventHandler(this.btnAddPhotoAlt_Click);
            this.btnAddPhotoAlt.MouseEnter += new System.EventHandler(this.btnAddPhotoAlt_MouseEnter);
            this.btnAddPhotoAlt.MouseLeave += new System.EventHandler(this.btnAddPhotoAlt_MouseLeave);
            this.btnAddPhotoAlt.MouseHover += new System.EventHandler(this.btnAddPhotoAlt_MouseHover);
            // 
            // btnAddPhoto
            // 
            this.btnAddPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddPhoto.FlatAppearance.BorderSize = 0;
            this.btnAddPhoto.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddPhoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPhoto.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPhoto.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnAddPhoto.Location = new System.Drawing.Point(239, 17);
            this.btnAddPhoto.Name = "btnAddPhoto";
            this.btnAddPhoto.Size = new System.Drawing.Size(40, 40);
            this.btnAddPhoto.TabIndex = 0;
            this.btnAddPhoto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddPhoto.UseVisualStyleBackColor = true;
            this.btnAddPhoto.Click += new System.EventHandler(this.btnAddNewPicture_Click);
            this.btnAddPhoto.MouseEnter += new System.EventHandler(this.btnAddPhoto_MouseEnter);
            this.btnAddPhoto.MouseLeave += new System.EventHandler(this.btnAddPhoto_MouseLeave);
            this.btnAddPhoto.MouseHover += new System.EventHandler(this.btnAddPhoto_MouseHover);
            // 
            // pnCardtypeCtrl
            // 
            this.pnCardtypeCtrl.Controls.Add(this.pnSelectedCardtypes);
            this.pnCardtypeCtrl.Controls.Add(this.pnCardtypeSel);
            this.pnCardtypeCtrl.Location = new System.Drawing.Point(12, 0);
            this.pnCardtypeCtrl.Name = "pnCardtypeCtrl";
            this.pnCardtypeCtrl.Size = new System.Drawing.Size(323, 58);
            this.pnCardtypeCtrl.TabIndex = 54;
            // 
            // pnSelectedCardtypes
            // 
            this.pnSelectedCardtypes.Controls.Add(this.pnFilterElements);
            this.pnSelectedCardtypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSelectedCardtypes.Location = new System.Drawing.Point(0, 49);
            this.pnSelectedCardtypes.Name = "pnSelectedCardtypes";
            this.pnSelectedCardtypes.Size = new System.Drawing.Size(323, 9);
            this.pnSelectedCardtypes.TabIndex = 7;
            // 
            // pnFilterElements
            // 
            this.pnFilterElements.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnFilterElements.Location = new System.Drawing.Point(0, 6);
            this.pnFilterElements.Name = "pnFilterElements";
            this.pnFilterElements.Size = new System.Drawing.Size(190, 254);
            this.pnFilterElements.TabIndex = 0;
            // 
            // pnCardtypeSel
            // 
            this.pnCardtypeSel.BackColor = System.Drawing.Color.White;
            this.pnCardtypeSel.Controls.Add(this.pnAddLayout);
            this.pnCardtypeSel.Controls.Add(this.panel1);
            this.pnCardtypeSel.Controls.Add(this.lbCArdtype);
            this.pnCardtypeSel.Controls.Add(this.pnCbContainer);
            this.pnCardtypeSel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCardtypeSel.Location = new System.Drawing.Point(0, 0);
            this.pnCardtypeSel.Name = "pnCardtypeSel";
            this.pnCardtypeSel.Size = new System.Drawing.Size(323, 49);
            this.pnCardtypeSel.TabIndex = 6;
            // 
            // pnAddLayout
            // 
            this.pnAddLayout.BackColor = System.Drawing.Color.White;
            this.pnAddLayout.BackgroundImage = global::ID_Office_360.Properties.Resources.add_plus_button;
            this.pnAddLayout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAddLayout.Location = new System.Drawing.Point(315, 0);
            this.pnAddLayout.Name = "pnAddLayout";
            this.pnAddLayout.Size = new System.Drawing.Size(20, 49);
            this.pnAddLayout.TabIndex = 1;
            this.pnAddLayout.Visible = false;
            this.pnAddLayout.Click += new System.EventHandler(this.pnAddLayout_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(305, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 49);
            this.panel1.TabIndex = 6;
            // 
            // lbCArdtype
            // 
            this.lbCArdtype.AutoSize = true;
            this.lbCArdtype.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCArdtype.Location = new System.Drawing.Point(13, 0);
            this.lbCArdtype.Name = "lbCArdtype";
            this.lbCArdtype.Size = new System.Drawing.Size(66, 14);
            this.lbCArdtype.TabIndex = 23;
            this.lbCArdtype.Text = "Ausweistyp";
            // 
            // pnCbContainer
            // 
            this.pnCbContainer.BackColor = System.Drawing.Color.White;
            this.pnCbContainer.Controls.Add(this.pnComboSubContainer);
            this.pnCbContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCbContainer.Location = new System.Drawing.Point(0, 0);
            this.pnCbContainer.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.pnCbContainer.Name = "pnCbContainer";
            this.pnCbContainer.Padding = new System.Windows.Forms.Padding(5, 6, 5, 5);
            this.pnCbContainer.Size = new System.Drawing.Size(305, 49);
            this.pnCbContainer.TabIndex = 2;
            // 
            // pnComboSubContainer
            // 
            this.pnComboSubContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnComboSubContainer.Controls.Add(this.cbLayoutNames);
            this.pnComboSubContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnComboSubContainer.Location = new System.Drawing.Point(5, 6);
            this.pnComboSubContainer.Name = "pnComboSubContainer";
            this.pnComboSubContainer.Padding = new System.Windows.Forms.Padding(5, 7, 5, 5);
            this.pnComboSubContainer.Size = new System.Drawing.Size(295, 38);
            this.pnComboSubContainer.TabIndex = 4;
            this.pnComboSubContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnComboSubContainer_Paint);
            // 
            // cbLayoutNames
            // 
            this.cbLayoutNames.BackColor = System.Drawing.Color.White;
            this.cbLayoutNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbLayoutNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLayoutNames.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLayoutNames.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLayoutNames.FormattingEnabled = true;
            this.cbLayoutNames.Items.AddRange(new object[] {
            "Mitarbeiter",
            "Parkausweis",
            "Sonst noch was"});
            this.cbLayoutNames.Location = new System.Drawing.Point(5, 7);
            this.cbLayoutNames.Name = "cbLayoutNames";
            this.cbLayoutNames.Size = new System.Drawing.Size(285, 24);
            this.cbLayoutNames.TabIndex = 22;
            this.cbLayoutNames.SelectedIndexChanged += new System.EventHandler(this.cbLayoutNames_SelectedIndexChanged);
            // 
            // pnData
            // 
            this.pnData.Controls.Add(this.pnPrioFieldsContainer);
            this.pnData.Controls.Add(this.pnCardDataContainer);
            this.pnData.Controls.Add(this.pnDataNavigation);
            this.pnData.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnData.Location = new System.Drawing.Point(5, 5);
            this.pnData.Name = "pnData";
            this.pnData.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.pnData.Size = new System.Drawing.Size(572, 660);
            this.pnData.TabIndex = 0;
            // 
            // pnPrioFieldsContainer
            // 
            this.pnPrioFieldsContainer.BackColor = System.Drawing.Color.White;
            this.pnPrioFieldsContainer.Controls.Add(this.flowPrioFields);
            this.pnPrioFieldsContainer.Controls.Add(this.pnPrioData);
            this.pnPrioFieldsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPrioFieldsContainer.Location = new System.Drawing.Point(25, 230);
            this.pnPrioFieldsContainer.Name = "pnPrioFieldsContainer";
            this.pnPrioFieldsContainer.Size = new System.Drawing.Size(547, 394);
            this.pnPrioFieldsContainer.TabIndex = 54;
            this.pnPrioFieldsContainer.Visible = false;
            // 
            // flowPrioFields
            // 
            this.flowPrioFields.AutoScroll = true;
            this.flowPrioFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPrioFields.Location = new System.Drawing.Point(0, 32);
            this.flowPrioFields.Name = "flowPrioFields";
            this.flowPrioFields.Size = new System.Drawing.Size(547, 362);
            this.flowPrioFields.TabIndex = 2;
            // 
            // pnPrioData
            // 
            this.pnPrioData.Controls.Add(this.lbPrioData);
            this.pnPrioData.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPrioData.Location = new System.Drawing.Point(0, 0);
            this.pnPrioData.Name = "pnPrioData";
            this.pnPrioData.Size = new System.Drawing.Size(547, 32);
            this.pnPrioData.TabIndex = 3;
            // 
            // lbPrioData
            // 
            this.lbPrioData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPrioData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrioData.Location = new System.Drawing.Point(0, 0);
            this.lbPrioData.Name = "lbPrioData";
            this.lbPrioData.Size = new System.Drawing.Size(547, 32);
            this.lbPrioData.TabIndex = 11;
            this.lbPrioData.Text = "Stammdaten";
            this.lbPrioData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnCardDataContainer
            // 
            this.pnCardDataContainer.Controls.Add(this.flowCarddata);
            this.pnCardDataContainer.Controls.Add(this.pnCarddataHeader);
            this.pnCardDataContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCardDataContainer.Location = new System.Drawing.Point(25, 0);
            this.pnCardDataContainer.Name = "pnCardDataContainer";
            this.pnCardDataContainer.Size = new System.Drawing.Size(547, 230);
            this.pnCardDataContainer.TabIndex = 54;
            this.pnCardDataContainer.Visible = false;
            // 
            // flowCarddata
            // 
            this.flowCarddata.AutoScroll = true;
            this.flowCarddata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowCarddata.Location = new System.Drawing.Point(0, 36);
            this.flowCarddata.Name = "flowCarddata";
            this.flowCarddata.Size = new System.Drawing.Size(547, 194);
            this.flowCarddata.TabIndex = 0;
            // 
            // pnCarddataHeader
            // 
            this.pnCarddataHeader.Controls.Add(this.lbCarddata);
            this.pnCarddataHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCarddataHeader.Location = new System.Drawing.Point(0, 0);
            this.pnCarddataHeader.Name = "pnCarddataHeader";
            this.pnCarddataHeader.Size = new System.Drawing.Size(547, 36);
            this.pnCarddataHeader.TabIndex = 0;
            // 
            // lbCarddata
            // 
            this.lbCarddata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCarddata.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCarddata.Location = new System.Drawing.Point(0, 0);
            this.lbCarddata.Name = "lbCarddata";
            this.lbCarddata.Size = new System.Drawing.Size(547, 36);
            this.lbCarddata.TabIndex = 11;
            this.lbCarddata.Text = "Ausweisdaten";
            this.lbCarddata.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnDataNavigation
            // 
            this.pnDataNavigation.Controls.Add(this.lbAllData);
            this.pnDataNavigation.Controls.Add(this.pnShowAllDataContainer);
            this.pnDataNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnDataNavigation.Location = new System.Drawing.Point(25, 624);
            this.pnDataNavigation.Name = "pnDataNavigation";
            this.pnDataNavigation.Size = new System.Drawing.Size(547, 36);
            this.pnDataNavigation.TabIndex = 1;
            this.pnDataNavigation.Visible = false;
            // 
            // lbAllData
            // 
            this.lbAllData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAllData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAllData.Location = new System.Drawing.Point(0, 0);
            this.lbAllData.Name = "lbAllData";
            this.lbAllData.Size = new System.Drawing.Size(359, 36);
            this.lbAllData.TabIndex = 11;
            this.lbAllData.Text = "Alle Daten";
            this.lbAllData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnShowAllDataContainer
            // 
            this.pnShowAllDataContainer.Controls.Add(this.lbShowAllData);
            this.pnShowAllDataContainer.Controls.Add(this.pnShowAllData);
            this.pnShowAllDataContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnShowAllDataContainer.Location = new System.Drawing.Point(359, 0);
            this.pnShowAllDataContainer.Name = "pnShowAllDataContainer";
            this.pnShowAllDataContainer.Padding = new System.Windows.Forms.Padding(8);
            this.pnShowAllDataContainer.Size = new System.Drawing.Size(188, 36);
            this.pnShowAllDataContainer.TabIndex = 12;
            // 
            // lbShowAllData
            // 
            this.lbShowAllData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbShowAllData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbShowAllData.Location = new System.Drawing.Point(8, 8);
            this.lbShowAllData.Name = "lbShowAllData";
            this.lbShowAllData.Size = new System.Drawing.Size(150, 20);
            this.lbShowAllData.TabIndex = 14;
            this.lbShowAllData.Text = "Anzeigen";
            this.lbShowAllData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnShowAllData
            // 
            this.pnShowAllData.BackgroundImage = global::ID_Office_360.Properties.Resources.downwards_arrow_key;
            this.pnShowAllData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnShowAllData.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnShowAllData.Location = new System.Drawing.Point(158, 8);
            this.pnShowAllData.Name = "pnShowAllData";
            this.pnShowAllData.Size = new System.Drawing.Size(22, 20);
            this.pnShowAllData.TabIndex = 13;
            this.pnShowAllData.Click += new System.EventHandler(this.pnShowAllData_Click);
            // 
            // pnNavigation
            // 
            this.pnNavigation.BackColor = System.Drawing.Color.LightGray;
            this.pnNavigation.Controls.Add(this.ucPageInfoDockLeft1);
            this.pnNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnNavigation.Location = new System.Drawing.Point(5, 665);
            this.pnNavigation.Name = "pnNavigation";
            this.pnNavigation.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnNavigation.Size = new System.Drawing.Size(967, 41);
            this.pnNavigation.TabIndex = 5;
            // 
            // ucPageInfoDockLeft1
            // 
            this.ucPageInfoDockLeft1.BackColor = System.Drawing.Color.White;
            this.ucPageInfoDockLeft1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageInfoDockLeft1.Location = new System.Drawing.Point(0, 1);
            this.ucPageInfoDockLeft1.Name = "ucPageInfoDockLeft1";
            this.ucPageInfoDockLeft1.Size = new System.Drawing.Size(967, 40);
            this.ucPageInfoDockLeft1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 65);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1584, 5);
            this.panel5.TabIndex = 15;
            // 
            // pnNavigationOverview
            // 
            this.pnNavigationOverview.BackColor = System.Drawing.Color.White;
            this.pnNavigationOverview.Controls.Add(this.panel10);
            this.pnNavigationOverview.Controls.Add(this.pnSearch);
            this.pnNavigationOverview.Controls.Add(this.panel17);
            this.pnNavigationOverview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnNavigationOverview.Location = new System.Drawing.Point(0, 0);
            this.pnNavigationOverview.Name = "pnNavigationOverview";
            this.pnNavigationOverview.Size = new System.Drawing.Size(1584, 46);
            this.pnNavigationOverview.TabIndex = 9;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.Controls.Add(this.pnOnlinePicture);
            this.panel10.Controls.Add(this.panel13);
            this.panel10.Controls.Add(this.pnPrint);
            this.panel10.Controls.Add(this.panel8);
            this.panel10.Controls.Add(this.pnSave);
            this.panel10.Controls.Add(this.panel4);
            this.panel10.Controls.Add(this.panelAddNew);
            this.panel10.Controls.Add(this.panel2);
            this.panel10.Controls.Add(this.panel15);
            this.panel10.Controls.Add(this.pnSearchBar);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(50, 0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.panel10.Size = new System.Drawing.Size(1534, 46);
            this.panel10.TabIndex = 6;
            // 
            // pnOnlinePicture
            // 
            this.pnOnlinePicture.BackColor = System.Drawing.Color.White;
            this.pnOnlinePicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnOnlinePicture.Controls.Add(this.btnOnlinePicture);
            this.pnOnlinePicture.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnOnlinePicture.Location = new System.Drawing.Point(881, 5);
            this.pnOnlinePicture.Name = "pnOnlinePicture";
            this.pnOnlinePicture.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnOnlinePicture.Size = new System.Drawing.Size(158, 36);
            this.pnOnlinePicture.TabIndex = 57;
            this.pnOnlinePicture.Visible = false;
            this.pnOnlinePicture.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnOnlinePicture
            // 
            this.btnOnlinePicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOnlinePicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOnlinePicture.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOnlinePicture.FlatAppearance.BorderSize = 0;
            this.btnOnlinePicture.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnOnlinePicture.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOnlinePicture.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOnlinePicture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnlinePicture.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOnlinePicture.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnOnlinePicture.Location = new System.Drawing.Point(12, 3);
            this.btnOnlinePicture.Name = "btnOnlinePicture";
            this.btnOnlinePicture.Size = new System.Drawing.Size(134, 28);
            this.btnOnlinePicture.TabIndex = 0;
            this.btnOnlinePicture.Text = "  Bild anfordern";
            this.btnOnlinePicture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOnlinePicture.UseVisualStyleBackColor = true;
            this.btnOnlinePicture.Click += new System.EventHandler(this.btnOnlinePicture_Click);
            this.btnOnlinePicture.Paint += new System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnOnlinePicture.MouseEnter += new System.EventHandler(this.btnOnlinePicture_MouseEnter);
            this.btnOnlinePicture.MouseLeave += new System.EventHandler(this.btnOnlinePicture_MouseLeave);
            this.btnOnlinePicture.MouseHover += new System.EventHandler(this.btnOnlinePicture_MouseHover);
            // 
            // panel13
            // 
            this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel13.Location = new System.Drawing.Point(871, 5);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(10, 36);
            this.panel13.TabIndex = 58;
            // 
            // pnPrint
            // 
            this.pnPrint.BackColor = System.Drawing.Color.White;
            this.pnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnPrint.Controls.Add(this.btnPrintData);
            this.pnPrint.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnPrint.Location = new System.Drawing.Point(742, 5);
            this.pnPrint.Name = "pnPrint";
            this.pnPrint.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnPrint.Size = new System.Drawing.Size(129, 36);
            this.pnPrint.TabIndex = 49;
            this.pnPrint.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnPrintData
            // 
            this.btnPrintData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrintData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrintData.FlatAppearance.BorderSize = 0;
            this.btnPrintData.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnPrintData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrintData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrintData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintData.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnPrintData.Location = new System.Drawing.Point(12, 3);
            this.btnPrintData.Name = "btnPrintData";
            this.btnPrintData.Size = new System.Drawing.Size(105, 28);
            this.btnPrintData.TabIndex = 0;
            this.btnPrintData.Text = "  Drucken";
            this.btnPrintData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrintData.UseVisualStyleBackColor = true;
            this.btnPrintData.EnabledChanged += new System.EventHandler(this.btnSave_EnabledChanged);
            this.btnPrintData.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrintData.Paint += new System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnPrintData.MouseEnter += new System.EventHandler(this.btnPrintData_MouseEnter);
            this.btnPrintData.MouseLeave += new System.EventHandler(this.btnPrintData_MouseLeave);
            this.btnPrintData.MouseHover += new System.EventHandler(this.btnPrintData_MouseHover);
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(732, 5);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(10, 36);
            this.panel8.TabIndex = 56;
            // 
            // pnSave
            // 
            this.pnSave.BackColor = System.Drawing.Color.White;
            this.pnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSave.Location = new System.Drawing.Point(603, 5);
            this.pnSave.Name = "pnSave";
            this.pnSave.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnSave.Size = new System.Drawing.Size(129, 36);
            this.pnSave.TabIndex = 47;
            this.pnSave.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnSave.Location = new System.Drawing.Point(12, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "  Speichern";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.EnabledChanged += new System.EventHandler(this.btnSave_EnabledChanged);
            this.btnSave.Click += new System.EventHandler(this.SaveCustomer_Click);
            this.btnSave.Paint += new System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnSave.MouseEnter += new System.EventHandler(this.btnSave_MouseEnter);
            this.btnSave.MouseLeave += new System.EventHandler(this.btnSave_MouseLeave);
            this.btnSave.MouseHover += new System.EventHandler(this.btnSave_MouseHover);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(593, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 36);
            this.panel4.TabIndex = 55;
            // 
            // panelAddNew
            // 
            this.panelAddNew.BackColor = System.Drawing.Color.White;
            this.panelAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelAddNew.Controls.Add(this.btnAddNew);
            this.panelAddNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAddNew.Location = new System.Drawing.Point(464, 5);
            this.panelAddNew.Name = "panelAddNew";
            this.panelAddNew.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.panelAddNew.Size = new System.Drawing.Size(129, 36);
            this.panelAddNew.TabIndex = 50;
            this.panelAddNew.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddNew.FlatAppearance.BorderSize = 0;
            this.btnAddNew.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddNew.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnAddNew.Location = new System.Drawing.Point(12, 3);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(105, 28);
            this.btnAddNew.TabIndex = 0;
            this.btnAddNew.Text = "  Neu";
            this.btnAddNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            this.btnAddNew.Paint += new System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnAddNew.MouseEnter += new System.EventHandler(this.btnAddNew_MouseEnter);
            this.btnAddNew.MouseLeave += new System.EventHandler(this.btnAddNew_MouseLeave);
            this.btnAddNew.MouseHover += new System.EventHandler(this.btnAddNew_MouseHover);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(454, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 36);
            this.panel2.TabIndex = 54;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.White;
            this.panel15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel15.Controls.Add(this.btnGoBack);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel15.Location = new System.Drawing.Point(325, 5);
            this.panel15.Name = "panel15";
            this.panel15.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.panel15.Size = new System.Drawing.Size(129, 36);
            this.panel15.TabIndex = 45;
            this.panel15.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnGoBack
            // 
            this.btnGoBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGoBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGoBack.FlatAppearance.BorderSize = 0;
            this.btnGoBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoBack.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnGoBack.Location = new System.Drawing.Point(12, 3);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(105, 28);
            this.btnGoBack.TabIndex = 0;
            this.btnGoBack.Text = "  Zurück";
            this.btnGoBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGoBack.UseVisualStyleBackColor = true;
            this.btnGoBack.Click += new System.EventHandler(this.lbMainControl_Click);
            this.btnGoBack.Paint += new System.Windows.Forms.PaintEventHandler(this.btnGoBack_Paint);
            this.btnGoBack.MouseEnter += new System.EventHandler(this.btnGoBack_MouseEnter);
            this.btnGoBack.MouseLeave += new System.EventHandler(this.btnGoBack_MouseLeave);
            this.btnGoBack.MouseHover += new System.EventHandler(this.btnGoBack_MouseHover);
            // 
            // pnSearchBar
            // 
            this.pnSearchBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnSearchBar.Controls.Add(this.pnSearchBox);
            this.pnSearchBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSearchBar.Location = new System.Drawing.Point(5, 5);
            this.pnSearchBar.Name = "pnSearchBar";
            this.pnSearchBar.Padding = new System.Windows.Forms.Padding(6);
            this.pnSearchBar.Size = new System.Drawing.Size(320, 36);
            this.pnSearchBar.TabIndex = 39;
            this.pnSearchBar.Visible = false;
            // 
            // pnSearchBox
            // 
            this.pnSearchBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnSearchBox.Controls.Add(this.tbSearch);
            this.pnSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSearchBox.Location = new System.Drawing.Point(6, 6);
            this.pnSearchBox.Name = "pnSearchBox";
            this.pnSearchBox.Padding = new System.Windows.Forms.Padding(8, 7, 5, 0);
            this.pnSearchBox.Size = new System.Drawing.Size(308, 24);
            this.pnSearchBox.TabIndex = 3;
            // 
            // tbSearch
            // 
            this.tbSearch.BackColor = System.Drawing.Color.White;
            this.tbSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSearch.Location = new System.Drawing.Point(8, 7);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(295, 19);
            this.tbSearch.TabIndex = 0;
            // 
            // pnSearch
            // 
            this.pnSearch.BackColor = System.Drawing.Color.Transparent;
            this.pnSearch.BackgroundImage = global::ID_Office_360.Properties.Resources.search_normal;
            this.pnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSearch.Location = new System.Drawing.Point(22, 0);
            this.pnSearch.Name = "pnSearch";
            this.pnSearch.Size = new System.Drawing.Size(28, 46);
            this.pnSearch.TabIndex = 7;
            this.pnSearch.Visible = false;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.Transparent;
            this.panel17.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(22, 46);
            this.panel17.TabIndex = 4;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // ucAddNewCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnDataContainer);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.pnOverview);
            this.Controls.Add(this.pnNavigationOverview);
            this.Name = "ucAddNewCustomer";
            this.Size = new System.Drawing.Size(1584, 817);
            this.SizeChanged += new System.EventHandler(this.ucAddNewCustomer_SizeChanged);
            this.pnOverview.ResumeLayout(false);
            this.pnNavContent.ResumeLayout(false);
            this.pnDataContainer.ResumeLayout(false);
            this.pnCardType.ResumeLayout(false);
            this.pnLayoutControlContainer.ResumeLayout(false);
            this.pnPreviewContent.ResumeLayout(false);
            this.pnPreviewContent.PerformLayout();
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLayoutBack)).EndInit();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLayoutFront)).EndInit();
            this.pnCustomerData.ResumeLayout(false);
            this.pnDataOutline.ResumeLayout(false);
            this.pnBorder.ResumeLayout(false);
            this.pnOutlineBorder.ResumeLayout(false);
            this.pnPicture.ResumeLayout(false);
            this.pnImageMain.ResumeLayout(false);
            this.pnSigMain.ResumeLayout(false);
            this.pnSigMain.PerformLayout();
            this.pnSigContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSignature)).EndInit();
            this.pnImageContainer.ResumeLayout(false);
            this.pnPicFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomerPicture)).EndInit();
            this.pnCardtypeCtrl.ResumeLayout(false);
            this.pnSelectedCardtypes.ResumeLayout(false);
            this.pnCardtypeSel.ResumeLayout(false);
            this.pnCardtypeSel.PerformLayout();
            this.pnCbContainer.ResumeLayout(false);
            this.pnComboSubContainer.ResumeLayout(false);
            this.pnData.ResumeLayout(false);
            this.pnPrioFieldsContainer.ResumeLayout(false);
            this.pnPrioData.ResumeLayout(false);
            this.pnCardDataContainer.ResumeLayout(false);
            this.pnCarddataHeader.ResumeLayout(false);
            this.pnDataNavigation.ResumeLayout(false);
            this.pnShowAllDataContainer.ResumeLayout(false);
            this.pnNavigation.ResumeLayout(false);
            this.pnNavigationOverview.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.pnOnlinePicture.ResumeLayout(false);
            this.pnPrint.ResumeLayout(false);
            this.pnSave.ResumeLayout(false);
            this.panelAddNew.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.pnSearchBar.ResumeLayout(false);
            this.pnSearchBox.ResumeLayout(false);
            this.pnSearchBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
