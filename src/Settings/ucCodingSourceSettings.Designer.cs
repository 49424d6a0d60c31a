using ID_Office_360.src.CustomElements;

namespace ID_Office_360.src.Settings
{
    partial class ucCodingSourceSettings
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnSelectSource = new System.Windows.Forms.Panel();
            this.rbSourceUniC10 = new System.Windows.Forms.RadioButton();
            this.lbFileSys = new System.Windows.Forms.Label();
            this.btnTestUser = new System.Windows.Forms.Button();
            this.rbSourceFolder = new System.Windows.Forms.RadioButton();
            this.btnSearchFolder = new System.Windows.Forms.Button();
            this.lbUnic = new System.Windows.Forms.Label();
            this.tbFolderPath = new ucTextbox();
            this.tbUniC10Connection = new ucTextbox();
            this.tbUniC10Pw = new ucTextbox();
            this.ucUniC10User = new ucCombobox();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.pnSelectSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnSelectSource
            // 
            this.pnSelectSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnSelectSource.Controls.Add(this.rbSourceUniC10);
            this.pnSelectSource.Controls.Add(this.lbFileSys);
            this.pnSelectSource.Controls.Add(this.btnTestUser);
            this.pnSelectSource.Controls.Add(this.rbSourceFolder);
            this.pnSelectSource.Controls.Add(this.btnSearchFolder);
            this.pnSelectSource.Controls.Add(this.lbUnic);
            this.pnSelectSource.Controls.Add(this.tbFolderPath);
            this.pnSelectSource.Controls.Add(this.tbUniC10Connection);
            this.pnSelectSource.Controls.Add(this.tbUniC10Pw);
            this.pnSelectSource.Controls.Add(this.ucUniC10User);
            this.pnSelectSource.Controls.Add(this.btnTestConnection);
            this.pnSelectSource.Location = new System.Drawing.Point(16, 19);
            this.pnSelectSource.Name = "pnSelectSource";
            this.pnSelectSource.Size = new System.Drawing.Size(499, 231);
            this.pnSelectSource.TabIndex = 41;
            this.pnSelectSource.Paint += new System.Windows.Forms.PaintEventHandler(this.pnSelectSource_Paint);
            // 
            // rbSourceUniC10
            // 
            this.rbSourceUniC10.Location = new System.Drawing.Point(16, 97);
            this.rbSourceUniC10.Name = "rbSourceUniC10";
            this.rbSourceUniC10.Size = new System.Drawing.Size(40, 20);
            this.rbSourceUniC10.TabIndex = 79;
            this.rbSourceUniC10.TabStop = true;
            this.rbSourceUniC10.UseVisualStyleBackColor = true;
            this.rbSourceUniC10.CheckedChanged += new System.EventHandler(this.rbSourceUniC10_CheckedChanged);
            this.rbSourceUniC10.Paint += new System.Windows.Forms.PaintEventHandler(this.radioButton1_Paint);
            // 
            // lbFileSys
            // 
            this.lbFileSys.AutoSize = true;
            this.lbFileSys.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFileSys.Location = new System.Drawing.Point(67, 14);
            this.lbFileSys.Name = "lbFileSys";
            this.lbFileSys.Size = new System.Drawing.Size(74, 16);
            this.lbFileSys.TabIndex = 75;
            this.lbFileSys.Text = "Verzeichnis";
            // 
            // btnTestUser
            // 
            this.btnTestUser.Location = new System.Drawing.Point(384, 180);
            this.btnTestUser.Name = "btnTestUser";
            this.btnTestUser.Size = new System.Drawing.Size(71, 30);
            this.btnTestUser.TabIndex = 73;
            this.btnTestUser.Text = "Test";
            this.btnTestUser.UseVisualStyleBackColor = true;
            this.btnTestUser.Click += new System.EventHandler(this.btnTestUser_Click);
            // 
            // rbSourceFolder
            // 
            this.rbSourceFolder.Location = new System.Drawing.Point(16, 11);
            this.rbSourceFolder.Name = "rbSourceFolder";
            this.rbSourceFolder.Size = new System.Drawing.Size(40, 20);
            this.rbSourceFolder.TabIndex = 78;
            this.rbSourceFolder.TabStop = true;
            this.rbSourceFolder.UseVisualStyleBackColor = true;
            this.rbSourceFolder.CheckedChanged += new System.EventHandler(this.rbSourceFolder_CheckedChanged);
            this.rbSourceFolder.Paint += new System.Windows.Forms.PaintEventHandler(this.radioButton1_Paint);
            // 
            // btnSearchFolder
            // 
            this.btnSearchFolder.BackgroundImage = global::ID_Office_360.Properties.Resources.folder_open_FILL0_wght400_GRAD0_opsz48;
            this.btnSearchFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearchFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchFolder.Location = new System.Drawing.Point(425, 46);
            this.btnSearchFolder.Name = "btnSearchFolder";
            this.btnSearchFolder.Size = new System.Drawing.Size(30, 30);
            this.btnSearchFolder.TabIndex = 71;
            this.btnSearchFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchFolder.UseVisualStyleBackColor = true;
            this.btnSearchFolder.Click += new System.EventHandler(this.btnSearchFolder_Click);
            // 
            // lbUnic
            // 
            this.lbUnic.AutoSize = true;
            this.lbUnic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUnic.Location = new System.Drawing.Point(67, 100);
            this.lbUnic.Name = "lbUnic";
            this.lbUnic.Size = new System.Drawing.Size(49, 16);
            this.lbUnic.TabIndex = 77;
            this.lbUnic.Text = "UniC10";
            // 
            // tbFolderPath
            // 
            this.tbFolderPath.BackColor = System.Drawing.Color.White;
            this.tbFolderPath.Enabled = false;
            this.tbFolderPath.Location = new System.Drawing.Point(10, 41);
            this.tbFolderPath.Name = "tbFolderPath";
            this.tbFolderPath.Size = new System.Drawing.Size(409, 42);
            this.tbFolderPath.TabIndex = 18;
            // 
            // tbUniC10Connection
            // 
            this.tbUniC10Connection.BackColor = System.Drawing.Color.White;
            this.tbUniC10Connection.Location = new System.Drawing.Point(10, 125);
            this.tbUniC10Connection.Name = "tbUniC10Connection";
            this.tbUniC10Connection.Size = new System.Drawing.Size(370, 42);
            this.tbUniC10Connection.TabIndex = 39;
            this.tbUniC10Connection.Enter += new System.EventHandler(this.tbUniC10Connection_Enter);
            // 
            // tbUniC10Pw
            // 
            this.tbUniC10Pw.BackColor = System.Drawing.Color.White;
            this.tbUniC10Pw.Location = new System.Drawing.Point(201, 173);
            this.tbUniC10Pw.Name = "tbUniC10Pw";
            this.tbUniC10Pw.Size = new System.Drawing.Size(178, 42);
            this.tbUniC10Pw.TabIndex = 44;
            this.tbUniC10Pw.Enter += new System.EventHandler(this.tbUniC10Connection_Enter);
            // 
            // ucUniC10User
            // 
            this.ucUniC10User.BackColor = System.Drawing.Color.White;
            this.ucUniC10User.Location = new System.Drawing.Point(10, 173);
            this.ucUniC10User.Name = "ucUniC10User";
            this.ucUniC10User.Size = new System.Drawing.Size(185, 42);
            this.ucUniC10User.TabIndex = 43;
            this.ucUniC10User.Enter += new System.EventHandler(this.tbUniC10Connection_Enter);
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(384, 130);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(71, 30);
            this.btnTestConnection.TabIndex = 72;
            this.btnTestConnection.Text = "Test";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // ucCodingSourceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnSelectSource);
            this.Name = "ucCodingSourceSettings";
            this.Size = new System.Drawing.Size(600, 376);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.pnSelectSource_Paint);
            this.pnSelectSource.ResumeLayout(false);
            this.pnSelectSource.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnSelectSource;
        private ucTextbox tbFolderPath;
        private ucTextbox tbUniC10Connection;
        private ucCombobox ucUniC10User;
        private ucTextbox tbUniC10Pw;
        private System.Windows.Forms.Button btnSearchFolder;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.Button btnTestUser;
        private System.Windows.Forms.Label lbFileSys;
        private System.Windows.Forms.Label lbUnic;
        private System.Windows.Forms.RadioButton rbSourceUniC10;
        private System.Windows.Forms.RadioButton rbSourceFolder;
    }
}
