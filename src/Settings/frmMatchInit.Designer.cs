namespace ID_Office_360.src.Settings
{
    partial class frmMatchInit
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
            this.progress = new System.Windows.Forms.ProgressBar();
            this.lbStatus = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(15, 20);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(390, 20);
            this.progress.TabIndex = 0;
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(15, 50);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(390, 20);
            this.lbStatus.TabIndex = 1;
            this.lbStatus.Font = new System.Drawing.Font("Arial", 9F);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(295, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 36);
            this.btnClose.TabIndex = 2;
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.Enabled = false;
            this.btnClose.Text = "OK";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmMatchInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 130);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.progress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMatchInit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.frmMatchInit_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMatchInit_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Button btnClose;
    }
}
