/*
 * Modal dialog where the user picks printing the card front, printing the back, encoding, and an
 * encode-only option. The constructor takes preset choices and drops encoding when the UniC10
 * licence check fails. InitSwitches then copies the choices onto the switches and fills the labels
 * from the locale. Clicking OK copies the switch states back into the public fields and closes
 * with DialogResult.OK. The other handlers only draw: pill toggles, rounded outlines, a stepped
 * button shadow and a hover colour.
 */
using ID_Office_360.Properties;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ID_Office_360.src.Printing
{
    public partial class frmPreprintDialog : Form
    {
        /// <summary>
        /// These fields hold the constructor's values until OK is clicked, then the switch states
        /// at that moment.
        /// </summary>
        public bool printF;
        public bool printB;
        public bool code;
        /// <summary>
        /// Written on OK only when encode-only is selected; otherwise it keeps its default of
        /// false.
        /// </summary>
        public bool kioskMode;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            printF = swPrintFront.Checked;
            printB = swPrintBack.Checked;
            code = swCode.Checked;

            // Encode-only means code on and both print sides off. Front off, back off and code on
            // copies cbKioskMode, which is checked by default in the designer. Front on leaves
            // kioskMode false.
            if (!printF && !printB && code)
            {
                kioskMode = cbKioskMode.Checked;
            }           

            DialogResult = DialogResult.OK;
            Close();
        }

        private void checkBox1_Paint(object sender, PaintEventArgs e)
        {
            CheckBox ch = sender as CheckBox;

            // For the 46x22 switches r = 21, so the left circle spans x 0 to 21 and the right one
            // starts at 46 - 21 - 2 = 23. The half arcs, 90 to 270 degrees on the left and 270 to
            // 90 on the right, join into a pill.
            int r = ch.Height - 1;
            Rectangle ellLeft = new Rectangle(0, 0, r, r);
            Rectangle ellRight = new Rectangle(ch.Width - r - 2, 0, r, r);
            GraphicsPath pth = new GraphicsPath();
            pth.StartFigure();
            pth.AddArc(ellLeft, 90, 180);
            pth.AddArc(ellRight, 270, 180);
            pth.CloseFigure();

            // The knob has diameter 17 and a 2 px top margin. Checked, it sits at x = 46 - 22 + 1
            // = 25; unchecked, at x = 2.
            int td = ch.Height - 5;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            //paint the background
            e.Graphics.Clear(ch.Parent.BackColor);

            //paint the ellipse
            if (ch.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), pth);

                // knopf
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(ch.Width - ch.Height + 1, 2, td, td));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), pth);

                // knopf
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, td, td));
            }
        }

        /// <summary>
        /// Draws a light grey outline with 10 px corner arcs around the control.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            int radius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath pth = new GraphicsPath();
            pth.AddArc(0, 0, radius, radius, 180, 90);
            // The -2 inset keeps the right and bottom strokes inside the client area. For the
            // 245x134 panel the arcs start at x 233 and y 122, so their outer edges reach 243 and
            // 132.
            pth.AddArc(c.Width - radius - 2, 0, radius, radius, 270, 90);
            pth.AddArc(c.Width - radius - 2, c.Height - radius - 2, radius, radius, 0, 90);
            pth.AddArc(0, c.Height - radius - 2, radius, radius, 90, 90);
            // Arcs in one figure are joined by straight segments, and this final line draws the
            // left edge up to y = radius / 2 = 5.
            pth.AddLine(0, c.Height - radius, 0, radius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), pth);
        }

        /// <summary>
        /// Paints a fading shadow below and to the right of each child control, then a small white
        /// fill at the child's lower-right corner.
        /// </summary>
        private void pnOK_Paint(object sender, PaintEventArgs e)
        {
            Color[] shadow_colors = new Color[]
{
                    Color.FromArgb(181,181,181),
                    Color.FromArgb(195,195,195),
                    Color.FromArgb(211,211,211),
                    Color.FromArgb(225,225,225),
                    Color.FromArgb(235,235,235)
};

            Pen pen = new Pen(shadow_colors[2]);
            using (pen)
            {
                foreach (Control c in (sender as Control).Controls)
                {
                    Point p = c.Location;

                    p.Y += c.Height;

                    // shadow in btn
                    for (int i = 0; i < 5; i++)
                    {
                        // p starts at the child's bottom-left, (50,37) for btnOK at (50,5) sized
                        // 71x32. Each of five passes draws one colour, darkest first, shifted 1 px
                        // right and down. Pass 0 draws x 52 to 121 at y 37, plus x 121 from y 7 to
                        // 37.
                        pen.Color = shadow_colors[i];
                        e.Graphics.DrawLine(pen, p.X + i + 2, p.Y, p.X + c.Width + i, p.Y);
                        e.Graphics.DrawLine(pen, p.X + c.Width + i, p.Y - c.Height + 2, p.X + c.Width + i, p.Y);
                        p.Y = p.Y + 1;
                    }

                    // The white shape is filled after the shadow lines, so it paints over them at
                    // the button's lower-right corner.
                    GraphicsPath grpOben = new GraphicsPath();
                    grpOben.AddArc(c.Width + c.Location.X, c.Height + c.Location.Y, 15, 15, 0, -90);

                    grpOben.AddLine(c.Location.X + c.Width, c.Location.Y + c.Height + 5, c.Location.X + c.Width + 5, c.Location.Y + c.Height + 5);

                    // Flaeche hinter button malen
                    e.Graphics.FillPath(Brushes.White, grpOben);

                }
            }
        }

        /// <summary>
        /// Enter and Hover both switch the icon and text to the primary colour. Leave restores
        /// black, the same state that InitSwitches sets.
        /// </summary>
        private void btnOK_MouseEnter(object sender, EventArgs e)
        {
            btnOK.Image = SVGImporter.GetBitmap(ID_Office_360.Properties.Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
            btnOK.ForeColor = ColorCodes.Primary;
        }

        private void btnOK_MouseHover(object sender, EventArgs e)
        {
            btnOK.Image = SVGImporter.GetBitmap(ID_Office_360.Properties.Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
            btnOK.ForeColor = ColorCodes.Primary;
        }

        private void btnOK_MouseLeave(object sender, EventArgs e)
        {
            btnOK.Image = SVGImporter.GetBitmap(ID_Office_360.Properties.Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            btnOK.ForeColor = ColorCodes.Black;
        }

        /// <summary>
        /// Same outline as panel1_Paint but without the -2 inset, so the arcs reach the button's
        /// full width and height.
        /// </summary>
        private void btnOK_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            int radius = 10;

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            GraphicsPath pth = new GraphicsPath();
            pth.AddArc(0, 0, radius, radius, 180, 90);
            pth.AddArc(c.Width - radius, 0, radius, radius, 270, 90);
            pth.AddArc(c.Width - radius, c.Height - radius, radius, radius, 0, 90);
            pth.AddArc(0, c.Height - radius, radius, radius, 90, 90);
            pth.AddLine(0, c.Height - radius, 0, radius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), pth);
        }

        /// <summary>
        /// InitializeComponent must run first because InitSwitches writes to the controls it
        /// creates.
        /// </summary>
        public frmPreprintDialog(bool printF, bool printB, bool code)
        {
            InitializeComponent();

            this.printF = printF;
            this.printB = printB;
            this.code = code;

           
            // Without the UniC10 encoding licence, encoding is turned off whatever the caller
            // passed.
            if (!LicenseWrapper.UniC10EncodingActive())
            {
                this.code = false;
            }
            
            InitSwitches();
        }

        private void InitSwitches()
        {
            swPrintFront.Checked = printF;
            swPrintBack.Checked = printB;
            swCode.Checked = code;
            // Besides being unchecked, the switch and its label are disabled, so the user cannot
            // turn encoding back on.
            if (!LicenseWrapper.UniC10EncodingActive())
            {
                swCode.Enabled = false;
                lbCode.Enabled = false;
                swCode.Checked = false;
            }

            // Designer placeholder texts are replaced with locale messages. Each side label joins
            // the print message and the side name with a space.
            lbPrintFront.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print) + " " + LocaleWrapper.GetMsg(localeComponent.Front);
            lbPrintBack.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print) + " " + LocaleWrapper.GetMsg(localeComponent.Back);
            // A null message falls back to an empty label.
            lbKioskMode.Text = LocaleWrapper.GetMsg(localeComponent.EncodeOnly) ?? "";
            lbCode.Text = LocaleWrapper.GetMsg(localeComponent.Code);

            btnOK.Image = SVGImporter.GetBitmap(ID_Office_360.Properties.Resources.check_circle_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);

            btnOK.Focus();
        }
    }
}
