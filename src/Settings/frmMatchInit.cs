/*
 * Shows a progress bar while a MyThread works through the customer table's card holders. On
 * showing, the form counts the customer IDs to size the bar, then starts the thread with the UI
 * synchronization context and ProcessMatch as callback; a false report advances the bar by one, a
 * true report fills it and enables OK, and closing stops the thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// Maps every card holder of the customer table into the system database (MyThread) and shows
    /// the progress.
    /// </summary>
    public partial class frmMatchInit : Form
    {
        private MyThread matchThread;

        public frmMatchInit()
        {
            InitializeComponent();
            Text = "Matching INIT";
            Icon = frmMainApp.softwareBrand.GetIcon();
        }

        private void frmMatchInit_Shown(object sender, EventArgs e)
        {
            List<CustomerStringMatch> matches = new List<CustomerStringMatch>();
            DatabaseWrapper customerDB = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).customerDBConfig);
            customerDB.Connect();
            // At least 1, so an empty table still gives a bar the final report can fill: 0 IDs
            // gives Maximum 1, and Value 1 when done.
            progress.Maximum = Math.Max(1, customerDB.GetAllCustomerIDs(frmMainApp.GetSysConfig(), ref matches).Count);
            customerDB.Disconnect();
            matchThread = new MyThread(SynchronizationContext.Current, new SendOrPostCallback(ProcessMatch));
            matchThread.Start();
        }

        /// <summary>
        /// false: one more card holder mapped; true: done.
        /// </summary>
        private void ProcessMatch(object state)
        {
            if ((bool)state)
            {
                progress.Value = progress.Maximum;
                btnClose.Enabled = true;
                return;
            }
            // Capped because setting Value above Maximum throws; extra reports only refresh the
            // label, e.g. "10 / 10".
            if (progress.Value < progress.Maximum)
                progress.Value++;
            lbStatus.Text = $"{progress.Value} / {progress.Maximum}";
        }

        private void frmMatchInit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Null when the form closes before Shown has started the thread.
            matchThread?.Stop();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
