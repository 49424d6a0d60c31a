using System;
using System.Windows.Forms;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// Asks for the name of something new (a database or a table) and, for a table, the name of its
    /// primary key.
    /// </summary>
    public partial class frmAddNew : Form
    {
        public string text = "";
        public string primaryKeyName = "";

        public frmAddNew(string caption, bool askPrimaryKey)
        {
            InitializeComponent();
            Text = caption;
            Icon = frmMainApp.softwareBrand.GetIcon();
            tbName.SetHint(caption);
            tbPrimaryKey.SetHint(LocaleWrapper.GetMsg(localeComponent.CustomerPrimaryKey));
            tbPrimaryKey.Visible = askPrimaryKey;
            btnOk.Text = LocaleWrapper.GetMsg(localeComponent.Create);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            text = tbName.GetText().Trim();
            primaryKeyName = tbPrimaryKey.GetText().Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
