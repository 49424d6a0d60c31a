namespace ID_Office_360
{
    partial class frmMainThread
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
            this.components = new System.ComponentModel.Container();
            this.pnThreadContainer = new System.Windows.Forms.Panel();
            this.pnThreadStatus = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.progressbar = new System.Windows.Forms.ProgressBar();
            this.lbCurrentThreadStatus = new System.Windows.Forms.Label();
            this.lbSum = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbCurrentId = new System.Windows.Forms.Label();
            this.tmrMainThread = new System.Windows.Forms.Timer(this.components);
            this.pnThreadContainer.SuspendLayout();
            this.pnThreadStatus.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnThreadContainer
            // 
            this.pnThreadContainer.BackColor = System.Drawing.Color.LightGray;
            this.pnThreadContainer.Controls.Add(this.pnThreadStatus);
            this.pnThreadContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnThreadContainer.Location = new System.Drawing.Point(0, 0);
            this.pnThreadContainer.Name = "pnThreadContainer";
            this.pnThreadContainer.Padding = new System.Windows.Forms.Padding(2);
            this.pnThreadContainer.Size = new System.Drawing.Size(473, 250);
            this.pnThreadContainer.TabIndex = 1;
            // 
            // pnThreadStatus
            // 
            this.pnThreadStatus.BackColor = System.Drawing.Color.White;
            this.pnThreadStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnThreadStatus.Controls.Add(this.panel16);
            this.pnThreadStatus.Controls.Add(this.panel4);
            this.pnThreadStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnThreadStatus.Location = new System.Drawing.Point(2, 2);
            this.pnThreadStatus.Name = "pnThreadStatus";
            this.pnThreadStatus.Size = new System.Drawing.Size(469, 246);
            this.pnThreadStatus.TabIndex = 0;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.White;
            this.panel16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel16.Controls.Add(this.btnCancel);
            this.panel16.Location = new System.Drawing.Point(328, 189);
            this.panel16.Name = "panel16";
            this.panel16.Padding = new System.Windows.Forms.Padding(5);
            this.panel16.Size = new System.Drawing.Size(129, 46);
            this.panel16.TabIndex = 70;
            this.panel16.Paint += new System.Windows.Forms.PaintEventHandler(this.panel16_Paint);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnCancel.Location = new System.Drawing.Point(7, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(113, 32);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "  Löschen";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.btnCancel_Paint);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            this.btnCancel.MouseHover += new System.EventHandler(this.btnCancel_MouseHover);
            // 
            // panel4
            // 
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.progressbar);
            this.panel4.Controls.Add(this.lbCurrentThreadStatus);
            this.panel4.Controls.Add(this.lbSum);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.lbCurrentId);
            this.panel4.Location = new System.Drawing.Point(15, 13);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(10, 25, 0, 20);
            this.panel4.Size = new System.Drawing.Size(442, 170);
            this.panel4.TabIndex = 67;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // progressbar
            // 
            this.progressbar.Location = new System.Drawing.Point(35, 53);
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new System.Drawing.Size(380, 11);
            this.progressbar.Step = 1;
            this.progressbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressbar.TabIndex = 70;
            // 
            // lbCurrentThreadStatus
            // 
            this.lbCurrentThreadStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCurrentThreadStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lbCurrentThreadStatus.Location = new System.Drawing.Point(170, 67);
            this.lbCurrentThreadStatus.Name = "lbCurrentThreadStatus";
            this.lbCurrentThreadStatus.Size = new System.Drawing.Size(245, 91);
            this.lbCurrentThreadStatus.TabIndex = 69;
            this.lbCurrentThreadStatus.Text = "Feeding Card...\r\nEncoding...\r\nPrinting...\r\nCard OK!";
            this.lbCurrentThreadStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbSum
            // 
            this.lbSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSum.ForeColor = System.Drawing.Color.DimGray;
            this.lbSum.Location = new System.Drawing.Point(226, 22);
            this.lbSum.Name = "lbSum";
            this.lbSum.Size = new System.Drawing.Size(98, 15);
            this.lbSum.TabIndex = 67;
            this.lbSum.Text = "0";
            this.lbSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(217, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 15);
            this.label3.TabIndex = 68;
            this.label3.Text = "/";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCurrentId
            // 
            this.lbCurrentId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCurrentId.ForeColor = System.Drawing.Color.DimGray;
            this.lbCurrentId.Location = new System.Drawing.Point(120, 22);
            this.lbCurrentId.Name = "lbCurrentId";
            this.lbCurrentId.Size = new System.Drawing.Size(98, 15);
            this.lbCurrentId.TabIndex = 66;
            this.lbCurrentId.Text = "0";
            this.lbCurrentId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tmrMainThread
            // 
            this.tmrMainThread.Tick += new System.EventHandler(this.tmrMainThread_Tick);
            // 
            // frmMainThread
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(473, 250);
            this.Controls.Add(this.pnThreadContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMainThread";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmMainThread";
            this.Load += new System.EventHandler(this.frmMainThread_Load);
            this.Shown += new System.EventHandler(this.frmMainThread_Shown);
            this.pnThreadContainer.ResumeLayout(false);
            this.pnThreadStatus.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnThreadContainer;
        private System.Windows.Forms.Panel pnThreadStatus;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ProgressBar progressbar;
        private System.Windows.Forms.Label lbCurrentThreadStatus;
        private System.Windows.Forms.Label lbSum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbCurrentId;
        private System.Windows.Forms.Timer tmrMainThread;
    }
}
