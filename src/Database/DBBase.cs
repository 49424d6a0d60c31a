/*
 * Holds a connection configuration and the system database name, and builds the system schema as
 * CREATE TABLE and seed INSERT text in the SQL Server or Access dialect, chosen by GetDbType. The
 * schema members call Select, SingleSelect, TableExists and ExecuteSQLQuery through the virtual
 * engine members, so they reach a database only in a derived class that overrides them.
 * UpdateSystemDatabase creates a missing user settings table, adds missing configuration rows with
 * their defaults and rewrites the version row. SetCustomerValuesByKey copies selected rows into
 * customer entries by comparing key text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.DataStructures;
using LicenseLib;

namespace ID_Office_360.src.Database
{
    /// <summary>
    /// Base of the database engines (DB_MS_SQL, DB_MS_ACCESS). It holds the connection settings and the
    /// schema of the system database; the engine members are virtual, and a plain DBBase answers them
    /// with empty results, so DatabaseWrapper's fall-back never throws.
    /// </summary>
    public class DBBase
    {
        #region Fields

        /// <summary>
        /// Version of the system database schema that this program writes.
        /// </summary>
        private const int DB_VERSION = 1;

        /// <summary>
        /// Assigned only by the DBConfiguration constructor. GetDbType reads dbType from it, so
        /// GetSqlType, Str and every statement builder depend on it.
        /// </summary>
        protected DBConfiguration databaseConfiguration;
        /// <summary>
        /// The configured dbName, or the brand's system database name when none is configured.
        /// </summary>
        protected string sysDbName;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets only the system database name from the brand and leaves databaseConfiguration
        /// unassigned.
        /// </summary>
        public DBBase()
        {
            sysDbName = frmMainApp.softwareBrand.systemDBName;
        }

        public DBBase(string userName, string password) : this()
        {
            databaseConfiguration.user = userName;
            databaseConfiguration.password = password;
        }

        public DBBase(DBConfiguration dbConfig)
        {
            databaseConfiguration = dbConfig;
            // Both null and an empty dbName fall back to the brand's name.
            sysDbName = string.IsNullOrEmpty(dbConfig.dbName) ? frmMainApp.softwareBrand.systemDBName : dbConfig.dbName;
        }

        #endregion

        #region Common members

        /// <summary>
        /// Fills each entry's customer values from the selected row whose last column, the primary
        /// key, holds that entry's key; the rows of an IN (...) query come in no fixed order.
        /// </summary>
        protected static void SetCustomerValuesByKey(List<List<object>> rows, List<CCustomerData> customerData)
        {
            foreach (List<object> row in rows)
            {
                // The row's values come first and its key is the last column, so keyIndex also
                // counts the value columns.
                int keyIndex = row.Count - 1;
                // Keys are compared as text, so an int 5 and a string "5" match. A null key
                // formats as "".
                string key = string.Format("{0}", row[keyIndex]);
                // Every entry is checked, so entries with the same key all receive the row. Rows
                // without a matching entry are ignored.
                foreach (CCustomerData entry in customerData)
                {
                    if (string.Format("{0}", entry.primaryKeyValue) != key)
                    {
                        continue;
                    }

                    // Copies by position, up to the smaller of the entry's field count and
                    // keyIndex. Example: row [a, b, 7] fills fields 0 and 1 of entry 7 with a and
                    // b, and any further fields keep their values.
                    for (int j = 0; j < entry.customerDataList.Count && j < keyIndex; j++)
                    {
                        entry.customerDataList[j].value = row[j];
                    }
                }
            }
        }

        public DB_TYPE GetDbType()
        {
            return databaseConfiguration.dbType;
        }

        /// <summary>
        /// The schema version of this program.
        /// </summary>
        public int GetDBVersion()
        {
            return DB_VERSION;
        }

        /// <summary>
        /// The schema version stored in the connected database, 0 where there is none.
        /// </summary>
        public int GetCurrentDBVersion()
        {
            // MAX gives a single row, whose value is NULL when the version table is empty.
            var row = SingleSelect($"SELECT MAX({DB_ColumnNames.versionNumber}) FROM {DB_Tables.IDO360_DBVersion};");
            // An empty row, which the base SingleSelect returns, or a null or DBNull value counts
            // as version 0. Convert.ToInt32 also accepts the engines' other numeric types.
            return row.Count == 0 || row[0] == null || row[0] is DBNull ? 0 : Convert.ToInt32(row[0]);
        }

        /// <summary>
        /// Brings a system database whose tables were just checked up to this version: the user settings
        /// table (left out by CreateSystemDBTables), the configuration rows and the version row.
        /// </summary>
        public void UpdateSystemDatabase()
        {
            // Creates the table with the same statement GetCreateTableStatement gives for new
            // databases.
            if (!TableExists(DB_Tables.IDO360_UserSettings.ToString()))
                ExecuteSQLQuery(GetCreateTableStatement(DB_Tables.IDO360_UserSettings));

            // Only the tag column is read, so existing configuration values are never changed
            // here.
            var tags = Select($"SELECT {ConfigTable.config_tag} FROM {DB_Tables.IDO360_Configuration};")
                .Select(r => r[0] as string).ToList();
            foreach (ConfigTag tag in Enum.GetValues(typeof(ConfigTag)))
            {
                // Tags are compared case-insensitively. Each ConfigTag member without a row gets
                // one with its default from ConfigRowInsert.
                if (!tags.Any(t => string.Equals(t, tag.ToString(), StringComparison.OrdinalIgnoreCase)))
                    ExecuteSQLQuery(ConfigRowInsert(tag));
            }

            // Only when the versions differ, all version rows are deleted and one row with
            // DB_VERSION is inserted, as two statements in one ExecuteSQLQuery call.
            if (GetCurrentDBVersion() != GetDBVersion())
                ExecuteSQLQuery($"DELETE FROM {DB_Tables.IDO360_DBVersion};" + GetInitInsertStatement(DB_Tables.IDO360_DBVersion));
        }

        #endregion

        #region Schema

        /// <summary>
        /// Per table, the columns in creation order as name, type and extra text, where the extra
        /// text follows the type. UserAction and Configuration use plain types with NOT NULL
        /// PRIMARY KEY rather than identity, so their keys are written explicitly by the seed rows.
        /// </summary>
        private static readonly Dictionary<DB_Tables, (string name, DB_DataType type, string extra)[]> tableColumns =
            new Dictionary<DB_Tables, (string, DB_DataType, string)[]>
        {
            [DB_Tables.IDO360_DBVersion] = new[] {
                ("versionId", DB_DataType.INT_PRIMARY_KEY, ""), ("versionNumber", DB_DataType.INT, "") },
            [DB_Tables.IDO360_License] = new[] {
                ("licenseId", DB_DataType.INT_PRIMARY_KEY, ""), ("hardwareid", DB_DataType.NVARCHAR, ""), ("license", DB_DataType.NVARCHAR_MAX, ""),
                ("date_reg", DB_DataType.DATETIME, ""), ("date_update", DB_DataType.DATETIME, ""), ("licenseSNR", DB_DataType.NVARCHAR, ""),
                ("commissionName", DB_DataType.NVARCHAR, "") },
            [DB_Tables.IDO360_CardCategory] = new[] {
                ("id", DB_DataType.INT_PRIMARY_KEY, ""), ("name", DB_DataType.NVARCHAR, ""), ("description", DB_DataType.NVARCHAR, "") },
            [DB_Tables.IDO360_CardType] = new[] {
                ("cardTypeId", DB_DataType.INT_PRIMARY_KEY, ""), ("name", DB_DataType.NVARCHAR, ""), ("catId", DB_DataType.INT, "NOT NULL DEFAULT 0"),
                ("settingsJSON", DB_DataType.NVARCHAR_MAX, "") },
            [DB_Tables.IDO360_CardTypeVersion] = new[] {
                ("versionId", DB_DataType.INT_PRIMARY_KEY, ""), ("cardTypeId", DB_DataType.INT, ""), ("versionNumber", DB_DataType.INT, ""),
                ("layoutFront", DB_DataType.NVARCHAR_MAX, ""), ("layoutBack", DB_DataType.NVARCHAR_MAX, "") },
            [DB_Tables.IDO360_CardtypeCodingFile] = new[] {
                ("codingFileId", DB_DataType.INT_PRIMARY_KEY, ""), ("cardTypeId", DB_DataType.INT, ""), ("codingFile", DB_DataType.NVARCHAR, "") },
            [DB_Tables.IDO360_CodingfileVardata] = new[] {
                ("id", DB_DataType.INT_PRIMARY_KEY, ""), ("cardtypeId", DB_DataType.INT, ""), ("codingFile", DB_DataType.NVARCHAR, ""),
                ("useDBColumn", DB_DataType.TINYINT, ""), ("areaName", DB_DataType.NVARCHAR, ""), ("val", DB_DataType.NVARCHAR_MAX, "") },
            [DB_Tables.IDO360_CardtypeUniC10Commission] = new[] {
                ("id", DB_DataType.INT_PRIMARY_KEY, ""), ("cardtypeId", DB_DataType.INT, ""), ("unic10commission", DB_DataType.INT, ""),
                ("unic10codingBatch", DB_DataType.NVARCHAR, ""), ("unic10CodingBatchId", DB_DataType.INT, "") },
            [DB_Tables.IDO360_CardtypeUniC10Vardata] = new[] {
                ("id", DB_DataType.INT_PRIMARY_KEY, ""), ("cardtypeId", DB_DataType.INT, ""), ("commissionId", DB_DataType.INT, ""),
                ("useDBColumn", DB_DataType.TINYINT, ""), ("areaName", DB_DataType.NVARCHAR, ""), ("val", DB_DataType.NVARCHAR_MAX, "") },
            [DB_Tables.IDO360_User] = new[] {
                ("userId", DB_DataType.INT_PRIMARY_KEY, ""), ("loginName", DB_DataType.NVARCHAR, ""), ("name", DB_DataType.NVARCHAR, ""),
                ("loginPassword", DB_DataType.NVARCHAR_MAX, ""), ("roleId", DB_DataType.INT, ""), ("active", DB_DataType.TINYINT, "DEFAULT 1"),
                ("blocked", DB_DataType.TINYINT, "DEFAULT 0"), ("uidLoginActive", DB_DataType.TINYINT, "DEFAULT 0"), ("uidLoginData", DB_DataType.NVARCHAR, "") },
            [DB_Tables.IDO360_UserGroup] = new[] {
                ("roleId", DB_DataType.INT_PRIMARY_KEY, ""), ("name", DB_DataType.NVARCHAR, ""), ("editLayout", DB_DataType.TINYINT, "DEFAULT 0"),
                ("editCardtype", DB_DataType.TINYINT, "DEFAULT 0"), ("createCardtype", DB_DataType.TINYINT, "DEFAULT 0"), ("editData", DB_DataType.TINYINT, "DEFAULT 0"),
                ("printCard", DB_DataType.TINYINT, "DEFAULT 0"), ("multiprintCard", DB_DataType.TINYINT, "DEFAULT 0"), ("changeSettings", DB_DataType.TINYINT, "DEFAULT 0"),
                ("editUsers", DB_DataType.TINYINT, "DEFAULT 0"), ("fileImport", DB_DataType.TINYINT, "DEFAULT 0"), ("fileExport", DB_DataType.TINYINT, "DEFAULT 0"),
                ("rightsJSON", DB_DataType.NVARCHAR_MAX, "") },
            [DB_Tables.IDO360_UsergroupCardtype] = new[] {
                ("id", DB_DataType.INT_PRIMARY_KEY, ""), ("roleId", DB_DataType.INT, ""), ("cardTypeId", DB_DataType.INT, "") },
            [DB_Tables.IDO360_UserAction] = new[] {
                ("userActionId", DB_DataType.INT, "NOT NULL PRIMARY KEY"), ("name_system", DB_DataType.VARCHAR, ""), ("name_en", DB_DataType.NVARCHAR, ""),
                ("name_de", DB_DataType.NVARCHAR, ""), ("name_fr", DB_DataType.NVARCHAR, ""), ("name_es", DB_DataType.NVARCHAR, "") },
            [DB_Tables.IDO360_Protocol] = new[] {
                ("protocolId", DB_DataType.BIGINT_PRIMARY_KEY, ""), ("userAction", DB_DataType.INT, ""), ("userId", DB_DataType.INT, ""),
                ("protocolDate", DB_DataType.DATETIME, ""), ("result", DB_DataType.TINYINT, ""), ("description", DB_DataType.NVARCHAR_MAX, ""),
                ("customerId", DB_DataType.INT, ""), ("swVer", DB_DataType.VARCHAR, ""), ("dbVer", DB_DataType.INT, ""), ("cardtypeId", DB_DataType.INT, ""),
                ("cardtypeVer", DB_DataType.INT, ""), ("cardtypeName", DB_DataType.NVARCHAR, ""), ("mappingID", DB_DataType.INT, ""),
                ("dataJSON", DB_DataType.NVARCHAR_MAX, "") },
            [DB_Tables.IDO360_RequiredField] = new[] {
                ("id", DB_DataType.INT_PRIMARY_KEY, ""), ("customerFieldName", DB_DataType.NVARCHAR, ""), ("fieldType", DB_DataType.INT, ""),
                ("requiredFieldName", DB_DataType.NVARCHAR, "") },
            [DB_Tables.IDO360_CustomerPreDefValue] = new[] {
                ("id", DB_DataType.INT_PRIMARY_KEY, ""), ("customerColumnName", DB_DataType.NVARCHAR, ""), ("val", DB_DataType.NVARCHAR, "") },
            [DB_Tables.IDO360_PrioDisplayField] = new[] {
                ("id", DB_DataType.INT_PRIMARY_KEY, ""), ("columnName", DB_DataType.NVARCHAR, "") },
            [DB_Tables.IDO360_UserSettings] = new[] {
                ("settingsId", DB_DataType.INT_PRIMARY_KEY, ""), ("userId", DB_DataType.INT, ""), ("savedDataColumns", DB_DataType.NVARCHAR_MAX, "") },
            [DB_Tables.IDO360_Configuration] = new[] {
                ("config_tag", DB_DataType.NVARCHAR, "NOT NULL PRIMARY KEY"), ("config_value", DB_DataType.NVARCHAR_MAX, "") },
            [DB_Tables.IDO_ClientLock] = new[] {
                ("clientLockID", DB_DataType.INT_PRIMARY_KEY, ""), ("clientMAC", DB_DataType.NVARCHAR, ""), ("lockedDatetime", DB_DataType.DATETIME, "") },
            [DB_Tables.IDO360_CustomerTableMapping] = new[] {
                ("mappingID", DB_DataType.INT_PRIMARY_KEY, ""), ("customerTableName", DB_DataType.NVARCHAR, ""), ("customerPrimaryKey", DB_DataType.NVARCHAR, ""),
                ("isReadOnly", DB_DataType.TINYINT, "DEFAULT 0"), ("extraConfigJSON", DB_DataType.NVARCHAR_MAX, "") },
            [DB_Tables.IDO360_CustomerTableReference] = new[] {
                ("referenceID", DB_DataType.INT_PRIMARY_KEY, ""), ("customerID", DB_DataType.INT, ""), ("mappingID", DB_DataType.INT, ""),
                ("cardId", DB_DataType.INT, ""), ("cardType", DB_DataType.INT, ""), ("picture", DB_DataType.BLOB, ""), ("createdByUser", DB_DataType.INT, ""),
                ("createdDate", DB_DataType.DATETIME, ""), ("uid1", DB_DataType.VARCHAR, ""), ("uid2", DB_DataType.VARCHAR, ""),
                ("printedByUser", DB_DataType.INT, ""), ("printedDate", DB_DataType.DATETIME, ""), ("emailAddr", DB_DataType.NVARCHAR, ""),
                ("signature", DB_DataType.BLOB, "") },
            [DB_Tables.IDO360_SavedFilter] = new[] {
                ("filterID", DB_DataType.INT_PRIMARY_KEY, ""), ("filterName", DB_DataType.NVARCHAR, ""), ("userID", DB_DataType.INT, ""),
                ("isActive", DB_DataType.TINYINT, "DEFAULT 0"), ("filterJSON", DB_DataType.NVARCHAR_MAX, "") },
            [DB_Tables.IDO_ColumnConfiguration] = new[] {
                ("columnConfigId", DB_DataType.INT_PRIMARY_KEY, ""), ("columnName", DB_DataType.NVARCHAR, ""), ("columnJSON", DB_DataType.NVARCHAR_MAX, ""),
                ("mappingID", DB_DataType.INT, "") },
        };

        /// <summary>
        /// The column type of a DB_DataType in the dialect of this engine.
        /// </summary>
        protected string GetSqlType(DB_DataType type)
        {
            // Only ACCESS gets the Access dialect; every other engine type gets SQL Server syntax.
            bool access = GetDbType() == DB_TYPE.ACCESS;
            switch (type)
            {
                // Both key types become COUNTER on Access and self-numbering IDENTITY(1,1) columns
                // on SQL Server.
                case DB_DataType.INT_PRIMARY_KEY: return access ? "COUNTER PRIMARY KEY" : "INT IDENTITY(1,1) NOT NULL PRIMARY KEY";
                case DB_DataType.BIGINT_PRIMARY_KEY: return access ? "COUNTER PRIMARY KEY" : "BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY";
                case DB_DataType.INT: return access ? "INTEGER" : "INT";
                case DB_DataType.TINYINT: return access ? "BYTE" : "TINYINT";
                // BIGINT has no separate mapping on Access and becomes INTEGER there.
                case DB_DataType.BIGINT: return access ? "INTEGER" : "BIGINT";
                // The same in both dialects.
                case DB_DataType.VARCHAR: return "VARCHAR(250)";
                case DB_DataType.VARCHAR_MAX: return access ? "MEMO" : "VARCHAR(MAX)";
                // On Access the Unicode types map to VARCHAR(250) and MEMO, with the same 250
                // length as on SQL Server.
                case DB_DataType.NVARCHAR: return access ? "VARCHAR(250)" : "NVARCHAR(250)";
                case DB_DataType.NVARCHAR_MAX: return access ? "MEMO" : "NVARCHAR(MAX)";
                case DB_DataType.DATETIME: return "DATETIME";
                case DB_DataType.BLOB: return access ? "LONGBINARY" : "VARBINARY(MAX)";
                // Any DB_DataType value not listed becomes BIT.
                default: return "BIT";
            }
        }

        public virtual string GetCreateTableStatement(DB_Tables table)
        {
            // Column names are bracketed, and the extra text is appended with one space only when
            // it is not empty. Example on SQL Server: "[catId] INT NOT NULL DEFAULT 0". A table
            // missing from tableColumns makes the lookup throw KeyNotFoundException.
            var cols = tableColumns[table].Select(c => $"[{c.name}] {GetSqlType(c.type)}" + (c.extra.Length > 0 ? " " + c.extra : ""));
            // The table name is the enum name, unbracketed.
            return $"CREATE TABLE {table} ({string.Join(", ", cols)});";
        }

        public virtual string GetCreateTableStatementCustomerTable(string tableName, string primaryKey)
        {
            // The key column is first and self-numbering. Each DefaultCustomerField member then
            // adds an NVARCHAR column named after that member.
            var cols = new List<string> { $"[{primaryKey}] {GetSqlType(DB_DataType.INT_PRIMARY_KEY)}" };
            foreach (DefaultCustomerField field in Enum.GetValues(typeof(DefaultCustomerField)))
                cols.Add($"[{field}] {GetSqlType(DB_DataType.NVARCHAR)}");
            // Unlike the system tables, the customer table name is bracketed.
            return $"CREATE TABLE [{tableName}] ({string.Join(", ", cols)});";
        }

        /// <summary>
        /// The rows a newly created table starts with, as statements ended by ';' (no ';' inside values).
        /// </summary>
        public virtual string GetInitInsertStatement(DB_Tables table)
        {
            switch (table)
            {
                // One row holding DB_VERSION, the same value UpdateSystemDatabase compares
                // against.
                case DB_Tables.IDO360_DBVersion:
                    return $"INSERT INTO {table} (versionNumber) VALUES ({GetDBVersion()});";
                case DB_Tables.IDO360_User:
                    // The admin user starts with an empty password, active and unblocked. roleId 1
                    // is the first key an IDENTITY(1,1) column hands out, which the Administrator
                    // group gets when it is the first group row.
                    return $"INSERT INTO {table} (loginName,name,loginPassword,roleId,active,blocked,uidLoginActive,uidLoginData) " +
                           $"VALUES ({Str("admin")},{Str("Administrator")},{Str("")},1,1,0,0,{Str("")});";
                case DB_Tables.IDO360_UserGroup:
                    // Every right is set on the object and serialised into rightsJSON. The TINYINT
                    // right columns are not in the insert and keep their DEFAULT 0.
                    var admin = new IDO360_UserGroup
                    {
                        editLayout = true, editCardtype = true, createCardtype = true, editData = true, print = true, multiprint = true,
                        changeSettings = true, editUsers = true, fileImport = true, fileExport = true, editPrinterConfig = true
                    };
                    return $"INSERT INTO {table} (name,rightsJSON) VALUES ({Str("Administrator")},{Str(Newtonsoft.Json.JsonConvert.SerializeObject(admin))});";
                case DB_Tables.IDO360_UserAction:
                    // One INSERT per userActionNames entry, concatenated. The id is the enum's int
                    // value and name_system its name. The array order DE, EN, FR, ES maps as [1]
                    // to name_en, [0] to name_de, [2] to name_fr and [3] to name_es.
                    return string.Concat(userActionNames.Select(a =>
                        $"INSERT INTO {table} (userActionId,name_system,name_en,name_de,name_fr,name_es) VALUES " +
                        $"({(int)a.Key},'{a.Key}',{Str(a.Value[1])},{Str(a.Value[0])},{Str(a.Value[2])},{Str(a.Value[3])});"));
                case DB_Tables.IDO360_Configuration:
                    // One row per ConfigTag, built the same way UpdateSystemDatabase adds missing
                    // rows.
                    return string.Concat(Enum.GetValues(typeof(ConfigTag)).Cast<ConfigTag>().Select(ConfigRowInsert));
                // Tables without seed rows give an empty string.
                default:
                    return "";
            }
        }

        /// <summary>
        /// The names of the user actions: DE, EN, FR, ES.
        /// </summary>
        private static readonly Dictionary<UserAction, string[]> userActionNames = new Dictionary<UserAction, string[]>
        {
            [UserAction.UNKNOWN] = new[] { "Unbekannt", "Unknown", "Inconnu", "Desconocido" },
            [UserAction.LOGIN] = new[] { "Login", "Login", "Connexion", "Inicio de sesión" },
            [UserAction.LOGOUT] = new[] { "Logout", "Logout", "Déconnexion", "Cierre de sesión" },
            [UserAction.USER_SETTINGS] = new[] { "Benutzer Einstellungen", "User settings", "Paramètres utilisateur", "Ajustes de usuario" },
            [UserAction.CARDTYPE_SETTINGS] = new[] { "Ausweistyp Einstellungen", "Cardtype settings", "Paramètres du type de carte", "Ajustes del tipo de tarjeta" },
            [UserAction.DB_SETTINGS] = new[] { "Datenbank-Einstellungen", "Database settings", "Paramètres de la base de données", "Ajustes de la base de datos" },
            [UserAction.HARDWARE_SETTINGS] = new[] { "Hardware-Einstellungen", "Hardware settings", "Paramètres du matériel", "Ajustes de hardware" },
            [UserAction.CODING_SETTINGS] = new[] { "Codier-Einstellungen", "Coding settings", "Paramètres d'encodage", "Ajustes de codificación" },
            [UserAction.SYSTEM_SETTINGS] = new[] { "System-Einstellungen", "System settings", "Paramètres système", "Ajustes del sistema" },
            [UserAction.CREATE_CARDTYPE] = new[] { "Ausweistyp erstellen", "Create cardtype", "Créer un type de carte", "Crear tipo de tarjeta" },
            [UserAction.EDIT_CARDTYPE] = new[] { "Ausweistyp bearbeiten", "Edit cardtype", "Modifier le type de carte", "Editar tipo de tarjeta" },
            [UserAction.DELETE_CARDTYPE] = new[] { "Ausweistyp löschen", "Delete cardtype", "Supprimer le type de carte", "Eliminar tipo de tarjeta" },
            [UserAction.CREATE] = new[] { "Erstellen", "Create", "Créer", "Crear" },
            [UserAction.EDIT] = new[] { "Bearbeiten", "Edit", "Modifier", "Editar" },
            [UserAction.CHANGE_CARDTYPE] = new[] { "Ausweistyp ändern", "Cardtype changed", "Type de carte modifié", "Tipo de tarjeta cambiado" },
            [UserAction.DELETE] = new[] { "Löschen", "Delete", "Supprimer", "Eliminar" },
            [UserAction.PRINT] = new[] { "Drucken", "Print", "Imprimer", "Imprimir" },
            [UserAction.CODE] = new[] { "Codieren", "Code", "Encoder", "Codificar" },
            [UserAction.USER_CREATE] = new[] { "Benutzer erstellen", "Create User", "Créer un utilisateur", "Crear usuario" },
            [UserAction.USER_UPDATE] = new[] { "Benutzer ändern", "Update User", "Modifier l'utilisateur", "Modificar usuario" },
            [UserAction.USER_DELETE] = new[] { "Benutzer löschen", "Delete User", "Supprimer l'utilisateur", "Eliminar usuario" },
            [UserAction.AUTONUM_PRINT_FAIL] = new[] { "Auto-Num Druck FAIL", "Auto-num Print FAIL", "Num. auto impression ÉCHEC", "Num. auto impresión FALLO" },
            [UserAction.AUTONUM_CODE_FAIL] = new[] { "Auto-Num Codieren FAIL", "Auto-num Code FAIL", "Num. auto encodage ÉCHEC", "Num. auto codificación FALLO" },
            [UserAction.ONLINE_PICTURE] = new[] { "Bildanforderung", "Image Request", "Demande d'image", "Solicitud de imagen" },
            [UserAction.ONLINE_PICTURE_EXTRA] = new[] { "Bildanforderung (Zuschnitt)", "Image Request (extended)", "Demande d'image (recadrage)", "Solicitud de imagen (recorte)" },
            [UserAction.AUTONUM_PRINT] = new[] { "Auto-Num Druck", "Auto-num Print", "Num. auto impression", "Num. auto impresión" },
            [UserAction.AUTONUM_CODE] = new[] { "Auto-Num Codieren", "Auto-num Code", "Num. auto encodage", "Num. auto codificación" },
            [UserAction.EXT_IMG_INSERT] = new[] { "Bild (online) eingefügt", "Insert requested image (online)", "Image (en ligne) insérée", "Imagen (en línea) insertada" },
        };

        /// <summary>
        /// The configuration row of a tag with its default; numeric tags start at 0.
        /// </summary>
        private string ConfigRowInsert(ConfigTag tag)
        {
            string value;
            switch (tag)
            {
                // The listed tags are text settings and start empty. Every other tag, including
                // any added later to ConfigTag, starts at "0".
                case ConfigTag.codingSourceFolder:
                case ConfigTag.unic10WebserviceAddr:
                case ConfigTag.unic10User:
                case ConfigTag.unic10Password:
                case ConfigTag.imageDir:
                case ConfigTag.splashScreenFile:
                case ConfigTag.globalAutoNumCol:
                case ConfigTag.pictureConfig:
                case ConfigTag.signPadConfig:
                case ConfigTag.activeDirectoryConfig:
                    value = "";
                    break;
                default:
                    value = "0";
                    break;
            }
            // The tag name is inserted as a plain literal without escaping. Example on SQL Server:
            // INSERT INTO IDO360_Configuration (config_tag,config_value) VALUES ('imageDir',N'');
            return $"INSERT INTO {DB_Tables.IDO360_Configuration} ({ConfigTable.config_tag},{ConfigTable.config_value}) VALUES ('{tag}',{Str(value)});";
        }

        /// <summary>
        /// A text literal, with the N prefix on SQL Server.
        /// </summary>
        private string Str(string value)
        {
            // Single quotes are doubled, so O'Brien becomes 'O''Brien', with N in front on SQL
            // Server. A null value throws at Replace.
            return (GetDbType() == DB_TYPE.MS_SQL ? "N'" : "'") + value.Replace("'", "''") + "'";
        }

        #endregion

        #region Engine members

        /// <summary>
        /// The engine members follow. Here each does nothing or returns an empty list, false, 0 or
        /// null, and derived engines override them.
        /// </summary>
        public virtual void ConnectToMasterDB() { }
        public virtual void Connect() { }
        public virtual void Disconnect() { }
        public virtual bool isConnected() { return false; }
        public virtual void CreateSystemDatabase() { }
        public virtual void CreateDatabase(string name) { }
        public virtual void CreateTable(string tableName) { }
        public virtual bool DatabaseExists() { return false; }
        public virtual bool DatabaseExists(string dbName) { return false; }
        /// <summary>
        /// With this empty result, UpdateSystemDatabase on a plain DBBase finds no tags and builds
        /// inserts that ExecuteSQLQuery then ignores.
        /// </summary>
        public virtual List<List<object>> Select(string selectStatement) { return new List<List<object>>(); }
        public virtual List<object> SingleSelect(string selectStatement) { return new List<object>(); }
        public virtual bool TableExists(string tableName) { return false; }
        public virtual void ExecuteSQLQuery(string query) { }
        public virtual bool ExecQueryWithRes(string query) { return false; }
        public virtual void CreateSystemDBTables() { }
        public virtual int InsertIntoTable(string insertStatement) { return 0; }
        public virtual List<string> GetSystemDatabases() { return new List<string>(); }
        public virtual List<string> GetDatabaseTables(string databaseName) { return new List<string>(); }
        public virtual void CreateNewCustomerTable(string tableName, string primaryKey) { }
        public virtual List<CustomerField> GetCustomerColums(string customerTable) { return new List<CustomerField>(); }
        public virtual void ChangeCustomerColumnName(string newName, string oldName, string table) { }
        public virtual void ChangeCustomerColumnType(string columnName, string table, string newType) { }
        public virtual List<IDO360_CardType> GetCardTypes(bool withoutXMLs) { return new List<IDO360_CardType>(); }
        public virtual bool CardTypeExists(string cardType) { return false; }
        public virtual void InsertNewCardType(ref IDO360_CardType cardType) { }
        public virtual void UpdateCardType(IDO360_CardType cardType) { }
        public virtual void UpdateCardTypeVersion(IDO360_CardType cardType) { }
        public virtual void InsertNewCustomerEntry(ref CCustomerData entry) { }
        public virtual void UpdateCustomerEntry(CCustomerData entry) { }
        public virtual void GetCustomerEntries(ref List<CCustomerData> customerData) { }
        public virtual void GetCustomerEntry(ref CCustomerData customerData) { }
        public virtual void InsertProtocolEntry(ref ProtocolEntry entry, string insertVals = "") { }
        public virtual IDO360_CardType GetCardtype(int id, bool withVer = false, int ver = 0) { return null; }
        public virtual void InsertNewLicense(IDOLicense license) { }
        public virtual void UpdateLicense(IDOLicense license) { }
        public virtual void InsertLockTime(ClientLock clientLock) { }
        public virtual void CreateClientLock(ref ClientLock clientLock) { }
        public virtual void InsertCustomerReferenceData(CCustomerData entry) { }

        #endregion
    }
}
