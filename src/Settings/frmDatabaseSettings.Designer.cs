namespace ID_Office_360.src.Settings
{
    partial class frmDatabaseSettings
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDatabaseSettings));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbACCESS = new System.Windows.Forms.Label();
            this.lbMSSQL = new System.Windows.Forms.Label();
            this.tbMsSql = new System.Windows.Forms.RadioButton();
            this.rbAccess = new System.Windows.Forms.RadioButton();
            this.tabConnections = new System.Windows.Forms.TabControl();
            this.pageAccess = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbPKAccess = new System.Windows.Forms.ComboBox();
            this.lbPKAccess = new System.Windows.Forms.Label();
            this.btnAddNewAccessTable = new System.Windows.Forms.Button();
            this.btnSearchDir = new System.Windows.Forms.Button();
            this.btnMatchAccess = new System.Windows.Forms.Button();
            this.btnAddNewAccessDB = new System.Windows.Forms.Button();
            this.btnTestMSAccess = new System.Windows.Forms.Button();
            this.cbFileTable = new System.Windows.Forms.ComboBox();
            this.cbFile = new System.Windows.Forms.ComboBox();
            this.lbTable = new System.Windows.Forms.Label();
            this.lbFile = new System.Windows.Forms.Label();
            this.lbFolder = new System.Windows.Forms.Label();
            this.tbDir = new System.Windows.Forms.TextBox();
            this.pageMSSql = new System.Windows.Forms.TabPage();
            this.gbCustomerConnection = new System.Windows.Forms.GroupBox();
            this.tbSchema = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chbBCom = new System.Windows.Forms.CheckBox();
            this.chbCustomerTableRO = new System.Windows.Forms.CheckBox();
            this.cbPKMSSQL = new System.Windows.Forms.ComboBox();
            this.lbPKMSSQL = new System.Windows.Forms.Label();
            this.btnCreateNewTable = new System.Windows.Forms.Button();
            this.btnMatch = new System.Windows.Forms.Button();
            this.chbEncCust = new System.Windows.Forms.CheckBox();
            this.btnCreateNewDB = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.chbWinAuthCust = new System.Windows.Forms.CheckBox();
            this.cbTableCust = new System.Windows.Forms.ComboBox();
            this.pnUserLogin = new System.Windows.Forms.Panel();
            this.tbUserCust = new System.Windows.Forms.TextBox();
            this.lbUser = new System.Windows.Forms.Label();
            this.tbPassCust = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.cbDbCust = new System.Windows.Forms.ComboBox();
            this.chbSystemDBSeparate = new System.Windows.Forms.CheckBox();
            this.lbTableMsSql = new System.Windows.Forms.Label();
            this.lbDb = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPortCust = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbServerCust = new System.Windows.Forms.TextBox();
            this.gbSystemConnection = new System.Windows.Forms.GroupBox();
            this.btnTestService = new System.Windows.Forms.Button();
            this.chbWinAuthService = new System.Windows.Forms.CheckBox();
            this.chbEncService = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbPortService = new System.Windows.Forms.TextBox();
            this.pnUserLoginSystem = new System.Windows.Forms.Panel();
            this.tbPassService = new System.Windows.Forms.TextBox();
            this.tbUserService = new System.Windows.Forms.TextBox();
            this.lbUserSys = new System.Windows.Forms.Label();
            this.lbPwSys = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbServerService = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabConnections.SuspendLayout();
            this.pageAccess.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pageMSSql.SuspendLayout();
            this.gbCustomerConnection.SuspendLayout();
            this.pnUserLogin.SuspendLayout();
            this.gbSystemConnection.SuspendLayout();
            this.pnUserLoginSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.tabConnections);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(656, 517);
            this.panel1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 465);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(656, 52);
            this.panel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.ForeColor = System.Drawing.Color.LightGray;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(656, 1);
            this.panel2.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::ID_Office_360.Properties.Resources.outline_save_black_24dp;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(548, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 33);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Speichern";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbACCESS);
            this.groupBox3.Controls.Add(this.lbMSSQL);
            this.groupBox3.Controls.Add(this.tbMsSql);
            this.groupBox3.Controls.Add(this.rbAccess);
            this.groupBox3.Location = new System.Drawing.Point(0, -12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(175, 490);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // lbACCESS
            // 
            this.lbACCESS.AutoSize = true;
            this.lbACCESS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbACCESS.Location = new System.Drawing.Point(64, 41);
            this.lbACCESS.Name = "lbACCESS";
            this.lbACCESS.Size = new System.Drawing.Size(74, 16);
            this.lbACCESS.TabIndex = 77;
            this.lbACCESS.Text = "MS Access";
            // 
            // lbMSSQL
            // 
            this.lbMSSQL.AutoSize = true;
            this.lbMSSQL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMSSQL.Location = new System.Drawing.Point(64, 75);
            this.lbMSSQL.Name = "lbMSSQL";
            this.lbMSSQL.Size = new System.Drawing.Size(57, 16);
            this.lbMSSQL.TabIndex = 76;
            this.lbMSSQL.Text = "MS SQL";
            // 
            // tbMsSql
            // 
            this.tbMsSql.Location = new System.Drawing.Point(15, 71);
            this.tbMsSql.Name = "tbMsSql";
            this.tbMsSql.Size = new System.Drawing.Size(46, 22);
            this.tbMsSql.TabIndex = 1;
            this.tbMsSql.TabStop = true;
            this.tbMsSql.Text = "MS SQL";
            this.tbMsSql.UseVisualStyleBackColor = true;
            this.tbMsSql.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.tbMsSql.Paint += new System.Windows.Forms.PaintEventHandler(this.rbAccess_Paint);
            // 
            // rbAccess
            // 
            this.rbAccess.Location = new System.Drawing.Point(15, 38);
            this.rbAccess.Name = "rbAccess";
            this.rbAccess.Size = new System.Drawing.Size(46, 22);
            this.rbAccess.TabIndex = 0;
            this.rbAccess.TabStop = true;
            this.rbAccess.Text = "MS Access";
            this.rbAccess.UseVisualStyleBackColor = true;
            this.rbAccess.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.rbAccess.Paint += new System.Windows.Forms.PaintEventHandler(this.rbAccess_Paint);
            // 
            // tabConnections
            // 
            this.tabConnections.Controls.Add(this.pageAccess);
            this.tabConnections.Controls.Add(this.pageMSSql);
            this.tabConnections.Location = new System.Drawing.Point(163, -12);
            this.tabConnections.Name = "tabConnections";
            this.tabConnections.Padding = new System.Drawing.Point(0, 0);
            this.tabConnections.SelectedIndex = 0;
            this.tabConnections.Size = new System.Drawing.Size(856, 494);
            this.tabConnections.TabIndex = 5;
            // 
            // pageAccess
            // 
            this.pageAccess.BackColor = System.Drawing.Color.White;
            this.pageAccess.Controls.Add(this.groupBox1);
            this.pageAccess.Location = new System.Drawing.Point(4, 22);
            this.pageAccess.Name = "pageAccess";
            this.pageAccess.Padding = new System.Windows.Forms.Padding(3);
            this.pageAccess.Size = new System.Drawing.Size(848, 468);
            this.pageAccess.TabIndex = 0;
            this.pageAccess.Text = "MS Access";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbPKAccess);
            this.groupBox1.Controls.Add(this.lbPKAccess);
            this.groupBox1.Controls.Add(this.btnAddNewAccessTable);
            this.groupBox1.Controls.Add(this.btnSearchDir);
            this.groupBox1.Controls.Add(this.btnMatchAccess);
            this.groupBox1.Controls.Add(this.btnAddNewAccessDB);
            this.groupBox1.Controls.Add(this.btnTestMSAccess);
            this.groupBox1.Controls.Add(this.cbFileTable);
            this.groupBox1.Controls.Add(this.cbFile);
            this.groupBox1.Controls.Add(this.lbTable);
            this.groupBox1.Controls.Add(this.lbFile);
            this.groupBox1.Controls.Add(this.lbFolder);
            this.groupBox1.Controls.Add(this.tbDir);
            this.groupBox1.Location = new System.Drawing.Point(22, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(455, 192);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // cbPKAccess
            // 
            this.cbPKAccess.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPKAccess.FormattingEnabled = true;
            this.cbPKAccess.Location = new System.Drawing.Point(9, 154);
            this.cbPKAccess.Name = "cbPKAccess";
            this.cbPKAccess.Size = new System.Drawing.Size(150, 21);
            this.cbPKAccess.TabIndex = 14;
            // 
            // lbPKAccess
            // 
            this.lbPKAccess.AutoSize = true;
            this.lbPKAccess.Location = new System.Drawing.Point(6, 139);
            this.lbPKAccess.Name = "lbPKAccess";
            this.lbPKAccess.Size = new System.Drawing.Size(72, 13);
            this.lbPKAccess.TabIndex = 15;
            this.lbPKAccess.Text = "Schlüsselwert";
            // 
            // btnAddNewAccessTable
            // 
            this.btnAddNewAccessTable.BackgroundImage = global::ID_Office_360.Properties.Resources.add_normal;
            this.btnAddNewAccessTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNewAccessTable.Location = new System.Drawing.Point(163, 112);
            this.btnAddNewAccessTable.Name = "btnAddNewAccessTable";
            this.btnAddNewAccessTable.Size = new System.Drawing.Size(26, 25);
            this.btnAddNewAccessTable.TabIndex = 6;
            this.btnAddNewAccessTable.UseVisualStyleBackColor = true;
            this.btnAddNewAccessTable.Click += new System.EventHandler(this.btnAddNewAccessTable_Click);
            // 
            // btnSearchDir
            // 
            this.btnSearchDir.BackgroundImage = global::ID_Office_360.Properties.Resources._002_folder_2;
            this.btnSearchDir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearchDir.Location = new System.Drawing.Point(385, 35);
            this.btnSearchDir.Name = "btnSearchDir";
            this.btnSearchDir.Size = new System.Drawing.Size(24, 23);
            this.btnSearchDir.TabIndex = 1;
            this.btnSearchDir.UseVisualStyleBackColor = true;
            this.btnSearchDir.Click += new System.EventHandler(this.btnSearchDir_Click);
            // 
            // btnMatchAccess
            // 
            this.btnMatchAccess.Location = new System.Drawing.Point(9, 211);
            this.btnMatchAccess.Name = "btnMatchAccess";
            this.btnMatchAccess.Size = new System.Drawing.Size(80, 23);
            this.btnMatchAccess.TabIndex = 7;
            this.btnMatchAccess.Text = "Zuordnen";
            this.btnMatchAccess.UseVisualStyleBackColor = true;
            this.btnMatchAccess.Visible = false;
            this.btnMatchAccess.Click += new System.EventHandler(this.btnMatchAccess_Click);
            // 
            // btnAddNewAccessDB
            // 
            this.btnAddNewAccessDB.BackgroundImage = global::ID_Office_360.Properties.Resources.add_normal;
            this.btnAddNewAccessDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNewAccessDB.Location = new System.Drawing.Point(163, 74);
            this.btnAddNewAccessDB.Name = "btnAddNewAccessDB";
            this.btnAddNewAccessDB.Size = new System.Drawing.Size(26, 25);
            this.btnAddNewAccessDB.TabIndex = 4;
            this.btnAddNewAccessDB.UseVisualStyleBackColor = true;
            this.btnAddNewAccessDB.Click += new System.EventHandler(this.btnAddNewAccess_Click);
            // 
            // btnTestMSAccess
            // 
            this.btnTestMSAccess.Location = new System.Drawing.Point(496, 35);
            this.btnTestMSAccess.Name = "btnTestMSAccess";
            this.btnTestMSAccess.Size = new System.Drawing.Size(53, 23);
            this.btnTestMSAccess.TabIndex = 2;
            this.btnTestMSAccess.Text = "Test";
            this.btnTestMSAccess.UseVisualStyleBackColor = true;
            this.btnTestMSAccess.Click += new System.EventHandler(this.btnTestMSAccess_Click);
            // 
            // cbFileTable
            // 
            this.cbFileTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFileTable.FormattingEnabled = true;
            this.cbFileTable.Location = new System.Drawing.Point(9, 114);
            this.cbFileTable.Name = "cbFileTable";
            this.cbFileTable.Size = new System.Drawing.Size(150, 21);
            this.cbFileTable.TabIndex = 5;
            this.cbFileTable.SelectedIndexChanged += new System.EventHandler(this.cbFileTable_SelectedIndexChanged);
            // 
            // cbFile
            // 
            this.cbFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFile.FormattingEnabled = true;
            this.cbFile.Location = new System.Drawing.Point(8, 76);
            this.cbFile.Name = "cbFile";
            this.cbFile.Size = new System.Drawing.Size(151, 21);
            this.cbFile.TabIndex = 3;
            this.cbFile.SelectedIndexChanged += new System.EventHandler(this.cbFile_SelectedIndexChanged);
            // 
            // lbTable
            // 
            this.lbTable.AutoSize = true;
            this.lbTable.Location = new System.Drawing.Point(6, 99);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new System.Drawing.Size(42, 13);
            this.lbTable.TabIndex = 13;
            this.lbTable.Text = "Tabelle";
            // 
            // lbFile
            // 
            this.lbFile.AutoSize = true;
            this.lbFile.Location = new System.Drawing.Point(5, 61);
            this.lbFile.Name = "lbFile";
            this.lbFile.Size = new System.Drawing.Size(32, 13);
            this.lbFile.TabIndex = 5;
            this.lbFile.Text = "Datei";
            // 
            // lbFolder
            // 
            this.lbFolder.AutoSize = true;
            this.lbFolder.Location = new System.Drawing.Point(6, 20);
            this.lbFolder.Name = "lbFolder";
            this.lbFolder.Size = new System.Drawing.Size(61, 13);
            this.lbFolder.TabIndex = 1;
            this.lbFolder.Text = "Verzeichnis";
            // 
            // tbDir
            // 
            this.tbDir.Location = new System.Drawing.Point(8, 36);
            this.tbDir.Name = "tbDir";
            this.tbDir.Size = new System.Drawing.Size(371, 20);
            this.tbDir.TabIndex = 0;
            // 
            // pageMSSql
            // 
            this.pageMSSql.BackColor = System.Drawing.Color.White;
            this.pageMSSql.Controls.Add(this.gbCustomerConnection);
            this.pageMSSql.Controls.Add(this.gbSystemConnection);
            this.pageMSSql.Location = new System.Drawing.Point(4, 22);
            this.pageMSSql.Name = "pageMSSql";
            this.pageMSSql.Padding = new System.Windows.Forms.Padding(3);
            this.pageMSSql.Size = new System.Drawing.Size(848, 468);
            this.pageMSSql.TabIndex = 1;
            this.pageMSSql.Text = "MS SQL";
            // 
            // gbCustomerConnection
            // 
            this.gbCustomerConnection.Controls.Add(this.tbSchema);
            this.gbCustomerConnection.Controls.Add(this.label3);
            this.gbCustomerConnection.Controls.Add(this.chbBCom);
            this.gbCustomerConnection.Controls.Add(this.chbCustomerTableRO);
            this.gbCustomerConnection.Controls.Add(this.cbPKMSSQL);
            this.gbCustomerConnection.Controls.Add(this.lbPKMSSQL);
            this.gbCustomerConnection.Controls.Add(this.btnCreateNewTable);
            this.gbCustomerConnection.Controls.Add(this.btnMatch);
            this.gbCustomerConnection.Controls.Add(this.chbEncCust);
            this.gbCustomerConnection.Controls.Add(this.btnCreateNewDB);
            this.gbCustomerConnection.Controls.Add(this.btnTest);
            this.gbCustomerConnection.Controls.Add(this.chbWinAuthCust);
            this.gbCustomerConnection.Controls.Add(this.cbTableCust);
            this.gbCustomerConnection.Controls.Add(this.pnUserLogin);
            this.gbCustomerConnection.Controls.Add(this.cbDbCust);
            this.gbCustomerConnection.Controls.Add(this.chbSystemDBSeparate);
            this.gbCustomerConnection.Controls.Add(this.lbTableMsSql);
            this.gbCustomerConnection.Controls.Add(this.lbDb);
            this.gbCustomerConnection.Controls.Add(this.label2);
            this.gbCustomerConnection.Controls.Add(this.tbPortCust);
            this.gbCustomerConnection.Controls.Add(this.label1);
            this.gbCustomerConnection.Controls.Add(this.tbServerCust);
            this.gbCustomerConnection.Location = new System.Drawing.Point(22, 11);
            this.gbCustomerConnection.Name = "gbCustomerConnection";
            this.gbCustomerConnection.Size = new System.Drawing.Size(457, 301);
            this.gbCustomerConnection.TabIndex = 2;
            this.gbCustomerConnection.TabStop = false;
            this.gbCustomerConnection.Text = "Kundendatenbank";
            // 
            // tbSchema
            // 
            this.tbSchema.Location = new System.Drawing.Point(342, 190);
            this.tbSchema.Name = "tbSchema";
            this.tbSchema.Size = new System.Drawing.Size(104, 20);
            this.tbSchema.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(340, 174);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Schema";
            // 
            // chbBCom
            // 
            this.chbBCom.AutoSize = true;
            this.chbBCom.Location = new System.Drawing.Point(158, 215);
            this.chbBCom.Name = "chbBCom";
            this.chbBCom.Size = new System.Drawing.Size(52, 17);
            this.chbBCom.TabIndex = 18;
            this.chbBCom.Text = "bcom";
            this.chbBCom.UseVisualStyleBackColor = true;
            // 
            // chbCustomerTableRO
            // 
            this.chbCustomerTableRO.AutoSize = true;
            this.chbCustomerTableRO.Location = new System.Drawing.Point(9, 215);
            this.chbCustomerTableRO.Name = "chbCustomerTableRO";
            this.chbCustomerTableRO.Size = new System.Drawing.Size(144, 17);
            this.chbCustomerTableRO.TabIndex = 17;
            this.chbCustomerTableRO.Text = "Tabelle schreibgeschützt";
            this.chbCustomerTableRO.UseVisualStyleBackColor = true;
            // 
            // cbPKMSSQL
            // 
            this.cbPKMSSQL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPKMSSQL.FormattingEnabled = true;
            this.cbPKMSSQL.Location = new System.Drawing.Point(10, 253);
            this.cbPKMSSQL.Name = "cbPKMSSQL";
            this.cbPKMSSQL.Size = new System.Drawing.Size(282, 21);
            this.cbPKMSSQL.TabIndex = 15;
            // 
            // lbPKMSSQL
            // 
            this.lbPKMSSQL.AutoSize = true;
            this.lbPKMSSQL.Location = new System.Drawing.Point(7, 238);
            this.lbPKMSSQL.Name = "lbPKMSSQL";
            this.lbPKMSSQL.Size = new System.Drawing.Size(72, 13);
            this.lbPKMSSQL.TabIndex = 16;
            this.lbPKMSSQL.Text = "Schlüsselwert";
            // 
            // btnCreateNewTable
            // 
            this.btnCreateNewTable.BackgroundImage = global::ID_Office_360.Properties.Resources.add_normal;
            this.btnCreateNewTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCreateNewTable.Location = new System.Drawing.Point(298, 187);
            this.btnCreateNewTable.Name = "btnCreateNewTable";
            this.btnCreateNewTable.Size = new System.Drawing.Size(26, 25);
            this.btnCreateNewTable.TabIndex = 11;
            this.btnCreateNewTable.UseVisualStyleBackColor = true;
            this.btnCreateNewTable.Click += new System.EventHandler(this.btnCreateNewTable_Click);
            // 
            // btnMatch
            // 
            this.btnMatch.Location = new System.Drawing.Point(465, 77);
            this.btnMatch.Name = "btnMatch";
            this.btnMatch.Size = new System.Drawing.Size(80, 23);
            this.btnMatch.TabIndex = 12;
            this.btnMatch.Text = "Zuordnen";
            this.btnMatch.UseVisualStyleBackColor = true;
            this.btnMatch.Visible = false;
            this.btnMatch.Click += new System.EventHandler(this.button2_Click);
            // 
            // chbEncCust
            // 
            this.chbEncCust.AutoSize = true;
            this.chbEncCust.Location = new System.Drawing.Point(297, 42);
            this.chbEncCust.Name = "chbEncCust";
            this.chbEncCust.Size = new System.Drawing.Size(91, 17);
            this.chbEncCust.TabIndex = 4;
            this.chbEncCust.Text = "Verschlüsseln";
            this.chbEncCust.UseVisualStyleBackColor = true;
            // 
            // btnCreateNewDB
            // 
            this.btnCreateNewDB.BackgroundImage = global::ID_Office_360.Properties.Resources.add_normal;
            this.btnCreateNewDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCreateNewDB.Location = new System.Drawing.Point(298, 147);
            this.btnCreateNewDB.Name = "btnCreateNewDB";
            this.btnCreateNewDB.Size = new System.Drawing.Size(26, 25);
            this.btnCreateNewDB.TabIndex = 9;
            this.btnCreateNewDB.UseVisualStyleBackColor = true;
            this.btnCreateNewDB.Click += new System.EventHandler(this.btnCreateNew_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(394, 37);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(53, 23);
            this.btnTest.TabIndex = 2;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // chbWinAuthCust
            // 
            this.chbWinAuthCust.AutoSize = true;
            this.chbWinAuthCust.Location = new System.Drawing.Point(10, 67);
            this.chbWinAuthCust.Name = "chbWinAuthCust";
            this.chbWinAuthCust.Size = new System.Drawing.Size(95, 17);
            this.chbWinAuthCust.TabIndex = 3;
            this.chbWinAuthCust.Text = "Windows Auth";
            this.chbWinAuthCust.UseVisualStyleBackColor = true;
            this.chbWinAuthCust.CheckedChanged += new System.EventHandler(this.chbWinAuthCust_CheckedChanged);
            // 
            // cbTableCust
            // 
            this.cbTableCust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTableCust.FormattingEnabled = true;
            this.cbTableCust.Location = new System.Drawing.Point(9, 189);
            this.cbTableCust.Name = "cbTableCust";
            this.cbTableCust.Size = new System.Drawing.Size(282, 21);
            this.cbTableCust.TabIndex = 10;
            this.cbTableCust.SelectedIndexChanged += new System.EventHandler(this.cbTableCust_SelectedIndexChanged);
            // 
            // pnUserLogin
            // 
            this.pnUserLogin.Controls.Add(this.tbUserCust);
            this.pnUserLogin.Controls.Add(this.lbUser);
            this.pnUserLogin.Controls.Add(this.tbPassCust);
            this.pnUserLogin.Controls.Add(this.lbPassword);
            this.pnUserLogin.Location = new System.Drawing.Point(4, 76);
            this.pnUserLogin.Name = "pnUserLogin";
            this.pnUserLogin.Size = new System.Drawing.Size(300, 54);
            this.pnUserLogin.TabIndex = 14;
            // 
            // tbUserCust
            // 
            this.tbUserCust.Location = new System.Drawing.Point(6, 27);
            this.tbUserCust.Name = "tbUserCust";
            this.tbUserCust.Size = new System.Drawing.Size(131, 20);
            this.tbUserCust.TabIndex = 5;
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(4, 11);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new System.Drawing.Size(49, 13);
            this.lbUser.TabIndex = 7;
            this.lbUser.Text = "Benutzer";
            // 
            // tbPassCust
            // 
            this.tbPassCust.Location = new System.Drawing.Point(153, 27);
            this.tbPassCust.Name = "tbPassCust";
            this.tbPassCust.Size = new System.Drawing.Size(131, 20);
            this.tbPassCust.TabIndex = 6;
            this.tbPassCust.UseSystemPasswordChar = true;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(151, 11);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(50, 13);
            this.lbPassword.TabIndex = 9;
            this.lbPassword.Text = "Passwort";
            // 
            // cbDbCust
            // 
            this.cbDbCust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDbCust.FormattingEnabled = true;
            this.cbDbCust.Location = new System.Drawing.Point(9, 149);
            this.cbDbCust.Name = "cbDbCust";
            this.cbDbCust.Size = new System.Drawing.Size(282, 21);
            this.cbDbCust.TabIndex = 8;
            // 
            // chbSystemDBSeparate
            // 
            this.chbSystemDBSeparate.AutoSize = true;
            this.chbSystemDBSeparate.Location = new System.Drawing.Point(9, 278);
            this.chbSystemDBSeparate.Name = "chbSystemDBSeparate";
            this.chbSystemDBSeparate.Size = new System.Drawing.Size(232, 17);
            this.chbSystemDBSeparate.TabIndex = 7;
            this.chbSystemDBSeparate.Text = "Systemdaten auf anderem Server speichern";
            this.chbSystemDBSeparate.UseVisualStyleBackColor = true;
            this.chbSystemDBSeparate.CheckedChanged += new System.EventHandler(this.chbSystemDBSeparate_CheckedChanged);
            // 
            // lbTableMsSql
            // 
            this.lbTableMsSql.AutoSize = true;
            this.lbTableMsSql.Location = new System.Drawing.Point(6, 174);
            this.lbTableMsSql.Name = "lbTableMsSql";
            this.lbTableMsSql.Size = new System.Drawing.Size(42, 13);
            this.lbTableMsSql.TabIndex = 13;
            this.lbTableMsSql.Text = "Tabelle";
            // 
            // lbDb
            // 
            this.lbDb.AutoSize = true;
            this.lbDb.Location = new System.Drawing.Point(6, 134);
            this.lbDb.Name = "lbDb";
            this.lbDb.Size = new System.Drawing.Size(60, 13);
            this.lbDb.TabIndex = 5;
            this.lbDb.Text = "Datenbank";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(236, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Port";
            // 
            // tbPortCust
            // 
            this.tbPortCust.Location = new System.Drawing.Point(238, 41);
            this.tbPortCust.Name = "tbPortCust";
            this.tbPortCust.Size = new System.Drawing.Size(53, 20);
            this.tbPortCust.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Server";
            // 
            // tbServerCust
            // 
            this.tbServerCust.Location = new System.Drawing.Point(8, 41);
            this.tbServerCust.Name = "tbServerCust";
            this.tbServerCust.Size = new System.Drawing.Size(224, 20);
            this.tbServerCust.TabIndex = 0;
            // 
            // gbSystemConnection
            // 
            this.gbSystemConnection.Controls.Add(this.btnTestService);
            this.gbSystemConnection.Controls.Add(this.chbWinAuthService);
            this.gbSystemConnection.Controls.Add(this.chbEncService);
            this.gbSystemConnection.Controls.Add(this.label9);
            this.gbSystemConnection.Controls.Add(this.tbPortService);
            this.gbSystemConnection.Controls.Add(this.pnUserLoginSystem);
            this.gbSystemConnection.Controls.Add(this.label10);
            this.gbSystemConnection.Controls.Add(this.tbServerService);
            this.gbSystemConnection.Location = new System.Drawing.Point(22, 317);
            this.gbSystemConnection.Name = "gbSystemConnection";
            this.gbSystemConnection.Size = new System.Drawing.Size(457, 132);
            this.gbSystemConnection.TabIndex = 3;
            this.gbSystemConnection.TabStop = false;
            this.gbSystemConnection.Text = "System";
            this.gbSystemConnection.Visible = false;
            // 
            // btnTestService
            // 
            this.btnTestService.Location = new System.Drawing.Point(394, 37);
            this.btnTestService.Name = "btnTestService";
            this.btnTestService.Size = new System.Drawing.Size(53, 23);
            this.btnTestService.TabIndex = 15;
            this.btnTestService.Text = "Test";
            this.btnTestService.UseVisualStyleBackColor = true;
            this.btnTestService.Click += new System.EventHandler(this.btnTestService_Click);
            // 
            // chbWinAuthService
            // 
            this.chbWinAuthService.AutoSize = true;
            this.chbWinAuthService.Location = new System.Drawing.Point(8, 67);
            this.chbWinAuthService.Name = "chbWinAuthService";
            this.chbWinAuthService.Size = new System.Drawing.Size(95, 17);
            this.chbWinAuthService.TabIndex = 16;
            this.chbWinAuthService.Text = "Windows Auth";
            this.chbWinAuthService.UseVisualStyleBackColor = true;
            this.chbWinAuthService.CheckedChanged += new System.EventHandler(this.chbWinAuthService_CheckedChanged);
            // 
            // chbEncService
            // 
            this.chbEncService.AutoSize = true;
            this.chbEncService.Location = new System.Drawing.Point(297, 43);
            this.chbEncService.Name = "chbEncService";
            this.chbEncService.Size = new System.Drawing.Size(151, 17);
            this.chbEncService.TabIndex = 17;
            this.chbEncService.Text = "Verschlüsselte Verbindung";
            this.chbEncService.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(236, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Port";
            // 
            // tbPortService
            // 
            this.tbPortService.Location = new System.Drawing.Point(238, 41);
            this.tbPortService.Name = "tbPortService";
            this.tbPortService.Size = new System.Drawing.Size(53, 20);
            this.tbPortService.TabIndex = 14;
            // 
            // pnUserLoginSystem
            // 
            this.pnUserLoginSystem.Controls.Add(this.tbPassService);
            this.pnUserLoginSystem.Controls.Add(this.tbUserService);
            this.pnUserLoginSystem.Controls.Add(this.lbUserSys);
            this.pnUserLoginSystem.Controls.Add(this.lbPwSys);
            this.pnUserLoginSystem.Location = new System.Drawing.Point(4, 81);
            this.pnUserLoginSystem.Name = "pnUserLoginSystem";
            this.pnUserLoginSystem.Size = new System.Drawing.Size(300, 45);
            this.pnUserLoginSystem.TabIndex = 20;
            // 
            // tbPassService
            // 
            this.tbPassService.Location = new System.Drawing.Point(153, 18);
            this.tbPassService.Name = "tbPassService";
            this.tbPassService.Size = new System.Drawing.Size(131, 20);
            this.tbPassService.TabIndex = 19;
            this.tbPassService.UseSystemPasswordChar = true;
            // 
            // tbUserService
            // 
            this.tbUserService.Location = new System.Drawing.Point(5, 19);
            this.tbUserService.Name = "tbUserService";
            this.tbUserService.Size = new System.Drawing.Size(131, 20);
            this.tbUserService.TabIndex = 18;
            // 
            // lbUserSys
            // 
            this.lbUserSys.AutoSize = true;
            this.lbUserSys.Location = new System.Drawing.Point(4, 3);
            this.lbUserSys.Name = "lbUserSys";
            this.lbUserSys.Size = new System.Drawing.Size(49, 13);
            this.lbUserSys.TabIndex = 7;
            this.lbUserSys.Text = "Benutzer";
            // 
            // lbPwSys
            // 
            this.lbPwSys.AutoSize = true;
            this.lbPwSys.Location = new System.Drawing.Point(151, 2);
            this.lbPwSys.Name = "lbPwSys";
            this.lbPwSys.Size = new System.Drawing.Size(50, 13);
            this.lbPwSys.TabIndex = 9;
            this.lbPwSys.Text = "Passwort";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Server";
            // 
            // tbServerService
            // 
            this.tbServerService.Location = new System.Drawing.Point(8, 41);
            this.tbServerService.Name = "tbServerService";
            this.tbServerService.Size = new System.Drawing.Size(224, 20);
            this.tbServerService.TabIndex = 13;
            // 
            // frmDatabaseSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(656, 517);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatabaseSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Verbindung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDatabaseSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmDatabaseSettings_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabConnections.ResumeLayout(false);
            this.pageAccess.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pageMSSql.ResumeLayout(false);
            this.gbCustomerConnection.ResumeLayout(false);
            this.gbCustomerConnection.PerformLayout();
            this.pnUserLogin.ResumeLayout(false);
            this.pnUserLogin.PerformLayout();
            this.gbSystemConnection.ResumeLayout(false);
            this.gbSystemConnection.PerformLayout();
            this.pnUserLoginSystem.ResumeLayout(false);
            this.pnUserLoginSystem.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox gbSystemConnection;
        private System.Windows.Forms.Button btnTestService;
        private System.Windows.Forms.CheckBox chbWinAuthService;
        private System.Windows.Forms.Label lbPwSys;
        private System.Windows.Forms.TextBox tbPassService;
        private System.Windows.Forms.CheckBox chbEncService;
        private System.Windows.Forms.Label lbUserSys;
        private System.Windows.Forms.TextBox tbUserService;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbPortService;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbServerService;
        private System.Windows.Forms.GroupBox gbCustomerConnection;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.CheckBox chbWinAuthCust;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.TextBox tbPassCust;
        private System.Windows.Forms.CheckBox chbEncCust;
        private System.Windows.Forms.Label lbUser;
        private System.Windows.Forms.TextBox tbUserCust;
        private System.Windows.Forms.Label lbDb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPortCust;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbServerCust;
        private System.Windows.Forms.ComboBox cbTableCust;
        private System.Windows.Forms.ComboBox cbDbCust;
        private System.Windows.Forms.Label lbTableMsSql;
		private System.Windows.Forms.TabControl tabConnections;
		private System.Windows.Forms.TabPage pageAccess;
		private System.Windows.Forms.TabPage pageMSSql;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton rbAccess;
		private System.Windows.Forms.RadioButton tbMsSql;
		private System.Windows.Forms.CheckBox chbSystemDBSeparate;
		private System.Windows.Forms.Button btnCreateNewDB;
		private System.Windows.Forms.Button btnMatch;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnMatchAccess;
		private System.Windows.Forms.Button btnAddNewAccessDB;
		private System.Windows.Forms.Button btnTestMSAccess;
		private System.Windows.Forms.ComboBox cbFileTable;
		private System.Windows.Forms.ComboBox cbFile;
		private System.Windows.Forms.Label lbTable;
		private System.Windows.Forms.Label lbFile;
		private System.Windows.Forms.Label lbFolder;
		private System.Windows.Forms.TextBox tbDir;
		private System.Windows.Forms.Button btnSearchDir;
		private System.Windows.Forms.Button btnAddNewAccessTable;
        private System.Windows.Forms.Button btnCreateNewTable;
        private System.Windows.Forms.Label lbMSSQL;
        private System.Windows.Forms.Label lbACCESS;
        private System.Windows.Forms.ComboBox cbPKAccess;
        private System.Windows.Forms.Label lbPKAccess;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnUserLogin;
        private System.Windows.Forms.Panel pnUserLoginSystem;
        private System.Windows.Forms.ComboBox cbPKMSSQL;
        private System.Windows.Forms.Label lbPKMSSQL;
        private System.Windows.Forms.CheckBox chbCustomerTableRO;
        private System.Windows.Forms.CheckBox chbBCom;
        private System.Windows.Forms.TextBox tbSchema;
        private System.Windows.Forms.Label label3;
    }
}
