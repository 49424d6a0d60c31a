namespace ID_Office_360.src.Cardtypes
{
    partial class ucCardTypesControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.pnNavigationOverview = new System.Windows.Forms.Panel();
            this.pnNavContent = new System.Windows.Forms.Panel();
            this.pnLog = new System.Windows.Forms.Panel();
            this.btnShowLog = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.pnData = new System.Windows.Forms.Panel();
            this.btnShowData = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pnAsDefault = new System.Windows.Forms.Panel();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.pnDelete = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnCopy = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnAddNew = new System.Windows.Forms.Panel();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.pnSave = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnGoBack = new System.Windows.Forms.Panel();
            this.btnGoBack = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnSpacerNavigation = new System.Windows.Forms.Panel();
            this.pnAddNewCard = new System.Windows.Forms.Panel();
            this.pnPageContent = new System.Windows.Forms.Panel();
            this.showCardTypes = new ucCardtypesCards();
            this.createNewCardType = new ucEditCardtype();
            this.pnFilter = new System.Windows.Forms.Panel();
            this.pnSwitchToListView = new System.Windows.Forms.Panel();
            this.pnSwitchToCards = new System.Windows.Forms.Panel();
            this.pnSaveCardtype = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnBackNav = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnContent = new System.Windows.Forms.Panel();
            this.toolTipCards = new System.Windows.Forms.ToolTip(this.components);
            this.pnNavigationOverview.SuspendLayout();
            this.pnNavContent.SuspendLayout();
            this.pnLog.SuspendLayout();
            this.pnData.SuspendLayout();
            this.pnAsDefault.SuspendLayout();
            this.pnDelete.SuspendLayout();
            this.pnCopy.SuspendLayout();
            this.pnEdit.SuspendLayout();
            this.pnAddNew.SuspendLayout();
            this.pnSave.SuspendLayout();
            this.pnGoBack.SuspendLayout();
            this.pnPageContent.SuspendLayout();
            this.pnFilter.SuspendLayout();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnNavigationOverview
            // 
            this.pnNavigationOverview.BackColor = System.Drawing.Color.White;
            this.pnNavigationOverview.Controls.Add(this.pnNavContent);
            this.pnNavigationOverview.Controls.Add(this.pnSpacerNavigation);
            this.pnNavigationOverview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnNavigationOverview.Location = new System.Drawing.Point(0, 0);
            this.pnNavigationOverview.Name = "pnNavigationOverview";
            this.pnNavigationOverview.Size = new System.Drawing.Size(1200, 51);
            this.pnNavigationOverview.TabIndex = 4;
            // 
            // pnNavContent
            // 
            this.pnNavContent.BackColor = System.Drawing.Color.White;
            this.pnNavContent.Controls.Add(this.pnLog);
            this.pnNavContent.Controls.Add(this.panel10);
            this.pnNavContent.Controls.Add(this.pnData);
            this.pnNavContent.Controls.Add(this.panel9);
            this.pnNavContent.Controls.Add(this.pnAsDefault);
            this.pnNavContent.Controls.Add(this.pnDelete);
            this.pnNavContent.Controls.Add(this.panel8);
            this.pnNavContent.Controls.Add(this.pnCopy);
            this.pnNavContent.Controls.Add(this.panel7);
            this.pnNavContent.Controls.Add(this.pnEdit);
            this.pnNavContent.Controls.Add(this.panel4);
            this.pnNavContent.Controls.Add(this.pnAddNew);
            this.pnNavContent.Controls.Add(this.pnSave);
            this.pnNavContent.Controls.Add(this.panel6);
            this.pnNavContent.Controls.Add(this.pnGoBack);
            this.pnNavContent.Controls.Add(this.panel1);
            this.pnNavContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnNavContent.Location = new System.Drawing.Point(0, 0);
            this.pnNavContent.Name = "pnNavContent";
            this.pnNavContent.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.pnNavContent.Size = new System.Drawing.Size(1190, 51);
            this.pnNavContent.TabIndex = 6;
            // 
            // pnLog
            // 
            this.pnLog.BackColor = System.Drawing.Color.White;
            this.pnLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnLog.Controls.Add(this.btnShowLog);
            this.pnLog.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLog.Location = new System.Drawing.Point(1017, 5);
            this.pnLog.Name = "pnLog";
            this.pnLog.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnLog.Size = new System.Drawing.Size(129, 41);
            this.pnLog.TabIndex = 59;
            this.pnLog.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnShowLog
            // 
            this.btnShowLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShowLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShowLog.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnShowLog.FlatAppearance.BorderSize = 0;
            this.btnShowLog.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnShowLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShowLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShowLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowLog.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowLog.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnShowLog.Location = new System.Drawing.Point(12, 3);
            this.btnShowLog.Name = "btnShowLog";
            this.btnShowLog.Size = new System.Drawing.Size(105, 33);
            this.btnShowLog.TabIndex = 0;
            this.btnShowLog.Text = "  Historie";
            this.btnShowLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShowLog.UseVisualStyleBackColor = true;
            this.btnShowLog.Click += new System.EventHandler(this.btnShowLog_Click);
            this.btnShowLog.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnShowLog.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnShowLog.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnShowLog.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel10.Location = new System.Drawing.Point(1007, 5);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(10, 41);
            this.panel10.TabIndex = 66;
            // 
            // pnData
            // 
            this.pnData.BackColor = System.Drawing.Color.White;
            this.pnData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnData.Controls.Add(this.btnShowData);
            this.pnData.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnData.Location = new System.Drawing.Point(852, 5);
            this.pnData.Name = "pnData";
            this.pnData.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnData.Size = new System.Drawing.Size(155, 41);
            this.pnData.TabIndex = 58;
            this.pnData.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnShowData
            // 
            this.btnShowData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShowData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShowData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnShowData.FlatAppearance.BorderSize = 0;
            this.btnShowData.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnShowData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnShowData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnShowData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowData.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowData.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnShowData.Location = new System.Drawing.Point(12, 3);
            this.btnShowData.Name = "btnShowData";
            this.btnShowData.Size = new System.Drawing.Size(131, 33);
            this.btnShowData.TabIndex = 0;
            this.btnShowData.Text = "  Datensätze";
            this.btnShowData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShowData.UseVisualStyleBackColor = true;
            this.btnShowData.Click += new System.EventHandler(this.btnShowData_Click);
            this.btnShowData.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnShowData.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnShowData.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnShowData.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(842, 5);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(10, 41);
            this.panel9.TabIndex = 65;
            // 
            // pnAsDefault
            // 
            this.pnAsDefault.BackColor = System.Drawing.Color.White;
            this.pnAsDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAsDefault.Controls.Add(this.btnSetDefault);
            this.pnAsDefault.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAsDefault.Location = new System.Drawing.Point(842, 5);
            this.pnAsDefault.Name = "pnAsDefault";
            this.pnAsDefault.Padding = new System.Windows.Forms.Padding(5);
            this.pnAsDefault.Size = new System.Drawing.Size(0, 41);
            this.pnAsDefault.TabIndex = 53;
            this.pnAsDefault.Visible = false;
            this.pnAsDefault.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetDefault.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSetDefault.FlatAppearance.BorderSize = 0;
            this.btnSetDefault.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSetDefault.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSetDefault.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSetDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetDefault.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetDefault.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnSetDefault.Location = new System.Drawing.Point(7, 5);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(113, 32);
            this.btnSetDefault.TabIndex = 0;
            this.btnSetDefault.Text = "  Als Standard";
            this.btnSetDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSetDefault.UseVisualStyleBackColor = true;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            this.btnSetDefault.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnSetDefault.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnSetDefault.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnSetDefault.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // pnDelete
            // 
            this.pnDelete.BackColor = System.Drawing.Color.White;
            this.pnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnDelete.Controls.Add(this.btnDelete);
            this.pnDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnDelete.Location = new System.Drawing.Point(713, 5);
            this.pnDelete.Name = "pnDelete";
            this.pnDelete.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnDelete.Size = new System.Drawing.Size(129, 41);
            this.pnDelete.TabIndex = 56;
            this.pnDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnDelete.Location = new System.Drawing.Point(12, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(105, 33);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "  Löschen";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnDelete.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnDelete.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnDelete.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(703, 5);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(10, 41);
            this.panel8.TabIndex = 64;
            // 
            // pnCopy
            // 
            this.pnCopy.BackColor = System.Drawing.Color.White;
            this.pnCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnCopy.Controls.Add(this.btnCopy);
            this.pnCopy.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCopy.Location = new System.Drawing.Point(574, 5);
            this.pnCopy.Name = "pnCopy";
            this.pnCopy.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnCopy.Size = new System.Drawing.Size(129, 41);
            this.pnCopy.TabIndex = 55;
            this.pnCopy.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnCopy
            // 
            this.btnCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCopy.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCopy.FlatAppearance.BorderSize = 0;
            this.btnCopy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnCopy.Location = new System.Drawing.Point(12, 3);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(105, 33);
            this.btnCopy.TabIndex = 0;
            this.btnCopy.Text = "  Kopieren";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            this.btnCopy.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnCopy.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnCopy.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnCopy.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(564, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(10, 41);
            this.panel7.TabIndex = 63;
            // 
            // pnEdit
            // 
            this.pnEdit.BackColor = System.Drawing.Color.White;
            this.pnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnEdit.Controls.Add(this.btnEdit);
            this.pnEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnEdit.Location = new System.Drawing.Point(435, 5);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnEdit.Size = new System.Drawing.Size(129, 41);
            this.pnEdit.TabIndex = 57;
            this.pnEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnEdit.Location = new System.Drawing.Point(12, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(105, 33);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "  Bearbeiten";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnEdit.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnEdit.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnEdit.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(425, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 41);
            this.panel4.TabIndex = 61;
            // 
            // pnAddNew
            // 
            this.pnAddNew.BackColor = System.Drawing.Color.White;
            this.pnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddNew.Controls.Add(this.btnAddNew);
            this.pnAddNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAddNew.Location = new System.Drawing.Point(296, 5);
            this.pnAddNew.Name = "pnAddNew";
            this.pnAddNew.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnAddNew.Size = new System.Drawing.Size(129, 41);
            this.pnAddNew.TabIndex = 54;
            this.pnAddNew.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddNew.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAddNew.FlatAppearance.BorderSize = 0;
            this.btnAddNew.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAddNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddNew.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnAddNew.Location = new System.Drawing.Point(12, 3);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(105, 33);
            this.btnAddNew.TabIndex = 0;
            this.btnAddNew.Text = "  Neu";
            this.btnAddNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.pnAddNewCard_Click);
            this.btnAddNew.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnAddNew.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnAddNew.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnAddNew.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // pnSave
            // 
            this.pnSave.BackColor = System.Drawing.Color.White;
            this.pnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSave.Controls.Add(this.btnSave);
            this.pnSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSave.Location = new System.Drawing.Point(167, 5);
            this.pnSave.Name = "pnSave";
            this.pnSave.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnSave.Size = new System.Drawing.Size(129, 41);
            this.pnSave.TabIndex = 52;
            this.pnSave.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnSave.Location = new System.Drawing.Point(12, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 33);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "  Speichern";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSaveCardType_Click);
            this.btnSave.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnSave.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnSave.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnSave.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(157, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(10, 41);
            this.panel6.TabIndex = 60;
            // 
            // pnGoBack
            // 
            this.pnGoBack.BackColor = System.Drawing.Color.White;
            this.pnGoBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnGoBack.Controls.Add(this.btnGoBack);
            this.pnGoBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnGoBack.Location = new System.Drawing.Point(28, 5);
            this.pnGoBack.Name = "pnGoBack";
            this.pnGoBack.Padding = new System.Windows.Forms.Padding(12, 3, 12, 5);
            this.pnGoBack.Size = new System.Drawing.Size(129, 41);
            this.pnGoBack.TabIndex = 51;
            this.pnGoBack.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            // 
            // btnGoBack
            // 
            this.btnGoBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnGoBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGoBack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnGoBack.FlatAppearance.BorderSize = 0;
            this.btnGoBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGoBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoBack.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnGoBack.Location = new System.Drawing.Point(12, 3);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(105, 33);
            this.btnGoBack.TabIndex = 0;
            this.btnGoBack.Text = "  Zurück";
            this.btnGoBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGoBack.UseVisualStyleBackColor = true;
            this.btnGoBack.Click += new System.EventHandler(this.btnBackNav_Click);
            this.btnGoBack.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintButton);
            this.btnGoBack.MouseEnter += new System.EventHandler(this.BtnMouseEnter);
            this.btnGoBack.MouseLeave += new System.EventHandler(this.BtnMouseLeave);
            this.btnGoBack.MouseHover += new System.EventHandler(this.BtnMouseHover);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(23, 41);
            this.panel1.TabIndex = 9;
            // 
            // pnSpacerNavigation
            // 
            this.pnSpacerNavigation.BackColor = System.Drawing.Color.Transparent;
            this.pnSpacerNavigation.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSpacerNavigation.Location = new System.Drawing.Point(1190, 0);
            this.pnSpacerNavigation.Name = "pnSpacerNavigation";
            this.pnSpacerNavigation.Size = new System.Drawing.Size(10, 51);
            this.pnSpacerNavigation.TabIndex = 4;
            // 
            // pnAddNewCard
            // 
            this.pnAddNewCard.BackColor = System.Drawing.Color.White;
            this.pnAddNewCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnAddNewCard.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAddNewCard.Location = new System.Drawing.Point(20, 0);
            this.pnAddNewCard.Name = "pnAddNewCard";
            this.pnAddNewCard.Size = new System.Drawing.Size(83, 0);
            this.pnAddNewCard.TabIndex = 6;
            this.pnAddNewCard.Visible = false;
            this.pnAddNewCard.Click += new System.EventHandler(this.pnAddNewCard_Click);
            this.pnAddNewCard.MouseEnter += new System.EventHandler(this.pnAddNewCard_MouseEnter);
            this.pnAddNewCard.MouseLeave += new System.EventHandler(this.pnAddNewCard_MouseLeave);
            this.pnAddNewCard.MouseHover += new System.EventHandler(this.pnAddNewCard_MouseHover);
            // 
            // pnPageContent
            // 
            this.pnPageContent.BackColor = System.Drawing.Color.White;
            this.pnPageContent.Controls.Add(this.showCardTypes);
            this.pnPageContent.Controls.Add(this.createNewCardType);
            this.pnPageContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPageContent.Location = new System.Drawing.Point(0, 51);
            this.pnPageContent.Name = "pnPageContent";
            this.pnPageContent.Padding = new System.Windows.Forms.Padding(20, 10, 20, 20);
            this.pnPageContent.Size = new System.Drawing.Size(1200, 749);
            this.pnPageContent.TabIndex = 5;
            // 
            // showCardTypes
            // 
            this.showCardTypes.BackColor = System.Drawing.Color.White;
            this.showCardTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showCardTypes.Location = new System.Drawing.Point(20, 10);
            this.showCardTypes.Name = "showCardTypes";
            this.showCardTypes.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.showCardTypes.Size = new System.Drawing.Size(1160, 719);
            this.showCardTypes.TabIndex = 0;
            // 
            // createNewCardType
            // 
            this.createNewCardType.BackColor = System.Drawing.Color.White;
            this.createNewCardType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createNewCardType.Location = new System.Drawing.Point(20, 10);
            this.createNewCardType.Name = "createNewCardType";
            this.createNewCardType.Padding = new System.Windows.Forms.Padding(10);
            this.createNewCardType.Size = new System.Drawing.Size(1160, 719);
            this.createNewCardType.TabIndex = 2;
            // 
            // pnFilter
            // 
            this.pnFilter.BackColor = System.Drawing.Color.White;
            this.pnFilter.Controls.Add(this.pnSwitchToListView);
            this.pnFilter.Controls.Add(this.pnSwitchToCards);
            this.pnFilter.Controls.Add(this.pnSaveCardtype);
            this.pnFilter.Controls.Add(this.panel3);
            this.pnFilter.Controls.Add(this.pnBackNav);
            this.pnFilter.Controls.Add(this.pnAddNewCard);
            this.pnFilter.Controls.Add(this.panel2);
            this.pnFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFilter.Location = new System.Drawing.Point(0, 51);
            this.pnFilter.Name = "pnFilter";
            this.pnFilter.Size = new System.Drawing.Size(1200, 0);
            this.pnFilter.TabIndex = 2;
            // 
            // pnSwitchToListView
            // 
            this.pnSwitchToListView.BackColor = System.Drawing.Color.Transparent;
            this.pnSwitchToListView.BackgroundImage = global::ID_Office_360.Properties.Resources._012_list_2;
            this.pnSwitchToListView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSwitchToListView.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSwitchToListView.Location = new System.Drawing.Point(369, 0);
            this.pnSwitchToListView.Name = "pnSwitchToListView";
            this.pnSwitchToListView.Size = new System.Drawing.Size(24, 0);
            this.pnSwitchToListView.TabIndex = 3;
            this.pnSwitchToListView.Visible = false;
            this.pnSwitchToListView.Click += new System.EventHandler(this.pnSwitchToListView_Click);
            this.pnSwitchToListView.MouseEnter += new System.EventHandler(this.pnSwitchToListView_MouseEnter);
            this.pnSwitchToListView.MouseLeave += new System.EventHandler(this.pnSwitchToListView_MouseLeave);
            this.pnSwitchToListView.MouseHover += new System.EventHandler(this.pnSwitchToListView_MouseHover);
            // 
            // pnSwitchToCards
            // 
            this.pnSwitchToCards.BackColor = System.Drawing.Color.Transparent;
            this.pnSwitchToCards.BackgroundImage = global::ID_Office_360.Properties.Resources._011_squares;
            this.pnSwitchToCards.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSwitchToCards.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSwitchToCards.Location = new System.Drawing.Point(344, 0);
            this.pnSwitchToCards.Name = "pnSwitchToCards";
            this.pnSwitchToCards.Size = new System.Drawing.Size(25, 0);
            this.pnSwitchToCards.TabIndex = 5;
            this.pnSwitchToCards.Visible = false;
            this.pnSwitchToCards.Click += new System.EventHandler(this.pnSwitchToCards_Click);
            this.pnSwitchToCards.MouseEnter += new System.EventHandler(this.pnSwitchToCards_MouseEnter);
            this.pnSwitchToCards.MouseLeave += new System.EventHandler(this.pnSwitchToCards_MouseLeave);
            this.pnSwitchToCards.MouseHover += new System.EventHandler(this.pnSwitchToCards_MouseHover);
            // 
            // pnSaveCardtype
            // 
            this.pnSaveCardtype.BackColor = System.Drawing.Color.White;
            this.pnSaveCardtype.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnSaveCardtype.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnSaveCardtype.Location = new System.Drawing.Point(216, 0);
            this.pnSaveCardtype.Name = "pnSaveCardtype";
            this.pnSaveCardtype.Size = new System.Drawing.Size(128, 0);
            this.pnSaveCardtype.TabIndex = 13;
            this.pnSaveCardtype.Visible = false;
            this.pnSaveCardtype.Click += new System.EventHandler(this.btnSaveCardType_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(206, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 0);
            this.panel3.TabIndex = 11;
            // 
            // pnBackNav
            // 
            this.pnBackNav.BackColor = System.Drawing.Color.White;
            this.pnBackNav.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnBackNav.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnBackNav.Location = new System.Drawing.Point(103, 0);
            this.pnBackNav.Name = "pnBackNav";
            this.pnBackNav.Size = new System.Drawing.Size(103, 0);
            this.pnBackNav.TabIndex = 12;
            this.pnBackNav.Visible = false;
            this.pnBackNav.Click += new System.EventHandler(this.btnBackNav_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(20, 0);
            this.panel2.TabIndex = 10;
            // 
            // pnContent
            // 
            this.pnContent.BackColor = System.Drawing.Color.White;
            this.pnContent.Controls.Add(this.pnPageContent);
            this.pnContent.Controls.Add(this.pnFilter);
            this.pnContent.Controls.Add(this.pnNavigationOverview);
            this.pnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContent.Location = new System.Drawing.Point(0, 0);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(1200, 800);
            this.pnContent.TabIndex = 1;
            // 
            // ucCardTypesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnContent);
            this.Name = "ucCardTypesControl";
            this.Size = new System.Drawing.Size(1200, 800);
            this.pnNavigationOverview.ResumeLayout(false);
            this.pnNavContent.ResumeLayout(false);
            this.pnLog.ResumeLayout(false);
            this.pnData.ResumeLayout(false);
            this.pnAsDefault.ResumeLayout(false);
            this.pnDelete.ResumeLayout(false);
            this.pnCopy.ResumeLayout(false);
            this.pnEdit.ResumeLayout(false);
            this.pnAddNew.ResumeLayout(false);
            this.pnSave.ResumeLayout(false);
            this.pnGoBack.ResumeLayout(false);
            this.pnPageContent.ResumeLayout(false);
            this.pnFilter.ResumeLayout(false);
            this.pnContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnNavigationOverview;
        private System.Windows.Forms.Panel pnAddNewCard;
        private System.Windows.Forms.Panel pnNavContent;
        private System.Windows.Forms.Panel pnSwitchToCards;
        private System.Windows.Forms.Panel pnSwitchToListView;
        private System.Windows.Forms.Panel pnSpacerNavigation;
        private System.Windows.Forms.Panel pnPageContent;
        private System.Windows.Forms.Panel pnFilter;
        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTipCards;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnBackNav;
        private System.Windows.Forms.Panel pnSaveCardtype;
        private ucCardtypesCards showCardTypes;
        private ucEditCardtype createNewCardType;
        private System.Windows.Forms.Panel pnAsDefault;
        private System.Windows.Forms.Button btnSetDefault;
        private System.Windows.Forms.Panel pnSave;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnAddNew;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Panel pnGoBack;
        private System.Windows.Forms.Button btnGoBack;
        private System.Windows.Forms.Panel pnCopy;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Panel pnDelete;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel pnEdit;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Panel pnData;
        private System.Windows.Forms.Button btnShowData;
        private System.Windows.Forms.Panel pnLog;
        private System.Windows.Forms.Button btnShowLog;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
    }
}
