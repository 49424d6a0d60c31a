using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ID_Office_360.src.Colors;

namespace ID_Office_360.src.CustomElements
{
    /// <summary>
    /// Read-only twin of ucTextbox: a rounded frame with a floating hint label and a text that can be
    /// selected and copied but not edited.
    /// </summary>
    public class ucLabel : UserControl
    {
        #region designer properties
        private IContainer components = null;
        private Panel panel13;
        private Panel pnTbContainer;
        private TextBox tbText;
        private Label lbHint;
        #endregion

        #region constructor
        public ucLabel()
        {
            InitializeComponent();
            lbHint.ForeColor = ColorCodes.Medium_Emphasis;
        }
        #endregion

        #region public class methods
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
        /// <summary>
        /// Paints the rounded frame behind the borderless text, as ucTextbox does.
        /// </summary>
        private void pnTbContainer_Paint(object sender, PaintEventArgs e)
        {
            Control panel = sender as Control;
            int rx = 10;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath graph = new GraphicsPath();
            graph.AddArc(0, 0, rx, rx, 180, 90);
            graph.AddArc(panel.Width - rx - 2, 0, rx, rx, 270, 90);
            graph.AddArc(panel.Width - rx - 2, panel.Height - rx - 2, rx, rx, 0, 90);
            graph.AddArc(0, panel.Height - rx - 2, rx, rx, 90, 90);
            graph.AddLine(0, panel.Height - rx, 0, rx / 2);

            e.Graphics.FillPath(new SolidBrush(Color.White), graph);
            e.Graphics.DrawPath(new Pen(ColorCodes.Medium_Emphasis, 1), graph);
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
            this.tbText.Multiline = true;
            this.tbText.Name = "tbText";
            this.tbText.ReadOnly = true;
            this.tbText.Size = new Size(135, 22);
            this.tbText.TabIndex = 0;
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
            // ucLabel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbHint);
            this.Controls.Add(this.panel13);
            this.Name = "ucLabel";
            this.Size = new Size(160, 42);
            this.panel13.ResumeLayout(false);
            this.pnTbContainer.ResumeLayout(false);
            this.pnTbContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
