namespace ID_Office_360.src.Settings
{
    partial class frmAdBrowser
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
            this.lbStatus = new System.Windows.Forms.Label();
            this.tbGroup = new ID_Office_360.src.CustomElements.ucTextbox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(20, 10);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(420, 20);
            this.lbStatus.TabIndex = 0;
            this.lbStatus.Font = new System.Drawing.Font("Arial", 9F);
            // 
            // tbGroup
            // 
            this.tbGroup.Location = new System.Drawing.Point(20, 40);
            this.tbGroup.Name = "tbGroup";
            this.tbGroup.Size = new System.Drawing.Size(420, 42);
            this.tbGroup.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(330, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(110, 36);
            this.btnOk.TabIndex = 2;
            this.btnOk.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmAdBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 150);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tbGroup);
            this.Controls.Add(this.lbStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.AcceptButton = this.btnOk;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbStatus;
        private ID_Office_360.src.CustomElements.ucTextbox tbGroup;
        private System.Windows.Forms.Button btnOk;
    }
}
