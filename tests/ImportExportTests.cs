/*
 * Tests the CSV import and export against a fresh test database with a customer table. The import
 * test builds a small CSV in memory and maps its columns onto customer and system fields, as
 * frmImport does. It then runs an ImportWorker on its own thread, polls until it stops, and reads
 * every created card holder back from both databases as a sorted text summary. The export test
 * drives frmExport on the UI thread, checks two column boxes, answers the save dialog from a timer
 * and compares the file's lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ID_Office_360.src;
using ID_Office_360.src.CustomerData;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using Xunit;

namespace ID_Office_360.Tests
{
    /// <summary>
    /// The CSV import through frmImport's worker, and the CSV export of frmExport.
    /// </summary>
    public class ImportExportTests
    {
        [Fact]
        public void TheImport_CreatesACardHolderPerLine_WithItsMappedFieldsAndCardType()
        {
            var config = TestDatabase.UseWithCustomers("import");
            var systemDB = new DatabaseWrapper(config.systemDBConfig);
            var customerDB = new DatabaseWrapper(config.customerDBConfig);
            frmMainApp.currentUser = systemDB.GetUser("admin");
            var card = new IDO360_CardType { name = "Staff", layoutFront = "", layoutBack = "" };
            // CreateNewCardType takes the card by ref and gives it its cardTypeId, which the last
            // assertion expects on Bernd's row.
            systemDB.CreateNewCardType(ref card);

            // The mapping as frmImport builds it from its load and its mapping elements.
            // Anna's line follows one with a picture and has none of its own.
            string face = Path.Combine(Path.GetTempPath(), "ido-import-" + Guid.NewGuid().ToString("N"));
            // The file on disk is face + ".PNG", while the CSV's Bild column holds face alone; the
            // worker gets ".PNG" as an argument below, and Bernd's row later holds picture bytes.
            using (var bitmap = new Bitmap(4, 4))
                bitmap.Save(face + ".PNG", ImageFormat.Png);
            // Bernd's type "staff" is lower case while the card type is "Staff", yet his row gets
            // the card's ID; Anna's empty type gives card type 0.
            var lines = new List<string> { "Name;Vorname;Nr;Typ;Bild", "Meier;Bernd;5;staff;" + face, "Kurz;Anna;6;;" };
            var columns = new List<string> { "", "Name", "Vorname", "Nr", "Typ", "Bild" };
            var customerFields = customerDB.GetCustomerColumns(config.customerTable, false);
            var systemFields = systemDB.GetSystemFields();
            DatabaseWrapper.MatchColumnConfigs(systemDB.GetColumnConfigurations(), ref customerFields, ref systemFields);
            // Keys are customer column names or ESystemField names; values are positions in a
            // split line, so Name=0, Vorname=1, Nr=2, Typ=3, Bild=4.
            var mapped = new Dictionary<string, int> { { "lastName", 0 }, { "firstName", 1 }, { ESystemField.sys_cardId.ToString(), 2 }, { ESystemField.sys_cardType.ToString(), 3 }, { ESystemField.sys_picture.ToString(), 4 } };
            // Every customer field and the three system fields start skipped; only the keys found
            // in mapped are switched on below, so any other column stays empty.
            var importList = customerFields.Select(f => new ImportData { customerValue = f, skip = true })
                .Concat(systemFields.Where(f => f.systemField == ESystemField.sys_cardId || f.systemField == ESystemField.sys_cardType || f.systemField == ESystemField.sys_picture).Select(f => new ImportData { systemValue = f, skip = true })).ToList();
            foreach (var data in importList)
            {
                // System entries have no customerValue, so their key falls back to the system
                // field's name.
                string name = data.customerValue?.name ?? data.systemValue.systemField.ToString();
                if (mapped.ContainsKey(name))
                {
                    data.skip = false;
                    data.colIndex = mapped[name];
                }
            }

            var messages = new List<object>();
            var worker = new ImportWorker(new SynchronizationContext(), m => messages.Add(m), lines, 1, ';', columns, true, importList, "", ".PNG", config, 0, frmMainApp.GetSysConfig());
            worker.StartThread(false);
            // Polls for at most 300 × 100 ms = 30 s, so a stuck worker lets the assertions fail
            // instead of hanging the run.
            for (int i = 0; i < 300 && !worker.IsStopped(); i++)
                Thread.Sleep(100);

            // The callback gets one "OK" for each imported line, two here.
            Assert.Equal(2, messages.Count(m => "OK".Equals(m)));
            var matches = new List<CustomerStringMatch>();
            customerDB.Connect();
            var ids = customerDB.GetAllCustomerIDs(frmMainApp.GetSysConfig(), ref matches);
            customerDB.Disconnect();
            var rows = ids.Select(id =>
            {
                // Each data object is filled the way the program fills it: every customer column
                // except ID, so GetCustomerEntryData reads them, then the system values.
                var data = systemDB.InitCustomerDataObject(frmMainApp.GetSysConfig());
                data.primaryKeyValue = id;
                foreach (var field in customerFields.Where(f => f.name != "ID"))
                    data.customerDataList.Add(new CustomerDBData { column = field });
                customerDB.GetCustomerEntryData(ref data);
                systemDB.GetSystemEntryData(ref data);
                // A row reads "first last cardtype cardId hasPicture"; a picture counts only as a
                // byte array longer than one byte.
                return string.Join(" ", data.customerDataList.Single(d => d.column.name == "firstName").value, data.customerDataList.Single(d => d.column.name == "lastName").value, data.cardtype,
                    data.systemDataList.Single(s => s.column.systemField == ESystemField.sys_cardId).value,
                    data.systemDataList.Single(s => s.column.systemField == ESystemField.sys_picture).value is byte[] picture && picture.Length > 1);
            }).OrderBy(r => r).ToList();
            // Sorting makes the ID order irrelevant; Anna's line has no picture of its own and
            // gets none from Bernd's line before it.
            Assert.Equal(new[] { "Anna Kurz 0 6 False", $"Bernd Meier {card.cardTypeId} 5 True" }, rows);
        }

        [Fact]
        public void TheExport_WritesAHeaderAndALinePerCardHolder_OfTheCheckedFields()
        {
            var config = TestDatabase.UseWithCustomers("export");
            frmMainApp.currentUser = new DatabaseWrapper(config.systemDBConfig).GetUser("admin");
            // Anna's first name holds the separator ';', so the export must quote it.
            var ids = new List<int> { TestDatabase.NewCustomer(config, "Meier", 0, 5, "Bernd").primaryKeyValue, TestDatabase.NewCustomer(config, "Kurz", 0, 6, "Anna; Lena").primaryKeyValue };
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ido-export-" + System.Guid.NewGuid().ToString("N") + ".csv");

            Ui.Run(() =>
            {
                var export = new frmExport(true, ids);
                export.Show();
                var columns = Ui.Find<FlowLayoutPanel>(export, "pnColumns");
                // The column boxes appear only after the form has loaded, hence the wait.
                Ui.WaitFor(() => columns.Controls.Count > 0);
                foreach (CheckBox box in columns.Controls)
                    box.Checked = box.Text == "lastName" || box.Text == "firstName";
                // The save dialog is answered as a user answers it: the file name, then its button;
                // a dialog still open after that is closed, so that a failing run ends.
                bool answered = false;
                // A WinForms timer ticks on the UI thread, and keeps ticking while the save
                // dialog's own message loop runs.
                var answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != export && f.Visible);
                    if (dialog != null && answered)
                        dialog.Close();
                    else if (dialog != null)
                    {
                        answered = true;
                        // The exact type check skips ComboBox subclasses; the plain editable combo
                        // box takes the file name.
                        Ui.All(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        dialog.AcceptButton.PerformClick();
                    }
                };
                answer.Start();
                Ui.Find<Button>(export, "btnExport").PerformClick();
                Ui.WaitFor(() => export.IsDisposed || !export.Visible);
                answer.Stop();
            });

            // Blank lines are dropped; firstName comes before lastName, every field ends with ';',
            // and the value containing ';' is quoted.
            Assert.Equal(new[] { "firstName;lastName;", "Bernd;Meier;", "\"Anna; Lena\";Kurz;" }, System.IO.File.ReadAllLines(file).Where(l => l.Length > 0));
        }
    }
}
