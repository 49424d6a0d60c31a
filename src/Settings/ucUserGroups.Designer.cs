namespace ID_Office_360.src.Settings
{
    partial class ucUserGroups
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvUserGroup = new System.Windows.Forms.DataGridView();
            this.CheckEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnGroupSettings = new System.Windows.Forms.Panel();
            this.chbMarkAll = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbRights = new System.Windows.Forms.Label();
            this.lbUserRights = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnCardtypesContainer = new System.Windows.Forms.Panel();
            this.pnCardtypes = new System.Windows.Forms.Panel();
            this.pnUserInformation = new System.Windows.Forms.Panel();
            this.cbFileExport = new System.Windows.Forms.CheckBox();
            this.lbEditLayouts = new System.Windows.Forms.Label();
            this.lbExport = new System.Windows.Forms.Label();
            this.cbEditLayouts = new System.Windows.Forms.CheckBox();
            this.chbFileImport = new System.Windows.Forms.CheckBox();
            this.lbCreateCard = new System.Windows.Forms.Label();
            this.lbImport = new System.Windows.Forms.Label();
            this.cbCreateCardtypes = new System.Windows.Forms.CheckBox();
            this.cbEditUser = new System.Windows.Forms.CheckBox();
            this.lbEditCard = new System.Windows.Forms.Label();
            this.lbEditUser = new System.Windows.Forms.Label();
            this.cbEditCardtypes = new System.Windows.Forms.CheckBox();
            this.lbEditData = new System.Windows.Forms.Label();
            this.cbChangeSettings = new System.Windows.Forms.CheckBox();
            this.cbEditData = new System.Windows.Forms.CheckBox();
            this.lbPrint = new System.Windows.Forms.Label();
            this.lbChangeSettings = new System.Windows.Forms.Label();
            this.cbPrint = new System.Windows.Forms.CheckBox();
            this.cbMultiprint = new System.Windows.Forms.CheckBox();
            this.lbMultiPrint = new System.Windows.Forms.Label();
            this.pnMainInfoContainer = new System.Windows.Forms.Panel();
            this.tbName = new ID_Office_360.src.CustomElements.ucTextbox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.lbBlockedFields = new System.Windows.Forms.Label();
            this.pnBlockedFieldsContainer = new System.Windows.Forms.Panel();
            this.pnBlockedFields = new System.Windows.Forms.Panel();
            this.cbChangePrinterSettings = new System.Windows.Forms.CheckBox();
            this.lbChangePrinterSettings = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserGroup)).BeginInit();
            this.pnGroupSettings.SuspendLayout();
            this.pnCardtypesContainer.SuspendLayout();
            this.pnUserInformation.SuspendLayout();
            this.pnMainInfoContainer.SuspendLayout();
            this.pnBlockedFieldsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.pnGroupSettings);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnAddNew);
            this.panel1.Location = new System.Drawing.Point(13, 7);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20);
            this.panel1.Size = new System.Drawing.Size(855, 504);
            this.panel1.TabIndex = 45;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvUserGroup);
            this.panel2.Location = new System.Drawing.Point(13, 12);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10);
            this.panel2.Size = new System.Drawing.Size(181, 480);
            this.panel2.TabIndex = 46;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // dgvUserGroup
            // 
            this.dgvUserGroup.AllowDrop = true;
            this.dgvUserGroup.AllowUserToAddRows = false;
            this.dgvUserGroup.AllowUserToDeleteRows = false;
            this.dgvUserGroup.AllowUserToOrderColumns = true;
            this.dgvUserGroup.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUserGroup.BackgroundColor = System.Drawing.Color.White;
            this.dgvUserGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUserGroup.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvUserGroup.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUserGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUserGroup.ColumnHeadersHeight = 40;
            this.dgvUserGroup.ColumnHeadersVisible = false;
            this.dgvUserGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckEntry});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserGroup.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUserGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUserGroup.EnableHeadersVisualStyles = false;
            this.dgvUserGroup.GridColor = System.Drawing.Color.LightGray;
            this.dgvUserGroup.Location = new System.Drawing.Point(10, 10);
            this.dgvUserGroup.MultiSelect = false;
            this.dgvUserGroup.Name = "dgvUserGroup";
            this.dgvUserGroup.ReadOnly = true;
            this.dgvUserGroup.RowHeadersVisible = false;
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            this.dgvUserGroup.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvUserGroup.RowTemplate.Height = 30;
            this.dgvUserGroup.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserGroup.Size = new System.Drawing.Size(161, 460);
            this.dgvUserGroup.TabIndex = 28;
            this.dgvUserGroup.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUserGroup_CellMouseClick);
            // 
            // CheckEntry
            // 
            this.CheckEntry.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CheckEntry.FillWeight = 101.7259F;
            this.CheckEntry.HeaderText = "Filename";
            this.CheckEntry.Name = "CheckEntry";
            this.CheckEntry.ReadOnly = true;
            this.CheckEntry.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CheckEntry.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::ID_Office_360.Properties.Resources._169_delete_1;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(204, 86);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 30);
            this.btnDelete.TabIndex = 61;
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDeleteUser_Click);
            // 
            // pnGroupSettings
            // 
            this.pnGroupSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnGroupSettings.Controls.Add(this.chbMarkAll);
            this.pnGroupSettings.Controls.Add(this.btnSave);
            this.pnGroupSettings.Controls.Add(this.lbRights);
            this.pnGroupSettings.Controls.Add(this.lbUserRights);
            this.pnGroupSettings.Controls.Add(this.label1);
            this.pnGroupSettings.Controls.Add(this.pnCardtypesContainer);
            this.pnGroupSettings.Controls.Add(this.pnUserInformation);
            this.pnGroupSettings.Controls.Add(this.pnMainInfoContainer);
            this.pnGroupSettings.Location = new System.Drawing.Point(244, 12);
            this.pnGroupSettings.Name = "pnGroupSettings";
            this.pnGroupSettings.Size = new System.Drawing.Size(600, 480);
            this.pnGroupSettings.TabIndex = 41;
            this.pnGroupSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // chbMarkAll
            // 
            this.chbMarkAll.AutoSize = true;
            this.chbMarkAll.Location = new System.Drawing.Point(541, 2);
            this.chbMarkAll.Name = "chbMarkAll";
            this.chbMarkAll.Size = new System.Drawing.Size(36, 17);
            this.chbMarkAll.TabIndex = 1;
            this.chbMarkAll.Text = "all";
            this.chbMarkAll.UseVisualStyleBackColor = true;
            this.chbMarkAll.CheckedChanged += new System.EventHandler(this.chbMarkAll_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(432, 439);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(157, 30);
            this.btnSave.TabIndex = 62;
            this.btnSave.Text = "Änderungen übernehmen";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbRights
            // 
            this.lbRights.AutoSize = true;
            this.lbRights.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRights.ForeColor = System.Drawing.Color.DimGray;
            this.lbRights.Location = new System.Drawing.Point(23, 92);
            this.lbRights.Name = "lbRights";
            this.lbRights.Size = new System.Drawing.Size(97, 16);
            this.lbRights.TabIndex = 30;
            this.lbRights.Text = "Berechtigungen";
            // 
            // lbUserRights
            // 
            this.lbUserRights.AutoSize = true;
            this.lbUserRights.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUserRights.ForeColor = System.Drawing.Color.DimGray;
            this.lbUserRights.Location = new System.Drawing.Point(292, 3);
            this.lbUserRights.Name = "lbUserRights";
            this.lbUserRights.Size = new System.Drawing.Size(88, 16);
            this.lbUserRights.TabIndex = 32;
            this.lbUserRights.Text = "Ausweistypen";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(22, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 37;
            this.label1.Text = "Allgemein";
            // 
            // pnCardtypesContainer
            // 
            this.pnCardtypesContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardtypesContainer.Controls.Add(this.pnCardtypes);
            this.pnCardtypesContainer.Location = new System.Drawing.Point(282, 10);
            this.pnCardtypesContainer.Name = "pnCardtypesContainer";
            this.pnCardtypesContainer.Padding = new System.Windows.Forms.Padding(20);
            this.pnCardtypesContainer.Size = new System.Drawing.Size(306, 414);
            this.pnCardtypesContainer.TabIndex = 31;
            this.pnCardtypesContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // pnCardtypes
            // 
            this.pnCardtypes.AutoScroll = true;
            this.pnCardtypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCardtypes.Location = new System.Drawing.Point(20, 20);
            this.pnCardtypes.Name = "pnCardtypes";
            this.pnCardtypes.Size = new System.Drawing.Size(266, 374);
            this.pnCardtypes.TabIndex = 0;
            this.pnCardtypes.Enter += new System.EventHandler(this.pnMainInfoContainer_Enter);
            // 
            // pnUserInformation
            // 
            this.pnUserInformation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnUserInformation.Controls.Add(this.cbChangePrinterSettings);
            this.pnUserInformation.Controls.Add(this.lbChangePrinterSettings);
            this.pnUserInformation.Controls.Add(this.cbFileExport);
            this.pnUserInformation.Controls.Add(this.lbEditLayouts);
            this.pnUserInformation.Controls.Add(this.lbExport);
            this.pnUserInformation.Controls.Add(this.cbEditLayouts);
            this.pnUserInformation.Controls.Add(this.chbFileImport);
            this.pnUserInformation.Controls.Add(this.lbCreateCard);
            this.pnUserInformation.Controls.Add(this.lbImport);
            this.pnUserInformation.Controls.Add(this.cbCreateCardtypes);
            this.pnUserInformation.Controls.Add(this.cbEditUser);
            this.pnUserInformation.Controls.Add(this.lbEditCard);
            this.pnUserInformation.Controls.Add(this.lbEditUser);
            this.pnUserInformation.Controls.Add(this.cbEditCardtypes);
            this.pnUserInformation.Controls.Add(this.lbEditData);
            this.pnUserInformation.Controls.Add(this.cbChangeSettings);
            this.pnUserInformation.Controls.Add(this.cbEditData);
            this.pnUserInformation.Controls.Add(this.lbPrint);
            this.pnUserInformation.Controls.Add(this.lbChangeSettings);
            this.pnUserInformation.Controls.Add(this.cbPrint);
            this.pnUserInformation.Controls.Add(this.cbMultiprint);
            this.pnUserInformation.Controls.Add(this.lbMultiPrint);
            this.pnUserInformation.Location = new System.Drawing.Point(13, 98);
            this.pnUserInformation.Name = "pnUserInformation";
            this.pnUserInformation.Size = new System.Drawing.Size(246, 371);
            this.pnUserInformation.TabIndex = 0;
            this.pnUserInformation.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            this.pnUserInformation.Enter += new System.EventHandler(this.pnMainInfoContainer_Enter);
            // 
            // cbFileExport
            // 
            this.cbFileExport.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbFileExport.FlatAppearance.BorderSize = 0;
            this.cbFileExport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbFileExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbFileExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbFileExport.Location = new System.Drawing.Point(15, 321);
            this.cbFileExport.Name = "cbFileExport";
            this.cbFileExport.Size = new System.Drawing.Size(46, 22);
            this.cbFileExport.TabIndex = 84;
            this.cbFileExport.UseVisualStyleBackColor = true;
            this.cbFileExport.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // lbEditLayouts
            // 
            this.lbEditLayouts.AutoSize = true;
            this.lbEditLayouts.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEditLayouts.Location = new System.Drawing.Point(67, 26);
            this.lbEditLayouts.Name = "lbEditLayouts";
            this.lbEditLayouts.Size = new System.Drawing.Size(117, 16);
            this.lbEditLayouts.TabIndex = 67;
            this.lbEditLayouts.Text = "Layouts bearbeiten";
            // 
            // lbExport
            // 
            this.lbExport.AutoSize = true;
            this.lbExport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbExport.Location = new System.Drawing.Point(67, 324);
            this.lbExport.Name = "lbExport";
            this.lbExport.Size = new System.Drawing.Size(45, 16);
            this.lbExport.TabIndex = 85;
            this.lbExport.Text = "Export";
            // 
            // cbEditLayouts
            // 
            this.cbEditLayouts.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbEditLayouts.FlatAppearance.BorderSize = 0;
            this.cbEditLayouts.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbEditLayouts.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbEditLayouts.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbEditLayouts.Location = new System.Drawing.Point(15, 23);
            this.cbEditLayouts.Name = "cbEditLayouts";
            this.cbEditLayouts.Size = new System.Drawing.Size(46, 22);
            this.cbEditLayouts.TabIndex = 66;
            this.cbEditLayouts.UseVisualStyleBackColor = true;
            this.cbEditLayouts.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // chbFileImport
            // 
            this.chbFileImport.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbFileImport.FlatAppearance.BorderSize = 0;
            this.chbFileImport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbFileImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbFileImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbFileImport.Location = new System.Drawing.Point(15, 292);
            this.chbFileImport.Name = "chbFileImport";
            this.chbFileImport.Size = new System.Drawing.Size(46, 22);
            this.chbFileImport.TabIndex = 82;
            this.chbFileImport.UseVisualStyleBackColor = true;
            this.chbFileImport.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // lbCreateCard
            // 
            this.lbCreateCard.AutoSize = true;
            this.lbCreateCard.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCreateCard.Location = new System.Drawing.Point(67, 55);
            this.lbCreateCard.Name = "lbCreateCard";
            this.lbCreateCard.Size = new System.Drawing.Size(137, 16);
            this.lbCreateCard.TabIndex = 69;
            this.lbCreateCard.Text = "Ausweistypen anlegen";
            // 
            // lbImport
            // 
            this.lbImport.AutoSize = true;
            this.lbImport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImport.Location = new System.Drawing.Point(67, 295);
            this.lbImport.Name = "lbImport";
            this.lbImport.Size = new System.Drawing.Size(43, 16);
            this.lbImport.TabIndex = 83;
            this.lbImport.Text = "Import";
            // 
            // cbCreateCardtypes
            // 
            this.cbCreateCardtypes.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbCreateCardtypes.FlatAppearance.BorderSize = 0;
            this.cbCreateCardtypes.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbCreateCardtypes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbCreateCardtypes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbCreateCardtypes.Location = new System.Drawing.Point(15, 52);
            this.cbCreateCardtypes.Name = "cbCreateCardtypes";
            this.cbCreateCardtypes.Size = new System.Drawing.Size(46, 22);
            this.cbCreateCardtypes.TabIndex = 68;
            this.cbCreateCardtypes.UseVisualStyleBackColor = true;
            this.cbCreateCardtypes.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // cbEditUser
            // 
            this.cbEditUser.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbEditUser.FlatAppearance.BorderSize = 0;
            this.cbEditUser.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbEditUser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbEditUser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbEditUser.Location = new System.Drawing.Point(15, 263);
            this.cbEditUser.Name = "cbEditUser";
            this.cbEditUser.Size = new System.Drawing.Size(46, 22);
            this.cbEditUser.TabIndex = 80;
            this.cbEditUser.UseVisualStyleBackColor = true;
            this.cbEditUser.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // lbEditCard
            // 
            this.lbEditCard.AutoSize = true;
            this.lbEditCard.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEditCard.Location = new System.Drawing.Point(67, 86);
            this.lbEditCard.Name = "lbEditCard";
            this.lbEditCard.Size = new System.Drawing.Size(152, 16);
            this.lbEditCard.TabIndex = 71;
            this.lbEditCard.Text = "Ausweistypen bearbeiten";
            // 
            // lbEditUser
            // 
            this.lbEditUser.AutoSize = true;
            this.lbEditUser.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEditUser.Location = new System.Drawing.Point(67, 266);
            this.lbEditUser.Name = "lbEditUser";
            this.lbEditUser.Size = new System.Drawing.Size(116, 16);
            this.lbEditUser.TabIndex = 81;
            this.lbEditUser.Text = "Benutzer verwalten";
            // 
            // cbEditCardtypes
            // 
            this.cbEditCardtypes.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbEditCardtypes.FlatAppearance.BorderSize = 0;
            this.cbEditCardtypes.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbEditCardtypes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbEditCardtypes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbEditCardtypes.Location = new System.Drawing.Point(15, 83);
            this.cbEditCardtypes.Name = "cbEditCardtypes";
            this.cbEditCardtypes.Size = new System.Drawing.Size(46, 22);
            this.cbEditCardtypes.TabIndex = 70;
            this.cbEditCardtypes.UseVisualStyleBackColor = true;
            this.cbEditCardtypes.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // lbEditData
            // 
            this.lbEditData.AutoSize = true;
            this.lbEditData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEditData.Location = new System.Drawing.Point(67, 115);
            this.lbEditData.Name = "lbEditData";
            this.lbEditData.Size = new System.Drawing.Size(94, 16);
            this.lbEditData.TabIndex = 73;
            this.lbEditData.Text = "Daten editieren";
            // 
            // cbChangeSettings
            // 
            this.cbChangeSettings.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbChangeSettings.FlatAppearance.BorderSize = 0;
            this.cbChangeSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbChangeSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbChangeSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbChangeSettings.Location = new System.Drawing.Point(15, 232);
            this.cbChangeSettings.Name = "cbChangeSettings";
            this.cbChangeSettings.Size = new System.Drawing.Size(46, 22);
            this.cbChangeSettings.TabIndex = 78;
            this.cbChangeSettings.UseVisualStyleBackColor = true;
            this.cbChangeSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // cbEditData
            // 
            this.cbEditData.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbEditData.FlatAppearance.BorderSize = 0;
            this.cbEditData.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbEditData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbEditData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbEditData.Location = new System.Drawing.Point(15, 112);
            this.cbEditData.Name = "cbEditData";
            this.cbEditData.Size = new System.Drawing.Size(46, 22);
            this.cbEditData.TabIndex = 72;
            this.cbEditData.UseVisualStyleBackColor = true;
            this.cbEditData.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // lbPrint
            // 
            this.lbPrint.AutoSize = true;
            this.lbPrint.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrint.Location = new System.Drawing.Point(67, 144);
            this.lbPrint.Name = "lbPrint";
            this.lbPrint.Size = new System.Drawing.Size(55, 16);
            this.lbPrint.TabIndex = 75;
            this.lbPrint.Text = "Drucken";
            // 
            // lbChangeSettings
            // 
            this.lbChangeSettings.AutoSize = true;
            this.lbChangeSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChangeSettings.Location = new System.Drawing.Point(67, 235);
            this.lbChangeSettings.Name = "lbChangeSettings";
            this.lbChangeSettings.Size = new System.Drawing.Size(128, 16);
            this.lbChangeSettings.TabIndex = 79;
            this.lbChangeSettings.Text = "Einstellungen ändern";
            // 
            // cbPrint
            // 
            this.cbPrint.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbPrint.FlatAppearance.BorderSize = 0;
            this.cbPrint.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbPrint.Location = new System.Drawing.Point(15, 141);
            this.cbPrint.Name = "cbPrint";
            this.cbPrint.Size = new System.Drawing.Size(46, 22);
            this.cbPrint.TabIndex = 74;
            this.cbPrint.UseVisualStyleBackColor = true;
            this.cbPrint.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // cbMultiprint
            // 
            this.cbMultiprint.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbMultiprint.FlatAppearance.BorderSize = 0;
            this.cbMultiprint.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbMultiprint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbMultiprint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbMultiprint.Location = new System.Drawing.Point(15, 171);
            this.cbMultiprint.Name = "cbMultiprint";
            this.cbMultiprint.Size = new System.Drawing.Size(46, 22);
            this.cbMultiprint.TabIndex = 76;
            this.cbMultiprint.UseVisualStyleBackColor = true;
            this.cbMultiprint.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // lbMultiPrint
            // 
            this.lbMultiPrint.AutoSize = true;
            this.lbMultiPrint.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMultiPrint.Location = new System.Drawing.Point(67, 174);
            this.lbMultiPrint.Name = "lbMultiPrint";
            this.lbMultiPrint.Size = new System.Drawing.Size(92, 16);
            this.lbMultiPrint.TabIndex = 77;
            this.lbMultiPrint.Text = "Mehrfachdruck";
            // 
            // pnMainInfoContainer
            // 
            this.pnMainInfoContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnMainInfoContainer.Controls.Add(this.tbName);
            this.pnMainInfoContainer.Location = new System.Drawing.Point(13, 10);
            this.pnMainInfoContainer.Name = "pnMainInfoContainer";
            this.pnMainInfoContainer.Padding = new System.Windows.Forms.Padding(20);
            this.pnMainInfoContainer.Size = new System.Drawing.Size(246, 75);
            this.pnMainInfoContainer.TabIndex = 36;
            this.pnMainInfoContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            this.pnMainInfoContainer.Enter += new System.EventHandler(this.pnMainInfoContainer_Enter);
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.Color.White;
            this.tbName.Location = new System.Drawing.Point(13, 20);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(219, 42);
            this.tbName.TabIndex = 35;
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::ID_Office_360.Properties.Resources._017_edit_1;
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(204, 50);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(30, 30);
            this.btnEdit.TabIndex = 60;
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImage = global::ID_Office_360.Properties.Resources.add_normal;
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddNew.Location = new System.Drawing.Point(204, 14);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(30, 30);
            this.btnAddNew.TabIndex = 59;
            this.btnAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNewUser_Click);
            // 
            // lbBlockedFields
            // 
            this.lbBlockedFields.AutoSize = true;
            this.lbBlockedFields.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBlockedFields.ForeColor = System.Drawing.Color.DimGray;
            this.lbBlockedFields.Location = new System.Drawing.Point(1071, 21);
            this.lbBlockedFields.Name = "lbBlockedFields";
            this.lbBlockedFields.Size = new System.Drawing.Size(104, 16);
            this.lbBlockedFields.TabIndex = 34;
            this.lbBlockedFields.Text = "Gesperrte Felder";
            this.lbBlockedFields.Visible = false;
            // 
            // pnBlockedFieldsContainer
            // 
            this.pnBlockedFieldsContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnBlockedFieldsContainer.Controls.Add(this.pnBlockedFields);
            this.pnBlockedFieldsContainer.Location = new System.Drawing.Point(1061, 26);
            this.pnBlockedFieldsContainer.Name = "pnBlockedFieldsContainer";
            this.pnBlockedFieldsContainer.Padding = new System.Windows.Forms.Padding(20);
            this.pnBlockedFieldsContainer.Size = new System.Drawing.Size(310, 349);
            this.pnBlockedFieldsContainer.TabIndex = 33;
            this.pnBlockedFieldsContainer.Visible = false;
            // 
            // pnBlockedFields
            // 
            this.pnBlockedFields.AutoScroll = true;
            this.pnBlockedFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBlockedFields.Location = new System.Drawing.Point(20, 20);
            this.pnBlockedFields.Name = "pnBlockedFields";
            this.pnBlockedFields.Size = new System.Drawing.Size(270, 309);
            this.pnBlockedFields.TabIndex = 1;
            this.pnBlockedFields.Enter += new System.EventHandler(this.pnMainInfoContainer_Enter);
            // 
            // cbChangePrinterSettings
            // 
            this.cbChangePrinterSettings.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbChangePrinterSettings.FlatAppearance.BorderSize = 0;
            this.cbChangePrinterSettings.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbChangePrinterSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbChangePrinterSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbChangePrinterSettings.Location = new System.Drawing.Point(15, 201);
            this.cbChangePrinterSettings.Name = "cbChangePrinterSettings";
            this.cbChangePrinterSettings.Size = new System.Drawing.Size(46, 22);
            this.cbChangePrinterSettings.TabIndex = 86;
            this.cbChangePrinterSettings.UseVisualStyleBackColor = true;
            this.cbChangePrinterSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.cbEditLayouts_Paint);
            // 
            // lbChangePrinterSettings
            // 
            this.lbChangePrinterSettings.AutoSize = true;
            this.lbChangePrinterSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChangePrinterSettings.Location = new System.Drawing.Point(67, 204);
            this.lbChangePrinterSettings.Name = "lbChangePrinterSettings";
            this.lbChangePrinterSettings.Size = new System.Drawing.Size(111, 16);
            this.lbChangePrinterSettings.TabIndex = 87;
            this.lbChangePrinterSettings.Text = "Drucker einstellen";
            // 
            // ucUserGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnBlockedFieldsContainer);
            this.Controls.Add(this.lbBlockedFields);
            this.Name = "ucUserGroups";
            this.Size = new System.Drawing.Size(881, 512);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserGroup)).EndInit();
            this.pnGroupSettings.ResumeLayout(false);
            this.pnGroupSettings.PerformLayout();
            this.pnCardtypesContainer.ResumeLayout(false);
            this.pnUserInformation.ResumeLayout(false);
            this.pnUserInformation.PerformLayout();
            this.pnMainInfoContainer.ResumeLayout(false);
            this.pnBlockedFieldsContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnGroupSettings;
        private System.Windows.Forms.Label lbBlockedFields;
        private System.Windows.Forms.Panel pnBlockedFieldsContainer;
        private System.Windows.Forms.Label lbUserRights;
        private System.Windows.Forms.Panel pnCardtypesContainer;
        private System.Windows.Forms.Label lbRights;
        private System.Windows.Forms.Panel pnUserInformation;
        private System.Windows.Forms.DataGridView dgvUserGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckEntry;
        private System.Windows.Forms.Panel pnCardtypes;
        private System.Windows.Forms.Panel pnBlockedFields;
        private ID_Office_360.src.CustomElements.ucTextbox tbName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnMainInfoContainer;
        private System.Windows.Forms.CheckBox cbEditLayouts;
        private System.Windows.Forms.Label lbEditLayouts;
        private System.Windows.Forms.CheckBox cbCreateCardtypes;
        private System.Windows.Forms.Label lbCreateCard;
        private System.Windows.Forms.CheckBox cbEditCardtypes;
        private System.Windows.Forms.Label lbEditCard;
        private System.Windows.Forms.CheckBox cbEditData;
        private System.Windows.Forms.Label lbEditData;
        private System.Windows.Forms.CheckBox cbPrint;
        private System.Windows.Forms.Label lbPrint;
        private System.Windows.Forms.CheckBox cbFileExport;
        private System.Windows.Forms.Label lbExport;
        private System.Windows.Forms.CheckBox chbFileImport;
        private System.Windows.Forms.Label lbImport;
        private System.Windows.Forms.CheckBox cbEditUser;
        private System.Windows.Forms.Label lbEditUser;
        private System.Windows.Forms.CheckBox cbChangeSettings;
        private System.Windows.Forms.Label lbChangeSettings;
        private System.Windows.Forms.CheckBox cbMultiprint;
        private System.Windows.Forms.Label lbMultiPrint;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.CheckBox chbMarkAll;
        private System.Windows.Forms.CheckBox cbChangePrinterSettings;
        private System.Windows.Forms.Label lbChangePrinterSettings;
    }
}
