using System;
using System.IO;
using ID_Office_360.src.Configuration;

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
    }
}
