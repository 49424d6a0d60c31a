/*
 * Implements DBBase's storage operations for Microsoft SQL Server through one SqlConnection kept
 * in the sqlConnection field. Connect or ConnectToMasterDB must run before any other call, because
 * every query method creates its commands on that field; Disconnect closes it and clears it. Most
 * statements are built as text. EscStr doubles single quotes for string literals and EscId doubles
 * closing brackets for bracketed names, while DateTime, binary and layout or JSON text go in as
 * SqlCommand parameters. Most methods swallow exceptions and return empty lists, false or 0. The
 * exceptions are CreateSystemDBTables, which rethrows as IDO_ERROR, the customer entry methods,
 * which write to ErrorLog, and UpdateCardTypeVersion, which lets errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Numerics;
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Encrypting;
using ID_Office_360.src.Logging;
using LicenseLib;
using Newtonsoft.Json;

namespace ID_Office_360.src.Database
{
    /// <summary>
    /// All overrides share the single sqlConnection field, so calls on one instance act on the same
    /// open connection. The connection must be opened before any query method is used.
    /// </summary>
    public class DB_MS_SQL : DBBase
    {
        /// <summary>
        /// Connect and ConnectToMasterDB set this field; Disconnect and a failed Connect set it to
        /// null. While it is null, CreateCommand throws NullReferenceException. Most methods catch
        /// that and return their default result, but TableExists and CreateSystemDBTables create
        /// their command before any try, so the exception reaches their caller.
        /// </summary>
        private SqlConnection sqlConnection;
        
        /// <summary>
        /// Hands the credentials to DBBase and opens no connection; Connect must still be called.
        /// </summary>
        public DB_MS_SQL(string userName, string password): base(userName, password)
        {
        }

        /// <summary>
        /// Hands the configuration to DBBase. Connect later builds its connection string from
        /// databaseConfiguration's server, port, dbName, useEncrypt, useWinAuth, user and password.
        /// </summary>
        public DB_MS_SQL(DBConfiguration dbConfig) : base(dbConfig)
        {
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Connects to master database.  </summary>
        public override void ConnectToMasterDB()
        {
            // specify the connection string
            string connString = "Data Source=" + databaseConfiguration.server + "," + (string.IsNullOrEmpty(databaseConfiguration.port) ? "1433" : databaseConfiguration.port) + ";Initial Catalog=master;" +
                                (databaseConfiguration.useEncrypt == 1 ? "Encrypt=true;TrustServerCertificate=true;" : "") +
                                "Integrated Security=" + (databaseConfiguration.useWinAuth == 1 ? "SSPI" : "false") + ";" +
                                (databaseConfiguration.useWinAuth == 1 ? "" : "User id=" + databaseConfiguration.user + ";Password=" + EncryptHelper.Decrypt(databaseConfiguration.password) + ";");
            

            // delcare the connection
            sqlConnection = new SqlConnection(connString);
            // open a connection to the database          
            sqlConnection.Open();
        }


        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Connects to database.  </summary>
        public override void Connect()
        {
            // specify the connection string
            string connString = "Data Source=" + databaseConfiguration.server + "," + (string.IsNullOrEmpty(databaseConfiguration.port) ? "1433" : databaseConfiguration.port) + ";Initial Catalog='" + databaseConfiguration.dbName + "';" +
                                (databaseConfiguration.useEncrypt == 1 ? "Encrypt=true;TrustServerCertificate=true;" : "") +
                                "Integrated Security=" + (databaseConfiguration.useWinAuth == 1 ? "SSPI" : "false") + ";" +
                                (databaseConfiguration.useWinAuth == 1 ? "" : "User id=" + databaseConfiguration.user + ";Password=" + EncryptHelper.Decrypt(databaseConfiguration.password) + ";");
            // delcare the connection
            sqlConnection = new SqlConnection(connString);
            // The connection string matches ConnectToMasterDB except that Initial Catalog is
            // dbName in single quotes. An empty port becomes 1433, so server "srv" with no port
            // gives "Data Source=srv,1433". useEncrypt == 1 adds Encrypt and
            // TrustServerCertificate. useWinAuth == 1 uses SSPI and leaves out user id and
            // password; otherwise the stored password is passed through EncryptHelper.Decrypt.
            // Unlike ConnectToMasterDB, a failure to open is caught here.
            try
            {
                sqlConnection.Open();
            }
            catch (Exception)
            {
                // A null field is the only sign that the open failed, since nothing is thrown or
                // returned; callers find out through isConnected.
                sqlConnection = null;
            }
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Disconnects from database.  </summary>
        public override void Disconnect()
        {            
            // Can be called any number of times; with no connection it does nothing.
            if (sqlConnection != null)
            {
                // Close is called only on an open connection; a connection that never opened is
                // just dropped.
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
                // Clearing the field makes isConnected return false and makes later query methods
                // fail until Connect runs again.
                sqlConnection = null;
            }
        }


        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Creates a system database.  </summary>
        public override void CreateSystemDatabase()
        {
            // sysDbName comes from DBBase and goes into the statement as-is. Any failure, such as
            // an existing database or a missing connection, is swallowed, so the caller cannot
            // tell whether the database was created.
            try
            {
                // define the SQLCommand object
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                string statement = "CREATE DATABASE " + sysDbName + ";";
                sqlCommand.CommandText = statement;
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Creates a table.  </summary>
        /// <param name="tableName">	Name of the table. </param>
        public override void CreateTable(string tableName)
        {
            // Everything after CREATE TABLE comes from tableName, so the argument must also hold
            // the column list in parentheses for SQL Server to accept it. Errors are swallowed.
            try
            {
                // define the SQLCommand object
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                string statement = "CREATE TABLE " + tableName + ";";
                sqlCommand.CommandText = statement;
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Query if 'sysDbName' is database exists.  </summary>
        /// <returns>	True if database exists, false if not. </returns>
        public override bool DatabaseExists()
        {
            // Stays false unless a positive database_id is read back.
            bool dbExists = false;

            // Any failure, including a null connection, ends in the catch and is reported as "does
            // not exist".
            try
            {
                // Check if database exists
                string cmdText = string.Format("SELECT database_id FROM sys.databases WHERE Name = '{0}'", sysDbName);

                // Take a look at this so you understand the difference between synchronous 
                // and asynchronous queries - http://en.wikipedia.org/wiki/Synchronous_programming_model
                SqlCommand cmd = sqlConnection.CreateCommand();
                // The name is compared against sys.databases, which lists every database on the
                // server the connection points at.
                cmd.CommandText = cmdText;
                // ExecuteScalar returns null when no row matches, which leaves dbId at 0.
                object cmdResult = cmd.ExecuteScalar();

                // database_id values are positive, so 0 means "not found". For example, master has
                // id 1 and gives true.
                int dbId = 0;
                if (cmdResult != null)
                    int.TryParse(cmdResult.ToString(), out dbId);

                // A value that int.TryParse rejects also leaves dbId at 0 and reads as missing.
                dbExists = dbId > 0;
            }
            catch (Exception)
            {
                dbExists = false;
            }

            return dbExists;
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Query if 'dbName' is database exists.  </summary>
        /// <param name="dbName">	Name of the database. </param>
        /// <returns>	True if database exists, false if not. </returns>
        public override bool DatabaseExists(string dbName)
        {
            // Same check as the parameterless overload, but for a caller-supplied name.
            bool dbExists = false;

            // A null name becomes "" and EscStr doubles any quote in it, so "a'b" is looked up as
            // 'a''b'.
            try
            {
                // Check if database exists
                string cmdText = string.Format("SELECT database_id FROM sys.databases WHERE Name = '{0}'", EscStr(dbName ?? ""));

                // Take a look at this so you understand the difference between synchronous 
                // and asynchronous queries - http://en.wikipedia.org/wiki/Synchronous_programming_model
                SqlCommand cmd = sqlConnection.CreateCommand();
                // Runs on whatever database the current connection uses; sys.databases is
                // server-wide, so the current catalog does not matter.
                cmd.CommandText = cmdText;
                object cmdResult = cmd.ExecuteScalar();

                int dbId = 0;
                if (cmdResult != null)
                    int.TryParse(cmdResult.ToString(), out dbId);

                dbExists = dbId > 0;
            }
            catch (Exception)
            {
                // Errors read as "not found", the same as a real miss.
                dbExists = false;
            }

            return dbExists;
        }


        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Selects.  </summary>
        /// <param name="selectStatement">	The select statement. </param>
        /// <returns>
        /// A List&lt;List&lt;object&gt;&gt;
        /// </returns>
        public override List<List<object>> Select(string selectStatement)
        {
            // Returns one inner list per row, with the columns in SELECT order.
            List<List<object>> results = new List<List<object>>();
            // The whole read is inside the try, so an error partway through returns the rows read
            // so far. A missing connection returns an empty list.
            try
            {
                SqlCommand selectCmd = sqlConnection.CreateCommand();
                selectCmd.CommandText = selectStatement;
                using (SqlDataReader reader = selectCmd.ExecuteReader())
                {
                    // Reads row by row to the end; with no rows the result stays empty.
                    while (reader.Read())
                    {
                        // A row with no columns is skipped and adds no empty inner list.
                        if (reader.FieldCount > 0)
                        {
                            List<object> resultList = new List<object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // DBNull is turned into C# null, so callers test for null and
                                // never for DBNull.Value.
                                if (reader.IsDBNull(i))
                                {
                                    resultList.Add(null);
                                }
                                else
                                {
                                    resultList.Add(reader.GetValue(i));
                                }
                            }
                            results.Add(resultList);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
            // Callers cannot tell an empty result from a failed query.
            return results;
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Query if 'tableName' is table exists.  </summary>
        /// <param name="tableName">	Name of the table. </param>
        /// <returns>	True if table exists, false if not. </returns>
        public override bool TableExists(string tableName)
        {
            // OBJECT_ID with type 'U' finds only user tables in the dbo schema, so a view or a
            // table in another schema with the same name gives false.
            string statement = "";
            // define the SQLCommand object
            SqlCommand cmd = sqlConnection.CreateCommand();
            try
            {
                statement = "SELECT CASE WHEN OBJECT_ID('dbo." + tableName + "', 'U') IS NOT NULL THEN 1 ELSE 0 END";
                cmd.CommandText = statement;
                // The CASE expression yields an int, so the direct cast works; any other error
                // gives false.
                int result = (int)cmd.ExecuteScalar();
                return result == 1;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Executes the SQL query operation.  </summary>
        /// <param name="query">	The query. </param>
        public override void ExecuteSQLQuery(string query)
        {
            // Errors are swallowed, so callers such as CreateNewCustomerTable,
            // ChangeCustomerColumnName and UpdateCardType get no feedback. ExecQueryWithRes is the
            // variant that reports failure.
            try
            {
                // define the SQLCommand object
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Returns true whenever no exception occurs, even if the statement affected zero rows; it
        /// returns false only when execution throws.
        /// </summary>
        public override bool ExecQueryWithRes(string query)
        {
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Makes sure every table in DB_Tables exists in the current database, skipping
        /// IDO360_UserSettings. Missing tables are created and seeded; existing tables are not
        /// touched, so the method can be run again without duplicating seed rows. The first failure
        /// throws IDO_ERROR, and tables created before it remain.
        /// </summary>
        public override void CreateSystemDBTables()
        {
            string statement = "";
            // define the SQLCommand object
            SqlCommand cmd = sqlConnection.CreateCommand();
            // Enum.GetValues yields the DB_Tables members in order of their numeric value, so
            // tables are created in that order.
            foreach (DB_Tables id in Enum.GetValues(typeof(DB_Tables))) 
            {
                // IDO360_UserSettings is never created or checked here.
                if (id != DB_Tables.IDO360_UserSettings)
                {
                    try
                    {
                        // Formatting the enum value inserts its member name, which serves as the
                        // table name in the dbo schema.
                        statement = string.Format("SELECT CASE WHEN OBJECT_ID('dbo.{0}', 'U') IS NOT NULL THEN 1 ELSE 0 END",
                            id);
                        cmd.CommandText = statement;
                        // The CASE gives 1 when the table exists and 0 otherwise, so the cast to
                        // int cannot fail on a null.
                        int result = (int)cmd.ExecuteScalar();
                        if (result != 1)
                        {
                            // The create statement comes from the base implementation; a table
                            // with no statement is skipped.
                            string createTableStatement = GetCreateTableStatement(id);
                            cmd.CommandText = createTableStatement;
                            // An empty statement is skipped instead of being sent to the server,
                            // which would reject it.
                            if (string.IsNullOrEmpty(cmd.CommandText))
                            {
                                continue;
                            }

                            // One command object is reused for the existence check, the create and
                            // the seed insert, each time with new text.
                            cmd.ExecuteNonQuery();

                            // Insert basic all needed initial entries
                            var insert = GetInitInsertStatement(id);
                            if (!string.IsNullOrEmpty(insert))
                            {
                                cmd.CommandText = insert;
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The original exception is reduced to its message and tagged
                        // DB_CREATE_TABLE, which stops the loop for every later table.
                        throw new IDO_ERROR(e.Message, IDO_ERR_ENUM.DB_CREATE_TABLE);
                    }
                }
            }
        }


        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Gets create SQL statement.  </summary>
        /// <param name="table">	The table. </param>
        /// <returns>	The create SQL row statement. </returns>
        public override string GetCreateTableStatement(DB_Tables table)
        {
            // Uses the base statement unchanged; this override adds no SQL Server specific text.
            return base.GetCreateTableStatement(table);
        }


        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Inserts into table.  </summary>
        /// <param name="insertStatement">	The insert statement. </param>
        /// <returns>
        /// The first value returned by the statement, or 0 on failure.
        /// </returns>
        public override int InsertIntoTable(string insertStatement)
        {
            // Returns the first column of the first row, so the statement should contain an OUTPUT
            // INSERTED clause that yields the new key, as in InsertNewCardType.
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = insertStatement;
                // Convert.ToInt32 on a null scalar gives 0, so a statement with no result set
                // returns 0, the same value as a failure.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception)
            {
                // 0 on any error, so 0 cannot be told apart from "nothing returned".
                return 0;
            }
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Gets the system databases.  </summary>
        /// <returns>	The system databases. </returns>
        public override List<string> GetSystemDatabases()
        {
            // Collects database names from the sysdatabases view, which lists every database on
            // the server, not only this program's.
            List<string> databaseList = new List<string>();
            try
            {
                // The connection's current catalog does not matter for this view.
                const string query = "SELECT name from sysdatabases;";
                foreach (List<object> result in Select(query))
                {
                    // Any first column that is not a string or is empty is skipped.
                    string tableName = result[0] as string;
                    if (!string.IsNullOrEmpty(tableName))
                    {
                        databaseList.Add(tableName);
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            // Select already swallows its errors, so a failed query just gives an empty list here.
            return databaseList;
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Gets database tables.  </summary>
        /// <param name="databaseName">	Name of the database. </param>
        /// <returns>	The database tables. </returns>
        public override List<string> GetDatabaseTables(string databaseName)
        {
            // Lists names from INFORMATION_SCHEMA.TABLES of the given database, which includes
            // views as well as base tables.
            List<string> tableList = new List<string>();
            try
            {
                // The database name is bracketed and passed through EscId, so a name containing
                // "]" stays one identifier.
                string query =
                    $"SELECT table_name FROM [{EscId(databaseName)}].INFORMATION_SCHEMA.TABLES;";
                foreach (List<object> result in Select(query))
                {
                    string tableName = result[0] as string;
                    // Names starting with "spt_" are dropped, as are empty ones.
                    if (!string.IsNullOrEmpty(tableName) && !tableName.StartsWith("spt_"))
                    {
                        tableList.Add(tableName);
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return tableList;
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Gets create SQL row statement customer table.  </summary>
        /// <param name="tableName">	Name of the table. </param>
        /// <param name="primaryKey">	The primary key. </param>
        /// <returns>	The create SQL row statement customer table. </returns>
        public override string GetCreateTableStatementCustomerTable(string tableName, string primaryKey)
        {
            // Uses the base statement unchanged.
            return base.GetCreateTableStatementCustomerTable(tableName, primaryKey);
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Creates a new customer table.  </summary>
        /// <param name="tableName">	Name of the table. </param>
        /// <param name="primaryKey">	The primary key. </param>
        public override void CreateNewCustomerTable(string tableName, string primaryKey)
        {
            // Failures are swallowed by ExecuteSQLQuery, so the caller gets no sign that the table
            // was not created.
            var statement = GetCreateTableStatementCustomerTable(tableName, primaryKey);
            ExecuteSQLQuery(statement);
        }


        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Gets customer columns.  </summary>
        /// <param name="customerTable">	The customer table. </param>
        /// <returns>	The customer columns. </returns>
        public override List<CustomerField> GetCustomerColums(string customerTable)
        {
            // Reads column name, type and maximum length for the named table from
            // INFORMATION_SCHEMA.COLUMNS. The match is on TABLE_NAME only, so a table with the
            // same name in another schema adds its columns as well.
            var customerFields = new List<CustomerField>();
            // The table name sits in a string literal, so it is escaped with EscStr, and null
            // becomes "".
            var querySelect = "select g.COLUMN_NAME,g.DATA_TYPE,g.CHARACTER_MAXIMUM_LENGTH from INFORMATION_SCHEMA.COLUMNS AS g WHERE g.TABLE_NAME='" + EscStr(customerTable ?? "") + "';";
            foreach (List<object> result in Select(querySelect))
            {
                var field = new CustomerField();
                field.name = result[0] as string;
                string typeName = result[1] as string;
                // Maps SQL Server type names onto DB_DataType. nchar is folded into NVARCHAR like
                // nvarchar.
                switch (typeName)
                {
                    case "varchar":
                        field.type = DB_DataType.VARCHAR;
                        break;
                    case "int":
                        field.type = DB_DataType.INT;
                        break;
                    case "varbinary":
                        field.type = DB_DataType.BLOB;
                        break;
                    case "datetime":
                        field.type = DB_DataType.DATETIME;
                        break;
                    case "nvarchar":
                        field.type = DB_DataType.NVARCHAR;
                        break;  
                    case "bigint":
                        field.type = DB_DataType.BIGINT;
                        break;
                    case "bit":
                        field.type = DB_DataType.BIT;
                        break;
                    case "nchar":
                        field.type = DB_DataType.NVARCHAR;
                        break;
                    default:
                        // An unmapped type leaves field.type at its default and keeps the server's
                        // type name in unknownType, for example "decimal".
                        field.unknownType = typeName;
                        break;
                }

                // CHARACTER_MAXIMUM_LENGTH is null for non-character types, so their maxLen stays
                // unset.
                if (result[2] != null)
                {
                    int max = Convert.ToInt32(result[2]);
                    // -1 is what the server reports for (max) columns. nvarchar(max) gives "-1",
                    // while varchar(50) gives "50".
                    if (max == -1)
                    {
                        field.maxLen = "-1";
                    }
                    else
                    {
                        field.maxLen = string.Format("{0}", max);
                    }
                }

                customerFields.Add(field);
            }

            return customerFields;
        }


        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Change customer column name.  </summary>
        /// <param name="newName">	Name of the new. </param>
        /// <param name="oldName">	Name of the old. </param>
        /// <param name="table">  	The table. </param>
        public override void ChangeCustomerColumnName(string newName, string oldName, string table)
        {
            // sp_rename takes 'table.oldName' and the new name as string literals, so EscStr is
            // used here rather than EscId. Null parts become "". Failures are swallowed.
            string statement = "EXEC sp_RENAME '" + EscStr(table ?? "") + "." + EscStr(oldName ?? "") + "' , '" + EscStr(newName ?? "") + "', 'COLUMN'";
            ExecuteSQLQuery(statement);
        }


        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Change customer column type.  </summary>
        /// <param name="columnName">	Name of the column. </param>
        /// <param name="table">	 	The table. </param>
        /// <param name="newType">	 	Type of the new. </param>
        public override void ChangeCustomerColumnType(string columnName, string table, string newType)
        {
            // Table and column are bracketed and passed through EscId, but newType is inserted
            // verbatim, so it must be a complete type such as nvarchar(100) or int.
            string statement = "ALTER TABLE [" + EscId(table) + "] ALTER COLUMN [" + EscId(columnName) + "] " + newType + ";";
            ExecuteSQLQuery(statement);
        }


        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Gets the card types.  </summary>
        /// <param name="withoutXMLs">	True to without x m ls. </param>
        /// <returns>	The card types. </returns>
        public override List<IDO360_CardType> GetCardTypes(bool withoutXMLs)
        {
            // Works in two passes. First every card type row is read, with settingsJSON
            // deserialized and then cardTypeId, name and catId taken from their own columns. Then,
            // for each type, the newest version row supplies versionNumber and, unless withoutXMLs
            // is set, the two layouts. Any exception ends the whole method and returns the list as
            // built so far.
            List<IDO360_CardType> cardTypeList = new List<IDO360_CardType>();
            try
            {
                string query =
                    $"SELECT {ECardtypeSettings.cardTypeId},{ECardtypeSettings.name},{ECardtypeSettings.catId}, {ECardtypeSettings.settingsJSON}" +
                    $" FROM {DB_Tables.IDO360_CardType};";
                foreach (List<object> result in Select(query))
                {
                    // The JSON holds the full object; the column values assigned below override
                    // the same fields read from it.
                    IDO360_CardType type =
                        (IDO360_CardType) JsonConvert.DeserializeObject(result[3] as string, typeof(IDO360_CardType));
                    type.cardTypeId = Convert.ToInt32(result[0]);
                    type.name = result[1] as string;
                    type.catId = Convert.ToInt32(result[2]);

                    cardTypeList.Add(type);
                }

                // Runs one query per card type, so n types cost n + 1 queries in total.
                for (var i = 0; i < cardTypeList.Count; i++)
                {
                    // Descending version order means SingleSelect's first row is the highest
                    // version; for versions 1, 2 and 3 it returns 3.
                    string query2 = $"SELECT {DB_ColumnNames.versionNumber},{DB_ColumnNames.layoutFront},{DB_ColumnNames.layoutBack} " +
                                    $"FROM dbo.{DB_Tables.IDO360_CardTypeVersion} WHERE {DB_ColumnNames.cardTypeId}={cardTypeList[i].cardTypeId} " +
                                    $"ORDER BY {DB_ColumnNames.versionNumber} DESC;";
                    // With withoutXMLs only the version number is read, which leaves out the
                    // layout text.
                    if (withoutXMLs)
                    {
                        query2 = $"SELECT {DB_ColumnNames.versionNumber} " +
                                 $"FROM dbo.{DB_Tables.IDO360_CardTypeVersion} WHERE {DB_ColumnNames.cardTypeId}={cardTypeList[i].cardTypeId} " +
                                 $"ORDER BY {DB_ColumnNames.versionNumber} DESC;";
                    }

                    // A card type with no version row gives an empty list, so result[0] throws.
                    // That ends both loops, and this type and all later ones keep no version data.
                    var result = SingleSelect(query2);
                    // The item is copied out, changed and written back below. This matters if
                    // IDO360_CardType is a value type and does no harm otherwise.
                    var ct = cardTypeList[i];
                    ct.versionNumber = Convert.ToInt32(result[0]);

                    if (withoutXMLs)
                    {
                        // Layouts are set to "" rather than null, so callers can use them without
                        // null checks.
                        ct.layoutFront = "";
                        ct.layoutBack = "";
                    }
                    else
                    {
                        ct.layoutFront = result[1] as string;
                        ct.layoutBack = result[2] as string;
                        // A NULL or empty layout in the table is also normalised to "".
                        if(string.IsNullOrEmpty(ct.layoutFront))
                        {
                            ct.layoutFront = "";
                        }

                        if (string.IsNullOrEmpty(ct.layoutBack))
                        {
                            ct.layoutBack = "";
                        }
                    }

                    // The changed copy replaces the list element.
                    cardTypeList[i] = ct;
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return cardTypeList;
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Query if 'cardType' is card type exists.  </summary>
        /// <param name="cardType">	Type of the card. </param>
        /// <returns>	True if card type exists, false if not. </returns>
        public override bool CardTypeExists(string cardType)
        {
            // Compares names exactly as given; case and accent handling depend on the column's
            // collation.
            bool exists = false;

            string getCardTypeQuery =
                $"SELECT {DB_ColumnNames.name} FROM dbo.{DB_Tables.IDO360_CardType}" +
                $" WHERE {DB_ColumnNames.name}='{EscStr(cardType ?? "")}';";
            // Select swallows errors, so a failed query reads as "does not exist".
            var queryResult = Select(getCardTypeQuery);
            if (queryResult.Count > 0)
            {
                exists = true;
            }

            return exists;
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Inserts a new card type.  </summary>
        /// <param name="cardType">	[in,out] Type of the card. </param>
        public override void InsertNewCardType(ref IDO360_CardType cardType)
        {
            // The whole object, including whatever cardTypeId it holds before the insert, is
            // stored as the JSON settings.
            string cardTypeConfigXML = JsonConvert.SerializeObject(cardType);

            // OUTPUT INSERTED returns the new identity as a scalar, which InsertIntoTable reads.
            // cardType.name must not be null, since EscStr would throw before any try. The JSON is
            // stored with an N prefix so non-Latin characters keep their value.
            string insertQuery = $"INSERT INTO {DB_Tables.IDO360_CardType} " +
                                 $"({ECardtypeSettings.name},{ECardtypeSettings.catId},{ECardtypeSettings.settingsJSON}) " +
                                 $"OUTPUT INSERTED.{ECardtypeSettings.cardTypeId} " +
                                 $"VALUES " +
                                 $"('{EscStr(cardType.name)}',{cardType.catId},N'{EscStr(cardTypeConfigXML)}');";
            // 0 on failure, so after the call a cardTypeId of 0 means the insert did not happen.
            int id = InsertIntoTable(insertQuery);
            cardType.cardTypeId = id;
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Updates the card type.  </summary>
        /// <param name="cardType">	Type of the card. </param>
        public override void UpdateCardType(IDO360_CardType cardType)
        {
            // Rewrites name, catId and the JSON for the row with cardType.cardTypeId. A null name
            // becomes "". Errors are swallowed.
            string cardTypeConfigXML = JsonConvert.SerializeObject(cardType);

            string updateQuery = $"UPDATE {DB_Tables.IDO360_CardType} " +
                                 "SET " +
                                 $"{ECardtypeSettings.name}='{EscStr(cardType.name ?? "")}'," +
                                 $"{ECardtypeSettings.catId}={cardType.catId}," +
                                 $"{ECardtypeSettings.settingsJSON}=N'{EscStr(cardTypeConfigXML)}' " +
                                 $"WHERE {DB_ColumnNames.cardTypeId}={cardType.cardTypeId};";
            ExecuteSQLQuery(updateQuery);
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Updates the card type version.  </summary>
        /// <param name="cardType">	Type of the card. </param>
        public override void UpdateCardTypeVersion(IDO360_CardType cardType)
        {
            // Adds a new version row rather than changing one. The caller picks versionNumber, and
            // GetCardTypes and GetCardtype then read the highest number as current.
            string versionQuery = $"INSERT INTO {DB_Tables.IDO360_CardTypeVersion} " +
                                  $"({DB_ColumnNames.cardTypeId},{DB_ColumnNames.versionNumber}, " +
                                  $"{DB_ColumnNames.layoutFront}, {DB_ColumnNames.layoutBack}) " +
                                  $"VALUES " +
                                  $"({cardType.cardTypeId},{cardType.versionNumber}," +
                                  "@p1,@p2);";
            // No try here: a missing connection or a rejected insert throws to the caller.
            SqlCommand cmd = sqlConnection.CreateCommand();
            cmd.CommandText = versionQuery;
            // Layouts go in as parameters, so their text needs no escaping. Null or empty becomes
            // "", because AddWithValue with a null value leaves the parameter without a value and
            // the command fails.
            cmd.Parameters.AddWithValue("@p1", !string.IsNullOrEmpty(cardType.layoutFront) ? cardType.layoutFront ?? "" : "");
            cmd.Parameters.AddWithValue("@p2", !string.IsNullOrEmpty(cardType.layoutBack) ? cardType.layoutBack ?? "" : "");
            cmd.ExecuteNonQuery();
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Single select.  </summary>
        /// <param name="selectStatement">	The select statement. </param>
        /// <returns>	A List&lt;object&gt; </returns>
        public override List<object> SingleSelect(string selectStatement)
        {
            // Reads only the first row. It returns an empty list when no row matches or on any
            // error, so callers that index result[0] depend on their own try/catch.
            List<object> resultList = new List<object>();

            try
            {
                SqlCommand selectCmd = sqlConnection.CreateCommand();
                selectCmd.CommandText = selectStatement;
                using (SqlDataReader reader = selectCmd.ExecuteReader())
                {
                    // Later rows are ignored; the query's ORDER BY decides which row is returned.
                    if (reader.Read())
                    {
                        if (reader.FieldCount > 0)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                object val = new object();
                                // DBNull becomes null, as in Select.
                                if (reader.IsDBNull(i))
                                {
                                    val = null;
                                }
                                else
                                {
                                    val = reader.GetValue(i);
                                }

                                resultList.Add(val);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return resultList;
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Inserts a new customer entry.  </summary>
        /// <param name="entry">	[in,out] The entry. </param>
        public override void InsertNewCustomerEntry(ref CCustomerData entry)
        {
            // Builds one INSERT from the entry's columns. The primary key is skipped because the
            // server generates it, BLOB columns are skipped because only updates write them,
            // blocked columns are skipped, and null values are skipped so those columns take their
            // defaults. After a successful insert the generated key is written back into
            // entry.primaryKeyValue.
            string cols = "";
            string values = "";
            Dictionary<string, DateTime> dateTimeParameters = new Dictionary<string, DateTime>();
            int parameterNum = 1;
            foreach (CustomerDBData data in entry.customerDataList)
            {
                // A column is left out of both the column list and the value list, so the two stay
                // aligned.
                if (data.column.name.Equals(entry.primaryKeyColumn) || data.column.type == DB_DataType.BLOB ||
                    data.column.configuration.isBlocked || data.value == null)
                {
                    continue;
                }

                // Names are bracketed and passed through EscId, so "a]b" becomes [a]]b].
                cols += "[" + EscId(data.column.name) + "],";
                switch (data.column.type)
                {
                    // BIT values are written as quoted text, and SQL Server converts the text to
                    // bit.
                    case DB_DataType.BIT:
                        values += string.Format("'{0}',", data.value);
                        break;
                    case DB_DataType.INT:
                    case DB_DataType.TINYINT:
                    case DB_DataType.BIGINT:
                        // Numbers are written as they format, with no quotes.
                        values += string.Format("{0},", data.value);
                        break;
                    case DB_DataType.VARCHAR:
                    case DB_DataType.VARCHAR_MAX:
                    {
                        string strVar = data.value as string;
                        values += "'" + EscStr(strVar) + "',";
                        break;
                    }
                    case DB_DataType.DATETIME:
                    {
                        // DateTime values become numbered parameters, so no date format has to be
                        // written into the text. The first date is @p_1 and the second @p_2.
                        string parameter = string.Format("@p_{0}", parameterNum);
                        parameterNum++;
                        dateTimeParameters.Add(parameter, (DateTime) data.value);
                        values += parameter + ",";
                        break;
                    }
                    case DB_DataType.NVARCHAR:
                    case DB_DataType.NVARCHAR_MAX:
                    {
                        string strVar = data.value as string;
                        // NVARCHAR literals carry the N prefix so Unicode text keeps its value;
                        // VARCHAR above does not.
                        values += "N'" + EscStr(strVar) + "',";
                        break;
                    }
                    default:
                        break;
                }
            }

            if (!string.IsNullOrEmpty(cols))
            {
                // Removes the trailing comma, so "[A],[B]," becomes "[A],[B]".
                cols = cols.Remove(cols.Length - 1, 1);
            }

            if (!string.IsNullOrEmpty(values))
            {
                values = values.Remove(values.Length - 1, 1);
            }

            // The generated key is caught with OUTPUT ... INTO a table variable, which SQL Server
            // permits even when the target table has enabled triggers, unlike a bare OUTPUT. A
            // final SELECT then returns the key. With cols "[Name]" and values "N'Ann'" this gives
            // INSERT INTO [Cust] ([Name]) OUTPUT INSERTED.[ID] INTO @generated_keys VALUES
            // (N'Ann').
            string keyColumn = EscId(entry.primaryKeyColumn);
            string customerTable = EscId(entry.customerTable);
            // When no column qualified, DEFAULT VALUES inserts a row made only of defaults and the
            // generated key.
            var insertStatement = "declare @generated_keys table([" + keyColumn + "] int);" +
                                  "INSERT INTO [" + customerTable + "] " + (string.IsNullOrEmpty(cols) ? "" : "(" + cols + ")") +
                                  " OUTPUT INSERTED.[" + keyColumn + "] INTO @generated_keys" +
                                  (string.IsNullOrEmpty(values) ? " DEFAULT VALUES" : " VALUES (" + values + ")") + ";" +
                                  "SELECT t.[" + keyColumn + "] FROM @generated_keys AS g INNER JOIN [" + customerTable +
                                  "] AS t ON g.[" + keyColumn + "]=t.[" + keyColumn + "] WHERE @@ROWCOUNT > 0;";

            SqlCommand cmd = sqlConnection.CreateCommand();
            cmd.CommandText = insertStatement;
            // Binds each DateTime collected above under the same @p_n name used in the text.
            foreach (var param in dateTimeParameters)
            {
                cmd.Parameters.AddWithValue(param.Key, param.Value);
            }

            try
            {
                var primkey = 0;
                object result = cmd.ExecuteScalar();
                // With no row returned, primaryKeyValue keeps its old value.
                if (result != null)
                {
                    // The key is read from the customer table itself, so a bigint key arrives as
                    // long and is narrowed to int here.
                    if (result is long resultLong)
                    {
                        primkey = (int)resultLong;
                    }
                    else
                    {
                        primkey = (int)result;
                    }

                    entry.primaryKeyValue = primkey;
                }
            }
            catch (Exception e)
            {
                // Failures are logged and not thrown, so the caller sees only an unchanged
                // primaryKeyValue.
                ErrorLog.CreateEntry("DB Save New Entry", e.Message);
            }
        }


        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Updates the customer entry.  </summary>
        /// <param name="entry">	[in,out] The entry. </param>
        public override void UpdateCustomerEntry(CCustomerData entry)
        {
            // Sets every non-key, non-blocked column of one row, found by primary key. Unlike the
            // insert, null values are written as NULL and BLOB columns are included as parameters.
            string values = "";
            Dictionary<string, DateTime> dateTimeParameters = new Dictionary<string, DateTime>();
            Dictionary<string, byte[]> blobParameters = new Dictionary<string, byte[]>();
            int parameterNum = 1;

            foreach (CustomerDBData data in entry.customerDataList)
            {
                // The key column is never in the SET list; it is used only in WHERE.
                if (data.column.name.Equals(entry.primaryKeyColumn) || data.column.configuration.isBlocked)
                {
                    continue;
                }

                // Each column adds "[name]=" followed by its value and a comma.
                values += "[" + EscId(data.column.name) + "]=";
                // A name is made for every column, but parameterNum moves on only when a BLOB or
                // DATETIME uses it, so the numbers have no gaps. With Name "O'Neil", Photo (blob)
                // and Born (date) the result is [Name]=N'O''Neil',[Photo]=@p_1,[Born]=@p_2.
                string parameter = string.Format("@p_{0}", parameterNum);
                if (data.value != null)
                {
                    switch (data.column.type)
                    {
                        case DB_DataType.INT:
                        case DB_DataType.TINYINT:
                        case DB_DataType.BIGINT:
                            values += string.Format("{0},", data.value);
                            break;
                        case DB_DataType.VARCHAR:
                        case DB_DataType.VARCHAR_MAX:
                        {
                            string strVar = data.value as string;
                            values += "'" + EscStr(strVar) + "',";
                            break;
                        }
                        case DB_DataType.BLOB:
                            // Binary data always travels as a parameter and is never written into
                            // the text.
                            blobParameters.Add(parameter, (byte[])data.value);
                            values += parameter + ",";
                            parameterNum++;
                            break;
                        case DB_DataType.DATETIME:
                            dateTimeParameters.Add(parameter, (DateTime) data.value);
                            values += parameter + ",";
                            parameterNum++;
                            break;
                        case DB_DataType.NVARCHAR:
                        case DB_DataType.NVARCHAR_MAX:
                        {
                            string strVar = data.value as string;
                            values += "N'" + EscStr(strVar) + "',";
                            break;
                        }
                        case DB_DataType.BIT:
                            values += string.Format("'{0}',", data.value);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // A null value clears the column, whatever its type.
                    values += "NULL,";
                }
            }

            if (!string.IsNullOrEmpty(values))
            {
                values = values.Remove(values.Length - 1, 1);
            }

            // The schema name comes from DatabaseWrapper, not a fixed dbo. The key value is
            // formatted straight into WHERE.
            var updateQuery = "UPDATE [" + DatabaseWrapper.GetShemaName() + "].[" + EscId(entry.customerTable) + "] " +
                              "SET " +
                              values + " " +
                              string.Format("WHERE [{0}]={1};", EscId(entry.primaryKeyColumn), entry.primaryKeyValue);
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = updateQuery;

                // Dates and blobs share one @p_n numbering, so both dictionaries can be bound to
                // one command without name clashes.
                foreach (var param in dateTimeParameters)
                {
                    cmd.Parameters.AddWithValue(param.Key, param.Value);
                }

                foreach (var param in blobParameters)
                {
                    cmd.Parameters.AddWithValue(param.Key, param.Value);
                }

                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Errors are logged and not thrown; the row stays unchanged.
                ErrorLog.CreateEntry("DB Update Entry", e.Message);
            }
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Gets the customer entries.  </summary>
        /// <param name="customerData">	[in,out] Information describing the customer. </param>
        public override void GetCustomerEntries(ref List<CCustomerData> customerData)
        {
            // With an empty list nothing is queried and the list is left as it is.
            if(customerData.Count == 0)
            {
                return;
            }

            // Joins every entry's key into an IN list; keys 3, 7 and 9 give "3,7,9".
            string selectIDs = "";
            foreach (CCustomerData entr in customerData)
            {
                selectIDs += string.Format("{0},", entr.primaryKeyValue);
            }

            if (!string.IsNullOrEmpty(selectIDs))
            {
                selectIDs = selectIDs.Remove(selectIDs.Length - 1, 1);
            }

            string cols = "";
            // Columns come from the first entry only, so every entry is expected to share that
            // entry's table, key column and column layout.
            foreach (CustomerDBData customerDbData in customerData[0].customerDataList)
            {
                cols += $"[{EscId(customerDbData.column.name)}],";
            }

            if (!string.IsNullOrEmpty(cols))
            {
                cols = cols.Remove(cols.Length - 1, 1);
            }

            // The primary key column is selected last, after the data columns. The rows are then
            // handed, together with the entries, to SetCustomerValuesByKey.
            // DatabaseWrapper.GetBcomString is appended right after the IN list.
            var selectQuery = "SELECT " + (string.IsNullOrEmpty(cols) ? "" : cols + ",") + "[" + EscId(customerData[0].primaryKeyColumn) + "] FROM [" + DatabaseWrapper.GetShemaName() + "].[" + EscId(customerData[0].customerTable) + "] " +
                              "WHERE [" + EscId(customerData[0].primaryKeyColumn) + "] IN (" + selectIDs + ")" + DatabaseWrapper.GetBcomString() + ";";
            try
            {
                // Select swallows its own errors, so a failed query passes an empty result on.
                var result = Select(selectQuery);
                SetCustomerValuesByKey(result, customerData);
            }
            catch (Exception e)
            {
                ErrorLog.CreateEntry("DB Get Entry", e.Message);
            }
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Gets a customer entry.  </summary>
        /// <param name="customerData">	[in,out] Information describing the customer. </param>
        public override void GetCustomerEntry(ref CCustomerData customerData)
        {
            // Selects the entry's columns in the order of customerDataList, so column i of the row
            // belongs to list item i.
            string cols = "";
            foreach (CustomerDBData customerDbData in customerData.customerDataList)
            {
                cols += $"[{EscId(customerDbData.column.name)}],";
            }

            // With an empty column list the statement is invalid. Select swallows the error and
            // the entry stays unchanged.
            if (!string.IsNullOrEmpty(cols))
            {
                cols = cols.Remove(cols.Length - 1, 1);
            }
            var selectQuery = "SELECT " + cols + " FROM [" + DatabaseWrapper.GetShemaName() + "].[" + EscId(customerData.customerTable) + "] " +
                              string.Format("WHERE [{0}]={1}{2};", EscId(customerData.primaryKeyColumn), customerData.primaryKeyValue, DatabaseWrapper.GetBcomString());
            try
            {
                var result = Select(selectQuery);
                // Values are copied only when exactly one row matches; no row or several rows
                // leave every value as it was.
                if (result.Count == 1)
                {
                    for (int valueIndex = 0; valueIndex < customerData.customerDataList.Count; valueIndex++)
                    {
                        // DBNull columns arrive as null, as Select returns them.
                        customerData.customerDataList[valueIndex].value = result[0][valueIndex];
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.CreateEntry("DB Get Entry", e.Message);
            }
        }
        
        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Esc string.  </summary>
        /// <param name="value">	The value. </param>
        /// <returns>	A string. </returns>
        private string EscStr(string value)
        {
            // Doubles single quotes so the text stays inside one SQL string literal: O'Neil
            // becomes O''Neil. A null value throws NullReferenceException, which is why many
            // callers pass value ?? "".
            return value.Replace("'", "''");
        }

        /*---------------------------------------------------------------------------------------------------*/
        /// <summary>	Escapes a name for use inside square brackets.  </summary>
        /// <param name="value">	The name. </param>
        /// <returns>	A string. </returns>
        private string EscId(string value)
        {
            // Doubles closing brackets so the name stays inside one [..] identifier: "a]b" becomes
            // "a]]b". Null is treated as "".
            return (value ?? "").Replace("]", "]]");
        }

        /// <summary>
        /// Creates a database by opening a new connection to master, which replaces the shared
        /// field. On return the field is null, or holds an unopened connection if master could not
        /// be reached, so the caller must call Connect again before any other query.
        /// </summary>
        public override void CreateDatabase(string name)
        {
            try
            {
                string query = "CREATE DATABASE [" + EscId(name) + "];";

                ConnectToMasterDB();
                // Runs through ExecuteSQLQuery, so an existing database or a refused CREATE is
                // swallowed.
                ExecuteSQLQuery(query);
                // Runs even when the statement failed, so the master connection is always
                // released.
                Disconnect();
            }
            catch (Exception)
            {
                /* ignored*/
            }
        }

        /// <summary>
        /// Adds one protocol row and writes the new protocolId back into entry.entryId. The
        /// description depends on entry.desc: User_Settings uses additionalDesc, None uses an empty
        /// string, and every other value uses the enum name.
        /// </summary>
        public override void InsertProtocolEntry(ref ProtocolEntry entry, string insertVals = "")
        {
            // The database version is read before the statement is built and stored with every
            // protocol row.
            int dbVer = GetDBVersion();
            string infoStr = "";
            switch (entry.desc)
            {
                case ProtocolDesc.User_Settings:
                    infoStr = entry.additionalDesc;
                    break;
                case ProtocolDesc.None:
                    infoStr = "";
                    break;
                default:
                    infoStr = $"{entry.desc}";
                    break;
            }

            // protocolDate comes from GETDATE(), the server's clock, not the client's.
            string insertQuery = $"INSERT INTO {DB_Tables.IDO360_Protocol} " +
                                 $"({Col_Protocol.userAction}," +
                                 $"{Col_Protocol.userId}," +
                                 $"{Col_Protocol.protocolDate}," +
                                 $"{Col_Protocol.result}," +
                                 $"{Col_Protocol.description}," +
                                 $"{Col_Protocol.customerId}," +
                                 $"{Col_Protocol.swVer}," +
                                 $"{Col_Protocol.dbVer}," +
                                 $"{Col_ProtocolCardtype.cardtypeId}," +
                                 $"{Col_ProtocolCardtype.cardtypeVer}," +
                                 $"{Col_ProtocolCardtype.cardtypeName}," +
                                 $"{Col_Protocol.mappingID}," +
                                 $"{Col_Protocol.dataJSON}) " +
                                 $"OUTPUT INSERTED.{Col_Protocol.protocolId} " +
                                 $"VALUES " +
                                 $"({(int) entry.userAction}," +
                                 $"{entry.userId}," +
                                 "GETDATE()," +
                                 $"{entry.result}," +
                                 $"'{EscStr(infoStr ?? "")}'," +
                                 $"{entry.customerId}," +
                                 $"'{EscStr(entry.swVersion ?? "")}'," +
                                 $"{dbVer}," +
                                 (entry.cardtype == 0 ? "NULL," : $"{entry.cardtype},") +
                                 (entry.cardtype == 0 ? "NULL," : $"{entry.cardtypeVer},") +
                                 (entry.cardtype == 0 ? "NULL," : $"'{EscStr(entry.cardtypeName.ToString())}',") +
                                 (entry.mappingID == 0 ? "NULL," : $"{entry.mappingID},") +
                                 "@p1);";
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = insertQuery;
                cmd.Parameters.AddWithValue("@p1",
                    !string.IsNullOrEmpty(insertVals) ? insertVals ?? "" : "");
                // OUTPUT INSERTED returns the new id. It is read as Int64 and widened to
                // BigInteger; a null scalar gives 0.
                BigInteger val = (BigInteger) Convert.ToInt64(cmd.ExecuteScalar());
                entry.entryId = val;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads one card type by id, then either its newest version (withVer false) or the exact
        /// version ver. On any error the object built so far is returned: a default IDO360_CardType
        /// if the first query fails, or a partly filled one if the version query fails.
        /// </summary>
        public override IDO360_CardType GetCardtype(int id, bool withVer = false, int ver = 0)
        {
            IDO360_CardType card = new IDO360_CardType();
            string query = $"SELECT {ECardtypeSettings.cardTypeId},{ECardtypeSettings.name}, {ECardtypeSettings.catId}, {ECardtypeSettings.settingsJSON} " +
                           $"FROM dbo.{DB_Tables.IDO360_CardType} " +
                           $"WHERE {DB_ColumnNames.cardTypeId}={id};";
            try
            {
                // An unknown id gives an empty list, so result[3] throws and the default card is
                // returned.
                var result = SingleSelect(query);
                // Deserializing replaces the default card, and the column values below then
                // override the same fields from the JSON.
                card = (IDO360_CardType) JsonConvert.DeserializeObject(result[3] as string, typeof(IDO360_CardType));
                card.cardTypeId = Convert.ToInt32(result[0]);
                card.name = result[1] as string;
                card.catId = Convert.ToInt32(result[2]);

                // Descending order makes SingleSelect's first row the highest version.
                string query2 = $"SELECT {DB_ColumnNames.versionNumber},{DB_ColumnNames.layoutFront},{DB_ColumnNames.layoutBack} " +
                                $"FROM dbo.{DB_Tables.IDO360_CardTypeVersion} WHERE {DB_ColumnNames.cardTypeId}={card.cardTypeId} " +
                                $"ORDER BY {DB_ColumnNames.versionNumber} DESC;";
                if (withVer)
                {
                    // The exact-version query matches at most one row. A version that does not
                    // exist leaves the version fields unset on the card returned.
                    query2 =
                        $"SELECT {DB_ColumnNames.versionNumber},{DB_ColumnNames.layoutFront},{DB_ColumnNames.layoutBack} " +
                        $"FROM dbo.{DB_Tables.IDO360_CardTypeVersion} WHERE {DB_ColumnNames.cardTypeId}={card.cardTypeId} " +
                        $"AND {DB_ColumnNames.versionNumber}={ver};";
                }

                result = SingleSelect(query2);

                card.versionNumber = Convert.ToInt32(result[0]);
                card.layoutFront = result[1] as string;
                card.layoutBack = result[2] as string;
                
                // A NULL or empty layout becomes "".
                if(string.IsNullOrEmpty(card.layoutFront))
                {
                    card.layoutFront = "";
                }

                if (string.IsNullOrEmpty(card.layoutBack))
                {
                    card.layoutBack = "";
                }
            }
            catch (Exception)
            {
            }

            return card;
        }

        public override bool isConnected()
        {
            // True only when the field is set and the connection is open. A broken or closed
            // connection, or a Connect that failed, gives false.
            if (sqlConnection != null && sqlConnection.State == ConnectionState.Open)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stores a license row with the registration date taken from the client clock
        /// (DateTime.Now) as a parameter. physicalAddr, regKey, serialNumber and commissionName
        /// must not be null, since the text is built before the try and EscStr would throw to the
        /// caller. Execution errors are swallowed.
        /// </summary>
        public override void InsertNewLicense(IDOLicense license)
        {
            string insertQuery = $"INSERT INTO {DB_Tables.IDO360_License} " +
                                 $"({LicenseTable.hardwareid}," +
                                 $"{LicenseTable.license}," +
                                 $"{LicenseTable.date_reg}," +
                                 $"{LicenseTable.licenseSNR}," +
                                 $"{LicenseTable.commissionName}) " +
                                 $"VALUES ('{EscStr(license.physicalAddr)}',N'{EscStr(license.regKey)}',@insertDate,'{EscStr(license.serialNumber)}',N'{EscStr(license.commissionName)}');";
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = insertQuery;
                // The @insertDate placeholder in the text is bound here.
                cmd.Parameters.AddWithValue("@insertDate", DateTime.Now);
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // ignored;
            }
        }

        /// <summary>
        /// Rewrites the license row with license.id and stamps date_update, not date_reg, with the
        /// client's current time. The same non-null rule for the string fields applies.
        /// </summary>
        public override void UpdateLicense(IDOLicense license)
        {
            string updateQuery = $"UPDATE dbo.{DB_Tables.IDO360_License} " +
                                 "SET " +
                                 $"{LicenseTable.hardwareid}='{EscStr(license.physicalAddr)}'," +
                                 $"{LicenseTable.license}=N'{EscStr(license.regKey)}'," +
                                 $"{LicenseTable.date_update}=@insertDate," +
                                 $"{LicenseTable.licenseSNR}='{EscStr(license.serialNumber)}'," +
                                 $"{LicenseTable.commissionName}=N'{EscStr(license.commissionName)}' " +
                                 "WHERE " +
                                 $"{LicenseTable.licenseId}={license.id};";
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = updateQuery;
                cmd.Parameters.AddWithValue("@insertDate", DateTime.Now);
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Changes an existing lock row, found by clientLockID, to the given address and the
        /// current client time; nothing is inserted. A null address becomes "".
        /// </summary>
        public override void InsertLockTime(ClientLock lockTime)
        {
            string updateQuery = $"UPDATE dbo.{DB_Tables.IDO_ClientLock} " +
                                 "SET " +
                                 $"{ClientLockTable.clientMAC}=N'{EscStr(lockTime.physAddr ?? "")}'," +
                                 $"{ClientLockTable.lockedDatetime}=@lockedTime " +
                                 $"WHERE {ClientLockTable.clientLockID}={lockTime.clientLockID};";
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = updateQuery;
                cmd.Parameters.AddWithValue("@lockedTime", DateTime.Now);
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // ignored
            }
        }
 
        /// <summary>
        /// Inserts a lock row stamped with the client's current time and writes the generated
        /// clientLockID back through ref. On failure the id keeps its previous value. physAddr must
        /// not be null here, because this call has no ?? "".
        /// </summary>
        public override void CreateClientLock(ref ClientLock clientLock)
        {
            string insertQuery = $"INSERT INTO {DB_Tables.IDO_ClientLock} " +
                                 $"({ClientLockTable.clientMAC},{ClientLockTable.lockedDatetime}) " +
                                 $"OUTPUT INSERTED.clientLockID " +
                                 $"VALUES (N'{EscStr(clientLock.physAddr)}',@lockedTime);";
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = insertQuery;
                cmd.Parameters.AddWithValue("@lockedTime", DateTime.Now);
                clientLock.clientLockID = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Writes the system-field values of one customer entry into the reference table as an
        /// insert or an update. It first looks up a reference row for the pair (mappingID, customer
        /// key). If there is none, it inserts one column per systemDataList item; otherwise it
        /// updates that row. Placeholders for picture, signature and the two dates are bound
        /// afterwards.
        /// </summary>
        public override void InsertCustomerReferenceData(CCustomerData entry)
        {
            string insertQuery = $"SELECT {CustomerTableReference.referenceID} " +
                                 $"FROM {DB_Tables.IDO360_CustomerTableReference} " +
                                 $"WHERE {CustomerTableReference.mappingID}={entry.mappingID} AND {CustomerTableReference.customerID}={entry.primaryKeyValue};";
            // Only referenceID is selected, so an existing row gives a one-item list.
            var queryResult = SingleSelect(insertQuery);
            // An empty result, whether from no match or from a failed query, leads to the insert
            // path.
            if (queryResult.Count == 0)
            {
                insertQuery = $"INSERT INTO {DB_Tables.IDO360_CustomerTableReference} ({CustomerTableReference.mappingID},{CustomerTableReference.customerID},";
                foreach (SystemDBData systemFieldAttribute in entry.systemDataList)
                {
                    // Column names come from systemFieldName, in the same list order as the values
                    // added in the next loop.
                    insertQuery = insertQuery + systemFieldAttribute.column.systemFieldName + ",";
                }

                // Removes the last comma. With an empty systemDataList it removes the comma after
                // customerID, and the statement ends up as "(mappingID,customerID) VALUES (m,k);".
                insertQuery = insertQuery.Substring(0, insertQuery.Length - 1);
                insertQuery += $") VALUES ({entry.mappingID},{entry.primaryKeyValue},";
                foreach (SystemDBData systemFieldAttribute in entry.systemDataList)
                {
                    switch (systemFieldAttribute.column.systemField)
                    {
                        // Ids and user values are written unquoted, as they format.
                        case ESystemField.sys_cardId:
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : systemFieldAttribute.value + ",";
                            break;
                        case ESystemField.sys_cardType:
                            // The card type comes from entry.cardtype, not from the item's value;
                            // 0 gives NULL.
                            insertQuery += (entry.cardtype == 0 ? "NULL," : entry.cardtype + ",");
                            break;
                        case ESystemField.sys_picture:
                            // Binary and date values get a placeholder named "@" plus the enum
                            // member name, for example @sys_picture. A matching parameter is added
                            // further down only for non-null values, so NULL and placeholder never
                            // appear for the same field.
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "@" + systemFieldAttribute.column.systemField + ",";
                            break;
                        case ESystemField.sys_signature:
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "@" + systemFieldAttribute.column.systemField + ",";
                            break;
                        case ESystemField.sys_createdByUser:
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : systemFieldAttribute.value + ",";
                            break;
                        case ESystemField.sys_createdDate:
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "@" + systemFieldAttribute.column.systemField + ",";
                            break;
                        case ESystemField.sys_uid1:
                            // uid and email values are written as escaped string literals of their
                            // ToString text.
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "'" + EscStr(systemFieldAttribute.value.ToString()) + "',";
                            break;
                        case ESystemField.sys_uid2:
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "'" + EscStr(systemFieldAttribute.value.ToString()) + "',";
                            break;
                        case ESystemField.sys_printedByUser:
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : systemFieldAttribute.value + ",";
                            break;
                        case ESystemField.sys_printedDate:
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "@" + systemFieldAttribute.column.systemField + ",";
                            break;
                        case ESystemField.sys_emailAddr:
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "'" + EscStr(systemFieldAttribute.value.ToString()) + "',";
                            break;
                    }
                }

                // Removes the comma after the last value before the statement is closed.
                insertQuery = insertQuery.Substring(0, insertQuery.Length - 1);
                insertQuery += ");";
            }
            else
            {
                // The direct unboxing works only when the referenceID column is an int.
                int referenceID = (int)queryResult[0];
                // The update path sets only the fields in the switch, with the same value rules as
                // the insert path.
                insertQuery = $"UPDATE {DB_Tables.IDO360_CustomerTableReference} SET ";
                foreach (SystemDBData systemFieldAttribute in entry.systemDataList)
                {
                    switch (systemFieldAttribute.column.systemField)
                    {
                        case ESystemField.sys_cardId:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : systemFieldAttribute.value + ",";
                            break;
                        case ESystemField.sys_cardType:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += (entry.cardtype == 0 ? "NULL," : entry.cardtype + ",");
                            break;
                        case ESystemField.sys_picture:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "@" + systemFieldAttribute.column.systemField + ",";
                            break;
                        case ESystemField.sys_signature:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "@" + systemFieldAttribute.column.systemField + ",";
                            break;
                        case ESystemField.sys_createdByUser:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : systemFieldAttribute.value + ",";
                            break;
                        case ESystemField.sys_createdDate:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "@" + systemFieldAttribute.column.systemField + ",";
                            break;
                        case ESystemField.sys_uid1:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "'" + EscStr(systemFieldAttribute.value.ToString()) + "',";
                            break;
                        case ESystemField.sys_uid2:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "'" + EscStr(systemFieldAttribute.value.ToString()) + "',";
                            break;
                        case ESystemField.sys_printedByUser:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : systemFieldAttribute.value + ",";
                            break;
                        case ESystemField.sys_printedDate:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "@" + systemFieldAttribute.column.systemField + ",";
                            break;
                        case ESystemField.sys_emailAddr:
                            insertQuery += systemFieldAttribute.column.systemFieldName + "=";
                            insertQuery += systemFieldAttribute.value == null ? "NULL," : "'" + EscStr(systemFieldAttribute.value.ToString()) + "',";
                            break;
                    }
                }

                // Removes the trailing comma of the SET list before the WHERE clause is added.
                insertQuery = insertQuery.Substring(0, insertQuery.Length - 1);
                insertQuery += $" WHERE {CustomerTableReference.referenceID}={referenceID};";
            }

            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                cmd.CommandText = insertQuery;
                // Adds a parameter for each placeholder written above; the names match because
                // both use "@" plus the systemField member name.
                foreach (SystemDBData systemFieldAttribute in entry.systemDataList)
                {
                    switch (systemFieldAttribute.column.systemField)
                    {
                        case ESystemField.sys_picture:
                            if (systemFieldAttribute.value != null)
                            {
                                // When pictures are kept in files, the row stores the single byte
                                // 1 instead of the image data.
                                if (frmMainApp.GetSysConfig().pictureConfig.picturesInFile)
                                {
                                    byte[] newValue = new byte[] {1};
                                    cmd.Parameters.AddWithValue("@" + systemFieldAttribute.column.systemField,
                                        newValue);
                                }
                                else
                                {
                                    // Otherwise the stored bytes are the original image unless it
                                    // is rescaled below.
                                    byte[] imageArray = (byte[]) systemFieldAttribute.value;
                                    try
                                    {
                                        using (var ms = new System.IO.MemoryStream(imageArray))
                                        {
                                            var img = System.Drawing.Image.FromStream(ms);
                                            // Only an image over 500 pixels in width or height is
                                            // rescaled, through ScaleImage with 300 and 400, and
                                            // re-encoded as PNG. So 800x600 and 480x640 are
                                            // rescaled, while 400x400 is stored as given.
                                            if(img.Width > 500 || img.Height > 500)
                                            {
                                                using (var newImg = RoundedImageWrapper.ScaleImage(img, 300, 400))
                                                {
                                                    using (var memStream = new System.IO.MemoryStream())
                                                    {
                                                        newImg.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);
                                                        imageArray = memStream.ToArray();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // ignored 
                                    }
                                    // If the bytes cannot be read as an image, the catch above
                                    // keeps them unchanged, and they are stored as they came.
                                    cmd.Parameters.AddWithValue("@" + systemFieldAttribute.column.systemField,
                                        imageArray);
                                }
                            }

                            break;
                        case ESystemField.sys_signature:
                            if (systemFieldAttribute.value != null)
                            {
                                // Signatures are stored exactly as given, with no rescaling.
                                byte[] newValue = (byte[]) systemFieldAttribute.value;
                                cmd.Parameters.AddWithValue("@" + systemFieldAttribute.column.systemField, newValue);
                            }

                            break;
                        case ESystemField.sys_createdDate:
                            if (systemFieldAttribute.value != null)
                            {
                                // Dates are bound as DateTime parameters, so no date text format
                                // is involved.
                                cmd.Parameters.AddWithValue("@" + systemFieldAttribute.column.systemField,
                                    (DateTime) systemFieldAttribute.value);
                            }

                            break;
                        case ESystemField.sys_printedDate:
                            if (systemFieldAttribute.value != null)
                            {
                                cmd.Parameters.AddWithValue("@" + systemFieldAttribute.column.systemField,
                                    (DateTime) systemFieldAttribute.value);
                            }

                            break;
                    }

                }

                // A single execution runs the insert or the update; any error, including a
                // parameter missing for a placeholder, is swallowed.
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // ignored
            }
        }




    }
}
