namespace ID_Office_360.src.Settings
{
    partial class frmEditPreDef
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
            this.dgvValues = new System.Windows.Forms.DataGridView();
            this.colDisplayed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chbUseDbValues = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgvValues
            // 
            this.dgvValues.Location = new System.Drawing.Point(15, 15);
            this.dgvValues.Name = "dgvValues";
            this.dgvValues.Size = new System.Drawing.Size(430, 280);
            this.dgvValues.TabIndex = 0;
            this.dgvValues.BackgroundColor = System.Drawing.Color.White;
            this.dgvValues.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvValues.RowHeadersVisible = false;
            this.dgvValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colDisplayed, this.colValue });
            // 
            // colDisplayed
            // 
            this.colDisplayed.Name = "colDisplayed";
            // 
            // colValue
            // 
            this.colValue.Name = "colValue";
            // 
            // chbUseDbValues
            // 
            this.chbUseDbValues.Location = new System.Drawing.Point(15, 305);
            this.chbUseDbValues.Name = "chbUseDbValues";
            this.chbUseDbValues.Size = new System.Drawing.Size(300, 24);
            this.chbUseDbValues.TabIndex = 3;
            this.chbUseDbValues.Font = new System.Drawing.Font("Arial", 9F);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(335, 335);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 36);
            this.btnSave.TabIndex = 4;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmEditPreDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 380);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chbUseDbValues);
            this.Controls.Add(this.dgvValues);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditPreDef";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvValues;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayed;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.CheckBox chbUseDbValues;
        private System.Windows.Forms.Button btnSave;
    }
}
