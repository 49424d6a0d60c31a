// Stand-in for the Signotec signature pad (a device these machines lack): the signature is written
// with the mouse on a canvas.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;

namespace ID_Office_360.src
{
    /// <summary>
    /// Takes the signature of a card holder. The Signotec pad is a device these machines lack; here
    /// the signature is written with the mouse, with the pen of the system configuration.
    /// </summary>
    public partial class frmSignotec : Form
    {
        /// <summary>
        /// The signature, set when the dialog closes with OK.
        /// </summary>
        public Image sigImg;

        private Bitmap canvas;
        private Point? last;
        private Pen pen;

        public frmSignotec()
        {
            InitializeComponent();
            Text = LocaleWrapper.GetMsg(localeComponent.Signpad);
            Icon = frmMainApp.softwareBrand.GetIcon();
            btnOk.Text = LocaleWrapper.GetMsg(localeComponent.Apply);
            btnClear.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Delete);
            SignPadConfig config = frmMainApp.GetSysConfig().signPadConfig ?? new SignPadConfig();
            pen = new Pen(config.color, config.penWidth) { StartCap = LineCap.Round, EndCap = LineCap.Round };
            Clear();
        }

        private void Clear()
        {
            canvas = new Bitmap(pbSignature.Width, pbSignature.Height);
            using (Graphics g = Graphics.FromImage(canvas))
                g.Clear(Color.White);
            pbSignature.Image = canvas;
        }

        private void pbSignature_MouseDown(object sender, MouseEventArgs e)
        {
            last = e.Location;
        }

        private void pbSignature_MouseMove(object sender, MouseEventArgs e)
        {
            if (last == null || e.Button != MouseButtons.Left)
                return;
            using (Graphics g = Graphics.FromImage(canvas))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawLine(pen, last.Value, e.Location);
            }
            last = e.Location;
            pbSignature.Invalidate();
        }

        private void pbSignature_MouseUp(object sender, MouseEventArgs e)
        {
            last = null;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            sigImg = canvas;
            DialogResult = DialogResult.OK;
        }
    }
}
