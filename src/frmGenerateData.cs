/*
 * Creates a batch of customer records from one dialog: the user picks an optional card type, types
 * values for customer columns and sets how many records to make. Loading runs on a background
 * worker that reads configuration, card layouts, customer columns and system fields. Its
 * completion handler then builds one textbox per column and fills both comboboxes. Clicking OK
 * collects the non-empty values into a template, and a second worker copies that template once per
 * record, assigns an auto-numbered card ID when configured, and replaces bracket tokens in values
 * with padded system field values before inserting. On success loadIDs is set and the form closes;
 * an error from outside the per-record work is shown instead.
 */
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
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ID_Office_360
{
    public class frmGenerateData : Form
    {
        /// <summary>
        /// Both wrappers are created in Worker_DoWork and stay null until that runs; the OK handler
        /// and the generation worker use them afterwards.
        /// </summary>
        private DatabaseWrapper customerDB;
        private DatabaseWrapper systemDB;
        /// <summary>
        /// Card layouts from the system database; their names fill cbCardtypes, the OK handler
        /// looks them up by name, and generation looks them up by id.
        /// </summary>
        private List<IDO360_CardType> cards;
        /// <summary>
        /// Set to true only when generation returns no error message, just before the form closes.
        /// </summary>
        public bool loadIDs;
        /// <summary>
        /// Customer columns, narrowed to the priority columns when any exist; each becomes an input
        /// textbox except the primary key column.
        /// </summary>
        List<CustomerField> customerFields;
        /// <summary>
        /// Their locale names fill cbFields, the field picker of the token assistant.
        /// </summary>
        List<SystemField> systemFields;
        private SystemConfiguration configuration;
        private IDO360_DBConfig dbConfig;

        private IContainer components = null;
        private ucCombobox cbCardtypes;
        private ucTextbox tbAmount;
        private FlowLayoutPanel flowGeneratedData;
        private Panel pnOnlinePicture;
        private Button btnOnlinePicture;
        private Panel panel1;
        private ucTextbox tbFiller;
        private ucTextbox tbLen;
        private ucCombobox cbFields;
        private Button btnAddMatch;
        private ucTextbox tbRegex;
        private Panel pnAssistant;
        private CheckBox checkBox1;
        private Panel panel4;
        private Panel panel2;
        private Panel panel3;

        /// <summary>
        /// The lists start empty so the completion handler's loops still work when loading fails
        /// before assigning them.
        /// </summary>
        public frmGenerateData()
        {
            cards = new List<IDO360_CardType>();
            customerFields = new List<CustomerField>();
            systemFields = new List<SystemField>();
            configuration = new SystemConfiguration();
            dbConfig = new IDO360_DBConfig();
            InitializeComponent();
            this.Text = LocaleWrapper.GetMsg(localeComponent.Generate_Data);
            this.cbCardtypes.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Cardtype));
            this.tbAmount.SetHint(LocaleWrapper.GetMsg(localeComponent.Generate_Counter));
            // The amount defaults to 1, so OK creates a single record unless the user changes it.
            this.tbAmount.SetText("1");
            this.tbLen.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Length));
            this.tbFiller.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Filler));
            this.cbFields.SetHint(LocaleWrapper.GetMsg(localeComponent.Field));
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The composited extended style makes Windows paint the form and all its children
                // double-buffered, which reduces flicker from the custom-painted rounded panels.
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED
                return handleParam;
            }
        }

        /// <summary>
        /// Loading runs off the UI thread; RunWorkerCompleted is raised back on the UI thread,
        /// which is why controls are built only there.
        /// </summary>
        private void frmGenerateData_Load(object sender, EventArgs e)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += Worker_DoWork;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls; it only assigns fields that
        /// Worker_RunWorkerCompleted reads.
        /// </summary>
        void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            configuration = frmMainApp.GetSysConfig();
            dbConfig = ConfigWrapper.GetConfigData(false);
            customerDB = new DatabaseWrapper(dbConfig.customerDBConfig);
            systemDB = new DatabaseWrapper(dbConfig.systemDBConfig);
            // An exception from any query ends this block silently; lists assigned before it keep
            // their loaded values and the others stay empty.
            try
            {
                cards = systemDB.GetLayouts(true, false);
                customerFields = customerDB.GetCustomerColumns(configuration.customerTable, false);
                systemFields = systemDB.GetSystemFields();
                List<string> prioColumns = systemDB.GetPrioColumns();
                // When priority columns exist, only customer columns whose name equals one of them
                // are kept; with none, all columns remain. Example: columns A, B, C with priority
                // list C, A leave A and C in their original order.
                if (prioColumns.Count>0)
                {
                    // Walking backwards lets RemoveAt drop items without shifting the indexes
                    // still to be visited.
                    for (int i = customerFields.Count - 1; i >= 0; i--)
                    {
                        bool bFound = false;
                        foreach (string s in prioColumns)
                        {
                            if (s.Equals(customerFields[i].name))
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (!bFound)
                        {
                            customerFields.RemoveAt(i);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread after loading, whether or not loading failed, since e.Error is not
        /// checked.
        /// </summary>
        void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foreach (CustomerField column in customerFields)
            {
                // The primary key column gets no textbox, so its value is never entered in this
                // dialog.
                if (!column.name.Equals(configuration.customerPrimaryKey))
                {
                    ucTextbox tb = new ucTextbox();
                    tb.SetHint(column.name);
                    tb.SetText("");
                    // The column object is kept in Tag so the OK handler can map each typed value
                    // back to its column.
                    tb.Tag = column;
                    tb.Width = 265;
                    flowGeneratedData.Controls.Add(tb);
                }
            }
            List<string> cardnames = new List<string>();
            // The empty entry at index 0 is the default selection and stands for no card type; the
            // OK handler then skips SetCardtype.
            cardnames.Add("");
            foreach (IDO360_CardType card in cards)
            {
                cardnames.Add(card.name);
            }
            cbCardtypes.InitCombobox(cardnames, 0);

            List<string> fields = new List<string>();
            foreach (SystemField systemField in systemFields)
            {
                fields.Add(systemField.localeName);
            }
            // Fields are listed by locale name, the same name the token replacement compares
            // against systemDataList column.localeName.
            cbFields.InitCombobox(fields, 0);
        }

        /// <summary>
        /// Draws a pill outline: two half-circle arcs with diameter Height-1 at the left and right
        /// ends, joined by CloseFigure. For the 92x30 panel the arcs are 29x29 at x=0 and x=61.
        /// </summary>
        private void pnOnlinePicture_Paint(object sender, PaintEventArgs e)
        {
            Control p = sender as Control;
            int elipseSize = p.Height - 1;
            Rectangle arc1 = new Rectangle(0, 0, elipseSize, elipseSize);
            Rectangle arc2 = new Rectangle(p.Width - elipseSize - 2, 0, elipseSize, elipseSize);
            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.StartFigure();
                gp.AddArc(arc1, 90, 180);
                gp.AddArc(arc2, 270, 180);
                gp.CloseFigure();
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // Clearing to white first erases the previous outline before it is redrawn.
                e.Graphics.Clear(Color.White);
                e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
            }
        }

        private void btnOnlinePicture_MouseEnter(object sender, EventArgs e)
        {
            btnOnlinePicture.ForeColor = ColorCodes.Primary;
        }

        private void btnOnlinePicture_MouseHover(object sender, EventArgs e)
        {
            btnOnlinePicture.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Draws a rounded border with 10-pixel corner arcs, also used by panel4. The right and
        /// bottom arcs are inset by 2 pixels so the 1-pixel pen stays inside the client area, and
        /// GraphicsPath joins consecutive arcs with straight edges.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Control p = sender as Control;
            int elipseRadius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(0, 0, elipseRadius, elipseRadius, 180, 90);
            gp.AddArc(p.Width - elipseRadius - 2, 0, elipseRadius, elipseRadius, 270, 90);
            gp.AddArc(p.Width - elipseRadius - 2, p.Height - elipseRadius - 2, elipseRadius, elipseRadius, 0, 90);
            gp.AddArc(0, p.Height - elipseRadius - 2, elipseRadius, elipseRadius, 90, 90);
            gp.AddLine(0, p.Height - elipseRadius, 0, elipseRadius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), gp);
        }

        /// <summary>
        /// Builds a template record on the UI thread from the chosen card type and every non-empty
        /// textbox, then passes it with the count to GenerateData_DoWork.
        /// </summary>
        private void btnOnlinePicture_Click(object sender, EventArgs e)
        {
            CCustomerData data = systemDB.InitCustomerDataObject(configuration);

            string cardtypestr = cbCardtypes.GetText();
            // The card type is matched by exact name; with the blank entry or no match, the
            // template keeps the card type InitCustomerDataObject gave it.
            if (!string.IsNullOrEmpty(cardtypestr))
            {
                foreach (IDO360_CardType c in cards)
                {
                    if (c.name.Equals(cardtypestr))
                    {
                        DatabaseWrapper.SetCardtype(c.cardTypeId, ref data, c.name);
                        break;
                    }
                }
            }

            foreach (Control control in flowGeneratedData.Controls)
            {
                if (control is ucTextbox)
                {
                    CustomerField tag = (CustomerField)((ucTextbox)control).Tag;
                    string output = ((ucTextbox)control).GetText();
                    // Empty textboxes add nothing, so those columns are not part of the template.
                    if (!string.IsNullOrEmpty(output))
                    {
                        CustomerDBData customerData = new CustomerDBData();
                        customerData.column = tag;
                        customerData.value = output;
                        data.customerDataList.Add(customerData);
                    }
                }
            }
            // Non-numeric text leaves 0 and moves focus to the amount box, and 0 returns without
            // generating. A negative number passes this check, and the generation loop then runs
            // zero times.
            int amount = 0;
            try
            {
                amount = Int32.Parse(tbAmount.GetText());
            }
            catch (Exception)
            {
                tbAmount.Focus();
            }
            if (amount == 0)
            {
                return;
            }
            BackgroundWorker generateWorker = new BackgroundWorker();
            generateWorker.DoWork += GenerateData_DoWork;
            generateWorker.RunWorkerCompleted += GenerateData_RunWorkerCompleted;
            // The template and the amount travel as a two-item list; GenerateData_DoWork reads
            // them back by index 0 and 1 in this order.
            generateWorker.RunWorkerAsync(new List<object> { data, amount });
        }

        void GenerateData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null or empty result means success; any message is shown and the form stays open.
            string output = e.Result as string;
            if(!string.IsNullOrEmpty(output))
            {
                MessageBox.Show(output);
                return;
            }
            loadIDs = true;
            this.Close();
        }

        void GenerateData_DoWork(object sender, DoWorkEventArgs e)
        {
            CCustomerData data = (CCustomerData)((List<object>)e.Argument)[0];
            int amount = (int)((List<object>)e.Argument)[1];
            // Auto numbering is used only when the trigger is INSERT. With no card type it is kept
            // only under global numbering. A card type without autoNum keeps it only under global
            // numbering and leaves autoNumCard null, while a card type with autoNum becomes
            // autoNumCard.
            bool autoNumTrigger = configuration.autoNumTrigger == AutoNumTrigger.INSERT;
            bool global = configuration.globalAutoNum;
            IDO360_CardType autoNumCard = null;
            // An empty string is the success signal read by GenerateData_RunWorkerCompleted.
            e.Result = "";
            if (autoNumTrigger)
            {
                if (data.cardtype == 0)
                {
                    //wenn kein layout vorhanden
                    if (!global)
                    {
                        autoNumTrigger = false;
                    }
                }
                else
                {
                    foreach (IDO360_CardType card in cards)
                    {
                        if (card.cardTypeId == data.cardtype)
                        {
                            if (!card.autoNum)
                            {
                                if (!global)
                                {
                                    autoNumTrigger = false;
                                }
                                break;
                            }
                            autoNumCard = card;
                            break;
                        }
                    }
                }
            }
            try
            {
                // Both connections are opened once and reused for every record.
                customerDB.Connect();
                systemDB.Connect();
                for (int i = 0; i < amount; i++)
                {
                    // A failure on one record skips only that record, and the loop goes on with
                    // the next.
                    try
                    {
                        CCustomerData newData = systemDB.InitCustomerDataObject(configuration);
                        DatabaseWrapper.SetCreated(frmMainApp.GetCurrentUser(), DateTime.Now, ref newData);
                        DatabaseWrapper.SetCardtype(data.cardtype, ref newData, "");
                        // Values are copied into new objects, so token replacement on this record
                        // leaves the template unchanged for the following ones.
                        foreach (CustomerDBData customerData in data.customerDataList)
                        {
                            CustomerDBData column = new CustomerDBData();
                            column.column = customerData.column;
                            column.value = customerData.value;
                            newData.customerDataList.Add(column);
                        }

                        if (autoNumTrigger)
                        {
                            bool setCardid = true;
                            int cardId = 0;
                            // Global range: the highest existing global card ID plus one, or
                            // autoNumFrom when the maximum is 0. Example with autoNumFrom 1000 and
                            // autoNumTo 1005: maximum 0 gives 1000, 1003 gives 1004, and 1005
                            // gives no ID.
                            if (global && autoNumCard == null)
                            {
                                cardId = systemDB.GetMaxGlobalCardId(cards);
                                if (cardId == 0)
                                {
                                    cardId = configuration.autoNumFrom;
                                }
                                else
                                {
                                    if (cardId < configuration.autoNumTo)
                                    {
                                        cardId = cardId + 1;
                                    }
                                    else
                                    {
                                        setCardid = false;
                                    }
                                }
                            }
                            else if (autoNumCard != null)
                            {
                                cardId = systemDB.GetMaxCardnumber(autoNumCard.cardTypeId);
                                if (cardId == 0)
                                {
                                    cardId = autoNumCard.numFrom;
                                }
                                else
                                {
                                    if (cardId < autoNumCard.numTo)
                                    {
                                        cardId = cardId + 1;
                                    }
                                    else
                                    {
                                        setCardid = false;
                                    }
                                }
                            }

                            if (setCardid)
                            {
                                DatabaseWrapper.SetCardId(cardId, ref newData);
                            }
                            else
                            {
                                // When the range is exhausted, this record is not inserted.
                                continue;
                            }
                        }

                        // A value may hold tokens like [Name] or [Name,6 0]; each is replaced by
                        // the value of the system data column whose localeName is Name,
                        // left-padded with the filler up to the length. Example: [Nr,6 0] with
                        // value 42 becomes 000042.
                        foreach (CustomerDBData customerData in newData.customerDataList)
                        {
                            if (customerData.value != null)
                            {
                                // A value that is not a string becomes null here, so GetColumns
                                // returns an empty list and the value is left unchanged.
                                string customerDateString = customerData.value as string;
                                List<string> regexMatches = GetColumns(customerDateString);
                                if (regexMatches.Count > 0)
                                {
                                    string match = "";
                                    foreach (string regexMatch in regexMatches)
                                    {
                                        string[] m = regexMatch.Split(',');
                                        string regexColumn = m[0].Replace("[", "").Replace("]", "");
                                        int padLength = 0;
                                        string filler = "";
                                        // The suffix has the form ",length filler" written by
                                        // btnAddMatch_Click; "6 0]" splits into length 6 and
                                        // filler "0".
                                        if (m.Length > 1)
                                        {
                                            padLength = Convert.ToInt32(m[1].Split(' ')[0]);
                                            filler = m[1].Split(' ')[1].Replace("]", "");
                                        }
                                        string padPrefix = "";
                                        match = "";

                                        bool bFound = false;
                                        foreach (SystemDBData systemData in newData.systemDataList)
                                        {
                                            if (systemData.column.localeName.Equals(regexColumn))
                                            {
                                                if (systemData.value != null)
                                                {
                                                    match = systemData.value.ToString();
                                                }
                                                bFound = true;
                                                break;
                                            }
                                        }
                                        // Tokens that name no system column stay in the text
                                        // unchanged. A found column with a null value pads from an
                                        // empty string, so [Nr,3 x] becomes xxx.
                                        if (bFound)
                                        {
                                            // A value already at or past padLength gets no
                                            // padding; each missing position adds one copy of the
                                            // filler.
                                            for (int j = match.Length; j < padLength; j++)
                                            {
                                                padPrefix = padPrefix + filler;
                                            }
                                            match = padPrefix + match;
                                            // Replace swaps every occurrence of this token text at
                                            // once.
                                            customerDateString = customerDateString.Replace(regexMatch, match);
                                            customerData.value = customerDateString;
                                        }
                                    }
                                }
                            }
                        }
                        customerDB.CreateNewCustomerEntry(ref newData);
                        // A primary key of 0 after the insert is treated as not created, so no
                        // system data or protocol entry is written for it.
                        if (newData.primaryKeyValue != 0)
                        {
                            systemDB.InsertCustomerSystemData(newData, true);
                            ProtocolWrapper.CreateProtocolEntry(UserAction.CREATE, ProtocolDesc.None, "", 1, newData.cardtype, newData);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                customerDB.Disconnect();
                systemDB.Disconnect();
            }
            catch (Exception ex)
            {
                e.Result = ex.Message;
                customerDB.Disconnect();
                systemDB.Disconnect();
            }
        }

        /// <summary>
        /// Returns the bracketed tokens in order. The lazy match makes "[A]x[B,4 0]" yield "[A]"
        /// and "[B,4 0]" rather than one span from the first "[" to the last "]". Null or empty
        /// input gives an empty list.
        /// </summary>
        List<string> GetColumns(string regexS)
        {
            List<string> columns = new List<string>();
            if (!string.IsNullOrEmpty(regexS))
            {
                Regex regex = new Regex(@"\[.*?\]");
                MatchCollection matches = regex.Matches(regexS);

                foreach (Match m in matches)
                {
                    columns.Add(m.Value);
                }
            }
            return columns;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The assistant panel starts hidden and follows the checkbox.
            pnAssistant.Visible = checkBox1.Checked;
        }

        /// <summary>
        /// Appends a token for the selected system field to tbRegex. The padding suffix is added
        /// only when the length parses to a positive number and the filler is exactly one
        /// character; otherwise the token is a bare [Field]. Example: field Nr, length 6, filler 0
        /// gives [Nr,6 0].
        /// </summary>
        private void btnAddMatch_Click(object sender, EventArgs e)
        {
            string filler = "";
            string len = tbLen.GetText();
            string fill = tbFiller.GetText();

            if(!string.IsNullOrEmpty(len) && !string.IsNullOrEmpty(fill))
            {
                if (fill.Length == 1)
                {
                    try
                    {
                        int padLen = Convert.ToInt32(len);
                        if (padLen > 0)
                        {
                            filler = string.Format(",{0} {1}", padLen, fill);
                        }
                    }
                    catch (Exception) { }
                }
            }

            string output = tbRegex.GetText() + "[" + cbFields.GetText() + filler + "]";
            tbRegex.SetText(output);
            // The length and filler boxes are cleared after each click, while tbRegex keeps
            // growing with each appended token.
            tbLen.SetText("");
            tbFiller.SetText("");
        }

        private void btnOnlinePicture_MouseLeave(object sender, EventArgs e)
        {
            // Resets the hover colour set by the MouseEnter and MouseHover handlers.
            btnOnlinePicture.ForeColor = ColorCodes.Black;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added to the form in reverse docking order, because WinForms docks the
        /// last-added control first. panel2 therefore sits at the top, the hidden pnAssistant below
        /// it and panel3 at the bottom, while panel1 fills the rest with the scrolling column
        /// textboxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowGeneratedData = new FlowLayoutPanel();
            this.pnOnlinePicture = new Panel();
            this.btnOnlinePicture = new Button();
            this.panel1 = new Panel();
            this.btnAddMatch = new Button();
            this.pnAssistant = new Panel();
            this.checkBox1 = new CheckBox();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.tbAmount = new ucTextbox();
            this.cbFields = new ucCombobox();
            this.tbRegex = new ucTextbox();
            this.tbLen = new ucTextbox();
            this.tbFiller = new ucTextbox();
            this.cbCardtypes = new ucCombobox();
            this.pnOnlinePicture.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnAssistant.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowGeneratedData
            // 
            this.flowGeneratedData.AutoScroll = true;
            this.flowGeneratedData.Dock = DockStyle.Fill;
            this.flowGeneratedData.FlowDirection = FlowDirection.TopDown;
            this.flowGeneratedData.Location = new Point(10, 10);
            this.flowGeneratedData.Name = "flowGeneratedData";
            this.flowGeneratedData.Padding = new Padding(5, 10, 10, 10);
            this.flowGeneratedData.Size = new Size(292, 262);
            this.flowGeneratedData.TabIndex = 76;
            // 
            // pnOnlinePicture
            // 
            this.pnOnlinePicture.BackColor = Color.White;
            this.pnOnlinePicture.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnOnlinePicture.Controls.Add(this.btnOnlinePicture);
            this.pnOnlinePicture.Location = new Point(213, 14);
            this.pnOnlinePicture.Name = "pnOnlinePicture";
            this.pnOnlinePicture.Padding = new Padding(12, 3, 12, 5);
            this.pnOnlinePicture.Size = new Size(92, 30);
            this.pnOnlinePicture.TabIndex = 77;
            this.pnOnlinePicture.Paint += new PaintEventHandler(this.pnOnlinePicture_Paint);
            // 
            // btnOnlinePicture
            // 
            this.btnOnlinePicture.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnOnlinePicture.Dock = DockStyle.Fill;
            this.btnOnlinePicture.FlatAppearance.BorderColor = Color.FromArgb(224, 224, 224);
            this.btnOnlinePicture.FlatAppearance.BorderSize = 0;
            this.btnOnlinePicture.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.btnOnlinePicture.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOnlinePicture.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOnlinePicture.FlatStyle = FlatStyle.Flat;
            this.btnOnlinePicture.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOnlinePicture.Location = new Point(12, 3);
            this.btnOnlinePicture.Name = "btnOnlinePicture";
            this.btnOnlinePicture.Size = new Size(68, 22);
            this.btnOnlinePicture.TabIndex = 0;
            this.btnOnlinePicture.Text = "OK";
            this.btnOnlinePicture.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOnlinePicture.UseVisualStyleBackColor = true;
            this.btnOnlinePicture.Click += new EventHandler(this.btnOnlinePicture_Click);
            this.btnOnlinePicture.MouseEnter += new EventHandler(this.btnOnlinePicture_MouseEnter);
            this.btnOnlinePicture.MouseLeave += new EventHandler(this.btnOnlinePicture_MouseLeave);
            this.btnOnlinePicture.MouseHover += new EventHandler(this.btnOnlinePicture_MouseHover);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowGeneratedData);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(10, 223);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(10);
            this.panel1.Size = new Size(312, 282);
            this.panel1.TabIndex = 78;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // btnAddMatch
            // 
            this.btnAddMatch.BackgroundImage = global::ID_Office_360.Properties.Resources.add_normal;
            this.btnAddMatch.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnAddMatch.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAddMatch.Location = new Point(247, 50);
            this.btnAddMatch.Name = "btnAddMatch";
            this.btnAddMatch.Size = new Size(30, 30);
            this.btnAddMatch.TabIndex = 87;
            this.btnAddMatch.TextAlign = ContentAlignment.MiddleRight;
            this.btnAddMatch.UseVisualStyleBackColor = true;
            this.btnAddMatch.Click += new EventHandler(this.btnAddMatch_Click);
            // 
            // pnAssistant
            // 
            this.pnAssistant.Controls.Add(this.panel4);
            this.pnAssistant.Dock = DockStyle.Top;
            this.pnAssistant.Location = new Point(10, 84);
            this.pnAssistant.Name = "pnAssistant";
            this.pnAssistant.Padding = new Padding(0, 5, 0, 5);
            this.pnAssistant.Size = new Size(312, 139);
            this.pnAssistant.TabIndex = 91;
            this.pnAssistant.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(11, 50);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(123, 17);
            this.checkBox1.TabIndex = 92;
            this.checkBox1.Text = "Assistent einblenden";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbCardtypes);
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(10, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(312, 74);
            this.panel2.TabIndex = 93;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tbAmount);
            this.panel3.Controls.Add(this.pnOnlinePicture);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(10, 505);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(312, 54);
            this.panel3.TabIndex = 94;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cbFields);
            this.panel4.Controls.Add(this.tbRegex);
            this.panel4.Controls.Add(this.tbLen);
            this.panel4.Controls.Add(this.tbFiller);
            this.panel4.Controls.Add(this.btnAddMatch);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(312, 129);
            this.panel4.TabIndex = 91;
            this.panel4.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // tbAmount
            // 
            this.tbAmount.BackColor = Color.White;
            this.tbAmount.Location = new Point(44, 8);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new Size(163, 42);
            this.tbAmount.TabIndex = 75;
            // 
            // cbFields
            // 
            this.cbFields.BackColor = Color.White;
            this.cbFields.Location = new Point(15, 3);
            this.cbFields.Name = "cbFields";
            this.cbFields.Size = new Size(266, 42);
            this.cbFields.TabIndex = 86;
            // 
            // tbRegex
            // 
            this.tbRegex.BackColor = Color.White;
            this.tbRegex.Location = new Point(15, 84);
            this.tbRegex.Name = "tbRegex";
            this.tbRegex.Size = new Size(265, 42);
            this.tbRegex.TabIndex = 88;
            // 
            // tbLen
            // 
            this.tbLen.BackColor = Color.White;
            this.tbLen.Location = new Point(112, 45);
            this.tbLen.Name = "tbLen";
            this.tbLen.Size = new Size(67, 42);
            this.tbLen.TabIndex = 89;
            // 
            // tbFiller
            // 
            this.tbFiller.BackColor = Color.White;
            this.tbFiller.Location = new Point(178, 45);
            this.tbFiller.Name = "tbFiller";
            this.tbFiller.Size = new Size(67, 42);
            this.tbFiller.TabIndex = 90;
            // 
            // cbCardtypes
            // 
            this.cbCardtypes.BackColor = Color.White;
            this.cbCardtypes.Location = new Point(5, 3);
            this.cbCardtypes.Name = "cbCardtypes";
            this.cbCardtypes.Size = new Size(288, 42);
            this.cbCardtypes.TabIndex = 74;
            // 
            // frmGenerateData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(332, 569);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnAssistant);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenerateData";
            this.Padding = new Padding(10);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmGenerateData_Load);
            this.pnOnlinePicture.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnAssistant.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
