namespace ID_Office_360.src.Settings
{
    partial class ucPictureFromFile
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chbUseFiles = new System.Windows.Forms.CheckBox();
            this.chbUseColumn = new System.Windows.Forms.CheckBox();
            this.btnAddImgPath = new System.Windows.Forms.Button();
            this.lbUseFiles = new System.Windows.Forms.Label();
            this.lbUseColumn = new System.Windows.Forms.Label();
            this.btnAddMatch = new System.Windows.Forms.Button();
            this.btnAddSave = new System.Windows.Forms.Button();
            this.lbMatchPicturename = new System.Windows.Forms.Label();
            this.lbSavePicture = new System.Windows.Forms.Label();
            this.pnPictureSettingsContainer = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbDeleteImageDB = new System.Windows.Forms.Label();
            this.chbDeleteImageDB = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbDeleteImage = new System.Windows.Forms.Label();
            this.chbDeleteImage = new System.Windows.Forms.CheckBox();
            this.cbPictureFieldname = new ID_Office_360.src.CustomElements.ucCombobox();
            this.tbMainPath = new ID_Office_360.src.CustomElements.ucTextbox();
            this.tbSaveFiller = new ID_Office_360.src.CustomElements.ucTextbox();
            this.tbSaveLen = new ID_Office_360.src.CustomElements.ucTextbox();
            this.tbSaveRegex = new ID_Office_360.src.CustomElements.ucTextbox();
            this.cbFieldnameSave = new ID_Office_360.src.CustomElements.ucCombobox();
            this.tbGetFiller = new ID_Office_360.src.CustomElements.ucTextbox();
            this.tbGetLen = new ID_Office_360.src.CustomElements.ucTextbox();
            this.cbFieldnameSearch = new ID_Office_360.src.CustomElements.ucCombobox();
            this.tbMatchRegex = new ID_Office_360.src.CustomElements.ucTextbox();
            this.cbFormat = new ID_Office_360.src.CustomElements.ucCombobox();
            this.pnPictureSettingsContainer.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbUseFiles
            // 
            this.chbUseFiles.Location = new System.Drawing.Point(22, 15);
            this.chbUseFiles.Name = "chbUseFiles";
            this.chbUseFiles.Size = new System.Drawing.Size(40, 20);
            this.chbUseFiles.TabIndex = 1;
            this.chbUseFiles.UseVisualStyleBackColor = true;
            this.chbUseFiles.CheckedChanged += new System.EventHandler(this.chbUseFiles_CheckedChanged);
            this.chbUseFiles.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // chbUseColumn
            // 
            this.chbUseColumn.Location = new System.Drawing.Point(30, 49);
            this.chbUseColumn.Name = "chbUseColumn";
            this.chbUseColumn.Size = new System.Drawing.Size(40, 20);
            this.chbUseColumn.TabIndex = 4;
            this.chbUseColumn.UseVisualStyleBackColor = true;
            this.chbUseColumn.CheckedChanged += new System.EventHandler(this.chbUseColumn_CheckedChanged);
            this.chbUseColumn.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // btnAddImgPath
            // 
            this.btnAddImgPath.BackgroundImage = global::ID_Office_360.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnAddImgPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddImgPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddImgPath.Location = new System.Drawing.Point(433, 9);
            this.btnAddImgPath.Name = "btnAddImgPath";
            this.btnAddImgPath.Size = new System.Drawing.Size(33, 33);
            this.btnAddImgPath.TabIndex = 71;
            this.btnAddImgPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddImgPath.UseVisualStyleBackColor = true;
            this.btnAddImgPath.Click += new System.EventHandler(this.btnAddImgPath_Click);
            // 
            // lbUseFiles
            // 
            this.lbUseFiles.AutoSize = true;
            this.lbUseFiles.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUseFiles.Location = new System.Drawing.Point(67, 17);
            this.lbUseFiles.Name = "lbUseFiles";
            this.lbUseFiles.Size = new System.Drawing.Size(125, 16);
            this.lbUseFiles.TabIndex = 73;
            this.lbUseFiles.Text = "Bilder in Verzeichnis";
            // 
            // lbUseColumn
            // 
            this.lbUseColumn.AutoSize = true;
            this.lbUseColumn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUseColumn.Location = new System.Drawing.Point(78, 51);
            this.lbUseColumn.Name = "lbUseColumn";
            this.lbUseColumn.Size = new System.Drawing.Size(161, 16);
            this.lbUseColumn.TabIndex = 74;
            this.lbUseColumn.Text = "Bildname im Feld abgelegt";
            // 
            // btnAddMatch
            // 
            this.btnAddMatch.BackgroundImage = global::ID_Office_360.Properties.Resources.add_normal;
            this.btnAddMatch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddMatch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddMatch.Location = new System.Drawing.Point(392, 18);
            this.btnAddMatch.Name = "btnAddMatch";
            this.btnAddMatch.Size = new System.Drawing.Size(30, 30);
            this.btnAddMatch.TabIndex = 79;
            this.btnAddMatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddMatch.UseVisualStyleBackColor = true;
            this.btnAddMatch.Click += new System.EventHandler(this.btnAddMatch_Click);
            // 
            // btnAddSave
            // 
            this.btnAddSave.BackgroundImage = global::ID_Office_360.Properties.Resources.add_normal;
            this.btnAddSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddSave.Location = new System.Drawing.Point(392, 20);
            this.btnAddSave.Name = "btnAddSave";
            this.btnAddSave.Size = new System.Drawing.Size(30, 30);
            this.btnAddSave.TabIndex = 80;
            this.btnAddSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddSave.UseVisualStyleBackColor = true;
            this.btnAddSave.Click += new System.EventHandler(this.btnAddSave_Click);
            // 
            // lbMatchPicturename
            // 
            this.lbMatchPicturename.AutoSize = true;
            this.lbMatchPicturename.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMatchPicturename.Location = new System.Drawing.Point(27, 140);
            this.lbMatchPicturename.Name = "lbMatchPicturename";
            this.lbMatchPicturename.Size = new System.Drawing.Size(168, 16);
            this.lbMatchPicturename.TabIndex = 84;
            this.lbMatchPicturename.Text = "Bildname zusammensetzen";
            // 
            // lbSavePicture
            // 
            this.lbSavePicture.AutoSize = true;
            this.lbSavePicture.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSavePicture.Location = new System.Drawing.Point(25, 268);
            this.lbSavePicture.Name = "lbSavePicture";
            this.lbSavePicture.Size = new System.Drawing.Size(155, 16);
            this.lbSavePicture.TabIndex = 85;
            this.lbSavePicture.Text = "Bildname beim Speichern";
            // 
            // pnPictureSettingsContainer
            // 
            this.pnPictureSettingsContainer.Controls.Add(this.chbUseColumn);
            this.pnPictureSettingsContainer.Controls.Add(this.lbUseColumn);
            this.pnPictureSettingsContainer.Controls.Add(this.lbMatchPicturename);
            this.pnPictureSettingsContainer.Controls.Add(this.panel3);
            this.pnPictureSettingsContainer.Controls.Add(this.tbMainPath);
            this.pnPictureSettingsContainer.Controls.Add(this.lbSavePicture);
            this.pnPictureSettingsContainer.Controls.Add(this.panel2);
            this.pnPictureSettingsContainer.Controls.Add(this.btnAddImgPath);
            this.pnPictureSettingsContainer.Controls.Add(this.panel1);
            this.pnPictureSettingsContainer.Location = new System.Drawing.Point(8, 41);
            this.pnPictureSettingsContainer.Name = "pnPictureSettingsContainer";
            this.pnPictureSettingsContainer.Size = new System.Drawing.Size(749, 468);
            this.pnPictureSettingsContainer.TabIndex = 86;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbDeleteImageDB);
            this.panel3.Controls.Add(this.chbDeleteImageDB);
            this.panel3.Controls.Add(this.cbPictureFieldname);
            this.panel3.Location = new System.Drawing.Point(13, 59);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(453, 69);
            this.panel3.TabIndex = 87;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lbDeleteImageDB
            // 
            this.lbDeleteImageDB.AutoSize = true;
            this.lbDeleteImageDB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDeleteImageDB.Location = new System.Drawing.Point(296, 25);
            this.lbDeleteImageDB.Name = "lbDeleteImageDB";
            this.lbDeleteImageDB.Size = new System.Drawing.Size(78, 16);
            this.lbDeleteImageDB.TabIndex = 78;
            this.lbDeleteImageDB.Text = "Bild löschen";
            // 
            // chbDeleteImageDB
            // 
            this.chbDeleteImageDB.Location = new System.Drawing.Point(249, 24);
            this.chbDeleteImageDB.Name = "chbDeleteImageDB";
            this.chbDeleteImageDB.Size = new System.Drawing.Size(40, 20);
            this.chbDeleteImageDB.TabIndex = 77;
            this.chbDeleteImageDB.UseVisualStyleBackColor = true;
            this.chbDeleteImageDB.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbSaveFiller);
            this.panel2.Controls.Add(this.tbSaveLen);
            this.panel2.Controls.Add(this.tbSaveRegex);
            this.panel2.Controls.Add(this.cbFieldnameSave);
            this.panel2.Controls.Add(this.btnAddSave);
            this.panel2.Location = new System.Drawing.Point(13, 276);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(621, 108);
            this.panel2.TabIndex = 87;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbGetFiller);
            this.panel1.Controls.Add(this.tbGetLen);
            this.panel1.Controls.Add(this.lbDeleteImage);
            this.panel1.Controls.Add(this.chbDeleteImage);
            this.panel1.Controls.Add(this.cbFieldnameSearch);
            this.panel1.Controls.Add(this.btnAddMatch);
            this.panel1.Controls.Add(this.tbMatchRegex);
            this.panel1.Location = new System.Drawing.Point(13, 150);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(621, 114);
            this.panel1.TabIndex = 86;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lbDeleteImage
            // 
            this.lbDeleteImage.AutoSize = true;
            this.lbDeleteImage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDeleteImage.Location = new System.Drawing.Point(477, 69);
            this.lbDeleteImage.Name = "lbDeleteImage";
            this.lbDeleteImage.Size = new System.Drawing.Size(131, 16);
            this.lbDeleteImage.TabIndex = 83;
            this.lbDeleteImage.Text = "Bild löschen erlauben";
            // 
            // chbDeleteImage
            // 
            this.chbDeleteImage.Location = new System.Drawing.Point(431, 67);
            this.chbDeleteImage.Name = "chbDeleteImage";
            this.chbDeleteImage.Size = new System.Drawing.Size(40, 20);
            this.chbDeleteImage.TabIndex = 82;
            this.chbDeleteImage.UseVisualStyleBackColor = true;
            this.chbDeleteImage.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // cbPictureFieldname
            // 
            this.cbPictureFieldname.BackColor = System.Drawing.Color.White;
            this.cbPictureFieldname.Location = new System.Drawing.Point(12, 17);
            this.cbPictureFieldname.Name = "cbPictureFieldname";
            this.cbPictureFieldname.Size = new System.Drawing.Size(229, 42);
            this.cbPictureFieldname.TabIndex = 76;
            // 
            // tbMainPath
            // 
            this.tbMainPath.BackColor = System.Drawing.Color.White;
            this.tbMainPath.Location = new System.Drawing.Point(10, 5);
            this.tbMainPath.Name = "tbMainPath";
            this.tbMainPath.Size = new System.Drawing.Size(420, 42);
            this.tbMainPath.TabIndex = 75;
            // 
            // tbSaveFiller
            // 
            this.tbSaveFiller.BackColor = System.Drawing.Color.White;
            this.tbSaveFiller.Location = new System.Drawing.Point(319, 16);
            this.tbSaveFiller.Name = "tbSaveFiller";
            this.tbSaveFiller.Size = new System.Drawing.Size(67, 42);
            this.tbSaveFiller.TabIndex = 87;
            // 
            // tbSaveLen
            // 
            this.tbSaveLen.BackColor = System.Drawing.Color.White;
            this.tbSaveLen.Location = new System.Drawing.Point(249, 16);
            this.tbSaveLen.Name = "tbSaveLen";
            this.tbSaveLen.Size = new System.Drawing.Size(67, 42);
            this.tbSaveLen.TabIndex = 86;
            // 
            // tbSaveRegex
            // 
            this.tbSaveRegex.BackColor = System.Drawing.Color.White;
            this.tbSaveRegex.Location = new System.Drawing.Point(8, 59);
            this.tbSaveRegex.Name = "tbSaveRegex";
            this.tbSaveRegex.Size = new System.Drawing.Size(420, 42);
            this.tbSaveRegex.TabIndex = 82;
            // 
            // cbFieldnameSave
            // 
            this.cbFieldnameSave.BackColor = System.Drawing.Color.White;
            this.cbFieldnameSave.Location = new System.Drawing.Point(8, 16);
            this.cbFieldnameSave.Name = "cbFieldnameSave";
            this.cbFieldnameSave.Size = new System.Drawing.Size(229, 42);
            this.cbFieldnameSave.TabIndex = 78;
            // 
            // tbGetFiller
            // 
            this.tbGetFiller.BackColor = System.Drawing.Color.White;
            this.tbGetFiller.Location = new System.Drawing.Point(319, 13);
            this.tbGetFiller.Name = "tbGetFiller";
            this.tbGetFiller.Size = new System.Drawing.Size(67, 42);
            this.tbGetFiller.TabIndex = 85;
            // 
            // tbGetLen
            // 
            this.tbGetLen.BackColor = System.Drawing.Color.White;
            this.tbGetLen.Location = new System.Drawing.Point(249, 13);
            this.tbGetLen.Name = "tbGetLen";
            this.tbGetLen.Size = new System.Drawing.Size(67, 42);
            this.tbGetLen.TabIndex = 84;
            // 
            // cbFieldnameSearch
            // 
            this.cbFieldnameSearch.BackColor = System.Drawing.Color.White;
            this.cbFieldnameSearch.Location = new System.Drawing.Point(11, 13);
            this.cbFieldnameSearch.Name = "cbFieldnameSearch";
            this.cbFieldnameSearch.Size = new System.Drawing.Size(229, 42);
            this.cbFieldnameSearch.TabIndex = 77;
            // 
            // tbMatchRegex
            // 
            this.tbMatchRegex.BackColor = System.Drawing.Color.White;
            this.tbMatchRegex.Location = new System.Drawing.Point(11, 61);
            this.tbMatchRegex.Name = "tbMatchRegex";
            this.tbMatchRegex.Size = new System.Drawing.Size(417, 42);
            this.tbMatchRegex.TabIndex = 81;
            // 
            // cbFormat
            // 
            this.cbFormat.BackColor = System.Drawing.Color.White;
            this.cbFormat.Location = new System.Drawing.Point(661, 382);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Size = new System.Drawing.Size(88, 42);
            this.cbFormat.TabIndex = 83;
            this.cbFormat.Visible = false;
            // 
            // ucPictureFromFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnPictureSettingsContainer);
            this.Controls.Add(this.lbUseFiles);
            this.Controls.Add(this.chbUseFiles);
            this.Controls.Add(this.cbFormat);
            this.Name = "ucPictureFromFile";
            this.Size = new System.Drawing.Size(772, 445);
            this.pnPictureSettingsContainer.ResumeLayout(false);
            this.pnPictureSettingsContainer.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox chbUseFiles;
        private System.Windows.Forms.CheckBox chbUseColumn;
        private System.Windows.Forms.Button btnAddImgPath;
        private System.Windows.Forms.Label lbUseFiles;
        private System.Windows.Forms.Label lbUseColumn;
        private CustomElements.ucTextbox tbMainPath;
        private CustomElements.ucCombobox cbPictureFieldname;
        private CustomElements.ucCombobox cbFieldnameSearch;
        private CustomElements.ucCombobox cbFieldnameSave;
        private System.Windows.Forms.Button btnAddMatch;
        private System.Windows.Forms.Button btnAddSave;
        private CustomElements.ucTextbox tbMatchRegex;
        private CustomElements.ucTextbox tbSaveRegex;
        private CustomElements.ucCombobox cbFormat;
        private System.Windows.Forms.Label lbMatchPicturename;
        private System.Windows.Forms.Label lbSavePicture;
        private System.Windows.Forms.Panel pnPictureSettingsContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbDeleteImageDB;
        private System.Windows.Forms.CheckBox chbDeleteImageDB;
        private System.Windows.Forms.Label lbDeleteImage;
        private System.Windows.Forms.CheckBox chbDeleteImage;
        private CustomElements.ucTextbox tbGetFiller;
        private CustomElements.ucTextbox tbGetLen;
        private CustomElements.ucTextbox tbSaveFiller;
        private CustomElements.ucTextbox tbSaveLen;
    }
}
