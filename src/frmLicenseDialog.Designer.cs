namespace ID_Office_360
{
    partial class frmLicenseDialog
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicenseDialog));
            this.btnDelReg = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbValidTo = new ID_Office_360.src.CustomElements.ucLabel();
            this.tbValidFrom = new ID_Office_360.src.CustomElements.ucLabel();
            this.tbCommission = new ID_Office_360.src.CustomElements.ucLabel();
            this.tbMAC = new ID_Office_360.src.CustomElements.ucLabel();
            this.tbSNR = new ID_Office_360.src.CustomElements.ucLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Bezeichnung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbInfo = new ID_Office_360.src.CustomElements.ucLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDelReg
            // 
            this.btnDelReg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelReg.Location = new System.Drawing.Point(315, 415);
            this.btnDelReg.Name = "btnDelReg";
            this.btnDelReg.Size = new System.Drawing.Size(110, 33);
            this.btnDelReg.TabIndex = 74;
            this.btnDelReg.Text = "Lizenz löschen";
            this.btnDelReg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelReg.UseVisualStyleBackColor = true;
            this.btnDelReg.Click += new System.EventHandler(this.btnDeleteReg_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbValidTo);
            this.panel1.Controls.Add(this.tbValidFrom);
            this.panel1.Controls.Add(this.tbCommission);
            this.panel1.Controls.Add(this.tbMAC);
            this.panel1.Controls.Add(this.tbSNR);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(413, 151);
            this.panel1.TabIndex = 91;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // tbValidTo
            // 
            this.tbValidTo.BackColor = System.Drawing.Color.White;
            this.tbValidTo.Location = new System.Drawing.Point(209, 100);
            this.tbValidTo.Name = "tbValidTo";
            this.tbValidTo.Size = new System.Drawing.Size(197, 46);
            this.tbValidTo.TabIndex = 97;
            // 
            // tbValidFrom
            // 
            this.tbValidFrom.BackColor = System.Drawing.Color.White;
            this.tbValidFrom.Location = new System.Drawing.Point(6, 100);
            this.tbValidFrom.Name = "tbValidFrom";
            this.tbValidFrom.Size = new System.Drawing.Size(197, 46);
            this.tbValidFrom.TabIndex = 96;
            // 
            // tbCommission
            // 
            this.tbCommission.BackColor = System.Drawing.Color.White;
            this.tbCommission.Location = new System.Drawing.Point(209, 3);
            this.tbCommission.Name = "tbCommission";
            this.tbCommission.Size = new System.Drawing.Size(197, 46);
            this.tbCommission.TabIndex = 95;
            // 
            // tbMAC
            // 
            this.tbMAC.BackColor = System.Drawing.Color.White;
            this.tbMAC.Location = new System.Drawing.Point(6, 3);
            this.tbMAC.Name = "tbMAC";
            this.tbMAC.Size = new System.Drawing.Size(197, 46);
            this.tbMAC.TabIndex = 94;
            // 
            // tbSNR
            // 
            this.tbSNR.BackColor = System.Drawing.Color.White;
            this.tbSNR.Location = new System.Drawing.Point(6, 51);
            this.tbSNR.Name = "tbSNR";
            this.tbSNR.Size = new System.Drawing.Size(400, 46);
            this.tbSNR.TabIndex = 93;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridView1);
            this.panel2.Controls.Add(this.lbInfo);
            this.panel2.Location = new System.Drawing.Point(12, 171);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(413, 229);
            this.panel2.TabIndex = 92;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Bezeichnung,
            this.Wert,
            this.Column1});
            this.dataGridView1.Enabled = false;
            this.dataGridView1.GridColor = System.Drawing.Color.White;
            this.dataGridView1.Location = new System.Drawing.Point(21, 26);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(367, 183);
            this.dataGridView1.TabIndex = 1;
            // 
            // Bezeichnung
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bezeichnung.DefaultCellStyle = dataGridViewCellStyle1;
            this.Bezeichnung.HeaderText = "Column1";
            this.Bezeichnung.Name = "Bezeichnung";
            // 
            // Wert
            // 
            this.Wert.HeaderText = "Column1";
            this.Wert.Name = "Wert";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // lbInfo
            // 
            this.lbInfo.BackColor = System.Drawing.Color.White;
            this.lbInfo.Location = new System.Drawing.Point(6, 7);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(400, 219);
            this.lbInfo.TabIndex = 0;
            // 
            // frmLicenseDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(441, 460);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDelReg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lizenz";
            this.Load += new System.EventHandler(this.frmLicenseDialog_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnDelReg;
        private System.Windows.Forms.Panel panel1;
        private src.CustomElements.ucLabel tbSNR;
        private System.Windows.Forms.Panel panel2;
        private src.CustomElements.ucLabel lbInfo;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bezeichnung;
        private System.Windows.Forms.DataGridViewTextBoxColumn Wert;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private src.CustomElements.ucLabel tbCommission;
        private src.CustomElements.ucLabel tbMAC;
        private src.CustomElements.ucLabel tbValidTo;
        private src.CustomElements.ucLabel tbValidFrom;
    }
}
