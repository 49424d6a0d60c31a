/*
 * Tests the log: entries written by ProtocolWrapper, listed newest first and narrowed by filters,
 * the log control with its filter chips, and the translated action names in a card type's history.
 * Entries appear with a delay, so after each write Wait polls until the list holds the expected
 * count. Guest gives each test a fresh database, the admin logged in and a card type "Guest";
 * creating that type writes the first entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ID_Office_360.src;
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Logging;
using Xunit;

namespace ID_Office_360.Tests
{
    /// <summary>
    /// The log: entries written by ProtocolWrapper, listed and filtered as the log and the history of a
    /// card holder list them.
    /// </summary>
    public class ProtocolTests
    {
        [Fact]
        public void TheLog_ListsNewestFirst_AndNarrowsByAction_CardTypeAndCardHolder()
        {
            // Creating the Guest card type logs CREATE_CARDTYPE, which is why the first Wait
            // expects one entry.
            var card = Guest("log", out var config, out var db);
            var customer = TestDatabase.NewCustomer(config, "Ada", card.cardTypeId);
            Assert.Equal(UserAction.CREATE_CARDTYPE, Wait(db, 1).Single().userAction);

            // A Wait follows each write, so each entry is stored before the next one and the order
            // below is fixed.
            ProtocolWrapper.CreateProtocolEntry(UserAction.CREATE, ProtocolDesc.None, "", 1, card.cardTypeId, customer);
            Wait(db, 2);
            ProtocolWrapper.CreateProtocolEntry(UserAction.EDIT, ProtocolDesc.None, "", 1, card.cardTypeId, customer);
            Wait(db, 3);
            ProtocolWrapper.CreateProtocolEntry(UserAction.LOGIN, ProtocolDesc.None);
            var all = Wait(db, 4);

            // Newest first: the last write, LOGIN, leads the list.
            Assert.Equal("LOGIN,EDIT,CREATE,CREATE_CARDTYPE", string.Join(",", all.Select(e => e.userAction)));
            // The list order equals the IDs sorted descending.
            Assert.Equal(all.Select(e => e.entryId).OrderByDescending(i => i), all.Select(e => e.entryId));
            // Filters on the userAction column, whose value is compared with the enum value of
            // EDIT.
            var byAction = Filter(db, new DbFilterElement { isProtocolFilter = true, customerColumn = new CustomerField { name = "userAction" }, filterType = DbFilterElementType.OTHER, condition = DbFilterCondition.VALUE, protocolValue = (int)UserAction.EDIT });
            Assert.Equal(UserAction.EDIT, byAction.Single().userAction);
            // Three entries have the card type: CREATE_CARDTYPE, CREATE and EDIT; the LOGIN entry
            // has none.
            var byCardType = Filter(db, new DbFilterElement { isProtocolFilter = true, customerColumn = new CustomerField { name = RequiredCustomerFields.cardType.ToString() }, filterType = DbFilterElementType.OTHER, condition = DbFilterCondition.VALUE, protocolValue = card.cardTypeId });
            Assert.Equal(3, byCardType.Count);
            // The card holder's history holds its CREATE and EDIT entries, two in all.
            Assert.Equal(2, db.SearchProtocolDetails(0, customer.primaryKeyValue, frmMainApp.GetSysConfig().activeTableID).Count);

            // An entry logged by the card holder's ID alone, as a delete logs it, carries its card type.
            ProtocolWrapper.CreateProtocolEntry(UserAction.DELETE, ProtocolDesc.None, customer.primaryKeyValue);
            // First is the newest entry, the DELETE.
            Assert.Equal(card.cardTypeId, Wait(db, 5).First().cardtype);

            // A user's entry keeps the user name as free text, in the list and read alone.
            ProtocolWrapper.CreateProtocolEntry(UserAction.USER_CREATE, ProtocolDesc.User_Settings, "bea");
            var user = Wait(db, 6).First();
            Assert.Equal("bea", user.additionalDesc);
            Assert.Equal("bea", db.GetProtocolEntry(user.entryId).additionalDesc);
        }

        [Fact]
        public void TheLogOfACardType_ShowsItsChip_AndResetListsEveryEntryAgain()
        {
            var card = Guest("logchip", out _, out var db);
            Wait(db, 1);
            ProtocolWrapper.CreateProtocolEntry(UserAction.LOGIN, ProtocolDesc.None);
            Wait(db, 2);

            Ui.Run(() =>
            {
                var log = new ucProtocol();
                var form = Ui.Show(log);
                // Opened for a card type, the log shows only that type's entry and one chip for
                // it.
                log.InitComponent(card.cardTypeId);
                log.LoadConfiguration(new frmMainApp());
                var grid = Ui.Find<DataGridView>(log, "dgvProtocol");
                var chips = Ui.Find<FlowLayoutPanel>(log, "flowChips");
                Ui.WaitFor(() => grid.Rows.Count == 1);
                Assert.EndsWith(": Guest", ((ucFilterChip)chips.Controls.Cast<Control>().Single()).GetText());

                Ui.Find<Button>(log, "btnReset").PerformClick();
                // Reset removes the chip and lists both entries: CREATE_CARDTYPE and LOGIN.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Empty(chips.Controls);
                // The control's thread is stopped before its form closes.
                log.StopThreadCompletely();
                form.Close();
            });
        }

        [Fact]
        public void TheActionNames_ComeFromTheUserActionRows_InTheLanguageSet()
        {
            var card = Guest("actions", out _, out var db);
            Wait(db, 1);
            // The language is put back in finally, so a failing assertion leaves the setting as it
            // was.
            string saved = Properties.Settings.Default.ApplicationLanguage;
            try
            {
                Properties.Settings.Default.ApplicationLanguage = "FR";
                // The action names are indexed by UserAction value.
                Assert.Equal("Modifier", db.GetUserActions()[(int)UserAction.EDIT]);

                // The history of a card type, as its tile's Historie button opens it
                string shown = null;
                Ui.Run(() =>
                {
                    var master = new ucCardTypesControl();
                    master.InitControl(new frmMainApp());
                    var history = new frmCardHistory(card.cardTypeId, master);
                    history.Shown += (s, e) =>
                    {
                        // The grid is read as soon as the window is shown; cell 2 of the only row
                        // names the action of the CREATE_CARDTYPE entry.
                        shown = (string)Ui.Find<DataGridView>(history, "dgvProtocolOverview").Rows[0].Cells[2].Value;
                        history.Close();
                    };
                    history.InitBackground();
                    Ui.WaitFor(() => shown != null);
                });
                // The French name of CREATE_CARDTYPE.
                Assert.Equal("Créer un type de carte", shown);
            }
            finally
            {
                Properties.Settings.Default.ApplicationLanguage = saved;
            }
        }

        /// <summary>
        /// A database with a customer table, the admin logged in, and a card type "Guest" saved as the
        /// card type editor saves it.
        /// </summary>
        private static IDO360_CardType Guest(string name, out IDO360_DBConfig config, out DatabaseWrapper db)
        {
            config = TestDatabase.UseWithCustomers(name);
            db = new DatabaseWrapper(config.systemDBConfig);
            frmMainApp.currentUser = db.GetUser("admin");
            var card = new IDO360_CardType { name = "Guest", layoutFront = "", layoutBack = "" };
            db.CreateNewCardType(ref card);
            return card;
        }

        /// <summary>
        /// One filter and an empty search term.
        /// </summary>
        private static List<ProtocolEntry> Filter(DatabaseWrapper db, DbFilterElement filter) =>
            db.SearchPrototolEntries(new List<DbFilterElement> { filter }, new DbSearchRequest { searchTerm = "" });

        private static List<ProtocolEntry> Wait(DatabaseWrapper db, int count)
        {
            List<ProtocolEntry> entries = null;
            // Polls at most 100 × 100 ms = 10 s and returns the last list even when it is short,
            // so a missing entry fails the caller's assertion instead of hanging; the list may
            // also hold more than count entries.
            for (int i = 0; i < 100; i++)
            {
                entries = db.SearchPrototolEntries(new List<DbFilterElement>(), new DbSearchRequest { searchTerm = "" });
                if (entries.Count >= count)
                    break;
                Thread.Sleep(100);
            }
            return entries;
        }
    }
}
