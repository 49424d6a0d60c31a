namespace ID_Office_360.src.CustomerData
{
    partial class frmImport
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImport));
            this.lbConfigFile = new System.Windows.Forms.Label();
            this.lbProgress = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.Result = new System.Windows.Forms.ColumnHeader();
            this.Msg = new System.Windows.Forms.ColumnHeader();
            this.Content = new System.Windows.Forms.ColumnHeader();
            this.progressbar = new System.Windows.Forms.ProgressBar();
            this.btnStartImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbSum = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbCurrentData = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSelectDir = new System.Windows.Forms.Button();
            this.btnConfigPath = new System.Windows.Forms.Button();
            this.chbHasPictures = new System.Windows.Forms.CheckBox();
            this.chbHasHeader = new System.Windows.Forms.CheckBox();
            this.lbFileContent = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tbFileContent = new System.Windows.Forms.TextBox();
            this.lbMapping = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.flowMappingData = new System.Windows.Forms.FlowLayoutPanel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cbPkValue = new ID_Office_360.src.CustomElements.ucCombobox();
            this.cbCardtypes = new ID_Office_360.src.CustomElements.ucCombobox();
            this.cbPicExtension = new ID_Office_360.src.CustomElements.ucCombobox();
            this.lbImportFile = new ID_Office_360.src.CustomElements.ucLabel();
            this.lbPictureDir = new ID_Office_360.src.CustomElements.ucTextbox();
            this.tbSeparator = new ID_Office_360.src.CustomElements.ucTextbox();
            this.cbEncoder = new ID_Office_360.src.CustomElements.ucCombobox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbConfigFile
            // 
            this.lbConfigFile.AutoSize = true;
            this.lbConfigFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConfigFile.ForeColor = System.Drawing.Color.DimGray;
            this.lbConfigFile.Location = new System.Drawing.Point(33, 6);
            this.lbConfigFile.Name = "lbConfigFile";
            this.lbConfigFile.Size = new System.Drawing.Size(77, 16);
            this.lbConfigFile.TabIndex = 63;
            this.lbConfigFile.Text = "Import-Datei";
            // 
            // lbProgress
            // 
            this.lbProgress.AutoSize = true;
            this.lbProgress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProgress.ForeColor = System.Drawing.Color.DimGray;
            this.lbProgress.Location = new System.Drawing.Point(34, 640);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(44, 16);
            this.lbProgress.TabIndex = 65;
            this.lbProgress.Text = "Aktion";
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.listView1);
            this.panel1.Controls.Add(this.progressbar);
            this.panel1.Controls.Add(this.btnStartImport);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.lbSum);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lbCurrentData);
            this.panel1.Location = new System.Drawing.Point(13, 646);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 25, 0, 20);
            this.panel1.Size = new System.Drawing.Size(836, 114);
            this.panel1.TabIndex = 66;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.SetupBorders);
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Result,
            this.Msg,
            this.Content});
            this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(399, 17);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(422, 87);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            // 
            // Result
            // 
            this.Result.Text = "Result";
            this.Result.Width = 350;
            // 
            // Msg
            // 
            this.Msg.Text = "Msg";
            this.Msg.Width = 100;
            // 
            // Content
            // 
            this.Content.Text = "Content";
            this.Content.Width = 250;
            // 
            // progressbar
            // 
            this.progressbar.Location = new System.Drawing.Point(129, 43);
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new System.Drawing.Size(250, 10);
            this.progressbar.Step = 1;
            this.progressbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressbar.TabIndex = 70;
            // 
            // btnStartImport
            // 
            this.btnStartImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStartImport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStartImport.FlatAppearance.BorderSize = 0;
            this.btnStartImport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnStartImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStartImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStartImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartImport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartImport.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnStartImport.Location = new System.Drawing.Point(24, 28);
            this.btnStartImport.Name = "btnStartImport";
            this.btnStartImport.Size = new System.Drawing.Size(87, 45);
            this.btnStartImport.TabIndex = 69;
            this.btnStartImport.Text = "  OK";
            this.btnStartImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartImport.UseVisualStyleBackColor = true;
            this.btnStartImport.Click += new System.EventHandler(this.btnStartImport_Click);
            this.btnStartImport.Paint += new System.Windows.Forms.PaintEventHandler(this.SetupBorders);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnCancel.Location = new System.Drawing.Point(24, 28);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "  OK";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.SetupBorders);
            // 
            // lbSum
            // 
            this.lbSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSum.ForeColor = System.Drawing.Color.DimGray;
            this.lbSum.Location = new System.Drawing.Point(259, 17);
            this.lbSum.Name = "lbSum";
            this.lbSum.Size = new System.Drawing.Size(98, 15);
            this.lbSum.TabIndex = 67;
            this.lbSum.Text = "0";
            this.lbSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(250, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 15);
            this.label3.TabIndex = 68;
            this.label3.Text = "/";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCurrentData
            // 
            this.lbCurrentData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCurrentData.ForeColor = System.Drawing.Color.DimGray;
            this.lbCurrentData.Location = new System.Drawing.Point(153, 17);
            this.lbCurrentData.Name = "lbCurrentData";
            this.lbCurrentData.Size = new System.Drawing.Size(98, 15);
            this.lbCurrentData.TabIndex = 66;
            this.lbCurrentData.Text = "0";
            this.lbCurrentData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.btnSelectDir);
            this.panel2.Controls.Add(this.cbPicExtension);
            this.panel2.Controls.Add(this.btnConfigPath);
            this.panel2.Controls.Add(this.chbHasPictures);
            this.panel2.Controls.Add(this.chbHasHeader);
            this.panel2.Controls.Add(this.lbImportFile);
            this.panel2.Controls.Add(this.lbPictureDir);
            this.panel2.Controls.Add(this.tbSeparator);
            this.panel2.Controls.Add(this.cbEncoder);
            this.panel2.Location = new System.Drawing.Point(12, 12);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 25, 0, 20);
            this.panel2.Size = new System.Drawing.Size(837, 191);
            this.panel2.TabIndex = 64;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.SetupBorders);
            // 
            // btnSelectDir
            // 
            this.btnSelectDir.BackgroundImage = global::ID_Office_360.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnSelectDir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectDir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectDir.Location = new System.Drawing.Point(548, 128);
            this.btnSelectDir.Name = "btnSelectDir";
            this.btnSelectDir.Size = new System.Drawing.Size(30, 30);
            this.btnSelectDir.TabIndex = 76;
            this.btnSelectDir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectDir.UseVisualStyleBackColor = true;
            this.btnSelectDir.Visible = false;
            this.btnSelectDir.Click += new System.EventHandler(this.btnSelectDir_Click);
            // 
            // btnConfigPath
            // 
            this.btnConfigPath.BackgroundImage = global::ID_Office_360.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnConfigPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnConfigPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigPath.Location = new System.Drawing.Point(547, 22);
            this.btnConfigPath.Name = "btnConfigPath";
            this.btnConfigPath.Size = new System.Drawing.Size(30, 30);
            this.btnConfigPath.TabIndex = 75;
            this.btnConfigPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfigPath.UseVisualStyleBackColor = true;
            this.btnConfigPath.Click += new System.EventHandler(this.btnConfigPath_Click);
            // 
            // chbHasPictures
            // 
            this.chbHasPictures.AutoSize = true;
            this.chbHasPictures.Location = new System.Drawing.Point(24, 98);
            this.chbHasPictures.Name = "chbHasPictures";
            this.chbHasPictures.Size = new System.Drawing.Size(51, 17);
            this.chbHasPictures.TabIndex = 71;
            this.chbHasPictures.Text = "bilder";
            this.chbHasPictures.UseVisualStyleBackColor = true;
            this.chbHasPictures.CheckedChanged += new System.EventHandler(this.chbHasPictures_CheckedChanged);
            // 
            // chbHasHeader
            // 
            this.chbHasHeader.AutoSize = true;
            this.chbHasHeader.Location = new System.Drawing.Point(24, 75);
            this.chbHasHeader.Name = "chbHasHeader";
            this.chbHasHeader.Size = new System.Drawing.Size(59, 17);
            this.chbHasHeader.TabIndex = 70;
            this.chbHasHeader.Text = "header";
            this.chbHasHeader.UseVisualStyleBackColor = true;
            this.chbHasHeader.CheckedChanged += new System.EventHandler(this.chbHasHeader_CheckedChanged);
            // 
            // lbFileContent
            // 
            this.lbFileContent.AutoSize = true;
            this.lbFileContent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFileContent.ForeColor = System.Drawing.Color.DimGray;
            this.lbFileContent.Location = new System.Drawing.Point(33, 218);
            this.lbFileContent.Name = "lbFileContent";
            this.lbFileContent.Size = new System.Drawing.Size(96, 16);
            this.lbFileContent.TabIndex = 67;
            this.lbFileContent.Text = "Inhalt Vorschau";
            // 
            // panel3
            // 
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.tbFileContent);
            this.panel3.Location = new System.Drawing.Point(12, 224);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(20, 25, 20, 20);
            this.panel3.Size = new System.Drawing.Size(837, 129);
            this.panel3.TabIndex = 68;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.SetupBorders);
            // 
            // tbFileContent
            // 
            this.tbFileContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbFileContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFileContent.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFileContent.Location = new System.Drawing.Point(20, 25);
            this.tbFileContent.Multiline = true;
            this.tbFileContent.Name = "tbFileContent";
            this.tbFileContent.Size = new System.Drawing.Size(797, 84);
            this.tbFileContent.TabIndex = 0;
            // 
            // lbMapping
            // 
            this.lbMapping.AutoSize = true;
            this.lbMapping.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMapping.ForeColor = System.Drawing.Color.DimGray;
            this.lbMapping.Location = new System.Drawing.Point(33, 353);
            this.lbMapping.Name = "lbMapping";
            this.lbMapping.Size = new System.Drawing.Size(56, 16);
            this.lbMapping.TabIndex = 69;
            this.lbMapping.Text = "Mapping";
            // 
            // panel4
            // 
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.cbPkValue);
            this.panel4.Controls.Add(this.flowMappingData);
            this.panel4.Controls.Add(this.cbCardtypes);
            this.panel4.Location = new System.Drawing.Point(12, 359);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(20, 80, 20, 20);
            this.panel4.Size = new System.Drawing.Size(837, 278);
            this.panel4.TabIndex = 70;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.SetupBorders);
            // 
            // flowMappingData
            // 
            this.flowMappingData.AutoScroll = true;
            this.flowMappingData.Location = new System.Drawing.Point(16, 80);
            this.flowMappingData.Name = "flowMappingData";
            this.flowMappingData.Padding = new System.Windows.Forms.Padding(5, 10, 10, 10);
            this.flowMappingData.Size = new System.Drawing.Size(806, 185);
            this.flowMappingData.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "circle-with-check-symbol.png");
            this.imageList1.Images.SetKeyName(1, "cancel-button.png");
            // 
            // cbPkValue
            // 
            this.cbPkValue.BackColor = System.Drawing.Color.White;
            this.cbPkValue.Location = new System.Drawing.Point(271, 23);
            this.cbPkValue.Name = "cbPkValue";
            this.cbPkValue.Size = new System.Drawing.Size(240, 42);
            this.cbPkValue.TabIndex = 74;
            // 
            // cbCardtypes
            // 
            this.cbCardtypes.BackColor = System.Drawing.Color.White;
            this.cbCardtypes.Location = new System.Drawing.Point(25, 23);
            this.cbCardtypes.Name = "cbCardtypes";
            this.cbCardtypes.Size = new System.Drawing.Size(240, 42);
            this.cbCardtypes.TabIndex = 73;
            // 
            // cbPicExtension
            // 
            this.cbPicExtension.BackColor = System.Drawing.Color.White;
            this.cbPicExtension.Location = new System.Drawing.Point(599, 121);
            this.cbPicExtension.Name = "cbPicExtension";
            this.cbPicExtension.Size = new System.Drawing.Size(119, 42);
            this.cbPicExtension.TabIndex = 74;
            this.cbPicExtension.Visible = false;
            // 
            // lbImportFile
            // 
            this.lbImportFile.BackColor = System.Drawing.Color.White;
            this.lbImportFile.Location = new System.Drawing.Point(20, 17);
            this.lbImportFile.Name = "lbImportFile";
            this.lbImportFile.Size = new System.Drawing.Size(521, 57);
            this.lbImportFile.TabIndex = 65;
            // 
            // lbPictureDir
            // 
            this.lbPictureDir.BackColor = System.Drawing.Color.White;
            this.lbPictureDir.Location = new System.Drawing.Point(20, 115);
            this.lbPictureDir.Name = "lbPictureDir";
            this.lbPictureDir.Size = new System.Drawing.Size(521, 65);
            this.lbPictureDir.TabIndex = 72;
            this.lbPictureDir.Visible = false;
            // 
            // tbSeparator
            // 
            this.tbSeparator.BackColor = System.Drawing.Color.White;
            this.tbSeparator.Location = new System.Drawing.Point(721, 17);
            this.tbSeparator.Name = "tbSeparator";
            this.tbSeparator.Size = new System.Drawing.Size(113, 42);
            this.tbSeparator.TabIndex = 69;
            // 
            // cbEncoder
            // 
            this.cbEncoder.BackColor = System.Drawing.Color.White;
            this.cbEncoder.Location = new System.Drawing.Point(599, 17);
            this.cbEncoder.Name = "cbEncoder";
            this.cbEncoder.Size = new System.Drawing.Size(119, 42);
            this.cbEncoder.TabIndex = 79;
            // 
            // frmImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(861, 779);
            this.Controls.Add(this.lbMapping);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lbFileContent);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbConfigFile);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImport_FormClosing);
            this.Load += new System.EventHandler(this.frmImport_Load);
            this.Shown += new System.EventHandler(this.frmImport_Shown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbConfigFile;
        private System.Windows.Forms.Panel panel2;
        private ID_Office_360.src.CustomElements.ucLabel lbImportFile;
        private System.Windows.Forms.Label lbProgress;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbSum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbCurrentData;
        private System.Windows.Forms.Label lbFileContent;
        private System.Windows.Forms.Panel panel3;
        private ID_Office_360.src.CustomElements.ucTextbox tbSeparator;
        private System.Windows.Forms.Label lbMapping;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.FlowLayoutPanel flowMappingData;
        private System.Windows.Forms.TextBox tbFileContent;
        private ID_Office_360.src.CustomElements.ucTextbox lbPictureDir;
        private ID_Office_360.src.CustomElements.ucCombobox cbCardtypes;
        private ID_Office_360.src.CustomElements.ucCombobox cbPkValue;
        private ID_Office_360.src.CustomElements.ucCombobox cbPicExtension;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader Result;
        private System.Windows.Forms.ColumnHeader Msg;
        private System.Windows.Forms.ColumnHeader Content;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox chbHasHeader;
        private System.Windows.Forms.CheckBox chbHasPictures;
        private System.Windows.Forms.Button btnStartImport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConfigPath;
        private System.Windows.Forms.Button btnSelectDir;
        private System.Windows.Forms.ProgressBar progressbar;
        private ID_Office_360.src.CustomElements.ucCombobox cbEncoder;
    }
}
