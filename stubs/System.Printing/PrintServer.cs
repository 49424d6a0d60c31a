// Stand-in for System.Printing (WPF, not in Mono): the print queues are the installed printers of
// System.Drawing.Printing, and their jobs are counted with CUPS' lpstat.
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;

namespace System.Printing
{
    public class PrintServer
    {
        public IEnumerable<PrintQueue> GetPrintQueues()
        {
            return PrinterSettings.InstalledPrinters.Cast<string>().Select(name => new PrintQueue(name)).ToList();
        }
    }

    public class PrintQueue
    {
        public PrintQueue(string name)
        {
            FullName = name;
        }

        public string FullName { get; }

        /// <summary>
        /// The jobs waiting in the queue (lpstat -o), 0 where CUPS does not answer.
        /// </summary>
        public int NumberOfJobs
        {
            get
            {
                try
                {
                    var info = new ProcessStartInfo("lpstat", "-o " + FullName) { RedirectStandardOutput = true, UseShellExecute = false };
                    using (var p = Process.Start(info))
                    {
                        string output = p.StandardOutput.ReadToEnd();
                        p.WaitForExit();
                        return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
                    }
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
    }
}
