/*
 * Edits the drop-down values of one customer column in a grid of shown text and stored value, plus
 * a flag to use the database's own values instead; grid and flag are filled from the column's
 * configuration on opening and written back only when Save is pressed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// The predefined drop-down values of a column: shown text and stored value, or the values found
    /// in the database. Saving writes them into the column's configuration.
    /// </summary>
    public partial class frmEditPreDef : Form
    {
        private readonly CustomerField field;

        public frmEditPreDef(CustomerField field)
        {
            InitializeComponent();
            this.field = field;
            Text = field.name;
            Icon = frmMainApp.softwareBrand.GetIcon();
            colDisplayed.HeaderText = LocaleWrapper.GetMsg(localeComponent.Show);
            colValue.HeaderText = LocaleWrapper.GetMsg(localeComponent.Database);
            chbUseDbValues.Text = LocaleWrapper.GetMsg(localeComponent.Database);
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            chbUseDbValues.Checked = field.configuration.useDbValuesAsDropdown;
            // Expects dropDownValues to be non-null; each entry becomes one grid row in its stored
            // order.
            foreach (DropDownValue value in field.configuration.dropDownValues)
                dgvValues.Rows.Add(value.displayedValue, value.databaseValue);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            field.configuration.useDbValuesAsDropdown = chbUseDbValues.Checked;
            // Drops the grid's empty new-row placeholder and rows without shown text; a missing
            // stored value falls back to the shown text, so the row ("Yes", empty) is saved as
            // shown "Yes", stored "Yes".
            field.configuration.dropDownValues = dgvValues.Rows.Cast<DataGridViewRow>()
                .Where(r => !r.IsNewRow && !string.IsNullOrEmpty(r.Cells[0].Value as string))
                .Select(r => new DropDownValue { displayedValue = (string)r.Cells[0].Value, databaseValue = (r.Cells[1].Value as string) ?? (string)r.Cells[0].Value })
                .ToList();
            // Setting DialogResult closes a dialog opened with ShowDialog and tells the caller the
            // values were saved.
            DialogResult = DialogResult.OK;
        }
    }
}
