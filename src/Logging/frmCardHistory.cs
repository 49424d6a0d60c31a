/*
 * Shows the protocol history of one card type as a grid of entries, with front and back previews
 * of the card type version picked in the grid. The constructor sets localized texts and creates
 * wrappers for the system and customer databases, but loads nothing. InitBackground then reads
 * users, action names, protocol columns, matching entries and the field list on a worker thread.
 * On completion the grid is built on the UI thread, the first row is selected and the owning
 * control is notified. Each selection renders previews through either the layout editor or the
 * FastReport wrapper, chosen by a global switch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;
using ID_Office_360.src.LayoutEditor;

namespace ID_Office_360.src.Logging {
    public class frmCardHistory : Form {
        private int cardID;
        private DatabaseWrapper systemDB;
        private DatabaseWrapper customerDB;
        private IDO360_DBConfig config;
        private ucCardTypesControl master;
        /// <summary>
        /// IDs returned by the history search; protocolEntries gets one entry per ID in the same
        /// order, so its count decides whether a first row exists to select.
        /// </summary>
        private List<BigInteger> IdList = new List<BigInteger>();
        private List<CustomerField> ProtocolColumns = new List<CustomerField>();
        private List<DataStructures.IDO360_User> users = new List<DataStructures.IDO360_User>();
        /// <summary>
        /// Action IDs in the order create, edit, delete; passed as the filter for the history
        /// search.
        /// </summary>
        private List<int> actions = new List<int>();
        private Dictionary<int, string> userActions = new Dictionary<int, string>();
        private List<DataStructures.ProtocolEntry> protocolEntries = new List<DataStructures.ProtocolEntry>();
        /// <summary>
        /// Customer columns followed by system fields, handed to FastReportWrapper.InitDatatable
        /// for every non-layout-editor preview.
        /// </summary>
        private List<object> columns = new List<object>();

        private IContainer components = null;
        private Panel pnProtocolContainer;
        private Panel pnPreviewContainer;
        private Panel panel4;
        private Panel panel2;
        private DataGridView dgvProtocolOverview;
        private Panel pnPreviewContent;
        private Panel panel9;
        private Label lbBackPreview;
        private Panel panel1;
        private Panel panel3;
        private Label lbFrontPreview;
        private PictureBox pbBack;
        private PictureBox pbFront;


        /// <summary>
        /// Only prepares texts and database wrappers; the caller must run InitBackground to fill
        /// the grid.
        /// </summary>
        public frmCardHistory(int cardID, ucCardTypesControl master) {
            InitializeComponent();

            Text = LocaleWrapper.GetMsg(localeComponent.Txt_History);
            lbFrontPreview.Text = LocaleWrapper.GetMsg(localeComponent.Front);
            lbBackPreview.Text = LocaleWrapper.GetMsg(localeComponent.Back);

            config = ConfigWrapper.GetConfigData(false);
            systemDB = new DatabaseWrapper(config.systemDBConfig);
            customerDB = new DatabaseWrapper(config.customerDBConfig);

            this.cardID = cardID;
            this.master = master;
        }

        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // Adds the WS_EX_COMPOSITED extended style, which double-buffers the window
                // together with its child controls and reduces flicker while panels and previews
                // repaint.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Shared Paint handler for pnPreviewContainer and panel2 that draws a light gray rounded
        /// border. Each corner is an arc with a box size of 10, and the right and bottom arcs are
        /// pulled in by 2 px so the 1 px pen stays inside the client area. For panel2 (480x525) the
        /// right arcs start at x = 468.
        /// </summary>
        private void pnPreviewContainer_Paint(object sender, PaintEventArgs e) {
            Control pnObj = sender as Control;

            int radius = 10;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // Draws the borders
            path.AddArc(0, 0, radius, radius, 180, 90);
            path.AddArc(pnObj.Width - radius - 2, 0, radius, radius, 270, 90);
            path.AddArc(pnObj.Width - radius - 2, pnObj.Height - radius - 2, radius, radius, 0, 90);
            path.AddArc(0, pnObj.Height - radius - 2, radius, radius, 90, 90);
            // GraphicsPath joins consecutive arcs but leaves the left edge open, so this line runs
            // from (0, Height - 10) up to (0, 5) to close it.
            path.AddLine(0, pnObj.Height - radius, 0, radius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
        }

        /// <summary>
        /// DoWork runs on a thread-pool thread and only fills fields. The grid is touched only in
        /// the completed handler, which runs on the UI thread when InitBackground is called from
        /// it.
        /// </summary>
        public void InitBackground() {
            BackgroundWorker initWorker = new BackgroundWorker();
            initWorker.DoWork += InitWorker_DoWork;
            initWorker.RunWorkerCompleted += InitWorker_RunWorkerCompleted;
            initWorker.RunWorkerAsync();
        }

        private void InitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // On a load error the grid stays empty and master is not notified.
            if (e.Error != null) {
                MessageBox.Show(e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            dgvProtocolOverview.SuspendLayout();

            // Empty spacer column; SetDgvEntry writes an empty first cell for it.
            DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
            col0.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col0.Name = "SpacerCol";
            col0.HeaderText = "";
            col0.Width = 20;
            dgvProtocolOverview.Columns.Add(col0);

            // Columns follow the order of ProtocolColumns (date, action, user, version), which
            // must match the cell order built in SetDgvEntry.
            foreach (CustomerField field in ProtocolColumns) {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                col.Name = field.name;
                col.HeaderText = string.IsNullOrEmpty(field.localeName) ? field.name : field.localeName;
                col.Tag = field;
                dgvProtocolOverview.Columns.Add(col);
            }

            foreach (DataStructures.ProtocolEntry entry in protocolEntries) {
                SetDgvEntry(entry);
            }
            // Attached only after the rows are added, so filling the grid does not render a
            // preview per row.
            dgvProtocolOverview.SelectionChanged += dgvProtocolOverview_SelectionChanged;

            if (IdList.Count > 0) {
                dgvProtocolOverview.Rows[0].Selected = true;
                // Selecting the row alone may not fire the handler here, so it is called directly
                // to show the first entry's preview.
                dgvProtocolOverview_SelectionChanged(this, new EventArgs());
            }
            
            dgvProtocolOverview.ResumeLayout(false);
            dgvProtocolOverview.PerformLayout();

            master.Notify_frm(this);
        }

        private void InitWorker_DoWork(object sender, DoWorkEventArgs e) {
            // The connection stays open for the previews and is closed in
            // frmCardHistory_FormClosing.
            systemDB.Connect();

            users = systemDB.GetUsers();
            userActions = systemDB.GetUserActions();
           
            int actionID = systemDB.GetUserActionID(DataStructures.UserAction.CREATE_CARDTYPE);
            actions.Add(actionID);

            actionID = systemDB.GetUserActionID(DataStructures.UserAction.EDIT_CARDTYPE);
            actions.Add(actionID);

            actionID = systemDB.GetUserActionID(DataStructures.UserAction.DELETE_CARDTYPE);
            actions.Add(actionID);

            // Each of the four loops copies the first field whose name matches, in fixed order; a
            // name not found is skipped.
            List<CustomerField> firstColumns = new List<CustomerField>();
            firstColumns = systemDB.GetCustomerColumns(DB_Tables.IDO360_Protocol.ToString(), true);
            foreach (CustomerField field in firstColumns) {
                if (field.name.Equals(Col_Protocol.protocolDate.ToString())) {
                    ProtocolColumns.Add(field);
                    break;
                }
            }
            foreach (CustomerField field in firstColumns) {
                if (field.name.Equals(Col_Protocol.userAction.ToString())) {
                    ProtocolColumns.Add(field);
                    break;
                }
            }
            foreach (CustomerField field in firstColumns) {
                if (field.name.Equals(Col_Protocol.userId.ToString())) {
                    ProtocolColumns.Add(field);
                    break;
                }
            }
            foreach (CustomerField field in firstColumns) {
                if (field.name.Equals(Col_ProtocolCardtype.cardtypeVer.ToString())) {
                    ProtocolColumns.Add(field);
                    break;
                }
            }

            IdList = systemDB.SearchCardtypeHistory(cardID, actions);
            // Cleared so a repeated run does not duplicate rows.
            protocolEntries.Clear();
            foreach (BigInteger entryID in IdList) {
                protocolEntries.Add(systemDB.GetProtocolEntry(entryID));
            }

            // Rebuilt with customer columns first, then system fields.
            columns = new List<object>();
            List<SystemField> confSys = customerDB.GetSystemFields();
            List<CustomerField> confCustomer = customerDB.GetCustomerColumns(config.customerTable, false);
            systemDB.GetPrioColumns();

            foreach (CustomerField conf in confCustomer) {
                columns.Add(conf);
            }
            foreach (SystemField conf in confSys) {
                columns.Add(conf);
            }
        }

        private void frmCardHistory_Load(object sender, EventArgs e) {
            Icon = frmMainApp.softwareBrand.GetIcon();
        }

        private void InitOverviewDGV() {

        }

        /// <summary>
        /// Builds one row: empty spacer, date, action text, user name, card type version. The entry
        /// itself is stored in the row Tag.
        /// </summary>
        private void SetDgvEntry(DataStructures.ProtocolEntry entry) {
            List<object> entryCol = new List<object>();
            entryCol.Add("");
            entryCol.Add(entry.date.ToString());
            string action;
            // TryGetValue leaves action null for an unknown ID, so the cell falls back to
            // entry.userAction.ToString().
            userActions.TryGetValue((int)entry.userAction, out action);
            entryCol.Add(action ?? entry.userAction.ToString());
            string user = "";
            // Linear search by user ID; the cell stays empty if no user matches.
            foreach (DataStructures.IDO360_User u in users) {
                if (u.userId == entry.userId) {
                    user = u.userName;
                    break;
                }
            }
            entryCol.Add(user);

            string cardtype;
            cardtype = entry.cardtypeVer.ToString();
            entryCol.Add(cardtype);

            dgvProtocolOverview.Rows.Add(entryCol.ToArray());

            dgvProtocolOverview.Rows[dgvProtocolOverview.Rows.Count - 1].Tag = entry;
        }

        /// <summary>
        /// Closes the system connection that InitWorker_DoWork opened.
        /// </summary>
        private void frmCardHistory_FormClosing(object sender, FormClosingEventArgs e) {
            systemDB.Disconnect();
        }

        /// <summary>
        /// Loads the card type at the selected entry's version and renders both sides. Any
        /// exception, including an empty selection at SelectedRows[0], clears both picture boxes
        /// instead of propagating.
        /// </summary>
        private void dgvProtocolOverview_SelectionChanged(object sender, EventArgs e) {
            try {
                DataStructures.ProtocolEntry entry = (DataStructures.ProtocolEntry)dgvProtocolOverview.SelectedRows[0].Tag;

                DataStructures.IDO360_CardType card = systemDB.GetCardtype(entry.cardtype, true, entry.cardtypeVer, false);

                // Blank defaults remain when the layout editor is used and a side has no layout;
                // the FastReport path renders even an empty layout string.
                Image frontImg = Properties.Resources.blank_white;
                Image backImg = Properties.Resources.blank_white;
                if (!string.IsNullOrEmpty(card.layoutFront)) {
                    if (frmMainApp.useLayoutEditor) {
                        frontImg = LayoutEditorWrapper.GetPreviewImage(card.layoutFront, new List<VarFieldDesc>());
                    } else {
                        // InitDatatable must run before GetPreview, which returns the preview of
                        // the last initialized layout, so the front image is taken before the back
                        // is initialized.
                        FastReportWrapper.InitDatatable(columns, card.layoutFront, null);
                        frontImg = FastReportWrapper.GetPreview();
                    }
                } else {
                    if (!frmMainApp.useLayoutEditor) {
                        FastReportWrapper.InitDatatable(columns, "", null);
                        frontImg = FastReportWrapper.GetPreview();
                    }
                }

                if (!string.IsNullOrEmpty(card.layoutBack)) {
                    if (frmMainApp.useLayoutEditor) {
                        backImg = LayoutEditorWrapper.GetPreviewImage(card.layoutBack, new List<VarFieldDesc>());
                    } else {
                        FastReportWrapper.InitDatatable(columns, card.layoutBack, null);
                        backImg = FastReportWrapper.GetPreview();
                    }
                } else {
                    if (!frmMainApp.useLayoutEditor) {
                        FastReportWrapper.InitDatatable(columns, "", null);
                        backImg = FastReportWrapper.GetPreview();
                    }
                }

                // Corner radius 25 for layout editor images and 10 for FastReport images, both
                // over a white background.
                if (frmMainApp.useLayoutEditor) {
                    frontImg = RoundedImageWrapper.RoundCorners(frontImg, 25, Color.White);
                    backImg = RoundedImageWrapper.RoundCorners(backImg, 25, Color.White);
                } else {
                    frontImg = RoundedImageWrapper.RoundCorners(frontImg, 10, Color.White);
                    backImg = RoundedImageWrapper.RoundCorners(backImg, 10, Color.White);
                }

                pbFront.Image = frontImg;
                pbBack.Image = backImg;
            } catch (Exception) {
                pbFront.Image = null;
                pbBack.Image = null;
            }
        }

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid panel (480 px) docks left, a 10 px gap panel follows, and the
        /// preview area fills the rest. Inside it the front label, front picture, spacer, back
        /// label and back picture stack from the top; the label texts are replaced by localized
        /// texts in the constructor.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCardHistory));
            this.pnProtocolContainer = new Panel();
            this.pnPreviewContainer = new Panel();
            this.pnPreviewContent = new Panel();
            this.panel9 = new Panel();
            this.pbBack = new PictureBox();
            this.lbBackPreview = new Label();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.pbFront = new PictureBox();
            this.lbFrontPreview = new Label();
            this.panel4 = new Panel();
            this.panel2 = new Panel();
            this.dgvProtocolOverview = new DataGridView();
            this.pnProtocolContainer.SuspendLayout();
            this.pnPreviewContainer.SuspendLayout();
            this.pnPreviewContent.SuspendLayout();
            this.panel9.SuspendLayout();
            ((ISupportInitialize)(this.pbBack)).BeginInit();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.pbFront)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dgvProtocolOverview)).BeginInit();
            this.SuspendLayout();
            // 
            // pnProtocolContainer
            // 
            this.pnProtocolContainer.BackColor = Color.White;
            this.pnProtocolContainer.Controls.Add(this.pnPreviewContainer);
            this.pnProtocolContainer.Controls.Add(this.panel4);
            this.pnProtocolContainer.Controls.Add(this.panel2);
            this.pnProtocolContainer.Dock = DockStyle.Fill;
            this.pnProtocolContainer.Location = new Point(0, 0);
            this.pnProtocolContainer.Name = "pnProtocolContainer";
            this.pnProtocolContainer.Padding = new Padding(20, 10, 20, 20);
            this.pnProtocolContainer.Size = new Size(920, 555);
            this.pnProtocolContainer.TabIndex = 8;
            // 
            // pnPreviewContainer
            // 
            this.pnPreviewContainer.Controls.Add(this.pnPreviewContent);
            this.pnPreviewContainer.Dock = DockStyle.Fill;
            this.pnPreviewContainer.Location = new Point(510, 10);
            this.pnPreviewContainer.Name = "pnPreviewContainer";
            this.pnPreviewContainer.Padding = new Padding(10);
            this.pnPreviewContainer.Size = new Size(390, 525);
            this.pnPreviewContainer.TabIndex = 9;
            this.pnPreviewContainer.Paint += new PaintEventHandler(this.pnPreviewContainer_Paint);
            // 
            // pnPreviewContent
            // 
            this.pnPreviewContent.Controls.Add(this.panel9);
            this.pnPreviewContent.Controls.Add(this.lbBackPreview);
            this.pnPreviewContent.Controls.Add(this.panel1);
            this.pnPreviewContent.Controls.Add(this.panel3);
            this.pnPreviewContent.Controls.Add(this.lbFrontPreview);
            this.pnPreviewContent.Dock = DockStyle.Fill;
            this.pnPreviewContent.Location = new Point(10, 10);
            this.pnPreviewContent.Name = "pnPreviewContent";
            this.pnPreviewContent.Size = new Size(370, 505);
            this.pnPreviewContent.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.BackColor = Color.White;
            this.panel9.Controls.Add(this.pbBack);
            this.panel9.Dock = DockStyle.Top;
            this.panel9.Location = new Point(0, 280);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new Padding(0, 5, 0, 0);
            this.panel9.Size = new Size(370, 225);
            this.panel9.TabIndex = 4;
            // 
            // pbBack
            // 
            this.pbBack.Dock = DockStyle.Fill;
            this.pbBack.Location = new Point(0, 5);
            this.pbBack.Name = "pbBack";
            this.pbBack.Size = new Size(370, 220);
            this.pbBack.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbBack.TabIndex = 0;
            this.pbBack.TabStop = false;
            // 
            // lbBackPreview
            // 
            this.lbBackPreview.AutoSize = true;
            this.lbBackPreview.Dock = DockStyle.Top;
            this.lbBackPreview.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbBackPreview.Location = new Point(0, 264);
            this.lbBackPreview.Name = "lbBackPreview";
            this.lbBackPreview.Size = new Size(76, 16);
            this.lbBackPreview.TabIndex = 3;
            this.lbBackPreview.Text = "  Rückseite";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 241);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(370, 23);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.pbFront);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 16);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(0, 5, 0, 0);
            this.panel3.Size = new Size(370, 225);
            this.panel3.TabIndex = 1;
            // 
            // pbFront
            // 
            this.pbFront.Dock = DockStyle.Fill;
            this.pbFront.Location = new Point(0, 5);
            this.pbFront.Name = "pbFront";
            this.pbFront.Size = new Size(370, 220);
            this.pbFront.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbFront.TabIndex = 0;
            this.pbFront.TabStop = false;
            // 
            // lbFrontPreview
            // 
            this.lbFrontPreview.AutoSize = true;
            this.lbFrontPreview.Dock = DockStyle.Top;
            this.lbFrontPreview.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbFrontPreview.Location = new Point(0, 0);
            this.lbFrontPreview.Name = "lbFrontPreview";
            this.lbFrontPreview.Size = new Size(87, 16);
            this.lbFrontPreview.TabIndex = 0;
            this.lbFrontPreview.Text = "  Vorderseite";
            // 
            // panel4
            // 
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Location = new Point(500, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(10, 525);
            this.panel4.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvProtocolOverview);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(20, 10);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(5);
            this.panel2.Size = new Size(480, 525);
            this.panel2.TabIndex = 6;
            this.panel2.Paint += new PaintEventHandler(this.pnPreviewContainer_Paint);
            // 
            // dgvProtocolOverview
            // 
            this.dgvProtocolOverview.AllowUserToAddRows = false;
            this.dgvProtocolOverview.AllowUserToDeleteRows = false;
            this.dgvProtocolOverview.AllowUserToOrderColumns = true;
            this.dgvProtocolOverview.BackgroundColor = Color.White;
            this.dgvProtocolOverview.BorderStyle = BorderStyle.None;
            this.dgvProtocolOverview.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvProtocolOverview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.White;
            headerStyle.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = Color.Black;
            headerStyle.SelectionBackColor = Color.White;
            headerStyle.SelectionForeColor = Color.Black;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvProtocolOverview.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvProtocolOverview.ColumnHeadersHeight = 30;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.LightSkyBlue;
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvProtocolOverview.DefaultCellStyle = cellStyle;
            this.dgvProtocolOverview.Dock = DockStyle.Fill;
            this.dgvProtocolOverview.EnableHeadersVisualStyles = false;
            this.dgvProtocolOverview.GridColor = Color.LightGray;
            this.dgvProtocolOverview.Location = new Point(5, 5);
            this.dgvProtocolOverview.Name = "dgvProtocolOverview";
            this.dgvProtocolOverview.ReadOnly = true;
            this.dgvProtocolOverview.RowHeadersVisible = false;
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.LightSkyBlue;
            this.dgvProtocolOverview.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgvProtocolOverview.RowTemplate.Height = 30;
            this.dgvProtocolOverview.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvProtocolOverview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProtocolOverview.Size = new Size(470, 515);
            this.dgvProtocolOverview.TabIndex = 4;
            // 
            // frmCardHistory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(920, 555);
            this.Controls.Add(this.pnProtocolContainer);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCardHistory";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmCardHistory";
            this.FormClosing += new FormClosingEventHandler(this.frmCardHistory_FormClosing);
            this.Load += new EventHandler(this.frmCardHistory_Load);
            this.pnProtocolContainer.ResumeLayout(false);
            this.pnPreviewContainer.ResumeLayout(false);
            this.pnPreviewContent.ResumeLayout(false);
            this.pnPreviewContent.PerformLayout();
            this.panel9.ResumeLayout(false);
            ((ISupportInitialize)(this.pbBack)).EndInit();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.pbFront)).EndInit();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvProtocolOverview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
