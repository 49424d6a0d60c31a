namespace ID_Office_360
{
    partial class ucLogin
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
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbWrongPassword = new System.Windows.Forms.Label();
            this.lbWrongUser = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnDataContainer = new System.Windows.Forms.Panel();
            this.pnAllWhiteTop = new System.Windows.Forms.Panel();
            this.loginWorker = new System.ComponentModel.BackgroundWorker();
            this.pnCancel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnLogo = new System.Windows.Forms.Panel();
            this.pnLogoContainer = new System.Windows.Forms.Panel();
            this.tbUser = new ID_Office_360.src.CustomElements.ucTextbox();
            this.tbPassword = new ID_Office_360.src.CustomElements.ucTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnDataContainer.SuspendLayout();
            this.pnCancel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnLogo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Image = global::ID_Office_360.Properties.Resources._001_key;
            this.pictureBox2.Location = new System.Drawing.Point(15, 83);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(39, 44);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::ID_Office_360.Properties.Resources.user_shape;
            this.pictureBox1.Location = new System.Drawing.Point(15, 22);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(39, 38);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // lbWrongPassword
            // 
            this.lbWrongPassword.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWrongPassword.ForeColor = System.Drawing.Color.Red;
            this.lbWrongPassword.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbWrongPassword.Location = new System.Drawing.Point(65, 124);
            this.lbWrongPassword.Name = "lbWrongPassword";
            this.lbWrongPassword.Size = new System.Drawing.Size(236, 23);
            this.lbWrongPassword.TabIndex = 11;
            this.lbWrongPassword.Text = "Passwort falsch";
            this.lbWrongPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbWrongPassword.Visible = false;
            // 
            // lbWrongUser
            // 
            this.lbWrongUser.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWrongUser.ForeColor = System.Drawing.Color.Red;
            this.lbWrongUser.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbWrongUser.Location = new System.Drawing.Point(65, 60);
            this.lbWrongUser.Name = "lbWrongUser";
            this.lbWrongUser.Size = new System.Drawing.Size(236, 15);
            this.lbWrongUser.TabIndex = 12;
            this.lbWrongUser.Text = "Benutzer existiert nicht";
            this.lbWrongUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbWrongUser.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.Location = new System.Drawing.Point(8, 8);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(104, 22);
            this.btnLogin.TabIndex = 13;
            this.btnLogin.Text = "Login";
            this.btnLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click_1);
            this.btnLogin.MouseEnter += new System.EventHandler(this.btnLogin_MouseEnter);
            this.btnLogin.MouseLeave += new System.EventHandler(this.btnLogin_MouseLeave);
            this.btnLogin.MouseHover += new System.EventHandler(this.btnLogin_MouseHover);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(8, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 22);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnLogin_MouseEnter);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnLogin_MouseLeave);
            this.btnCancel.MouseHover += new System.EventHandler(this.btnLogin_MouseHover);
            // 
            // pnDataContainer
            // 
            this.pnDataContainer.Controls.Add(this.pictureBox1);
            this.pnDataContainer.Controls.Add(this.pictureBox2);
            this.pnDataContainer.Controls.Add(this.tbUser);
            this.pnDataContainer.Controls.Add(this.tbPassword);
            this.pnDataContainer.Controls.Add(this.lbWrongPassword);
            this.pnDataContainer.Controls.Add(this.lbWrongUser);
            this.pnDataContainer.Location = new System.Drawing.Point(632, 236);
            this.pnDataContainer.Name = "pnDataContainer";
            this.pnDataContainer.Size = new System.Drawing.Size(322, 168);
            this.pnDataContainer.TabIndex = 15;
            this.pnDataContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnDataContainer_Paint);
            // 
            // pnAllWhiteTop
            // 
            this.pnAllWhiteTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAllWhiteTop.Location = new System.Drawing.Point(0, 0);
            this.pnAllWhiteTop.Name = "pnAllWhiteTop";
            this.pnAllWhiteTop.Size = new System.Drawing.Size(1584, 817);
            this.pnAllWhiteTop.TabIndex = 16;
            // 
            // loginWorker
            // 
            this.loginWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loginWorker_DoWork);
            this.loginWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loginWorker_RunWorkerCompleted);
            // 
            // pnCancel
            // 
            this.pnCancel.Controls.Add(this.btnCancel);
            this.pnCancel.Location = new System.Drawing.Point(832, 422);
            this.pnCancel.Name = "pnCancel";
            this.pnCancel.Padding = new System.Windows.Forms.Padding(8);
            this.pnCancel.Size = new System.Drawing.Size(120, 38);
            this.pnCancel.TabIndex = 0;
            this.pnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.btnCancel_Paint);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnLogin);
            this.panel2.Location = new System.Drawing.Point(704, 422);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(8);
            this.panel2.Size = new System.Drawing.Size(120, 38);
            this.panel2.TabIndex = 0;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.btnCancel_Paint);
            // 
            // pnLogo
            // 
            this.pnLogo.BackColor = System.Drawing.Color.White;
            this.pnLogo.Controls.Add(this.pnLogoContainer);
            this.pnLogo.Location = new System.Drawing.Point(632, 236);
            this.pnLogo.Name = "pnLogo";
            this.pnLogo.Padding = new System.Windows.Forms.Padding(30);
            this.pnLogo.Size = new System.Drawing.Size(483, 322);
            this.pnLogo.TabIndex = 0;
            this.pnLogo.Visible = false;
            // 
            // pnLogoContainer
            // 
            this.pnLogoContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnLogoContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnLogoContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLogoContainer.Location = new System.Drawing.Point(30, 30);
            this.pnLogoContainer.Name = "pnLogoContainer";
            this.pnLogoContainer.Size = new System.Drawing.Size(423, 262);
            this.pnLogoContainer.TabIndex = 1;
            // 
            // tbUser
            // 
            this.tbUser.BackColor = System.Drawing.Color.White;
            this.tbUser.Location = new System.Drawing.Point(59, 21);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(247, 42);
            this.tbUser.TabIndex = 0;
            // 
            // tbPassword
            // 
            this.tbPassword.BackColor = System.Drawing.Color.White;
            this.tbPassword.Location = new System.Drawing.Point(59, 85);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(247, 42);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPassword_KeyDown_1);
            // 
            // ucLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pnLogo);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnCancel);
            this.Controls.Add(this.pnDataContainer);
            this.Controls.Add(this.pnAllWhiteTop);
            this.Name = "ucLogin";
            this.Size = new System.Drawing.Size(1584, 817);
            this.SizeChanged += new System.EventHandler(this.ucLogin_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucLogin_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnDataContainer.ResumeLayout(false);
            this.pnCancel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnLogo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ID_Office_360.src.CustomElements.ucTextbox tbUser;
        private ID_Office_360.src.CustomElements.ucTextbox tbPassword;
        private System.Windows.Forms.Label lbWrongPassword;
        private System.Windows.Forms.Label lbWrongUser;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnDataContainer;
        private System.Windows.Forms.Panel pnAllWhiteTop;
        private System.ComponentModel.BackgroundWorker loginWorker;
        private System.Windows.Forms.Panel pnCancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnLogo;
        private System.Windows.Forms.Panel pnLogoContainer;
    }
}
