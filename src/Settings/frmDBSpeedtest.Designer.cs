namespace ID_Office_360.src.Settings
{
    partial class frmDBSpeedtest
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
            this.lbResults = new System.Windows.Forms.ListBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbResults
            // 
            this.lbResults.Location = new System.Drawing.Point(15, 15);
            this.lbResults.Name = "lbResults";
            this.lbResults.Size = new System.Drawing.Size(530, 220);
            this.lbResults.TabIndex = 0;
            this.lbResults.Font = new System.Drawing.Font("Arial", 9F);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(435, 250);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(110, 36);
            this.btnStart.TabIndex = 1;
            this.btnStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // frmDBSpeedtest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lbResults);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDBSpeedtest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox lbResults;
        private System.Windows.Forms.Button btnStart;
    }
}
