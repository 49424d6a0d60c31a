/*
 * Shows one card type as a WinForms tile with a preview of its front layout, its name shrunk to
 * fit, the number of linked data records, and a context menu. The constructor localizes the menu,
 * stores its inputs and calls InitCard, which builds the preview with LayoutEditorWrapper or
 * FastReportWrapper depending on frmMainApp.useLayoutEditor. Edit, copy, delete, data and protocol
 * requests go to master, while selection clicks and the default-card-type recheck go to myMaster.
 * ProcessMessage takes updated layout fields and redraws the preview. The default menu item saves
 * the system configuration on a BackgroundWorker, then asks myMaster to recheck.
 */
using ID_Office_360.src.DataStructures;
using ID_Office_360.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Language;
using ID_Office_360.src.Database;
using ID_Office_360.src.LayoutEditor;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Licensing;

namespace ID_Office_360.src.Cardtypes
{

    public class ucCardTypeCardElement : UserControl
    {
        /// <summary>
        /// Card type shown by this tile; ProcessMessage overwrites its layout and coding fields,
        /// and every preview is rebuilt from its layoutFront.
        /// </summary>
        private IDO360_CardType cardType;
        /// <summary>
        /// Receives edit, copy, delete, data and protocol requests for this card type.
        /// </summary>
        private ucCardTypesControl master;
        /// <summary>
        /// Loaded once in the constructor; its customer and system database settings are used by
        /// the delete handler and by the background save of the default card type.
        /// </summary>
        private IDO360_DBConfig config;
        private string cardtypeCol = "";
        /// <summary>
        /// Number of data records linked to the card type; it is shown in lbDataCount, and deletion
        /// is only offered when it is zero.
        /// </summary>
        public int counter = 0;
        /// <summary>
        /// Receives selection clicks (by card type id) and the standard-card-type recheck after a
        /// save.
        /// </summary>
        ucCardtypesCards myMaster;
        /// <summary>
        /// Column list passed to FastReportWrapper.InitDatatable whenever the preview is built
        /// without the layout editor.
        /// </summary>
        private List<object> columns = new List<object>();
        /// <summary>
        /// Read by PaintGrayBorder to pick highlight colors; changed through SetSelection and
        /// RemoveSelection.
        /// </summary>
        public bool selected = false;
        private System.Windows.Forms.Timer timer;

        // Resize parameter for not selected show more button
        private Size showMoreNotSelected = new Size(24, 40);
        /// <summary>
        /// Create graphic - layout layer structur 
        /// </summary>
        /// 
        public ucCardTypeCardElement(IDO360_CardType cardType, ucCardTypesControl master, int counter, ucCardtypesCards myMaster, List<object> columns)
        {
            // Must run first, because the following lines set texts on menu items and panels that
            // InitializeComponent creates.
            InitializeComponent();

            // Localized texts replace the designer's default menu captions; the default item keeps
            // its designer text.
            this.anzeigenToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Context_Data);
            this.bearbeitenToolStripMenuItem.Text =LocaleWrapper.GetMsg(localeComponent.Context_Edit);
            this.copyCardtype.Text = LocaleWrapper.GetMsg(localeComponent.Context_Copy);
            this.protokollToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Context_Protocol);
            this.löschenToolStripMenuItem.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Delete);

            // Set the Image for the Show_More Container
            this.pnShowMore.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            // Fields are stored before InitCard, which reads cardType and columns.
            this.cardType = cardType;
            this.master = master;
            this.counter = counter;
            this.myMaster = myMaster;
            this.config = ConfigWrapper.GetConfigData(false);
            this.columns = columns;
            InitCard();
        }

        /// <summary>
        /// Layout of the item is create now
        /// </summary>
        /// 
        private void InitCard()
        {
            // The default marker starts hidden; SetAsStandard shows it when ProcessMessage finds
            // this card type is the configured default.
            this.pnStandard.Visible = false;
            // Edit, copy and delete entries are hidden for roles without editCardtype; the edit
            // and delete handlers check the role again.
            this.bearbeitenToolStripMenuItem.Visible = frmMainApp.GetCurrentUser().userRole.editCardtype;
            this.copyCardtype.Visible = frmMainApp.GetCurrentUser().userRole.editCardtype;
            this.löschenToolStripMenuItem.Visible = frmMainApp.GetCurrentUser().userRole.editCardtype;

            // set cardtye layoutname
            this.lbLayoutName.Text = cardType.name;

            // Runs after the name is set so the measurement uses the real text; ScaleFont only
            // ever shrinks the font.
            this.ScaleFont(this.lbLayoutName);



            // A non-empty front layout gets a rendered preview; an empty one gets a blank image or
            // an empty FastReport preview.
            if (!string.IsNullOrEmpty(cardType.layoutFront))
            {
                if (frmMainApp.useLayoutEditor)
                {
                    // Layout editor preview is rendered with an empty field list and rounded with
                    // radius 25 on the Surface color.
                    Image _img = LayoutEditorWrapper.GetPreviewImage(cardType.layoutFront, new List<VarFieldDesc>()).RoundCorners(25, ColorCodes.Surface);
                    this.pbLayout.Image = _img;
                }
                else
                {

                    // GetPreview takes no arguments, so it renders what the InitDatatable call
                    // just before it prepared; the two calls must stay in this order.
                    FastReportWrapper.InitDatatable(columns, cardType.layoutFront, null);
                    Bitmap _temp_img = FastReportWrapper.GetPreview();
                    this.pbLayout.Image = _temp_img.RoundCorners(10, Color.White);
                }
               
            }
            else
            {
                if (frmMainApp.useLayoutEditor)
                {
                    Image _img = Properties.Resources.blank_white.RoundCorners(25, ColorCodes.Surface);
                    this.pbLayout.Image = _img;
                }
                else
                {

                    // Without the layout editor, an empty layout still goes through FastReport
                    // with an empty layout string.
                    FastReportWrapper.InitDatatable(columns, "", null);
                    Bitmap _temp_img = FastReportWrapper.GetPreview();
                    this.pbLayout.Image = _temp_img.RoundCorners(10, Color.White);
                }

                }

            // set cardtype datacount
            string _count = (counter == 0 ? "0" : counter.ToString()) + " " + (counter == 1 ? LocaleWrapper.GetMsg(localeComponent.Data_singular) : LocaleWrapper.GetMsg(localeComponent.Data_plural));
            // Singular text only for exactly one record: counter 1 gives "1 " plus the singular
            // text, while 0 or 125 give "0 " or "125 " plus the plural text.
            this.lbDataCount.Text = _count;

            // Cleaning
            GC.Collect();
            // Collect, wait for finalizers, collect again: the second pass reclaims objects whose
            // finalizers ran during the wait, such as replaced preview images.
            GC.WaitForPendingFinalizers();
            GC.Collect();

        }

        // Timer tick - Stop Timer
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Stopping in the tick makes the timer fire once per Start.
            this.timer.Stop();
        }

        /// <summary>
        /// Return cardtype
        /// </summary>
        /// <returns></returns>
        public IDO360_CardType GetCardType()
        {
            // Returns the stored instance, so it reflects any fields replaced by ProcessMessage.
            return cardType;
        }

        // ---------- EVENTS

        private void ScaleFont(Label lab)
        {
            // Any exception, for example from Font when the computed size is zero or not finite,
            // is swallowed and leaves the font unchanged.
            try
            {
                // Fits text by the tighter axis: a 152x36 label whose text measures 190x22 gives
                // hRatio 36/22≈1.64 and wRatio 152/190=0.8, so ratio 0.8 and size 14.25*0.8=11.4.
                SizeF extent = TextRenderer.MeasureText(lab.Text, lab.Font);
                float hRatio = lab.Height / extent.Height;
                float wRatio = lab.Width / extent.Width;
                float ratio = (hRatio < wRatio) ? hRatio : wRatio;
                float newSize = lab.Font.Size * ratio;
                Font _f = new Font(lab.Font.FontFamily, newSize, lab.Font.Style);
                // A larger result is discarded, so the font only shrinks; after a shrink, later
                // resizes never enlarge it again.
                if (_f.Size > lab.Font.Size)
                {
                    return;
                }
                lab.Font = _f;

            }
            catch (Exception)
            {

            }
        }


        private void pnShowMore_MouseEnter(object sender, EventArgs e)
        {
            // Entering or hovering tints the more icon with the Primary color; leaving restores
            // the black icon set in the constructor.
            this.pnShowMore.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
        }

        private void pnShowMore_MouseHover(object sender, EventArgs e)
        {
            this.pnShowMore.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
        }

        private void pnShowMore_MouseLeave(object sender, EventArgs e)
        {
            this.pnShowMore.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.more_vert_FILL0_wght700_GRAD0_opsz48, ColorCodes.Black, 22, 0);
        }

        // Click on ShowMore Container
        private void pnShowMore_Click(object sender, EventArgs e)
        {
            // Opens the menu at the cursor's screen position, the same as a right click on the
            // tile.
            contextShowMore.Show(Cursor.Position);
        }

        // Bearbeiten triggert external Event
        private void bearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Role is checked again here, so the action is refused even if the item were shown.
            if (frmMainApp.GetCurrentUser().userRole.editCardtype)
            {
                this.master.ActionEditCard(cardType, false);
            }
        }


        // Calculate Fontsize for LayoutName
        private void ucCardTypeCardElement_SizeChanged(object sender, EventArgs e)
        {
            this.ScaleFont(lbLayoutName);
        }


        /// <summary>
        /// Double-clicking the preview opens the editor, under the same role check as the menu
        /// item.
        /// </summary>
        private void pnLayoutImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (frmMainApp.GetCurrentUser().userRole.editCardtype)
            {
                this.master.ActionEditCard(cardType, false);
            }
        }

        // Löschen triggert external Event

        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Users without editCardtype get no response.
            if (!frmMainApp.GetCurrentUser().userRole.editCardtype)
            {
                return;
            }
            DatabaseWrapper db = new DatabaseWrapper(config.customerDBConfig);
            // Only a card type with no linked records can be deleted; otherwise an error box
            // explains the link.
            if (this.counter == 0)
            {

                if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Btn_Delete)+"?",LocaleWrapper.GetMsg(localeComponent.Txt_Info), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Cursor.Hide();

                    // The card type row is deleted through the system database, not the customer
                    // one.
                    DatabaseWrapper _cdb = new DatabaseWrapper(config.systemDBConfig);
                    _cdb.DeleteCardType(cardType);
                    Cursor.Show();
                    // Master is told after the database delete so it can refresh its list.
                    this.master.ActionDeleteCard();
                }
            }
            else
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_CardtypesLinked), LocaleWrapper.GetMsg(localeComponent.Txt_Error), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///  Data show action event
        /// </summary>
        private void anzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the data records of this card type through master.
            this.master.ShowCardtypeData(this.cardType);
        }

        /// <summary>
        /// Trigger Show Cardtype protocol
        /// </summary>

        private void protokollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the protocol of this card type through master.
            this.master.ShowCardtypeProtocol(this.cardType);
        }
        /// <summary>
        /// On Copy Cardtype
        /// </summary>

        private void copyCardtype_Click(object sender, EventArgs e)
        {
            // Copy is refused only when isLicenced returns false and isMaxLayoutReached returns
            // true; otherwise it continues to the role check.
            bool _lic = false;
            if (!LicenseWrapper.isLicenced(ref _lic) && LicenseWrapper.isMaxLayoutReached())
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Info_LayoutLimit));
                return;
            }
            // Copying needs createCardtype, and ActionEditCard is called with true, unlike edit
            // and double-click, which pass false.
            if (frmMainApp.GetCurrentUser().userRole.createCardtype)
            {
                this.master.ActionEditCard(this.cardType, true);
            }
        }

        // Selection of card
        private void ucCardTypeCardElement_MouseClick(object sender, MouseEventArgs e)
        {
            // Shared by the control, card holder, preview and both labels: a right click opens the
            // menu, and any other button selects this card type by id through myMaster.
            if (e.Button == MouseButtons.Right)
            {
                contextShowMore.Show(Cursor.Position);
            }
            else
            {
                this.myMaster.LayoutClicked(this.cardType.cardTypeId);
            }
        }

        /// <summary>
        /// Update value of cardtype 
        /// </summary>
        public void ProcessMessage(Object sender)
        {
            // The cast throws if sender is not an IDO360_CardType; only the four layout and coding
            // fields are copied, and the name and other fields stay as they were.
            IDO360_CardType _cardtypeTemp = (IDO360_CardType)sender;
            this.cardType.layoutFront = _cardtypeTemp.layoutFront;
            this.cardType.layoutBack = _cardtypeTemp.layoutBack;
            this.cardType.codingFiles = _cardtypeTemp.codingFiles;
            this.cardType.uniC10CodingInfo = _cardtypeTemp.uniC10CodingInfo;
            // Redraw Layout
            if (!string.IsNullOrEmpty(cardType.layoutFront))
            {
                if (frmMainApp.useLayoutEditor)
                {
                    Image _img = LayoutEditorWrapper.GetPreviewImage(this.cardType.layoutFront, new List<VarFieldDesc>()).RoundCorners(25, ColorCodes.Surface);
                    this.pbLayout.Image = _img;
                }
                else
                {
                    FastReportWrapper.InitDatatable(columns, this.cardType.layoutFront, null);
                    Bitmap _temp_img = FastReportWrapper.GetPreview();
                    this.pbLayout.Image = _temp_img.RoundCorners(10, Color.White);
                }
            }
            else
            {
                // An empty front layout always gets the blank image here, in both editor modes.
                Image _img = Properties.Resources.blank_white.RoundCorners(25, ColorCodes.Surface);
                this.pbLayout.Image = _img;
            }

            // Cleaning
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            // Check for Standard cardtype
            if (frmMainApp.GetSysConfig().useDefaultCardtype && frmMainApp.GetSysConfig().defaultCardtypeId == cardType.cardTypeId)
            {
                SetAsStandard();
            }


        }

        // Als Standard setzen
        private void alsStandardSetzenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SystemConfiguration _sysConfig = frmMainApp.GetSysConfig();
            // CheckOnClick is set, so Checked already holds the new state when Click runs;
            // unchecked means the user turned the default off.
            if (!alsStandardSetzenToolStripMenuItem.Checked)
            {
                _sysConfig.useDefaultCardtype = false;
                _sysConfig.defaultCardtypeId = 0;
                // Clearing runs at once, but checking does not call SetAsStandard here.
                DisableAsStandard();
            }
            else
            {
                _sysConfig.useDefaultCardtype = true;
                _sysConfig.defaultCardtypeId = this.cardType.cardTypeId;
            }
            // The shared configuration object is changed on the UI thread first, then saved on a
            // worker thread so the database write does not block the UI.
            BackgroundWorker _worker = new BackgroundWorker();
            _worker.DoWork += Worker_DoWork;
            _worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            _worker.RunWorkerAsync(_sysConfig);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The completion event is raised after the save, so the recheck runs after
            // SetSysConfig has stored the new configuration.
            this.myMaster.CheckStandardCardtype();

        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Save to DB
            SystemConfiguration _sysConfig = (SystemConfiguration)e.Argument;
            // Reads the config field from the worker thread; the system database holds the system
            // configuration.
            DatabaseWrapper _cdb = new DatabaseWrapper(config.systemDBConfig);
            _cdb.SaveSystemConfig(_sysConfig);
            // Stored in the main app only after the database save returns.
            frmMainApp.SetSysConfig(_sysConfig);
        }

        /// <summary>
        /// Select this cardtype 
        /// </summary>
        /// 

        public void SetSelection()
        {
            // The flag must be set before PaintGrayBorder runs, because it reads selected to
            // choose the colors and font style.
            selected = true;
            PaintGrayBorder(pnCardHolder, new PaintEventArgs(this.pnCardHolder.CreateGraphics(), pnCardHolder.ClientRectangle));
            this.ucCardTypeCardElement_Paint(this, new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle));
        }

        public void RemoveSelection()
        {
            // Clearing the flag first makes PaintGrayBorder restore the black labels, gray
            // separator and regular font.
            selected = false;
            PaintGrayBorder(pnCardHolder, new PaintEventArgs(this.pnCardHolder.CreateGraphics(), pnCardHolder.ClientRectangle));
            this.ucCardTypeCardElement_Paint(this, new PaintEventArgs(this.CreateGraphics(), this.ClientRectangle));
        }
        /// <summary>
        /// Declare this cardtype as standard cardtype
        /// </summary>
        /// 
        public void SetAsStandard()
        {
            // Keeps the menu check mark in step with the green tick marker.
            this.alsStandardSetzenToolStripMenuItem.Checked = true;
            this.pnStandard.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.tick_inside_circle, Color.LimeGreen, 0, 0);
            this.pnStandard.Visible = true;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
        /// <summary>
        /// Declare this cardtype as noraml cardtype
        /// </summary>
        public void DisableAsStandard()
        {
            // Does nothing visible unless the marker is showing, but the garbage collection below
            // runs every time.
            if (this.pnStandard.Visible)
            {
                this.pnStandard.BackgroundImage = null;
                this.pnStandard.Visible = false;
                this.alsStandardSetzenToolStripMenuItem.Checked = false;
                if (!string.IsNullOrEmpty(cardType.layoutFront))
                {
                    if (frmMainApp.useLayoutEditor)
                    {
                        Image _img= LayoutEditorWrapper.GetPreviewImage(cardType.layoutFront, new List<VarFieldDesc>()).RoundCorners(25, ColorCodes.Surface);
                        this.pbLayout.Image = _img;
                    }
                    else
                    {

                        FastReportWrapper.InitDatatable(columns, cardType.layoutFront, null);
                        Bitmap _temp_img = FastReportWrapper.GetPreview();
                        // Unlike InitCard, the FastReport preview is rounded with radius 25 here.
                        this.pbLayout.Image = _temp_img.RoundCorners(25, Color.White);
                    }
                }
                else
                {
                    Image _img = Properties.Resources.blank_white.RoundCorners(25, ColorCodes.Surface);
                    this.pbLayout.Image = _img;
                }

                // Update repaints the invalidated areas right away instead of waiting for the next
                // paint cycle.
                this.Update();
            }
            // Cleaning
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        private void PaintGrayBorder(object sender, PaintEventArgs e)
        {
            // Selected tiles use the Primary color and a bold name; unselected ones use black
            // text, a LightGray separator and a regular name. It also runs on every pnCardHolder
            // paint.
            this.lbLayoutName.ForeColor = this.selected ? ColorCodes.Primary : Color.Black;
            this.lbDataCount.ForeColor = this.selected ? ColorCodes.Primary : Color.Black;
            this.pnSeparator.BackColor = this.selected ? ColorCodes.Primary : Color.LightGray;
            FontStyle _bStyle = this.selected ? FontStyle.Bold : FontStyle.Regular;
            // A new Font keeps the size chosen by ScaleFont and changes only the style.
            this.lbLayoutName.Font = new Font(this.lbLayoutName.Font.FontFamily.Name, this.lbLayoutName.Font.Size, _bStyle);

        }

        private void ucCardTypeCardElement_Paint(object sender, PaintEventArgs e)
        {
        }

   
        private void ucCardTypeCardElement_Click(object sender, EventArgs e)
        {
            Console.WriteLine("Card Clicked");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which also owns contextShowMore.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tile: a card holder with the preview filling the space under a header holding
        /// the name, default marker, more button, record count and a one-pixel separator, plus the
        /// six-item context menu whose default entry toggles on click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextShowMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.anzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCardtype = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.protokollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alsStandardSetzenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnCardHolder = new System.Windows.Forms.Panel();
            this.pnContainer = new System.Windows.Forms.Panel();
            this.pnImgContainer = new System.Windows.Forms.Panel();
            this.pbLayout = new System.Windows.Forms.PictureBox();
            this.pnInfoMainContainer = new System.Windows.Forms.Panel();
            this.pnName = new System.Windows.Forms.Panel();
            this.lbLayoutName = new System.Windows.Forms.Label();
            this.pnStandard = new System.Windows.Forms.Panel();
            this.pnShowMore = new System.Windows.Forms.Panel();
            this.pnInfoContainer = new System.Windows.Forms.Panel();
            this.lbDataCount = new System.Windows.Forms.Label();
            this.pnSeparator = new System.Windows.Forms.Panel();
            this.contextShowMore.SuspendLayout();
            this.pnCardHolder.SuspendLayout();
            this.pnContainer.SuspendLayout();
            this.pnImgContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLayout)).BeginInit();
            this.pnInfoMainContainer.SuspendLayout();
            this.pnName.SuspendLayout();
            this.pnInfoContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextShowMore
            // 
            this.contextShowMore.BackColor = System.Drawing.Color.White;
            this.contextShowMore.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextShowMore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anzeigenToolStripMenuItem,
            this.bearbeitenToolStripMenuItem,
            this.copyCardtype,
            this.löschenToolStripMenuItem,
            this.protokollToolStripMenuItem,
            this.alsStandardSetzenToolStripMenuItem});
            this.contextShowMore.Name = "contextMenuStrip1";
            this.contextShowMore.ShowCheckMargin = true;
            this.contextShowMore.ShowImageMargin = false;
            this.contextShowMore.Size = new System.Drawing.Size(141, 136);
            // 
            // anzeigenToolStripMenuItem
            // 
            this.anzeigenToolStripMenuItem.Name = "anzeigenToolStripMenuItem";
            this.anzeigenToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.anzeigenToolStripMenuItem.Text = "Datensätze";
            this.anzeigenToolStripMenuItem.Click += new System.EventHandler(this.anzeigenToolStripMenuItem_Click);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            this.bearbeitenToolStripMenuItem.Click += new System.EventHandler(this.bearbeitenToolStripMenuItem_Click);
            // 
            // copyCardtype
            // 
            this.copyCardtype.Name = "copyCardtype";
            this.copyCardtype.Size = new System.Drawing.Size(140, 22);
            this.copyCardtype.Text = "Kopieren";
            this.copyCardtype.Click += new System.EventHandler(this.copyCardtype_Click);
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.löschenToolStripMenuItem.Text = "Löschen";
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // protokollToolStripMenuItem
            // 
            this.protokollToolStripMenuItem.Name = "protokollToolStripMenuItem";
            this.protokollToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.protokollToolStripMenuItem.Text = "Protokoll";
            this.protokollToolStripMenuItem.Click += new System.EventHandler(this.protokollToolStripMenuItem_Click);
            // 
            // alsStandardSetzenToolStripMenuItem
            // 
            this.alsStandardSetzenToolStripMenuItem.CheckOnClick = true;
            this.alsStandardSetzenToolStripMenuItem.Name = "alsStandardSetzenToolStripMenuItem";
            this.alsStandardSetzenToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.alsStandardSetzenToolStripMenuItem.Text = "Default";
            this.alsStandardSetzenToolStripMenuItem.Click += new System.EventHandler(this.alsStandardSetzenToolStripMenuItem_Click);
            // 
            // pnCardHolder
            // 
            this.pnCardHolder.BackColor = System.Drawing.Color.White;
            this.pnCardHolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnCardHolder.Controls.Add(this.pnContainer);
            this.pnCardHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCardHolder.Location = new System.Drawing.Point(5, 5);
            this.pnCardHolder.Name = "pnCardHolder";
            this.pnCardHolder.Padding = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.pnCardHolder.Size = new System.Drawing.Size(245, 230);
            this.pnCardHolder.TabIndex = 2;
            this.pnCardHolder.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintGrayBorder);
            this.pnCardHolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCardTypeCardElement_MouseClick);
            // 
            // pnContainer
            // 
            this.pnContainer.Controls.Add(this.pnImgContainer);
            this.pnContainer.Controls.Add(this.pnInfoMainContainer);
            this.pnContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContainer.Location = new System.Drawing.Point(10, 5);
            this.pnContainer.Name = "pnContainer";
            this.pnContainer.Size = new System.Drawing.Size(230, 220);
            this.pnContainer.TabIndex = 0;
            // 
            // pnImgContainer
            // 
            this.pnImgContainer.Controls.Add(this.pbLayout);
            this.pnImgContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnImgContainer.Location = new System.Drawing.Point(0, 57);
            this.pnImgContainer.Name = "pnImgContainer";
            this.pnImgContainer.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.pnImgContainer.Size = new System.Drawing.Size(230, 163);
            this.pnImgContainer.TabIndex = 0;
            // 
            // pbLayout
            // 
            this.pbLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLayout.Location = new System.Drawing.Point(15, 10);
            this.pbLayout.Name = "pbLayout";
            this.pbLayout.Size = new System.Drawing.Size(215, 153);
            this.pbLayout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLayout.TabIndex = 0;
            this.pbLayout.TabStop = false;
            this.pbLayout.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCardTypeCardElement_MouseClick);
            this.pbLayout.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnLayoutImage_MouseDoubleClick);
            // 
            // pnInfoMainContainer
            // 
            this.pnInfoMainContainer.BackColor = System.Drawing.Color.White;
            this.pnInfoMainContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnInfoMainContainer.Controls.Add(this.pnName);
            this.pnInfoMainContainer.Controls.Add(this.pnInfoContainer);
            this.pnInfoMainContainer.Controls.Add(this.pnSeparator);
            this.pnInfoMainContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnInfoMainContainer.Location = new System.Drawing.Point(0, 0);
            this.pnInfoMainContainer.Name = "pnInfoMainContainer";
            this.pnInfoMainContainer.Padding = new System.Windows.Forms.Padding(15, 0, 15, 1);
            this.pnInfoMainContainer.Size = new System.Drawing.Size(230, 57);
            this.pnInfoMainContainer.TabIndex = 0;
            // 
            // pnName
            // 
            this.pnName.BackColor = System.Drawing.Color.White;
            this.pnName.Controls.Add(this.lbLayoutName);
            this.pnName.Controls.Add(this.pnStandard);
            this.pnName.Controls.Add(this.pnShowMore);
            this.pnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnName.Location = new System.Drawing.Point(15, 0);
            this.pnName.Name = "pnName";
            this.pnName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnName.Size = new System.Drawing.Size(200, 36);
            this.pnName.TabIndex = 1;
            // 
            // lbLayoutName
            // 
            this.lbLayoutName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLayoutName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLayoutName.Location = new System.Drawing.Point(5, 0);
            this.lbLayoutName.Name = "lbLayoutName";
            this.lbLayoutName.Size = new System.Drawing.Size(152, 36);
            this.lbLayoutName.TabIndex = 0;
            this.lbLayoutName.Text = "Layoutname";
            this.lbLayoutName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbLayoutName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCardTypeCardElement_MouseClick);
            // 
            // pnStandard
            // 
            this.pnStandard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnStandard.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnStandard.Location = new System.Drawing.Point(157, 0);
            this.pnStandard.Name = "pnStandard";
            this.pnStandard.Size = new System.Drawing.Size(21, 36);
            this.pnStandard.TabIndex = 1;
            // 
            // pnShowMore
            // 
            this.pnShowMore.BackColor = System.Drawing.Color.White;
            this.pnShowMore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnShowMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnShowMore.Location = new System.Drawing.Point(178, 0);
            this.pnShowMore.Name = "pnShowMore";
            this.pnShowMore.Size = new System.Drawing.Size(22, 36);
            this.pnShowMore.TabIndex = 0;
            this.pnShowMore.Click += new System.EventHandler(this.pnShowMore_Click);
            this.pnShowMore.MouseEnter += new System.EventHandler(this.pnShowMore_MouseEnter);
            this.pnShowMore.MouseLeave += new System.EventHandler(this.pnShowMore_MouseLeave);
            this.pnShowMore.MouseHover += new System.EventHandler(this.pnShowMore_MouseHover);
            // 
            // pnInfoContainer
            // 
            this.pnInfoContainer.BackColor = System.Drawing.Color.White;
            this.pnInfoContainer.Controls.Add(this.lbDataCount);
            this.pnInfoContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnInfoContainer.Location = new System.Drawing.Point(15, 36);
            this.pnInfoContainer.Name = "pnInfoContainer";
            this.pnInfoContainer.Size = new System.Drawing.Size(200, 19);
            this.pnInfoContainer.TabIndex = 2;
            // 
            // lbDataCount
            // 
            this.lbDataCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDataCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDataCount.Location = new System.Drawing.Point(0, 0);
            this.lbDataCount.Name = "lbDataCount";
            this.lbDataCount.Size = new System.Drawing.Size(200, 19);
            this.lbDataCount.TabIndex = 1;
            this.lbDataCount.Text = "125 Datensätze";
            this.lbDataCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDataCount.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCardTypeCardElement_MouseClick);
            // 
            // pnSeparator
            // 
            this.pnSeparator.BackColor = System.Drawing.Color.LightGray;
            this.pnSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnSeparator.Location = new System.Drawing.Point(15, 55);
            this.pnSeparator.Name = "pnSeparator";
            this.pnSeparator.Size = new System.Drawing.Size(200, 1);
            this.pnSeparator.TabIndex = 3;
            // 
            // ucCardTypeCardElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnCardHolder);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.Name = "ucCardTypeCardElement";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(255, 240);
            this.SizeChanged += new System.EventHandler(this.ucCardTypeCardElement_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucCardTypeCardElement_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucCardTypeCardElement_MouseClick);
            this.contextShowMore.ResumeLayout(false);
            this.pnCardHolder.ResumeLayout(false);
            this.pnContainer.ResumeLayout(false);
            this.pnImgContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLayout)).EndInit();
            this.pnInfoMainContainer.ResumeLayout(false);
            this.pnName.ResumeLayout(false);
            this.pnInfoContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for designer components; contextShowMore is created inside it so Dispose
        /// releases the menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnName;
        private System.Windows.Forms.Panel pnInfoContainer;
        private System.Windows.Forms.Panel pnShowMore;
        private System.Windows.Forms.Label lbLayoutName;
        private System.Windows.Forms.Panel pnCardHolder;
        private System.Windows.Forms.ContextMenuStrip contextShowMore;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anzeigenToolStripMenuItem;
        private System.Windows.Forms.Label lbDataCount;
        private System.Windows.Forms.Panel pnContainer;
        private System.Windows.Forms.Panel pnInfoMainContainer;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem protokollToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyCardtype;
        /// <summary>
        /// Default marker, shown by SetAsStandard and hidden by DisableAsStandard.
        /// </summary>
        private System.Windows.Forms.Panel pnStandard;
        private System.Windows.Forms.ToolStripMenuItem alsStandardSetzenToolStripMenuItem;
        private System.Windows.Forms.Panel pnImgContainer;
        private System.Windows.Forms.Panel pnSeparator;
        private System.Windows.Forms.PictureBox pbLayout;
    }
}
