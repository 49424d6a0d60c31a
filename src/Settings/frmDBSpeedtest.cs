/*
 * Reads up to 100 records from the configured customer table and from the system database on a
 * button click, and logs each read's row count and elapsed milliseconds as a time-stamped line in
 * the list box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// Times the reads of the first 100 records from the customer and from the system database.
    /// </summary>
    public partial class frmDBSpeedtest : Form
    {
        public frmDBSpeedtest()
        {
            InitializeComponent();
            Text = "DB Speedtest";
            Icon = frmMainApp.softwareBrand.GetIcon();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
            DatabaseWrapper customerDB = new DatabaseWrapper(config.customerDBConfig);
            DatabaseWrapper systemDB = new DatabaseWrapper(config.systemDBConfig);
            try
            {
                // The watch starts before GetCustomerColumns runs, so the first timing covers the
                // column lookup as well as the read.
                Stopwatch watch = Stopwatch.StartNew();
                int rows = customerDB.SelectTop100(customerDB.GetCustomerColumns(config.customerTable)).Count;
                lbResults.Items.Add($"{DateTime.Now:T}  {config.customerTable}: {rows} rows, {watch.ElapsedMilliseconds} ms");

                // Restart zeroes the watch, so the second figure holds only the system read.
                watch.Restart();
                rows = systemDB.SelectTop100System(customerDB.GetSystemFields()).Count;
                lbResults.Items.Add($"{DateTime.Now:T}  {DB_Tables.IDO360_CustomerTableReference}: {rows} rows, {watch.ElapsedMilliseconds} ms");
            }
            catch (Exception ex)
            {
                // A failure in the first read skips the second; either way its message lands in
                // the list and the cursor is reset below.
                lbResults.Items.Add(ex.Message);
            }
            Cursor = Cursors.Default;
        }
    }
}
