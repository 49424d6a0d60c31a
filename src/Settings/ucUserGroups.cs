/*
 * Manages user groups: a worker reads the card types and groups from the system database, the grid
 * lists the group names, and the panel beside it shows the selected group's permission toggles
 * plus one toggle per card type. Grid rows keep their IDO360_UserGroup in Tag and card-type rows
 * in pnCardtypes keep their IDO360_CardType in Tag, and the handlers read state back from these
 * tags. selectedId ties the editor to a group, with 0 meaning a group not yet stored. Edit and add
 * unlock the panel, save writes on a worker and then rebuilds the grid from the reloaded uGroups,
 * and delete first checks for linked users. LoadConfiguration must run first, since it fills
 * config, cardtypes and uGroups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using ID_Office_360.Properties;

namespace ID_Office_360.src.Settings
{
    public partial class ucUserGroups : UserControl
    {
        /// <summary>
        /// Filled by InitWork_DoWork; every DatabaseWrapper in the handlers is built from
        /// config.systemDBConfig, so the handlers need the load to have finished.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// Source for InitDGV. InitGroups replaces it wholesale after each insert, update or
        /// delete, so the grid is rebuilt from freshly read groups, not from edited copies.
        /// </summary>
        private List<IDO360_UserGroup> uGroups = new List<IDO360_UserGroup>();
        /// <summary>
        /// Read once during load; InitData builds one toggle row per entry.
        /// </summary>
        private List<IDO360_CardType> cardtypes;
        /// <summary>
        /// Set to true on an empty name, a name clash or a failed save; no code in this control
        /// sets it back to false.
        /// </summary>
        public bool withErrors;
        /// <summary>
        /// roleId of the group in the editor. 0 means no selection or a new group, and
        /// btnSave_Click uses this to choose between building a fresh group and changing the
        /// existing one.
        /// </summary>
        private int selectedId;

        private frmMainApp main;
        private frmUserGroupConfig frmUserGroup;

        public ucUserGroups()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Control.Enabled also reads false while a parent is disabled, so this follows
        /// pnGroupSettings.Enabled: btnEdit_Click and btnAddNewUser_Click turn it on,
        /// DisplayGroupSettings turns it off.
        /// </summary>
        public bool isInEdit()
        {
            return btnSave.Enabled;
        }

        /// <summary>
        /// Lets the owner commit pending edits and does nothing outside edit mode. The write itself
        /// runs on a worker and may still be running when this returns.
        /// </summary>
        public void Save()
        {
            if (isInEdit())
            {
                btnSave_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Stores the owning forms, sets localized label texts, then starts the database reads on a
        /// worker; the grid and card-type list stay empty until InitWork_RunWorkerCompleted runs.
        /// </summary>
        public void LoadConfiguration(frmMainApp main, frmUserGroupConfig master)
        {
            this.main = main;
            frmUserGroup = master;

            selectedId = 0;

            tbName.SetHint(LocaleWrapper.GetMsg(localeComponent.Name));
            label1.Text = LocaleWrapper.GetMsg(localeComponent.Basic);
            lbRights.Text = LocaleWrapper.GetMsg(localeComponent.UserRights);
            lbUserRights.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes);

            lbEditLayouts.Text = LocaleWrapper.GetMsg(localeComponent.EditLayouts);
            lbCreateCard.Text = LocaleWrapper.GetMsg(localeComponent.CreateCardtypes);
            lbEditCard.Text = LocaleWrapper.GetMsg(localeComponent.EditCardtypes);
            lbPrint.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            lbMultiPrint.Text = LocaleWrapper.GetMsg(localeComponent.Multiprint);
            lbChangeSettings.Text = LocaleWrapper.GetMsg(localeComponent.SettingsChange);
            lbEditUser.Text = LocaleWrapper.GetMsg(localeComponent.UserEdit);
            lbEditData.Text = LocaleWrapper.GetMsg(localeComponent.EditData);
            btnSave.Text = LocaleWrapper.GetMsg(localeComponent.SaveChanges);
            lbChangePrinterSettings.Text = LocaleWrapper.GetMsg(localeComponent.Txt_Printer) + " " + LocaleWrapper.GetMsg(localeComponent.Txt_Settings);
            lbBlockedFields.Text = LocaleWrapper.GetMsg(localeComponent.BlockedFields);
            chbFileImport.Text = LocaleWrapper.GetMsg(localeComponent.Import);

            // The reads run off the UI thread. The completed handler builds the controls, which
            // BackgroundWorker raises on the thread that started it.
            System.ComponentModel.BackgroundWorker importWorker = new System.ComponentModel.BackgroundWorker();
            importWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(InitWork_DoWork);
            importWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(InitWork_RunWorkerCompleted);
            importWorker.RunWorkerAsync();

        }

        /// <summary>
        /// Runs after the reads: builds the card-type rows and the grid, then notifies the main
        /// form with the dialog.
        /// </summary>
        private void InitWork_RunWorkerCompleted(Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            InitData();
            main.Notify_Dialog(frmUserGroup);
        }

        private void InitWork_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            config = ConfigWrapper.GetConfigData(false);

            cardtypes = new List<IDO360_CardType>();
            DatabaseWrapper DBConn = new DatabaseWrapper(config.systemDBConfig);
            cardtypes = DBConn.GetLayouts(true, false);

            InitGroups();

            DatabaseWrapper DBConn2 = new DatabaseWrapper(config.customerDBConfig);
            DBConn2.GetCustomerColumns(config.customerTable, false);

        }

        /// <summary>
        /// Replaces uGroups with a new list from the database. It is called from worker threads
        /// during load, save and delete.
        /// </summary>
        private void InitGroups()
        {
            DatabaseWrapper DBConn = new DatabaseWrapper(config.systemDBConfig);
            uGroups = DBConn.GetUserGroups();
        }

        /// <summary>
        /// Rebuilds the card-type rows. Each row is a Panel tagged with its card type, holding a
        /// toggle, a 10px spacer, a label with the name and an 8px bottom strip. It then refills
        /// the grid, selects the first group if there is one and shows its settings.
        /// </summary>
        public void InitData()
        {
            pnCardtypes.SuspendLayout();
            pnCardtypes.Controls.Clear();
            foreach (IDO360_CardType currCar in cardtypes)
            {
                Panel pnData = new Panel();
                pnData.BackColor = Color.White;
                pnData.Dock = DockStyle.Top;
                pnData.Height = 22;

                CheckBox cbEdit = new CheckBox();
                cbEdit.Appearance = Appearance.Button;
                cbEdit.AutoSize = false;
                // Takes its size from a designer toggle (46x22), so list toggles match the fixed
                // permission toggles and draw the same way in cbEditLayouts_Paint.
                cbEdit.Size = cbChangeSettings.Size;
                cbEdit.Dock = DockStyle.Left;
                cbEdit.Paint += cbEditLayouts_Paint;

                Label lbDescription = new Label();
                lbDescription.Font = new Font("Arial", 9.75f, FontStyle.Regular);
                lbDescription.AutoSize = false;
                lbDescription.Text = currCar.name;
                lbDescription.Dock = DockStyle.Fill;
                lbDescription.TextAlign = ContentAlignment.MiddleLeft;

                Panel pnBottom = new Panel();
                pnBottom.BackColor = Color.White;
                pnBottom.Dock = DockStyle.Bottom;
                pnBottom.Height = 8;

                Panel pnLeft = new Panel();
                pnLeft.BackColor = Color.White;
                pnLeft.Dock = DockStyle.Left;
                pnLeft.Width = 10;
                
                // 22 for the toggle plus 8 for the bottom strip gives a 30px row.
                pnData.Height = cbEdit.Height + pnBottom.Height;
                pnData.Tag = currCar;
                // WinForms docks controls from the last added to the first, so pnBottom takes the
                // bottom, cbEdit the left edge, pnLeft the gap to its right, and the label fills
                // the rest; reordering these Add calls changes the layout.
                pnData.Controls.Add(lbDescription);
                pnData.Controls.Add(pnLeft);
                pnData.Controls.Add(cbEdit);
                pnData.Controls.Add(pnBottom);
                pnCardtypes.Controls.Add(pnData);
            }

            // Top-docked controls stack by z-order, so these BringToFront calls set the
            // top-to-bottom order in which the card types appear.
            foreach (Control ctrl in pnCardtypes.Controls)
            {
                ctrl.BringToFront();
            }
            // Layout stays suspended until every row exists, so the panel lays out once rather
            // than once per added row.
            pnCardtypes.ResumeLayout(false);
            pnCardtypes.PerformLayout();

            InitDGV();

            // With no groups, selectedId stays 0 and DisplayGroupSettings hides the settings
            // panel.
            if (dgvUserGroup.Rows.Count > 0)
            {
                dgvUserGroup.Rows[0].Selected = true;
                selectedId = ((IDO360_UserGroup)dgvUserGroup.SelectedRows[0].Tag).roleId;
            }
            else
            {
                selectedId = 0;
            }

            DisplayGroupSettings();

        }

        /// <summary>
        /// Adds one row per group in uGroups, with roleName in the single column and the group
        /// object in Tag. Clearing the rows drops the old selection, so callers reselect
        /// afterwards.
        /// </summary>
        private void InitDGV()
        {
            dgvUserGroup.SuspendLayout();
            dgvUserGroup.Rows.Clear();
            foreach (IDO360_UserGroup ug in uGroups)
            {
                dgvUserGroup.Rows.Add(new object[] {
                    ug.roleName
                });
                dgvUserGroup.Rows[dgvUserGroup.Rows.Count - 1].Tag = ug;

            }
            dgvUserGroup.ResumeLayout(false);
            dgvUserGroup.PerformLayout();
        }

        /// <summary>
        /// Locks the panel read-only and fills it from the selected row's group. With no selected
        /// row it sets selectedId to 0 and hides the panel.
        /// </summary>
        private void DisplayGroupSettings()
        {
            pnGroupSettings.Enabled = false;
            // The handler is detached while resetting chbMarkAll; otherwise clearing it would
            // uncheck every card-type toggle through chbMarkAll_CheckedChanged.
            chbMarkAll.CheckedChanged -= chbMarkAll_CheckedChanged;
            chbMarkAll.Checked = false;
            chbMarkAll.CheckedChanged += chbMarkAll_CheckedChanged;

            if (dgvUserGroup.SelectedRows.Count == 0)
            {
                selectedId = 0;
                pnGroupSettings.Visible = false;
                return;
            }

            pnGroupSettings.Visible = true;

            IDO360_UserGroup ugroup = (IDO360_UserGroup)dgvUserGroup.SelectedRows[0].Tag;

            selectedId = ugroup.roleId;
            tbName.SetText(ugroup.roleName);
            cbEditLayouts.Checked = ugroup.editLayout;
            cbEditCardtypes.Checked = ugroup.editCardtype;
            cbEditData.Checked = ugroup.editData;
            cbEditUser.Checked = ugroup.editUsers;
            cbCreateCardtypes.Checked = ugroup.createCardtype;
            cbPrint.Checked = ugroup.print;
            cbMultiprint.Checked = ugroup.multiprint;
            cbChangeSettings.Checked = ugroup.changeSettings;
            chbFileImport.Checked = ugroup.fileImport;
            cbFileExport.Checked = ugroup.fileExport;
            cbChangePrinterSettings.Checked = ugroup.editPrinterConfig;
            
            // A row's toggle is checked when the group's cardTypesList holds an entry with the
            // same cardTypeId, so different objects with equal ids still match. For example, a
            // list with ids 3 and 7 checks only the rows tagged 3 and 7 and clears all others.
            foreach (Control ctrl in pnCardtypes.Controls)
            {
                IDO360_CardType currCar = (IDO360_CardType)ctrl.Tag;
                bool found = false;
                foreach (IDO360_CardType currCar2 in ugroup.cardTypesList)
                {
                    if (currCar.cardTypeId == currCar2.cardTypeId)
                    {
                        foreach (Control ctrl2 in ((Panel)ctrl).Controls)
                        {
                            if (ctrl2 is CheckBox)
                            {
                                ((CheckBox)ctrl2).Checked = true;
                            }
                        }
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    foreach (Control ctrl2 in ((Panel)ctrl).Controls)
                    {
                        if (ctrl2 is CheckBox)
                        {
                            ((CheckBox)ctrl2).Checked = false;
                        }
                    }
                }
            }


        }

        private void pnMainInfoContainer_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Requires a non-empty name, then copies every toggle into a group and hands it to
        /// Save_DoWork. With selectedId 0 a fresh IDO360_UserGroup is filled; otherwise the grid
        /// row's own object is changed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbName.GetText()))
            {
                withErrors = true;
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_NameEmpty));
                tbName.Focus();
                return;
            }
            IDO360_UserGroup newUgroup = new IDO360_UserGroup();

            if (selectedId == 0)
            {
                newUgroup.roleName = tbName.GetText();
                newUgroup.editLayout = cbEditLayouts.Checked;
                newUgroup.editCardtype = cbEditCardtypes.Checked;
                newUgroup.editData = cbEditData.Checked;
                newUgroup.editUsers = cbEditUser.Checked;
                newUgroup.createCardtype = cbCreateCardtypes.Checked;
                newUgroup.print = cbPrint.Checked;
                newUgroup.multiprint = cbMultiprint.Checked;
                newUgroup.changeSettings = cbChangeSettings.Checked;
                newUgroup.fileImport = chbFileImport.Checked;
                newUgroup.fileExport = cbFileExport.Checked;
                newUgroup.editPrinterConfig = cbChangePrinterSettings.Checked;
                foreach (Control ctrl in pnCardtypes.Controls)
                {
                    foreach (Control ctrl2 in ctrl.Controls)
                    {
                        if (ctrl2 is CheckBox)
                        {
                            if (((CheckBox)ctrl2).Checked)
                            {
                                newUgroup.cardTypesList.Add((IDO360_CardType)ctrl.Tag);
                            }
                        }
                    }
                }
            }
            else
            {
                // The row's tagged object is edited in place, so the grid's group changes before
                // the database write. InitGroups later replaces uGroups, and InitDGV rebuilds the
                // rows from that list.
                foreach (DataGridViewRow dgvR in dgvUserGroup.Rows)
                {
                    if (selectedId == ((IDO360_UserGroup)dgvR.Tag).roleId)
                    {
                        newUgroup = (IDO360_UserGroup)dgvR.Tag;
                        break;
                    }
                }

                newUgroup.roleName = tbName.GetText();
                newUgroup.editLayout = cbEditLayouts.Checked;
                newUgroup.editCardtype = cbEditCardtypes.Checked;
                newUgroup.editData = cbEditData.Checked;
                newUgroup.editUsers = cbEditUser.Checked;
                newUgroup.createCardtype = cbCreateCardtypes.Checked;
                newUgroup.print = cbPrint.Checked;
                newUgroup.multiprint = cbMultiprint.Checked;
                newUgroup.changeSettings = cbChangeSettings.Checked;
                newUgroup.fileImport = chbFileImport.Checked;
                newUgroup.fileExport = cbFileExport.Checked;
                newUgroup.editPrinterConfig = cbChangePrinterSettings.Checked;
                // The list is rebuilt from the checked toggles only, so card types unchecked in
                // the editor drop out of the group.
                newUgroup.cardTypesList = new List<IDO360_CardType>();
                foreach (Control ctrl in pnCardtypes.Controls)
                {
                    foreach (Control ctrl2 in ctrl.Controls)
                    {
                        if (ctrl2 is CheckBox)
                        {
                            if (((CheckBox)ctrl2).Checked)
                            {
                                newUgroup.cardTypesList.Add((IDO360_CardType)ctrl.Tag);
                            }
                        }
                    }
                }
            }

            // The group goes to the worker as its argument; any exception thrown there arrives in
            // Save_RunWorkerCompleted as e.Error.
            System.ComponentModel.BackgroundWorker saveWorker = new System.ComponentModel.BackgroundWorker();
            saveWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(Save_DoWork);
            saveWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(Save_RunWorkerCompleted);
            saveWorker.RunWorkerAsync(newUgroup);
        }

        /// <summary>
        /// After an error the panel stays in edit mode. Otherwise the grid is rebuilt, the row with
        /// selectedId is reselected (Save_DoWork sets it for inserts), the panel is locked again
        /// and the toolbar is unlocked.
        /// </summary>
        private void Save_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                withErrors = true;
                MessageBox.Show(e.Error.Message);
                return;
            }
            InitDGV();
            dgvUserGroup.SuspendLayout();
            foreach (DataGridViewRow dgvR in dgvUserGroup.Rows)
            {
                if (((IDO360_UserGroup)dgvR.Tag).roleId == selectedId)
                {
                    dgvR.Selected = true;
                    break;
                }
            }
            dgvUserGroup.ResumeLayout(true);
            DisplayGroupSettings();
            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
            btnAddNew.Enabled = true;
        }

        /// <summary>
        /// roleId 0 means insert, anything else means update. Both paths check the name with
        /// UsergroupExists, passing 0 for an insert and the group's own roleId for an update, and
        /// both reload uGroups afterwards.
        /// </summary>
        private void Save_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            IDO360_UserGroup updatedGroup = (IDO360_UserGroup)e.Argument;

            DatabaseWrapper DBConn = new DatabaseWrapper(config.systemDBConfig);
            if (updatedGroup.roleId == 0)
            {
                if (DBConn.UsergroupExists(updatedGroup.roleName, 0))
                {
                    withErrors = true;
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                    return;
                }

                // InsertUserGroup takes the group by ref, and selectedId is read from it
                // afterwards so the completed handler can select the new row.
                DBConn.InsertUserGroup(ref updatedGroup);

                InitGroups();

                selectedId = updatedGroup.roleId;
            }
            else
            {
                if (DBConn.UsergroupExists(updatedGroup.roleName, updatedGroup.roleId))
                {
                    withErrors = true;
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.NameAlreadyInUse));
                    InitGroups();
                    return;
                }

                DBConn.UpdateUserGroup(updatedGroup);

                InitGroups();

            }

            // Only reached after a write; the name-clash returns above skip this notice to the
            // main app.
            frmMainApp.SettingsChanged(UserAction.USER_SETTINGS, false);
        }

        /// <summary>
        /// currId is read from the row selected when the click arrives. In edit mode the user is
        /// asked whether to save before the panel shows that group read-only.
        /// </summary>
        private void dgvUserGroup_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgvUserGroup.SelectedRows.Count == 0)
            {
                return;
            }
            int currId = ((IDO360_UserGroup)(dgvUserGroup.SelectedRows[0].Tag)).roleId;

            if (btnSave.Enabled)
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The save finishes on a worker, so the loop below reselects the clicked row
                    // in the grid as it is now.
                    btnSave_Click(this, new EventArgs());

                    foreach (DataGridViewRow dgvR in dgvUserGroup.Rows)
                    {
                        if (currId == ((IDO360_UserGroup)dgvR.Tag).roleId)
                        {
                            dgvR.Selected = true;
                            break;
                        }
                    }
                    selectedId = currId;
                    DisplayGroupSettings();

                }
                else
                {
                    DisplayGroupSettings();
                }
                // DisplayGroupSettings only disables the panel; the toolbar comes back either way.
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnAddNew.Enabled = true;
            }
            else
            {
                DisplayGroupSettings();
            }
        }

        /// <summary>
        /// Clears the editor and unlocks it. With selectedId at 0 the next save inserts a new
        /// group; the toolbar stays locked until a save completes or a grid click ends editing.
        /// </summary>
        private void btnAddNewUser_Click(object sender, EventArgs e)
        {
            ResetInput();

            pnGroupSettings.Enabled = true;
            btnAddNew.Enabled = false;
            btnDelete.Enabled = false;
            btnEdit.Enabled = false;
        }

        /// <summary>
        /// Deselects every grid row and resets the toggles. Printer settings is the only permission
        /// a new group starts with enabled; all card-type toggles start off.
        /// </summary>
        private void ResetInput()
        {
            dgvUserGroup.SuspendLayout();
            foreach (DataGridViewRow currRow in dgvUserGroup.SelectedRows)
            {
                currRow.Selected = false;
            }
            dgvUserGroup.ResumeLayout();

            selectedId = 0;
            tbName.SetText("");
            cbEditLayouts.Checked = false;
            cbEditCardtypes.Checked = false;
            cbEditData.Checked = false;
            cbEditUser.Checked = false;
            cbCreateCardtypes.Checked = false;
            cbPrint.Checked = false;
            cbMultiprint.Checked = false;
            cbChangeSettings.Checked = false;
            chbFileImport.Checked = false;
            cbFileExport.Checked = false;
            cbChangePrinterSettings.Checked = true;

            foreach (Control ctrl in pnCardtypes.Controls)
            {
                foreach (Control ctrl2 in ctrl.Controls)
                {
                    if (ctrl2 is CheckBox)
                    {
                        ((CheckBox)ctrl2).Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Needs a selected row. The check for linked users, the confirmation and the delete all
        /// run in DeleteWorker_DoWork.
        /// </summary>
        private void btnDeleteUser_Click(object sender, EventArgs e)
        {
            if (dgvUserGroup.SelectedRows.Count == 0)
            {
                return;
            }
            IDO360_UserGroup ugroup = (IDO360_UserGroup)dgvUserGroup.SelectedRows[0].Tag;

            System.ComponentModel.BackgroundWorker deleteWorker = new System.ComponentModel.BackgroundWorker();
            deleteWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(DeleteWorker_DoWork);
            deleteWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(DeleteWorker_RunWorkerCompleted);
            deleteWorker.RunWorkerAsync(ugroup);
        }

        /// <summary>
        /// e.Result is a string listing the linked users, 1 when the user declined, or 0 after a
        /// delete. Only the 0 case rebuilds the grid and refreshes the panel from whatever row is
        /// then selected.
        /// </summary>
        private void DeleteWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            if (e.Result is string)
            {
                string retVal = (e.Result as string);
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.UserGroupConnectedToUsers) + ":\r\n" + retVal, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            int err = (int)e.Result;
            if (err != 0)
            {
                return;
            }
            InitDGV();
            DisplayGroupSettings();
        }

        /// <summary>
        /// Deletes only when GroupConnectedToUsers reports no linked users. Otherwise the names are
        /// joined one per line, e.g. users a and b give "- a\r\n- b\r\n", for the completed handler
        /// to show.
        /// </summary>
        private void DeleteWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            IDO360_UserGroup ugroup = (IDO360_UserGroup)e.Argument;
            DatabaseWrapper DBConn = new DatabaseWrapper(config.systemDBConfig);
            List<string> resultList = new List<string>();
            e.Result = 0;

            if (!DBConn.GroupConnectedToUsers(ugroup.roleId, ref resultList))
            {
                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Btn_Delete) + "?", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    e.Result = 1;
                    return;
                }

                DBConn.DeleteUserGroup(ugroup.roleId);
                // selectedId is reset because the deleted group no longer has a row to reselect.
                selectedId = 0;
                InitGroups();
            }
            else
            {
                string retVal = "";
                foreach (string currS in resultList)
                {
                    retVal += "- " + currS + "\r\n";
                }
                e.Result = retVal;
            }
        }

        private void dgvUserGroup_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws each toggle as a pill with a white knob. For a 46x22 box the diameter is 21, the
        /// left arc sits at x 0 and the right at 46-21-2=23, and the knob is 17 wide: at x
        /// 46-22+1=25 when checked and at x 2 when unchecked.
        /// </summary>
        private void cbEditLayouts_Paint(Object sender, PaintEventArgs e)
        {
            CheckBox cb = sender as CheckBox;

            int rectDiameter = cb.Height - 1;

            Rectangle rectLeft = new Rectangle(0 , 0, rectDiameter, rectDiameter);
            Rectangle rectRight = new Rectangle(cb.Width - rectDiameter - 2, 0, rectDiameter, rectDiameter);
                       
            System.Drawing.Drawing2D.GraphicsPath pathComposite = new System.Drawing.Drawing2D.GraphicsPath();
            pathComposite.StartFigure();
            pathComposite.AddArc(rectLeft, 90, 180);
            pathComposite.AddArc(rectRight, 270, 180);
            pathComposite.CloseFigure();
                       
            int rectElli = cb.Height - 5;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // The toggles use Appearance.Button, so the whole face is cleared to the parent's
            // color before drawing; the area outside the pill then matches the panel.
            e.Graphics.Clear(cb.Parent.BackColor);

            // Green when checked and enabled, light gray when checked but disabled. Unchecked
            // toggles use the outline color with the knob on the left whether enabled or not.
            if (cb.Checked && cb.Enabled)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), pathComposite);
                e.Graphics.FillEllipse(new SolidBrush(Color.White),
                                       new Rectangle(cb.Width - cb.Height + 1, 2, rectElli  , rectElli ));
            }
            else if (cb.Checked && !cb.Enabled)
            {
                e.Graphics.FillPath(new SolidBrush(Color.LightGray), pathComposite);
                e.Graphics.FillEllipse(new SolidBrush(Color.White),
                                       new Rectangle(cb.Width - cb.Height + 1, 2, rectElli, rectElli));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), pathComposite);
                e.Graphics.FillEllipse(new SolidBrush(Color.White),
                                       new Rectangle(2,2, rectElli , rectElli ));
            }
        }

        /// <summary>
        /// Draws a light-gray rounded border with 10px corner arcs. The right and bottom arcs are
        /// moved in 2px so the stroke stays inside the control; for the 181x480 panel they start at
        /// x 169 and y 468. AddArc joins each arc to the previous one with a line, and the last
        /// AddLine draws the left edge.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Control ctrl = sender as Control;
            int radVal = 10;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            System.Drawing.Drawing2D.GraphicsPath gpOutline = new System.Drawing.Drawing2D.GraphicsPath();
            gpOutline.AddArc(0, 0, radVal, radVal, 180, 90);
            gpOutline.AddArc(ctrl.Width - radVal - 2, 0, radVal, radVal, 270, 90);
            gpOutline.AddArc(ctrl.Width - radVal - 2, ctrl.Height - radVal - 2, radVal, radVal, 0, 90);
            gpOutline.AddArc(0, ctrl.Height - radVal - 2, radVal, radVal, 90, 90);
            gpOutline.AddLine(0, ctrl.Height - radVal, 0, radVal / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gpOutline);
        }

        private void ucUserGroups_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Unlocks the panel for the selected group; selectedId is kept, so the next save updates
        /// that group.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            pnGroupSettings.Enabled = true;
            btnEdit.Enabled = false;
            btnAddNew.Enabled = false;
            btnDelete.Enabled = false;
        }

        /// <summary>
        /// Sets the first CheckBox in each card-type row to match; each row built by InitData holds
        /// exactly one, so the loop stops there.
        /// </summary>
        private void chbMarkAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control currL in pnCardtypes.Controls)
            {
                if (currL is Panel)
                {
                    foreach (Control currL2 in ((Panel)currL).Controls)
                    {
                        if(currL2 is CheckBox)
                        {
                            ((CheckBox)currL2).Checked = chbMarkAll.Checked;
                            break;
                        }
                    }
                }

            }
        }

    }
}
