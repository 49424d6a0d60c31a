namespace ID_Office_360.src.Settings
{
    partial class ucPrivacySettings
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
            this.lbCaption = new System.Windows.Forms.Label();
            this.lbInfo = new System.Windows.Forms.Label();
            this.chbPrivacy = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lbCaption.Location = new System.Drawing.Point(20, 20);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(600, 30);
            this.lbCaption.TabIndex = 0;
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new System.Drawing.Font("Arial", 9F);
            this.lbInfo.Location = new System.Drawing.Point(20, 60);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(600, 60);
            this.lbInfo.TabIndex = 1;
            // 
            // chbPrivacy
            // 
            this.chbPrivacy.Font = new System.Drawing.Font("Arial", 9F);
            this.chbPrivacy.Location = new System.Drawing.Point(20, 130);
            this.chbPrivacy.Name = "chbPrivacy";
            this.chbPrivacy.Size = new System.Drawing.Size(400, 24);
            this.chbPrivacy.TabIndex = 2;
            // 
            // ucPrivacySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chbPrivacy);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.lbCaption);
            this.Name = "ucPrivacySettings";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.CheckBox chbPrivacy;
    }
}
