namespace ID_Office_360.src.Settings
{
    partial class frmReqFields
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgvFields = new System.Windows.Forms.DataGridView();
            this.colSystemField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgvFields
            // 
            this.dgvFields.Location = new System.Drawing.Point(15, 15);
            this.dgvFields.Name = "dgvFields";
            this.dgvFields.Size = new System.Drawing.Size(490, 360);
            this.dgvFields.TabIndex = 0;
            this.dgvFields.AllowUserToAddRows = false;
            this.dgvFields.BackgroundColor = System.Drawing.Color.White;
            this.dgvFields.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFields.RowHeadersVisible = false;
            this.dgvFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colSystemField, this.colColumn });
            // 
            // colSystemField
            // 
            this.colSystemField.Name = "colSystemField";
            this.colSystemField.ReadOnly = true;
            // 
            // colColumn
            // 
            this.colColumn.Name = "colColumn";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(395, 390);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 36);
            this.btnSave.TabIndex = 3;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmReqFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(520, 440);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvFields);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReqFields";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvFields;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSystemField;
        private System.Windows.Forms.DataGridViewComboBoxColumn colColumn;
        private System.Windows.Forms.Button btnSave;
    }
}
