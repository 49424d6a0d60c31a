/*
 * Manages the application's user accounts in a list-and-detail view backed by the system database.
 * LoadConfiguration must run first: it localizes the controls, opens the database wrapper and
 * starts a background load of groups, users and, when Active Directory is on, directory account
 * names; on completion the grid is filled and the first row is shown. Picking a row shows that
 * user read-only, Edit unlocks the detail panel, and Save or Delete run their database work on a
 * BackgroundWorker and then rebuild the grid on the UI thread. The fields selectedUser, users,
 * groups and ADNames are shared by all of these handlers, and a null selectedUser means a new user
 * is being entered.
 */
#region Using-Directives ...
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace ID_Office_360.src.Settings
{
    public partial class ucUserSettings : UserControl
    {
        #region Local Variables ...
        /// <summary>
        /// Read from ConfigWrapper in LoadConfiguration; its systemDBConfig is used to build
        /// systemDb.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// All user and group reads and writes go through this wrapper, so nothing that touches the
        /// database may run before LoadConfiguration.
        /// </summary>
        private DatabaseWrapper systemDb;

        /// <summary>
        /// Role names in the same order as groups; fed into cbUserGroup when a user is displayed.
        /// </summary>
        private List<string> availableGroupsStringList;
        /// <summary>
        /// Loaded by InitGroupsList; used to resolve a user's roleId to a role name for the grid
        /// and the role name picked in cbUserGroup back to a group.
        /// </summary>
        private List<IDO360_UserGroup> groups;
        public bool withErrors;

        /// <summary>
        /// Only ever set to 0 here, after a delete.
        /// </summary>
        int selectedUserId = 0;
        frmMainApp mainApp;

        /// <summary>
        /// User shown in the detail panel; null while a new user is being entered, which
        /// btnSave_Click uses to choose between building a new object and editing this one in
        /// place.
        /// </summary>
        private IDO360_User selectedUser;
        /// <summary>
        /// Snapshot of all users from the last InitUsers call; InitDGV builds the grid from it, so
        /// it has to be reloaded before the grid is rebuilt after any database change.
        /// </summary>
        private List<IDO360_User> users;

        /// <summary>
        /// Directory account names offered in cbADNames; DisplayUserSettings also adds the selected
        /// user's name to it, so the list can grow over time.
        /// </summary>
        private List<string> ADNames = new List<string>();

        /// <summary>
        /// Kept so the completed load can pass it on to mainApp.Notify_Dialog.
        /// </summary>
        private frmUserConfig userConfig;
        #endregion

        public ucUserSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds an MDI Form as parent-form variable
        /// </summary>
        /// <param name="app"></param>
        public void SubscribeMainApp(frmMainApp app)
        {
            // Must be set before the initial load completes, since InitWork_RunWorkerCompleted
            // calls mainApp.Notify_Dialog.
            this.mainApp = app;
        }

        /// <summary>
        /// Returns true while the detail panel is unlocked: btnSave sits inside pnUserSettings, and
        /// a WinForms child reports Enabled as false whenever its parent is disabled.
        /// </summary>
        public bool IsInEdit()
        {
            return btnSave.Enabled;
        }


        /// <summary>
        /// Saves the changes made by the user
        /// </summary>
        public void Save()
        {
            // Runs the same validation and asynchronous save as the button, so it returns before
            // the database write has finished.
            btnSave_Click(this, new EventArgs());
        }

        /// <summary>
        /// Loads the mapped configuration and initialize the dgv for edit
        /// </summary>
        /// <param name="conf">the selected configuration</param>
        public void LoadConfiguration(frmUserConfig conf)
        {
            userConfig = conf;
            // The three grid columns are name, group and status, in that order.
            dgvUserList.Columns[0].HeaderText = LocaleWrapper.GetMsg(localeComponent.Name);
            dgvUserList.Columns[1].HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_UserGroup);
            dgvUserList.Columns[2].HeaderText = LocaleWrapper.GetMsg(localeComponent.Txt_Status);

            cbADNames.SetStyle(ComboBoxStyle.DropDown);
            cbADNames.SetAutoComplete();
            cbADNames.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_UserName));

            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.SaveChanges);

            tbUserName.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_UserName));
            tbDisplayedName.SetHint(LocaleWrapper.GetMsg(localeComponent.Name));
            tbUserPassword.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Password));
            // The password field is set to single-line masked input.
            tbUserPassword.DeactiveMultiline();
            tbUserPassword.SetPwActive();
            cbUserGroup.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_UserGroups));
            // Hands this control to the group combobox.
            cbUserGroup.InitUserSettingsControl(this);
            lbUserData.Text = LocaleWrapper.GetMsg(localeComponent.Desc_Data);
            label1.Text = LocaleWrapper.GetMsg(localeComponent.InfoRole);
            lbRights.Text = LocaleWrapper.GetMsg(localeComponent.UserRights);
            lbCardtypes.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes);
            lbBlockedFields.Text = LocaleWrapper.GetMsg(localeComponent.BlockedFields);
            lbblock.Text = LocaleWrapper.GetMsg(localeComponent.Usr_Block);
            this.config = ConfigWrapper.GetConfigData(false);
            this.systemDb = new DatabaseWrapper(config.systemDBConfig);

            // With Active Directory the account name comes from the cbADNames dropdown and
            // password and display name are not edited here; otherwise the plain name textbox and
            // both fields are used.
            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
            {
                cbADNames.Visible = true;
                tbUserName.Visible = false;
                tbUserPassword.Enabled = false;
                tbDisplayedName.Enabled = false;
            }
            else
            {
                cbADNames.Visible = false;
                tbUserName.Visible = true;
                tbUserPassword.Enabled = true;
                tbDisplayedName.Enabled = true;
            }
            // Database and directory reads run off the UI thread; the grid is filled only in the
            // completion handler, which runs back on the UI thread.
            BackgroundWorker bwInitWork = new BackgroundWorker();
            bwInitWork.DoWork += InitWork_DoWork;
            bwInitWork.RunWorkerCompleted += InitWork_RunWorkerCompleted;
            bwInitWork.RunWorkerAsync();
        }

        /// <summary>
        /// Initialize DGV with UserSettings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after InitWork_DoWork, so groups, users and ADNames are
            // already loaded when the grid is built.
            InitDGV();

            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
            {
                // Fills the dropdown with the directory names fetched during the background load.
                cbADNames.InitCombobox(this.ADNames, 0);
            }
            mainApp.Notify_Dialog(userConfig);
        }

        /// <summary>
        /// Initialize rolegroup and users from selected database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitWork_DoWork(object sender, DoWorkEventArgs e)
        {

            // Groups are loaded before users; InitDGV later needs both to resolve each user's role
            // name.
            InitGroupsList();
            InitUsers();

            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
            {
                // Replaces the whole list, so names added earlier by DisplayUserSettings are
                // dropped.
                this.ADNames = ActiveDirectoryWrapper.GetADUsers();
            }
        }


        /// <summary>
        /// Displays setting summary of the selected userrole
        /// </summary>
        public void RoleSelectionChanged()
        {
            // Matches the combobox text against role names exactly; the first group with that name
            // wins, and no match clears the summary panels.
            IDO360_UserGroup selectedGroup = null;

            foreach (IDO360_UserGroup g in groups)
            {
                if (g.roleName.Equals(cbUserGroup.GetText()))
                {
                    selectedGroup = g;
                    break;
                }
            }

            if (selectedGroup != null) InitSettingsSummary(selectedGroup);
            else ResetSettingsSummary();
        }

        /// <summary>
        /// Displays group settings
        /// </summary>
        /// <param name="group"></param>
        private void InitSettingsSummary(IDO360_UserGroup group)
        {
            // Clears the labels of any previously shown group before the new ones are added.
            ResetSettingsSummary();

            // One top-docked line is added to pnRights for each permission flag that is set; unset
            // flags add nothing.
            if (group.editLayout)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + LocaleWrapper.GetMsg(localeComponent.EditLayouts);
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnRights.Controls.Add(rLabel);
            }

            if (group.editCardtype)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + LocaleWrapper.GetMsg(localeComponent.EditCardtypes);
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnRights.Controls.Add(rLabel);
            }

            if (group.createCardtype)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + LocaleWrapper.GetMsg(localeComponent.CreateCardtypes);
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnRights.Controls.Add(rLabel);
            }

            if (group.editData)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + LocaleWrapper.GetMsg(localeComponent.EditData);
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnRights.Controls.Add(rLabel);
            }

            if (group.print)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + LocaleWrapper.GetMsg(localeComponent.Btn_Print);
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnRights.Controls.Add(rLabel);
            }

            if (group.multiprint)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + LocaleWrapper.GetMsg(localeComponent.Multiprint);
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnRights.Controls.Add(rLabel);
            }

            if (group.changeSettings)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + LocaleWrapper.GetMsg(localeComponent.SettingsChange);
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnRights.Controls.Add(rLabel);
            }

            if (group.editUsers)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + LocaleWrapper.GetMsg(localeComponent.UserEdit);
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnRights.Controls.Add(rLabel);
            }

            if (group.fileImport)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + LocaleWrapper.GetMsg(localeComponent.Import);
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnRights.Controls.Add(rLabel);
            }

            if (group.editPrinterConfig)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + LocaleWrapper.GetMsg(localeComponent.Txt_Printer) + " " + LocaleWrapper.GetMsg(localeComponent.Txt_Settings);
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnRights.Controls.Add(rLabel);
            }

            // WinForms lays out docked controls by z-order, so bringing each control to the front
            // reorders the stacked lines relative to the heading label.
            foreach (Control ct in pnRights.Controls) ct.BringToFront();

            // Lists every card type assigned to the group; an empty list leaves only the heading.
            foreach (IDO360_CardType at in group.cardTypesList)
            {
                Label rLabel = new Label();
                rLabel.Font = new Font("Arial", 8, FontStyle.Regular);
                rLabel.Text = "- " + at.name;
                rLabel.ForeColor = Color.DimGray;
                rLabel.AutoSize = false;
                rLabel.Dock = DockStyle.Top;
                pnCardtypes.Controls.Add(rLabel);
            }

            foreach (Control ct in pnCardtypes.Controls) ct.BringToFront();
        }
        /// <summary>
        /// Display blank summary
        /// </summary>
        private void ResetSettingsSummary()
        {
            // Walks backwards so RemoveAt does not shift controls not yet visited; the heading
            // label of each panel is kept by its control name.
            for (int i = pnRights.Controls.Count - 1; i >= 0; i--)
            {
                if (!pnRights.Controls[i].Name.Equals("lbRights")) pnRights.Controls.RemoveAt(i);
            }
            for (int i = pnCardtypes.Controls.Count - 1; i >= 0; i--)
            {
                if (!pnCardtypes.Controls[i].Name.Equals("lbCardtypes")) pnCardtypes.Controls.RemoveAt(i);
            }
            for (int i = pnBlockedFields.Controls.Count - 1; i >= 0; i--)
            {
                if (!pnBlockedFields.Controls[i].Name.Equals("lbBlockedFields")) pnBlockedFields.Controls.RemoveAt(i);
            }
        }

        /// <summary>
        /// Initialize existing userrole and set the default role
        /// </summary>
        public void InitGroupsList()
        {
            // Builds groups and the role-name list together so both keep the same order.
            this.groups = systemDb.GetUserGroups();

            availableGroupsStringList = new List<string>();

            foreach (IDO360_UserGroup gr in groups)
            {
                availableGroupsStringList.Add(gr.roleName);
            }
        }

        /// <summary>
        /// Initialize all user of the system database
        /// </summary>
        public void InitUsers()
        {
            // Reloads the full user list; called after every insert, update or delete, and when
            // unsaved edits are discarded.
            this.users = systemDb.GetUsers();
        }

        /// <summary>
        /// Init user summary table
        /// </summary>
        private void InitDGV()
        {
            // Rebuilds every row from users, so the grid always mirrors the last loaded snapshot.
            dgvUserList.SuspendLayout();
            dgvUserList.Rows.Clear();

            foreach (IDO360_User elem in users)
            {
                // Users whose active flag is false are never listed.
                if (elem.active)
                {
                    try
                    {
                        // Looks up the user's group by roleId; if no group matches, First throws
                        // and the empty catch skips that user's row.
                        var group = groups.Where(x =>
                        {
                            return x.roleId == elem.roleId;
                        }).ToList().First().roleName;

                        dgvUserList.Rows.Add(new object[] { elem.userName, string.IsNullOrEmpty(group) ? "" : group, elem.blocked ? LocaleWrapper.GetMsg(localeComponent.Status_Blocked) : LocaleWrapper.GetMsg(localeComponent.Status_Active) });
                        // The row keeps the user object in its Tag; every click, edit and delete
                        // handler reads the user back from there.
                        dgvUserList.Rows[dgvUserList.Rows.Count - 1].Tag = elem;
                        dgvUserList.Rows[dgvUserList.Rows.Count - 1].Selected = false;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            dgvUserList.ResumeLayout(false);
            dgvUserList.PerformLayout();
            // Refreshes the detail panel for selectedUser, or for the first row when none is
            // selected.
            DisplayUserSettings();
        }

        /// <summary>
        /// Displays userdetails of the selected user
        /// </summary>
        /// <param name="newUser"></param>
        private void DisplayUserSettings(bool newUser = false)
        {
            // Resets the controls that editing or user 1 may have disabled before the new state is
            // applied.
            btnEdit.Enabled = true;

            cbADNames.Enabled = true;
            cbUserGroup.Enabled = true;

            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
            {
                tbUserPassword.Enabled = false;
            }

            // With no listed users the detail panel is hidden.
            if (dgvUserList.Rows.Count == 0)
            {
                pnUserSettings.Visible = false;
            }
            else pnUserSettings.Visible = true;

            // New-user mode unlocks the panel at once and clears selectedUser so every field below
            // is emptied.
            if (newUser)
            {
                pnUserSettings.Enabled = true;
                selectedUser = null;
                cbADNames.InitCombobox(this.ADNames, 0);
            }
            else
            {
                pnUserSettings.Enabled = false;

                // Without a selection the first row is selected and its user is shown.
                if (selectedUser == null)
                {
                    dgvUserList.Rows[0].Selected = true;
                    selectedUser = (IDO360_User)dgvUserList.SelectedRows[0].Tag;
                }
                // The user with id 1 can never be deleted from this view.
                if (selectedUser.userId == 1)
                {
                    btnDelete.Enabled = false;
                    
                }
                else btnDelete.Enabled = true;

            }

            if (selectedUser != null)
            {
                // A user's name may be missing from the directory list, so it is added and the
                // list re-sorted alphabetically so the dropdown can show it as selected.
                if (!this.ADNames.Contains(selectedUser.userName))
                {
                    this.ADNames.Add(selectedUser.userName);
                    this.ADNames = this.ADNames.OrderBy(x => x).ToList();

                }

                cbADNames.InitCombobox(this.ADNames, selectedUser.userName);

                // User 1 also cannot be blocked, renamed or moved to another group; with Active
                // Directory on, its password field is the one field left open.
                if (selectedUser.userId == 1)
                {
                    cbBlockUser.Enabled = false;
                    cbADNames.Enabled = false;
                    cbUserGroup.Enabled = false;

                    if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
                    {
                        tbUserPassword.Enabled = true;
                    }
                }
                else cbBlockUser.Enabled = true;
            }

            // Every field falls back to empty or unchecked when no user is selected.
            tbUserName.SetText(selectedUser == null ? "" : selectedUser.userName);
            tbDisplayedName.SetText(selectedUser == null ? "" : selectedUser.displayedName);
            tbUserPassword.SetText(selectedUser == null ? "" : selectedUser.pw);
            cbBlockUser.Checked = selectedUser == null ? false : selectedUser.blocked;
            // The group combobox is refilled from availableGroupsStringList with the user's role
            // preselected, then RoleSelectionChanged redraws the rights summary.
            cbUserGroup.InitCombobox(availableGroupsStringList, selectedUser == null ? "" : selectedUser.userRole.roleName);

            RoleSelectionChanged();
        }

        /// <summary>
        /// Initialize new User to create
        /// </summary>
        private void CreateNewUser()
        {
            // Only resets the detail panel; nothing is written until Save.
            DisplayUserSettings(true);
        }

        /// <summary>
        /// Button Delete User clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteUser_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first; the user to delete is read from the selected row's Tag,
            // not from selectedUser.
            if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Btn_Delete) + "?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                IDO360_User selectedU = (IDO360_User)dgvUserList.SelectedRows[0].Tag;

                BackgroundWorker bwDelUser = new BackgroundWorker();
                bwDelUser.DoWork += DeleteUser_DoWork;
                bwDelUser.RunWorkerCompleted += DeleteUser_RunWorkerCompleted;
                // The user object is passed as the worker argument and comes back as e.Result in
                // the completion handler.
                bwDelUser.RunWorkerAsync(selectedU);
            }
        }

        private void DeleteUser_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clears the selection so InitDGV falls back to showing the first remaining row.
            selectedUser = null;
            InitDGV();

            IDO360_User user = (IDO360_User)e.Result;

            // If the account just deleted is the one logged in, the application logs out.
            if (frmMainApp.GetCurrentUser().userId == user.userId)
            {
                //Disable certain functions of the mainapp because userlogin does not exist anymore
                mainApp.Navigate(NAVIGATION.LOGOUT);
            }
        }

        /// <summary>
        /// Runs on the worker thread: deletes the row, writes a protocol entry and reloads users,
        /// so the completion handler can rebuild the grid from fresh data.
        /// </summary>
        private void DeleteUser_DoWork(object sender, DoWorkEventArgs e)
        {
            IDO360_User usr = (IDO360_User)e.Argument;

            systemDb.DeleteUser(usr.userId);

            ProtocolWrapper.CreateProtocolEntry(UserAction.USER_DELETE, ProtocolDesc.User_Settings, usr.userName);

            selectedUserId = 0;

            e.Result = usr;

            InitUsers();
        }

        private void dgvUserList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Draw border around the userlist and settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            // Shared by several panels; draws a light gray rounded outline sized to whichever
            // control raised the event.
            Control ctrl = (sender as Control);

            int borderRadius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath gp = new GraphicsPath();
            // Each AddArc joins the previous arc with a straight line, giving the top, right and
            // bottom edges; the right and bottom arcs are pulled in by 2 pixels so the stroke
            // stays inside the control. For panel3 (348 by 453) the right arcs start at x 336 and
            // the bottom arcs at y 441.
            gp.AddArc(0, 0, borderRadius, borderRadius, 180, 90);
            gp.AddArc(ctrl.Width - borderRadius - 2, 0, borderRadius, borderRadius, 270, 90);
            gp.AddArc(ctrl.Width - borderRadius - 2, ctrl.Height - borderRadius - 2, borderRadius, borderRadius, 0, 90);
            gp.AddArc(0, ctrl.Height - borderRadius - 2, borderRadius, borderRadius, 90, 90);
            // Closes the left edge from the bottom-left arc up to the top-left arc: for a height
            // of 453 that is from y 443 up to y 5.
            gp.AddLine(0, ctrl.Height - borderRadius, 0, borderRadius / 2);

            e.Graphics.DrawPath(new Pen(Color.LightGray, 1.0f), gp);
        }

        private void ucUserSettings_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Action to Create new User
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            CreateNewUser();
        }

        /// <summary>
        /// Action to Edit User
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Unlocks the detail panel for the user already on display; the row's user is read but
            // not used further.
            IDO360_User usr = (IDO360_User)dgvUserList.SelectedRows[0].Tag;

            pnUserSettings.Enabled = true;
            btnEdit.Enabled = false;
        }

        /// <summary>
        /// Action to Delete user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            btnDeleteUser_Click(this, new System.EventArgs());
        }

        /// <summary>
        /// Saves the changes made at the userdetails
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The name field checked depends on the mode: the directory dropdown with Active
            // Directory, the name textbox otherwise; an empty name stops the save before any
            // object is touched.
            if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD)
            {
                if (string.IsNullOrEmpty(cbADNames.GetText()))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_NameEmpty));
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(tbUserName.GetText()))
                {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_NameEmpty));
                    return;
                }
            }
            BackgroundWorker bwSaveUser = new BackgroundWorker();
            bwSaveUser.DoWork += SaveUser_DoWork;
            bwSaveUser.RunWorkerCompleted += SaveUser_RunWorkerCompleted;

            // A null selectedUser means new-user mode: a fresh object with userId 0 is built, and
            // SaveUser_DoWork treats userId 0 as an insert.
            if (selectedUser == null)
            {
                string userName = tbUserName.GetText();
                if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD) userName = cbADNames.GetText();

                // No selected user means new user
                selectedUser = new IDO360_User();

                selectedUser.userName = userName;
                selectedUser.pw = tbUserPassword.GetText();
                // Both save paths always switch the UID login off and clear its value.
                selectedUser.uidLoginActive = false;
                selectedUser.uidLoginVal = "";
                selectedUser.displayedName = tbDisplayedName.GetText();
                selectedUser.userId = 0;

                selectedUser.blocked = cbBlockUser.Checked;

                string role = cbUserGroup.GetText();
                // The role is resolved by name; if no group matches, roleId and userRole stay as
                // they were, which for a new object means their defaults.
                foreach (IDO360_UserGroup ugrp in groups)
                {
                    if (ugrp.roleName.Equals(role))
                    {
                        selectedUser.roleId = ugrp.roleId;
                        selectedUser.userRole = ugrp;
                        break;
                    }
                }
            }
            else
            {
                // The selected object, which is also the Tag of its grid row, is changed in place
                // before the save runs.
                selectedUser.userName = tbUserName.GetText();
                if (frmMainApp.GetSysConfig().activeDirectoryConfig.useAD) selectedUser.userName = cbADNames.GetText();
                selectedUser.pw = tbUserPassword.GetText();
                selectedUser.uidLoginActive = false;
                selectedUser.uidLoginVal = "";
                selectedUser.displayedName = tbDisplayedName.GetText();

                selectedUser.blocked = cbBlockUser.Checked;

                string role = cbUserGroup.GetText();
                foreach (IDO360_UserGroup ugrp in groups)
                {
                    if (ugrp.roleName.Equals(role))
                    {
                        selectedUser.roleId = ugrp.roleId;
                        selectedUser.userRole = ugrp;
                        break;
                    }
                }
            }
            // The worker reads selectedUser directly instead of a worker argument.
            bwSaveUser.RunWorkerAsync();
        }

        private void SaveUser_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in SaveUser_DoWork arrives here as e.Error; its message is shown
            // and the panel stays open for editing.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }

            // False means the name is already taken; the panel stays open and focus moves to the
            // name textbox.
            bool success = ((bool)e.Result);

            if (!success)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                tbUserName.Focus();
                return;
            }

            // Rebuilds from the users list reloaded in SaveUser_DoWork, then reselects the saved
            // user's row by userId, which for a new user is the id set by InsertNewUser.
            InitDGV();

            foreach (DataGridViewRow row in dgvUserList.Rows)
            {
                if (selectedUser.userId == ((IDO360_User)row.Tag).userId)
                {
                    row.Selected = true;
                    break;
                }
            }

            // Returns the panel to read-only mode.
            btnEdit.Enabled = true;
            pnUserSettings.Enabled = false;

        }

        private void SaveUser_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starts as success; only a duplicate name turns it to false.
            e.Result = true;

            if (selectedUser.userId == 0)
            {
                // Create new user and write to DB
                if (systemDb.UserExists(selectedUser.userName))
                {
                    e.Result = false;
                    return;
                }

                // Passed by ref so the insert can give selectedUser its new database id.
                systemDb.InsertNewUser(ref selectedUser);

                ProtocolWrapper.CreateProtocolEntry(UserAction.USER_CREATE, ProtocolDesc.User_Settings, selectedUser.userName);
                frmMainApp.SettingsChanged(UserAction.USER_SETTINGS, false);
            }
            else
            {
                if (systemDb.UserExists(selectedUser.userName, selectedUser.userId))
                {
                    e.Result = false;
                    return;
                }
                systemDb.UpdateUser(selectedUser);

                ProtocolWrapper.CreateProtocolEntry(UserAction.USER_UPDATE, ProtocolDesc.User_Settings, selectedUser.userName);
                frmMainApp.SettingsChanged(UserAction.USER_SETTINGS, false);
            }

            // Reloaded only after a successful write; the early returns leave users unchanged.
            InitUsers();
        }

        private void cbBlockUser_Paint(object sender, PaintEventArgs e)
        {
            // Custom-paints the checkbox as a pill-shaped toggle with a white knob: right and
            // green when checked and enabled, right and light gray when checked but disabled, left
            // and in the outline color otherwise.
            CheckBox cb = sender as CheckBox;
            // For the 46 by 22 designer size this gives 21-pixel end circles at x 0 and x 23,
            // joined into one closed pill outline.
            int height = cb.Height - 1;
            Rectangle base1 = new Rectangle(0, 0, height, height);
            Rectangle base2 = new Rectangle(cb.Width - height - 2, 0, height, height);

            GraphicsPath outline = new GraphicsPath();
            outline.StartFigure();
            outline.AddArc(base1, 90, 180);
            outline.AddArc(base2, 270, 180);
            outline.CloseFigure();

            // Knob diameter is the control height minus 5: 17 pixels at height 22, drawn at x 25
            // when checked and x 2 when not.
            int credSize = cb.Height - 5;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clears to the parent's background so the default checkbox rendering does not show
            // around the pill.
            e.Graphics.Clear(cb.Parent.BackColor);

            if (cb.Checked && cb.Enabled)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), outline);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(cb.Width - cb.Height + 1, 2, credSize, credSize));
            }
            else if (cb.Checked && cb.Enabled == false)
            {
                e.Graphics.FillPath(new SolidBrush(Color.LightGray), outline);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(cb.Width - cb.Height + 1, 2, credSize, credSize));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), outline);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, credSize, credSize));
            }
        }

        private void dgvUserList_CellMouseClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The row just clicked is already selected, so the delete button follows its userId:
            // disabled only for user 1.
            if (((IDO360_User)dgvUserList.SelectedRows[0].Tag).userId == 1) btnDelete.Enabled = false;
            else btnDelete.Enabled = true;
            // Clicking a row while the detail panel is unlocked asks whether to save the pending
            // edits first.
            if (btnSave.Enabled)
            {
                DialogResult res = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo);
                // Saves the user whose details are still on display; the grid is rebuilt when that
                // save completes.
                if (res == DialogResult.Yes) btnSave_Click(this, new EventArgs());
                else
                {
                    // Discarding the edits: because btnSave_Click changes the user object in
                    // place, users are reloaded from the database and the grid rebuilt before the
                    // clicked user is reselected by id.
                    btnEdit.Enabled = true;
                    selectedUser = (IDO360_User)dgvUserList.SelectedRows[0].Tag;
                    int clickedId = selectedUser.userId;
                    InitUsers();
                    InitDGV();
                    foreach (DataGridViewRow row in dgvUserList.Rows)
                    {
                        if (((IDO360_User)row.Tag).userId == clickedId)
                        {
                            row.Selected = true;
                            selectedUser = (IDO360_User)row.Tag;
                            break;
                        }
                    }
                    DisplayUserSettings();
                }
            }
            else
            {
                // Without pending edits the clicked row's user is simply shown read-only.
                selectedUser = (IDO360_User)dgvUserList.SelectedRows[0].Tag;

                DisplayUserSettings();
            }
        }
    }
}
