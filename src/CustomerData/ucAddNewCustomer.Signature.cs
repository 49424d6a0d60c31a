/*
 * Draws the rounded frames and the soft-shadowed signature panel of the customer entry control,
 * and swaps button icons between primary and black on hover. It also adds or clears the signature
 * image and sends an online picture request in the background. RequestExtImg checks credits and
 * asks for confirmation, then starts a BackgroundWorker with currentID. SendCloudReq_DoWork does
 * the database work on its own connection and returns a count, which
 * SendCloudReq_RunWorkerCompleted turns into an OK or FAIL message. Adding or deleting a signature
 * enables btnSave, sets isInEdit and refreshes the layout preview.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ID_Office_360.Properties;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;
using ID_Office_360.src.Licensing;

namespace ID_Office_360.src.CustomerData
{
	public partial class ucAddNewCustomer : UserControl
	{
		/// <summary>
		/// Draws a light gray outline with 10-pixel corner arcs, then fills a small darker gray
		/// wedge at the bottom-right corner to suggest a shadow.
		/// </summary>
		private void pnPicFrame_Paint(object sender, PaintEventArgs e)
		{
			Control control = sender as Control;
			int num = 10;
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.AddArc(0, 0, num, num, 180f, 90f);
			graphicsPath.AddArc(control.Width - num, 0, num, num, 270f, 90f);
			graphicsPath.AddArc(control.Width - num, control.Height - num, num, num, 0f, 90f);
			graphicsPath.AddArc(0, control.Height - num, num, num, 90f, 90f);
			// AddArc joins consecutive arcs with straight segments, so only the left edge, from
			// the bottom-left arc back up to the top-left one, needs an explicit line.
			graphicsPath.AddLine(0, control.Height - num, 0, num / 2);
			e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), graphicsPath);
			graphicsPath = new GraphicsPath();
			graphicsPath.AddArc(control.Width - num, control.Height - num, num, num, 0f, 90f);
			graphicsPath.AddLine(control.Width - num, control.Height, control.Width, control.Height);
			e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), graphicsPath);
		}

		/// <summary>
		/// Fills the container white and strokes a 1-pixel border. The right and bottom arcs are
		/// pulled in by 2 extra pixels, so the border lands inside the client area.
		/// </summary>
		private void pnComboSubContainer_Paint(object sender, PaintEventArgs e)
		{
			Control control = sender as Control;
			int num = 10;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
			// A disabled control gets a fill and border that are both 250,250,250, which makes the
			// frame blend in. The enter flag below overrides the border with the primary colour
			// even when the control is disabled.
			Color color = control.Enabled ? ColorCodes.Black : Color.FromArgb(250, 250, 250);
			if (this.enter)
			{
				color = ColorCodes.Primary;
			}
			Color color2 = control.Enabled ? Color.White : Color.FromArgb(250, 250, 250);
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.AddArc(0, 0, num, num, 180f, 90f);
			graphicsPath.AddArc(control.Width - num - 2, 0, num, num, 270f, 90f);
			graphicsPath.AddArc(control.Width - num - 2, control.Height - num - 2, num, num, 0f, 90f);
			graphicsPath.AddArc(0, control.Height - num - 2, num, num, 90f, 90f);
			graphicsPath.AddLine(0, control.Height - num, 0, num / 2);
			e.Graphics.FillPath(new SolidBrush(color2), graphicsPath);
			e.Graphics.DrawPath(new Pen(color, 1f), graphicsPath);
		}

		private void cbLayoutNames_Leave(object sender, EventArgs e)
		{
		}

		private void btnOnlinePicture_MouseEnter(object sender, EventArgs e)
		{
			this.btnOnlinePicture.ForeColor = ColorCodes.Primary;
			// The bitmap is rebuilt from the SVG resource on every event, in the hover colour and
			// at size 20.
			this.btnOnlinePicture.Image = SVGImporter.GetBitmap(Resources.photo_camera_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
		}

		private void btnOnlinePicture_MouseHover(object sender, EventArgs e)
		{
			this.btnOnlinePicture.ForeColor = ColorCodes.Primary;
			this.btnOnlinePicture.Image = SVGImporter.GetBitmap(Resources.photo_camera_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 20, 0);
		}

		private void btnOnlinePicture_MouseLeave(object sender, EventArgs e)
		{
			this.btnOnlinePicture.ForeColor = ColorCodes.Black;
			this.btnOnlinePicture.Image = SVGImporter.GetBitmap(Resources.photo_camera_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 20, 0);
		}

		private void btnOnlinePicture_Click(object sender, EventArgs e)
		{
			this.RequestExtImg();
		}

		/// <summary>
		/// Any credit count below 1 shows the requested and available amounts and stops before the
		/// confirmation prompt. For example, 0 credits ends with "…: 1, … Credits: 0!". The worker
		/// only starts when the user chooses OK.
		/// </summary>
		public void RequestExtImg()
		{
			int remainingCredits = LicenseWrapper.GetRemainingCredits(LicenseLib.IDOS_Option.OnlinePictures);
			if (remainingCredits < 1)
			{
				MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Txt_Requested) + ": 1, " + string.Format("{0} Credits: {1}!", LocaleWrapper.GetMsg(localeComponent.Txt_Available), remainingCredits));
				return;
			}
			if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.OnlinePictureRequest) + "?", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
				backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SendCloudReq_DoWork);
				backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SendCloudReq_RunWorkerCompleted);
				// currentID is boxed here and unboxed as an int in SendCloudReq_DoWork.
				backgroundWorker.RunWorkerAsync(this.currentID);
			}
		}

		/// <summary>
		/// The &amp;&amp; short-circuit means e.Result is only read when e.Error is null;
		/// BackgroundWorker throws on reading Result after a failed DoWork. Success requires a
		/// result of at least 1.
		/// </summary>
		private void SendCloudReq_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (e.Error == null && (int)e.Result > 0)
			{
				MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.OnlinePictureRequest) + " OK!");
				return;
			}
			MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.OnlinePictureRequest) + " FAIL!");
		}

		/// <summary>
		/// Runs on a worker thread and opens its own DatabaseWrapper from config.systemDBConfig
		/// instead of sharing one with the UI. The result stays 0 unless RequestImgOnline reports
		/// success. An exception here reaches the completion handler as e.Error.
		/// </summary>
		private void SendCloudReq_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			int num = (int)e.Argument;
			int num2 = 0;
			DatabaseWrapper databaseWrapper = new DatabaseWrapper(this.config.systemDBConfig);
			databaseWrapper.Connect();
			if (databaseWrapper.RequestImgOnline(num))
			{
				// After a successful request, the customer record is loaded by primary key so that
				// the protocol entry can carry its card type and data.
				CCustomerData ccustomerData = databaseWrapper.InitCustomerDataObject(this.sysConfig);
				ccustomerData.primaryKeyValue = num;
				databaseWrapper.GetSystemEntryData(ref ccustomerData);
				ProtocolWrapper.CreateProtocolEntry(DataStructures.UserAction.ONLINE_PICTURE, DataStructures.ProtocolDesc.Online_Picture_Service, "", 1, ccustomerData.cardtype, ccustomerData);
				num2++;
			}
			databaseWrapper.Disconnect();
			e.Result = num2;
		}

		/// <summary>
		/// Draws the same inset rounded outline as pnComboSubContainer_Paint, in light gray and
		/// without a fill.
		/// </summary>
		private void panel11_Paint(object sender, PaintEventArgs e)
		{
			Control control = sender as Control;
			int num = 10;
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.AddArc(0, 0, num, num, 180f, 90f);
			graphicsPath.AddArc(control.Width - num - 2, 0, num, num, 270f, 90f);
			graphicsPath.AddArc(control.Width - num - 2, control.Height - num - 2, num, num, 0f, 90f);
			graphicsPath.AddArc(0, control.Height - num - 2, num, num, 90f, 90f);
			graphicsPath.AddLine(0, control.Height - num, 0, num / 2);
			e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), graphicsPath);
		}

		private void btnAddSig_MouseEnter(object sender, EventArgs e)
		{
			// Signature button icons are drawn at size 25, compared with 20 for the online picture
			// button.
			this.btnAddSig.Image = SVGImporter.GetBitmap(Resources.draw_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 25, 0);
		}

		private void btnAddSig_MouseHover(object sender, EventArgs e)
		{
			this.btnAddSig.Image = SVGImporter.GetBitmap(Resources.draw_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 25, 0);
		}

		private void btnAddSig_MouseLeave(object sender, EventArgs e)
		{
			this.btnAddSig.Image = SVGImporter.GetBitmap(Resources.draw_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 25, 0);
		}

		private void btnDelSig_MouseEnter(object sender, EventArgs e)
		{
			this.btnDelSig.Image = SVGImporter.GetBitmap(Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 25, 0);
		}

		private void btnDelSig_MouseHover(object sender, EventArgs e)
		{
			this.btnDelSig.Image = SVGImporter.GetBitmap(Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 25, 0);
		}

		private void btnDelSig_MouseLeave(object sender, EventArgs e)
		{
			this.btnDelSig.Image = SVGImporter.GetBitmap(Resources.delete_forever_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 25, 0);
		}

		/// <summary>
		/// Draws a 5-pixel shadow below and to the right of pnSigContainer, using its Location in
		/// the parent's coordinates. Each pass moves one pixel down and right, in a lighter gray
		/// from 181 to 235. For example, a 100×50 container at (10,10) gets a bottom line at y=60
		/// from x=12 to 110 on the first pass, and at y=64 from x=16 to 114 on the last.
		/// </summary>
		private void pnSigMain_Paint(object sender, PaintEventArgs e)
		{
			Color[] array = new Color[]
			{
				Color.FromArgb(181, 181, 181),
				Color.FromArgb(195, 195, 195),
				Color.FromArgb(211, 211, 211),
				Color.FromArgb(225, 225, 225),
				Color.FromArgb(235, 235, 235)
			};
			Pen pen = new Pen(array[2]);
			using (pen)
			{
				Point location = this.pnSigContainer.Location;
				location.Y += this.pnSigContainer.Height;
				pen.Color = array[2];
				for (int i = 0; i < 5; i++)
				{
					pen.Color = array[i];
					e.Graphics.DrawLine(pen, location.X + i + 2, location.Y, location.X + this.pnSigContainer.Width + i, location.Y);
					// Because location.Y has already moved down i pixels, the top of each
					// right-edge line also starts at the container top + i + 2. The vertical
					// shadow therefore steps down together with the horizontal one.
					e.Graphics.DrawLine(pen, location.X + i + this.pnSigContainer.Width, location.Y - this.pnSigContainer.Height + 2, location.X + this.pnSigContainer.Width + i, location.Y);
					location.Y++;
				}
				GraphicsPath graphicsPath = new GraphicsPath();
				// Paints white over the outer part of the shadow just beyond the container's
				// bottom-right corner, which softens where the two sets of lines meet.
				graphicsPath.AddArc(this.pnSigContainer.Width + this.pnSigContainer.Location.X, this.pnSigContainer.Height + this.pnSigContainer.Location.Y, 15, 15, 0f, -90f);
				graphicsPath.AddLine(this.pnSigContainer.Location.X + this.pnSigContainer.Width, this.pnSigContainer.Location.Y + this.pnSigContainer.Height + 5, this.pnSigContainer.Location.X + this.pnSigContainer.Width + 5, this.pnSigContainer.Location.Y + this.pnSigContainer.Height + 5);
				e.Graphics.FillPath(Brushes.White, graphicsPath);
			}
		}

		private void SetSignatureVisible(bool visible)
		{
			this.pnSigMain.Visible = visible;
		}

		/// <summary>
		/// Stores a clone, so the picture box holds its own copy separate from the caller's image.
		/// Passing null clears the signature.
		/// </summary>
		private void SetSignatureImg(Image img = null)
		{
			if (img != null)
			{
				Image image = (Image)img.Clone();
				this.pbSignature.Image = image;
				return;
			}
			this.pbSignature.Image = null;
		}

		/// <summary>
		/// Returns true as soon as a name exactly matches the signature field name; the match is
		/// case-sensitive and ordinal. An empty list returns false.
		/// </summary>
		private bool HasSignature(List<string> columnNames)
		{
			bool result = false;
			foreach (string text in columnNames)
			{
				if (text.Equals(RequiredCustomerFields.signature.ToString()))
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// The dialog's sigImg is assigned directly without cloning, unlike in SetSignatureImg.
		/// Save is enabled and edit mode entered only if Save was disabled. The preview is
		/// refreshed either way.
		/// </summary>
		private void btnAddSig_Click(object sender, EventArgs e)
		{
			frmSignotec frmSignotec = new frmSignotec();
			if (frmSignotec.ShowDialog() == DialogResult.OK)
			{
				this.pbSignature.Image = frmSignotec.sigImg;
				if (!this.btnSave.Enabled)
				{
					this.btnSave.Enabled = true;
					this.isInEdit = true;
				}
				this.DisplayLayoutPreview();
			}
		}

		/// <summary>
		/// Clearing the signature marks the form as edited in the same way as adding one does, so
		/// the removal can be saved.
		/// </summary>
		private void btnDelSig_Click(object sender, EventArgs e)
		{
			this.pbSignature.Image = null;
			if (!this.btnSave.Enabled)
			{
				this.btnSave.Enabled = true;
				this.isInEdit = true;
			}
			this.DisplayLayoutPreview();
		}

		/// <summary>
		/// Disposes the components container when called from Dispose() and not from the finalizer,
		/// then lets UserControl release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
