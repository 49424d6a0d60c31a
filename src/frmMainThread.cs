/*
 * Shows progress while a card run works through a list of customer ids, then closes itself. On
 * Shown it starts a MainThread and passes it the form's SynchronizationContext and ProcessMessage
 * as the callback. ProcessMessage turns each ThreadMessage status into label text, progress-bar
 * steps, message boxes or a stop request. Stopping takes two steps: StopMainThread asks the thread
 * to stop and starts tmrMainThread, and each tick polls IsStopped until it can clear the reference
 * and close. The Paint handlers draw rounded outlines and a shadow around the panels and the
 * cancel button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ID_Office_360.src.Colors;
using System.Collections.Generic;
using ID_Office_360.src.Encoding;
using ID_Office_360.src.Language;
using ID_Office_360.src.DataStructures;
using System.Threading;
using ID_Office_360.src.Configuration;
using System.Linq;
using System.Numerics;

namespace ID_Office_360
{
    public partial class frmMainThread : Form
    {
        /// <summary>
        /// Ids to process; the constructor replaces this list with the caller's list, and its count
        /// sets both lbSum and the progress bar maximum.
        /// </summary>
        List<int> customerIds = new List<int>();
        IDO360_CardType cardType;
        bool kioskMode;
        /// <summary>
        /// Null until Shown creates the worker, and null again once the timer sees it stopped;
        /// StopMainThread does nothing while it is null.
        /// </summary>
        MainThread mainThread;

        public frmMainThread(List<int> customerIds, IDO360_CardType cardType, bool kioskMode)
        {
            InitializeComponent();

            this.customerIds = customerIds;
            this.cardType = cardType;
            this.kioskMode = kioskMode;
        }

        #region Design

        /// <summary>
        /// Draws a light gray rounded outline. Each corner arc is a 10 by 10 ellipse quarter. The
        /// right and bottom arcs are pulled in by 2 more pixels so they stay inside the client
        /// area; for panel4's width of 442 the right arcs span x 430 to 440.
        /// </summary>
        private void panel4_Paint(object sender, PaintEventArgs e)
        {
            var senderForm = sender as Control;
            int radiant = 10;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // Arcs are added clockwise from the top-left corner; GraphicsPath joins consecutive
            // arcs with straight segments, forming the top, right and bottom edges.
            gp.AddArc(0, 0, radiant, radiant, 180, 90);
            gp.AddArc(senderForm.Width - radiant - 2, 0, radiant, radiant, 270, 90);
            gp.AddArc(senderForm.Width - radiant - 2, senderForm.Height - radiant - 2, radiant, radiant, 0, 90);
            gp.AddArc(0, senderForm.Height - radiant - 2, radiant, radiant, 90, 90);
            // The left edge is added explicitly, from the bottom-left arc back up to y 5.
            gp.AddLine(0, senderForm.Height - radiant, 0, radiant / 2);

            Pen p = new Pen(Color.LightGray, 1);
            e.Graphics.DrawPath(p, gp);
        }

        /// <summary>
        /// Draws a five-pixel shadow under and to the right of each child control, going from the
        /// darkest gray to the lightest. Each pass moves one pixel down and one pixel right.
        /// </summary>
        private void panel16_Paint(object sender, PaintEventArgs e)
        {
            Color[] colors = new Color[5];
            colors[0] = Color.FromArgb(181, 181, 181);
            colors[1] = Color.FromArgb(195, 195, 195);
            colors[2] = Color.FromArgb(211, 211, 211);
            colors[3] = Color.FromArgb(225, 225, 225);
            colors[4] = Color.FromArgb(235, 235, 235);

            Pen p = new Pen(colors[2]);
            using (p)
            {

                // Each child is cast to Control, and its Location is relative to this panel, so
                // the shadow lines use panel coordinates.
                foreach (var Item in (sender as Control).Controls)
                {

                    Control ctrl = Item as Control;
                    Point ptStart = ctrl.Location;

                    ptStart.Y += ctrl.Height;

                    for (int i = 0; i < 5; i++)
                    {
                        p.Color = colors[i];
                        // With btnCancel at (7,5) and a size of 113 by 32, pass 0 draws y 37 from
                        // x 9 to 120 and x 120 from y 7 to 37; pass 4 draws y 41 from x 13 to 124
                        // and x 124 from y 11 to 41.
                        e.Graphics.DrawLine(p, ptStart.X + i + 2, ptStart.Y, ptStart.X + ctrl.Width + i, ptStart.Y);
                        e.Graphics.DrawLine(p, ptStart.X + ctrl.Width + i, ptStart.Y - ctrl.Height + 2, ptStart.X + ctrl.Width + i, ptStart.Y);

                        ptStart.Y = ptStart.Y + 1;
                    }

                    var path = new System.Drawing.Drawing2D.GraphicsPath();
                    // Fills a white shape over the shadow's outer corner, from an arc anchored at
                    // the control's bottom-right point plus a 5-pixel line just below it.
                    path.AddArc(ctrl.Width + ctrl.Location.X, ctrl.Height + ctrl.Location.Y, 15, 15, 0, -90);
                    path.AddLine(ctrl.Location.X + ctrl.Width, ctrl.Location.Y + ctrl.Height + 5, ctrl.Location.X + ctrl.Width + 5, ctrl.Location.Y + ctrl.Height + 5);

                    e.Graphics.FillPath(Brushes.White, path);
                }
            }
        }

        /// <summary>
        /// Same rounded outline as panel4_Paint, but without the 2-pixel inset. It then fills the
        /// wedge between the bottom-right arc and the true corner with the darkest shadow gray
        /// (181,181,181) that panel16_Paint also uses.
        /// </summary>
        private void btnCancel_Paint(object sender, PaintEventArgs e)
        {
            var senderForm = sender as Control;
            int radiant = 10;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(0, 0, radiant, radiant, 180, 90);
            gp.AddArc(senderForm.Width - radiant, 0, radiant, radiant, 270, 90);
            gp.AddArc(senderForm.Width - radiant, senderForm.Height - radiant, radiant, radiant, 0, 90);
            gp.AddArc(0, senderForm.Height - radiant, radiant, radiant, 90, 90);
            gp.AddLine(0, senderForm.Height - radiant, 0, radiant / 2);

            Pen p = new Pen(Color.LightGray, 1);
            e.Graphics.DrawPath(p, gp);

            gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(senderForm.Width - radiant, senderForm.Height - radiant, radiant, radiant, 0, 90);
            gp.AddLine(senderForm.Width - radiant, senderForm.Height, senderForm.Width, senderForm.Height);
            e.Graphics.FillPath(new SolidBrush(Color.FromArgb(181, 181, 181)), gp);
        }

        /// <summary>
        /// Enter and Hover both re-render the cancel icon from SVG at size 22 in the primary color
        /// and recolor the text to match; each call builds a new bitmap.
        /// </summary>
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            this.btnCancel.Image = SVGImporter.GetBitmap(Properties.Resources.cancel_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
            this.btnCancel.ForeColor = ColorCodes.Primary;
        }

        private void btnCancel_MouseHover(object sender, EventArgs e)
        {
            this.btnCancel.Image = SVGImporter.GetBitmap(Properties.Resources.cancel_FILL0_wght400_GRAD0_opsz48, ColorCodes.Primary, 22, 0);
            this.btnCancel.ForeColor = ColorCodes.Primary;
        }

        /// <summary>
        /// Restores the black icon and text that Load also sets.
        /// </summary>
        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            this.btnCancel.Image = SVGImporter.GetBitmap(Properties.Resources.cancel_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            this.btnCancel.ForeColor = ColorCodes.Black;
        }

        #endregion

        #region Button Clicks
        private void btnCancel_Click(object sender, EventArgs e)
        {
            StopMainThread();
        }

        /// <summary>
        /// Called by the button and by every fatal status. Stop only requests the end. Disabling
        /// the button blocks repeated requests, and the timer performs the close. A second call
        /// while the timer runs calls Start again on the already running timer.
        /// </summary>
        private void StopMainThread()
        {
            if (mainThread != null)
            {
                // Request to stop the thread, the timer waits till the thread ended
                this.mainThread.Stop();

                this.btnCancel.Enabled = false;
                this.tmrMainThread.Start();
            }
        }

        #endregion

        #region Checktimer

        /// <summary>
        /// Runs at the Timer's default interval because the designer sets none. The form closes
        /// only after the worker reports stopped, and the reference is cleared first so any later
        /// StopMainThread call does nothing.
        /// </summary>
        private void tmrMainThread_Tick(object sender, EventArgs e)
        {
            // Check if the thread is still active, wait a bit...
            if (mainThread.IsStopped())
            {
                this.tmrMainThread.Stop();
                this.mainThread = null;
                this.Close();
            }
        }

        /// <summary>
        /// Load runs before Shown, so the total, the icon and the bar maximum are set before the
        /// worker can send any message; the designer's placeholder status text is cleared.
        /// </summary>
        private void frmMainThread_Load(object sender, EventArgs e)
        {
            this.btnCancel.Image = SVGImporter.GetBitmap(Properties.Resources.cancel_FILL0_wght400_GRAD0_opsz48, ColorCodes.Black, 22, 0);
            btnCancel.Text = "  " + LocaleWrapper.GetMsg(localeComponent.Btn_Cancel);

            lbSum.Text = customerIds.Count.ToString();

            lbCurrentThreadStatus.Text = "";

            // With Step set to 1 in the designer, three ids give a maximum of 3, and three
            // FEED_CARD or NEXT_CARD steps fill the bar.
            this.progressbar.Maximum = customerIds.Count(); // set the maximum amount of the ProgressBar to the count of the customerIds
            this.progressbar.Value = 0; // set the Value down to 0
        }

        #endregion

        /// <summary>
        /// The worker starts only once the form is visible. SynchronizationContext.Current here
        /// belongs to the UI thread, and the window handle is passed along.
        /// </summary>
        private void frmMainThread_Shown(object sender, EventArgs e)
        {
            // Launches the main thread
            mainThread = new MainThread(SynchronizationContext.Current, ProcessMessage, customerIds, cardType, this.Handle, kioskMode);
            mainThread.Start();
        }

        /// <summary>
        /// The argument must be a ThreadMessage, or the cast throws. FEED_CARD and NEXT_CARD
        /// replace the status text and step the bar, most step statuses append a line, and fatal
        /// statuses show a message and stop. RetryCancel prompts stop only on Cancel. ERR_ENCODER
        /// and any status without a case do nothing.
        /// </summary>
        public void ProcessMessage(object sender)
        {
            ThreadMessage data = (ThreadMessage)sender;

            switch (data.status)
            {
                // Runs encoder preparation inside this handler: it connects with the configured
                // encoder name and COM port, prepares the coding data, and disconnects. Any
                // exception is shown and stops the run. The ref results stay in these locals.
                case ThreadStatus.PREPARE_CODING:
                    BigInteger serNoFirst = 0;
                    bool needFeedForEncoding = false;
                    string dataToLog = "";

                    CodingInformation CodingData = (CodingInformation)data.senderObj;

                    EncoderSettings es = new EncoderSettings();
                    es.advanced = false;
                    es.encoderName = new HardwareConfig().GetHardwareSettings().encoderName;
                    es.encoderComPort = new HardwareConfig().GetHardwareSettings().encoderComport;

                    try
                    {
                        ENCODER.Connect(es, false);

                        try
                        {
                            // The form's handle is handed to the encoder preparation, and the
                            // three ref arguments are filled by it.
                            ENCODER.PrepareEncodingInit(CodingData, this.Handle, ref dataToLog, ref serNoFirst, ref needFeedForEncoding);
                        }
                        finally
                        {
                            // The finally block disconnects the reader even when preparation
                            // throws, before the outer catch shows the error.
                            ENCODER.DisconnectReader();
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                        StopMainThread();
                    }

                    break;

                case ThreadStatus.FEED_CARD:
                    // Assigning instead of appending starts a fresh status log for each card; the
                    // following statuses append their lines to it.
                    lbCurrentThreadStatus.Text = LocaleWrapper.GetMsg(localeComponent.Thread_FeedCard) + "...\r\n";
                    lbCurrentId.Text = data.currentProgress.ToString();

                    try
                    {
                        // Any exception from stepping is caught and ignored, so the label updates
                        // and the repaint still run.
                        progressbar.PerformStep(); // Increment the the counter of the ProgressBar about 1
                    }
                    catch (Exception)
                    {
                    }

                    // Update repaints the invalidated controls at once, so the new count and text
                    // appear without waiting for the message loop.
                    this.Update();
                    break;

                case ThreadStatus.NEXT_CARD:
                    lbCurrentThreadStatus.Text = LocaleWrapper.GetMsg(localeComponent.Txt_NextCard) + "\r\n";
                    lbCurrentId.Text = data.currentProgress.ToString();

                    try
                    {
                        progressbar.PerformStep(); // Increment the the counter of the ProgressBar about 1
                    }
                    catch(Exception)
                    {

                    }

                    this.Update();
                    break;

                case ThreadStatus.ENCODER_CONNECTION_FAIL:
                    // The null-coalescing operator gives MessageBox an empty string when no
                    // localized text is found.
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Thread_EncoderConnection) ?? "");
                    StopMainThread();
                    break;

                case ThreadStatus.PREPARE_CODING_FAIL:
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Thread_PrepareCodingFail) ?? "");
                    StopMainThread();
                    break;

                case ThreadStatus.START_CODING:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Thread_StartCoding) + "...\r\n";
                    break;

                case ThreadStatus.CODING_OK:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Status_CodingOK) + "...\r\n";
                    break;

                case ThreadStatus.CODING_FAIL:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Thread_CodingFail) + "...\r\n";
                    break;

                case ThreadStatus.PRINTING:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Thread_StartPrinting) + "...\r\n";
                    break;

                case ThreadStatus.PRINT_OK:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Thread_PrintOK) + "...\r\n";
                    break;

                case ThreadStatus.PRINT_FAIL:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Thread_PrintFail) + "...\r\n";
                    // Retry only closes the prompt and leaves the run going; Cancel stops it.
                    if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Tip_RestartPrinter), "", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                    {
                        StopMainThread();
                    }
                    break;

                case ThreadStatus.EJECT_CARD:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Thread_EjectCard) + "...\r\n";
                    break;

                case ThreadStatus.ERR_LOADING_CONFIGURATION:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Thread_ConfigError) + "...\r\n";
                    StopMainThread();
                    break;

                case ThreadStatus.ERR_WEBSERVICE:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Thread_WebserviceError) + "...\r\n";
                    StopMainThread();
                    break;

                case ThreadStatus.ERR_DATABASE:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Thread_DatabaseError) + "...\r\n";
                    StopMainThread();
                    break;

                case ThreadStatus.ERR_PRINTER_CONNECTION:
                    this.lbCurrentThreadStatus.Text += LocaleWrapper.GetMsg(localeComponent.Thread_PrinterConnectionNOK) + "...\r\n";
                    if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Tip_RestartPrinter), "", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                    {
                        StopMainThread();
                    }
                    break;

                // A normal end uses the same stop-and-poll path, so the form closes once the
                // worker reports that it has stopped.
                case ThreadStatus.FINISHED:
                    StopMainThread();
                    break;

                case ThreadStatus.CODING_FAILCOUNTER:
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.MaxRetryFails));
                    StopMainThread();
                    break;

                case ThreadStatus.PRINT_QUEUE:
                    if (MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_PrintQueue), "", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                    {
                        StopMainThread();
                    }
                    break;

                case ThreadStatus.GENERAL_PRINTER_ERR:
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Tip_RestartPrinter));
                    StopMainThread();
                    break;

                case ThreadStatus.CODING_CARDID_MAX:
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.MaxCardID));
                    StopMainThread();
                    break;

                // Error message if variable data is missing
                case ThreadStatus.CODING_VARDATA_MISSING:
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Error_VarData));
                    StopMainThread();
                    break;

                // Encoder errors get no handling here; neither the text nor the progress changes.
                case ThreadStatus.ERR_ENCODER:
                    break;
            }
        }
    }
}
