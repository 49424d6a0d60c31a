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
            var config = TestDatabase.Use("users");
            Assert.True(frmSplashScreen.StartUp((p, t) => { }));
            var db = new DatabaseWrapper(config.systemDBConfig);
            var group = new IDO360_UserGroup { roleName = "Reception", editData = true, print = false, editUsers = false };
            db.InsertUserGroup(ref group);
            var user = new IDO360_User { userName = "maria", displayedName = "Maria", pw = "first", roleId = group.roleId };

            Assert.False(db.UserExists("Maria"));
            db.InsertNewUser(ref user);
            Assert.True(db.UserExists("Maria"));

            IDO360_User login = db.GetUser("maria");
            Assert.Equal("first", login.pw);
            Assert.True(login.userRole.editData);
            Assert.False(login.userRole.print);
            Assert.False(login.userRole.editUsers);

            login.pw = "second";
            db.UpdateUser(login);
            Assert.Equal("second", db.GetUser("maria").pw);
        }
    }
}
