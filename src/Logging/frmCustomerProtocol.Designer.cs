namespace ID_Office_360.src.Logging
{
    partial class frmCustomerProtocol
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
            this.dgvProtocol = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardtype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnPreview = new System.Windows.Forms.Panel();
            this.pbBack = new System.Windows.Forms.PictureBox();
            this.lbBackPreview = new System.Windows.Forms.Label();
            this.pbFront = new System.Windows.Forms.PictureBox();
            this.lbFrontPreview = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtocol)).BeginInit();
            this.pnPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProtocol
            // 
            this.dgvProtocol.AllowUserToAddRows = false;
            this.dgvProtocol.AllowUserToDeleteRows = false;
            this.dgvProtocol.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProtocol.BackgroundColor = System.Drawing.Color.White;
            this.dgvProtocol.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProtocol.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colAction,
            this.colUser,
            this.colCardtype});
            this.dgvProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProtocol.Location = new System.Drawing.Point(0, 0);
            this.dgvProtocol.MultiSelect = false;
            this.dgvProtocol.Name = "dgvProtocol";
            this.dgvProtocol.ReadOnly = true;
            this.dgvProtocol.RowHeadersVisible = false;
            this.dgvProtocol.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProtocol.Size = new System.Drawing.Size(530, 555);
            this.dgvProtocol.TabIndex = 0;
            // 
            // colDate
            // 
            this.colDate.Name = "colDate";
            // 
            // colAction
            // 
            this.colAction.Name = "colAction";
            // 
            // colUser
            // 
            this.colUser.Name = "colUser";
            // 
            // colCardtype
            // 
            this.colCardtype.Name = "colCardtype";
            // 
            // pnPreview
            // 
            this.pnPreview.Controls.Add(this.pbBack);
            this.pnPreview.Controls.Add(this.lbBackPreview);
            this.pnPreview.Controls.Add(this.pbFront);
            this.pnPreview.Controls.Add(this.lbFrontPreview);
            this.pnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnPreview.Location = new System.Drawing.Point(530, 0);
            this.pnPreview.Name = "pnPreview";
            this.pnPreview.Padding = new System.Windows.Forms.Padding(10);
            this.pnPreview.Size = new System.Drawing.Size(390, 555);
            this.pnPreview.TabIndex = 1;
            // 
            // pbBack
            // 
            this.pbBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbBack.Location = new System.Drawing.Point(10, 262);
            this.pbBack.Name = "pbBack";
            this.pbBack.Size = new System.Drawing.Size(370, 220);
            this.pbBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBack.TabIndex = 3;
            this.pbBack.TabStop = false;
            // 
            // lbBackPreview
            // 
            this.lbBackPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbBackPreview.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbBackPreview.Location = new System.Drawing.Point(10, 246);
            this.lbBackPreview.Name = "lbBackPreview";
            this.lbBackPreview.Size = new System.Drawing.Size(370, 16);
            this.lbBackPreview.TabIndex = 2;
            // 
            // pbFront
            // 
            this.pbFront.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbFront.Location = new System.Drawing.Point(10, 26);
            this.pbFront.Name = "pbFront";
            this.pbFront.Size = new System.Drawing.Size(370, 220);
            this.pbFront.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFront.TabIndex = 1;
            this.pbFront.TabStop = false;
            // 
            // lbFrontPreview
            // 
            this.lbFrontPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFrontPreview.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbFrontPreview.Location = new System.Drawing.Point(10, 10);
            this.lbFrontPreview.Name = "lbFrontPreview";
            this.lbFrontPreview.Size = new System.Drawing.Size(370, 16);
            this.lbFrontPreview.TabIndex = 0;
            // 
            // frmCustomerProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(920, 555);
            this.Controls.Add(this.dgvProtocol);
            this.Controls.Add(this.pnPreview);
            this.Name = "frmCustomerProtocol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtocol)).EndInit();
            this.pnPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvProtocol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardtype;
        private System.Windows.Forms.Panel pnPreview;
        private System.Windows.Forms.PictureBox pbBack;
        private System.Windows.Forms.Label lbBackPreview;
        private System.Windows.Forms.PictureBox pbFront;
        private System.Windows.Forms.Label lbFrontPreview;
    }
}
