/*
 * Takes a new password twice for one user and, when both entries match and are not empty, stores
 * it on the user object, writes that user to the system database and tells the main app of the
 * change.
 */
using System;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// Changes the password of a user: the new password twice.
    /// </summary>
    public partial class frmUserDetail : Form
    {
        private readonly IDO360_User user;

        public frmUserDetail(IDO360_User user)
        {
            InitializeComponent();
            this.user = user;
            Text = LocaleWrapper.GetMsg(localeComponent.changePW) + " - " + user.userName;
            Icon = frmMainApp.softwareBrand.GetIcon();
            tbPassword.SetHint(LocaleWrapper.GetMsg(localeComponent.Msg_EnterNewPassword));
            tbRepeat.SetHint(LocaleWrapper.GetMsg(localeComponent.Msg_RepeatNewPassword));
            tbPassword.SetPwActive();
            tbRepeat.SetPwActive();
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            btnCancel.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);
        }

        /// <summary>
        /// Saves the new password; refused when it is empty or the two entries differ.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string password = tbPassword.GetText();
            // The comparison is exact and case-sensitive: "abc" against "ABC" is refused, while a
            // password made of spaces passes.
            if (string.IsNullOrEmpty(password) || !password.Equals(tbRepeat.GetText()))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_PasswordNoOK));
                return;
            }
            // The password goes onto the user object passed in before UpdateUser writes it, so the
            // caller's object holds it afterwards.
            user.pw = password;
            new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig).UpdateUser(user);
            // Runs only after the database write returns, so the main app is told only of a stored
            // change.
            frmMainApp.SettingsChanged(UserAction.USER_UPDATE);
            DialogResult = DialogResult.OK;
        }
    }
}
