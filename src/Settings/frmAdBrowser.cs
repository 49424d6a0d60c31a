/*
 * Dialog that tests a connection to an Active Directory domain with given credentials and turns a
 * typed group distinguished name into a memberOf LDAP filter. The constructor shows the domain on
 * success or the error message on failure, and OK stores the filter and closes only when a group
 * was entered.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Windows.Forms;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// Builds the memberOf filter of the Active Directory login from a group of the domain.
    /// </summary>
    public partial class frmAdBrowser : Form
    {
        /// <summary>
        /// The LDAP filter of the chosen group, e.g. (memberOf=CN=Staff,OU=Groups,DC=example,DC=org).
        /// </summary>
        public string ADGroupString = "";

        public frmAdBrowser(string domain, string user, string password)
        {
            InitializeComponent();
            Text = "Active Directory - " + domain;
            Icon = frmMainApp.softwareBrand.GetIcon();
            tbGroup.SetHint("Group (distinguished name)");
            btnOk.Text = LocaleWrapper.GetMsg(localeComponent.Apply);
            try
            {
                // The context is opened only to test the credentials and is disposed at once; any
                // failure shows its message instead.
                using (new PrincipalContext(ContextType.Domain, domain, user, password))
                {
                    lbStatus.Text = domain;
                }
            }
            catch (Exception ex)
            {
                lbStatus.Text = ex.Message;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string group = tbGroup.GetText().Trim();
            if (string.IsNullOrEmpty(group))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return;
            }
            ADGroupString = "(memberOf=" + group + ")";
            // Closes the modal dialog; with an empty group it stays open and ADGroupString is
            // unchanged.
            DialogResult = DialogResult.OK;
        }
    }
}
