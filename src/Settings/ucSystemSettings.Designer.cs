namespace ID_Office_360.src.Settings
{
    partial class ucSystemSettings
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
            this.btnAddImgPath = new System.Windows.Forms.Button();
            this.btnConfigPath = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.pnSplash = new System.Windows.Forms.Panel();
            this.btnSearchSplash = new System.Windows.Forms.Button();
            this.cbLang = new ID_Office_360.src.CustomElements.ucCombobox();
            this.lbImgPath = new ID_Office_360.src.CustomElements.ucTextbox();
            this.lbFileName = new ID_Office_360.src.CustomElements.ucLabel();
            this.lbConfigPath = new ID_Office_360.src.CustomElements.ucTextbox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbDomainPassword = new ID_Office_360.src.CustomElements.ucTextbox();
            this.tbDomainUser = new ID_Office_360.src.CustomElements.ucTextbox();
            this.button2 = new System.Windows.Forms.Button();
            this.tbADGroup = new ID_Office_360.src.CustomElements.ucTextbox();
            this.tbDomain = new ID_Office_360.src.CustomElements.ucTextbox();
            this.lbEthernet = new System.Windows.Forms.Label();
            this.chbUseAD = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddImgPath
            // 
            this.btnAddImgPath.BackgroundImage = global::ID_Office_360.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnAddImgPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddImgPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddImgPath.Location = new System.Drawing.Point(368, 64);
            this.btnAddImgPath.Name = "btnAddImgPath";
            this.btnAddImgPath.Size = new System.Drawing.Size(30, 30);
            this.btnAddImgPath.TabIndex = 70;
            this.btnAddImgPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddImgPath.UseVisualStyleBackColor = true;
            this.btnAddImgPath.Click += new System.EventHandler(this.btnAddImgPath_Click);
            // 
            // btnConfigPath
            // 
            this.btnConfigPath.BackgroundImage = global::ID_Office_360.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnConfigPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnConfigPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigPath.Location = new System.Drawing.Point(368, 119);
            this.btnConfigPath.Name = "btnConfigPath";
            this.btnConfigPath.Size = new System.Drawing.Size(30, 30);
            this.btnConfigPath.TabIndex = 72;
            this.btnConfigPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfigPath.UseVisualStyleBackColor = true;
            this.btnConfigPath.Click += new System.EventHandler(this.btnConfigPath_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::ID_Office_360.Properties.Resources.Delete_forever;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(557, 451);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 30);
            this.button1.TabIndex = 72;
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pnSplash
            // 
            this.pnSplash.BackgroundImage = global::ID_Office_360.Properties.Resources.splash_Screen;
            this.pnSplash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSplash.Location = new System.Drawing.Point(314, 494);
            this.pnSplash.Name = "pnSplash";
            this.pnSplash.Size = new System.Drawing.Size(279, 170);
            this.pnSplash.TabIndex = 0;
            this.pnSplash.Visible = false;
            // 
            // btnSearchSplash
            // 
            this.btnSearchSplash.BackgroundImage = global::ID_Office_360.Properties.Resources.add_photo_alternate_FILL0_wght400_GRAD0_opsz48img;
            this.btnSearchSplash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearchSplash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchSplash.Location = new System.Drawing.Point(521, 451);
            this.btnSearchSplash.Name = "btnSearchSplash";
            this.btnSearchSplash.Size = new System.Drawing.Size(30, 30);
            this.btnSearchSplash.TabIndex = 71;
            this.btnSearchSplash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchSplash.UseVisualStyleBackColor = true;
            this.btnSearchSplash.Visible = false;
            this.btnSearchSplash.Click += new System.EventHandler(this.btnSearchSplash_Click);
            // 
            // cbLang
            // 
            this.cbLang.BackColor = System.Drawing.Color.White;
            this.cbLang.Location = new System.Drawing.Point(14, 13);
            this.cbLang.Name = "cbLang";
            this.cbLang.Size = new System.Drawing.Size(113, 42);
            this.cbLang.TabIndex = 23;
            this.cbLang.Enter += new System.EventHandler(this.cbLang_Enter);
            // 
            // lbImgPath
            // 
            this.lbImgPath.BackColor = System.Drawing.Color.White;
            this.lbImgPath.Location = new System.Drawing.Point(14, 59);
            this.lbImgPath.Name = "lbImgPath";
            this.lbImgPath.Size = new System.Drawing.Size(350, 54);
            this.lbImgPath.TabIndex = 65;
            // 
            // lbFileName
            // 
            this.lbFileName.BackColor = System.Drawing.Color.White;
            this.lbFileName.Location = new System.Drawing.Point(166, 446);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(349, 42);
            this.lbFileName.TabIndex = 0;
            this.lbFileName.Visible = false;
            // 
            // lbConfigPath
            // 
            this.lbConfigPath.BackColor = System.Drawing.Color.White;
            this.lbConfigPath.Location = new System.Drawing.Point(14, 114);
            this.lbConfigPath.Name = "lbConfigPath";
            this.lbConfigPath.Size = new System.Drawing.Size(350, 54);
            this.lbConfigPath.TabIndex = 65;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbDomainPassword);
            this.panel1.Controls.Add(this.tbDomainUser);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.tbADGroup);
            this.panel1.Controls.Add(this.tbDomain);
            this.panel1.Controls.Add(this.lbEthernet);
            this.panel1.Controls.Add(this.chbUseAD);
            this.panel1.Location = new System.Drawing.Point(18, 180);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(390, 225);
            this.panel1.TabIndex = 73;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.pnInfo_Paint);
            // 
            // tbDomainPassword
            // 
            this.tbDomainPassword.BackColor = System.Drawing.Color.White;
            this.tbDomainPassword.Location = new System.Drawing.Point(174, 164);
            this.tbDomainPassword.Name = "tbDomainPassword";
            this.tbDomainPassword.Size = new System.Drawing.Size(172, 42);
            this.tbDomainPassword.TabIndex = 77;
            // 
            // tbDomainUser
            // 
            this.tbDomainUser.BackColor = System.Drawing.Color.White;
            this.tbDomainUser.Location = new System.Drawing.Point(5, 164);
            this.tbDomainUser.Name = "tbDomainUser";
            this.tbDomainUser.Size = new System.Drawing.Size(163, 42);
            this.tbDomainUser.TabIndex = 76;
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::ID_Office_360.Properties.Resources.search_normal;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(349, 88);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(30, 30);
            this.button2.TabIndex = 74;
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tbADGroup
            // 
            this.tbADGroup.BackColor = System.Drawing.Color.White;
            this.tbADGroup.Location = new System.Drawing.Point(5, 83);
            this.tbADGroup.Name = "tbADGroup";
            this.tbADGroup.Size = new System.Drawing.Size(341, 75);
            this.tbADGroup.TabIndex = 75;
            // 
            // tbDomain
            // 
            this.tbDomain.BackColor = System.Drawing.Color.White;
            this.tbDomain.Location = new System.Drawing.Point(5, 41);
            this.tbDomain.Name = "tbDomain";
            this.tbDomain.Size = new System.Drawing.Size(341, 42);
            this.tbDomain.TabIndex = 74;
            // 
            // lbEthernet
            // 
            this.lbEthernet.AutoSize = true;
            this.lbEthernet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEthernet.Location = new System.Drawing.Point(62, 14);
            this.lbEthernet.Name = "lbEthernet";
            this.lbEthernet.Size = new System.Drawing.Size(133, 16);
            this.lbEthernet.TabIndex = 73;
            this.lbEthernet.Text = "Active Directory Login";
            // 
            // chbUseAD
            // 
            this.chbUseAD.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbUseAD.FlatAppearance.BorderSize = 0;
            this.chbUseAD.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.chbUseAD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chbUseAD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chbUseAD.Location = new System.Drawing.Point(10, 11);
            this.chbUseAD.Name = "chbUseAD";
            this.chbUseAD.Size = new System.Drawing.Size(46, 22);
            this.chbUseAD.TabIndex = 72;
            this.chbUseAD.UseVisualStyleBackColor = true;
            this.chbUseAD.CheckedChanged += new System.EventHandler(this.chbUseAD_CheckedChanged);
            this.chbUseAD.Paint += new System.Windows.Forms.PaintEventHandler(this.chbUseAD_Paint);
            // 
            // ucSystemSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnSplash);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cbLang);
            this.Controls.Add(this.lbImgPath);
            this.Controls.Add(this.btnSearchSplash);
            this.Controls.Add(this.btnAddImgPath);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.btnConfigPath);
            this.Controls.Add(this.lbConfigPath);
            this.Name = "ucSystemSettings";
            this.Size = new System.Drawing.Size(596, 435);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.pnInfo_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnSplash;
        private ID_Office_360.src.CustomElements.ucCombobox cbLang;
        private ID_Office_360.src.CustomElements.ucLabel lbFileName;
        private ID_Office_360.src.CustomElements.ucTextbox lbConfigPath;
        private ID_Office_360.src.CustomElements.ucTextbox lbImgPath;
        private System.Windows.Forms.Button btnAddImgPath;
        private System.Windows.Forms.Button btnConfigPath;
        private System.Windows.Forms.Button btnSearchSplash;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbEthernet;
        private System.Windows.Forms.CheckBox chbUseAD;
        private ID_Office_360.src.CustomElements.ucTextbox tbDomain;
        private ID_Office_360.src.CustomElements.ucTextbox tbADGroup;
        private System.Windows.Forms.Button button2;
        private ID_Office_360.src.CustomElements.ucTextbox tbDomainUser;
        private ID_Office_360.src.CustomElements.ucTextbox tbDomainPassword;
    }
}
