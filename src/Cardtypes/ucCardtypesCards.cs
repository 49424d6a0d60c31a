/*
 * Loads card types, their column setup and per-card-type counters on a BackgroundWorker. It then
 * passes the card count to the ucPageInfo pager, whose PAGE_CHANGED callback renders one index
 * range as ucCardTypeCardElement tiles in a 4x2 table. Selection and default-card-type marking
 * work by walking the tiles in that table, so every child of tableCardTypes must be such a tile.
 * The worker's completion handler calls master, so SetSubscription must run before LoadCardTypes.
 * FillElemsThread runs a plain thread over the cards, and a WinForms timer polls it after Stop
 * until it has ended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;

namespace ID_Office_360.src.Cardtypes
{
    public class ucCardtypesCards : UserControl
    {
        private IDO360_DBConfig config;
        private string cardtypeCol = "";
        private FillElemsThread fillElems;
        private System.Windows.Forms.Timer tmrThread;
        /// <summary>
        /// Filled by the worker in getCardtypeSlave_DoWork and indexed directly by PAGE_CHANGED, so
        /// pages must not be requested before loading completes.
        /// </summary>
        private List<IDO360_CardType> cards;
        private ucCardTypesControl master;
        /// <summary>
        /// Customer fields first, then system fields; the same list instance is handed to every
        /// tile built from it.
        /// </summary>
        private List<object> columns = new List<object>();
        /// <summary>
        /// Maps cardTypeId to a counter; card types without an entry are shown with counter 0.
        /// </summary>
        private Dictionary<int, int> counters = new Dictionary<int, int>();

        private IContainer components;
        private Panel pnPages;
        private Panel pnPagesContainer;
        private TableLayoutPanel tableCardTypes;
        private Panel pnSpacer;
        private ucPageInfo ucPageInfo;
        private Panel pnOutLine;
        private Panel panel1;
        private BackgroundWorker getCardtypeSlave;

        public ucCardtypesCards()
        {
            InitializeComponent();

            // No Interval is set, so the Windows Forms default of 100 ms applies; the timer only
            // runs after StopThread and polls until the old thread has exited.
            tmrThread = new System.Windows.Forms.Timer();
            tmrThread.Tick += new EventHandler(this.TmrThread_Tick);

            // Double buffering keeps the hand-drawn outline and shadow from flickering on repaint.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Registers this control with the pager so page changes arrive in PAGE_CHANGED; master
        /// must be set here because the completion handler calls master.Notify.
        /// </summary>
        public void SetSubscription(ucCardTypesControl master)
        {
            this.master = master;
            ucPageInfo.Subscribe(SUBSCRIBER.CARD_CARDS, this);
        }

        //PageInfo Subscriptions
        public void PAGE_CHANGED(int indexFrom, int IndexTo)
        {
            tableCardTypes.SuspendLayout();
            // Old tiles are removed and new ones created on every page change; layout stays
            // suspended so the table does not re-layout after each Add.
            tableCardTypes.Controls.Clear();

            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);

            // The range is inclusive and both bounds index cards directly. For example, with 8 per
            // page, page 2 of 11 cards would be indexes 8 to 10.
            for (int i = indexFrom; i <= IndexTo; i++)
            {
                // Looks up the counter for this card type; e.g. counters {3: 12} gives 12 for card
                // type 3 and the default 0 for card type 5.
                List<int> counterList = counters.Where(x => x.Key == cards[i].cardTypeId).Select(x => x.Value).ToList();
                int counter = 0;

                if (counterList.Count > 0) counter = counterList.First();

                ucCardTypeCardElement card = new ucCardTypeCardElement(cards[i], master, counter, this, columns);
                card.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                // The first tile on each page starts selected, so a page always opens with a
                // selection.
                if (i == indexFrom)
                {
                    card.selected = true;
                }
                tableCardTypes.Controls.Add(card);
            }


            tableCardTypes.ResumeLayout(false);
            tableCardTypes.PerformLayout();

            // New tiles start without the default marker, so it is re-applied after every rebuild.
            CheckStandardCardtype();
        }

        /// <summary>
        /// Returns the card type of the first selected tile in table order, or null when none is
        /// selected or the page is empty.
        /// </summary>
        public IDO360_CardType GetSelectedCard()
        {
            IDO360_CardType cardtypeRes = null;

            foreach (Control c in tableCardTypes.Controls)
            {
                ucCardTypeCardElement cardElem = (ucCardTypeCardElement)c;

                if (cardElem.selected)
                {
                    cardtypeRes = cardElem.GetCardType();
                    break;
                }
            }

            return cardtypeRes;
        }

        /// <summary>
        /// Returns 0 when nothing is selected, which cannot be told apart from a selected card
        /// whose counter is 0.
        /// </summary>
        public int GetSelectedCardCounter()
        {
            int counterRes = 0;

            foreach (Control c in tableCardTypes.Controls)
            {
                ucCardTypeCardElement cardElem = (ucCardTypeCardElement)c;

                if (cardElem.selected)
                {
                    counterRes = cardElem.counter;
                    break;
                }
            }

            return counterRes;
        }

        /// <summary>
        /// Keeps selection exclusive: the tile with the matching id is selected and all others are
        /// cleared; an id not on this page clears every tile.
        /// </summary>
        public void LayoutClicked(int layoutID)
        {
            foreach (Control c in tableCardTypes.Controls)
            {
                ucCardTypeCardElement cardElem = (ucCardTypeCardElement)c;
                if (cardElem.GetCardType().cardTypeId == layoutID)
                {
                    cardElem.SetSelection();
                }
                else
                {
                    cardElem.RemoveSelection();
                }
            }
        }

        /// <summary>
        /// Marks only the tile whose id equals the system default card type and clears the marker
        /// on all others.
        /// </summary>
        public void CheckStandardCardtype()
        {
            int defaultCardTypeID = frmMainApp.GetSysConfig().defaultCardtypeId;

            foreach (Control c in tableCardTypes.Controls)
            {
                ucCardTypeCardElement cardElem = (ucCardTypeCardElement)c;
                if (cardElem.GetCardType().cardTypeId == defaultCardTypeID)
                {
                    cardElem.SetAsStandard();
                }
                else
                {
                    cardElem.DisableAsStandard();
                }
            }
        }

        /// <summary>
        /// A request made while the worker is still running is dropped, not queued.
        /// </summary>
        public void LoadCardTypes()
        {
            if (!getCardtypeSlave.IsBusy)
            {
                getCardtypeSlave.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Thread.Join(0) returns true once the thread has ended; only then is the timer stopped
        /// and the reference released.
        /// </summary>
        private void TmrThread_Tick(object sender, EventArgs e)
        {
            if (fillElems.IsStopped())
            {
                tmrThread.Stop();
                fillElems = null;
            }
        }

        /// <summary>
        /// The previous thread is only signalled, not awaited, so old and new threads can overlap
        /// briefly; cards must already be loaded.
        /// </summary>
        public void StartThread()
        {
            StopThread();

            fillElems = new FillElemsThread(SynchronizationContext.Current, ProcessMsg, cards);
            fillElems.Start();
        }

        private void StopThread()
        {
            if (fillElems != null)
            {
                fillElems.Stop();
                tmrThread.Start();
            }
        }

        public void ProcessMsg(object param)
        {
            ucCardTypeCardElement DescAndPic = (ucCardTypeCardElement)param;
        }

        /// <summary>
        /// Draws a light-grey rounded border with 10 px corner arcs; GraphicsPath joins consecutive
        /// arcs with straight lines, and the final AddLine closes the left edge. The second path
        /// fills the wedge between the bottom-right arc and the true corner in the darkest shadow
        /// grey, so the border blends into the drop shadow.
        /// </summary>
        private void pnOutLine_Paint(object sender, PaintEventArgs e)
        {
            Control control = (sender as Control);

            int arcWidth = 10;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, arcWidth, arcWidth, 180, 90);
            path.AddArc(control.Width - arcWidth, 0, arcWidth, arcWidth, 270, 90);
            path.AddArc(control.Width - arcWidth, control.Height - arcWidth, arcWidth, arcWidth, 0, 90);
            path.AddArc(0, control.Height - arcWidth, arcWidth, arcWidth, 90, 90);
            path.AddLine(0, control.Height - arcWidth, 0, arcWidth / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);

            path = new GraphicsPath();
            path.AddArc(control.Width - arcWidth, control.Height - arcWidth, arcWidth, arcWidth, 0, 90);
            path.AddLine(control.Width - arcWidth, control.Height, control.Width, control.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), path);
        }

        private void ucCardtypesCards_Paint(object sender, PaintEventArgs e)
        {
            Color[] shadowColor = new Color[5];
            shadowColor[0] = Color.FromArgb(181, 181, 181);
            shadowColor[1] = Color.FromArgb(195, 195, 195);
            shadowColor[2] = Color.FromArgb(211, 211, 211);
            shadowColor[3] = Color.FromArgb(225, 225, 225);
            shadowColor[4] = Color.FromArgb(235, 235, 235);

            Pen p = new Pen(shadowColor[2]);
            using (p)
            {
                foreach (Control c in (sender as Control).Controls)
                {
                    Point linesFrom = c.Location;
                    linesFrom.Y += c.Height;

                    for (int i = 0; i < 5; i++)
                    {
                        p.Color = shadowColor[i];

                        e.Graphics.DrawLine(p, linesFrom.X + i + 2, linesFrom.Y, linesFrom.X + c.Width + i, linesFrom.Y); //horizontal
                        e.Graphics.DrawLine(p, linesFrom.X + c.Width + i, linesFrom.Y - c.Height + 2, linesFrom.X + c.Width + i, linesFrom.Y); //vertical

                        linesFrom.Y++;
                    }

                    GraphicsPath path = new GraphicsPath();
                    path.AddArc(c.Width + c.Location.X, c.Height + c.Location.Y, 15, 15, 0, -90);
                    path.AddLine(c.Location.X + c.Width, c.Location.Y + c.Height + 5, c.Location.X + c.Width + 5, c.Location.Y + c.Height + 5);
                    e.Graphics.FillPath(Brushes.White, path);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread and only assigns fields; the UI reads them later in the
        /// completion handler. Column configurations are matched into the customer and system field
        /// lists by ref before those lists are combined into columns.
        /// </summary>
        private void getCardtypeSlave_DoWork(object sender, DoWorkEventArgs e)
        {
            config = ConfigWrapper.GetConfigData(false);

            DatabaseWrapper db = new DatabaseWrapper(config.systemDBConfig);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);

            columns = new List<object>();
            List<SystemField> sysConfigs = customerDB.GetSystemFields();
            List<CustomerField> customerConfigs = customerDB.GetCustomerColumns(config.customerTable);

            List<ColumnConfiguration> colConfigsList = db.GetColumnConfigurations();
            DatabaseWrapper.MatchColumnConfigs(colConfigsList, ref customerConfigs, ref sysConfigs);

            List<string> prio = db.GetPrioColumns();

            foreach (CustomerField cf in customerConfigs)
                columns.Add(cf);

            foreach (SystemField sf in sysConfigs)
                columns.Add(sf);

            // Counters default to GetCustomerCounter; if the sys_cardType system field maps to a
            // customer column with the same name, they are replaced by counts from that column,
            // and the last matching column wins.
            cards = db.GetLayouts(false);
            counters = db.GetCustomerCounter(frmMainApp.GetSysConfig());

            foreach (SystemField sfx in sysConfigs)
            {
                if (sfx.systemField == ESystemField.sys_cardType)
                {
                    if (string.IsNullOrEmpty(sfx.configuration.mapToColumn)) continue;

                    foreach (CustomerField cff in customerConfigs)
                    {
                        if (sfx.configuration.mapToColumn.Equals(cff.name))
                        {
                            counters = customerDB.GetCustomerCounterFromTable(cff, cards, frmMainApp.GetSysConfig());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A failed load only shows the message and leaves the pager unchanged. Past page 1, the
        /// current page is kept and only the item count is refreshed; otherwise the pager is reset
        /// to 8 items per page, matching the 4x2 table.
        /// </summary>
        private void getCardtypeSlave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            if (ucPageInfo.currentPage > 1)
            {
                ucPageInfo.UpdateConfiguration(cards.Count);
                ucPageInfo.SendPageUpdate();
                master.Notify(this);
            }
            else
            {
                ucPageInfo.SetConfiguration(false, 8, cards.Count);
                master.Notify(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks controls in reverse order of addition, so pnPagesContainer docks to the
        /// bottom first, pnSpacer above it, and tableCardTypes fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnPages = new Panel();
            this.ucPageInfo = new ucPageInfo();
            this.panel1 = new Panel();
            this.pnPagesContainer = new Panel();
            this.tableCardTypes = new TableLayoutPanel();
            this.pnSpacer = new Panel();
            this.pnOutLine = new Panel();
            this.getCardtypeSlave = new BackgroundWorker();
            this.pnPages.SuspendLayout();
            this.pnPagesContainer.SuspendLayout();
            this.pnOutLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnPages
            // 
            this.pnPages.BackColor = Color.White;
            this.pnPages.Controls.Add(this.ucPageInfo);
            this.pnPages.Controls.Add(this.panel1);
            this.pnPages.Dock = DockStyle.Fill;
            this.pnPages.Location = new Point(0, 0);
            this.pnPages.Name = "pnPages";
            this.pnPages.Size = new Size(1170, 41);
            this.pnPages.TabIndex = 2;
            // 
            // ucPageInfo
            // 
            this.ucPageInfo.BackColor = Color.White;
            this.ucPageInfo.Dock = DockStyle.Fill;
            this.ucPageInfo.Location = new Point(0, 1);
            this.ucPageInfo.Name = "ucPageInfo";
            this.ucPageInfo.Size = new Size(1170, 40);
            this.ucPageInfo.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.LightGray;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1170, 1);
            this.panel1.TabIndex = 1;
            // 
            // pnPagesContainer
            // 
            this.pnPagesContainer.Controls.Add(this.pnPages);
            this.pnPagesContainer.Dock = DockStyle.Bottom;
            this.pnPagesContainer.Location = new Point(5, 646);
            this.pnPagesContainer.Name = "pnPagesContainer";
            this.pnPagesContainer.Size = new Size(1170, 41);
            this.pnPagesContainer.TabIndex = 0;
            // 
            // tableCardTypes
            // 
            this.tableCardTypes.BackColor = Color.White;
            this.tableCardTypes.ColumnCount = 4;
            this.tableCardTypes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableCardTypes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableCardTypes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableCardTypes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableCardTypes.Dock = DockStyle.Fill;
            this.tableCardTypes.Location = new Point(5, 5);
            this.tableCardTypes.Name = "tableCardTypes";
            this.tableCardTypes.RowCount = 2;
            this.tableCardTypes.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableCardTypes.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableCardTypes.Size = new Size(1170, 557);
            this.tableCardTypes.TabIndex = 0;
            // 
            // pnSpacer
            // 
            this.pnSpacer.Dock = DockStyle.Bottom;
            this.pnSpacer.Location = new Point(5, 562);
            this.pnSpacer.Name = "pnSpacer";
            this.pnSpacer.Size = new Size(1170, 84);
            this.pnSpacer.TabIndex = 1;
            // 
            // pnOutLine
            // 
            this.pnOutLine.Controls.Add(this.tableCardTypes);
            this.pnOutLine.Controls.Add(this.pnSpacer);
            this.pnOutLine.Controls.Add(this.pnPagesContainer);
            this.pnOutLine.Dock = DockStyle.Fill;
            this.pnOutLine.Location = new Point(10, 10);
            this.pnOutLine.Name = "pnOutLine";
            this.pnOutLine.Padding = new Padding(5);
            this.pnOutLine.Size = new Size(1180, 692);
            this.pnOutLine.TabIndex = 2;
            this.pnOutLine.Paint += new PaintEventHandler(this.pnOutLine_Paint);
            // 
            // getCardtypeSlave
            // 
            this.getCardtypeSlave.WorkerReportsProgress = true;
            this.getCardtypeSlave.WorkerSupportsCancellation = true;
            this.getCardtypeSlave.DoWork += new DoWorkEventHandler(this.getCardtypeSlave_DoWork);
            this.getCardtypeSlave.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.getCardtypeSlave_RunWorkerCompleted);
            // 
            // ucCardtypesCards
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnOutLine);
            this.Name = "ucCardtypesCards";
            this.Padding = new Padding(10, 10, 10, 5);
            this.Size = new Size(1200, 707);
            this.Paint += new PaintEventHandler(this.ucCardtypesCards_Paint);
            this.pnPages.ResumeLayout(false);
            this.pnPagesContainer.ResumeLayout(false);
            this.pnOutLine.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Wraps one background thread over a card list; Stop only sets the event, and IsStopped must
    /// not be called before Start because thread is null until then.
    /// </summary>
    public class FillElemsThread
    {
        private Thread thread;
        private SynchronizationContext context;
        private SendOrPostCallback callback;
        private List<IDO360_CardType> cards;
        /// <summary>
        /// Manual reset means the event stays signalled after Set until it is explicitly reset.
        /// </summary>
        ManualResetEvent ShutdownEvt = new ManualResetEvent(false);

        public FillElemsThread(SynchronizationContext context, SendOrPostCallback callback, List<IDO360_CardType> cards)
        {
            this.context = context;
            this.callback = callback;
            this.cards = cards;
        }

        public void Start()
        {
            thread = new Thread(Execute);
            thread.Start();
        }

        public void Stop()
        {
            ShutdownEvt.Set();
        }

        public bool IsStopped()
        {
            return thread.Join(0);
        }

        /// <summary>
        /// Enumerates the list instance passed to the constructor; if that list is modified during
        /// enumeration, the foreach throws InvalidOperationException.
        /// </summary>
        private void Execute()
        {
            foreach (IDO360_CardType iCard in cards)
            {

            }
        }
    }
}
