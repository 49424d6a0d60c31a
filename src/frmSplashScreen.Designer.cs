namespace ID_Office_360
{
    partial class frmSplashScreen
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
            this.pnSplash = new System.Windows.Forms.Panel();
            this.lbProduct = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnSplash
            // 
            this.pnSplash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSplash.Location = new System.Drawing.Point(20, 20);
            this.pnSplash.Name = "pnSplash";
            this.pnSplash.Size = new System.Drawing.Size(560, 220);
            this.pnSplash.TabIndex = 0;
            // 
            // lbProduct
            // 
            this.lbProduct.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lbProduct.Location = new System.Drawing.Point(20, 250);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Size = new System.Drawing.Size(560, 32);
            this.lbProduct.TabIndex = 1;
            // 
            // lbVersion
            // 
            this.lbVersion.Font = new System.Drawing.Font("Arial", 9F);
            this.lbVersion.Location = new System.Drawing.Point(20, 285);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(560, 20);
            this.lbVersion.TabIndex = 2;
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new System.Drawing.Font("Arial", 9F);
            this.lbStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lbStatus.Location = new System.Drawing.Point(20, 310);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(440, 20);
            this.lbStatus.TabIndex = 3;
            // 
            // progress
            // 
            this.progress.Location = new System.Drawing.Point(20, 335);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(440, 12);
            this.progress.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(480, 310);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 37);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "OK";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 365);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbProduct);
            this.Controls.Add(this.pnSplash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSplashScreen";
            this.Shown += new System.EventHandler(this.frmSplashScreen_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnSplash;
        private System.Windows.Forms.Label lbProduct;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Button btnClose;
    }
}
