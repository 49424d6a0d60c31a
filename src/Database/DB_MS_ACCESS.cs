/*
 * Reads and writes one .mdb database file as a DBBase backend. Queries and plain statements run on
 * a long-lived ODBC connection that Connect opens; callers must call Connect before any method
 * that uses dbConnection. Writes that carry long text, dates or binary data first close that
 * connection, run on a separate Jet OLE DB connection to the same file, and then call Connect
 * again. SQL is built by string concatenation, with string literals passed through EscStr. Select,
 * SingleSelect and InsertIntoTable are the shared primitives that the card type, customer,
 * protocol, license and client lock methods are built on.
 */
using ADOX;
using ID_Office_360.src.Cardtypes;
using ID_Office_360.src.DataStructures;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Logging;
using LicenseLib;

namespace ID_Office_360.src.Database
{
    public class DB_MS_ACCESS : DBBase
    {
        /// <summary>
        /// The shared ODBC connection. It is null until Connect runs and is set back to null by
        /// Disconnect, so isConnected is the check to use before running queries.
        /// </summary>
        OdbcConnection dbConnection;
        /// <summary>
        /// Every query method overwrites command and reader, so two calls must not overlap on one
        /// instance.
        /// </summary>
        OdbcCommand command;
        OdbcDataReader reader;

        /// <summary>
        /// Every method that opens a file joins these two as dbFolder\dbFileName.mdb; dbFileName
        /// never includes the extension.
        /// </summary>
        private string dbFolder = "";
        private string dbFileName = "";
        private string connectionString = "";

        /// <summary>
        /// Points the instance at the system database in the common documents folder, under the
        /// brand's directory. The folder is created here if it is missing, so a later
        /// CreateSystemDatabase can write the file.
        /// </summary>
        public DB_MS_ACCESS(string userName, string password) : base(userName, password)
        {
            // Without a configuration the system database lies in the program's common folder.
            dbFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + frmMainApp.softwareBrand.CommonDirectory;
            // sysDbName comes from the base class and is used as the file name without ".mdb".
            dbFileName = sysDbName;
            if (!Directory.Exists(dbFolder))
            {
                try
                {
                    Directory.CreateDirectory(dbFolder);
                }
                catch (Exception ex)
                {
                    // Folder creation failures are rethrown as IDO_ERROR with DB_CONNECTION, which
                    // is the same error kind that Connect raises.
                    throw new IDO_ERROR(ex.Message, IDO_ERR_ENUM.DB_CONNECTION);
                }
            }
            // For a folder "C:\Data" and the name "Sys", the driver opens Dbq=C:\Data\Sys.mdb with
            // the Admin user and an empty password.
            connectionString = "Driver={Microsoft Access Driver (*.mdb)};Dbq=" + dbFolder + @"\" + sysDbName + ".mdb;Uid=Admin;Pwd=;";
        }

        /// <summary>
        /// Takes the database location from the configuration: server holds the folder path and
        /// dbName holds the file name without extension. Unlike the other constructor, this one
        /// does not create the folder.
        /// </summary>
        public DB_MS_ACCESS(DBConfiguration dbConfig) : base(dbConfig)
        {
            dbFolder = dbConfig.server;
            dbFileName = dbConfig.dbName;
            connectionString = "Driver={Microsoft Access Driver (*.mdb)};Dbq=" + dbFolder + @"\" + dbFileName + ".mdb;Uid=Admin;Pwd=;";
        }

        /// <summary>
        /// Does nothing for this backend, because Connect opens the .mdb file directly.
        /// </summary>
        public override void ConnectToMasterDB()
        {

        }

        /// <summary>
        /// Creates a new ODBC connection from connectionString each time it is called. The OLE DB
        /// write methods call it to restore dbConnection after they finish. An open failure, for
        /// example a missing file or driver, is rethrown as IDO_ERROR with DB_CONNECTION.
        /// </summary>
        public override void Connect()
        {
            dbConnection = new OdbcConnection();
            dbConnection.ConnectionString = connectionString;

            try
            {
                dbConnection.Open();
            }
            catch (Exception ex)
            {
                throw new IDO_ERROR(ex.Message, IDO_ERR_ENUM.DB_CONNECTION);
            }
        }

        public override bool isConnected()
        {
            // Both checks are needed because Disconnect nulls the field, while a failed Open
            // leaves a non-null connection that is not open.
            if(dbConnection != null && dbConnection.State == ConnectionState.Open)
            {
                return true;
            }
            return false;
        }

        public override void Disconnect()
        {
            // Only an open connection is closed and cleared. In any other state the reference is
            // kept.
            if (dbConnection != null && dbConnection.State == ConnectionState.Open)
            {
                dbConnection.Close();
                dbConnection = null;
            }
        }

        /// <summary>
        /// Creates the .mdb file named dbFileName through ADOX, creating the folder first if
        /// needed. connectionString is rebuilt first, so a later Connect targets the new file.
        /// </summary>
        public override void CreateSystemDatabase()
        {
            if (!Directory.Exists(dbFolder))
            {
                try
                {
                    Directory.CreateDirectory(dbFolder);
                }
                catch (Exception ex)
                {
                    throw new IDO_ERROR(ex.Message, IDO_ERR_ENUM.DB_CONNECTION);
                }
            }
            connectionString = "Driver={Microsoft Access Driver (*.mdb)};Dbq=" + dbFolder + @"\" + dbFileName + ".mdb;Uid=Admin;Pwd=;";

            CatalogClass cat = new CatalogClass();
            // The ADOX catalog uses the Jet OLE DB provider, while queries use ODBC. Engine Type=5
            // selects the Jet 4 file format.
            cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbFolder + @"\" + dbFileName + ".mdb;Jet OLEDB:Engine Type=5");
        }

        /// <summary>
        /// Creates name.mdb next to the current database. dbFileName and connectionString are left
        /// unchanged, so the open connection still points at the previous file.
        /// </summary>
        public override void CreateDatabase(string name)
        {
            CatalogClass cat = new CatalogClass();
            cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbFolder + @"\" + name + ".mdb;Jet OLEDB:Engine Type=5");
        }

        /// <summary>
        /// Issues CREATE TABLE with the name in brackets and no column list. Any exception from the
        /// driver is caught here, so the method returns normally whether or not the table was
        /// created.
        /// </summary>
        public override void CreateTable(string tableName)
        {
            OdbcCommand cmd = dbConnection.CreateCommand();
            cmd.CommandText = "CREATE TABLE [" + tableName + "]";

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Checks only that the file exists on disk. It needs no open connection and says nothing
        /// about the tables inside the file.
        /// </summary>
        public override bool DatabaseExists()
        {
            return File.Exists(dbFolder + @"\" + dbFileName + ".mdb");
        }

        /// <summary>
        /// Returns one inner list per row, with values in the order the select lists its columns
        /// and database nulls turned into C# null. If no rows match, the outer list is empty.
        /// </summary>
        public override List<List<object>> Select(string selectStatement)
        {
            List<List<object>> queryResult = new List<List<object>>();

            try
            {
                command = dbConnection.CreateCommand();
                command.CommandText = selectStatement;
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // A row is added only when the reader reports at least one column, so each
                    // inner list has FieldCount entries.
                    if (reader.FieldCount > 0)
                    {
                        List<object> resultItems = new List<object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            if (reader.IsDBNull(i))
                            {
                                resultItems.Add(null);
                            }
                            else
                            {
                                resultItems.Add(reader.GetValue(i));
                            }
                        }
                        queryResult.Add(resultItems);
                    }
                }
                // The reader is closed only on the success path. If reading throws, the exception
                // is caught and the rows collected so far are returned.
                reader.Close();
            }
            catch (Exception ex)
            {

            }

            return queryResult;
        }

        /// <summary>
        /// Compares against the names from GetDatabaseTables with ordinal, case-sensitive Equals.
        /// For example, "customers" does not match a table named "Customers".
        /// </summary>
        public override bool TableExists(string tableName)
        {
            // GetDatabaseTables reads the schema of the open connection whatever name it is given,
            // so this requires Connect to have run.
            List<string> tables = GetDatabaseTables("");
            bool tableExists = false;
            foreach (string table in tables)
            {
                if (table.Equals(tableName))
                {
                    return true;
                }
            }
            return tableExists;
        }

        /// <summary>
        /// Runs a statement with no result set. Driver exceptions reach the caller;
        /// ExecQueryWithRes is the variant that reports failure as false.
        /// </summary>
        public override void ExecuteSQLQuery(string query)
        {
            command = dbConnection.CreateCommand();

            command.CommandText = query;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Same as ExecuteSQLQuery, but any exception becomes false and success becomes true, so
        /// callers can branch without a try block.
        /// </summary>
        public override bool ExecQueryWithRes(string query)
        {
            try
            {
                command = dbConnection.CreateCommand();

                command.CommandText = query;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the base class SQL unchanged. CreateSystemDBTables reaches the statement through
        /// this override.
        /// </summary>
        public override string GetCreateTableStatement(DB_Tables table)
        {
            return base.GetCreateTableStatement(table);
        }

        /// <summary>
        /// Builds the system schema by walking every DB_Tables value. For each table it runs the
        /// create statement and then the table's initial inserts.
        /// </summary>
        public override void CreateSystemDBTables()
        {
            foreach (DB_Tables table in Enum.GetValues(typeof(DB_Tables)))
            {
                // IDO360_UserSettings is excluded from this pass, so it is not created here.
                if (table == DB_Tables.IDO360_UserSettings)
                {
                    //skip this table separately
                    continue;
                }

                try
                {
                    command = dbConnection.CreateCommand();
                    //TABLES
                    var createTableStmt = GetCreateTableStatement(table);
                    command.CommandText = createTableStmt;
                    // An empty create statement means the base class has nothing for that table,
                    // so neither the create nor the inserts run for it.
                    if (string.IsNullOrEmpty(command.CommandText))
                    {
                        continue;
                    }

                    // If the create fails, for example because the table already exists, control
                    // jumps to the catch before the inserts. Running this method again therefore
                    // does not repeat a table's initial rows.
                    command.ExecuteNonQuery();

                    //INIT INSERT STATEMENTS
                    var insertTableStmt = GetInitInsertStatement(table);
                    if (!string.IsNullOrEmpty(insertTableStmt))
                    {
                        // The init text can hold several statements separated by ';'. Each piece
                        // runs as its own command, and empty pieces, such as the one after a
                        // trailing ';', are skipped.
                        foreach (var stmt in insertTableStmt.Split(';').ToList())
                        {
                            if (!string.IsNullOrEmpty((stmt)))
                            {
                                command.CommandText = stmt;
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Checks for dbName.mdb in the same folder as the current database.
        /// </summary>
        public override bool DatabaseExists(string dbName)
        {
            return File.Exists(dbFolder + @"\" + dbName + ".mdb");
        }

        /// <summary>
        /// Lists the database names found as .mdb files directly in dbFolder, without subfolders.
        /// The system database named IDO360_SystemDB is left out.
        /// </summary>
        public override List<string> GetSystemDatabases()
        {
            List<string> dbFiles = new List<string>();

            // Directory.GetFiles throws if dbFolder does not exist, so the folder must already
            // exist here.
            List<string> lDir = Directory.GetFiles(dbFolder).ToList();
            foreach (string f in lDir)
            {
                // Only the part after the last backslash is tested, and it is lowercased first, so
                // "Cards.MDB" counts as a database.
                if (f.Split('\\').ToList().Last().ToLower().EndsWith(".mdb"))
                {
                    //cut last 4 chars of .mdb to get db name
                    var dbName = f.Split('\\').ToList().Last().Substring(0, f.Split('\\').ToList().Last().Length - 4);

                    // The exclusion is an exact, case-sensitive match on the name without
                    // extension.
                    if (!dbName.Equals("IDO360_SystemDB"))
                    {
                        dbFiles.Add(dbName);
                    }
                }
            }

            return dbFiles;
        }

        /// <summary>
        /// Reads table names from the ODBC "Tables" schema of the open connection; databaseName is
        /// not used.
        /// </summary>
        public override List<string> GetDatabaseTables(string databaseName)
        {
            List<string> tableNames = new List<string>();

            var tables = dbConnection.GetSchema("Tables");
            foreach (DataRow row in tables.Rows)
            {
                // In the ODBC tables schema, column 2 is the table name and column 3 is the table
                // type. Keeping only "TABLE" leaves out views and system tables.
                if (row[3].ToString().Equals("TABLE"))
                {
                    tableNames.Add(row[2].ToString());
                }
            }

            return tableNames;
        }

        /******** Customer database functions ********/
        public override string GetCreateTableStatementCustomerTable(string tableName, string primaryKey)
        {
            // Uses the base class SQL unchanged; CreateNewCustomerTable runs it through this
            // override.
            return base.GetCreateTableStatementCustomerTable(tableName, primaryKey);
        }

        /// <summary>
        /// The statement runs through ExecuteSQLQuery, so any driver error reaches the caller.
        /// </summary>
        public override void CreateNewCustomerTable(string tableName, string primaryKey)
        {
            var stmt = GetCreateTableStatementCustomerTable(tableName, primaryKey);
            ExecuteSQLQuery(stmt);
        }

        public override string GetInitInsertStatement(DB_Tables table)
        {
            // Uses the base class SQL unchanged; CreateSystemDBTables runs it through this
            // override.
            return base.GetInitInsertStatement(table);
        }

        public override int InsertIntoTable(string insertStatement)
        {
            command = dbConnection.CreateCommand();
            command.CommandText = insertStatement;
            command.ExecuteNonQuery();

            command = dbConnection.CreateCommand();
            command.CommandText = "SELECT @@IDENTITY";
            // The cast requires the identity to come back as an Int32; a value of another boxed
            // type throws InvalidCastException.
            return (int)command.ExecuteScalar();
        }

        /// <summary>
        /// Returns only the first row, as a list of column values with database nulls as null. No
        /// rows or a query error give an empty list, so callers that index the result need at least
        /// one matching row.
        /// </summary>
        public override List<object> SingleSelect(string selectStatement)
        {
            List<object> queryResult = new List<object>();

            try
            {
                command = dbConnection.CreateCommand();
                command.CommandText = selectStatement;
                // The using block disposes the reader even when reading throws, unlike Select,
                // which closes it only on success.
                using (reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        if (reader.FieldCount > 0)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // The placeholder object is always replaced by null or the column
                                // value below.
                                object resItem = new object();
                                if (reader.IsDBNull(i))
                                {
                                    resItem = null;
                                }
                                else
                                {
                                    resItem = reader.GetValue(i);
                                }
                                queryResult.Add(resItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return queryResult;
        }

        /******** STANDARD CUSTOMER TABLE FUNCTIONS END */

        public override List<CustomerField> GetCustomerColums(string customerTable)
        {
            // Builds the column list for one customer table from the ODBC "Columns" schema. Every
            // column of every table is scanned, and only those whose table name matches exactly
            // are kept.
            List<CustomerField> customerCols = new List<CustomerField>();

            var tableFields = dbConnection.GetSchema("Columns");
            foreach (DataRow row in tableFields.Rows)
            {
                // In the ODBC columns schema, column 2 is the table name, 3 the column name, 5 the
                // driver's type name and 6 the column size.
                if ((row.ItemArray[2] as string).Equals(customerTable))
                {
                    CustomerField col = new CustomerField();
                    col.name = row.ItemArray[3] as string;
                    int maxLen = (int)row.ItemArray[6];

                    // Several driver types collapse into one DB_DataType: COUNTER (autonumber) and
                    // INTEGER both become INT, and LONGCHAR becomes VARCHAR with maxLen "-1" to
                    // mark unbounded text. A type name not listed here leaves col.type at its
                    // default, and maxLen is filled only for VARCHAR. For example, a VARCHAR
                    // column of size 100 gets maxLen "100".
                    switch (row.ItemArray[5] as string)
                    {
                        case "COUNTER":
                            col.type = DB_DataType.INT;
                            break;
                        case "VARCHAR":
                            col.maxLen = maxLen.ToString();
                            col.type = DB_DataType.VARCHAR;
                            break;
                        case "LONGCHAR":
                            col.maxLen = "-1";
                            col.type = DB_DataType.VARCHAR;
                            break;
                        case "INTEGER":
                            col.type = DB_DataType.INT;
                            break;
                        case "LONGBINARY":
                            col.type = DB_DataType.BLOB;
                            break;
                        case "DATETIME":
                            col.type = DB_DataType.DATETIME;
                            break;
                        case "BIT":
                            col.type = DB_DataType.BIT;
                            break;
                    }

                    customerCols.Add(col);
                }
            }

            return customerCols;
        }

        /// <summary>
        /// Translates the two NVARCHAR type names into the types used by this backend:
        /// "NVARCHAR(250)" becomes "VARCHAR(250)" and "NVARCHAR(MAX)" becomes "MEMO". Any other
        /// type string is passed through unchanged. The resulting ALTER COLUMN runs through
        /// ExecuteSQLQuery, so errors reach the caller.
        /// </summary>
        public override void ChangeCustomerColumnType(string columnName, string table, string newType)
        {
            string type = newType;
            if (type.Equals("NVARCHAR(250)")) type = "VARCHAR(250)";
            else if (type.Equals("NVARCHAR(MAX)")) type = "MEMO";
            string stmt = "ALTER TABLE [" + table + "] " +
                "ALTER COLUMN [" + columnName + "] " +
                type + ";";
            ExecuteSQLQuery(stmt);
        }

        /****** CardType Functions ************/

        public override List<IDO360_CardType> GetCardTypes(bool withoutXMLs)
        {
            // Loads every card type in two phases. First each row's settings JSON is deserialized
            // and the id, name and category columns are written over it. Then one query per card
            // type attaches its latest version.
            List<IDO360_CardType> cardTypes = new List<IDO360_CardType>();
            string cardtypeSql = string.Format("SELECT {0},{1},{2}, {3}",
                                    ECardtypeSettings.cardTypeId,
                                    ECardtypeSettings.name,
                                    ECardtypeSettings.catId,
                                    ECardtypeSettings.settingsJSON) +
                                 string.Format(" FROM {0};",
                                    DB_Tables.IDO360_CardType);
            foreach (var row in Select(cardtypeSql))
            {
                // row[3] holds the whole object as serialized by InsertNewCardType or
                // UpdateCardType. The three separate columns are assigned afterwards, so their
                // stored values take precedence over whatever the JSON contains.
                IDO360_CardType ct = JsonConvert.DeserializeObject(row[3] as string, typeof(IDO360_CardType)) as IDO360_CardType;
                ct.cardTypeId = Convert.ToInt32(row[0]);
                ct.name = row[1] as string;
                ct.catId = Convert.ToInt32(row[2]);
                cardTypes.Add(ct);
            }

            for (int i = 0; i < cardTypes.Count; i++)
            {
                // Sorting by versionNumber descending makes the first row the newest version,
                // which is the only row SingleSelect returns. For example, versions 1, 2 and 3
                // give version 3 with its layouts.
                var versionSql = string.Format("SELECT {0},{1},{2} ",
                                    DB_ColumnNames.versionNumber,
                                    DB_ColumnNames.layoutFront,
                                    DB_ColumnNames.layoutBack) +
                                 string.Format("FROM {0} WHERE {1}={2} ",
                                    DB_Tables.IDO360_CardTypeVersion,
                                    DB_ColumnNames.cardTypeId,
                                    cardTypes[i].cardTypeId) +
                                 string.Format("ORDER BY {0} DESC;",
                                    DB_ColumnNames.versionNumber);
                // When layouts are not wanted, only versionNumber is selected, so the possibly
                // large layout columns are not read.
                if (withoutXMLs)
                {
                    versionSql = string.Format("SELECT {0} ",
                                    DB_ColumnNames.versionNumber) +
                                 string.Format("FROM {0} WHERE {1}={2} ",
                                    DB_Tables.IDO360_CardTypeVersion,
                                    DB_ColumnNames.cardTypeId,
                                    cardTypes[i].cardTypeId) +
                                 string.Format("ORDER BY {0} DESC;",
                                    DB_ColumnNames.versionNumber);
                }
                List<object> lVersion = SingleSelect(versionSql);

                IDO360_CardType c = cardTypes[i];
                // lVersion[0] is read without a count check, so each card type needs at least one
                // version row.
                c.versionNumber = Convert.ToInt32(lVersion[0]);
                if (withoutXMLs)
                {
                    c.layoutFront = "";
                    c.layoutBack = "";
                }
                else
                {
                    c.layoutFront = lVersion[1] as string;
                    c.layoutBack = lVersion[2] as string;
                    // Null and empty layouts are both normalized to "", so callers never see null
                    // layout strings.
                    if (string.IsNullOrEmpty(c.layoutFront))
                    {
                        c.layoutFront = "";
                    }
                    if (string.IsNullOrEmpty(c.layoutBack))
                    {
                        c.layoutBack = "";
                    }
                }

                cardTypes[i] = c;
            }

            return cardTypes;
        }

        /// <summary>
        /// Looks up the card type by exact name. The name goes into a quoted literal after EscStr,
        /// so "O'Neil" is sent as 'O''Neil'.
        /// </summary>
        public override bool CardTypeExists(string cardType)
        {
            bool exists = false;
            var selectStatement = string.Format("SELECT {0} FROM {1} WHERE {2}='{3}';",
                DB_ColumnNames.name,
                DB_Tables.IDO360_CardType,
                DB_ColumnNames.name,
                EscStr(cardType));
            if (Select(selectStatement).Count > 0) exists = true;

            return exists;
        }

        /// <summary>
        /// Stores a new card type: the name and category go into their own columns, and the whole
        /// object goes in as JSON. The autonumber assigned by the database is written back through
        /// the ref parameter.
        /// </summary>
        public override void InsertNewCardType(ref IDO360_CardType cardType)
        {
            var settingsJSON = JsonConvert.SerializeObject(cardType);
            var stmt = string.Format("INSERT INTO {0} ",
                DB_Tables.IDO360_CardType) +
                   string.Format("({0}, {1},{2}) ",
                    ECardtypeSettings.name,
                    ECardtypeSettings.catId,
                    ECardtypeSettings.settingsJSON) +
                   "VALUES " +
                   string.Format("('{0}', {1}, '{2}');",
                   EscStr(cardType.name),
                   cardType.catId,
                   EscStr(settingsJSON));

            // InsertIntoTable reads @@IDENTITY on the same ODBC connection, so the returned id
            // belongs to this insert.
            var id = InsertIntoTable(stmt);
            cardType.cardTypeId = id;
        }

        /// <summary>
        /// Rewrites the name, category and settings JSON of the row whose id matches
        /// cardType.cardTypeId. A null name is stored as an empty string, and version rows are not
        /// touched.
        /// </summary>
        public override void UpdateCardType(IDO360_CardType cardType)
        {
            var settingsJSON = JsonConvert.SerializeObject(cardType);

            var stmt = string.Format("UPDATE {0} ",
                DB_Tables.IDO360_CardType) +
                    "SET " +
                    string.Format("{0}='{1}',",
                        ECardtypeSettings.name,
                        EscStr(cardType.name ?? "")) +
                    string.Format("{0}={1},",
                        ECardtypeSettings.catId,
                        cardType.catId) +
                    string.Format("{0}='{1}' ",
                        ECardtypeSettings.settingsJSON,
                        EscStr(settingsJSON)) +
                    string.Format("WHERE {0}={1};",
                        DB_ColumnNames.cardTypeId,
                        cardType.cardTypeId);
            ExecuteSQLQuery(stmt);

        }
        /// <summary>
        /// Adds a new version row for the card type; existing version rows are kept. The id and
        /// version number are written as literals, and the two layouts are bound as long-text
        /// parameters.
        /// </summary>
        public override void UpdateCardTypeVersion(IDO360_CardType cardType)
        {
            var stmt = string.Format("INSERT INTO {0} ",
                DB_Tables.IDO360_CardTypeVersion) +
                    string.Format("({0},{1}, {2}, {3}) ",
                    DB_ColumnNames.cardTypeId,
                    DB_ColumnNames.versionNumber,
                    DB_ColumnNames.layoutFront,
                    DB_ColumnNames.layoutBack
                    ) +
                    "VALUES " +
                    string.Format("({0},{1},",
                       cardType.cardTypeId,
                       cardType.versionNumber) +
                    "@p1,@p2);";

            // Workaround für die Übergabe des Kartenlayouts da Access die Datentypen hasst und es alles zurückschmeißt wegen falschem Datentyp..

            // Connection auf OLEDB umstellen.. Besser ware hier auf Schema zu testen und entsprechend zu reagieren aber diese Funktion scheinen nicht implementiert zu sein.
            this.Disconnect();

            // A separate Jet OLE DB connection to the same file that dbConnection uses. It exists
            // only for this insert and is closed in the finally block.
            OleDbConnection connect = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                + dbFolder + @"\" + dbFileName + ".mdb;Jet OLEDB:Engine Type=5");

            OleDbCommand oCmd = new OleDbCommand(stmt, connect);

            // OleDbCommand binds parameters by position, not by name, so par1 must be added before
            // par2 to match the order of @p1 and @p2 in the statement.
            OleDbParameter par1 = new OleDbParameter("@p1", OleDbType.LongVarChar);
            // Null and empty layouts are both stored as "".
            par1.Value = !String.IsNullOrEmpty(cardType.layoutFront) ? cardType.layoutFront ?? "" : "";
            OleDbParameter par2 = new OleDbParameter("@p2", OleDbType.LongVarChar);
            par2.Value = !String.IsNullOrEmpty(cardType.layoutBack) ? cardType.layoutBack ?? "" : "";

            oCmd.Parameters.Add(par1);
            oCmd.Parameters.Add(par2);
            try
            {
                connect.Open();
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                // The finally block closes the OLE DB connection and reopens ODBC even if the
                // insert throws, so dbConnection is open again afterwards. If Connect itself
                // fails, its IDO_ERROR is the exception the caller sees.
                connect.Close();
                this.Connect();
            }
        }

        /********** END OF CARD TYPE FUNCTIONS**********/
        /********** START OF CUSTOMER FUNCTIONS **********/
        public override void InsertNewCustomerEntry(ref CCustomerData entry)
        {
            // Builds an INSERT from the entry's field values and writes the new primary key back
            // into entry.primaryKeyValue. The key column, BLOB columns, blocked columns and fields
            // whose value is null are left out, so the database fills the key and the defaults of
            // omitted columns.
            string colStmtStart = "";
            string valStmtStart = "";
            List<OleDbParameter> parameters = new List<OleDbParameter>();

            foreach (CustomerDBData val in entry.customerDataList)
            {
                if (val.column.name.Equals(entry.primaryKeyColumn)) continue;
                if (val.column.type == DB_DataType.BLOB) continue;
                if (val.column.configuration.isBlocked) continue;

                if (val.value != null)
                {
                    colStmtStart += "[" + val.column.name + "],";

                    switch (val.column.type)
                    {
                        case DB_DataType.BIT:
                            bool b = false;
                            String bVal = val.value.ToString();
                            // Only "True", "true", "TRUE" and "1" count as true, and anything else
                            // is stored as '0'. For example, a bool true has ToString "True" and
                            // gives '1'.
                            if (bVal == "True" || bVal == "true" || bVal == "TRUE" || bVal == "1") b = true;
                            valStmtStart += "'" + (b ? "1" : "0") + "',";
                            break;
                        case DB_DataType.INT:
                        case DB_DataType.TINYINT:
                        case DB_DataType.BIGINT:
                            // Integers are converted with Convert.ToInt64 and formatted with the
                            // invariant culture, so "42" becomes the literal 42 whatever the
                            // current culture.
                            valStmtStart += string.Format(CultureInfo.InvariantCulture, "{0},", Convert.ToInt64(val.value));
                            break;
                        case DB_DataType.VARCHAR:
                        case DB_DataType.VARCHAR_MAX:
                            var v = val.value as string;
                            valStmtStart += "'" + EscStr(v) + "',";
                            break;
                        case DB_DataType.DATETIME:
                            // Each date gets its own parameter, named by how many exist so far:
                            // two date columns give @p0 and then @p1. Because binding is
                            // positional, the list order must match their order in the statement.
                            string dateParamName = "@p" + parameters.Count;
                            OleDbParameter dateParam = new OleDbParameter(dateParamName, OleDbType.Date);
                            dateParam.Value = Convert.ToDateTime(val.value);
                            parameters.Add(dateParam);
                            valStmtStart += dateParamName + ",";
                            break;
                    }
                }
            }

            //remove last comma
            if (!string.IsNullOrEmpty(colStmtStart))
            {
                // Each column and value piece ends with a comma, so one trailing character is
                // removed from each list.
                colStmtStart = colStmtStart.Remove(colStmtStart.Length - 1, 1);
            }

            if (!string.IsNullOrEmpty(valStmtStart))
            {
                valStmtStart = valStmtStart.Remove(valStmtStart.Length - 1, 1);
            }

            var insertStmt = "INSERT INTO [" + entry.customerTable + "] " +
                "(" + colStmtStart + ") " +
                "VALUES (" + valStmtStart + ");";

            // This check runs after insertStmt is built, so a statement with empty column and
            // value lists is replaced.
            if (string.IsNullOrEmpty(colStmtStart))
            {
                //all Fields are BLOB Fields - not supported yet
                insertStmt = "INSERT INTO [" + entry.customerTable + "] DEFAULT VALUES;";
            }

            this.Disconnect();
            OleDbConnection connect = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                + dbFolder + @"\" + dbFileName + ".mdb;Jet OLEDB:Engine Type=5");

            OleDbCommand oCmd = new OleDbCommand(insertStmt, connect);
            oCmd.Parameters.AddRange(parameters.ToArray());
            try
            {
                connect.Open();
                oCmd.ExecuteNonQuery();

                // The identity query uses the same OLE DB connection as the insert and runs before
                // that connection closes, so it returns this row's key.
                oCmd = connect.CreateCommand();
                oCmd.CommandText = "SELECT @@IDENTITY";
                int id = (int)oCmd.ExecuteScalar();
                entry.primaryKeyValue = id;
            }
            finally
            {
                // As in the other OLE DB writes, ODBC is reopened whether or not the insert
                // succeeded.
                connect.Close();
                this.Connect();
            }
        }

        /// <summary>
        /// Builds SET pairs for every non-key, non-BLOB, non-blocked field. Unlike the insert, a
        /// null value is written as NULL, so clearing a field in the entry clears it in the table.
        /// </summary>
        public override void UpdateCustomerEntry(CCustomerData entry)
        {
            string updateValStmt = "";
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            foreach (CustomerDBData pair in entry.customerDataList)
            {
                if (pair.column.name.Equals(entry.primaryKeyColumn)) continue;
                if (pair.column.type == DB_DataType.BLOB) continue;
                if (pair.column.configuration.isBlocked) continue;

                updateValStmt += "[" + pair.column.name + "]=";

                if (pair.value != null)
                {
                    switch (pair.column.type)
                    {
                        case DB_DataType.INT:
                        case DB_DataType.TINYINT:
                        case DB_DataType.BIGINT:
                            // Same invariant integer formatting as in InsertNewCustomerEntry; for
                            // example, 7 becomes "[Col]=7,".
                            updateValStmt += string.Format(CultureInfo.InvariantCulture, "{0},", Convert.ToInt64(pair.value));
                            break;
                        case DB_DataType.VARCHAR:
                        case DB_DataType.VARCHAR_MAX:
                            var v = pair.value as string;
                            updateValStmt += "'" + EscStr(v) + "',";
                            break;
                        case DB_DataType.DATETIME:
                            // The value is cast directly to DateTime, so a DATETIME field here
                            // must hold a boxed DateTime rather than a string.
                            var d = (DateTime)pair.value;
                            string dateParamName = "@p" + parameters.Count;
                            OleDbParameter dateParam = new OleDbParameter(dateParamName, OleDbType.Date);
                            dateParam.Value = d;
                            parameters.Add(dateParam);
                            updateValStmt += dateParamName + ",";
                            break;
                        case DB_DataType.BIT:
                            bool b = false;
                            String bVal = pair.value.ToString();
                            // Here only "True", "true" and "1" count as true, and every other
                            // string becomes '0'.
                            if (bVal == "True" || bVal == "true" || bVal == "1") b = true;
                            updateValStmt += "'" + (b ? "1" : "0") + "',";
                            break;
                    }
                }
                else
                {
                    updateValStmt += "NULL,";
                }
            }
            //remove last comma
            if (!string.IsNullOrEmpty(updateValStmt))
            {
                updateValStmt = updateValStmt.Remove(updateValStmt.Length - 1, 1);
            }

            // The key value is written without quotes, so the row is matched by a numeric primary
            // key.
            string updateStmt = "UPDATE [" + entry.customerTable + "] " +
                "SET " + updateValStmt + " " +
                string.Format("WHERE [{0}]={1};", entry.primaryKeyColumn, entry.primaryKeyValue);

            this.Disconnect();
            OleDbConnection connect = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                + dbFolder + @"\" + dbFileName + ".mdb;Jet OLEDB:Engine Type=5");

            OleDbCommand oCmd = new OleDbCommand(updateStmt, connect);
            // Date parameters are added in the order their @pN names appear in the SET list, which
            // positional binding requires.
            oCmd.Parameters.AddRange(parameters.ToArray());
            try
            {
                connect.Open();
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                connect.Close();
                this.Connect();
            }
        }

        /// <summary>
        /// Loads many entries with a single IN query instead of one query per entry. The first
        /// entry's table, key column and column list are used for all entries, so every entry must
        /// belong to the same table and share that column layout.
        /// </summary>
        public override void GetCustomerEntries(ref List<CCustomerData> customerData)
        {
            if (customerData.Count == 0) return; //no data to get

            string idStmt = "";
            foreach (CCustomerData customerEntry in customerData)
            {
                // Collects the keys as a comma list; for example, keys 3 and 7 give "IN (3,7)".
                idStmt += string.Format("{0},", customerEntry.primaryKeyValue);
            }
            //remove last comma
            if (!string.IsNullOrEmpty(idStmt))
            {
                idStmt = idStmt.Remove(idStmt.Length - 1, 1);
            }

            string colStmt = "";
            foreach (CustomerDBData colEntry in customerData[0].customerDataList)
            {
                colStmt += "[" + colEntry.column.name + "],";
            }

            //remove last comma
            if (!string.IsNullOrEmpty(colStmt))
            {
                colStmt = colStmt.Remove(colStmt.Length - 1, 1);
            }

            // The key column is selected after the data columns, so it is the last value of each
            // returned row.
            var selectStmt = "SELECT " + (string.IsNullOrEmpty(colStmt) ? "" : colStmt + ",") + "[" + customerData[0].primaryKeyColumn + "]" +
                " FROM [" + customerData[0].customerTable + "] WHERE " +
                "[" + customerData[0].primaryKeyColumn + "] IN (" + idStmt + ");";

            try
            {
                var customerEntries = Select(selectStmt);

                // SetCustomerValuesByKey receives the raw rows and the entry list. Any exception
                // from the select or from that call is logged instead of thrown.
                SetCustomerValuesByKey(customerEntries, customerData);
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("DB Get Entry", ex.Message);
            }
        }

        /// <summary>
        /// Fills one entry's values by primary key. Columns are selected in customerDataList order,
        /// so data[0][i] belongs to customerDataList[i].
        /// </summary>
        public override void GetCustomerEntry(ref CCustomerData customerData)
        {
            string colNames = "";
            foreach (CustomerDBData col in customerData.customerDataList)
            {
                colNames += "[" + col.column.name + "],";
            }
            // Removing the trailing comma assumes at least one column; an empty customerDataList
            // makes Remove throw ArgumentOutOfRangeException.
            colNames = colNames.Remove(colNames.Length - 1, 1);

            var stmt = string.Format("SELECT {0} from [{1}] " +
                "WHERE [{2}]={3};",
                colNames, customerData.customerTable, customerData.primaryKeyColumn, customerData.primaryKeyValue);

            var data = Select(stmt);
            // Values are copied only when exactly one row matches. With no match, the entry's
            // existing values stay as they were.
            if (data.Count == 1)
            {
                for (int i = 0; i < customerData.customerDataList.Count; i++)
                {
                    customerData.customerDataList[i].value = data[0][i];
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example,
        /// "it's" becomes "it''s". A null argument throws NullReferenceException, so several
        /// callers pass value ?? "" first.
        /// </summary>
        private string EscStr(string value)
        {
            return value.Replace("'", "''");
        }
        /******* PROTOCOL *******/
        public override void InsertProtocolEntry(ref ProtocolEntry entry, string insertVals = "")
        {
            // Writes one protocol row that records the current database version, the time, the
            // user and result, optional card type and mapping references, and insertVals as the
            // data JSON.
            var ver = GetDBVersion();
            string additional = "";
            // The description column gets additionalDesc for User_Settings, an empty string for
            // None, and otherwise the enum member's name.
            switch (entry.desc)
            {
                case ProtocolDesc.User_Settings:
                    additional = entry.additionalDesc;
                    break;
                case ProtocolDesc.None:
                    additional = "";
                    break;
                default:
                    additional = entry.desc.ToString();
                    break;
            }

            // The date is inserted as DateTime.Now formatted with the current culture inside
            // quotes, so the driver must be able to parse that culture's date format.
            var insertStmt = string.Format("INSERT INTO {0} ",
                DB_Tables.IDO360_Protocol) +
                    string.Format("({0},",
                        Col_Protocol.userAction) +
                    string.Format("{0},",
                       Col_Protocol.userId) +
                    string.Format("{0},",
                       Col_Protocol.protocolDate) +
                    string.Format("{0},",
                       Col_Protocol.result) +
                    string.Format("{0},",
                       Col_Protocol.description) +
                    string.Format("{0},",
                       Col_Protocol.customerId) +
                    string.Format("{0},",
                       Col_Protocol.swVer) +
                    string.Format("{0},",
                       Col_Protocol.dbVer) +
                    string.Format("{0},",
                       Col_ProtocolCardtype.cardtypeId) +
                    string.Format("{0},",
                       Col_ProtocolCardtype.cardtypeVer) +
                    string.Format("{0},",
                       Col_ProtocolCardtype.cardtypeName) +
                    string.Format("{0},",
                       Col_Protocol.mappingID) +
                    string.Format("{0}) ",
                       Col_Protocol.dataJSON) +
                    "VALUES " +
                    string.Format("({0},",
                        (int)entry.userAction) +
                    string.Format("{0},",
                        entry.userId) +
                    string.Format("'{0}',",
                        DateTime.Now) +
                    string.Format("{0},",
                        entry.result) +
                    "'" + EscStr(additional ?? "") + "'," +
                    string.Format("{0},",
                        entry.customerId) +
                    "'" + EscStr(entry.swVersion ?? "") + "'," +
                    string.Format("{0},", ver) +
                    ((entry.cardtype == 0) ? "NULL" : entry.cardtype.ToString()) + "," +
                    ((entry.cardtype == 0) ? "NULL" : entry.cardtypeVer.ToString()) + "," +
                    ((entry.cardtype == 0) ? "NULL" : "'" + EscStr(entry.cardtypeName.ToString()) + "'") + "," +
                    ((entry.mappingID == 0) ? "NULL" : entry.mappingID.ToString()) + "," +
                        "@p1);";

            // The data JSON can be long, so the insert runs on a temporary OLE DB connection with
            // a long-text parameter; ODBC is reopened in the finally block.
            this.Disconnect();
            OleDbConnection connect = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                + dbFolder + @"\" + dbFileName + ".mdb;Jet OLEDB:Engine Type=5");

            OleDbCommand oCmd = new OleDbCommand(insertStmt, connect);
            OleDbParameter par1 = new OleDbParameter("@p1", OleDbType.LongVarChar);
            // Null and empty insertVals are both stored as "".
            par1.Value = !String.IsNullOrEmpty(insertVals) ? insertVals ?? "" : "";
            oCmd.Parameters.Add(par1);
            try
            {
                connect.Open();
                oCmd.ExecuteNonQuery();
            }
            finally
            {
                connect.Close();
                this.Connect();
            }
        }

        /// <summary>
        /// Loads one card type by id. By default it attaches the newest version; with withVer it
        /// attaches the version numbered ver.
        /// </summary>
        public override IDO360_CardType GetCardtype(int id, bool withVer = false, int ver = 0)
        {
            var cardType = new IDO360_CardType();

            var selectStatement = string.Format("SELECT {0},{1},{2},{3} ",
                ECardtypeSettings.cardTypeId,
                ECardtypeSettings.name,
                ECardtypeSettings.catId,
                ECardtypeSettings.settingsJSON) +
                string.Format("FROM {0} ",
                DB_Tables.IDO360_CardType) +
                string.Format("WHERE {0}={1};",
                DB_ColumnNames.cardTypeId,
                id);
            try
            {
                // No matching row gives an empty list, and cardtypeRow[3] then throws into the
                // catch below, so the method returns the freshly constructed, empty card type.
                List<object> cardtypeRow = SingleSelect(selectStatement);

                // cardType is replaced by the deserialized object, and the separate columns are
                // then written over it, as in GetCardTypes.
                cardType = JsonConvert.DeserializeObject(cardtypeRow[3] as string, typeof(IDO360_CardType)) as IDO360_CardType;
                cardType.cardTypeId = Convert.ToInt32(cardtypeRow[0]);
                cardType.name = cardtypeRow[1] as string;
                cardType.catId = Convert.ToInt32(cardtypeRow[2]);

                var versionSql = string.Format("SELECT {0},{1},{2} ",
                                    DB_ColumnNames.versionNumber,
                                    DB_ColumnNames.layoutFront,
                                    DB_ColumnNames.layoutBack) +
                                 string.Format("FROM {0} WHERE {1}={2} ",
                                    DB_Tables.IDO360_CardTypeVersion,
                                    DB_ColumnNames.cardTypeId,
                                    cardType.cardTypeId) +
                                 string.Format("ORDER BY {0} DESC;",
                                    DB_ColumnNames.versionNumber);
                // With withVer the ORDER BY is replaced by an exact version filter, so
                // SingleSelect returns that version's row or nothing.
                if (withVer)
                {
                    versionSql = string.Format("SELECT {0},{1},{2} ",
                                    DB_ColumnNames.versionNumber,
                                    DB_ColumnNames.layoutFront,
                                    DB_ColumnNames.layoutBack) +
                                 string.Format("FROM {0} WHERE {1}={2} ",
                                    DB_Tables.IDO360_CardTypeVersion,
                                    DB_ColumnNames.cardTypeId,
                                    cardType.cardTypeId) +
                                 string.Format("AND {0}={1};",
                                    DB_ColumnNames.versionNumber, ver);
                }
                List<object> versionRow = SingleSelect(versionSql);

                // If the requested version is missing, versionRow is empty and indexing it jumps
                // to the catch. The returned object then keeps its JSON and column values but not
                // the version fields.
                cardType.versionNumber = Convert.ToInt32(versionRow[0]);
                cardType.layoutFront = versionRow[1] as string;
                cardType.layoutBack = versionRow[2] as string;
                if (string.IsNullOrEmpty(cardType.layoutFront))
                {
                    cardType.layoutFront = "";
                }
                if (string.IsNullOrEmpty(cardType.layoutBack))
                {
                    cardType.layoutBack = "";
                }
            }
            catch (Exception ex)
            {

            }

            return cardType;
        }

        /******** LICENSE *********/
        public override void InsertNewLicense(IDOLicense license)
        {
            // Inserts a license row with the hardware id, registration key, serial number and
            // commission name as escaped literals. The registration date is the current time as a
            // current-culture string.
            var stmt = string.Format("INSERT INTO {0} ",
                DB_Tables.IDO360_License) +
                    string.Format("({0},",
                    LicenseTable.hardwareid) +
                    string.Format("{0},{1},",
                    LicenseTable.license,
                    LicenseTable.date_reg) +
                    string.Format("{0},",
                    LicenseTable.licenseSNR) +
                    string.Format("{0}) ",
                    LicenseTable.commissionName) +
                    "VALUES ('" + EscStr(license.physicalAddr) + "'," +
                    "'" + EscStr(license.regKey) + "'," +
                    "'" + DateTime.Now.ToString() + "'," +
                    "'" + EscStr(license.serialNumber) + "'," +
                    "'" + EscStr(license.commissionName) + "');";

            ExecuteSQLQuery(stmt);
        }

        public override void UpdateLicense(IDOLicense license)
        {
            // Rewrites every license field of the row whose licenseId equals license.id and sets
            // date_update to the current time; date_reg is left unchanged.
            var stmt = string.Format("UPDATE {0} ",
                DB_Tables.IDO360_License) +
                    "SET " +
                    string.Format("{0}='{1}',",
                    LicenseTable.hardwareid,
                    EscStr(license.physicalAddr)) +
                    string.Format("{0}='{1}',",
                    LicenseTable.license,
                    EscStr(license.regKey)) +
                    string.Format("{0}='{1}',",
                    LicenseTable.date_update,
                    DateTime.Now.ToString()) +
                    string.Format("{0}='{1}',",
                    LicenseTable.licenseSNR,
                    EscStr(license.serialNumber)) +
                    string.Format("{0}='{1}' ",
                    LicenseTable.commissionName,
                    EscStr(license.commissionName)) +
                    "WHERE " +
                    string.Format("{0}={1};",
                    LicenseTable.licenseId,
                    license.id);

            ExecuteSQLQuery(stmt);
        }

        /****** CLIENT LOCK *******/

        public override void InsertLockTime(ClientLock clientLock)
        {
            // Refreshes an existing lock row, found by clientLockID, with the client address and
            // the current time. A null address is stored as an empty string.
            var stmt = string.Format("UPDATE {0} ",
                DB_Tables.IDO_ClientLock) +
                    "SET " +
                    string.Format("{0}='{1}',",
                    ClientLockTable.clientMAC,
                    EscStr(clientLock.physAddr ?? "")) +
                    string.Format("{0}='{1}' ",
                    ClientLockTable.lockedDatetime,
                    DateTime.Now.ToString()) +
                    string.Format("WHERE {0}={1};",
                    ClientLockTable.clientLockID,
                    clientLock.clientLockID);

            ExecuteSQLQuery(stmt);
        }

        public override void CreateClientLock(ref ClientLock clientLock)
        {
            // Inserts a lock row with the client address and the current time. The N prefix marks
            // the address as a Unicode literal.
            var createStmt = string.Format("INSERT INTO {0} ",
                DB_Tables.IDO_ClientLock) +
                $"({ClientLockTable.clientMAC},{ClientLockTable.lockedDatetime}) " +
                $"VALUES (N'{EscStr(clientLock.physAddr)}','{DateTime.Now.ToString()}');";

            // The autonumber from InsertIntoTable becomes the lock's id, which InsertLockTime uses
            // later to find the row.
            clientLock.clientLockID = InsertIntoTable(createStmt);
        }

        public override void InsertCustomerReferenceData(CCustomerData entry)
        {

            // Looks for an existing reference row by the mapping id and the customer's primary
            // key. If none exists a row is inserted; otherwise that row is updated by its
            // referenceID.
            var getStmt = string.Format("SELECT {0} ",
                    CustomerTableReference.referenceID) +
                    string.Format("FROM {0} ",
                    DB_Tables.IDO360_CustomerTableReference) +
                    string.Format("WHERE {0}={1} AND {2}={3};",
                    CustomerTableReference.mappingID,
                    entry.mappingID,
                    CustomerTableReference.customerID,
                    entry.primaryKeyValue);

            List<object> results = SingleSelect(getStmt);

            string stmt;
            if (results.Count == 0)
            {
                stmt = string.Format("INSERT INTO {0} ({1},{2},",
                    DB_Tables.IDO360_CustomerTableReference,
                    CustomerTableReference.mappingID,
                    CustomerTableReference.customerID
                    );
                // Column names come from systemDataList in list order, and the value loop below
                // walks the same list, so each value lines up with its column.
                foreach (SystemDBData system in entry.systemDataList)
                {
                    stmt += system.column.systemFieldName + ",";
                }
                // Removes the trailing comma left after the last column name.
                stmt = stmt.Substring(0, stmt.Length - 1);
                stmt += string.Format(") VALUES ({0},{1},",
                   entry.mappingID,
                   entry.primaryKeyValue
                   );
                foreach (SystemDBData system in entry.systemDataList)
                {
                    // Numeric ids are written unquoted, text is escaped and quoted, dates are
                    // quoted current-culture strings, and null becomes NULL. sys_cardType takes
                    // entry.cardtype instead of the field's value, with 0 meaning NULL.
                    switch (system.column.systemField)
                    {
                        case ESystemField.sys_cardId:
                            stmt += ((system.value == null) ? "NULL," : system.value.ToString() + ",");
                            break;
                        case ESystemField.sys_cardType:
                            stmt += ((entry.cardtype == 0) ? "NULL," : entry.cardtype.ToString() + ",");
                            break;
                        case ESystemField.sys_picture:
                            // Pictures and signatures become named placeholders such as
                            // "@sys_picture". The bytes are bound as parameters further down, in
                            // the same list order.
                            stmt += (system.value == null) ? "NULL," : "@" + system.column.systemField.ToString() + ",";
                            break;
                        case ESystemField.sys_signature:
                            stmt += (system.value == null) ? "NULL," : "@" + system.column.systemField.ToString() + ",";
                            break;
                        case ESystemField.sys_createdByUser:
                            stmt += ((system.value == null) ? "NULL," : system.value.ToString() + ",");
                            break;
                        case ESystemField.sys_createdDate:
                            stmt += ((system.value == null) ? "NULL," : "'" + ((DateTime)system.value).ToString() + "',");
                            break;
                        case ESystemField.sys_uid1:
                            stmt += ((system.value == null) ? "NULL," : "'" + EscStr(system.value.ToString()) + "',");
                            break;
                        case ESystemField.sys_uid2:
                            stmt += ((system.value == null) ? "NULL," : "'" + EscStr(system.value.ToString()) + "',");
                            break;
                        case ESystemField.sys_printedByUser:
                            stmt += ((system.value == null) ? "NULL," : system.value.ToString() + ",");
                            break;
                        case ESystemField.sys_printedDate:
                            stmt += ((system.value == null) ? "NULL," : "'" + ((DateTime)system.value).ToString() + "',");
                            break;
                        case ESystemField.sys_emailAddr:
                            stmt += ((system.value == null) ? "NULL," : "'" + EscStr(system.value.ToString()) + "',");
                            break;
                    }
                }
                // Removes the comma after the last value before the closing parenthesis.
                stmt = stmt.Substring(0, stmt.Length - 1);
                stmt += ");";
            }
            else
            {
                // The cast requires referenceID to come back as an Int32.
                int refId = (int)results[0];
                stmt = string.Format("UPDATE {0} SET ",
                    DB_Tables.IDO360_CustomerTableReference);
                foreach (SystemDBData system in entry.systemDataList)
                {
                    // The same value rules as the insert branch apply, each written as
                    // "name=value," pairs.
                    switch (system.column.systemField)
                    {
                        case ESystemField.sys_cardId:
                            stmt += system.column.systemFieldName + "=";
                            stmt += ((system.value == null) ? "NULL," : system.value.ToString() + ",");
                            break;
                        case ESystemField.sys_cardType:
                            stmt += system.column.systemFieldName + "=";
                            stmt += ((entry.cardtype == 0) ? "NULL," : entry.cardtype.ToString() + ",");
                            break;
                        case ESystemField.sys_picture:
                            stmt += system.column.systemFieldName + "=";
                            stmt += (system.value == null) ? "NULL," : "@" + system.column.systemField.ToString() + ",";
                            break;
                        case ESystemField.sys_signature:
                            stmt += system.column.systemFieldName + "=";
                            stmt += (system.value == null) ? "NULL," : "@" + system.column.systemField.ToString() + ",";
                            break;
                        case ESystemField.sys_createdByUser:
                            stmt += system.column.systemFieldName + "=";
                            stmt += ((system.value == null) ? "NULL," : system.value.ToString() + ",");
                            break;
                        case ESystemField.sys_createdDate:
                            stmt += system.column.systemFieldName + "=";
                            stmt += ((system.value == null) ? "NULL," : "'" + ((DateTime)system.value).ToString() + "',");
                            break;
                        case ESystemField.sys_uid1:
                            stmt += system.column.systemFieldName + "=";
                            stmt += ((system.value == null) ? "NULL," : "'" + EscStr(system.value.ToString()) + "',");
                            break;
                        case ESystemField.sys_uid2:
                            stmt += system.column.systemFieldName + "=";
                            stmt += ((system.value == null) ? "NULL," : "'" + EscStr(system.value.ToString()) + "',");
                            break;
                        case ESystemField.sys_printedByUser:
                            stmt += system.column.systemFieldName + "=";
                            stmt += ((system.value == null) ? "NULL," : system.value.ToString() + ",");
                            break;
                        case ESystemField.sys_printedDate:
                            stmt += system.column.systemFieldName + "=";
                            stmt += ((system.value == null) ? "NULL," : "'" + ((DateTime)system.value).ToString() + "',");
                            break;
                        case ESystemField.sys_emailAddr:
                            stmt += system.column.systemFieldName + "=";
                            stmt += ((system.value == null) ? "NULL," : "'" + EscStr(system.value.ToString()) + "',");
                            break;
                    }
                }
                // Removes the comma after the last SET pair before the WHERE clause.
                stmt = stmt.Substring(0, stmt.Length - 1);
                stmt += string.Format(" WHERE {0}={1};",
                    CustomerTableReference.referenceID,
                    refId
                    );
            }

            // Binary parameters need the OLE DB connection, so ODBC is closed first and reopened
            // after the statement runs.
            this.Disconnect();
            OleDbConnection connect = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                + dbFolder + @"\" + dbFileName + ".mdb;Jet OLEDB:Engine Type=5");

            OleDbCommand oCmd = new OleDbCommand(stmt, connect);

            try
            {
                // Work around for Picture and Sigantures

                // looping over system fields..
                foreach (var c in entry.systemDataList)
                {
                    // Parameters are added in systemDataList order, the same order in which their
                    // placeholders were written. That order matters because OleDbCommand binds by
                    // position.
                    switch (c.column.systemField)
                    {
                        // System Picture
                        case ESystemField.sys_picture:

                            if (c.value != null)
                            {
                                // When the configuration stores pictures in files, a one-byte
                                // buffer is stored in the column in place of the image data.
                                if (frmMainApp.GetSysConfig().pictureConfig.picturesInFile == true)
                                {
                                    byte[] buffer = { 1 };
                                    OleDbParameter par = new OleDbParameter("@" + c.column.systemField.ToString(), OleDbType.LongVarBinary, buffer.Length);
                                    par.Value = buffer;
                                    oCmd.Parameters.Add(par);

                                }
                                else
                                {
                                    byte[] buffer = (byte[])c.value;

                                    try
                                    {
                                        using (MemoryStream stream = new MemoryStream(buffer))
                                        {
                                            Image i = Image.FromStream(stream);
                                            // Only images wider or taller than 500 pixels are
                                            // rescaled through ScaleImage with 300 and 400 and
                                            // re-encoded as PNG. For example, 800x600 is rescaled,
                                            // while 400x500 is kept as it is.
                                            if (i.Width > 500 || i.Height > 500)
                                            {
                                                //Change picture size
                                                using (Image newImage = Cardtypes.RoundedImageWrapper.ScaleImage(i, 300, 400))
                                                {
                                                    using (MemoryStream ms = new MemoryStream())
                                                    {
                                                        newImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                                                        buffer = ms.ToArray();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        //Picture conversion failed
                                    }
                                    // If decoding or scaling throws, buffer still holds the
                                    // original bytes, so the unmodified picture is stored.
                                    OleDbParameter par = new OleDbParameter("@" + c.column.systemField.ToString(), OleDbType.LongVarBinary, buffer.Length);
                                    par.Value = buffer;
                                    oCmd.Parameters.Add(par);
                                }
                            }
                            break;
                        // System Signature
                        case ESystemField.sys_signature:
                            if (c.value != null)
                            {
                                // Signature bytes are stored as given, without the size check
                                // applied to pictures.
                                byte[] buffer = (byte[])c.value;
                                OleDbParameter par = new OleDbParameter("@" + c.column.systemField.ToString(), OleDbType.LongVarBinary, buffer.Length);
                                par.Value = buffer;
                                oCmd.Parameters.Add(par);
                            }
                            break;
                    }
                }

                // WA End..
                connect.Open();
                oCmd.ExecuteNonQuery();

                // Success and failure both close the OLE DB connection and reconnect ODBC. An
                // exception from the statement is caught in the second path and does not reach the
                // caller.
                connect.Close();
                this.Connect();
            }
            catch (Exception ex)
            {
                connect.Close();
                this.Connect();
            }
        }
    }
}
