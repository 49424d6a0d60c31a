namespace ID_Office_360.src.Cardtypes {
    partial class ucEditCardtype {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.pnCardSettingsContainer = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnCodingSettingsContainer = new System.Windows.Forms.Panel();
            this.pnCardtypeSettings = new System.Windows.Forms.Panel();
            this.pnCardlayoutPreview = new System.Windows.Forms.Panel();
            this.pnPreviewContainer = new System.Windows.Forms.Panel();
            this.cardLayoutBack = new System.Windows.Forms.Panel();
            this.lbClickBack = new System.Windows.Forms.Label();
            this.pbBack = new System.Windows.Forms.PictureBox();
            this.pnDescBack = new System.Windows.Forms.Panel();
            this.btnImportBack = new System.Windows.Forms.Button();
            this.btnEditBack = new System.Windows.Forms.Button();
            this.btnDelBack = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lbBack = new System.Windows.Forms.Label();
            this.cardLayoutFront = new System.Windows.Forms.Panel();
            this.lbClickFront = new System.Windows.Forms.Label();
            this.pbFront = new System.Windows.Forms.PictureBox();
            this.pnDescFront = new System.Windows.Forms.Panel();
            this.btnImportFront = new System.Windows.Forms.Button();
            this.btnEditFront = new System.Windows.Forms.Button();
            this.btnDelFront = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbFront = new System.Windows.Forms.Label();
            this.pnOptionsContainer = new System.Windows.Forms.Panel();
            this.pnCardtypeName = new System.Windows.Forms.Panel();
            this.lbEnterCardtype = new System.Windows.Forms.Label();
            this.pnTbCardtypeName = new System.Windows.Forms.Panel();
            this.tbCardtypeName = new System.Windows.Forms.TextBox();
            this.swPrintFront = new System.Windows.Forms.CheckBox();
            this.lbAutoNum = new System.Windows.Forms.Label();
            this.pnAutoNum = new System.Windows.Forms.Panel();
            this.ucFrom = new ID_Office_360.src.CustomElements.ucTextbox();
            this.ucDbField = new ID_Office_360.src.CustomElements.ucCombobox();
            this.ucTo = new ID_Office_360.src.CustomElements.ucTextbox();
            this.swAutoNum = new System.Windows.Forms.CheckBox();
            this.lbPrintFront = new System.Windows.Forms.Label();
            this.lbPrePrintDialog = new System.Windows.Forms.Label();
            this.swPrintBack = new System.Windows.Forms.CheckBox();
            this.swPrePrintDialog = new System.Windows.Forms.CheckBox();
            this.lbPrintBack = new System.Windows.Forms.Label();
            this.lbCode = new System.Windows.Forms.Label();
            this.swCode = new System.Windows.Forms.CheckBox();
            this.pnCardSettingsContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnCardtypeSettings.SuspendLayout();
            this.pnCardlayoutPreview.SuspendLayout();
            this.pnPreviewContainer.SuspendLayout();
            this.cardLayoutBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).BeginInit();
            this.pnDescBack.SuspendLayout();
            this.cardLayoutFront.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).BeginInit();
            this.pnDescFront.SuspendLayout();
            this.pnOptionsContainer.SuspendLayout();
            this.pnCardtypeName.SuspendLayout();
            this.pnTbCardtypeName.SuspendLayout();
            this.pnAutoNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCardSettingsContainer
            // 
            this.pnCardSettingsContainer.BackColor = System.Drawing.Color.White;
            this.pnCardSettingsContainer.Controls.Add(this.panel1);
            this.pnCardSettingsContainer.Controls.Add(this.pnCardtypeSettings);
            this.pnCardSettingsContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCardSettingsContainer.Location = new System.Drawing.Point(10, 10);
            this.pnCardSettingsContainer.Name = "pnCardSettingsContainer";
            this.pnCardSettingsContainer.Padding = new System.Windows.Forms.Padding(5);
            this.pnCardSettingsContainer.Size = new System.Drawing.Size(1150, 704);
            this.pnCardSettingsContainer.TabIndex = 37;
            this.pnCardSettingsContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.pnCardSettingsContainer_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnCodingSettingsContainer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(5, 369);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(807, 330);
            this.panel1.TabIndex = 51;
            // 
            // pnCodingSettingsContainer
            // 
            this.pnCodingSettingsContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCodingSettingsContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnCodingSettingsContainer.Location = new System.Drawing.Point(10, 10);
            this.pnCodingSettingsContainer.Name = "pnCodingSettingsContainer";
            this.pnCodingSettingsContainer.Size = new System.Drawing.Size(784, 310);
            this.pnCodingSettingsContainer.TabIndex = 50;
            // 
            // pnCardtypeSettings
            // 
            this.pnCardtypeSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardtypeSettings.Controls.Add(this.pnCardlayoutPreview);
            this.pnCardtypeSettings.Controls.Add(this.pnOptionsContainer);
            this.pnCardtypeSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCardtypeSettings.Location = new System.Drawing.Point(5, 5);
            this.pnCardtypeSettings.Name = "pnCardtypeSettings";
            this.pnCardtypeSettings.Padding = new System.Windows.Forms.Padding(10);
            this.pnCardtypeSettings.Size = new System.Drawing.Size(1140, 364);
            this.pnCardtypeSettings.TabIndex = 34;
            // 
            // pnCardlayoutPreview
            // 
            this.pnCardlayoutPreview.BackColor = System.Drawing.Color.White;
            this.pnCardlayoutPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardlayoutPreview.Controls.Add(this.pnPreviewContainer);
            this.pnCardlayoutPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCardlayoutPreview.Location = new System.Drawing.Point(248, 10);
            this.pnCardlayoutPreview.Name = "pnCardlayoutPreview";
            this.pnCardlayoutPreview.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnCardlayoutPreview.Size = new System.Drawing.Size(882, 344);
            this.pnCardlayoutPreview.TabIndex = 35;
            // 
            // pnPreviewContainer
            // 
            this.pnPreviewContainer.Controls.Add(this.cardLayoutBack);
            this.pnPreviewContainer.Controls.Add(this.cardLayoutFront);
            this.pnPreviewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPreviewContainer.Location = new System.Drawing.Point(5, 0);
            this.pnPreviewContainer.Name = "pnPreviewContainer";
            this.pnPreviewContainer.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.pnPreviewContainer.Size = new System.Drawing.Size(872, 344);
            this.pnPreviewContainer.TabIndex = 27;
            this.pnPreviewContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintOutline);
            // 
            // cardLayoutBack
            // 
            this.cardLayoutBack.Controls.Add(this.lbClickBack);
            this.cardLayoutBack.Controls.Add(this.pbBack);
            this.cardLayoutBack.Controls.Add(this.pnDescBack);
            this.cardLayoutBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.cardLayoutBack.Location = new System.Drawing.Point(440, 5);
            this.cardLayoutBack.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cardLayoutBack.Name = "cardLayoutBack";
            this.cardLayoutBack.Padding = new System.Windows.Forms.Padding(0, 0, 10, 10);
            this.cardLayoutBack.Size = new System.Drawing.Size(425, 334);
            this.cardLayoutBack.TabIndex = 26;
            // 
            // lbClickBack
            // 
            this.lbClickBack.BackColor = System.Drawing.Color.Transparent;
            this.lbClickBack.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbClickBack.ForeColor = System.Drawing.Color.DimGray;
            this.lbClickBack.Location = new System.Drawing.Point(96, 156);
            this.lbClickBack.Name = "lbClickBack";
            this.lbClickBack.Size = new System.Drawing.Size(221, 19);
            this.lbClickBack.TabIndex = 1;
            this.lbClickBack.Text = "Hinzufügen durch Doppelklick";
            this.lbClickBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbClickBack.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cardLayoutBack_MouseDoubleClick);
            // 
            // pbBack
            // 
            this.pbBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBack.Location = new System.Drawing.Point(0, 41);
            this.pbBack.Name = "pbBack";
            this.pbBack.Size = new System.Drawing.Size(415, 283);
            this.pbBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbBack.TabIndex = 35;
            this.pbBack.TabStop = false;
            this.pbBack.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cardLayoutBack_MouseDoubleClick);
            // 
            // pnDescBack
            // 
            this.pnDescBack.Controls.Add(this.btnImportBack);
            this.pnDescBack.Controls.Add(this.btnEditBack);
            this.pnDescBack.Controls.Add(this.btnDelBack);
            this.pnDescBack.Controls.Add(this.label2);
            this.pnDescBack.Controls.Add(this.lbBack);
            this.pnDescBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDescBack.Location = new System.Drawing.Point(0, 0);
            this.pnDescBack.Name = "pnDescBack";
            this.pnDescBack.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnDescBack.Size = new System.Drawing.Size(415, 41);
            this.pnDescBack.TabIndex = 34;
            // 
            // btnImportBack
            // 
            this.btnImportBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImportBack.FlatAppearance.BorderSize = 0;
            this.btnImportBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnImportBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnImportBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnImportBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportBack.Location = new System.Drawing.Point(280, 0);
            this.btnImportBack.Name = "btnImportBack";
            this.btnImportBack.Size = new System.Drawing.Size(40, 41);
            this.btnImportBack.TabIndex = 40;
            this.btnImportBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImportBack.UseVisualStyleBackColor = true;
            this.btnImportBack.Click += new System.EventHandler(this.btnImportBack_Click);
            this.btnImportBack.MouseEnter += new System.EventHandler(this.btnImportBack_MouseEnter);
            this.btnImportBack.MouseLeave += new System.EventHandler(this.btnImportBack_MouseLeave);
            this.btnImportBack.MouseHover += new System.EventHandler(this.btnImportBack_MouseHover);
            // 
            // btnEditBack
            // 
            this.btnEditBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditBack.FlatAppearance.BorderSize = 0;
            this.btnEditBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEditBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEditBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEditBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditBack.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnEditBack.Location = new System.Drawing.Point(320, 0);
            this.btnEditBack.Name = "btnEditBack";
            this.btnEditBack.Size = new System.Drawing.Size(40, 41);
            this.btnEditBack.TabIndex = 38;
            this.btnEditBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditBack.UseVisualStyleBackColor = true;
            this.btnEditBack.Click += new System.EventHandler(this.btnEditBack_Click);
            this.btnEditBack.MouseEnter += new System.EventHandler(this.btnEditFront_MouseEnter);
            this.btnEditBack.MouseLeave += new System.EventHandler(this.btnEditFront_MouseLeave);
            this.btnEditBack.MouseHover += new System.EventHandler(this.btnEditFront_MouseHover);
            // 
            // btnDelBack
            // 
            this.btnDelBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelBack.FlatAppearance.BorderSize = 0;
            this.btnDelBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDelBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelBack.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnDelBack.Location = new System.Drawing.Point(360, 0);
            this.btnDelBack.Name = "btnDelBack";
            this.btnDelBack.Size = new System.Drawing.Size(40, 41);
            this.btnDelBack.TabIndex = 39;
            this.btnDelBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelBack.UseVisualStyleBackColor = true;
            this.btnDelBack.Click += new System.EventHandler(this.btnDeleteBack_Click);
            this.btnDelBack.MouseEnter += new System.EventHandler(this.btnDelFront_MouseEnter);
            this.btnDelBack.MouseLeave += new System.EventHandler(this.btnDelFront_MouseLeave);
            this.btnDelBack.MouseHover += new System.EventHandler(this.btnDelFront_MouseHover);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(105, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(9, 41);
            this.label2.TabIndex = 32;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBack
            // 
            this.lbBack.BackColor = System.Drawing.Color.Transparent;
            this.lbBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbBack.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBack.ForeColor = System.Drawing.Color.Black;
            this.lbBack.Location = new System.Drawing.Point(15, 0);
            this.lbBack.Name = "lbBack";
            this.lbBack.Size = new System.Drawing.Size(90, 41);
            this.lbBack.TabIndex = 1;
            this.lbBack.Text = "Rückseite";
            this.lbBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cardLayoutFront
            // 
            this.cardLayoutFront.Controls.Add(this.lbClickFront);
            this.cardLayoutFront.Controls.Add(this.pbFront);
            this.cardLayoutFront.Controls.Add(this.pnDescFront);
            this.cardLayoutFront.Dock = System.Windows.Forms.DockStyle.Left;
            this.cardLayoutFront.Location = new System.Drawing.Point(15, 5);
            this.cardLayoutFront.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cardLayoutFront.Name = "cardLayoutFront";
            this.cardLayoutFront.Padding = new System.Windows.Forms.Padding(0, 0, 10, 10);
            this.cardLayoutFront.Size = new System.Drawing.Size(425, 334);
            this.cardLayoutFront.TabIndex = 25;
            // 
            // lbClickFront
            // 
            this.lbClickFront.BackColor = System.Drawing.Color.Transparent;
            this.lbClickFront.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbClickFront.ForeColor = System.Drawing.Color.DimGray;
            this.lbClickFront.Location = new System.Drawing.Point(96, 156);
            this.lbClickFront.Name = "lbClickFront";
            this.lbClickFront.Size = new System.Drawing.Size(221, 19);
            this.lbClickFront.TabIndex = 0;
            this.lbClickFront.Text = "Hinzufügen durch Doppelklick";
            this.lbClickFront.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbClickFront.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cardLayoutFront_MouseDoubleClick);
            // 
            // pbFront
            // 
            this.pbFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbFront.Location = new System.Drawing.Point(0, 41);
            this.pbFront.Name = "pbFront";
            this.pbFront.Size = new System.Drawing.Size(415, 283);
            this.pbFront.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbFront.TabIndex = 36;
            this.pbFront.TabStop = false;
            this.pbFront.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cardLayoutFront_MouseDoubleClick);
            // 
            // pnDescFront
            // 
            this.pnDescFront.Controls.Add(this.btnImportFront);
            this.pnDescFront.Controls.Add(this.btnEditFront);
            this.pnDescFront.Controls.Add(this.btnDelFront);
            this.pnDescFront.Controls.Add(this.label1);
            this.pnDescFront.Controls.Add(this.lbFront);
            this.pnDescFront.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDescFront.Location = new System.Drawing.Point(0, 0);
            this.pnDescFront.Name = "pnDescFront";
            this.pnDescFront.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnDescFront.Size = new System.Drawing.Size(415, 41);
            this.pnDescFront.TabIndex = 35;
            // 
            // btnImportFront
            // 
            this.btnImportFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportFront.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImportFront.FlatAppearance.BorderSize = 0;
            this.btnImportFront.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnImportFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnImportFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnImportFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportFront.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportFront.Location = new System.Drawing.Point(280, 0);
            this.btnImportFront.Name = "btnImportFront";
            this.btnImportFront.Size = new System.Drawing.Size(40, 41);
            this.btnImportFront.TabIndex = 38;
            this.btnImportFront.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImportFront.UseVisualStyleBackColor = true;
            this.btnImportFront.Click += new System.EventHandler(this.btnImportFront_Click);
            this.btnImportFront.MouseEnter += new System.EventHandler(this.btnImportFront_MouseEnter);
            this.btnImportFront.MouseLeave += new System.EventHandler(this.btnImportFront_MouseLeave);
            this.btnImportFront.MouseHover += new System.EventHandler(this.btnImportFront_MouseHover);
            // 
            // btnEditFront
            // 
            this.btnEditFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditFront.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditFront.FlatAppearance.BorderSize = 0;
            this.btnEditFront.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEditFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEditFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEditFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditFront.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditFront.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnEditFront.Location = new System.Drawing.Point(320, 0);
            this.btnEditFront.Name = "btnEditFront";
            this.btnEditFront.Size = new System.Drawing.Size(40, 41);
            this.btnEditFront.TabIndex = 36;
            this.btnEditFront.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditFront.UseVisualStyleBackColor = true;
            this.btnEditFront.Click += new System.EventHandler(this.btnEditFront_Click);
            this.btnEditFront.MouseEnter += new System.EventHandler(this.btnEditFront_MouseEnter);
            this.btnEditFront.MouseLeave += new System.EventHandler(this.btnEditFront_MouseLeave);
            this.btnEditFront.MouseHover += new System.EventHandler(this.btnEditFront_MouseHover);
            // 
            // btnDelFront
            // 
            this.btnDelFront.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelFront.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelFront.FlatAppearance.BorderSize = 0;
            this.btnDelFront.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnDelFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelFront.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelFront.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelFront.Image = global::ID_Office_360.Properties.Resources.databae_1616;
            this.btnDelFront.Location = new System.Drawing.Point(360, 0);
            this.btnDelFront.Name = "btnDelFront";
            this.btnDelFront.Size = new System.Drawing.Size(40, 41);
            this.btnDelFront.TabIndex = 37;
            this.btnDelFront.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelFront.UseVisualStyleBackColor = true;
            this.btnDelFront.Click += new System.EventHandler(this.btnDeleteFront_Click);
            this.btnDelFront.MouseEnter += new System.EventHandler(this.btnDelFront_MouseEnter);
            this.btnDelFront.MouseLeave += new System.EventHandler(this.btnDelFront_MouseLeave);
            this.btnDelFront.MouseHover += new System.EventHandler(this.btnDelFront_MouseHover);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(111, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(9, 41);
            this.label1.TabIndex = 31;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFront
            // 
            this.lbFront.BackColor = System.Drawing.Color.Transparent;
            this.lbFront.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbFront.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFront.ForeColor = System.Drawing.Color.Black;
            this.lbFront.Location = new System.Drawing.Point(15, 0);
            this.lbFront.Name = "lbFront";
            this.lbFront.Size = new System.Drawing.Size(96, 41);
            this.lbFront.TabIndex = 1;
            this.lbFront.Text = "Vorderseite";
            this.lbFront.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnOptionsContainer
            // 
            this.pnOptionsContainer.Controls.Add(this.pnCardtypeName);
            this.pnOptionsContainer.Controls.Add(this.swPrintFront);
            this.pnOptionsContainer.Controls.Add(this.lbAutoNum);
            this.pnOptionsContainer.Controls.Add(this.pnAutoNum);
            this.pnOptionsContainer.Controls.Add(this.swAutoNum);
            this.pnOptionsContainer.Controls.Add(this.lbPrintFront);
            this.pnOptionsContainer.Controls.Add(this.lbPrePrintDialog);
            this.pnOptionsContainer.Controls.Add(this.swPrintBack);
            this.pnOptionsContainer.Controls.Add(this.swPrePrintDialog);
            this.pnOptionsContainer.Controls.Add(this.lbPrintBack);
            this.pnOptionsContainer.Controls.Add(this.lbCode);
            this.pnOptionsContainer.Controls.Add(this.swCode);
            this.pnOptionsContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnOptionsContainer.Location = new System.Drawing.Point(10, 10);
            this.pnOptionsContainer.Name = "pnOptionsContainer";
            this.pnOptionsContainer.Padding = new System.Windows.Forms.Padding(5);
            this.pnOptionsContainer.Size = new System.Drawing.Size(238, 344);
            this.pnOptionsContainer.TabIndex = 52;
            this.pnOptionsContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintOutline);
            // 
            // pnCardtypeName
            // 
            this.pnCardtypeName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardtypeName.Controls.Add(this.lbEnterCardtype);
            this.pnCardtypeName.Controls.Add(this.pnTbCardtypeName);
            this.pnCardtypeName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCardtypeName.Location = new System.Drawing.Point(5, 5);
            this.pnCardtypeName.Name = "pnCardtypeName";
            this.pnCardtypeName.Padding = new System.Windows.Forms.Padding(4);
            this.pnCardtypeName.Size = new System.Drawing.Size(228, 50);
            this.pnCardtypeName.TabIndex = 38;
            // 
            // lbEnterCardtype
            // 
            this.lbEnterCardtype.AutoSize = true;
            this.lbEnterCardtype.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEnterCardtype.ForeColor = System.Drawing.Color.DimGray;
            this.lbEnterCardtype.Location = new System.Drawing.Point(17, -1);
            this.lbEnterCardtype.Name = "lbEnterCardtype";
            this.lbEnterCardtype.Size = new System.Drawing.Size(104, 14);
            this.lbEnterCardtype.TabIndex = 39;
            this.lbEnterCardtype.Text = "Name (Ausweistyp)";
            this.lbEnterCardtype.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnTbCardtypeName
            // 
            this.pnTbCardtypeName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnTbCardtypeName.Controls.Add(this.tbCardtypeName);
            this.pnTbCardtypeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTbCardtypeName.Location = new System.Drawing.Point(4, 4);
            this.pnTbCardtypeName.Name = "pnTbCardtypeName";
            this.pnTbCardtypeName.Padding = new System.Windows.Forms.Padding(10, 13, 5, 0);
            this.pnTbCardtypeName.Size = new System.Drawing.Size(220, 42);
            this.pnTbCardtypeName.TabIndex = 3;
            this.pnTbCardtypeName.Paint += new System.Windows.Forms.PaintEventHandler(this.pnTbCardtypeName_Paint);
            // 
            // tbCardtypeName
            // 
            this.tbCardtypeName.BackColor = System.Drawing.Color.White;
            this.tbCardtypeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCardtypeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCardtypeName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCardtypeName.Location = new System.Drawing.Point(10, 13);
            this.tbCardtypeName.Name = "tbCardtypeName";
            this.tbCardtypeName.Size = new System.Drawing.Size(205, 18);
            this.tbCardtypeName.TabIndex = 0;
            this.tbCardtypeName.TextChanged += new System.EventHandler(this.tbCardtypeName_TextChanged);
            this.tbCardtypeName.Enter += new System.EventHandler(this.tbCardtypeName_Enter);
            this.tbCardtypeName.Leave += new System.EventHandler(this.tbCardtypeName_Leave);
            // 
            // swPrintFront
            // 
            this.swPrintFront.Appearance = System.Windows.Forms.Appearance.Button;
            this.swPrintFront.FlatAppearance.BorderSize = 0;
            this.swPrintFront.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swPrintFront.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swPrintFront.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swPrintFront.Location = new System.Drawing.Point(12, 64);
            this.swPrintFront.Name = "swPrintFront";
            this.swPrintFront.Size = new System.Drawing.Size(46, 22);
            this.swPrintFront.TabIndex = 42;
            this.swPrintFront.UseVisualStyleBackColor = true;
            this.swPrintFront.CheckedChanged += new System.EventHandler(this.swPrintFront_CheckedChanged);
            this.swPrintFront.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbAutoNum
            // 
            this.lbAutoNum.AutoSize = true;
            this.lbAutoNum.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAutoNum.Location = new System.Drawing.Point(64, 190);
            this.lbAutoNum.Name = "lbAutoNum";
            this.lbAutoNum.Size = new System.Drawing.Size(122, 16);
            this.lbAutoNum.TabIndex = 51;
            this.lbAutoNum.Text = "Auto Nummerierung";
            // 
            // pnAutoNum
            // 
            this.pnAutoNum.Controls.Add(this.ucFrom);
            this.pnAutoNum.Controls.Add(this.ucDbField);
            this.pnAutoNum.Controls.Add(this.ucTo);
            this.pnAutoNum.Location = new System.Drawing.Point(6, 220);
            this.pnAutoNum.Name = "pnAutoNum";
            this.pnAutoNum.Size = new System.Drawing.Size(204, 109);
            this.pnAutoNum.TabIndex = 39;
            this.pnAutoNum.Visible = false;
            // 
            // ucFrom
            // 
            this.ucFrom.BackColor = System.Drawing.Color.White;
            this.ucFrom.Location = new System.Drawing.Point(2, 3);
            this.ucFrom.Name = "ucFrom";
            this.ucFrom.Size = new System.Drawing.Size(92, 42);
            this.ucFrom.TabIndex = 0;
            // 
            // ucDbField
            // 
            this.ucDbField.BackColor = System.Drawing.Color.White;
            this.ucDbField.Location = new System.Drawing.Point(2, 51);
            this.ucDbField.Name = "ucDbField";
            this.ucDbField.Size = new System.Drawing.Size(190, 42);
            this.ucDbField.TabIndex = 2;
            this.ucDbField.Visible = false;
            // 
            // ucTo
            // 
            this.ucTo.BackColor = System.Drawing.Color.White;
            this.ucTo.Location = new System.Drawing.Point(100, 3);
            this.ucTo.Name = "ucTo";
            this.ucTo.Size = new System.Drawing.Size(92, 42);
            this.ucTo.TabIndex = 1;
            // 
            // swAutoNum
            // 
            this.swAutoNum.Appearance = System.Windows.Forms.Appearance.Button;
            this.swAutoNum.FlatAppearance.BorderSize = 0;
            this.swAutoNum.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swAutoNum.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swAutoNum.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swAutoNum.Location = new System.Drawing.Point(12, 187);
            this.swAutoNum.Name = "swAutoNum";
            this.swAutoNum.Size = new System.Drawing.Size(46, 22);
            this.swAutoNum.TabIndex = 50;
            this.swAutoNum.UseVisualStyleBackColor = true;
            this.swAutoNum.CheckedChanged += new System.EventHandler(this.swAutoNum_CheckedChanged);
            this.swAutoNum.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbPrintFront
            // 
            this.lbPrintFront.AutoSize = true;
            this.lbPrintFront.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrintFront.Location = new System.Drawing.Point(64, 67);
            this.lbPrintFront.Name = "lbPrintFront";
            this.lbPrintFront.Size = new System.Drawing.Size(110, 16);
            this.lbPrintFront.TabIndex = 43;
            this.lbPrintFront.Text = "Druck Vorderseite";
            // 
            // lbPrePrintDialog
            // 
            this.lbPrePrintDialog.AutoSize = true;
            this.lbPrePrintDialog.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrePrintDialog.Location = new System.Drawing.Point(64, 161);
            this.lbPrePrintDialog.Name = "lbPrePrintDialog";
            this.lbPrePrintDialog.Size = new System.Drawing.Size(98, 16);
            this.lbPrePrintDialog.TabIndex = 49;
            this.lbPrePrintDialog.Text = "Pre-Print Dialog";
            // 
            // swPrintBack
            // 
            this.swPrintBack.Appearance = System.Windows.Forms.Appearance.Button;
            this.swPrintBack.FlatAppearance.BorderSize = 0;
            this.swPrintBack.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swPrintBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swPrintBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swPrintBack.Location = new System.Drawing.Point(12, 95);
            this.swPrintBack.Name = "swPrintBack";
            this.swPrintBack.Size = new System.Drawing.Size(46, 22);
            this.swPrintBack.TabIndex = 44;
            this.swPrintBack.UseVisualStyleBackColor = true;
            this.swPrintBack.CheckedChanged += new System.EventHandler(this.swPrintBack_CheckedChanged);
            this.swPrintBack.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // swPrePrintDialog
            // 
            this.swPrePrintDialog.Appearance = System.Windows.Forms.Appearance.Button;
            this.swPrePrintDialog.FlatAppearance.BorderSize = 0;
            this.swPrePrintDialog.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swPrePrintDialog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swPrePrintDialog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swPrePrintDialog.Location = new System.Drawing.Point(12, 158);
            this.swPrePrintDialog.Name = "swPrePrintDialog";
            this.swPrePrintDialog.Size = new System.Drawing.Size(46, 22);
            this.swPrePrintDialog.TabIndex = 48;
            this.swPrePrintDialog.UseVisualStyleBackColor = true;
            this.swPrePrintDialog.CheckedChanged += new System.EventHandler(this.swPrePrintDialog_CheckedChanged);
            this.swPrePrintDialog.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // lbPrintBack
            // 
            this.lbPrintBack.AutoSize = true;
            this.lbPrintBack.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrintBack.Location = new System.Drawing.Point(64, 98);
            this.lbPrintBack.Name = "lbPrintBack";
            this.lbPrintBack.Size = new System.Drawing.Size(103, 16);
            this.lbPrintBack.TabIndex = 45;
            this.lbPrintBack.Text = "Druck Rückseite";
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCode.Location = new System.Drawing.Point(64, 129);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new System.Drawing.Size(58, 16);
            this.lbCode.TabIndex = 47;
            this.lbCode.Text = "Codieren";
            // 
            // swCode
            // 
            this.swCode.Appearance = System.Windows.Forms.Appearance.Button;
            this.swCode.FlatAppearance.BorderSize = 0;
            this.swCode.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.swCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.swCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.swCode.Location = new System.Drawing.Point(12, 126);
            this.swCode.Name = "swCode";
            this.swCode.Size = new System.Drawing.Size(46, 22);
            this.swCode.TabIndex = 46;
            this.swCode.UseVisualStyleBackColor = true;
            this.swCode.CheckedChanged += new System.EventHandler(this.swCode_CheckedChanged);
            this.swCode.Paint += new System.Windows.Forms.PaintEventHandler(this.checkBox1_Paint);
            // 
            // ucEditCardtype
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnCardSettingsContainer);
            this.Name = "ucEditCardtype";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(1160, 724);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintShadow);
            this.pnCardSettingsContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnCardtypeSettings.ResumeLayout(false);
            this.pnCardlayoutPreview.ResumeLayout(false);
            this.pnPreviewContainer.ResumeLayout(false);
            this.cardLayoutBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).EndInit();
            this.pnDescBack.ResumeLayout(false);
            this.cardLayoutFront.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFront)).EndInit();
            this.pnDescFront.ResumeLayout(false);
            this.pnOptionsContainer.ResumeLayout(false);
            this.pnOptionsContainer.PerformLayout();
            this.pnCardtypeName.ResumeLayout(false);
            this.pnCardtypeName.PerformLayout();
            this.pnTbCardtypeName.ResumeLayout(false);
            this.pnTbCardtypeName.PerformLayout();
            this.pnAutoNum.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnCardlayoutPreview;
        private System.Windows.Forms.Panel cardLayoutFront;
        private System.Windows.Forms.Label lbFront;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel cardLayoutBack;
        private System.Windows.Forms.Label lbBack;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnCardtypeSettings;
        private System.Windows.Forms.Label lbEnterCardtype;
        private System.Windows.Forms.Panel pnCardtypeName;
        private System.Windows.Forms.Panel pnTbCardtypeName;
        private System.Windows.Forms.TextBox tbCardtypeName;
        private ID_Office_360.src.CustomElements.ucTextbox ucFrom;
        private ID_Office_360.src.CustomElements.ucTextbox ucTo;
        private ID_Office_360.src.CustomElements.ucCombobox ucDbField;
        private System.Windows.Forms.Panel pnCardSettingsContainer;
        private System.Windows.Forms.Panel pnDescBack;
        private System.Windows.Forms.Panel pnDescFront;
        private System.Windows.Forms.Panel pnAutoNum;
        private System.Windows.Forms.Panel pnCodingSettingsContainer;
        private System.Windows.Forms.Panel pnPreviewContainer;
        private System.Windows.Forms.Button btnDelFront;
        private System.Windows.Forms.Button btnEditFront;
        private System.Windows.Forms.Button btnEditBack;
        private System.Windows.Forms.Button btnDelBack;
        private System.Windows.Forms.CheckBox swPrintFront;
        private System.Windows.Forms.Label lbPrintFront;
        private System.Windows.Forms.Label lbAutoNum;
        private System.Windows.Forms.CheckBox swAutoNum;
        private System.Windows.Forms.Label lbPrePrintDialog;
        private System.Windows.Forms.CheckBox swPrePrintDialog;
        private System.Windows.Forms.Label lbCode;
        private System.Windows.Forms.CheckBox swCode;
        private System.Windows.Forms.Label lbPrintBack;
        private System.Windows.Forms.CheckBox swPrintBack;
        private System.Windows.Forms.Panel pnOptionsContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pbBack;
        private System.Windows.Forms.Label lbClickBack;
        private System.Windows.Forms.PictureBox pbFront;
        private System.Windows.Forms.Label lbClickFront;
        private System.Windows.Forms.Button btnImportFront;
        private System.Windows.Forms.Button btnImportBack;
    }
}
