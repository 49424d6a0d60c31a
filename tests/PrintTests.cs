/*
 * Runs whole production jobs through MainThread and checks both the statuses it posts and what it
 * writes back to the database. The jobs are: printing two card holders to the PDF printer,
 * printing to a printer that is not installed, coding two card holders from a mask file, and
 * coding through a UniC10 commission that is reported to a web service. Each test builds its own
 * customer database, sets the admin as current user, creates a card type, adds card holders and
 * saves hardware settings before starting the run. Produce starts a run and polls until it stops,
 * and Stored reads one system field of a card holder back. The coding tests put a licence into the
 * static LicenseWrapper.foundLicense and clear it in finally, so the other tests keep running
 * unlicensed.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Licensing;
using ID_Office_360.src.Printing;
using LicenseLib;
using Xunit;

namespace ID_Office_360.Tests
{
    /// <summary>
    /// A print run as the program starts it, through MainThread, to a system printer (CUPS). It needs
    /// the printer PDF (printer-driver-cups-pdf), which .ci/run sets up.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// One page of 85.6 by 54 mm, the ID-1 card size, with no margins. It holds a data band
        /// with one text bound to LayoutData.lastName. The edit and layout tests reuse this layout.
        /// </summary>
        public const string Layout =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report><ReportPage Name=\"Page1\" PaperWidth=\"85.6\" PaperHeight=\"54\" LeftMargin=\"0\" TopMargin=\"0\" RightMargin=\"0\" BottomMargin=\"0\">" +
            "<DataBand Name=\"Data1\" Width=\"323\" Height=\"204\"><TextObject Name=\"Text1\" Left=\"10\" Top=\"10\" Width=\"300\" Height=\"40\" Text=\"[LayoutData.lastName]\" Font=\"Arial, 16pt\"/></DataBand></ReportPage></Report>";

        [Fact]
        public void PrintingTwoCardHolders_MarksThemPrinted_AndSkipsOneWithoutCardType()
        {
            // Stops at once if the PDF printer is missing, instead of failing later on a print
            // status.
            Assert.Contains("PDF", PrinterSettings.InstalledPrinters.Cast<string>());
            var config = TestDatabase.UseWithCustomers("print");
            var systemDB = new DatabaseWrapper(config.systemDBConfig);
            frmMainApp.currentUser = systemDB.GetUser("admin");
            // Both sides print with the layout. The test expects one PDF file for each printed
            // card holder.
            var card = new IDO360_CardType { name = "Visitor", layoutFront = Layout, layoutBack = Layout, printFront = true, printBack = true };
            systemDB.CreateNewCardType(ref card);
            systemDB.UpdateCardTypeVersion(card);
            var ids = new List<int>
            {
                TestDatabase.NewCustomer(config, "Ada", card.cardTypeId).primaryKeyValue,
                TestDatabase.NewCustomer(config, "Bea", card.cardTypeId).primaryKeyValue,
                TestDatabase.NewCustomer(config, "Cid").primaryKeyValue
            };
            new HardwareConfig().SaveHardwareSettings(new HardwareSettings { printerName = "PDF", printerType = (int)PrinterType.Windows_Printer });

            // Files already in the PDF output folder are counted first, so only this run's files
            // are compared.
            string pdfs = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            int before = System.IO.Directory.Exists(pdfs) ? System.IO.Directory.GetFiles(pdfs).Length : 0;
            // No card type is passed, unlike the coding-file test, which passes its own.
            var statuses = Produce(ids, null);

            // The run still ends with FINISHED even though one card holder was skipped.
            Assert.Equal(ThreadStatus.FINISHED, statuses.Last());
            Assert.Equal(2, statuses.Count(s => s == ThreadStatus.PRINT_OK));
            // Only the two printed card holders get a printed date; Cid's stays null.
            var printed = ids.Select(id => Stored(systemDB, id, ESystemField.sys_printedDate)).ToList();
            Assert.NotNull(printed[0]);
            Assert.NotNull(printed[1]);
            Assert.Null(printed[2]);
            // The PDF files may appear after the run ends, so the loop waits up to 100 × 100 ms,
            // 10 seconds, for two new ones.
            for (int i = 0; i < 100 && (!System.IO.Directory.Exists(pdfs) || System.IO.Directory.GetFiles(pdfs).Length < before + 2); i++)
                Thread.Sleep(100);
            Assert.Equal(before + 2, System.IO.Directory.GetFiles(pdfs).Length);
        }

        [Fact]
        public void PrintingToAPrinterThatIsNotInstalled_EndsInThePrinterError()
        {
            var config = TestDatabase.UseWithCustomers("noprinter");
            var systemDB = new DatabaseWrapper(config.systemDBConfig);
            frmMainApp.currentUser = systemDB.GetUser("admin");
            var card = new IDO360_CardType { name = "Visitor", layoutFront = Layout, layoutBack = "", printFront = true };
            systemDB.CreateNewCardType(ref card);
            systemDB.UpdateCardTypeVersion(card);
            var ids = new List<int> { TestDatabase.NewCustomer(config, "Ada", card.cardTypeId).primaryKeyValue };
            // The printer name is one that is not installed, so the print itself has to fail.
            new HardwareConfig().SaveHardwareSettings(new HardwareSettings { printerName = "NoSuchPrinter", printerType = (int)PrinterType.Windows_Printer });

            var statuses = new List<ThreadStatus>();
            // Built directly rather than through Produce. The loop waits for PRINT_FAIL, at most
            // 300 × 100 ms (30 seconds), instead of waiting for the run to stop.
            var run = new MainThread(new SynchronizationContext(), m => statuses.Add(((ThreadMessage)m).status), ids, null, IntPtr.Zero, false);
            run.Start();
            for (int i = 0; i < 300 && !statuses.Contains(ThreadStatus.PRINT_FAIL); i++)
                Thread.Sleep(100);
            // After a failed print the run waits for the user to stop it.
            run.Stop();

            Assert.Contains(ThreadStatus.PRINT_FAIL, statuses);
            Assert.DoesNotContain(ThreadStatus.PRINT_OK, statuses);
        }

        [Fact]
        public void CodingTwoCardHolders_FromACodingFile_StoresEachItsOwnChip()
        {
            var config = TestDatabase.UseWithCustomers("code");
            var systemDB = new DatabaseWrapper(config.systemDBConfig);
            frmMainApp.currentUser = systemDB.GetUser("admin");
            // A fresh folder name per run keeps the mask files of different runs apart.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ido-masks-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            // The mask names one variable area, Name. codingSourceFolder points at its folder, and
            // the coding file refers to it only by file name.
            System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "staff.xml"), "<Commission TransponderType=\"MifareClassic1k\"><VarData Area=\"Name\" Type=\"ASCII\" Max=\"20\"/></Commission>");
            frmMainApp.GetSysConfig().codingSourceFolder = folder;
            var file = new CodingFile { fileName = "staff.xml" };
            // With useDbColumn set, value names the column, lastName, whose data fills the Name
            // area.
            file.codingFields.Add(new CodingField { areaName = "Name", useDbColumn = true, value = "lastName" });
            var card = new IDO360_CardType { name = "Staff", layoutFront = "", layoutBack = "", code = true };
            card.codingFiles.Add(file);
            systemDB.CreateNewCardType(ref card);
            // The two card holders get card numbers 7 and 8 on the coding card type.
            var ids = new List<int> { TestDatabase.NewCustomer(config, "Ada", card.cardTypeId, 7).primaryKeyValue, TestDatabase.NewCustomer(config, "Bea", card.cardTypeId, 8).primaryKeyValue };
            // The encoder is named "UniC10 Reader" on serial port /dev/ttyS0.
            new HardwareConfig().SaveHardwareSettings(new HardwareSettings { printerName = "PDF", encoderName = "UniC10 Reader", encoderComport = "/dev/ttyS0" });

            // The coding licence is the test's own: the run begins behind the licence check.
            LicenseWrapper.foundLicense = new IDOLicense { type = SoftwareType.Concurrent, options = { new LicenseOption { option = IDOS_Option.UniC10_Plugin, isActive = true } } };
            List<ThreadStatus> statuses;
            try
            {
                // The card type itself is passed here, so its codingFiles list is the one the run
                // works on.
                statuses = Produce(ids, card);
            }
            finally
            {
                LicenseWrapper.foundLicense = null;
            }

            Assert.Equal(ThreadStatus.FINISHED, statuses.Last());
            Assert.Equal(2, statuses.Count(s => s == ThreadStatus.CODING_OK));
            // After two card holders the mask's settings still hold one area, so the mask was read
            // into file.codingSettings without repeats.
            Assert.Single(file.codingSettings.varDataFields);
            // Each card holder gets a non-empty sys_uid1 of its own, so the two stored UIDs must
            // differ.
            var uids = ids.Select(id => (string)Stored(systemDB, id, ESystemField.sys_uid1)).ToList();
            Assert.All(uids, uid => Assert.False(string.IsNullOrEmpty(uid)));
            Assert.NotEqual(uids[0], uids[1]);
        }

        [Fact]
        public void CodingTwoCardHolders_FromAUniC10Commission_ReportsBothToTheService()
        {
            var config = TestDatabase.UseWithCustomers("unic10");
            var systemDB = new DatabaseWrapper(config.systemDBConfig);
            frmMainApp.currentUser = systemDB.GetUser("admin");
            var sysConfig = frmMainApp.GetSysConfig();
            // The service runs on localhost. Its port comes from UNIC10_TEST_PORT, or 18734 if
            // that variable is unset.
            sysConfig.unic10Webservice = $"http://127.0.0.1:{Environment.GetEnvironmentVariable("UNIC10_TEST_PORT") ?? "18734"}/UniC10";
            sysConfig.unic10User = "admin";
            // sysConfig is the shared system configuration, so the web service flag is switched
            // off again in finally.
            sysConfig.useUniC10Webservice = true;
            new HardwareConfig().SaveHardwareSettings(new HardwareSettings { printerName = "PDF", encoderName = "UniC10 Reader", encoderComport = "/dev/ttyS0" });

            // The licence is the test's own: the run begins behind the licence check.
            LicenseWrapper.foundLicense = new IDOLicense { type = SoftwareType.Concurrent, options = {
                new LicenseOption { option = IDOS_Option.UniC10_Plugin, isActive = true }, new LicenseOption { option = IDOS_Option.UniC10_Webservice, isActive = true } } };
            List<ThreadStatus> statuses;
            List<int> ids;
            try
            {
                // As the card type editor saves a commission picked in its UniC10 panel.
                var commission = new CodingFile { id = 100, fileName = "Staff cards" };
                commission.codingFields.Add(new CodingField { areaName = "Name", useDbColumn = true, value = "lastName" });
                // The batch name carries a new Guid, so each run asks the service for a batch of
                // its own.
                var info = new UniC10CodingInformation { savedCommission = 100, batchName = "Staff " + Guid.NewGuid().ToString("N"), commissions = new List<CodingFile> { commission } };
                // The batch id is requested before the card type is stored, because the type
                // carries it inside uniC10CodingInfo.
                info.codingBatchId = new UniC10Wrapper().GetCodingBatchId(100, 1001, new List<uint> { 1001, 1011 }, info.batchName, new List<uint> { 100, 101 });
                var card = new IDO360_CardType { name = "Staff", layoutFront = "", layoutBack = "", code = true, uniC10CodingInfo = info };
                systemDB.CreateNewCardType(ref card);
                ids = new List<int> { TestDatabase.NewCustomer(config, "Ada", card.cardTypeId, 7).primaryKeyValue, TestDatabase.NewCustomer(config, "Bea", card.cardTypeId, 8).primaryKeyValue };
                // No card type is passed; the commission travels inside the stored card type's
                // uniC10CodingInfo.
                statuses = Produce(ids, null);
            }
            finally
            {
                LicenseWrapper.foundLicense = null;
                sysConfig.useUniC10Webservice = false;
            }

            Assert.Equal(ThreadStatus.FINISHED, statuses.Last());
            Assert.Equal(2, statuses.Count(s => s == ThreadStatus.CODING_OK));
            // The service stand-in keeps the reported cards in its data file.
            string reported = System.IO.File.ReadAllText(Environment.GetEnvironmentVariable("UNIC10_TEST_DATA"));
            foreach (int id in ids)
                Assert.Contains("\"UID\": \"" + Stored(systemDB, id, ESystemField.sys_uid1) + "\"", reported);
        }

        /// <summary>
        /// A run as frmMainThread starts it, to its end (a minute at the most); the statuses it reported.
        /// </summary>
        private static List<ThreadStatus> Produce(List<int> ids, IDO360_CardType card)
        {
            var statuses = new List<ThreadStatus>();
            var run = new MainThread(new SynchronizationContext(), m => statuses.Add(((ThreadMessage)m).status), ids, card, IntPtr.Zero, false);
            run.Start();
            for (int i = 0; i < 600 && !run.IsStopped(); i++)
                Thread.Sleep(100);
            return statuses;
        }

        /// <summary>
        /// A system value of a card holder as the database holds it.
        /// </summary>
        private static object Stored(DatabaseWrapper systemDB, int id, ESystemField field)
        {
            // Builds an empty data object for the id and fills only the system values. Single
            // throws if the field is missing or occurs twice.
            var data = systemDB.InitCustomerDataObject(frmMainApp.GetSysConfig());
            data.primaryKeyValue = id;
            systemDB.GetSystemEntryData(ref data);
            return data.systemDataList.Single(s => s.column.systemField == field).value;
        }
    }
}
