/*
 * Lets the user edit how customer table columns and built-in system fields are configured, using a
 * grid whose six columns are name, type, show, blocked, list and mapping, in that index order. Sub
 * starts a background load of the customer columns, the system fields and their stored
 * configurations. When that finishes, InitGDV builds one row per field and keeps the field object
 * in the row's Tag. Save copies each row back into its Tag, collects the rows into
 * UpdateColumnSTRUCT entries, and a second worker creates or renames columns and stores every
 * configuration. Deleting an existing column is different: it changes both databases at once,
 * without waiting for Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.Settings
{
    public partial class frmFieldConfig : Form
    {
        //VARS
        private readonly IDO360_DBConfig config;
        /// <summary>
        /// Set only in Sub and read when loading completes, to call Notify_Dialog.
        /// </summary>
        private frmMainApp main;
        /// <summary>
        /// Set to true by btnDelete_Click before its database calls, so it stays true even if the
        /// deletion then throws.
        /// </summary>
        public bool update = false;
        /// <summary>
        /// The base choices for every Type dropdown. The order matters: btnAddNew picks Items[3],
        /// which makes NVARCHAR(250) the default type for new columns.
        /// </summary>
        private List<string> availableTypes = new List<string>() { "INT", "VARCHAR(50)", "VARCHAR(250)", "NVARCHAR(250)" };

        private List<string> availableTypesINIT = new List<string>() { "INT", "VARCHAR(50)", "VARCHAR(250)", "NVARCHAR(250)" };
        /// <summary>
        /// These three lists are filled by InitWorker_DoWork on the worker thread and read by
        /// InitGDV only after the worker has completed.
        /// </summary>
        private List<CustomerField> customerFields = new List<CustomerField>();
        private List<SystemField> systemFields = new List<SystemField>();
        private List<ColumnConfiguration> prioFields = new List<ColumnConfiguration>();

        /// <summary>
        /// Item list for the Mapping dropdown on system rows. Index 0 is an empty entry meaning no
        /// mapping, followed by each customer column name in load order.
        /// </summary>
        private List<string> mappingColumns = new List<string>();

        //C'TOR
        public frmFieldConfig()
        {
            // The grid columns exist only after InitializeComponent, so the header texts can be
            // localized only after it runs.
            InitializeComponent();

            config = ConfigWrapper.GetConfigData();
            // Headers are addressed by index in the order the designer adds the columns. The
            // Mapping column at index 5 keeps its designer text, and index 3 gets a fixed English
            // label.
            dgvFields.Columns[0].HeaderText = LocaleWrapper.GetMsg(localeComponent.Name);
            dgvFields.Columns[1].HeaderText = LocaleWrapper.GetMsg(localeComponent.Type);
            dgvFields.Columns[2].HeaderText = LocaleWrapper.GetMsg(localeComponent.Show);
            dgvFields.Columns[3].HeaderText = "Read-Only";
            dgvFields.Columns[4].HeaderText = LocaleWrapper.GetMsg(localeComponent.Display_List);

            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);

            lbCaption.Text = LocaleWrapper.GetMsg(localeComponent.PrioFieldsCaption);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Adds one extended window style bit to the parameters built by the base class; it
                // takes effect when the window handle is created.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Appends an editable row for a column that does not exist yet. Show is checked, Blocked
        /// and List are unchecked, the type list is filled and Mapping is locked. The name cell is
        /// then put into edit mode.
        /// </summary>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            dgvFields.Rows.Add();
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[2].Value = true;
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[3].Value = false;
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[4].Value = false;
            ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1]).Items.AddRange(availableTypes.ToArray());
            // Items[3] is NVARCHAR(250), given the order of availableTypes.
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1].Value = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1]).Items[3];
            dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[5].ReadOnly = true;
            var newCol = new CustomerField();
            // This marker name is how btnSave_Click and btnDelete_Click tell an unsaved row from
            // an existing column.
            newCol.name = "||NEW||";
            newCol.configuration.isVisible = true;
            dgvFields.Rows[dgvFields.Rows.Count - 1].Tag = newCol;
            dgvFields.CurrentCell = dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[0];
            // Passing false opens the editor without selecting all of the cell text.
            dgvFields.BeginEdit(false);
        }

        /// <summary>
        /// Draws a light gray rounded border inside the panel. It adds four 90-degree arcs 10
        /// pixels across, one per corner, then a line that closes the left edge.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;

            int curve = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            var rectPath = new GraphicsPath();

            rectPath.AddArc(0, 0, curve, curve, 180, 90);
            // The extra 2 pixels keep the right and bottom arcs inside the drawable area. For a
            // 694 by 471 panel, the right arcs start at x 682 and the bottom arcs at y 459.
            rectPath.AddArc(c.Width - curve - 2, 0, curve, curve, 270, 90);
            rectPath.AddArc(c.Width - curve - 2, c.Height - curve - 2, curve, curve, 0, 90);
            rectPath.AddArc(0, c.Height - curve - 2, curve, curve, 90, 90);
            rectPath.AddLine(0, c.Height - curve, 0, curve / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), rectPath);
        }

        private void frmFieldConfig_Load(object sender, EventArgs e)
        {
            // Replaces the designer icon with the brand icon when the form loads.
            Icon = frmMainApp.softwareBrand.GetIcon();
        }

        #region HANDLING

        /// <summary>
        /// Entry point for loading data. The database reads run on a worker thread. Filling the
        /// grid and notifying main happen in the completion handler, which runs on the UI thread
        /// when Sub is called from it.
        /// </summary>
        public void Sub(frmMainApp main)
        {
            this.main = main;
            var initWorker = new BackgroundWorker();
            initWorker.DoWork += InitWorker_DoWork;
            initWorker.RunWorkerCompleted += InitWorker_RunWorkerCompleted;
            initWorker.RunWorkerAsync();
        }

        private void InitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a load error the message is shown and saving is disabled. The grid is still built
            // from whatever the lists hold, and main is still notified.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                btnSave.Enabled = false;
            }
            InitGDV();
            main.Notify_Dialog(this);
        }

        /// <summary>
        /// Any exception thrown here reaches InitWorker_RunWorkerCompleted as e.Error.
        /// </summary>
        private void InitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Central and System Database
            var cDBwrapper = new DatabaseWrapper(config.customerDBConfig);
            customerFields = cDBwrapper.GetCustomerColumns(config.customerTable, false);
            // The list is rebuilt on each load so that the empty no-mapping entry is always at
            // index 0.
            mappingColumns = new List<string>();
            mappingColumns.Add("");
            foreach (var ctmField in customerFields) { mappingColumns.Add(ctmField.name); }
            var dbWrapper = new DatabaseWrapper(config.systemDBConfig);
            systemFields = dbWrapper.GetSystemFields();

            prioFields = dbWrapper.GetColumnConfigurations();
            // Both field lists are passed by ref, so this call may update or replace them using
            // the stored configurations.
            DatabaseWrapper.MatchColumnConfigs(prioFields, ref customerFields, ref systemFields);
        }

        /// <summary>
        /// Rebuilds every row, with customer columns first and system fields after them. Each row
        /// gets its own type list: the base types plus the field's current type if that type is
        /// missing, so the current value can always be selected.
        /// </summary>
        private void InitGDV()
        {
            // When the customer table is read-only, no new columns can be added.
            if (frmMainApp.GetSysConfig().customerTableReadOnly)
            {
                btnAddNew.Visible = false;
            }

            dgvFields.SuspendLayout();
            //CLEAR & BUILD NEW
            dgvFields.Rows.Clear();

            //VISIBLE and TYPE record columns
            foreach (var coll in customerFields)
            {
                var usewthis = new List<string>();
                foreach (var str in availableTypes)
                {
                    usewthis.Add(str);
                }

                var insertTyp = "";
                if (string.IsNullOrEmpty(coll.unknownType))
                {
                    // Builds the displayed type from the type name and maxLen. An empty maxLen
                    // adds nothing and "-1" adds "(MAX)". For example, if the type renders as
                    // NVARCHAR, maxLen 250 gives NVARCHAR(250), which is already a base entry,
                    // while maxLen -1 gives NVARCHAR(MAX), which is appended as a fifth item.
                    insertTyp = coll.type.ToString() + (string.IsNullOrEmpty(coll.maxLen) ? "" : (coll.maxLen.Equals("-1") ? "(MAX)" : "(" + coll.maxLen + ")"));
                }
                else
                {
                    // A type the code does not recognize is shown under its raw name, with the
                    // same length suffix.
                    insertTyp = coll.unknownType + (string.IsNullOrEmpty(coll.maxLen) ? "" : (coll.maxLen.Equals("-1") ? "(MAX)" : "(" + coll.maxLen + ")"));
                }

                if (!usewthis.Contains(insertTyp))
                    usewthis.Add(insertTyp);

                var index = usewthis.IndexOf(insertTyp);

                // The List box is checked when the field either takes its dropdown from database
                // values or has predefined values.
                var asPreList = coll.configuration.useDbValuesAsDropdown || coll.configuration.dropDownValues.Count > 0;
                // Values are given in grid column order. Type and Mapping start empty and are
                // filled in below.
                dgvFields.Rows.Add(coll.name, "", coll.configuration.isVisible, coll.configuration.isBlocked, asPreList, "");
                dgvFields.Rows[dgvFields.Rows.Count - 1].Tag = coll;

                var types = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1]);
                types.Items.Clear();
                ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1]).Items.AddRange(usewthis.ToArray());
                types.FlatStyle = FlatStyle.Flat;
                types.Style.BackColor = Color.LightGray;
                // index comes from usewthis, which has the same order as the items, so it selects
                // the field's current type.
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1].Value = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1]).Items[index];

                // Existing columns can never change type here. Only rows added by btnAddNew keep
                // an editable type cell.
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1].ReadOnly = true;

                //special handling for customer ID field. No block or dropdown
                if (coll.name.Equals(frmMainApp.GetSysConfig().customerPrimaryKey))
                {
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[3].ReadOnly = true;
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[4].ReadOnly = true;
                }

                ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[5]).FlatStyle = FlatStyle.Flat;
                // Mapping applies to system rows only.
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[5].ReadOnly = true;

                // When the table is read-only, column names cannot be edited, so Save never tries
                // a rename.
                if (frmMainApp.GetSysConfig().customerTableReadOnly)
                {
                    dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[0].ReadOnly = true;
                }
            }

            //VISIBLE for System Columns
            //VISIBLE and TYPE forboth | SYSTEM Columns
            foreach (var systemField in systemFields)
            {
                var usewthis = new List<string>();
                foreach (var str in availableTypes)
                {
                    usewthis.Add(str);
                }

                // System field types are shown without a length suffix.
                var insertTyp = systemField.type.ToString();
                if (!usewthis.Contains(insertTyp))
                    usewthis.Add(insertTyp);

                var index = usewthis.IndexOf(insertTyp);

                // Falls back to the empty entry when no mapping is stored, or when the stored
                // column name is no longer among the loaded customer columns.
                var ctmIndex = 0;
                if (!string.IsNullOrEmpty(systemField.configuration.mapToColumn))
                {
                    ctmIndex = mappingColumns.IndexOf(systemField.configuration.mapToColumn);
                    if (ctmIndex < 0)
                        ctmIndex = 0;
                }

                // The " (System)" suffix is for display only. Save reads system rows through their
                // Tag, and the suffix keeps the name cell from being empty.
                dgvFields.Rows.Add(systemField.localeName + " (System)", "", systemField.configuration.isVisible, systemField.configuration.isBlocked, false, "");
                dgvFields.Rows[dgvFields.Rows.Count - 1].Tag = systemField;

                var types = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1]);
                types.Items.Clear();
                types.Items.AddRange(usewthis.ToArray());
                types.FlatStyle = FlatStyle.Flat;
                types.Style.BackColor = Color.LightGray;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1].Value = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1]).Items[index];

                var ctm = (DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[5];
                ctm.Items.Clear();
                ctm.Items.AddRange(mappingColumns.ToArray());
                ctm.FlatStyle = FlatStyle.Flat;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[5].Value = ((DataGridViewComboBoxCell)dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[5]).Items[ctmIndex];

                // Only Show and Mapping can be edited on system rows.
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[1].ReadOnly = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[0].ReadOnly = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[3].ReadOnly = true;
                dgvFields.Rows[dgvFields.Rows.Count - 1].Cells[4].ReadOnly = true;
            }
            dgvFields.ResumeLayout(false);
            dgvFields.PerformLayout();
        }

        /// <summary>
        /// Goes through every row before anything is written. An empty name, or an empty type on a
        /// new row, stops the whole save, but the configurations of rows already processed have
        /// been changed in memory by then.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var cols = new List<UpdateColumnSTRUCT>();
            foreach (DataGridViewRow r in dgvFields.Rows)
            {
                var name = r.Cells[0].Value?.ToString();
                var type = r.Cells[1].Value?.ToString();
                // These casts expect bool values. Every row this form creates sets all three
                // checkbox cells.
                var show = (bool)r.Cells[2].Value;
                var block = (bool)r.Cells[3].Value;
                var use = (bool)r.Cells[4].Value;
                // The value is null on rows added by btnAddNew, because their Mapping cell is
                // never set.
                var mapTo = (string)r.Cells[5].Value;

                if (String.IsNullOrEmpty(name))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    return;
                }

                if (r.Tag is CustomerField)
                {
                    var field = (CustomerField)r.Tag;

                    field.configuration.isVisible = show;
                    field.configuration.isBlocked = block;
                    // Unchecking List clears both dropdown sources. Checking it adds no values;
                    // those come from frmEditPreDef.
                    if (!use)
                    {
                        field.configuration.useDbValuesAsDropdown = false;
                        field.configuration.dropDownValues = new List<DropDownValue>();
                    }

                    var curr = new UpdateColumnSTRUCT();
                    curr.col = field;
                    curr.type = type;
                    curr.newName = name;

                    // A marker name means the column must be created, and that needs a type.
                    if (field.name.Equals("||NEW||"))
                    {
                        if (String.IsNullOrEmpty(type))
                        {
                            MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                            return;
                        }

                        curr.insert = true;
                    }
                    else
                    {
                        curr.insert = false;
                    }

                    cols.Add(curr);
                    continue;
                }

                var sysField = (SystemField)r.Tag;
                sysField.configuration.isVisible = show;
                // The stored configuration of a system field is named after its enum value, not
                // its display name.
                sysField.configuration.name = sysField.systemField.ToString();
                sysField.configuration.isBlocked = block;
                sysField.configuration.mapToColumn = mapTo;

                // Fields that record creation, printing and the two uid values are always saved as
                // blocked, whatever the checkbox says. The other listed fields keep the user's
                // choice.
                switch (sysField.systemField)
                {
                    case ESystemField.sys_createdByUser:
                    case ESystemField.sys_createdDate:
                    case ESystemField.sys_uid1:
                    case ESystemField.sys_uid2:
                    case ESystemField.sys_printedByUser:
                    case ESystemField.sys_printedDate:
                        sysField.configuration.isBlocked = true;
                        break;
                    case ESystemField.sys_cardId: break;
                    case ESystemField.sys_cardType: break;
                    case ESystemField.sys_picture: break;
                    case ESystemField.sys_emailAddr: break;
                    case ESystemField.sys_signature: break;
                }

                var currsys = new UpdateColumnSTRUCT();
                currsys.sysCol = sysField;
                currsys.isSystem = true;
                cols.Add(currsys);
            }

            var saveWorker = new BackgroundWorker();
            saveWorker.DoWork += Save_DoWork;
            saveWorker.RunWorkerCompleted += Save_RunWorkerCompleted;
            // cols is wrapped in a list and passed to the worker as its Argument.
            saveWorker.RunWorkerAsync(new List<object>() { cols });
        }

        /// <summary>
        /// A worker exception keeps the form open. Errors from single columns are listed, but the
        /// form still closes with OK.
        /// </summary>
        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            var errors = e.Result as List<string>;
            if (errors != null && errors.Count > 0)
                MessageBox.Show(string.Join(Environment.NewLine, errors));
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Connects to both databases and turns each entry into a stored configuration. System
        /// configurations are added as they are. New columns are created first. Existing columns
        /// are renamed if their name changed. All configurations are then saved in one call.
        /// Exceptions outside the per-column try blocks end the worker and reach
        /// Save_RunWorkerCompleted as e.Error.
        /// </summary>
        private void Save_DoWork(object sender, DoWorkEventArgs e)
        {
            var cDBwrapper = new DatabaseWrapper(config.customerDBConfig);
            cDBwrapper.Connect();
            var dbWrapper = new DatabaseWrapper(config.systemDBConfig);
            dbWrapper.Connect();

            var cols = (List<UpdateColumnSTRUCT>)((List<object>)e.Argument)[0];

            var upCols = new List<ColumnConfiguration>();
            var errors = new List<string>();

            foreach (var col in cols)
            {
                if (col.isSystem)
                {
                    upCols.Add(col.sysCol.configuration);
                    continue;
                }
                if (col.insert)
                {
                    try
                    {
                        // If creating the column fails, its configuration is left out of the save
                        // and the message is collected.
                        cDBwrapper.CreateNewColumn(col.newName, col.type, config.customerTable);
                        col.col.configuration.name = col.newName;
                        upCols.Add(col.col.configuration);
                    }
                    catch (Exception ex) { errors.Add(ex.Message); }
                    continue;
                }
                // Starts from the current column name, so the configuration keeps the old name if
                // a rename is skipped or throws.
                col.col.configuration.name = col.col.name;
                if (!frmMainApp.GetSysConfig().customerTableReadOnly)
                {
                    try
                    {
                        // For example, renaming Dept to Department first renames the column in the
                        // customer table, then updates the system data, and only then points the
                        // configuration at Department.
                        if (!col.newName.Equals(col.col.name))
                        {
                            cDBwrapper.UpdateCustomerColumnName(col.newName, col.col.name, config.customerTable);
                            dbWrapper.UpdateCustomerColumnSystemData(col.col.name, col.newName);
                            col.col.configuration.name = col.newName;
                        }
                    }
                    catch (Exception ex) { errors.Add(ex.Message); }
                }

                upCols.Add(col.col.configuration);
            }

            dbWrapper.SaveColumnConfigurations(upCols);
            cDBwrapper.Disconnect();
            dbWrapper.Disconnect();
            e.Result = errors;
        }

        /// <summary>
        /// PreDef is disabled on system rows. Delete is always disabled while the table is
        /// read-only. Otherwise both are enabled for customer columns except the primary key, and
        /// Delete is disabled for system rows. With no selection, PreDef is enabled and Delete
        /// keeps its state.
        /// </summary>
        private void dgvFields_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvFields.SelectedRows.Count > 0 && dgvFields.SelectedRows[0].Tag is SystemField)
            {
                btnPreDef.Enabled = false;
                // Update forces the form to repaint, so the new button states show at once.
                Update();
            }
            else
            {
                btnPreDef.Enabled = true;
                Update();
            }

            if (frmMainApp.GetSysConfig().customerTableReadOnly)
            {
                btnDelete.Enabled = false;
                Update();
                return;
            }

            if (dgvFields.SelectedRows.Count > 0)
            {
                if (dgvFields.SelectedRows[0].Tag is CustomerField)
                {
                    if ((dgvFields.SelectedRows[0].Tag as CustomerField).name.Equals(frmMainApp.GetSysConfig().customerPrimaryKey))
                    {
                        btnDelete.Enabled = false;
                        btnPreDef.Enabled = false;
                        Update();
                    }
                    else
                    {
                        btnDelete.Enabled = true;
                        btnPreDef.Enabled = true;
                        Update();
                    }
                }
                else
                {
                    btnDelete.Enabled = false;
                    Update();
                }
            }
        }

        #endregion HANDLING

        #region UI

        private void btnPreDef_Click(object sender, EventArgs e)
        {
            if (dgvFields.SelectedRows.Count > 0)
            {
                // The cast relies on SelectionChanged disabling this button while a system row is
                // selected.
                var field = (CustomerField)dgvFields.SelectedRows[0].Tag;
                var edit = new frmEditPreDef(field);
                edit.ShowDialog();
                // Recomputes the List checkbox from the configuration the dialog may have edited,
                // using the same rule as InitGDV.
                var asPreList = field.configuration.useDbValuesAsDropdown || field.configuration.dropDownValues.Count > 0;
                react = !asPreList;

                dgvFields.SelectedRows[0].Cells[4].Value = asPreList;
            }
        }

        private bool react = true;

        /// <summary>
        /// A row added with btnAddNew is only removed from the grid. An existing column is deleted
        /// right away, after confirmation, from the customer table and then from the system data.
        /// The row is removed only if both calls succeed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvFields.Rows.Count > 0 && dgvFields.SelectedRows.Count > 0)
            {
                var colls = (CustomerField)dgvFields.SelectedRows[0].Tag;

                if (colls.name.Equals("||NEW||"))
                {
                    var selected = dgvFields.SelectedRows[0].Index;
                    dgvFields.Rows.RemoveAt(selected);
                }
                else
                {
                    if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Btn_Delete) + "?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            update = true;
                            var cDBwrapper = new DatabaseWrapper(config.customerDBConfig);
                            cDBwrapper.DeleteColumn(colls.name, config.customerTable);

                            var dbWrapper = new DatabaseWrapper(config.systemDBConfig);
                            dbWrapper.DeleteCustomerColFromSys(colls.name);

                            var selected = dgvFields.SelectedRows[0].Index;
                            dgvFields.Rows.RemoveAt(selected);
                        }
                        catch (Exception ex) { MessageBox.Show(ex.Message); }
                    }
                }

            }
        }

        private void dgvFields_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits a checkbox toggle to the cell value as soon as it is clicked, instead of
            // when the cell loses focus, so Save reads the current state.
            dgvFields.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer components container, if there is one, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion UI

       
    }
}
