/*
 * Database connection settings are stored as key=value lines in config.ini. The file sits in the
 * folder named by the ConfigFileLocation setting or, when that setting is empty, in the brand's
 * Common Documents folder. ReadConfigData parses the file into the static configData dictionary
 * and maps known keys onto a static IDO360_DBConfig. GetConfigData returns that cached object and
 * re-reads the file only when asked, so config stays null until some caller passes loadFromFile
 * true. GetAllConfigParams does the same parse into a fresh dictionary without touching the cache.
 * WriteConfigData regenerates the whole file from a config object, under a lock.
 */
using ID_Office_360.src.Database;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ID_Office_360.src.Configuration
{
    /// <summary>
    /// This pairs the customer database connection with the system database connection. The system
    /// database can reuse the customer connection's database name when systemUseCustomerConnection
    /// is 1.
    /// </summary>
    public class IDO360_DBConfig
    {
        // Customer DB configdata + Table Name
        public DBConfiguration customerDBConfig;
        public string customerTable;
        public int systemUseCustomerConnection; // YES - NO: 1 - 0
        public DBConfiguration systemDBConfig;
    }

    internal static class ConfigWrapper
    {
        #region private properties
        /// <summary>
        /// This is rebuilt on every ReadConfigData. Keys are matched case-sensitively, both here
        /// and in the switch.
        /// </summary>
        private static Dictionary<string, string> configData; // Config Parameter,Value
        private static IDO360_DBConfig config;

        /// <summary>
        /// Only WriteConfigData takes this lock, and the read paths run without it.
        /// </summary>
        private static object CritSection = new object();
        /// <summary>
        /// Lines are split only on CRLF, so a file that uses bare LF endings reaches the parser as
        /// a single entry.
        /// </summary>
        private const string LINE_SEPARATOR = "\r\n";
        private const string KEY_VALUE_SEPARATOR = "=";

        private static readonly string commonDocuments = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + frmMainApp.softwareBrand.CommonDirectory + "\\config.ini";
        #endregion

        #region public class methods
        /// <summary>
        /// The whole file is returned as raw key/value pairs, unfiltered and untyped, so keys that
        /// ReadConfigData ignores are also available here.
        /// </summary>
        public static Dictionary<string, string> GetAllConfigParams()
        {
            // Der Konfigurationsparameter Key und Wert wird in ini Datei kodiert abgelegt.
            // Beispiel: customerTable=ID_Table

            Dictionary<string, string> allConfigData = new Dictionary<string, string>(); // Config Parameter,Value pairs

            string path = "";
            // This path choice is the same in ReadConfigData and WriteConfigData, so reads and
            // writes always target the same file.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.ConfigFileLocation))
            {
                path = Properties.Settings.Default.ConfigFileLocation + "\\config.ini";
            }
            else
            {
                path = commonDocuments;
            }

            string text = ""; // whole config ini file

            try
            {
                // If the read fails, the error is logged and text stays empty, so the method
                // returns an empty dictionary.
                text = File.ReadAllText(path, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                src.Logging.ErrorLog.CreateEntry("Configuration", ex.Message);
            }

            // Blank lines between CRLFs are dropped here, and the Trim below catches lines that
            // hold only whitespace.
            string[] data = text.Split(new string[] { LINE_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var item in data)
            {
                // remove empty rows
                string trimedItem = item.Trim();

                // remove section comments
                if (trimedItem.Length > 0 && trimedItem[0] != '#')
                {
                    // A line with no '=' gives one part and is skipped silently, which is also how
                    // section headers such as [CustomerDatabase] are ignored.
                    string[] keyVal = trimedItem.Split(new string[] { KEY_VALUE_SEPARATOR }, StringSplitOptions.None);
                    // Dictionary.Add throws on a repeated key and the catch ignores it, so the
                    // first occurrence of a key wins.
                    try
                    {
                        if (keyVal.Length == 2)
                        {
                            // Both sides are trimmed, so "customerTable = ID_Table" yields the key
                            // "customerTable" and the value "ID_Table".
                            allConfigData.Add(keyVal[0].Trim(), keyVal[1].Trim());
                        }
                        else if (keyVal.Length > 2)
                        {
                            // When Image Location URL has = Parameter in URL its not loaded correctly ("http://server/image.jpg?width=200")
                            // set everything after the key as value
                            int keyLength = keyVal[0].Length + 1;
                            // Everything after the first '=' is kept untrimmed. For "key=a=b",
                            // keyVal is ["key","a","b"], keyLength is 4, and the value becomes
                            // "a=b".
                            string setValue = trimedItem.Substring(keyLength, trimedItem.Length - keyLength);
                            allConfigData.Add(keyVal[0], setValue);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            return allConfigData;
        }

        /// <summary>
        /// The cache is rebuilt from the file, and the configData and config fields are replaced on
        /// each call. Parsing matches GetAllConfigParams line for line.
        /// </summary>
        private static void ReadConfigData()
        {
            Console.WriteLine(DateTime.Now.ToString() + " Read From File");
            // Der Konfigurationsparameter Key und Wert wird in ini Datei kodiert abgelegt.
            // Beispiel: customerTable=ID_Table

            configData = new Dictionary<string, string>(); // Config Parameter,Value pairs

            
            string path = "";
            if (!string.IsNullOrEmpty(Properties.Settings.Default.ConfigFileLocation))
            {
                path = Properties.Settings.Default.ConfigFileLocation + "\\config.ini";
            }
            else
            {
                path = commonDocuments;
            }

            string text = ""; // whole config ini file

            try
            {
                text = File.ReadAllText(path, System.Text.Encoding.UTF8);
            }
            catch(Exception ex)
            {
                src.Logging.ErrorLog.CreateEntry("Configuration", ex.Message);
            }

            string[] data = text.Split(new string[] { LINE_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var item in data)
            {
                // remove empty rows
                string trimedItem = item.Trim();

                // remove section comments
                if (trimedItem.Length > 0 && trimedItem[0] != '#')
                {
                    string[] keyVal = trimedItem.Split(new string[] { KEY_VALUE_SEPARATOR }, StringSplitOptions.None);
                    try
                    {
                        if (keyVal.Length == 2)
                        {
                            configData.Add(keyVal[0].Trim(), keyVal[1].Trim());
                        }
                        else if (keyVal.Length > 2)
                        {
                            // When Image Location URL has = Parameter in URL its not loaded correctly ("http://server/image.jpg?width=200")
                            // set everything after the key as value
                            int keyLength = keyVal[0].Length + 1;
                            string setValue = trimedItem.Substring(keyLength, trimedItem.Length - keyLength);
                            configData.Add(keyVal[0], setValue);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            // A fresh object is created, so a key absent from the file leaves its field at the
            // DBConfiguration default rather than at the previously loaded value.
            config = new IDO360_DBConfig();
            config.customerDBConfig = new DBConfiguration();
            config.systemDBConfig = new DBConfiguration();

            // The system database name starts as the brand's name, and only
            // systemUseCustomerConnection can change it.
            config.systemDBConfig.dbName = frmMainApp.softwareBrand.systemDBName;

            // The systemUseCustomerConnection case reads customerDBConfig.dbName and dbType as
            // this loop has already set them. So customerDB and customerDBType must be processed
            // before it, and WriteConfigData writes them in that order.
            foreach (KeyValuePair<string, string> pair in configData)
            {
                switch (pair.Key)
                {
                    // Customer DB SQL specific parameter
                    case "customerDBType":
                        // Any value other than the exact strings MS_SQL or ACCESS leaves dbType
                        // unchanged.
                        if (pair.Value.Equals("MS_SQL"))
                        {
                            config.customerDBConfig.dbType = DB_TYPE.MS_SQL;
                        }
                        else if (pair.Value.Equals("ACCESS"))
                        {
                            config.customerDBConfig.dbType = DB_TYPE.ACCESS;
                        }
                        break;
                    case "customerServer":
                        config.customerDBConfig.server = pair.Value;
                        break;
                    case "customerPort":
                        config.customerDBConfig.port = pair.Value;
                        break;
                    case "customerEncrypt":
                        if (!string.IsNullOrEmpty(pair.Value))
                        {
                            // A non-numeric value makes Convert.ToInt32 throw out of
                            // ReadConfigData, because this loop has no catch. An empty value maps
                            // to 0.
                            config.customerDBConfig.useEncrypt = Convert.ToInt32(pair.Value);
                        }
                        else
                        {
                            config.customerDBConfig.useEncrypt = 0;
                        }
                        break;
                    case "customerUseWindowsAuth":
                        if (!string.IsNullOrEmpty(pair.Value))
                        {
                            config.customerDBConfig.useWinAuth = Convert.ToInt32(pair.Value);
                        }
                        else
                        {
                            config.customerDBConfig.useWinAuth = 0;
                        }
                        break;
                    case "customerUser":
                        config.customerDBConfig.user = pair.Value;
                        break;
                    case "customerPassword":
                        config.customerDBConfig.password = pair.Value;
                        break;
                    case "customerDB":
                        config.customerDBConfig.dbName = pair.Value;
                        break;
                    case "customerTable":
                        config.customerTable = pair.Value;
                        break;
                    
                    // SystemDB SQL - System use Customer DB Config
                    case "systemUseCustomerConnection":
                        if (!string.IsNullOrEmpty(pair.Value))
                        {
                            // Example: with customerDB=IDs and a flag of 1, the system dbName
                            // becomes "IDs". If customerDBType is ACCESS, the next check resets it
                            // to the brand's systemDBName, even when the flag is 1.
                            config.systemUseCustomerConnection = Convert.ToInt32( pair.Value );

                            // If system uses customer DB -> set IDO360 Systems DB name = Customer DB Name
                            if (config.systemUseCustomerConnection == 1)
                            {
                                config.systemDBConfig.dbName = config.customerDBConfig.dbName;
                            }

                            // if Customer DB type is ACCESS -> set independent system DB name
                            if (config.customerDBConfig.dbType == DB_TYPE.ACCESS)
                            {
                                config.systemDBConfig.dbName = frmMainApp.softwareBrand.systemDBName;
                            }
                        }
                        else
                        {
                            config.systemUseCustomerConnection = 0;
                        }
                        break;

                    // System DB SQL specific parameter -> Only for SQL needed otherwise Customer DB Connection ist used
                    case "systemDBType":
                        // These system keys are parsed regardless of systemUseCustomerConnection,
                        // so they are filled in even when the customer connection is used.
                        if (pair.Value.Equals("MS_SQL"))
                        {
                            config.systemDBConfig.dbType = DB_TYPE.MS_SQL;
                        }
                        else if (pair.Value.Equals("ACCESS"))
                        {
                            config.systemDBConfig.dbType = DB_TYPE.ACCESS;
                        }
                        break;
                    case "systemServer":
                        config.systemDBConfig.server = pair.Value;
                        break;
                    case "systemPort":
                        config.systemDBConfig.port = pair.Value;
                        break;
                    case "systemEncrypt":
                        if (!string.IsNullOrEmpty(pair.Value))
                        {
                            config.systemDBConfig.useEncrypt = Convert.ToInt32(pair.Value);
                        }
                        else
                        {
                            config.systemDBConfig.useEncrypt = 0;
                        }
                        break;
                    case "systemUseWindowsAuth":
                        if (!string.IsNullOrEmpty(pair.Value))
                        {
                            config.systemDBConfig.useWinAuth = Convert.ToInt32(pair.Value);
                        }
                        else
                        {
                            config.systemDBConfig.useWinAuth = 0;
                        }
                        break;
                    case "systemUser":
                        config.systemDBConfig.user = pair.Value;
                        break;
                    case "systemPassword":
                        config.systemDBConfig.password = pair.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Without loadFromFile this returns whatever the last read produced, or null if the file
        /// was never read. Every caller gets the same instance, so edits to it change the shared
        /// cache.
        /// </summary>
        public static IDO360_DBConfig GetConfigData( bool loadFromFile = false )
        {
            if( loadFromFile )
            { 
                ReadConfigData();
            }

            return config;
        }
        /// <summary>
        /// This changes only the cached object and throws if no read has happened yet. The new name
        /// reaches the file only through WriteConfigData.
        /// </summary>
        public static void SetCustomerTableName( string tableName )
        {
            config.customerTable = tableName;
        }
        /// <summary>
        /// The parameter shadows the static config field, so the object written is the one passed
        /// in, and the cache is not updated.
        /// </summary>
        public static void WriteConfigData(IDO360_DBConfig config)
        {
            lock (CritSection)
            {
                // Enum fields such as dbType format as their member names, for example MS_SQL,
                // which ReadConfigData parses back. The section headers and the blank line have no
                // '=' and are skipped on read. The ConfigParams names must match the switch labels
                // in ReadConfigData for a value to round-trip.
                string text =
                    "[CustomerDatabase]" + LINE_SEPARATOR +
                    string.Format("{0}={1}{2}", ConfigParams.customerDBType, config.customerDBConfig.dbType, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.customerServer, config.customerDBConfig.server, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.customerPort, config.customerDBConfig.port, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.customerEncrypt, config.customerDBConfig.useEncrypt, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.customerUseWindowsAuth, config.customerDBConfig.useWinAuth, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.customerUser, config.customerDBConfig.user, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.customerPassword, config.customerDBConfig.password, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.customerDB, config.customerDBConfig.dbName, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.customerTable, config.customerTable, LINE_SEPARATOR) +

                    "" + LINE_SEPARATOR + "[SystemDatabase]" + LINE_SEPARATOR +
                    string.Format("{0}={1}{2}", ConfigParams.systemUseCustomerConnection, config.systemUseCustomerConnection, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.systemDBType, config.systemDBConfig.dbType, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.systemServer, config.systemDBConfig.server, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.systemPort, config.systemDBConfig.port, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.systemEncrypt, config.systemDBConfig.useEncrypt, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.systemUseWindowsAuth, config.systemDBConfig.useWinAuth, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.systemUser, config.systemDBConfig.user, LINE_SEPARATOR) +
                    string.Format("{0}={1}{2}", ConfigParams.systemPassword, config.systemDBConfig.password, LINE_SEPARATOR) +
                    "";

                string path = "";
                if (!string.IsNullOrEmpty(Properties.Settings.Default.ConfigFileLocation))
                {
                    path = Properties.Settings.Default.ConfigFileLocation + "\\config.ini";
                }
                else
                {
                    path = commonDocuments;
                }

                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    // The file is rewritten completely, so any key not listed above is dropped
                    // from it.
                    File.WriteAllText(path, text, System.Text.Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    src.Logging.ErrorLog.CreateEntry("Configuration", ex.Message);
                }
            }
        }
        #endregion
    }
}
