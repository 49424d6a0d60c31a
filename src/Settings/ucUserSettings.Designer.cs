namespace ID_Office_360.src.Settings
{
    partial class ucUserSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvUserList = new System.Windows.Forms.DataGridView();
            this.CheckEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnUserSettings = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnInfoRole = new System.Windows.Forms.Panel();
            this.pnInfoRoleDisplay = new System.Windows.Forms.Panel();
            this.pnBlockedFields = new System.Windows.Forms.Panel();
            this.lbBlockedFields = new System.Windows.Forms.Label();
            this.pnCardtypes = new System.Windows.Forms.Panel();
            this.lbCardtypes = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnRights = new System.Windows.Forms.Panel();
            this.lbRights = new System.Windows.Forms.Label();
            this.lbUserData = new System.Windows.Forms.Label();
            this.pnUserInformation = new System.Windows.Forms.Panel();
            this.lbblock = new System.Windows.Forms.Label();
            this.cbBlockUser = new System.Windows.Forms.CheckBox();
            this.cbADNames = new ID_Office_360.src.CustomElements.ucCombobox();
            this.tbDisplayedName = new ID_Office_360.src.CustomElements.ucTextbox();
            this.cbUserGroup = new ID_Office_360.src.CustomElements.ucCombobox();
            this.tbUserPassword = new ID_Office_360.src.CustomElements.ucTextbox();
            this.tbUserName = new ID_Office_360.src.CustomElements.ucTextbox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserList)).BeginInit();
            this.pnUserSettings.SuspendLayout();
            this.pnInfoRole.SuspendLayout();
            this.pnInfoRoleDisplay.SuspendLayout();
            this.pnBlockedFields.SuspendLayout();
            this.pnCardtypes.SuspendLayout();
            this.pnRights.SuspendLayout();
            this.pnUserInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnAddNew);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Location = new System.Drawing.Point(13, -3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this.panel1.Size = new System.Drawing.Size(398, 465);
            this.panel1.TabIndex = 44;
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::ID_Office_360.Properties.Resources._169_delete_1;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(357, 101);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 30);
            this.btnDelete.TabIndex = 64;
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::ID_Office_360.Properties.Resources._017_edit_1;
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(357, 65);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(30, 30);
            this.btnEdit.TabIndex = 63;
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImage = global::ID_Office_360.Properties.Resources.add_normal;
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddNew.Location = new System.Drawing.Point(357, 29);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(30, 30);
            this.btnAddNew.TabIndex = 62;
            this.btnAddNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvUserList);
            this.panel3.Location = new System.Drawing.Point(0, 12);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5);
            this.panel3.Size = new System.Drawing.Size(348, 453);
            this.panel3.TabIndex = 53;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // dgvUserList
            // 
            this.dgvUserList.AllowDrop = true;
            this.dgvUserList.AllowUserToAddRows = false;
            this.dgvUserList.AllowUserToDeleteRows = false;
            this.dgvUserList.AllowUserToOrderColumns = true;
            this.dgvUserList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUserList.BackgroundColor = System.Drawing.Color.White;
            this.dgvUserList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUserList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvUserList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.White;
            headerStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.Color.Black;
            headerStyle.SelectionBackColor = System.Drawing.Color.White;
            headerStyle.SelectionForeColor = System.Drawing.Color.Black;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUserList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvUserList.ColumnHeadersHeight = 30;
            this.dgvUserList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckEntry,
            this.Column1,
            this.Column2});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.White;
            cellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserList.DefaultCellStyle = cellStyle;
            this.dgvUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUserList.EnableHeadersVisualStyles = false;
            this.dgvUserList.GridColor = System.Drawing.Color.LightGray;
            this.dgvUserList.Location = new System.Drawing.Point(5, 5);
            this.dgvUserList.MultiSelect = false;
            this.dgvUserList.Name = "dgvUserList";
            this.dgvUserList.ReadOnly = true;
            this.dgvUserList.RowHeadersVisible = false;
            this.dgvUserList.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvUserList.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvUserList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvUserList.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvUserList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            this.dgvUserList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvUserList.RowTemplate.Height = 30;
            this.dgvUserList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserList.Size = new System.Drawing.Size(338, 443);
            this.dgvUserList.TabIndex = 28;
            this.dgvUserList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUserList_CellMouseClick_1);
            // 
            // CheckEntry
            // 
            this.CheckEntry.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CheckEntry.FillWeight = 101.7259F;
            this.CheckEntry.HeaderText = "Name";
            this.CheckEntry.Name = "CheckEntry";
            this.CheckEntry.ReadOnly = true;
            this.CheckEntry.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CheckEntry.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Benutzergruppe";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Status";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // pnUserSettings
            // 
            this.pnUserSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnUserSettings.Controls.Add(this.btnSave);
            this.pnUserSettings.Controls.Add(this.label1);
            this.pnUserSettings.Controls.Add(this.pnInfoRole);
            this.pnUserSettings.Controls.Add(this.lbUserData);
            this.pnUserSettings.Controls.Add(this.pnUserInformation);
            this.pnUserSettings.Enabled = false;
            this.pnUserSettings.Location = new System.Drawing.Point(417, 9);
            this.pnUserSettings.Name = "pnUserSettings";
            this.pnUserSettings.Size = new System.Drawing.Size(428, 453);
            this.pnUserSettings.TabIndex = 45;
            this.pnUserSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(258, 414);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(157, 30);
            this.btnSave.TabIndex = 63;
            this.btnSave.Text = "Änderungen übernehmen";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(23, 173);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 16);
            this.label1.TabIndex = 34;
            this.label1.Text = "Info Rolle";
            // 
            // pnInfoRole
            // 
            this.pnInfoRole.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnInfoRole.Controls.Add(this.pnInfoRoleDisplay);
            this.pnInfoRole.Location = new System.Drawing.Point(13, 180);
            this.pnInfoRole.Name = "pnInfoRole";
            this.pnInfoRole.Padding = new System.Windows.Forms.Padding(20);
            this.pnInfoRole.Size = new System.Drawing.Size(402, 228);
            this.pnInfoRole.TabIndex = 33;
            this.pnInfoRole.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // pnInfoRoleDisplay
            // 
            this.pnInfoRoleDisplay.Controls.Add(this.pnBlockedFields);
            this.pnInfoRoleDisplay.Controls.Add(this.pnCardtypes);
            this.pnInfoRoleDisplay.Controls.Add(this.panel2);
            this.pnInfoRoleDisplay.Controls.Add(this.pnRights);
            this.pnInfoRoleDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnInfoRoleDisplay.Location = new System.Drawing.Point(20, 20);
            this.pnInfoRoleDisplay.Name = "pnInfoRoleDisplay";
            this.pnInfoRoleDisplay.Size = new System.Drawing.Size(362, 188);
            this.pnInfoRoleDisplay.TabIndex = 0;
            // 
            // pnBlockedFields
            // 
            this.pnBlockedFields.AutoScroll = true;
            this.pnBlockedFields.Controls.Add(this.lbBlockedFields);
            this.pnBlockedFields.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnBlockedFields.Location = new System.Drawing.Point(359, 0);
            this.pnBlockedFields.Name = "pnBlockedFields";
            this.pnBlockedFields.Size = new System.Drawing.Size(0, 188);
            this.pnBlockedFields.TabIndex = 2;
            // 
            // lbBlockedFields
            // 
            this.lbBlockedFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbBlockedFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBlockedFields.ForeColor = System.Drawing.Color.DimGray;
            this.lbBlockedFields.Location = new System.Drawing.Point(0, 0);
            this.lbBlockedFields.Name = "lbBlockedFields";
            this.lbBlockedFields.Size = new System.Drawing.Size(0, 24);
            this.lbBlockedFields.TabIndex = 31;
            this.lbBlockedFields.Text = "Blockierte Felder";
            this.lbBlockedFields.Visible = false;
            // 
            // pnCardtypes
            // 
            this.pnCardtypes.AutoScroll = true;
            this.pnCardtypes.Controls.Add(this.lbCardtypes);
            this.pnCardtypes.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCardtypes.Location = new System.Drawing.Point(163, 0);
            this.pnCardtypes.Name = "pnCardtypes";
            this.pnCardtypes.Size = new System.Drawing.Size(196, 188);
            this.pnCardtypes.TabIndex = 1;
            // 
            // lbCardtypes
            // 
            this.lbCardtypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCardtypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCardtypes.ForeColor = System.Drawing.Color.DimGray;
            this.lbCardtypes.Location = new System.Drawing.Point(0, 0);
            this.lbCardtypes.Name = "lbCardtypes";
            this.lbCardtypes.Size = new System.Drawing.Size(196, 24);
            this.lbCardtypes.TabIndex = 31;
            this.lbCardtypes.Text = "Ausweistypen";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(153, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 188);
            this.panel2.TabIndex = 32;
            // 
            // pnRights
            // 
            this.pnRights.AutoScroll = true;
            this.pnRights.Controls.Add(this.lbRights);
            this.pnRights.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnRights.Location = new System.Drawing.Point(0, 0);
            this.pnRights.Name = "pnRights";
            this.pnRights.Size = new System.Drawing.Size(153, 188);
            this.pnRights.TabIndex = 0;
            // 
            // lbRights
            // 
            this.lbRights.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbRights.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRights.ForeColor = System.Drawing.Color.DimGray;
            this.lbRights.Location = new System.Drawing.Point(0, 0);
            this.lbRights.Name = "lbRights";
            this.lbRights.Size = new System.Drawing.Size(153, 24);
            this.lbRights.TabIndex = 31;
            this.lbRights.Text = "Berechtigungen";
            // 
            // lbUserData
            // 
            this.lbUserData.AutoSize = true;
            this.lbUserData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUserData.ForeColor = System.Drawing.Color.DimGray;
            this.lbUserData.Location = new System.Drawing.Point(23, 8);
            this.lbUserData.Name = "lbUserData";
            this.lbUserData.Size = new System.Drawing.Size(43, 16);
            this.lbUserData.TabIndex = 30;
            this.lbUserData.Text = "Daten";
            // 
            // pnUserInformation
            // 
            this.pnUserInformation.Controls.Add(this.cbADNames);
            this.pnUserInformation.Controls.Add(this.lbblock);
            this.pnUserInformation.Controls.Add(this.tbDisplayedName);
            this.pnUserInformation.Controls.Add(this.cbUserGroup);
            this.pnUserInformation.Controls.Add(this.cbBlockUser);
            this.pnUserInformation.Controls.Add(this.tbUserPassword);
            this.pnUserInformation.Controls.Add(this.tbUserName);
            this.pnUserInformation.Location = new System.Drawing.Point(13, 18);
            this.pnUserInformation.Name = "pnUserInformation";
            this.pnUserInformation.Size = new System.Drawing.Size(402, 152);
            this.pnUserInformation.TabIndex = 64;
            this.pnUserInformation.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // lbblock
            // 
            this.lbblock.AutoSize = true;
            this.lbblock.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbblock.Location = new System.Drawing.Point(69, 115);
            this.lbblock.Name = "lbblock";
            this.lbblock.Size = new System.Drawing.Size(97, 16);
            this.lbblock.TabIndex = 69;
            this.lbblock.Text = "User blockieren";
            // 
            // cbBlockUser
            // 
            this.cbBlockUser.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbBlockUser.FlatAppearance.BorderSize = 0;
            this.cbBlockUser.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbBlockUser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbBlockUser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbBlockUser.Location = new System.Drawing.Point(17, 112);
            this.cbBlockUser.Name = "cbBlockUser";
            this.cbBlockUser.Size = new System.Drawing.Size(46, 22);
            this.cbBlockUser.TabIndex = 68;
            this.cbBlockUser.UseVisualStyleBackColor = true;
            this.cbBlockUser.Paint += new System.Windows.Forms.PaintEventHandler(this.cbBlockUser_Paint);
            // 
            // cbADNames
            // 
            this.cbADNames.BackColor = System.Drawing.Color.White;
            this.cbADNames.Location = new System.Drawing.Point(9, 19);
            this.cbADNames.Name = "cbADNames";
            this.cbADNames.Size = new System.Drawing.Size(187, 42);
            this.cbADNames.TabIndex = 46;
            // 
            // tbDisplayedName
            // 
            this.tbDisplayedName.BackColor = System.Drawing.Color.White;
            this.tbDisplayedName.Location = new System.Drawing.Point(202, 66);
            this.tbDisplayedName.Name = "tbDisplayedName";
            this.tbDisplayedName.Size = new System.Drawing.Size(195, 42);
            this.tbDisplayedName.TabIndex = 1;
            // 
            // cbUserGroup
            // 
            this.cbUserGroup.BackColor = System.Drawing.Color.White;
            this.cbUserGroup.Location = new System.Drawing.Point(9, 66);
            this.cbUserGroup.Name = "cbUserGroup";
            this.cbUserGroup.Size = new System.Drawing.Size(187, 42);
            this.cbUserGroup.TabIndex = 3;
            // 
            // tbUserPassword
            // 
            this.tbUserPassword.BackColor = System.Drawing.Color.White;
            this.tbUserPassword.Location = new System.Drawing.Point(202, 19);
            this.tbUserPassword.Name = "tbUserPassword";
            this.tbUserPassword.Size = new System.Drawing.Size(195, 42);
            this.tbUserPassword.TabIndex = 2;
            // 
            // tbUserName
            // 
            this.tbUserName.BackColor = System.Drawing.Color.White;
            this.tbUserName.Location = new System.Drawing.Point(13, 19);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(160, 42);
            this.tbUserName.TabIndex = 0;
            // 
            // ucUserSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnUserSettings);
            this.Controls.Add(this.panel1);
            this.Name = "ucUserSettings";
            this.Size = new System.Drawing.Size(1259, 688);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucUserSettings_Paint);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserList)).EndInit();
            this.pnUserSettings.ResumeLayout(false);
            this.pnUserSettings.PerformLayout();
            this.pnInfoRole.ResumeLayout(false);
            this.pnInfoRoleDisplay.ResumeLayout(false);
            this.pnBlockedFields.ResumeLayout(false);
            this.pnCardtypes.ResumeLayout(false);
            this.pnRights.ResumeLayout(false);
            this.pnUserInformation.ResumeLayout(false);
            this.pnUserInformation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvUserList;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnUserSettings;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnInfoRole;
        private System.Windows.Forms.Panel pnInfoRoleDisplay;
        private System.Windows.Forms.Panel pnBlockedFields;
        private System.Windows.Forms.Label lbBlockedFields;
        private System.Windows.Forms.Panel pnCardtypes;
        private System.Windows.Forms.Label lbCardtypes;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnRights;
        private System.Windows.Forms.Label lbRights;
        private System.Windows.Forms.Label lbUserData;
        private System.Windows.Forms.Panel pnUserInformation;
        private System.Windows.Forms.Label lbblock;
        private System.Windows.Forms.CheckBox cbBlockUser;
        private ID_Office_360.src.CustomElements.ucCombobox cbUserGroup;
        private ID_Office_360.src.CustomElements.ucTextbox tbUserPassword;
        private ID_Office_360.src.CustomElements.ucTextbox tbDisplayedName;
        private ID_Office_360.src.CustomElements.ucTextbox tbUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckEntry;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private ID_Office_360.src.CustomElements.ucCombobox cbADNames;
    }
}
