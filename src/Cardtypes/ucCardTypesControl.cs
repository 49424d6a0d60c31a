/*
 * Hosts the card type page: a toolbar of pill-shaped buttons above two stacked views, the card
 * type overview (showCardTypes) and the card type editor (createNewCardType). InitControl must run
 * first: it stores the main form, sets localized texts and icons, and finds the card type system
 * field. LoadConfiguration must run before delete or set-default, because those read the config it
 * stores; it then reopens the current page through SetPage. The fields page, editMode, copyCard
 * and selectedCardtype decide what SetPage loads into the editor. Notify, given one of the views,
 * brings it to the front and swaps which toolbar buttons have width. Deleting and changing the
 * default card type run on BackgroundWorkers whose completion handlers refresh the overview.
 */
using ADOX;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;
using ID_Office_360.src.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace ID_Office_360.src.Cardtypes
{
    public partial class ucCardTypesControl : UserControl
    {
        #region Component fields

        /// <summary>
        /// Resting sizes of the two view-switch panels. The mouse handlers widen them by 2 pixels
        /// and restore these sizes on leave; for example, 25x46 becomes 27x46 while hovered.
        /// </summary>
        private Size pnListNotSelected = new Size(24, 46);
        private Size pnCardsNotSelected = new Size(25, 46);
        private Size pnAddNewNotSelected = new Size(52, 46);

        #endregion Component fields

        #region Variables

        /// <summary>
        /// Set only by SetPage: NONE for the overview, and EDIT, COPY or CREATE_NEW for the editor,
        /// depending on editMode and copyCard.
        /// </summary>
        public PAGE_STATE state = PAGE_STATE.NONE;
        /// <summary>
        /// Assigned only in LoadConfiguration; btnDelete_Click and both DoWork handlers dereference
        /// it, so they need LoadConfiguration to have run.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// The last page passed to SetPage; LoadConfiguration reopens it. InitControl starts it at
        /// CARDS.
        /// </summary>
        private CARD_PAGE page;
        /// <summary>
        /// Chooses the editor mode in SetPage(EDIT): true loads selectedCardtype, false opens an
        /// empty new card type. ActionEditCard sets it true, and add-new and delete set it false.
        /// </summary>
        private bool editMode = false;
        /// <summary>
        /// Read only when editMode is true; it makes the editor open selectedCardtype as a copy,
        /// with state COPY.
        /// </summary>
        private bool copyCard = false;

        private IDO360_CardType selectedCardtype;

        /// <summary>
        /// Starts as an empty SystemField and is replaced in InitControl by the first sys_cardType
        /// field. ShowCardtypeData uses it as the filter column.
        /// </summary>
        private SystemField cardtypeField = new SystemField();
        private frmMainApp mainApp;

        #endregion Variables

        #region Init

        public ucCardTypesControl()
        {
            InitializeComponent();
        }

        public void UpdateUserRights()
        {
            // Visibility follows the current user's role: add and copy need the create right, edit
            // and delete need the edit right, and save needs either one. The default, data and log
            // panels are not touched here. Notify changes only widths, so a panel hidden here
            // stays hidden.
            pnAddNew.Visible = frmMainApp.GetCurrentUser().userRole.createCardtype;
            pnSave.Visible = frmMainApp.GetCurrentUser().userRole.createCardtype || frmMainApp.GetCurrentUser().userRole.editCardtype;
            pnEdit.Visible = frmMainApp.GetCurrentUser().userRole.editCardtype;
            pnCopy.Visible = frmMainApp.GetCurrentUser().userRole.createCardtype;
            pnDelete.Visible = frmMainApp.GetCurrentUser().userRole.editCardtype;
        }

        public void SetSaveBtnActive(bool active)
        {
            btnSave.Enabled = active;
            // Update repaints the invalidated area at once, so the changed enabled state shows
            // without waiting for the message loop.
            this.Update();
        }

        /// <summary>
        /// Initialize control, with language dependent info
        /// </summary>
        public void InitControl(frmMainApp app)
        {
            mainApp = app;
            // Starting at CARDS makes the first LoadConfiguration show the overview.
            page = CARD_PAGE.CARDS;

            // set texts from lanugage
            btnSave.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Save);
            btnAddNew.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_New);
            btnGoBack.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Msg_GoBack);
            btnCopy.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Context_Copy);
            btnDelete.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Delete);
            btnSetDefault.Text = "  Default";
            btnEdit.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Context_Edit);
            btnShowData.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Data_plural);
            btnShowLog.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Txt_History);

            // Icons are rendered from SVG resources in black at the given pixel size; the mouse
            // handlers re-render them in ColorCodes.Primary and back to black.
            btnGoBack.Image = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Black, 20);
            btnSave.Image = SVGImporter.GetBitmap(Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
            btnSetDefault.Image = SVGImporter.GetBitmap(Properties.Resources.tick_inside_circle, ColorCodes.Black, 18);
            btnAddNew.Image = SVGImporter.GetBitmap(Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnDelete.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnCopy.Image = SVGImporter.GetBitmap(Properties.Resources.content_copy_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
            btnEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
            btnShowLog.Image = SVGImporter.GetBitmap(Properties.Resources.history_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
            btnShowData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Black, 20);

            // The data button's label length depends on the language, so its font comes from
            // LocaleWrapper; Notify likewise takes pnData's width from LocaleWrapper.GetPanelSize.
            btnShowData.Font = LocaleWrapper.GetButtonFont();

            // get system fields
            DatabaseWrapper dbWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData().systemDBConfig);
            // Reads the system field list from the system database each time InitControl runs.
            List<SystemField> systemFields = dbWrapper.GetSystemFields();

            SystemField systemField;
            // Only the first sys_cardType match is kept. If none exists, cardtypeField keeps its
            // empty default.
            foreach (SystemField sf in systemFields)
            {
                if (sf.systemField == ESystemField.sys_cardType)
                {
                    systemField = sf;
                    cardtypeField = systemField;
                    break;
                }
            }
        }

        /// <summary>
        /// Loads configuration and set the correct page.
        /// </summary>
        public void LoadConfiguration()
        {
            config = ConfigWrapper.GetConfigData();
            SetPage(page, true);
        }

        /// <summary>
        /// Toggle between visible pages.
        /// </summary>
        public void SetPage(CARD_PAGE page, bool loadConfig = false)
        {
            this.page = page;

            // Skips the reload when the page content holds nothing but the editor. While both
            // views that the designer adds are present, this check fails and the switch below
            // always runs.
            if (loadConfig == true && pnPageContent.Controls.Count == 1 && pnPageContent.Controls[0] is ucEditCardtype)
            {
                return;
            }

            switch (page)
            {
                case CARD_PAGE.CARDS:
                    state = PAGE_STATE.NONE;
                    // Clears the editor's saved, in-edit and error flags so that a later visit to
                    // the editor does not start with the previous session's state.
                    createNewCardType.cardSaved = false;
                    createNewCardType.isInEdit = false;
                    createNewCardType.saveError = false;
                    // Registers this control with the overview before the overview loads its card
                    // types.
                    showCardTypes.SetSubscription(this);
                    showCardTypes.LoadCardTypes();
                    break;

                case CARD_PAGE.EDIT:
                    {
                        if (editMode == true)
                        {
 
                            // Example: ActionEditCard(card, true) sets copyCard to true, giving
                            // state COPY. The editor then receives the card, true for edit mode,
                            // this control and the copy flag.
                            state = copyCard ? PAGE_STATE.COPY : PAGE_STATE.EDIT;

                            createNewCardType.SetSubscription(selectedCardtype, true, this, copyCard);
                            createNewCardType.SetMain(mainApp);
                        }
                        else
                        {
                            state = PAGE_STATE.CREATE_NEW;

                            // A new card type gets a null card type and false for edit mode.
                            createNewCardType.SetSubscription(null, false, this);
                            createNewCardType.SetMain(mainApp);
                        }
                    }
                    // Runs for both editor branches, after the subscription above has told the
                    // editor what to load.
                    createNewCardType.LoadConfiguration();
                    break;

                // LIST only records the page in this.page; no view is loaded.
                case CARD_PAGE.LIST:
                    break;

                default:
                    break;
            }
        }

        #endregion Init

        #region Observer Implementation

        /// <summary>
        /// Toggles the toolbar by width rather than visibility. Left-docked panels with width 0
        /// take no space, so the remaining buttons close up. The overview shows the action buttons
        /// at 129 pixels and collapses back and save; any other view does the reverse.
        /// </summary>
        public void Notify(UserControl control)
        {
            if (control is ucCardtypesCards)
            {
                pnGoBack.Width = 0;
                pnSave.Width = 0;
                pnAddNew.Width = 129;
                pnEdit.Width = 129;
                pnCopy.Width = 129;
                pnDelete.Width = 129;
                pnAsDefault.Width = 129;
                pnData.Width = LocaleWrapper.GetPanelSize();
                pnLog.Width = 129;
                // These panels sit in pnFilter, which the designer gives zero height, so toggling
                // them does not change the layout.
                pnAddNewCard.Visible = true;
                pnBackNav.Visible = false;
                pnSaveCardtype.Visible = false;
            }
            else
            {
                pnAddNewCard.Visible = false;
                pnBackNav.Visible = true;
                pnSaveCardtype.Visible = true;
                pnGoBack.Width = 129;
                pnSave.Width = 129;
                pnAddNew.Width = 0;
                pnEdit.Width = 0;
                pnCopy.Width = 0;
                pnDelete.Width = 0;
                pnAsDefault.Width = 0;
                pnData.Width = 0;
                pnLog.Width = 0;
            }

            // Both views are Fill-docked in pnPageContent, so the one brought to the front is the
            // one that shows.
            control.BringToFront();

            // The main form is told about the change only while its current navigation is the card
            // types page.
            if(mainApp.currentNav == NAVIGATION.CARDTYPES)
            {
                mainApp.Notify_Cardtypes();
            }
        }

        /// <summary>
        /// A null selection returns before any flag changes, so the current page and edit state
        /// stay as they were.
        /// </summary>
        public void ActionEditCard(IDO360_CardType selected, bool copy = false)
        {
            if (selected == null)
            {
                return;
            }

            editMode = true;
            selectedCardtype = selected;
            copyCard = copy;
            SetPage(CARD_PAGE.EDIT);
        }

        public void ActionDeleteCard()
        {
            // Clears editMode and reloads the current page. After a delete from the overview, page
            // is CARDS, so the list reloads without the deleted card type.
            editMode = false;
            LoadConfiguration();
        }

        /// <summary>
        /// Builds a VALUE filter of type CARDTYPE holding the single id of the card, on the card
        /// type system column, and passes it to the main form to show the matching records. A null
        /// card does nothing.
        /// </summary>
        public void ShowCardtypeData(IDO360_CardType card)
        {
            if (card == null)
            {
                return;
            }

            // create filter
            DbFilterElement filter = new DbFilterElement();
            filter.filterType = DbFilterElementType.CARDTYPE;
            filter.condition = DbFilterCondition.VALUE;
            filter.cardTypeIds.Add(card.cardTypeId);
            filter.systemColumn = cardtypeField;

            //request Data - forward to Coordinator
            mainApp.ShowCardtype(filter);
        }

        public void ShowCardtypeProtocol(IDO360_CardType card)
        {
            // Only the card type id is passed; the main form shows that card type's protocol.
            mainApp.ShowCardtypeProtocol(card.cardTypeId);
        }

        #endregion Observer Implementation

        #region Navigation

        private void pnSwitchToCards_Click(object sender, EventArgs e)
        {
            // SetPage(CARDS) does not read editMode; the flag matters only on a later switch to
            // EDIT that is not preceded by ActionEditCard or add-new.
            editMode = true;
            SetPage(CARD_PAGE.CARDS);
        }

        private void pnSwitchToListView_Click(object sender, EventArgs e)
        {
            editMode = true;
            SetPage(CARD_PAGE.LIST);
        }

        private void pnAddNewCard_Click(object sender, EventArgs e)
        {
            // The handler re-checks the create right, so the panel click and btnAddNew do nothing
            // for users without it, whatever their visibility.
            if (!frmMainApp.GetCurrentUser().userRole.createCardtype)
            {
                return;
            }

            bool isStudentVersion = false;
            bool isLicensed = LicenseWrapper.isLicenced(ref isStudentVersion);
            // The layout limit is checked only for unlicensed installs: licensed ones skip
            // isMaxLayoutReached and always continue.
            if (!isLicensed && LicenseWrapper.isMaxLayoutReached())
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_LayoutLimit));
                return;
            }

            // With editMode false, SetPage(EDIT) opens an empty card type in state CREATE_NEW.
            editMode = false;
            SetPage(CARD_PAGE.EDIT);
        }

        private void pnAddNewCard_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pnAddNewCard_MouseHover(object sender, EventArgs e)
        {
            this.toolTipCards.Show("Neu", pnAddNewCard);
        }

        private void pnAddNewCard_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pnSwitchToCards_MouseEnter(object sender, EventArgs e)
        {
            // Hover feedback is shown by widening the icon panel by 2 pixels; MouseLeave restores
            // pnCardsNotSelected.
            pnSwitchToCards.Size = pnCardsNotSelected + new Size(2, 0);
        }

        private void pnSwitchToCards_MouseHover(object sender, EventArgs e)
        {
            pnSwitchToCards.Size = pnCardsNotSelected + new Size(2, 0);
            this.toolTipCards.Show("Kachelansicht", pnSwitchToCards);
        }

        private void pnSwitchToCards_MouseLeave(object sender, EventArgs e)
        {
            pnSwitchToCards.Size = pnCardsNotSelected;
        }

        private void pnSwitchToListView_MouseEnter(object sender, EventArgs e)
        {
            pnSwitchToListView.Size = pnListNotSelected + new Size(2, 0);
        }

        private void pnSwitchToListView_MouseHover(object sender, EventArgs e)
        {
            pnSwitchToListView.Size = pnListNotSelected + new Size(2, 0);
            this.toolTipCards.Show(LocaleWrapper.GetMsg(localeComponent.Display_List), pnSwitchToListView);
        }

        private void pnSwitchToListView_MouseLeave(object sender, EventArgs e)
        {
            pnSwitchToListView.Size = pnListNotSelected;
        }

        /// <summary>
        /// Handles leaving the editor. With unsaved edits the user is asked to save. Yes saves and
        /// returns without switching, so the editor stays open with its flags cleared. No sets the
        /// editor's RESET flag and falls through to the overview. On the overview, nothing happens.
        /// </summary>
        private void lbMainNavigation_Click(object sender, EventArgs e)
        {
            if (page == CARD_PAGE.EDIT && createNewCardType.wasEdited())
            {
                DialogResult result = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Msg_SaveSettings), "", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // Goes through the button handler, which calls SaveCard(true), unlike the
                    // public SaveCard, which calls SaveCard(false).
                    btnSaveCardType_Click(this, new EventArgs());

                    createNewCardType.isInEdit = false;
                    createNewCardType.saveError = false;
                    return;
                }
                else
                {
                    createNewCardType.RESET = true;
                }
            }

            // Example: on page EDIT with no edits, the dialog is skipped and SetPage(CARDS)
            // returns to the overview.
            if (page == CARD_PAGE.EDIT)
            {
                SetPage(CARD_PAGE.CARDS);
            }
        }

        public void Escape()
        {
            // Escape from outside this control uses the same path as the back button, including
            // the save prompt.
            lbMainNavigation_Click(this, new EventArgs());
        }

        private void btnBackNav_Click(object sender, EventArgs e)
        {
            lbMainNavigation_Click(this, new EventArgs());
        }

        /// <summary>
        /// Checks if cardtype was edited.
        /// </summary>
        /// <returns>True if was edited.</returns>
        public bool isInEdit()
        {
            return createNewCardType.wasEdited();
        }

        /// <summary>
        /// Sets reset flag and automatically resets on form closed.
        /// </summary>
        public void ResetInEdit()
        {
            createNewCardType.RESET = true;
        }

        public void SaveCard()
        {
            // Saves without the button path's true argument. isInEdit is cleared only when the
            // editor reports no save error, so a failed save leaves it set.
            if (page == CARD_PAGE.EDIT && createNewCardType != null)
            {
                createNewCardType.SaveCard(false);

                if (!createNewCardType.saveError)
                {
                    createNewCardType.isInEdit = false;
                }
            }
        }

        private void btnSaveCardType_Click(object sender, EventArgs e)
        {
            // Writes a timestamped line to the console on each save request.
            Console.WriteLine(String.Format("{0} Save Clicked", DateTime.Now));
            if (page == CARD_PAGE.EDIT && createNewCardType != null)
            {
                createNewCardType.SaveCard(true);
            }
        }

        /// <summary>
        /// Handles keydown event.
        /// </summary>
        /// <param name="msg">Message.</param>
        /// <param name="keyData">Key data.</param>
        /// <returns>Keypress result.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is matched for any message type, before the keydown check, and returning true
            // stops further handling of the key.
            if (keyData == Keys.Escape)
            {
                btnBackNav_Click(this, new EventArgs());
                return true;
            }

            if (msg.Msg == 0x100) // WM_KEYDOWN = 0x100
            {
                // Ctrl+S saves only while the editor page is active, because btnSaveCardType_Click
                // checks page; it still returns true and consumes the key on the overview.
                if (keyData == (Keys.S | Keys.Control))
                {
                    btnSaveCardType_Click(this, new EventArgs());
                    return true;
                }

                // All other keys go to the default processing.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion Navigation

        #region Paint

        /// <summary>
        /// Draws a pill outline on the toolbar panels. For a 129x41 panel the radius is 40: the
        /// left arc uses rectangle (0,0,40,40) from 90 degrees through 180 degrees, and the right
        /// arc uses x = 129 - 40 - 2 = 87, from 270 degrees through 180 degrees. CloseFigure joins
        /// them with the top and bottom lines, and the right edge ends at 127, inside the panel.
        /// </summary>
        private void PaintShadow(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int radius = control.Height - 1;
            Rectangle rec1 = new Rectangle(0, 0, radius, radius);
            Rectangle rec2 = new Rectangle(control.Width - radius - 2, 0, radius, radius);

            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddArc(rec1, 90, 180);
            gp.AddArc(rec2, 270, 180);
            gp.CloseFigure();

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing to white first erases the previous outline before the path is drawn again.
            e.Graphics.Clear(Color.White);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
        }

        private void PaintButton(object sender, PaintEventArgs e)
        {
        }

        #endregion Paint

        #region ToolStrip Buttons

        /// <summary>
        /// Recolors the hovered button's text and icon. The switch matches the designer's Name
        /// strings, so a renamed button or one not listed here changes only its text color.
        /// </summary>
        private void BtnMouseEnter(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = ColorCodes.Primary;
            switch ((sender as Button).Name)
            {
                case "btnGoBack":
                    this.btnGoBack.Image = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Primary, 20);
                    break;
                case "btnSave":
                    this.btnSave.Image = SVGImporter.GetBitmap(Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20);
                    break;
                case "btnSetDefault":
                    this.btnSetDefault.Image = SVGImporter.GetBitmap(Properties.Resources.tick_inside_circle, ColorCodes.Primary, 18);
                    break;
                case "btnAddNew":
                    this.btnAddNew.Image = SVGImporter.GetBitmap(Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22);
                    break;
                case "btnDelete":
                    this.btnDelete.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20);
                    break;
                case "btnCopy":
                    this.btnCopy.Image = SVGImporter.GetBitmap(Properties.Resources.content_copy_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20);
                    break;
                case "btnEdit":
                    this.btnEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20);
                    break;
                case "btnShowLog":
                    this.btnShowLog.Image = SVGImporter.GetBitmap(Properties.Resources.history_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22);
                    break;
                case "btnShowData":
                    this.btnShowData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Primary, 20);
                    break;
            }
        }

        /// <summary>
        /// Repeats the MouseEnter recoloring on hover.
        /// </summary>
        private void BtnMouseHover(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = ColorCodes.Primary;
            switch ((sender as Button).Name)
            {
                case "btnGoBack":
                    this.btnGoBack.Image = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Primary, 20);
                    break;
                case "btnSave":
                    this.btnSave.Image = SVGImporter.GetBitmap(Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20);
                    break;
                case "btnSetDefault":
                    this.btnSetDefault.Image = SVGImporter.GetBitmap(Properties.Resources.tick_inside_circle, ColorCodes.Primary, 18);
                    break;
                case "btnAddNew":
                    this.btnAddNew.Image = SVGImporter.GetBitmap(Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22);
                    break;
                case "btnDelete":
                    this.btnDelete.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20);
                    break;
                case "btnCopy":
                    this.btnCopy.Image = SVGImporter.GetBitmap(Properties.Resources.content_copy_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20);
                    break;
                case "btnEdit":
                    this.btnEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20);
                    break;
                case "btnShowLog":
                    this.btnShowLog.Image = SVGImporter.GetBitmap(Properties.Resources.history_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22);
                    break;
                case "btnShowData":
                    this.btnShowData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Primary, 20);
                    break;
            }
        }

        /// <summary>
        /// Restores the black text and icon set in InitControl.
        /// </summary>
        private void BtnMouseLeave(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = ColorCodes.Black;
            switch ((sender as Button).Name)
            {
                case "btnGoBack":
                    this.btnGoBack.Image = SVGImporter.GetBitmap(Properties.Resources.prevpage_icon, ColorCodes.Black, 20);
                    break;
                case "btnSave":
                    this.btnSave.Image = SVGImporter.GetBitmap(Properties.Resources.save_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
                    break;
                case "btnSetDefault":
                    this.btnSetDefault.Image = SVGImporter.GetBitmap(Properties.Resources.tick_inside_circle, ColorCodes.Black, 18);
                    break;
                case "btnAddNew":
                    this.btnAddNew.Image = SVGImporter.GetBitmap(Properties.Resources.add_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
                    break;
                case "btnDelete":
                    this.btnDelete.Image = SVGImporter.GetBitmap(Properties.Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
                    break;
                case "btnCopy":
                    this.btnCopy.Image = SVGImporter.GetBitmap(Properties.Resources.content_copy_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
                    break;
                case "btnEdit":
                    this.btnEdit.Image = SVGImporter.GetBitmap(Properties.Resources.edit_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20);
                    break;
                case "btnShowLog":
                    this.btnShowLog.Image = SVGImporter.GetBitmap(Properties.Resources.history_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22);
                    break;
                case "btnShowData":
                    this.btnShowData.Image = SVGImporter.GetBitmap(Properties.Resources.list_button_with_3_elements, ColorCodes.Black, 20);
                    break;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // A null selection from the overview is dropped by ActionEditCard.
            if (frmMainApp.GetCurrentUser().userRole.editCardtype)
            {
                ActionEditCard(showCardTypes.GetSelectedCard());
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            bool isStudentVersion = false;
            // The layout limit is checked before the permission check, so unlicensed users at the
            // limit get the message even without the edit right. Copying then needs the edit
            // right.
            bool isLicensed = LicenseWrapper.isLicenced(ref isStudentVersion);
            if (!isLicensed && LicenseWrapper.isMaxLayoutReached())
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_LayoutLimit));
                return;
            }

            if (frmMainApp.GetCurrentUser().userRole.editCardtype)
            {
                ActionEditCard(showCardTypes.GetSelectedCard(), true);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletion needs the edit right and a selected card type.
            if (!frmMainApp.GetCurrentUser().userRole.editCardtype || showCardTypes.GetSelectedCard() == null)
            {
                return;
            }

            // check for linked cards
            int cardCount = showCardTypes.GetSelectedCardCounter();
            DatabaseWrapper userDatabase = new DatabaseWrapper(this.config.customerDBConfig);

            // Only a card type with no linked cards can be deleted; otherwise an error message is
            // shown and nothing changes.
            if (cardCount == 0)
            {
                DialogResult result = MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Btn_Delete) + "?", LocaleWrapper.GetMsg(localeComponent.Txt_Info), MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += DeleteCard_DoWork;
                    bw.RunWorkerCompleted += DeleteCard_RunWorkerCompleted;
                    // The selection is passed as the worker argument, so DoWork does not have to
                    // read the overview control from the worker thread.
                    bw.RunWorkerAsync(showCardTypes.GetSelectedCard());
                }
            }
            else
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardtypesLinked), LocaleWrapper.GetMsg(localeComponent.Txt_Error), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DeleteCard_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the worker finishes and reloads the page through ActionDeleteCard.
            ActionDeleteCard();
        }

        private void DeleteCard_DoWork(object sender, DoWorkEventArgs e)
        {
            // This local variable hides the field of the same name; the field is not changed.
            IDO360_CardType selectedCardtype = (IDO360_CardType)e.Argument;

            // delete this cardtype data from its cardtype mastible
            DatabaseWrapper userDatabaseWrapper = new DatabaseWrapper(this.config.systemDBConfig);
            // The delete goes through the system database configuration, not the customer
            // database.
            userDatabaseWrapper.DeleteCardType(selectedCardtype);
        }

        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            if (showCardTypes.GetSelectedCard() == null)
            {
                return;
            }

            // Toggles the default: choosing the current default turns it off. Example: with
            // default 5, selecting 7 sets useDefaultCardtype true and the id to 7; selecting 5
            // sets it false and the id to 0.
            int currentDefaultId = frmMainApp.GetSysConfig().defaultCardtypeId;
            int selectedCardtypeId = showCardTypes.GetSelectedCard().cardTypeId;

            SystemConfiguration config = frmMainApp.GetSysConfig();

            if (selectedCardtypeId != currentDefaultId)
            {
                config.useDefaultCardtype = true;
                config.defaultCardtypeId = selectedCardtypeId;
            }
            else
            {
                config.useDefaultCardtype = false;
                config.defaultCardtypeId = 0;
            }

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += UpdateConfig_DoWork;
            bw.RunWorkerCompleted += UpdateConfig_RunWorkerCompleted;
            // The configuration is saved on a worker thread; completion refreshes the overview's
            // default marker.
            bw.RunWorkerAsync(config);
        }

        private void UpdateConfig_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            showCardTypes.CheckStandardCardtype();
        }

        private void UpdateConfig_DoWork(object sender, DoWorkEventArgs e)
        {
            SystemConfiguration fastReportconfig = (SystemConfiguration)e.Argument;

            DatabaseWrapper userDatabaseWrapper = new DatabaseWrapper(this.config.systemDBConfig);
            // Stores the configuration in the system database, then hands it to the main form with
            // SetSysConfig, both on the worker thread.
            userDatabaseWrapper.SaveSystemConfig(fastReportconfig);

            frmMainApp.SetSysConfig(fastReportconfig);
        }

        private void btnShowData_Click(object sender, EventArgs e)
        {
            // A null selection is ignored by ShowCardtypeData.
            ShowCardtypeData(showCardTypes.GetSelectedCard());
        }

        private void btnShowLog_Click(object sender, EventArgs e)
        {
            if (showCardTypes.GetSelectedCard() == null)
            {
                return;
            }

            // Blurs the main form and creates the history window for the selected id with this
            // control; InitBackground is called on it here.
            mainApp.Blur();
            frmCardHistory cardHistory = new frmCardHistory(showCardTypes.GetSelectedCard().cardTypeId, this);
            cardHistory.InitBackground();
        }

        public void Notify_frm(Form form)
        {
            // ShowDialog blocks until the form closes, so the blur is removed only after the
            // dialog is gone.
            form.ShowDialog();
            mainApp.Unblur();
        }

        #endregion ToolStrip Buttons
    }
}
