/*
 * Starts the Windows Forms application on an STA thread and runs the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace ID_Office_360
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMainApp());
        }
    }
}
