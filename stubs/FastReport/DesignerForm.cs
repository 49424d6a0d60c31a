// Stand-in for the FastReport designer: a plain window that shows the layout's text; "Open" loads
// an .frx file, "Save as" writes one, "Save" hands the edited report to EnvironmentSettings.CustomSaveReport.
using System;
using System.Windows.Forms;

namespace FastReport
{
    internal class DesignerForm : Form
    {
        private readonly Report report;
        private readonly TextBox layoutText = new TextBox();

        public DesignerForm(Report report)
        {
            this.report = report;
            Text = "Layout - " + report.FileName;
            Width = 900;
            Height = 700;
            layoutText.Multiline = true;
            layoutText.ScrollBars = ScrollBars.Both;
            layoutText.WordWrap = false;
            layoutText.Dock = DockStyle.Fill;
            layoutText.Font = new System.Drawing.Font("Courier New", 9);
            layoutText.Text = report.SaveToString().Replace("\r\n", "\n").Replace("\n", "\r\n");

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var close = new Button { Text = "Close", Name = "btnClose" };
            var save = new Button { Text = "Save", Name = "btnSave" };
            var open = new Button { Text = "Open", Name = "btnOpen" };
            var saveAs = new Button { Text = "Save as", Name = "btnSaveAs" };
            // Unlike FastReport's designer, which goes on to save under the name the dialog
            // handler picks, this stub reads neither FileName nor Cancel back from the event, so
            // "Save as" writes no file.
            saveAs.Click += (s, e) => { report.LoadFromString(layoutText.Text); EnvironmentSettings.RaiseSaveDialog(); };
            close.Click += (s, e) => Close();
            save.Click += (s, e) => Save();
            open.Click += (s, e) => Open();
            buttons.Controls.AddRange(new Control[] { close, save, saveAs, open });

            Controls.Add(layoutText);
            Controls.Add(buttons);
        }

        private void Save()
        {
            try
            {
                report.LoadFromString(layoutText.Text);
                EnvironmentSettings.RaiseSaveReport(report);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Open()
        {
            var args = EnvironmentSettings.RaiseOpenDialog();
            if (!args.Cancel && !string.IsNullOrEmpty(args.FileName))
                layoutText.Text = System.IO.File.ReadAllText(args.FileName);
        }
    }
}
