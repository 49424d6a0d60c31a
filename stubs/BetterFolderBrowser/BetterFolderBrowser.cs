// Stand-in for WK.Libraries.BetterFolderBrowserNS.BetterFolderBrowser: hands on to WinForms'
// FolderBrowserDialog.
using System.Windows.Forms;

namespace WK.Libraries.BetterFolderBrowserNS
{
    public class BetterFolderBrowser
    {
        public string Title { get; set; } = "";
        public string RootFolder { get; set; } = "";
        /// <summary>
        /// Ignored in this stub: only one folder can be chosen, unlike the library's multi-select
        /// dialog.
        /// </summary>
        public bool Multiselect { get; set; }
        public string SelectedFolder { get; private set; } = "";
        public string SelectedPath { get { return SelectedFolder; } }

        public DialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { Description = Title })
            {
                if (System.IO.Directory.Exists(RootFolder))
                    dialog.SelectedPath = RootFolder;
                var result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                    SelectedFolder = dialog.SelectedPath;
                return result;
            }
        }
    }
}
