/*
 * Checks that the customer edit view, opened the way the main window opens it, fills its text
 * boxes from a stored card holder. It also checks that saving after one box changes writes that
 * value and leaves the other fields and the card number as stored. The test prepares a customer
 * database, a current user and a card type, and drives the view on the UI thread through Ui.Run.
 * It then reads the record back through both database wrappers after the UI work has ended.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.CustomerData;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using Xunit;

namespace ID_Office_360.Tests
{
    /// <summary>
    /// The edit view of a card holder, opened from the list as frmMainApp opens it.
    /// </summary>
    public class CustomerEditTests
    {
        [Fact]
        public void AnOpenedRecord_ShowsItsValues_AndSavingOneChangedFieldKeepsTheOthers()
        {
            var config = TestDatabase.UseWithCustomers("edit");
            var systemDB = new DatabaseWrapper(config.systemDBConfig);
            // currentUser is a static field, so it is set before the main window is built, and
            // each test that opens windows or starts runs sets it again.
            frmMainApp.currentUser = systemDB.GetUser("admin");
            // The front layout is PrintTests.Layout with its single lastName placeholder widened
            // to three placeholders: firstName, lastName and sirOrMadam. The test reads back the
            // boxes for those three.
            var card = new IDO360_CardType { name = "Staff", layoutFront = PrintTests.Layout.Replace("[LayoutData.lastName]", "[LayoutData.firstName] [LayoutData.lastName] [LayoutData.sirOrMadam]"), layoutBack = "" };
            systemDB.CreateNewCardType(ref card);
            // The type is created first and its version stored second, the same order the other
            // tests use before card holders refer to the type.
            systemDB.UpdateCardTypeVersion(card);
            // The card holder gets card number 1002, first name Bernd and sirOrMadam Herr. The
            // last assertion checks that 1002 outlasts the save.
            int id = TestDatabase.NewCustomer(config, "Meier", card.cardTypeId, 1002, "Bernd", "Herr").primaryKeyValue;

            Ui.Run(() =>
            {
                var main = new frmMainApp();
                main.Show();
                var edit = Ui.Find<ucAddNewCustomer>(main, "controlNewCustomer");
                // Opened a second time, as after going back to the list: the view's boxes are there
                // already, emptied.
                main.SwitchToEditCustomerData(new List<int> { id }, id);
                main.SwitchToEditCustomerData(new List<int> { id }, id);
                // Boxes are keyed by the name of the CustomerField in each box's Tag. ToDictionary
                // throws on a repeated name, so after the second opening the panel must hold each
                // box once, not twice.
                var boxes = Ui.Find<FlowLayoutPanel>(edit, "flowCarddata").Controls.OfType<ucTextbox>().ToDictionary(b => ((CustomerField)b.Tag).name);
                // The three values are joined with spaces so that one assertion shows them all:
                // "Bernd Meier Herr".
                Assert.Equal("Bernd Meier Herr", string.Join(" ", boxes["firstName"].GetText(), boxes["lastName"].GetText(), boxes["sirOrMadam"].GetText()));

                boxes["firstName"].SetText("Bernhard");
                // The save runs while the window is still open, and the window is disposed only
                // afterwards.
                edit.SaveCustomer(false);
                main.Dispose();
            });

            var customerDB = new DatabaseWrapper(config.customerDBConfig);
            // Reading back needs an empty data object with the key set and one empty entry for
            // each customer column except ID. The two calls then fill the customer and system
            // values by ref.
            var saved = systemDB.InitCustomerDataObject(frmMainApp.GetSysConfig());
            saved.primaryKeyValue = id;
            foreach (var field in customerDB.GetCustomerColumns("Customers").Where(f => f.name != "ID"))
                saved.customerDataList.Add(new CustomerDBData { column = field });
            customerDB.GetCustomerEntryData(ref saved);
            systemDB.GetSystemEntryData(ref saved);
            // Only firstName changed, so the stored result is "Bernhard Meier Herr".
            Assert.Equal("Bernhard Meier Herr", string.Join(" ", new[] { "firstName", "lastName", "sirOrMadam" }.Select(n => saved.customerDataList.Single(d => d.column.name == n).value)));
            Assert.Equal(1002, saved.systemDataList.Single(s => s.column.systemField == ESystemField.sys_cardId).value);
        }
    }
}
