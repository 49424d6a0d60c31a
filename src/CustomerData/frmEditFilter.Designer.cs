using ID_Office_360.src.Configuration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.CustomerData
{
    /// <summary>
    /// A Panel with double buffering for flicker free drawing on resizing.
    /// </summary>
    class BufferedPanel : Panel
    {
        public BufferedPanel()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }
    }

    public class frmEditFilter : Form
    {
        private DatabaseWrapper db;

		private System.ComponentModel.IContainer components;
		private DataGridView dgvFilters;
		private DataGridViewTextBoxColumn colFileField;
		private DataGridViewButtonColumn Column1;

		public frmEditFilter()
        {
			this.InitializeComponent();
			this.dgvFilters.Columns[1].HeaderText = "";
        }

		private void frmEditFilter_Load(object sender, EventArgs e)
        {
			this.Icon = frmMainApp.softwareBrand.GetIcon();
			this.db = new ID_Office_360.src.Database.DatabaseWrapper(ID_Office_360.src.Configuration.ConfigWrapper.GetConfigData(false).systemDBConfig);

			foreach(CSavedFilter sF in db.GetFilterList())
            {
				dgvFilters.Rows.Add(sF.name);
				dgvFilters.Rows[dgvFilters.Rows.Count - 1].Tag = sF;
				dgvFilters.Rows[dgvFilters.Rows.Count - 1].Cells[1].Value = LocaleWrapper.GetMsg(localeComponent.Btn_Delete);
			}
		}

		private void dgvFilters_CellContentClick(object sender,DataGridViewCellEventArgs e)
        {
            if (((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {
				int id = ((CSavedFilter)dgvFilters.Rows[e.RowIndex].Tag).filterID;
				db.DeleteSavedFilter(id);
				dgvFilters.Rows.RemoveAt(e.RowIndex);
            }
        }

		private void frmEditFilter_Shown(object sender,EventArgs e)
		{
			db.Connect();
		}

		private void frmEditFilter_FormClosing(object sender,FormClosingEventArgs e)
        {
			db.Disconnect();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ID_Office_360.src.CustomerData.frmEditFilter));
			this.dgvFilters = new System.Windows.Forms.DataGridView();
			this.colFileField = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgvFilters)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvFilters
			// 
			this.dgvFilters.AllowUserToAddRows = false;
			this.dgvFilters.AllowUserToDeleteRows = false;
			this.dgvFilters.AllowUserToResizeRows = false;
			this.dgvFilters.BackgroundColor = System.Drawing.Color.White;
			this.dgvFilters.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvFilters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
			this.dgvFilters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvFilters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvFilters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFilters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFileField,
            this.Column1});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvFilters.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvFilters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvFilters.EnableHeadersVisualStyles = false;
			this.dgvFilters.Location = new System.Drawing.Point(10, 10);
			this.dgvFilters.MultiSelect = false;
			this.dgvFilters.Name = "dgvFilters";
			this.dgvFilters.RowHeadersVisible = false;
			this.dgvFilters.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvFilters.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvFilters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvFilters.Size = new System.Drawing.Size(219, 366);
			this.dgvFilters.TabIndex = 2;
			this.dgvFilters.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFilters_CellContentClick);
			// 
			// colFileField
			// 
			this.colFileField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colFileField.HeaderText = "Name";
			this.colFileField.Name = "colFileField";
			this.colFileField.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colFileField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column1
			// 
			this.Column1.HeaderText = "Anzeigen";
			this.Column1.Name = "Column1";
			this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column1.Width = 60;
			// 
			// frmEditFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(239, 386);
			this.Controls.Add(this.dgvFilters);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditFilter";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditFilter_FormClosing);
			this.Load += new System.EventHandler(this.frmEditFilter_Load);
			this.Shown += new System.EventHandler(this.frmEditFilter_Shown);
			((System.ComponentModel.ISupportInitialize)(this.dgvFilters)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
