using System.Linq;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.Settings;
using Xunit;

namespace ID_Office_360.Tests
{
    /// <summary>
    /// Options (frmSettings): its save button saves page after page and closes the window.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void SavingOptions_StoresEachPage_AndKeepsTheLanguage()
        {
            var config = TestDatabase.UseWithCustomers("options");
            var db = new DatabaseWrapper(config.systemDBConfig);
            frmMainApp.currentUser = db.GetUser("admin");
            Assert.False(db.GetSystemConfiguration().allowDuplicates);

            int dialogs = 0;
            void Options(System.Action<frmSettings> use) => Ui.Run(() =>
            {
                var settings = new frmSettings();
                settings.Show();
                // A message box would stop the save chain; one is counted and closed.
                var closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != settings && f.Visible).ToList())
                    {
                        dialogs++;
                        dialog.Close();
                    }
                };
                closer.Start();
                // The card-type page has loaded once its field list is filled.
                var field = Ui.Find<ucCombobox>(settings, "ucDbField");
                Ui.WaitFor(() => field.GetText() != "");
                use(settings);
                Ui.WaitFor(() => settings.IsDisposed || !settings.Visible);
                closer.Stop();
            });

            Options(settings =>
            {
                Ui.Find<CheckBox>(settings, "chbAllowDuplicates").Checked = true;
                Ui.Find<CheckBox>(settings, "chbEthernet").Checked = true;
                ((Button)settings.Controls.Find("button1", true).First(b => b.Parent.Parent.Parent == settings)).PerformClick();
            });

            Assert.Equal(0, dialogs);
            Assert.True(db.GetSystemConfiguration().allowDuplicates);
            Assert.Equal(1, new HardwareConfig().GetHardwareSettings().isEthernetPrinter);
            Properties.Settings.Default.Reload();
            Assert.Equal("DE", Properties.Settings.Default.ApplicationLanguage);

            // A change on the privacy page alone is asked about before the window closes.
            Options(settings =>
            {
                Ui.Find<CheckBox>(settings, "chbPrivacy").Checked = true;
                settings.Close();
            });
            Assert.Equal(1, dialogs);
        }
    }
}
