/*
 * Edits the CodingField held in the control's Tag: InitElement reads its area name and value,
 * fills the side labels, loads the value into both a free-text box and a column combobox, and
 * shows one of them according to the field's useDbColumn flag. The Fix checkbox switches between
 * the two editors. GetValue and GetCodingField write the visible editor's text back into that same
 * tagged CodingField, with useDbColumn set to match. Tag must hold a CodingField before
 * InitElement runs.
 */
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Encoding;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ID_Office_360.src.CustomElements
{
    public partial class ucCodingInformation : UserControl
    {
        private string hint;
        public string value;
        private List<string> dBFieldNames;

        private ucTextbox textbox = new ucTextbox();
        private ucCombobox combobox = new ucCombobox();

        public CodingFile codingFile;
        public CodingInformation codingInfo;

        VarDataField vardata;

        public ucCodingInformation(List<string> dbFields, VarDataField varDataField, CodingFile file, CodingInformation info = null)
        {
            InitializeComponent();
            codingFile = file;
            codingInfo = info;
            vardata = varDataField;

            dBFieldNames = dbFields;
        }

        public void InitElement()
        {
            CodingField codingField = (CodingField)Tag;
            hint = codingField.areaName;
            value = codingField.value;

            // When a card-id field is set, the Fix box is hidden, but the editor is still chosen
            // from useDbColumn further down.
            if (codingInfo != null && codingInfo.cardIdField != null)
            {
                chbFix.Visible = false;
                ucLabelType.Visible = false;
                ucLabelMaxLen.SetHint("Max");
                ucLabelMaxLen.SetText(codingInfo.maxCardId);
            }
            else if(codingField.areaName.Equals("RDX_FILE_FIELD"))
            {
                chbFix.Visible = false;
                ucLabelType.Visible = false;
                ucLabelMaxLen.Visible = false;
            }
            else
            {
                // Only this branch reads vardata, so it must be non-null whenever neither case
                // above applies.
                ucLabelType.SetHint("Type");
                ucLabelType.SetText(vardata.inputType.ToString());
                ucLabelMaxLen.SetHint("Max");
                ucLabelMaxLen.SetText(vardata.maxValue);

            }

            textbox.SetText(value);
            // If the value is not one of the column names, the combobox falls back to its first
            // entry.
            combobox.InitCombobox(dBFieldNames, value);

            textbox.SetHint(hint);
            combobox.SetHint(hint);

            textbox.Dock = DockStyle.Fill;
            combobox.Dock = DockStyle.Fill;

            // Both editors fill the same panel, and only one is visible at a time.
            pnContainer.Controls.Add(textbox);
            pnContainer.Controls.Add(combobox);

            // The handler is also called directly because assigning Checked its current value
            // raises no CheckedChanged event, so the right editor would otherwise not be shown.
            chbFix.Checked = !codingField.useDbColumn;
            chbFix_CheckedChanged(this, new EventArgs());
        }

        private void chbFix_CheckedChanged(object sender, EventArgs e)
        {
            if (chbFix.Checked)
            {
                textbox.Visible = true;
                combobox.Visible = false;
            }
            else
            {
                textbox.Visible = false;
                combobox.Visible = true;
            }
            // The checkbox sits over the docked editor's corner, so it is raised again after each
            // switch to stay clickable.
            chbFix.BringToFront();
        }

        /// <summary>
        /// Which editor is visible decides whether the field stores literal text or a column name;
        /// if neither is visible, the field is left unchanged.
        /// </summary>
        public void GetValue()
        {
            string value = "";

            CodingField codingField = (CodingField)Tag;

            if (textbox.Visible)
            {
                value = textbox.GetText();
                codingField.useDbColumn = false;
                codingField.value = value;
                return;
            }
            else if (combobox.Visible)
            {
                value = combobox.GetText();
                codingField.useDbColumn = true;
                codingField.value = value;
                return;
            }
        }

        public CodingField GetCodingField()
        {
            // The returned object is the tagged instance itself, updated in place.
            GetValue();
            return ((CodingField)Tag);
        }
    }
}
