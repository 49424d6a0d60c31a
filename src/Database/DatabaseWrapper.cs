/*
 * Wraps one database engine object, chosen from the configured database type, behind methods for
 * connecting, checking compatibility, creating databases and tables, reading and saving
 * configuration, and managing customer columns. Most methods open a connection, run one or more
 * engine calls or hand-built SQL strings, and close the connection again, and many of them swallow
 * exceptions and fall back to a default result. System settings live as tag/value rows in the
 * configuration table: GetSystemConfiguration parses them into a SystemConfiguration, and
 * SaveSystemConfig writes them back as one UPDATE per tag. The customer table mapping sits in its
 * own table and is updated when a row for the table name exists, otherwise inserted. Column
 * methods that track locallyConnected reuse a connection the caller already opened and close only
 * the one they opened themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Language;
using Newtonsoft.Json;

namespace ID_Office_360.src.Database
{
    public partial class DatabaseWrapper
    {
        /// <summary>
        /// Motor/Framework for database wrapper.
        /// </summary>
        DBBase database;
        /// <summary>
        /// Kept so later methods can read dbType (for the Access type conversion in
        /// CreateNewColumn) and dbName (for listing tables in GetAvailableTables).
        /// </summary>
        DBConfiguration dBConfiguration;


        /// <summary>
        /// Constructor which initializes correct database motor depending on database type.
        /// </summary>
        /// <param name="dbConfig"></param>
        public DatabaseWrapper(DBConfiguration dbConfig)
        {
            // The configuration is stored before the switch because the switch reads dbType from
            // this field.
            this.dBConfiguration = dbConfig;
            // A plain DBBase is assigned first, so the field is not null when dbType matches
            // neither case and the default branch leaves this instance in place.
            database = new DBBase();
            // Only ACCESS and MS_SQL get a dedicated engine; both engines receive the same
            // configuration object.
            switch (dBConfiguration.dbType)
            {
                case DB_TYPE.ACCESS:
                    database = new DB_MS_ACCESS(dBConfiguration);
                    break;
                case DB_TYPE.MS_SQL:
                    database = new DB_MS_SQL(dBConfiguration);
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted SQL literal.
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Doubling is what SQL expects inside a quoted literal: O'Brien becomes O''Brien, so
            // 'O''Brien' is read as the single value O'Brien. Null passes through as null, and
            // concatenating or formatting a null string yields empty text, so a null value ends up
            // as ''.
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Test connection on the master database instead of the application database.
        /// </summary>
        /// <returns>true on success, false on failure</returns>
        public bool TryMasterConnection()
        {
            // Starts as true and is flipped only when ConnectToMasterDB throws, so any exception,
            // whatever its cause, counts as a failed connection.
            bool result = true;
            try
            {
                database.ConnectToMasterDB();
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                // Runs on both paths, so a successful test connection is not left open and a
                // failed one is still closed.
                database.Disconnect();
            }
            return result;
        }

        /// <summary>
        /// Establish connection to database with specified configuration.
        /// </summary>
        public void Connect()
        {
            database.Connect();
        }

        /// <summary>
        /// Close connection to database.
        /// </summary>
        public void Disconnect()
        {
            database.Disconnect();
        }

       

        /// <summary>
        /// Returns whether the current database is compatible or not.
        /// </summary>
        /// <returns>True if compatible, false otherwise</returns>
        public bool isDBCompatible()
        {
            // The version check needs its own connection; it is closed in the finally block
            // whether the comparison succeeds or throws.
            bool ret = true;
            try
            {
                database.Connect();
                // The version recorded in the database is read first and then compared with the
                // version the engine expects; any mismatch, or any exception while reading, makes
                // the result false.
                int currentInDb = database.GetCurrentDBVersion();
                ret = (database.GetDBVersion() == currentInDb);
            }
            catch (Exception)
            {
                ret = false;
            }
            finally
            {
                database.Disconnect();
            }
           return ret;
        }

        /// <summary>
        /// Lists databases through the master connection. On any exception the empty list created
        /// here is returned, so callers cannot tell a failure from a server with no databases.
        /// Disconnect sits inside the try and is not reached when an earlier call throws.
        /// </summary>
        public List<string> GetAvailableDatabases()
        {
            List<string> ret = new List<string>(); 
            try
            {
                database.ConnectToMasterDB();
                ret = database.GetSystemDatabases();
                database.Disconnect();
            }
            catch (Exception)
            {
            }
            return ret;
        }
        /// <summary>
        /// Uses the application database connection and the dbName from the stored configuration.
        /// As above, a failure yields an empty list.
        /// </summary>
        public List<string> GetAvailableTables()
        {
            List<string> ret = new List<string>();
            try
            {
                database.Connect();
                ret = database.GetDatabaseTables(dBConfiguration.dbName);
                database.Disconnect();
            }
            catch (Exception)
            {
            }
            return ret;
        }
        /// <summary>
        /// Checked through the master connection because the database in question may not exist
        /// yet. Any exception leaves the result false, the same value as a database that does not
        /// exist.
        /// </summary>
        public bool DatabaseExists(string databaseName)
        {
            bool ret = false;
            try
            {
                database.ConnectToMasterDB();
                ret = database.DatabaseExists(databaseName);
                database.Disconnect();
            }
            catch (Exception)
            {
            }
            return ret;
        }
        /// <summary>
        /// Presence of the DB version table is used as the sign that the system tables were
        /// created. An exception also gives false.
        /// </summary>
        public bool SystemTablesExist()
        {
            bool ret = false;
            try
            {
                database.Connect();
                ret = database.TableExists(DB_Tables.IDO360_DBVersion.ToString());
                database.Disconnect();
            }
            catch (Exception)
            {
            }
            return ret;
        }
        

        /// <summary>
        /// Create a new database from the communication instance.
        /// </summary>
        /// <param name="name">Name of the database</param>
        public void CreateNewDatabase(string name)
        {
            // Unlike its neighbours, this calls the engine with no connect, disconnect or try
            // block, so exceptions from the engine reach the caller.
            database.CreateDatabase(name);
        }
        /// <summary>
        /// Connects to the application database, asks the engine to create the customer table with
        /// the given primary key, and discards any exception, so the caller is not told whether the
        /// table was created.
        /// </summary>
        public void CreateNewTable(string name, string primaryKey)
        {
            try
            {
                database.Connect();
                database.CreateNewCustomerTable(name, primaryKey);
                database.Disconnect();
            }
            catch(Exception)
            {

            }
        }
        /// <summary>
        /// Creation goes through the master connection because the system database does not exist
        /// yet at this point.
        /// </summary>
        public void CreateSystemDatabase()
        {
            try
            {
                database.ConnectToMasterDB();
                database.CreateSystemDatabase();
                database.Disconnect();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Tables are created before UpdateSystemDatabase runs, so the update step works on tables
        /// that already exist. If creation throws, the update is skipped and the exception is
        /// swallowed.
        /// </summary>
        public void CreateSystemDatabaseTables()
        {
            try
            {
                database.Connect();
                database.CreateSystemDBTables();
                database.UpdateSystemDatabase();
                database.Disconnect();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Retrieve the mapping for the parameter customer table.
        /// </summary>
        /// <param name="tablename">Name of the customer table</param>
        /// <param name="conf">Reference to the system configuration instance</param>
        public void GetMappingForSysCon(string tablename, ref SystemConfiguration conf)
        {
            // The four selected columns fix the result order read below: index 0 mapping ID, 1
            // table name, 2 primary key, 3 read-only flag.
            string sqlString = "SELECT " + CustomerTableMapping.mappingID + "," + CustomerTableMapping.customerTableName + ","
                + CustomerTableMapping.customerPrimaryKey + "," + CustomerTableMapping.isReadOnly + " "
                + "FROM " + DB_Tables.IDO360_CustomerTableMapping + " "
                + "WHERE " + CustomerTableMapping.customerTableName + "='" + SqlQuote(tablename) + "';";

            try
            {
                database.Connect();

                // The connection is closed right after the select, before the values are copied
                // into conf.
                List<object> result = database.SingleSelect(sqlString);
                database.Disconnect();
                // When no mapping row matches, conf is left exactly as passed in.
                if (result.Count > 0)
                {
                    // The casts expect int and string from the engine. A cast failure jumps to the
                    // catch, leaving conf with the fields set before the failing one.
                    conf.activeTableID = (int)result[0];
                    conf.customerTable = (string)result[1];
                    if (result[2] != null)
                    {
                        // A NULL primary key column keeps whatever primary key conf already had.
                        conf.customerPrimaryKey = (string)result[2];
                    }
                    // Read-only defaults to false and becomes true only when the stored flag comes
                    // back as byte 1; a NULL flag therefore means writable.
                    conf.customerTableReadOnly = false;
                    if (result[3] != null)
                    {
                        // The flag is unboxed as byte, so the engine must return it with that
                        // exact type; any other boxed numeric type throws and the catch ends this
                        // block.
                        conf.customerTableReadOnly = ((byte)result[3] == 1);
                    }
                }
            }
            catch (Exception)
            {

            }

            // The extra JSON configuration is read in its own try with a fresh query, so a failure
            // in the first query does not prevent this read and the reverse.
            try
            {
                sqlString =  "SELECT " + CustomerTableMapping.extraConfigJSON + " "
                + "FROM " + DB_Tables.IDO360_CustomerTableMapping + " "
                + "WHERE " + CustomerTableMapping.customerTableName + "='" + SqlQuote(tablename) + "';";

                database.Connect();

                List<object> result2 = database.SingleSelect(sqlString);
                database.Disconnect();
                // As in the first query, no matching row leaves conf untouched.
                if (result2.Count > 0)
                {
                    if(result2[0] != null)
                    {
                        // A NULL JSON column skips deserialization and keeps the existing
                        // extraTableConfig. Invalid JSON throws into the catch below.
                        ExtraTableConfig config = (ExtraTableConfig)JsonConvert.DeserializeObject(result2[0] as string, typeof(ExtraTableConfig)); 
                        conf.extraTableConfig = config;
                    }

                }
            }
            catch(Exception)
            {
                // Closes the connection if the failure happened between Connect and the Disconnect
                // above.
                database.Disconnect();
            }
        }

        /// <summary>
        /// Retrieve the general system configuration instance.
        /// </summary>
        /// <returns>System configuration instance</returns>
        public SystemConfiguration GetSystemConfiguration()
        {
            // Fields start with the SystemConfiguration defaults, so any tag missing from the
            // table, or any row after a parse failure, keeps its default.
            SystemConfiguration sysCon = new SystemConfiguration();


            // For MS_SQL the table name gets the dbo. prefix; Access has no schema prefix, so it
            // gets an empty string.
            string sqlString = string.Format("SELECT {0},{1} ", ConfigTable.config_tag, ConfigTable.config_value)
                                   + string.Format("FROM {0}{1};", (database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.") , DB_Tables.IDO360_Configuration);
            try
            {
                database.Connect();

                // Every row has the tag at index 0 and the value at index 1, following the SELECT
                // column order.
                List<List <object>> result = database.Select(sqlString);
                database.Disconnect();
                foreach (List<object> item1 in result)
                {
                    string idoTag = item1[0] as string;
                    // A NULL value is turned into an empty string so that the Equals and
                    // IsNullOrEmpty checks below do not fail on null.
                    string value = (item1[1] == null) ? "" : item1[1] as string;


                    // Initialize general settings tab!
                    if (idoTag.Equals(ConfigTag.useCategory.ToString()))
                    {
                        // Flags are stored as text: only "1" gives true, and anything else,
                        // including an empty value, gives false. SaveSystemConfig writes "1" or
                        // "0" to match.
                        sysCon.useCategory = (value.Equals("1")) ? true : false;
                    }
                    else if (idoTag.Equals(ConfigTag.useDefaultCardtype.ToString()))
                    {
                        sysCon.useDefaultCardtype = (value.Equals("1")) ? true : false;
                    }
                    else if (idoTag.Equals(ConfigTag.defaultCardtypeId.ToString()))
                    {
                        // An empty value gives card type 0. A non-numeric value makes
                        // Convert.ToInt32 throw, which the outer catch handles, so no later rows
                        // are parsed.
                        sysCon.defaultCardtypeId = (string.IsNullOrEmpty(value)) ? 0 : Convert.ToInt32(value);
                    }
                    else if (idoTag.Equals(ConfigTag.useUniC10Webservice.ToString()))
                    {
                        sysCon.useUniC10Webservice = (value.Equals("1")) ? true : false;
                    }
                    else if (idoTag.Equals(ConfigTag.unic10WebserviceAddr.ToString()))
                    {
                        // NULL in the table has already become "" above, so every string setting
                        // comes back as "" and never as null.
                        sysCon.unic10Webservice = (string.IsNullOrEmpty(value)) ? "" : value;
                    }
                    else if (idoTag.Equals(ConfigTag.unic10User.ToString()))
                    {
                        sysCon.unic10User = (string.IsNullOrEmpty(value)) ? "" : value;
                    }
                    else if (idoTag.Equals(ConfigTag.unic10Password.ToString()))
                    {
                        sysCon.unic10Password = (string.IsNullOrEmpty(value)) ? "" : value;
                    }
                    else if (idoTag.Equals(ConfigTag.codingSourceFolder.ToString()))
                    {
                        sysCon.codingSourceFolder = (string.IsNullOrEmpty(value)) ? "" : value;
                    }
                    else if (idoTag.Equals(ConfigTag.imageDir.ToString()))
                    {
                        sysCon.imageDir = (string.IsNullOrEmpty(value)) ? "" : value;
                    }
                    else if (idoTag.Equals(ConfigTag.privacyActive.ToString()))
                    {
                        sysCon.privacyActive = (value.Equals("1")) ? true : false;
                    }
                    else if (idoTag.Equals(ConfigTag.splashScreenFile.ToString()))
                    {
                        sysCon.splashScreenFile = (string.IsNullOrEmpty(value)) ? "" : value;
                    }
                    else if (idoTag.Equals(ConfigTag.globalAutoNum.ToString()))
                    {
                        sysCon.globalAutoNum = (value.Equals("1")) ? true : false;
                    }
                    else if (idoTag.Equals(ConfigTag.globalAutoNumTrigger.ToString()))
                    {
                        // The stored integer is cast straight to AutoNumTrigger. An empty value
                        // throws in Convert.ToInt32 and ends parsing through the outer catch; a
                        // number with no matching enum member is still accepted by the cast.
                        sysCon.autoNumTrigger = (AutoNumTrigger)Convert.ToInt32(value);
                    }
                    else if (idoTag.Equals(ConfigTag.globalAutoFrom.ToString()))
                    {
                        // The same conversion applies to the range ends: an empty or non-numeric
                        // value throws and stops parsing of the remaining rows.
                        sysCon.autoNumFrom = Convert.ToInt32(value);
                    }
                    else if (idoTag.Equals(ConfigTag.globalAutoTo.ToString()))
                    {
                        sysCon.autoNumTo = Convert.ToInt32(value);
                    }
                    else if (idoTag.Equals(ConfigTag.globalAutoNumCol.ToString()))
                    {
                        // Taken as is, so a NULL column name comes back as an empty string.
                        sysCon.autoNumCol = value;
                    }
                    else if (idoTag.Equals(ConfigTag.allowDuplicateIds.ToString()))
                    {
                        sysCon.allowDuplicates = (value.Equals("1")) ? true : false;
                    }
                    else if (idoTag.Equals(ConfigTag.retryFails.ToString()))
                    {
                        sysCon.retryFails = (value.Equals("1")) ? true : false;
                    } else if (idoTag.Equals(ConfigTag.pictureConfig.ToString()))
                    {
                        // An empty value gives a freshly constructed PictureConfiguration; the
                        // inner catch keeps invalid JSON from ending the whole loop and leaves the
                        // default pictureConfig in place.
                        if (string.IsNullOrEmpty(value))
                        {
                            sysCon.pictureConfig = new PictureConfiguration();
                        }
                        else
                        {
                            try
                            {
                                PictureConfiguration config = (PictureConfiguration)JsonConvert.DeserializeObject(value, typeof(PictureConfiguration));
                                sysCon.pictureConfig = config;
                            }
                            catch(Exception)
                            {

                            }
                        }
                    } else if (idoTag.Equals(ConfigTag.signPadConfig.ToString()))
                    {
                        HardwareConfig hardwareConifg = new HardwareConfig();
                        // The stored value for this tag is ignored; the sign pad settings come
                        // from HardwareConfig.GetHardwareSettings, so the row only triggers the
                        // load.
                        sysCon.signPadConfig = hardwareConifg.GetHardwareSettings().SignPadConfig;
                    }
                    else if (idoTag.Equals(ConfigTag.activeDirectoryConfig.ToString()))
                    {
                        // Same pattern as the picture config: an empty value gives a new
                        // ActiveDirectoryConfig, and invalid JSON is swallowed locally and keeps
                        // the default.
                        if (string.IsNullOrEmpty(value))
                        {
                            sysCon.activeDirectoryConfig = new ActiveDirectoryConfig();
                        }
                        else
                        {
                            try
                            {
                                ActiveDirectoryConfig config = (ActiveDirectoryConfig)JsonConvert.DeserializeObject(value, typeof(ActiveDirectoryConfig));
                                sysCon.activeDirectoryConfig = config;
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            // Returned even after an exception, so callers get a partly filled configuration
            // instead of an error.
            return sysCon;
        }

        /// <summary>
        /// Save the general system configuration
        /// </summary>
        /// <param name="config">System configuration instance</param>
        public void SaveSystemConfig(SystemConfiguration config)
        {
            // One UPDATE per tag is collected here and run later in order over a single
            // connection.
            List<string> sqlStrings = new List<string>();
            // MS SQL gets N before each literal so that it is read as Unicode text: a value is
            // written as N'1' on MS SQL and as '1' on Access.
            string MSSQLtype = (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "N";

            // General settings tab!
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo." , DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype, (config.useCategory) ? "1" : "0")
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.useCategory.ToString()));
            // Each statement follows the same template: for MS SQL, UPDATE dbo.<config table> SET
            // <value column>=N'<value>' WHERE <tag column>='<tag>'. Only rows whose tag already
            // exists are changed; no row is inserted for a missing tag.
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype, (config.useDefaultCardtype) ? "1" : "0")
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.useDefaultCardtype.ToString()));
            // The integer is written as text, which GetSystemConfiguration turns back with
            // Convert.ToInt32; for example 0 is stored as N'0'.
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype, config.defaultCardtypeId.ToString())
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.defaultCardtypeId.ToString()));
            // Source folder for images
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype, 
                (string.IsNullOrEmpty(config.codingSourceFolder)) ? "" : SqlQuote(config.codingSourceFolder))
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.codingSourceFolder.ToString()));
            // Unic 10 register webservice
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                (string.IsNullOrEmpty(config.unic10Webservice)) ? "" : SqlQuote(config.unic10Webservice))
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.unic10WebserviceAddr.ToString()));
            // Use UNIC 10 webservice?
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype, (config.useUniC10Webservice) ? "1" : "0")
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.useUniC10Webservice.ToString()));
            // Give user
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                (string.IsNullOrEmpty(config.unic10User)) ? "" : SqlQuote(config.unic10User))
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.unic10User.ToString()));
            // Give Password
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                (string.IsNullOrEmpty(config.unic10Password)) ? "" : SqlQuote(config.unic10Password))
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.unic10Password.ToString()));

            // Privacy settings tab!

            // Image directory
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                (string.IsNullOrEmpty(config.imageDir)) ? "" : SqlQuote(config.imageDir))
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.imageDir.ToString()));
            // Active privacy settings
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype, (config.privacyActive) ? "1" : "0")
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.privacyActive.ToString()));
            // Splash screen
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                (string.IsNullOrEmpty(config.splashScreenFile)) ? "" : SqlQuote(config.splashScreenFile))
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.splashScreenFile.ToString()));

            // Reference tab!
            // AutoNum Trigger
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype, ((int)config.autoNumTrigger).ToString())
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.globalAutoNumTrigger.ToString()));
            //AutoNum active
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype, 
                (config.globalAutoNum) ? "1" : "0")
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.globalAutoNum.ToString()));
            //AutoNum from
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                config.autoNumFrom.ToString())
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.globalAutoFrom.ToString()));
            //AutoNum to
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                config.autoNumTo.ToString())
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.globalAutoTo.ToString()));
            //AutoNum column
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                SqlQuote(config.autoNumCol))
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.globalAutoNumCol.ToString()));
           


            // Input settings tab!
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                (config.allowDuplicates) ? "1" : "0")
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.allowDuplicateIds.ToString()));
            // Boolean settings are written as "1" or "0", matching the equality check against "1"
            // in GetSystemConfiguration.
            sqlStrings.Add(
                  string.Format("UPDATE {0}{1} SET ",
                      (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                (config.retryFails) ? "1" : "0")
                + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.retryFails.ToString()));

            //Webcam config
            try {
                // A null pictureConfig is stored as an empty string, which the reader turns back
                // into a new default PictureConfiguration.
                string pictureConfigJSONString = "";
                if (config.pictureConfig != null)
                {
                    pictureConfigJSONString = JsonConvert.SerializeObject(config.pictureConfig);
                }
                // The JSON is quoted with SqlQuote because serialized strings may contain single
                // quotes that would end the SQL literal.
                sqlStrings.Add(
                      string.Format("UPDATE {0}{1} SET ",
                          (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                    + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype, 
                    SqlQuote(pictureConfigJSONString))
                    + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.pictureConfig.ToString()));

            }
            catch(Exception)
            {

            }
            //Activedirectory
            try
            {
                // Same treatment as the picture config: a null ActiveDirectoryConfig is saved as
                // empty text and read back as a new default instance.
                string activeDirectoryConfigJSONString = "";
                if (config.activeDirectoryConfig != null)
                {
                    activeDirectoryConfigJSONString = JsonConvert.SerializeObject(config.activeDirectoryConfig);
                }
                sqlStrings.Add(
                      string.Format("UPDATE {0}{1} SET ",
                          (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO360_Configuration)
                    + string.Format("{0}={1}'{2}' ", ConfigTable.config_value, MSSQLtype,
                    SqlQuote(activeDirectoryConfigJSONString))
                    + string.Format("WHERE {0}='{1}';", ConfigTable.config_tag, ConfigTag.activeDirectoryConfig.ToString()));

            }
            catch (Exception)
            {

            }

            //Table mapping for custom data.



            try
            {
                // All statements share one connection. If any of them throws, the remaining
                // updates and the mapping save are skipped, and the outer catch closes the
                // connection.
                database.Connect();
                foreach (string query in sqlStrings)
                {
                    database.ExecuteSQLQuery(query);
                }
                // Newtonsoft serializes a null extraTableConfig as the text null, which
                // deserializes back to null in GetMappingForSysCon.
                string jsonStr = SqlQuote(JsonConvert.SerializeObject(config.extraTableConfig));
                // The mapping row is found by customer table name, not by the activeTableID held
                // in config.
                string selectCorrectRowQuery = "SELECT " + CustomerTableMapping.mappingID + " FROM " + DB_Tables.IDO360_CustomerTableMapping + " "
                    + "WHERE " + CustomerTableMapping.customerTableName + "='" + SqlQuote(config.customerTable) + "';";
                List<object> res = database.SingleSelect(selectCorrectRowQuery);
                // A single selected column yields one entry when a matching row exists; any other
                // count, including no match, takes the insert path.
                if (res.Count == 1) // row with this table already exists.
                {
                    int id = (int)res[0];
                    // The update rewrites all mapping fields of the found row, including the name
                    // it was matched on. The read-only flag is written as a bare 1 or 0, while
                    // text values get the N prefix on MS SQL.
                    string tableMappingQ = "UPDATE " + DB_Tables.IDO360_CustomerTableMapping + " "
                        + "SET " + CustomerTableMapping.customerTableName + "=" + MSSQLtype + "'" + SqlQuote(config.customerTable) + "',"
                        + CustomerTableMapping.customerPrimaryKey + "=" + MSSQLtype + "'" + SqlQuote(config.customerPrimaryKey) + "',"
                        + CustomerTableMapping.isReadOnly + "=" + ((config.customerTableReadOnly) ? 1 : 0) + ","
                        + CustomerTableMapping.extraConfigJSON + "=" + MSSQLtype + "'" + jsonStr + "' "
                        + "WHERE " + CustomerTableMapping.mappingID + "=" + id + ";";
                    // A failing mapping update is swallowed here, so the connection is still
                    // closed by the Disconnect below.
                    try {
                        database.ExecuteSQLQuery(tableMappingQ);
                    } catch(Exception)
                    {
                       
                    }
                }
                else
                {
                    // mappingID is not supplied in the insert; only name, primary key, read-only
                    // flag and JSON are written.
                    string tableMappingQ = "INSERT INTO " + DB_Tables.IDO360_CustomerTableMapping + " "
                        + "(" + CustomerTableMapping.customerTableName + "," + CustomerTableMapping.customerPrimaryKey + ","
                        + CustomerTableMapping.isReadOnly + "," + CustomerTableMapping.extraConfigJSON + ") "
                        + "VALUES ("
                        + MSSQLtype + "'" + SqlQuote(config.customerTable) + "', " + MSSQLtype + "'" +
                        SqlQuote(config.customerPrimaryKey) + "'," + ((config.customerTableReadOnly) ? 1 : 0) + "," + MSSQLtype + "'" + jsonStr + "');";
                    try
                    {
                        database.ExecuteSQLQuery(tableMappingQ);
                    }
                    catch (Exception)
                    {

                    }
                }
                
                // Reached only when nothing above escaped to the outer catch, which closes the
                // connection on the other path.
                database.Disconnect();
            }
            catch (Exception)
            {
                database.Disconnect();
            }
        }


        /// <summary>
        /// Saves only the customer table mapping, using the same update-or-insert logic as the end
        /// of SaveSystemConfig, without touching the configuration tag rows.
        /// </summary>
        public void SaveCustomerMappingValues(SystemConfiguration config){
            try
            {
                // Computed inside the try, so even an exception from GetDbType ends up in the
                // catch that disconnects.
                string MSSQLtype = (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "N";

                //Table mapping for custom data.
                string jsonStr = SqlQuote(JsonConvert.SerializeObject(config.extraTableConfig));

                // Serialization happens before Connect, so a serialization failure reaches the
                // catch before any connection is open.
                database.Connect();
                string selectCorrectRowQuery = "SELECT " + CustomerTableMapping.mappingID + " FROM " + DB_Tables.IDO360_CustomerTableMapping + " "
                    + "WHERE " + CustomerTableMapping.customerTableName + "='" + SqlQuote(config.customerTable) + "';";
                List<object> res = database.SingleSelect(selectCorrectRowQuery);
                // One entry means an existing row for this table name, which is updated by
                // mappingID; otherwise a new row is inserted.
                if (res.Count == 1) // row with this table already exists.
                {
                    int id = (int)res[0];
                    string tableMappingQ = "UPDATE " + DB_Tables.IDO360_CustomerTableMapping + " "
                        + "SET " + CustomerTableMapping.customerTableName + "=" + MSSQLtype + "'" + SqlQuote(config.customerTable) + "',"
                        + CustomerTableMapping.customerPrimaryKey + "=" + MSSQLtype + "'" + SqlQuote(config.customerPrimaryKey) + "',"
                        + CustomerTableMapping.isReadOnly + "=" + ((config.customerTableReadOnly) ? 1 : 0) + ","
                        + CustomerTableMapping.extraConfigJSON + "=" + MSSQLtype + "'" + jsonStr + "' "
                        + "WHERE " + CustomerTableMapping.mappingID + "=" + id + ";";
                    try
                    {
                        database.ExecuteSQLQuery(tableMappingQ);
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    // Same insert as in SaveSystemConfig, with the JSON quoted by SqlQuote and the
                    // read-only flag written as a number.
                    string tableMappingQ = "INSERT INTO " + DB_Tables.IDO360_CustomerTableMapping + " "
                        + "(" + CustomerTableMapping.customerTableName + "," + CustomerTableMapping.customerPrimaryKey + ","
                        + CustomerTableMapping.isReadOnly + "," + CustomerTableMapping.extraConfigJSON + ") "
                        + "VALUES ("
                        + MSSQLtype + "'" + SqlQuote(config.customerTable) + "', " + MSSQLtype + "'" +
                        SqlQuote(config.customerPrimaryKey) + "'," + ((config.customerTableReadOnly) ? 1 : 0) + ", " + MSSQLtype + "'" + jsonStr + "');";
                    try
                    {
                        database.ExecuteSQLQuery(tableMappingQ);
                    }
                    catch (Exception)
                    {

                    }
                }

                // Reached on both branches because the inner catches swallow the execute errors.
                database.Disconnect();
            }
            catch(Exception)
            {
                // Closes the connection after a failure in GetDbType, serialization, Connect, the
                // select or the id cast.
                database.Disconnect();
            }
        }

        /// <summary>
        /// Retrieve all system fields contained in system database tables.
        /// </summary>
        /// <returns>List of SystemField instances</returns>
        public List<SystemField> GetSystemFields()
        {
            // Builds one entry per ESystemField member; no database access is involved.
            List<SystemField> colList = new List<SystemField>();
            foreach (ESystemField value in Enum.GetValues(typeof(ESystemField)))
            {
                SystemField temp = new SystemField();
                // The sys_ prefix is removed for the display name, so a member named sys_name
                // yields systemFieldName name.
                temp.systemFieldName = value.ToString().Replace("sys_", "");
                temp.systemField = value;
                // Relies on localeComponent having a member with exactly the same name as the
                // ESystemField value; otherwise Enum.Parse throws an ArgumentException, which is
                // not caught here.
                temp.localeName = LocaleWrapper.GetMsg((localeComponent)Enum.Parse(typeof(localeComponent), value.ToString()));
                // AddSystemType receives temp by ref and completes it before it is added to the
                // list.
                AddSystemType(ref temp);
                colList.Add(temp);
            }
            return colList;
            
        }
        /// <summary>
        /// Get all customer columns contained in the database table. If other instance is initialized you need to
        /// pass tableName.
        /// If translateProtNames true the protocol column names will be translated (if a match is found
        /// otherwise none name will be translated.)
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="translateProtNames"></param>
        /// <returns></returns>
        public List<CustomerField> GetCustomerColumns(string tableName, bool translateProtNames = false)
        {
            // Stays empty when the engine call throws, so a failure looks like a table without
            // columns.
            List<CustomerField> colList = new List<CustomerField>();
            bool locallyConnected = false;
            // Connecting only when nothing is open lets a caller batch several column operations
            // on one connection; locallyConnected makes sure only the connection opened here is
            // closed.
            if (!database.isConnected())
            {
                locallyConnected = true;
                database.Connect();
            }
            try
            {  
                 
                colList = database.GetCustomerColums(tableName);
                
            }
            catch (Exception)
            {
            }
            // Not in a finally, but because the catch above swallows every exception, this check
            // is always reached.
            if(locallyConnected)
            {
                database.Disconnect();
            }
            if (translateProtNames)
            {
                // Every column gets a localeName here; names not matched in GetTranslatedName get
                // an empty string.
                for (int i = 0; i < colList.Count; i++)
                {
                    colList[i].localeName = GetTranslatedName(colList[i].name);
                }
            }         
            return colList;
        }

        /// <summary>
        /// Translates name to locale language.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetTranslatedName(string name)
        {
            // Unknown column names fall through the switch and return this empty string.
            string trans = "";
            bool de = false;
            // Only the exact setting value "DE" selects German; any other language setting gives
            // the English labels.
            if(Properties.Settings.Default.ApplicationLanguage.Equals("DE"))
            {
                de = true;
            }
            switch(name)
            {
                // Some cases assign the same text in both branches, so only the label, not the
                // language, differs between cases.
                case "protocolId":
                    if(de)
                    {
                        trans = "ID";
                    } else
                    {
                        trans = "ID";
                    }
                    break;
                case "userAction":
                    if (de)
                    {
                        trans = "Aktion";
                    }
                    else
                    {
                        trans = "Action";
                    }
                    break;
                case "userId":
                    if (de)
                    {
                        trans = "Benutzer";
                    }
                    else
                    {
                        trans = "User";
                    }
                    break;
                case "protocolDate":
                    if (de)
                    {
                        trans = "Datum";
                    }
                    else
                    {
                        trans = "Date";
                    }
                    break;
                case "result":
                    if (de)
                    {
                        trans = "Ergebnis";
                    }
                    else
                    {
                        trans = "Result";
                    }
                    break;
                case "description":
                    if (de)
                    {
                        trans = "Beschreibung";
                    }
                    else
                    {
                        trans = "Description";
                    }
                    break;
                case "customerId":
                    if (de)
                    {
                        trans = "Kunden-ID";
                    }
                    else
                    {
                        trans = "Customer-ID";
                    }
                    break;
                case "cardtypeName":
                    if (de)
                    {
                        trans = "Ausweistyp";
                    }
                    else
                    {
                        trans = "Cardtype";
                    }
                    break;
                case "swVer":
                    if (de)
                    {
                        trans = "SW";
                    }
                    else
                    {
                        trans = "SW";
                    }
                    break;
                case "dbVer":
                    if (de)
                    {
                        trans = "DB";
                    }
                    else
                    {
                        trans = "DB";
                    }
                    break;
                // cardtypeId gets the same label as cardtypeName, so both columns show the same
                // header.
                case "cardtypeId":
                    if (de)
                    {
                        trans = "Ausweistyp";
                    }
                    else
                    {
                        trans = "Cardtype";
                    }
                    break;
                case "cardtypeVer":
                    if (de)
                    {
                        trans = "Version";
                    }
                    else
                    {
                        trans = "Version";
                    }
                    break;
                default:
                    break;
            }
            return trans;
        }

        /// <summary>
        /// Delete a customer column.
        /// </summary>
        /// <param name="columnName">Column name to delete.</param>
        /// <param name="tableName">Table name</param>
        public void DeleteColumn(string columnName, string tableName)
        {
            // Brackets quote the identifiers and a closing bracket inside a name is doubled: table
            // a]b becomes [a]]b].
            string sqlQuery = "ALTER TABLE [" + tableName.Replace("]", "]]") + "] DROP COLUMN [" + columnName.Replace("]", "]]") + "];";
            // There is no try block, so a failing drop reaches the caller and the Disconnect below
            // is then skipped.
            database.Connect();
            database.ExecuteSQLQuery(sqlQuery);
            database.Disconnect();
        }

        /// <summary>
        /// Customer column will be deleted from IDO system database tables.
        /// </summary>
        /// <param name="columnName">Column name to be deleted. (need to be unique)</param>
        public void DeleteCustomerColFromSys(string columnName)
        {
            // Two separate statements run on two separate connections: first the column
            // configuration row for the active mapping is deleted, then the auto-number column
            // setting is cleared if it named this column.
            string sqlQuery = "";

            // Delete column data from system column configuration table.
            sqlQuery = string.Format("DELETE FROM {0}{1} ",
                                    (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO_ColumnConfiguration)
                        + string.Format("WHERE {0}='{1}' AND ", TableColumnConfiguration.columnName, SqlQuote(columnName))
                        + string.Format("{0}={1};", Col_Protocol.mappingID, frmMainApp.GetSysConfig().activeTableID);

            // The delete is limited to the activeTableID taken from frmMainApp.GetSysConfig, so
            // rows of other mapped tables with the same column name stay.
            database.Connect();
            database.ExecuteSQLQuery(sqlQuery);
            database.Disconnect();

            // Placeholder 2 appears twice: the value column is set to NULL only where the tag is
            // the auto-number column and the current value equals the deleted column name, so any
            // other auto-number column is kept.
            sqlQuery = string.Format("UPDATE {0}{1} SET {2}=NULL WHERE {3}='{4}' AND {2}='{5}';", 
                (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo." ,
                DB_Tables.IDO360_Configuration, ConfigTable.config_value,
                ConfigTable.config_tag, ConfigTag.globalAutoNumCol.ToString(), SqlQuote(columnName));
            database.Connect();
            database.ExecuteSQLQuery(sqlQuery);
            database.Disconnect();
            
        }
        /// <summary>
        /// Create a new column only if not existing with parameter name. Types must be SQL Server compatible
        /// database will handle MS ACCESS switch. (VARCHAR(230) = NVARCHAR(250))
        /// </summary>
        /// <param name="columnName">Column name, need to be unique</param>
        /// <param name="type">Column type (SQL Server compatible)</param>
        public void CreateNewColumn(string columnName, string type, string tableName)
        {
            // Types are expected in SQL Server form and only two exact strings are mapped for
            // Access: NVARCHAR(250) becomes VARCHAR(250) and NVARCHAR(MAX) becomes MEMO. The match
            // is case sensitive, so nvarchar(250) is passed through unchanged.
            string convType = type;
            // Simple conversion
            if (dBConfiguration.dbType == DB_TYPE.ACCESS)
            {
                if (convType.Equals("NVARCHAR(250)"))
                {
                    convType = "VARCHAR(250)";
                }
                else if (convType.Equals("NVARCHAR(MAX)"))
                {
                    convType = "MEMO";
                }
            }


            // Names are bracket quoted with doubled closing brackets, as in DeleteColumn, while
            // the type text is appended as given.
            string sqlQuery = "ALTER TABLE [" + tableName.Replace("]", "]]") + "] ADD [" + columnName.Replace("]", "]]") + "] " + convType + ";";
            // Reuses a caller's open connection and closes only one opened here. There is no try
            // block, so exceptions reach the caller, and a locally opened connection stays open in
            // that case.
            bool locallyConnected = false;
            if (!database.isConnected())
            {
                locallyConnected = true;
                database.Connect();
            }
            database.ExecuteSQLQuery(sqlQuery);
            if (locallyConnected)
            {
                database.Disconnect();    
            }
        }

        /// <summary>
        /// Update/change a column name for given table
        /// </summary>
        /// <param name="newName">New column name</param>
        /// <param name="oldName">The old column name</param>
        /// <param name="table">Table where this column reside in.</param>
        public void UpdateCustomerColumnName(string newName, string oldName, string table)
        {
            // Any exception from the rename is swallowed; the finally still closes a connection
            // opened here, and the caller gets no sign of failure.
            bool locallyConnected = false;
            try {
                if (!database.isConnected())
                {
                    locallyConnected = true;
                    database.Connect();
                }
                database.ChangeCustomerColumnName(newName, oldName, table);
            }
            catch(Exception)
            {
            }
            finally
            {
                if (locallyConnected)
                {
                    database.Disconnect();
                }
            }
            
            

        }

        /// <summary>
        /// Update the record history protocol column with new name.
        /// If oldName was active for column auto num is also updated.
        /// </summary>
        /// <param name="oldName">Previous column name used for import.</param>
        /// <param name="newName">New name to be used for import.</param>
        public void UpdateCustomerColumnSystemData(string oldName, string newName)
        {
            // Keeps system data in line with a renamed column: the column configuration row of the
            // active mapping is renamed first, then the configuration values that held the old
            // name.
            bool locallyConnected = false;
            string sqlQuery = string.Format("UPDATE {0}{1} ",
                                    (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.", DB_Tables.IDO_ColumnConfiguration)
                        + string.Format("SET {0}='{1}' ", TableColumnConfiguration.columnName, EscStr(newName))
                        + string.Format("WHERE  {0}='{1}' AND ", TableColumnConfiguration.columnName, SqlQuote(oldName))
                        + string.Format("{0}={1};", Col_Protocol.mappingID, frmMainApp.GetSysConfig().activeTableID);
            // This reuses a caller's open connection for the first statement and opens one only
            // when none exists.
            if (!database.isConnected())
            {
                locallyConnected = true;
                database.Connect();
            }
            database.ExecuteSQLQuery(sqlQuery);
            if (locallyConnected)
            {
                database.Disconnect();
            }

            // The WHERE clause compares config_value alone, so every configuration row whose value
            // equals oldName is changed, whatever its tag; in practice this covers the auto-number
            // column setting.
            sqlQuery = string.Format("UPDATE {0}{1} SET {2}='{3}' WHERE {4}='{5}';",
                (database.GetDbType() == DB_TYPE.ACCESS) ? "" : "dbo.",
                DB_Tables.IDO360_Configuration, ConfigTable.config_value, EscStr(newName),
                ConfigTable.config_value, SqlQuote(oldName));

            // When a caller's connection was reused it is still open here, so Connect is called
            // only when this method had opened and closed its own connection before.
            if (locallyConnected)
            {
                database.Connect();
            }
            database.ExecuteSQLQuery(sqlQuery);
            if (locallyConnected)
            {
                database.Disconnect();
            }

        }

        /// <summary>
        /// Enforce change of a column data type.
        /// </summary>
        /// <param name="columnName">The column to be changed.</param>
        /// <param name="tableName">table where column resides.</param>
        /// <param name="type">the new type the column shall have.</param>
        /// <returns></returns>
        public bool ChangeColumnType(string columnName, string tableName, string type)
        {
            // Starts true and becomes false only when connecting or the engine's type change
            // throws, giving callers a result instead of an exception.
            bool success = true;
            bool locallyConnected = false;
            try
            {
                if (!database.isConnected())
                {
                    locallyConnected = true;
                    database.Connect();
                }
                // The type string is passed to the engine unchanged; no Access conversion like the
                // one in CreateNewColumn is applied here.
                database.ChangeCustomerColumnType(columnName, tableName, type);
            }
            catch (Exception)
            {
                success = false;
                
            }
            finally
            {
                // The finally closes only a connection opened by this method, whether the change
                // succeeded or failed.
                if (locallyConnected)
                {
                    database.Disconnect();
                }
            }
            // False means an exception was caught; the reason is not passed on.
            return success;
        }
    }
}
