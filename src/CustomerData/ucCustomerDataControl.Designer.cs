namespace ID_Office_360.src.CustomerData
{
    partial class ucCustomerDataControl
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
            this.components = new System.ComponentModel.Container();
            this.pnToolbar = new System.Windows.Forms.Panel();
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tbSearch = new ID_Office_360.src.CustomElements.ucTextbox();
            this.flowChips = new System.Windows.Forms.FlowLayoutPanel();
            this.pnFilter = new System.Windows.Forms.Panel();
            this.flowFilters = new System.Windows.Forms.FlowLayoutPanel();
            this.pnFilterButtons = new System.Windows.Forms.Panel();
            this.btnSaveFilter = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.pnPreview = new System.Windows.Forms.Panel();
            this.previewBack = new ID_Office_360.src.Cardtypes.ucLayoutPreview();
            this.previewFront = new ID_Office_360.src.Cardtypes.ucLayoutPreview();
            this.ucCustomerData = new ID_Office_360.src.CustomerData.ucCustomerData();
            this.filterMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnToolbar.SuspendLayout();
            this.flowButtons.SuspendLayout();
            this.pnFilter.SuspendLayout();
            this.pnFilterButtons.SuspendLayout();
            this.pnPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnToolbar
            // 
            this.pnToolbar.Controls.Add(this.flowButtons);
            this.pnToolbar.Controls.Add(this.btnSearch);
            this.pnToolbar.Controls.Add(this.tbSearch);
            this.pnToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnToolbar.Location = new System.Drawing.Point(0, 0);
            this.pnToolbar.Name = "pnToolbar";
            this.pnToolbar.Size = new System.Drawing.Size(1584, 56);
            this.pnToolbar.TabIndex = 0;
            // 
            // flowButtons
            // 
            this.flowButtons.Controls.Add(this.btnNew);
            this.flowButtons.Controls.Add(this.btnEdit);
            this.flowButtons.Controls.Add(this.btnDelete);
            this.flowButtons.Controls.Add(this.btnPrint);
            this.flowButtons.Controls.Add(this.btnHistory);
            this.flowButtons.Controls.Add(this.btnSelectAll);
            this.flowButtons.Controls.Add(this.btnImport);
            this.flowButtons.Controls.Add(this.btnExport);
            this.flowButtons.Controls.Add(this.btnFilter);
            this.flowButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowButtons.Location = new System.Drawing.Point(0, 0);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.Padding = new System.Windows.Forms.Padding(10, 6, 0, 0);
            this.flowButtons.Size = new System.Drawing.Size(1254, 56);
            this.flowButtons.TabIndex = 0;
            // 
            // btnNew
            // 
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(135, 40);
            this.btnNew.TabIndex = 0;
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(135, 40);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(135, 40);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(135, 40);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.FlatAppearance.BorderSize = 0;
            this.btnHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistory.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(135, 40);
            this.btnHistory.TabIndex = 4;
            this.btnHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHistory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.FlatAppearance.BorderSize = 0;
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(135, 40);
            this.btnSelectAll.TabIndex = 5;
            this.btnSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnImport
            // 
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(135, 40);
            this.btnImport.TabIndex = 6;
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(135, 40);
            this.btnExport.TabIndex = 7;
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.FlatAppearance.BorderSize = 0;
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(135, 40);
            this.btnFilter.TabIndex = 8;
            this.btnFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            this.btnFilter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFilter_MouseUp);
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(1544, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 56);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tbSearch
            // 
            this.tbSearch.BackColor = System.Drawing.Color.White;
            this.tbSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbSearch.Location = new System.Drawing.Point(1254, 0);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.tbSearch.Size = new System.Drawing.Size(290, 56);
            this.tbSearch.TabIndex = 1;
            // 
            // flowChips
            // 
            this.flowChips.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowChips.Location = new System.Drawing.Point(0, 56);
            this.flowChips.Name = "flowChips";
            this.flowChips.Padding = new System.Windows.Forms.Padding(10, 2, 0, 0);
            this.flowChips.Size = new System.Drawing.Size(1584, 36);
            this.flowChips.TabIndex = 1;
            // 
            // pnFilter
            // 
            this.pnFilter.Controls.Add(this.flowFilters);
            this.pnFilter.Controls.Add(this.pnFilterButtons);
            this.pnFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnFilter.Location = new System.Drawing.Point(0, 92);
            this.pnFilter.Name = "pnFilter";
            this.pnFilter.Size = new System.Drawing.Size(260, 725);
            this.pnFilter.TabIndex = 2;
            this.pnFilter.Visible = false;
            // 
            // flowFilters
            // 
            this.flowFilters.AutoScroll = true;
            this.flowFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowFilters.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowFilters.Location = new System.Drawing.Point(0, 0);
            this.flowFilters.Name = "flowFilters";
            this.flowFilters.Size = new System.Drawing.Size(260, 635);
            this.flowFilters.TabIndex = 0;
            this.flowFilters.WrapContents = false;
            // 
            // pnFilterButtons
            // 
            this.pnFilterButtons.Controls.Add(this.btnSaveFilter);
            this.pnFilterButtons.Controls.Add(this.btnReset);
            this.pnFilterButtons.Controls.Add(this.btnApply);
            this.pnFilterButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnFilterButtons.Location = new System.Drawing.Point(0, 635);
            this.pnFilterButtons.Name = "pnFilterButtons";
            this.pnFilterButtons.Size = new System.Drawing.Size(260, 90);
            this.pnFilterButtons.TabIndex = 1;
            // 
            // btnSaveFilter
            // 
            this.btnSaveFilter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnSaveFilter.Location = new System.Drawing.Point(15, 48);
            this.btnSaveFilter.Name = "btnSaveFilter";
            this.btnSaveFilter.Size = new System.Drawing.Size(230, 34);
            this.btnSaveFilter.TabIndex = 2;
            this.btnSaveFilter.Click += new System.EventHandler(this.btnSaveFilter_Click);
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
            this.pnPreview.Controls.Add(this.previewBack);
            this.pnPreview.Controls.Add(this.previewFront);
            this.pnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnPreview.Location = new System.Drawing.Point(1307, 92);
            this.pnPreview.Name = "pnPreview";
            this.pnPreview.Padding = new System.Windows.Forms.Padding(5);
            this.pnPreview.Size = new System.Drawing.Size(277, 725);
            this.pnPreview.TabIndex = 4;
            // 
            // previewBack
            // 
            this.previewBack.BackColor = System.Drawing.Color.White;
            this.previewBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.previewBack.Location = new System.Drawing.Point(5, 216);
            this.previewBack.Name = "previewBack";
            this.previewBack.Size = new System.Drawing.Size(267, 211);
            this.previewBack.TabIndex = 1;
            // 
            // previewFront
            // 
            this.previewFront.BackColor = System.Drawing.Color.White;
            this.previewFront.Dock = System.Windows.Forms.DockStyle.Top;
            this.previewFront.Location = new System.Drawing.Point(5, 5);
            this.previewFront.Name = "previewFront";
            this.previewFront.Size = new System.Drawing.Size(267, 211);
            this.previewFront.TabIndex = 0;
            // 
            // ucCustomerData
            // 
            this.ucCustomerData.BackColor = System.Drawing.Color.White;
            this.ucCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCustomerData.Location = new System.Drawing.Point(260, 92);
            this.ucCustomerData.Name = "ucCustomerData";
            this.ucCustomerData.Size = new System.Drawing.Size(1047, 725);
            this.ucCustomerData.TabIndex = 3;
            // 
            // filterMenu
            // 
            this.filterMenu.Name = "filterMenu";
            this.filterMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // ucCustomerDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ucCustomerData);
            this.Controls.Add(this.pnPreview);
            this.Controls.Add(this.pnFilter);
            this.Controls.Add(this.flowChips);
            this.Controls.Add(this.pnToolbar);
            this.Name = "ucCustomerDataControl";
            this.Size = new System.Drawing.Size(1584, 817);
            this.pnToolbar.ResumeLayout(false);
            this.flowButtons.ResumeLayout(false);
            this.pnFilter.ResumeLayout(false);
            this.pnFilterButtons.ResumeLayout(false);
            this.pnPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnToolbar;
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnSearch;
        private ID_Office_360.src.CustomElements.ucTextbox tbSearch;
        private System.Windows.Forms.FlowLayoutPanel flowChips;
        private System.Windows.Forms.Panel pnFilter;
        private System.Windows.Forms.FlowLayoutPanel flowFilters;
        private System.Windows.Forms.Panel pnFilterButtons;
        private System.Windows.Forms.Button btnSaveFilter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Panel pnPreview;
        private ID_Office_360.src.Cardtypes.ucLayoutPreview previewBack;
        private ID_Office_360.src.Cardtypes.ucLayoutPreview previewFront;
        private ID_Office_360.src.CustomerData.ucCustomerData ucCustomerData;
        private System.Windows.Forms.ContextMenuStrip filterMenu;
    }
}
