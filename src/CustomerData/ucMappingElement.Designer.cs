namespace ID_Office_360.src.CustomerData
{
    partial class ucMappingElement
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
            this.cbImportField = new ID_Office_360.src.CustomElements.ucCombobox();
            this.lbDbField = new ID_Office_360.src.CustomElements.ucLabel();
            this.SuspendLayout();
            // 
            // cbImportField
            // 
            this.cbImportField.BackColor = System.Drawing.Color.White;
            this.cbImportField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbImportField.Location = new System.Drawing.Point(0, 3);
            this.cbImportField.Name = "cbImportField";
            this.cbImportField.Size = new System.Drawing.Size(165, 42);
            this.cbImportField.TabIndex = 1;
            // 
            // lbDbField
            // 
            this.lbDbField.BackColor = System.Drawing.Color.White;
            this.lbDbField.Location = new System.Drawing.Point(3, 3);
            this.lbDbField.Name = "lbDbField";
            this.lbDbField.Size = new System.Drawing.Size(163, 42);
            this.lbDbField.TabIndex = 0;
            // 
            // ucMappingElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cbImportField);
            this.Controls.Add(this.lbDbField);
            this.Name = "ucMappingElement";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 4);
            this.Size = new System.Drawing.Size(165, 49);
            this.ResumeLayout(false);
        }

        #endregion

        private ID_Office_360.src.CustomElements.ucLabel lbDbField;
        private ID_Office_360.src.CustomElements.ucCombobox cbImportField;
    }
}
