/*
 * Takes a user through the system database: a group and a user are created, the user logs in and
 * changes the password. The test then checks that a group without card types sees no card holders
 * through the filter.
 */
using System.Collections.Generic;
using System.Linq;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using Xunit;

namespace ID_Office_360.Tests
{
    public class UserTests
    {
        [Fact]
        public void ANewUser_LogsInWithTheRightsOfItsGroup_AndItsChangedPassword()
        {
            var config = TestDatabase.UseWithCustomers("users");
            var db = new DatabaseWrapper(config.systemDBConfig);
            var group = new IDO360_UserGroup { roleName = "Reception", editData = true, print = false, editUsers = false };
            // The group's roleId is read back after this call and given to the new user.
            db.InsertUserGroup(ref group);
            var user = new IDO360_User { userName = "maria", displayedName = "Maria", pw = "first", roleId = group.roleId };

            Assert.False(db.UserExists("Maria"));
            db.InsertNewUser(ref user);
            Assert.True(db.UserExists("Maria"));

            IDO360_User login = db.GetUser("maria");
            Assert.Equal("first", login.pw);
            // login.userRole carries the flags set on the group above.
            Assert.True(login.userRole.editData);
            Assert.False(login.userRole.print);
            Assert.False(login.userRole.editUsers);

            login.pw = "second";
            db.UpdateUser(login);
            Assert.Equal("second", db.GetUser("maria").pw);

            // A group without card types sees no card holder of a card type, also under the filter "has a card type".
            frmMainApp.currentUser = db.GetUser("admin");
            var card = new IDO360_CardType { name = "Staff", layoutFront = "", layoutBack = "" };
            db.CreateNewCardType(ref card);
            // The database is new to this test, so Ada is the only card holder, and she has the
            // Staff card type.
            TestDatabase.NewCustomer(config, "Ada", card.cardTypeId);
            var hasCardType = new DbFilterElement { filterType = DbFilterElementType.CARDTYPE, condition = DbFilterCondition.NOT_NULL, systemColumn = db.GetSystemFields().Single(f => f.systemField == ESystemField.sys_cardType) };
            bool sortBySystem = false;
            var maria = db.GetUser("maria");
            // Both filter calls run between Connect and Disconnect on the same wrapper.
            db.Connect();
            Assert.Single(db.FilterSystemData(frmMainApp.GetSysConfig(), new DbSearchRequest(), new List<DbFilterElement> { hasCardType }, ref sortBySystem));
            frmMainApp.currentUser = maria;
            // This is the same filter, now run as maria, whose group was given no card types. The
            // row that admin saw is no longer returned.
            Assert.Empty(db.FilterSystemData(frmMainApp.GetSysConfig(), new DbSearchRequest(), new List<DbFilterElement> { hasCardType }, ref sortBySystem));
            db.Disconnect();
        }
    }
}
