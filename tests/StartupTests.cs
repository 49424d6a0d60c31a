/*
 * Checks the splash screen's start-up against a fresh SQL Server database from TestDatabase.Use.
 * On success it reports progress and creates the system tables. It also seeds an admin user, a
 * single group with every right, and the user actions. Where the configured port has no database,
 * start-up returns false.
 */
using System.Collections.Generic;
using System.Linq;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using Xunit;

namespace ID_Office_360.Tests
{
    public class StartupTests
    {
        [Fact]
        public void StartUp_CreatesTheSystemDatabaseWithItsInitialRows()
        {
            var config = TestDatabase.Use("startup");
            var steps = new List<int>();

            // The callback keeps only each reported percentage, so the run's progress steps can be
            // compared in order.
            Assert.True(frmSplashScreen.StartUp((percent, text) => steps.Add(percent)));

            // Exactly four reports, ending at 75, with no final 100.
            Assert.Equal(new[] { 0, 25, 50, 75 }, steps);
            var db = new DatabaseWrapper(config.systemDBConfig);
            Assert.True(db.SystemTablesExist());
            Assert.True(db.isDBCompatible());
            IDO360_User admin = db.GetUser("admin");
            Assert.Equal(1, admin.userId);
            // The seeded admin starts with an empty password.
            Assert.Equal("", admin.pw);
            IDO360_UserGroup group = db.GetUserGroups().Single();
            Assert.True(group.editLayout && group.editCardtype && group.createCardtype && group.editData && group.print && group.multiprint
                && group.changeSettings && group.editUsers && group.fileImport && group.fileExport && group.editPrinterConfig);
            Assert.False(frmMainApp.GetSysConfig().useDefaultCardtype);
            Assert.Equal(27, db.GetUserActions().Count);
        }

        [Fact]
        public void StartUp_FailsWhereNoDatabaseAnswers()
        {
            // Port 1 is written into both the customer and system connections of the config, so
            // start-up has no server to reach.
            TestDatabase.Use("nodb", "1");

            Assert.False(frmSplashScreen.StartUp((percent, text) => { }));
            // A database that cannot be opened is not compatible either.
            Assert.False(new DatabaseWrapper(new DBConfiguration { dbType = DB_TYPE.ACCESS, server = System.IO.Path.GetTempPath(), dbName = "nodb" }).isDBCompatible());
        }
    }
}
