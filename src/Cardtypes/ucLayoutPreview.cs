/*
 * Shows a card preview: a picture whose corners RoundedImageWrapper rounds with radius argument 25
 * on white, above a caption label.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ID_Office_360.src.Cardtypes
{
    public partial class ucLayoutPreview : UserControl
    {
        private float cardHeight = 54.0f;
        private float cardWidth = 85.6f;

        private int heightDiff = 44;

        public ucLayoutPreview()
        {
            InitializeComponent();

            lbFront.Text = "";

            // Starts with the blank white resource and an empty caption in place of the designer
            // text.
            pnPreviewFront.BackgroundImage = RoundedImageWrapper.RoundCorners(Properties.Resources.blank_white, 25, Color.White);
        }

        public void SetText(string Text)
        {
            lbFront.Text = Text;
        }


        public void SetPreviewImage(Image img)
        {
            // A null image falls back to the same blank card as the constructor.
            if (img != null)
                pnPreviewFront.BackgroundImage = RoundedImageWrapper.RoundCorners(img, 25, Color.White);
            else
                pnPreviewFront.BackgroundImage = RoundedImageWrapper.RoundCorners(Properties.Resources.blank_white, 25, Color.White);

            this.Update();
        }

        /// <summary>
        /// Same effect as SetText.
        /// </summary>
        public void SetLabelText(string labelText)
        {
            this.lbFront.Text = labelText;
        }

        private void ucLayoutPreview_SizeChanged(object sender, EventArgs e)
        {

        }
    }
}
