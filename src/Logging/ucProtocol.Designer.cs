namespace ID_Office_360.src.Logging
{
    partial class ucProtocol
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopThreadCompletely();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnTop = new System.Windows.Forms.Panel();
            this.flowChips = new System.Windows.Forms.FlowLayoutPanel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tbSearch = new ID_Office_360.src.CustomElements.ucTextbox();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnFilter = new System.Windows.Forms.Panel();
            this.flowFilters = new System.Windows.Forms.FlowLayoutPanel();
            this.pnFilterButtons = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.pnPreview = new System.Windows.Forms.Panel();
            this.pbBack = new System.Windows.Forms.PictureBox();
            this.lbBackPreview = new System.Windows.Forms.Label();
            this.pbFront = new System.Windows.Forms.PictureBox();
            this.lbFrontPreview = new System.Windows.Forms.Label();
            this.dgvProtocol = new System.Windows.Forms.DataGridView();
            this.colSpacer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardtype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardtypeVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSwVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDbVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pageInfo = new ID_Office_360.src.CustomElements.ucPageInfo();
            this.pnTop.SuspendLayout();
            this.pnFilter.SuspendLayout();
            this.pnFilterButtons.SuspendLayout();
            this.pnPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtocol)).BeginInit();
            this.SuspendLayout();
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.flowChips);
            this.pnTop.Controls.Add(this.btnExport);
            this.pnTop.Controls.Add(this.btnSearch);
            this.pnTop.Controls.Add(this.tbSearch);
            this.pnTop.Controls.Add(this.lbCaption);
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTop.Location = new System.Drawing.Point(0, 0);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1584, 56);
            this.pnTop.TabIndex = 0;
            // 
            // flowChips
            // 
            this.flowChips.Location = new System.Drawing.Point(560, 10);
            this.flowChips.Name = "flowChips";
            this.flowChips.Size = new System.Drawing.Size(900, 40);
            this.flowChips.TabIndex = 4;
            // 
            // btnExport
            // 
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Location = new System.Drawing.Point(500, 10);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(40, 40);
            this.btnExport.TabIndex = 3;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(450, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 40);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tbSearch
            // 
            this.tbSearch.BackColor = System.Drawing.Color.White;
            this.tbSearch.Location = new System.Drawing.Point(180, 8);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(260, 42);
            this.tbSearch.TabIndex = 1;
            // 
            // lbCaption
            // 
            this.lbCaption.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lbCaption.Location = new System.Drawing.Point(20, 14);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(150, 30);
            this.lbCaption.TabIndex = 0;
            // 
            // pnFilter
            // 
            this.pnFilter.Controls.Add(this.flowFilters);
            this.pnFilter.Controls.Add(this.pnFilterButtons);
            this.pnFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnFilter.Location = new System.Drawing.Point(0, 56);
            this.pnFilter.Name = "pnFilter";
            this.pnFilter.Size = new System.Drawing.Size(260, 761);
            this.pnFilter.TabIndex = 1;
            // 
            // flowFilters
            // 
            this.flowFilters.AutoScroll = true;
            this.flowFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowFilters.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowFilters.Location = new System.Drawing.Point(0, 0);
            this.flowFilters.Name = "flowFilters";
            this.flowFilters.Size = new System.Drawing.Size(260, 711);
            this.flowFilters.TabIndex = 0;
            this.flowFilters.WrapContents = false;
            // 
            // pnFilterButtons
            // 
            this.pnFilterButtons.Controls.Add(this.btnReset);
            this.pnFilterButtons.Controls.Add(this.btnApply);
            this.pnFilterButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnFilterButtons.Location = new System.Drawing.Point(0, 711);
            this.pnFilterButtons.Name = "pnFilterButtons";
            this.pnFilterButtons.Size = new System.Drawing.Size(260, 50);
            this.pnFilterButtons.TabIndex = 1;
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnReset.Location = new System.Drawing.Point(135, 8);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(110, 34);
            this.btnReset.TabIndex = 1;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnApply.Location = new System.Drawing.Point(15, 8);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(110, 34);
            this.btnApply.TabIndex = 0;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // pnPreview
            // 
            this.pnPreview.Controls.Add(this.pbBack);
            this.pnPreview.Controls.Add(this.lbBackPreview);
            this.pnPreview.Controls.Add(this.pbFront);
            this.pnPreview.Controls.Add(this.lbFrontPreview);
            this.pnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnPreview.Location = new System.Drawing.Point(1194, 56);
            this.pnPreview.Name = "pnPreview";
            this.pnPreview.Padding = new System.Windows.Forms.Padding(10);
            this.pnPreview.Size = new System.Drawing.Size(390, 761);
            this.pnPreview.TabIndex = 3;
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
            // dgvProtocol
            // 
            this.dgvProtocol.AllowUserToAddRows = false;
            this.dgvProtocol.AllowUserToDeleteRows = false;
            this.dgvProtocol.BackgroundColor = System.Drawing.Color.White;
            this.dgvProtocol.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProtocol.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSpacer,
            this.colId,
            this.colCardtype,
            this.colCardtypeVer,
            this.colAction,
            this.colUser,
            this.colDate,
            this.colResult,
            this.colDescription,
            this.colCustomer,
            this.colSwVer,
            this.colDbVer});
            this.dgvProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProtocol.Location = new System.Drawing.Point(260, 56);
            this.dgvProtocol.MultiSelect = false;
            this.dgvProtocol.Name = "dgvProtocol";
            this.dgvProtocol.ReadOnly = true;
            this.dgvProtocol.RowHeadersVisible = false;
            this.dgvProtocol.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProtocol.Size = new System.Drawing.Size(934, 721);
            this.dgvProtocol.TabIndex = 2;
            // 
            // colSpacer
            // 
            this.colSpacer.HeaderText = "";
            this.colSpacer.Name = "colSpacer";
            this.colSpacer.Width = 20;
            // 
            // colId
            // 
            this.colId.HeaderText = "ID";
            this.colId.Name = "colId";
            this.colId.Width = 60;
            // 
            // colCardtype
            // 
            this.colCardtype.HeaderText = "Ausweistyp";
            this.colCardtype.Name = "colCardtype";
            // 
            // colCardtypeVer
            // 
            this.colCardtypeVer.HeaderText = "Version";
            this.colCardtypeVer.Name = "colCardtypeVer";
            this.colCardtypeVer.Width = 60;
            // 
            // colAction
            // 
            this.colAction.HeaderText = "Aktion";
            this.colAction.Name = "colAction";
            this.colAction.Width = 150;
            // 
            // colUser
            // 
            this.colUser.HeaderText = "Benutzer";
            this.colUser.Name = "colUser";
            // 
            // colDate
            // 
            this.colDate.HeaderText = "Datum";
            this.colDate.Name = "colDate";
            this.colDate.Width = 130;
            // 
            // colResult
            // 
            this.colResult.HeaderText = "Status";
            this.colResult.Name = "colResult";
            this.colResult.Width = 50;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Info";
            this.colDescription.Name = "colDescription";
            this.colDescription.Width = 150;
            // 
            // colCustomer
            // 
            this.colCustomer.HeaderText = "Datensatz";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.Width = 70;
            // 
            // colSwVer
            // 
            this.colSwVer.HeaderText = "SW";
            this.colSwVer.Name = "colSwVer";
            this.colSwVer.Visible = false;
            // 
            // colDbVer
            // 
            this.colDbVer.HeaderText = "DB";
            this.colDbVer.Name = "colDbVer";
            this.colDbVer.Visible = false;
            // 
            // pageInfo
            // 
            this.pageInfo.BackColor = System.Drawing.Color.White;
            this.pageInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageInfo.Location = new System.Drawing.Point(260, 777);
            this.pageInfo.Name = "pageInfo";
            this.pageInfo.Size = new System.Drawing.Size(934, 40);
            this.pageInfo.TabIndex = 4;
            // 
            // ucProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvProtocol);
            this.Controls.Add(this.pageInfo);
            this.Controls.Add(this.pnPreview);
            this.Controls.Add(this.pnFilter);
            this.Controls.Add(this.pnTop);
            this.Name = "ucProtocol";
            this.Size = new System.Drawing.Size(1584, 817);
            this.pnTop.ResumeLayout(false);
            this.pnFilter.ResumeLayout(false);
            this.pnFilterButtons.ResumeLayout(false);
            this.pnPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProtocol)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnTop;
        private System.Windows.Forms.FlowLayoutPanel flowChips;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnSearch;
        private ID_Office_360.src.CustomElements.ucTextbox tbSearch;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Panel pnFilter;
        private System.Windows.Forms.FlowLayoutPanel flowFilters;
        private System.Windows.Forms.Panel pnFilterButtons;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Panel pnPreview;
        private System.Windows.Forms.PictureBox pbBack;
        private System.Windows.Forms.Label lbBackPreview;
        private System.Windows.Forms.PictureBox pbFront;
        private System.Windows.Forms.Label lbFrontPreview;
        private System.Windows.Forms.DataGridView dgvProtocol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpacer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardtype;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardtypeVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSwVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDbVer;
        private ID_Office_360.src.CustomElements.ucPageInfo pageInfo;
    }
}
