using ID_Office_360.Properties;
using ID_Office_360.src.Colors;
using ID_Office_360.src.CustomElements;

namespace ID_Office_360.src.CustomerData
{
    /// <summary>
    /// Designer-Code für ucCustomerData.
    /// </summary>
    partial class ucCustomerData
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
            System.Windows.Forms.DataGridViewCellStyle cellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnOutline = new System.Windows.Forms.Panel();
            this.dgvCustomerData = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnPages = new System.Windows.Forms.Panel();
            this.lbSelectedText = new System.Windows.Forms.Label();
            this.lbSelectedCount = new System.Windows.Forms.Label();
            this.ucPageInfo = new ID_Office_360.src.CustomElements.ucPageInfo();
            this.contextCustomerData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printData = new System.Windows.Forms.ToolStripMenuItem();
            this.editData = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.changeCardtype = new System.Windows.Forms.ToolStripMenuItem();
            this.protocolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteData = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnOutline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerData)).BeginInit();
            this.pnPages.SuspendLayout();
            this.contextCustomerData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnOutline
            // 
            this.pnOutline.BackColor = System.Drawing.Color.White;
            this.pnOutline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnOutline.Controls.Add(this.dgvCustomerData);
            this.pnOutline.Controls.Add(this.panel2);
            this.pnOutline.Controls.Add(this.pnPages);
            this.pnOutline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOutline.Location = new System.Drawing.Point(0, 0);
            this.pnOutline.Name = "pnOutline";
            this.pnOutline.Padding = new System.Windows.Forms.Padding(10);
            this.pnOutline.Size = new System.Drawing.Size(1187, 579);
            this.pnOutline.TabIndex = 3;
            this.pnOutline.Paint += new System.Windows.Forms.PaintEventHandler(this.pnOutline_Paint);
            // 
            // dgvCustomerData
            // 
            this.dgvCustomerData.AllowUserToAddRows = false;
            this.dgvCustomerData.AllowUserToDeleteRows = false;
            this.dgvCustomerData.AllowUserToOrderColumns = true;
            this.dgvCustomerData.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustomerData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCustomerData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvCustomerData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvCustomerData.ColumnHeadersHeight = 40;
            cellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle2.BackColor = System.Drawing.Color.White;
            cellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            cellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            cellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCustomerData.DefaultCellStyle = cellStyle2;
            this.dgvCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCustomerData.EnableHeadersVisualStyles = false;
            this.dgvCustomerData.GridColor = System.Drawing.Color.LightGray;
            this.dgvCustomerData.Location = new System.Drawing.Point(10, 10);
            this.dgvCustomerData.Name = "dgvCustomerData";
            this.dgvCustomerData.ReadOnly = true;
            this.dgvCustomerData.RowHeadersVisible = false;
            this.dgvCustomerData.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvCustomerData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerData.Size = new System.Drawing.Size(1167, 519);
            this.dgvCustomerData.TabIndex = 2;
            this.dgvCustomerData.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCustomerData_CellMouseClick);
            this.dgvCustomerData.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCustomerData_CellMouseDoubleClick);
            this.dgvCustomerData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCustomerData_CellMouseDown);
            this.dgvCustomerData.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvCustomerData_CellPainting);
            this.dgvCustomerData.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCustomerData_ColumnHeaderMouseClick);
            this.dgvCustomerData.SelectionChanged += new System.EventHandler(this.dgvCustomerData_SelectionChanged);
            this.dgvCustomerData.Sorted += new System.EventHandler(this.dgvCustomerData_Sorted);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(10, 529);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1167, 1);
            this.panel2.TabIndex = 3;
            // 
            // pnPages
            // 
            this.pnPages.BackColor = System.Drawing.Color.White;
            this.pnPages.Controls.Add(this.lbSelectedText);
            this.pnPages.Controls.Add(this.lbSelectedCount);
            this.pnPages.Controls.Add(this.ucPageInfo);
            this.pnPages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnPages.Location = new System.Drawing.Point(10, 530);
            this.pnPages.Name = "pnPages";
            this.pnPages.Size = new System.Drawing.Size(1167, 39);
            this.pnPages.TabIndex = 1;
            // 
            // lbSelectedText
            // 
            this.lbSelectedText.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbSelectedText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSelectedText.Location = new System.Drawing.Point(1015, 0);
            this.lbSelectedText.Name = "lbSelectedText";
            this.lbSelectedText.Size = new System.Drawing.Size(88, 39);
            this.lbSelectedText.TabIndex = 1;
            this.lbSelectedText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSelectedCount
            // 
            this.lbSelectedCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbSelectedCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSelectedCount.Location = new System.Drawing.Point(1103, 0);
            this.lbSelectedCount.Name = "lbSelectedCount";
            this.lbSelectedCount.Size = new System.Drawing.Size(64, 39);
            this.lbSelectedCount.TabIndex = 2;
            this.lbSelectedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucPageInfo
            // 
            this.ucPageInfo.BackColor = System.Drawing.Color.White;
            this.ucPageInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPageInfo.Location = new System.Drawing.Point(0, 0);
            this.ucPageInfo.Name = "ucPageInfo";
            this.ucPageInfo.Size = new System.Drawing.Size(1167, 39);
            this.ucPageInfo.TabIndex = 0;
            // 
            // contextCustomerData
            // 
            this.contextCustomerData.BackColor = System.Drawing.Color.White;
            this.contextCustomerData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextCustomerData.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextCustomerData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printData,
            this.editData,
            this.selectAllMenu,
            this.changeCardtype,
            this.protocolMenu,
            this.deleteData});
            this.contextCustomerData.Name = "contextMenuStrip1";
            this.contextCustomerData.ShowImageMargin = false;
            this.contextCustomerData.Size = new System.Drawing.Size(176, 136);
            // 
            // printData
            // 
            this.printData.Name = "printData";
            this.printData.Size = new System.Drawing.Size(175, 22);
            this.printData.Text = "Drucken";
            this.printData.Click += new System.EventHandler(this.printData_Click);
            // 
            // editData
            // 
            this.editData.Name = "editData";
            this.editData.Size = new System.Drawing.Size(175, 22);
            this.editData.Text = "Anzeigen/Bearbeiten";
            this.editData.Click += new System.EventHandler(this.editData_Click);
            // 
            // selectAllMenu
            // 
            this.selectAllMenu.Name = "selectAllMenu";
            this.selectAllMenu.Size = new System.Drawing.Size(175, 22);
            this.selectAllMenu.Text = "Alle auswählen";
            this.selectAllMenu.Click += new System.EventHandler(this.selectAllMenu_Click);
            // 
            // changeCardtype
            // 
            this.changeCardtype.Name = "changeCardtype";
            this.changeCardtype.Size = new System.Drawing.Size(175, 22);
            this.changeCardtype.Text = "Ausweistyp ändern";
            // 
            // protocolMenu
            // 
            this.protocolMenu.Name = "protocolMenu";
            this.protocolMenu.Size = new System.Drawing.Size(175, 22);
            this.protocolMenu.Text = "Protokoll";
            this.protocolMenu.Click += new System.EventHandler(this.protocolMenu_Click);
            // 
            // deleteData
            // 
            this.deleteData.Name = "deleteData";
            this.deleteData.Size = new System.Drawing.Size(175, 22);
            this.deleteData.Text = "Löschen";
            this.deleteData.Click += new System.EventHandler(this.deleteData_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pnOutline);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.panel1.Size = new System.Drawing.Size(1192, 584);
            this.panel1.TabIndex = 4;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint_1);
            // 
            // ucCustomerData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "ucCustomerData";
            this.Size = new System.Drawing.Size(1192, 584);
            this.pnOutline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerData)).EndInit();
            this.pnPages.ResumeLayout(false);
            this.contextCustomerData.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel pnOutline;
        private System.Windows.Forms.Panel pnPages;
        private ucPageInfo ucPageInfo;
        private System.Windows.Forms.DataGridView dgvCustomerData;
        private System.Windows.Forms.ContextMenuStrip contextCustomerData;
        private System.Windows.Forms.ToolStripMenuItem editData;
        private System.Windows.Forms.ToolStripMenuItem deleteData;
        private System.Windows.Forms.ToolStripMenuItem protocolMenu;
        private System.Windows.Forms.ToolStripMenuItem printData;
        private System.Windows.Forms.ToolStripMenuItem changeCardtype;
        private System.Windows.Forms.Label lbSelectedCount;
        private System.Windows.Forms.Label lbSelectedText;
        private System.Windows.Forms.ToolStripMenuItem selectAllMenu;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
