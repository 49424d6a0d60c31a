/*
 * Lists every system field in a grid with a combo box of the customer table's columns, so each
 * field maps to one column or to none. Sub loads columns, system fields and their saved column
 * configurations on a BackgroundWorker, fills the grid on completion and then hands the form to
 * master.Notify to be shown. Saving writes one configuration per system field to the system
 * database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// Matches the columns of a customer table to the required system fields: a system field mapped
    /// to a column takes its value from there.
    /// </summary>
    public partial class frmReqFields : Form
    {
        private readonly DBConfiguration customerDB;
        private readonly DBConfiguration systemDB;
        private readonly string customerTable;
        private frmDatabaseSettings master;
        /// <summary>
        /// Start empty and are replaced by the background load; MatchColumnConfigs may replace them
        /// again through ref.
        /// </summary>
        private List<CustomerField> customerFields = new List<CustomerField>();
        private List<SystemField> systemFields = new List<SystemField>();

        public frmReqFields(DBConfiguration customerDB, DBConfiguration systemDB, string customerTable)
        {
            InitializeComponent();
            this.customerDB = customerDB;
            this.systemDB = systemDB;
            this.customerTable = customerTable;
            Text = LocaleWrapper.GetMsg(localeComponent.Txt_Match) + " - " + customerTable;
            Icon = frmMainApp.softwareBrand.GetIcon();
            colSystemField.HeaderText = LocaleWrapper.GetMsg(localeComponent.SystemDB);
            colColumn.HeaderText = LocaleWrapper.GetMsg(localeComponent.Table);
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Match);
        }

        /// <summary>
        /// Loads the columns and fields in the background, then master shows this dialog.
        /// </summary>
        public void Sub(frmDatabaseSettings master)
        {
            this.master = master;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += Worker_DoWork;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread, so it only fills the two lists and touches no control.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            customerFields = new DatabaseWrapper(customerDB).GetCustomerColumns(customerTable);
            DatabaseWrapper system = new DatabaseWrapper(systemDB);
            systemFields = system.GetSystemFields();
            DatabaseWrapper.MatchColumnConfigs(system.GetColumnConfigurations(), ref customerFields, ref systemFields);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The empty first item stands for an unmapped field and is what unmapped rows hold.
            colColumn.Items.Add("");
            colColumn.Items.AddRange(customerFields.Select(f => (object)f.name).ToArray());
            foreach (SystemField field in systemFields)
            {
                // A saved mapping is kept only if that column still exists: a field mapped to
                // "Email" in a table without it starts unmapped, so every cell value is among the
                // combo items.
                string mapped = customerFields.Any(f => f.name == field.configuration.mapToColumn) ? field.configuration.mapToColumn : "";
                int row = dgvFields.Rows.Add(field.localeName, mapped);
                // The Tag carries the SystemField for saving; the grid forbids user-added rows, so
                // every row has one.
                dgvFields.Rows[row].Tag = field;
            }
            master.Notify(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<ColumnConfiguration> configurations = new List<ColumnConfiguration>();
            foreach (DataGridViewRow row in dgvFields.Rows)
            {
                SystemField field = (SystemField)row.Tag;
                // Unmapped rows are saved too, with an empty mapToColumn, so clearing a combo cell
                // removes the mapping.
                field.configuration.name = field.systemField.ToString();
                field.configuration.mapToColumn = row.Cells[1].Value as string ?? "";
                configurations.Add(field.configuration);
            }
            new DatabaseWrapper(systemDB).SaveColumnConfigurations(configurations);
            DialogResult = DialogResult.OK;
        }
    }
}
