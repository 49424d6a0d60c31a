/*
 * Shows one active filter as a grey pill with a cancel icon. Clicking the icon passes filterID
 * back to the owning control when it is a ucCustomerDataControl or a ucProtocol; for any other
 * owner the click does nothing. The icon is redrawn in the primary colour on hover and back in the
 * disabled colour on leave.
 */
using ID_Office_360.src.CustomerData;
using ID_Office_360.src.Logging;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ID_Office_360.src.CustomElements
{
    public partial class ucFilterChip : UserControl
    {
        private UserControl master;

        /// <summary>
        /// The identifier sent to the owner when this chip is cancelled.
        /// </summary>
        public int filterID;
        public int cardTypeID;

        public ucFilterChip(UserControl master,int filterId, int cardtype = 0)
        {
            InitializeComponent();
            this.master = master;
            filterID = filterId;
            cardTypeID = cardtype;

            pnCancel.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.cancelbutton_icon, Colors.ColorCodes.Disabled);
        }

        /// <summary>
        /// The chip's width is taken from the measured text; for a text width of 100, the label
        /// becomes 90 and the chip 110, leaving 20 pixels for the cancel icon and padding.
        /// </summary>
        public void SetText(string text)
        {
            lbFilterText.Text = text;
            int width = LabelHelper.GetTextWidth(lbFilterText);

            lbFilterText.Width = width - 10;
            this.Width = lbFilterText.Width + 20;
        }

        public string GetText()
        {
            return lbFilterText.Text;
        }

        private void pnCancel_Click(object sender, EventArgs e)
        {
            if (master is ucCustomerDataControl)
            {
                ((ucCustomerDataControl)master).RemoveFilter(filterID);
                return;
            }
            if (master is ucProtocol)
            {
                ((ucProtocol)master).FilterClickedForDelete(filterID);
                return;
            }
        }

        private void pnCancel_MouseEnter(object sender, EventArgs e)
        {
            pnCancel.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.cancelbutton_icon, Colors.ColorCodes.Primary);
        }

        private void pnCancel_MouseHover(object sender, EventArgs e)
        {
            pnCancel.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.cancelbutton_icon, Colors.ColorCodes.Primary);
        }

        private void pnCancel_MouseLeave(object sender, EventArgs e)
        {
            pnCancel.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.cancelbutton_icon, Colors.ColorCodes.Disabled);
        }

        /// <summary>
        /// The pill shape has a diameter of height minus 1 (29 for a 30-pixel panel). The left
        /// half-circle sweeps 90° to 270°, the right one 270° to 90°, and CloseFigure joins them
        /// with straight top and bottom edges.
        /// </summary>
        private void pnContainer_Paint(object sender, PaintEventArgs e)
        {
            Panel pnContainer = sender as Panel;
            int radius = pnContainer.Height - 1;

            Rectangle rectLeft = new Rectangle(0, 0, radius, radius);
            Rectangle rectRight = new Rectangle(pnContainer.Width - radius - 2, 0, radius, radius);

            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddArc(rectLeft, 90, 180);
            gp.AddArc(rectRight, 270, 180);
            gp.CloseFigure();

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The background is cleared to the parent's colour so the corners outside the pill
            // blend in; this needs a non-null Parent.
            e.Graphics.Clear(pnContainer.Parent.BackColor);

            e.Graphics.FillPath(new SolidBrush(Colors.ColorCodes.Outline), gp);
        }
    }
}
