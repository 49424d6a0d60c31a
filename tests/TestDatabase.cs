using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ID_Office_360.src;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;

namespace ID_Office_360.Tests
{
    /// <summary>
    /// Points the program at a new database on the SQL Server stand-in that run-tests.sh starts: a
    /// config.ini in a folder of its own, read through the program's ConfigWrapper.
    /// </summary>
    internal static class TestDatabase
    {
        public static IDO360_DBConfig Use(string name, string port = null)
        {
            frmMainApp.softwareBrand.InitBrand(BRAND.TORRINIA);
            string dir = Path.Combine(Path.GetTempPath(), "ido-test-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            port = port ?? Environment.GetEnvironmentVariable("SQL_TEST_PORT") ?? "14331";
            string password = Environment.GetEnvironmentVariable("SQL_TEST_PASSWORD") ?? "Test-Pw1!";
            string db = name + Guid.NewGuid().ToString("N").Substring(0, 8);
            File.WriteAllText(Path.Combine(dir, "config.ini"), string.Join("\r\n",
                "customerDBType=MS_SQL", "customerServer=127.0.0.1", "customerPort=" + port, "customerEncrypt=0",
                "customerUseWindowsAuth=0", "customerUser=sa", "customerPassword=" + password, "customerDB=" + db,
                "customerTable=Customers", "systemUseCustomerConnection=1", "systemDBType=MS_SQL", "systemServer=127.0.0.1",
                "systemPort=" + port, "systemEncrypt=0", "systemUseWindowsAuth=0", "systemUser=sa", "systemPassword=" + password) + "\r\n");
            Properties.Settings.Default.ConfigFileLocation = dir;
            return ConfigWrapper.GetConfigData(true);
        }

        /// <summary>
        /// A started system database with the customer table Customers (key ID) and its mapping, as
        /// the connection dialog leaves them.
        /// </summary>
        public static IDO360_DBConfig UseWithCustomers(string name)
        {
            var config = Use(name);
            frmSplashScreen.StartUp((p, t) => { });
            new DatabaseWrapper(config.customerDBConfig).CreateNewTable("Customers", "ID");
            var sys = frmMainApp.GetSysConfig();
            sys.customerTable = "Customers";
            sys.customerPrimaryKey = "ID";
            var db = new DatabaseWrapper(config.systemDBConfig);
            db.SaveCustomerMappingValues(sys);
            sys = db.GetSystemConfiguration();
            db.GetMappingForSysCon(config.customerTable, ref sys);
            frmMainApp.SetSysConfig(sys);
            return config;
        }

        /// <summary>
        /// A new card holder saved as the edit view saves one: the customer row, then its system data.
        /// </summary>
        public static CCustomerData NewCustomer(IDO360_DBConfig config, string lastName, int cardType = 0, int cardId = 0, string firstName = null, string sirOrMadam = null)
        {
            var customerDB = new DatabaseWrapper(config.customerDBConfig);
            var systemDB = new DatabaseWrapper(config.systemDBConfig);
            var data = systemDB.InitCustomerDataObject(frmMainApp.GetSysConfig());
            var values = new Dictionary<string, string> { { "lastName", lastName }, { "firstName", firstName }, { "sirOrMadam", sirOrMadam } };
            foreach (var field in customerDB.GetCustomerColumns("Customers").Where(f => f.name != "ID"))
                data.customerDataList.Add(new CustomerDBData { column = field, value = values[field.name] });
            if (cardId > 0)
                DatabaseWrapper.SetCardId(cardId, ref data);
            DatabaseWrapper.SetCardtype(cardType, ref data, "");
            DatabaseWrapper.MapCustomerToSystemAtUpdate(ref data);
            customerDB.CreateNewCustomerEntry(ref data);
            systemDB.InsertCustomerSystemData(data, true);
            return data;
        }
    }
}
