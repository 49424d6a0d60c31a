/*
 * Exercises the database layer through DatabaseWrapper. It covers case-insensitive user and group
 * names, card types being created and deleted, layout versions, and the highest card number for
 * each card type. xUnit builds a new instance of the class for each test, so the constructor
 * selects the "rules" database and runs the splash screen start-up anew every time. The card
 * number test works on its own database with customer tables instead.
 */
using System.Linq;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using Xunit;

namespace ID_Office_360.Tests
{
    /// <summary>
    /// The rules of the database layer, through DatabaseWrapper on the SQL Server stand-in.
    /// </summary>
    public class DatabaseTests
    {
        private readonly IDO360_DBConfig config;
        private readonly DatabaseWrapper db;

        public DatabaseTests()
        {
            config = TestDatabase.Use("rules");
            // StartUp has to report success before the wrapper is used. Its progress callback is
            // ignored here.
            Assert.True(frmSplashScreen.StartUp((p, t) => { }));
            db = new DatabaseWrapper(config.systemDBConfig);
        }

        [Fact]
        public void UserAndGroupNames_AreTakenOncePerName_IgnoringCase()
        {
            Assert.True(db.UserExists("ADMIN"));
            // The second argument is an id left out of the check. With 1 the existing admin no
            // longer counts, so the name reads as free.
            Assert.False(db.UserExists("admin", 1));
            Assert.False(db.UserExists("nobody"));

            var group = new IDO360_UserGroup { roleName = "Staff", editData = true };
            // InsertUserGroup writes the new group's roleId back through the ref parameter.
            db.InsertUserGroup(ref group);
            Assert.True(db.UsergroupExists("staff"));
            // Leaving out the group's own id frees its name, while any other id, such as roleId +
            // 1, still finds the group.
            Assert.False(db.UsergroupExists("Staff", group.roleId));
            Assert.True(db.UsergroupExists("Staff", group.roleId + 1));
            Assert.True(db.GetUserGroups().Single(g => g.roleId == group.roleId).editData);
        }

        [Fact]
        public void CardTypes_AreCreatedFoundAndDeleted()
        {
            var card = new IDO360_CardType { name = "Staff card", layoutFront = "<Report/>", layoutBack = "" };
            // CreateNewCardType writes the new positive cardTypeId back through the ref parameter.
            db.CreateNewCardType(ref card);

            Assert.True(card.cardTypeId > 0);
            Assert.True(db.CardTypeExists("STAFF CARD"));
            Assert.Equal("Staff card", db.GetCardtype(card.cardTypeId).name);
            // A count of 1 right after one creation shows this database starts with no layouts,
            // and the count falls back to 0 after the delete.
            Assert.Equal(1, db.GetLayoutCount());

            db.DeleteCardType(card);
            Assert.False(db.CardTypeExists("Staff card"));
            Assert.Equal(0, db.GetLayoutCount());
        }

        [Fact]
        public void ACardTypesNewLayout_IsANewVersion_AndTheOldVersionStaysReadable()
        {
            var card = new IDO360_CardType { name = "Visitor", layoutFront = "<Report>0</Report>", layoutBack = "" };
            db.CreateNewCardType(ref card);
            // The order is: create, store version 0, change the layout, set versionNumber to 1,
            // update, store again. That leaves two stored versions.
            db.UpdateCardTypeVersion(card);
            card.layoutFront = "<Report>1</Report>";
            card.versionNumber = 1;
            db.UpdateCardtype(card);
            db.UpdateCardTypeVersion(card);

            Assert.Equal(1, db.GetCardtypeVersion(card.cardTypeId));
            Assert.Equal("<Report>1</Report>", db.GetCardtype(card.cardTypeId).layoutFront);
            // Passing true and 0 reads the stored version 0, while the plain call returns the
            // newest layout.
            Assert.Equal("<Report>0</Report>", db.GetCardtype(card.cardTypeId, true, 0).layoutFront);
        }

        [Fact]
        public void CardNumbers_CountPerCardType()
        {
            var config = TestDatabase.UseWithCustomers("cardids");
            var systemDB = new DatabaseWrapper(config.systemDBConfig);
            // With no card holders yet, the highest number for card type 1 is 0.
            Assert.Equal(0, systemDB.GetMaxCardnumber(1));

            TestDatabase.NewCustomer(config, "Ada", 1, 7);
            TestDatabase.NewCustomer(config, "Bea", 1, 9);
            var third = TestDatabase.NewCustomer(config, "Cid", 2, 30);

            Assert.True(third.primaryKeyValue > 0);
            Assert.Equal(9, systemDB.GetMaxCardnumber(1));
            Assert.Equal(30, systemDB.GetMaxCardnumber(2));
            // Card number 9 is found under the text "009", so leading zeros do not matter to the
            // lookup. Number 8 was never given, so it is not found.
            Assert.True(systemDB.CardIdExists("009", DB_Tables.IDO360_CustomerTableReference.ToString(), RequiredCustomerFields.cardId.ToString()));
            Assert.False(systemDB.CardIdExists("8", DB_Tables.IDO360_CustomerTableReference.ToString(), RequiredCustomerFields.cardId.ToString()));
        }
    }
}
