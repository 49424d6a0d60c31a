/*
 * One mapping row: it pairs a database field name, kept in a hidden label and returned by
 * GetMappingFieldName, with the import column picked in a combobox labelled with that same name.
 */
using ID_Office_360.src.CustomElements;

using System.Collections.Generic;
using System.Windows.Forms;

namespace ID_Office_360.src.CustomerData
{
    public partial class ucMappingElement : UserControl
    {
        public ucMappingElement(string DbFieldName)
        {
            InitializeComponent();
            lbDbField.SetHint("");
            lbDbField.SetText(DbFieldName);
            cbImportField.SetHint(DbFieldName);
            lbDbField.Visible = false;
        }

        public void InitCombobox(List<string> importColumns)
        {
            // Selects the first column; with no columns nothing is selected, and GetMappingValue
            // returns "".
            cbImportField.InitCombobox(importColumns, 0);
            this.Update();
        }

        public string GetMappingValue()
        {
            return cbImportField.GetText();
        }

        public string GetMappingFieldName()
        {
            return lbDbField.GetText();
        }
    }
}
