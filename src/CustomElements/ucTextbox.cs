/*
 * A custom text input wraps a borderless TextBox in a panel that paints its own rounded outline,
 * with a hint label above it that turns Primary while focused. Key presses other than Enter
 * restart a 300 ms timer, so a linked ucAddNewCustomer is notified once when typing pauses. Enter
 * is forwarded to a ucLogin owner registered through Subscribe. The remaining public methods
 * adjust the inner TextBox after construction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ID_Office_360.src.Colors;
using ID_Office_360.src.CustomerData;

namespace ID_Office_360.src.CustomElements
{
    public class ucTextbox : UserControl
    {
        #region class properties
        ucAddNewCustomer addCustomer;
        UserControl master;
        Timer timer = new Timer();
        /// <summary>
        /// This is true while tbText has focus, and the Paint handler reads it to choose the border
        /// colour.
        /// </summary>
        bool enter = false;
        #endregion

        #region designer properties
        private IContainer components = null;
        private Panel panel13;
        private Panel pnTbContainer;
        private TextBox tbText;
        private Label lbHint;
        #endregion

        #region constructor
        public ucTextbox()
        {
            InitializeComponent();
            tbText.Multiline = true;
            tbText.MinimumSize = new Size(0, 22);
            tbText.Multiline = false;
            lbHint.ForeColor = ColorCodes.Medium_Emphasis;

            // Each key press stops and restarts the timer, so typing five characters 100 ms apart
            // gives one Tick, 300 ms after the fifth key.
            timer.Interval = 300;
            timer.Tick += new EventHandler(Timer_Tick);
        }
        #endregion

        #region private class mehods
        private void Timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so that each pause in typing yields exactly one
            // notification.
            timer.Stop();
            // Notify the customer control about the changed text
            if (addCustomer != null)
            {
                addCustomer.CustomTextChanged();
            }
        }
        #endregion

        #region public class methods
        public void SetPadding(Padding margin)
        {
            pnTbContainer.Padding = margin;
        }
        public void DeactiveMultiline()
        {
            tbText.Multiline = false;
        }
        public void ActivateMultiline()
        {
            // The 22 px minimum height set in the constructor is cleared so that a multiline box
            // can shrink to its docked size.
            tbText.MinimumSize = new Size( 0, 0 );
            tbText.Multiline = true;
            tbText.ScrollBars = ScrollBars.Horizontal;
        }
        public void UseSmallerText()
        {
            tbText.Font = new Font("Arial", 8, FontStyle.Regular);
        }
        /// <summary>
        /// Enter is acted on only when this owner is a ucLogin, and any other owner type is ignored
        /// in the KeyDown handler.
        /// </summary>
        public void Subscribe(UserControl master)
        {
            this.master = master;
        }
        public void InitCustomerControl(ucAddNewCustomer customer)
        {
            addCustomer = customer;
        }
        public void SetPwActive()
        {
            tbText.UseSystemPasswordChar = true;
        }
        public void SetReadOnly()
        {
            tbText.ReadOnly = true;
        }

        public void SetHint(string hint)
        {
            lbHint.Text = hint;
        }
        public void SetText(string text)
        {
            tbText.Text = text;
        }
        public string GetText()
        {

            return tbText.Text;
        }
        #endregion

        #region private control events
        private void tbText_Enter(object sender, EventArgs e)
        {
            lbHint.ForeColor = ColorCodes.Primary;
            enter = true;
            // The container is repainted so that the outline switches to Primary.
            pnTbContainer.Refresh();
        }

        private void tbText_Leave(object sender, EventArgs e)
        {
            tbText.ForeColor = Color.Black;
            lbHint.ForeColor = ColorCodes.Medium_Emphasis;
            enter = false;
            pnTbContainer.Refresh();
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            timer.Stop();
            timer.Start();
        }

        private void tbText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter neither restarts the timer nor notifies the customer control. It is consumed
            // only when a ucLogin owner handles it.
            if (e.KeyCode == Keys.Enter)
            {
                if (master != null)
                {
                    if (master is ucLogin)
                    {
                        (master as ucLogin).Textbox_EnterClicked();
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
            else
            {
                timer.Stop();
                timer.Start();
            }
        }

        private void ucTextbox_EnabledChanged(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                tbText.BackColor = Color.White;
                tbText.ForeColor = Color.Black;
            }
            else
            {
                tbText.BackColor = Color.FromArgb(250, 250, 250);
                // Foreground equals background while disabled, which hides the text.
                tbText.ForeColor = Color.FromArgb(250, 250, 250);
            }
        }

        private void pnTbContainer_Paint(object sender, PaintEventArgs e)
        {
            Control panel = sender as Control;

            // rx is the diameter of each corner arc in pixels.
            int rx = 10;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            Color b = this.Enabled ? ColorCodes.Black : Color.FromArgb(250, 250, 250);

            if (enter)
            {
                b = ColorCodes.Primary;
            }

            Color border = this.Enabled ? Color.White : Color.FromArgb(250, 250, 250);
            GraphicsPath graph = new GraphicsPath();
            graph.AddArc(0, 0, rx, rx, 180, 90);
            // The -2 offsets keep the right and bottom arcs inside the panel, so the 1 px pen is
            // not clipped. For a width of 152, the right arcs span x = 140 to 150.
            graph.AddArc(panel.Width - rx - 2, 0, rx, rx, 270, 90);
            graph.AddArc(panel.Width - rx - 2, panel.Height - rx - 2, rx, rx, 0, 90);
            graph.AddArc(0, panel.Height - rx - 2, rx, rx, 90, 90);

            // This line closes the left edge between the bottom-left and top-left arcs.
            graph.AddLine(0, panel.Height - rx, 0, rx / 2);

            // The path is filled first and outlined second, so the border stays visible on top of
            // the fill.
            e.Graphics.FillPath(new SolidBrush(border), graph);
            e.Graphics.DrawPath(new Pen(b, 1), graph);
        }
        #endregion

        #region designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lbHint is added before panel13, so it is on top in z-order, and at y = -1 it overlaps
        /// the panel's top edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel13 = new Panel();
            this.pnTbContainer = new Panel();
            this.tbText = new TextBox();
            this.lbHint = new Label();
            this.panel13.SuspendLayout();
            this.pnTbContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel13
            // 
            this.panel13.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel13.Controls.Add(this.pnTbContainer);
            this.panel13.Dock = DockStyle.Fill;
            this.panel13.Location = new Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Padding = new Padding(4);
            this.panel13.Size = new Size(160, 42);
            this.panel13.TabIndex = 26;
            // 
            // pnTbContainer
            // 
            this.pnTbContainer.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnTbContainer.Controls.Add(this.tbText);
            this.pnTbContainer.Dock = DockStyle.Fill;
            this.pnTbContainer.Location = new Point(4, 4);
            this.pnTbContainer.Name = "pnTbContainer";
            this.pnTbContainer.Padding = new Padding(12, 10, 5, 2);
            this.pnTbContainer.Size = new Size(152, 34);
            this.pnTbContainer.TabIndex = 3;
            this.pnTbContainer.Paint += new PaintEventHandler(this.pnTbContainer_Paint);
            // 
            // tbText
            // 
            this.tbText.BackColor = Color.White;
            this.tbText.BorderStyle = BorderStyle.None;
            this.tbText.Dock = DockStyle.Fill;
            this.tbText.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbText.Location = new Point(12, 10);
            this.tbText.Margin = new Padding(0);
            this.tbText.Name = "tbText";
            this.tbText.Size = new Size(135, 15);
            this.tbText.TabIndex = 0;
            this.tbText.Enter += new EventHandler(this.tbText_Enter);
            this.tbText.KeyDown += new KeyEventHandler(this.tbText_KeyDown);
            this.tbText.Leave += new EventHandler(this.tbText_Leave);
            // 
            // lbHint
            // 
            this.lbHint.AutoSize = true;
            this.lbHint.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbHint.ForeColor = Color.DimGray;
            this.lbHint.Location = new Point(15, -1);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new Size(0, 14);
            this.lbHint.TabIndex = 31;
            this.lbHint.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ucTextbox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbHint);
            this.Controls.Add(this.panel13);
            this.Name = "ucTextbox";
            this.Size = new Size(160, 42);
            this.EnabledChanged += new EventHandler(this.ucTextbox_EnabledChanged);
            this.panel13.ResumeLayout(false);
            this.pnTbContainer.ResumeLayout(false);
            this.pnTbContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
