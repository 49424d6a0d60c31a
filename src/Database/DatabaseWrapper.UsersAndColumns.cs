/*
 * Reads and writes user accounts, group-to-card-type links, saved filters, column configurations,
 * per-user column order, protocol entries and lookup values by building SQL strings and running
 * them through the shared database field. Some methods open and close a connection around each
 * statement. Others open one only when none is open and close only what they opened, so they also
 * work inside a caller's open connection. DeleteSavedFilter, SaveColumnConfigurations and
 * RemoveProtocolData never connect, so the caller must connect first. DeleteUser clears the active
 * flag instead of removing the row, and several user lookups filter on that flag or put brackets
 * around inactive names.
 */
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Encrypting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;

namespace ID_Office_360.src.Database
{
    public partial class DatabaseWrapper
    {
        /// <summary>
        /// Verknüpft ein Cardtype mit einer Gruppe.
        /// </summary>
        /// <param name="cardtypeId">ID vom Cardtype am auch verkünpft wird.</param>
        /// <param name="groupId">ID der Gruppe</param>
        public void AddCardtypeToGroup(int cardtypeId, int groupId)
        {
            // The ids are written as plain integers, so they need no quotes. The first value goes
            // into the role column and the second into the card type column, matching the column
            // list.
            string command = "INSERT INTO " + string.Format("{0} ", DB_Tables.IDO360_UsergroupCardtype) +
                "(" + string.Format("{0},", DB_ColumnNames.roleId) + 
                       string.Format("{0}", DB_ColumnNames.cardTypeId) + ")" +
                "VALUES (" + string.Format("{0},", groupId) + 
                       string.Format("{0}", cardtypeId) + ");";

            // Each statement gets its own Connect/Disconnect pair, so the two inserts do not run
            // in one connection or transaction.
            this.database.Connect();
            this.database.ExecuteSQLQuery(command);
            this.database.Disconnect();

            // Any group other than 1 causes a second link row for group 1 with the same card type,
            // so group 1 gets every card type added here. Example: (cardtypeId 7, groupId 3)
            // writes rows (3,7) and (1,7), while (7, 1) writes only (1,7).
            if(groupId != 1)
            {
                command = "INSERT INTO " + string.Format("{0} ", DB_Tables.IDO360_UsergroupCardtype) +
                    "(" + string.Format("{0},", DB_ColumnNames.roleId) + 
                           string.Format("{0}", DB_ColumnNames.cardTypeId) + ")" +
                    "VALUES (" + string.Format("{0},", 1) + 
                           string.Format("{0}", cardtypeId) + ");";

                this.database.Connect();
                this.database.ExecuteSQLQuery(command);
                this.database.Disconnect();
            }
        }

        #region User

    /// <summary>
    /// Gibt zurück, ob eine Gruppe momentan mit einem User verknüft ist.
    /// </summary>
    /// <param name="groupId">Gruppendaten, welche überprüft werden sollen.</param>
    /// <param name="users">Liste der User, welche mit der Gruppe verbunden sind.</param>
    /// <returns>True wenn die Gruppe momentan mit min. einem User verknüpft ist, ansonsten False.</returns>
    public bool GroupConnectedToUsers(int groupId, ref List<string> users)
    {
        bool ret = false;
            // Finds login names of users whose role id equals the group id. The query has no
            // condition on the active flag, so deactivated users also count as connected. The
            // "dbo." schema prefix is added for every database type except ACCESS.
            string command = "SELECT " + 
                string.Format("{0} ", DB_ColumnNames.loginName) +
                    string.Format(
                    "FROM {0}{1} ",
                    this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_User) +
                string.Format("WHERE {0}={1};", DB_ColumnNames.roleId, groupId);

            this.database.Connect();
            List<List<object>> selectResults = this.database.Select(command);
            this.database.Disconnect();

            // With no matching rows the method returns false and leaves the caller's list
            // unchanged.
            if (selectResults.Count == 0)
                return ret;

            // Names are appended to the caller's list, not put in place of its contents, so
            // entries already in the list stay in front of them.
            foreach (List<object> objs in selectResults)
            {
                users.Add(objs[0] as string);
            }
            ret = true;

        return ret;
    }

    /// <summary>
    /// Löscht eine User-Gruppe und deren Verknüpfungen zu Cardtypes aus der Datenbank.
    /// </summary>
    /// <param name="id">ID der Usergroup, welche gelöscht werden soll.</param>
    public void DeleteUserGroup(int id)
        {
            // The group row is deleted first and its card type links second. The two deletes run
            // on separate connections, so if the second one fails, the group is gone but its link
            // rows remain.
            string command = string.Format("DELETE FROM {0}{1} ",
                 this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                 DB_Tables.IDO360_UserGroup) +
                 string.Format("WHERE {0}={1};", DB_ColumnNames.roleId, id);

            this.database.Connect();
            this.database.ExecuteSQLQuery(command);
            this.database.Disconnect();

            command = string.Format("DELETE FROM {0}{1} ",
                 this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                 DB_Tables.IDO360_UsergroupCardtype) +
                 string.Format("WHERE {0}={1};", DB_ColumnNames.roleId, id);

            this.database.Connect();
            this.database.ExecuteSQLQuery(command);
            this.database.Disconnect();
        }

        /// <summary>
        /// Gibt Daten aller Benutzer zurück, inaktive Benutzer werden in eckigen Klammern angezeigt.
        /// </summary>
        public List<IDO360_User> GetUsers()
        {
            List<IDO360_User> users = new List<IDO360_User>();

            // The loop below reads columns by position, so it relies on this select order.
            // Changing or reordering the list shifts every index from 0 to 8. There is no WHERE
            // clause, so inactive users are returned too.
            string sqlCommand = "SELECT " + 
                           string.Format("{0},", DB_ColumnNames.userId) +
                           string.Format("{0},", DB_ColumnNames.loginName) + 
                           string.Format("{0},", DB_ColumnNames.loginPassword) + 
                           string.Format("{0},", DB_ColumnNames.roleId) + 
                           string.Format("{0},", DB_ColumnNames.blocked) + 
                           string.Format("{0},", DB_ColumnNames.uidLoginActive) + 
                           string.Format("{0},", DB_ColumnNames.uidLoginData) + 
                           string.Format("{0},", DB_ColumnNames.name) +
                           string.Format("{0} ", DB_ColumnNames.active) +
                          "FROM " +
                    string.Format("{0}", DB_Tables.IDO360_User);

            // Opens a connection only when none is open, and remembers that, so it closes only a
            // connection it opened itself. A caller that already holds an open connection keeps it
            // open afterwards.
            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                tempDisconnect = true;
                this.database.Connect();
            }

            List<List<object>> selectResults = this.database.Select(sqlCommand);

            if (tempDisconnect)
                this.database.Disconnect();

            // The casts unbox the values as int for ids and as byte for flags. A value of any
            // other boxed type makes the unboxing throw InvalidCastException, which stops the
            // whole list.
            foreach (List<object> objs in selectResults)
            {
                IDO360_User user = new IDO360_User();
                user.userId = (int)objs[0];
                user.userName = objs[1] as string;
                // Unlike GetUser, the stored password goes to Decrypt with no check for null or
                // empty values.
                user.pw = EncryptHelper.Decrypt(objs[2] as string);
                user.roleId = (int)objs[3];
                user.blocked = (byte)objs[4] == 1 ? true : false;
                user.uidLoginActive = (byte)objs[5] == 1 ? true : false;
                // A missing card login value becomes an empty string instead of null.
                user.uidLoginVal = objs[6] == null ? "" : objs[6] as string;
                user.displayedName = objs[7] as string;
                user.active = (byte)objs[8] == 1 ? true : false;

                // Inactive users are marked by brackets around the login name, so "user1" becomes
                // "[user1]". Code that compares these names with stored login names must remove
                // the brackets first.
                if (!user.active)
                    user.userName = "[" + user.userName + "]";

                // The role lookup runs once for each user. If this method opened the connection
                // itself, that connection is already closed at this point.
                user.userRole = GetUserGroup(user.roleId);
                users.Add(user);
            }

            return users;
        }

        /// <summary>
        /// Prüft ob ein bestimmter User schon in der Systemdatenbank hinterlegt ist.
        /// </summary>
        /// <param name="name">Benutzername, welcher geprüft werden soll.</param>
        /// <returns>True wenn der Benutzer bereits in der Datenbank hinterlegt ist, ansonsten False.</returns>
        public bool UserExists(string name, int id = 0)
        {
            bool exists = false;
            // Only active users can match. The name is escaped with EscStr because it goes into a
            // quoted string literal.
            string sqlCommand = "SELECT " + 
                                string.Format("{0},", DB_ColumnNames.userId) +
                                string.Format("{0} ", DB_ColumnNames.loginName) +
                           string.Format(
                           "FROM {0}{1} ",
                           this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                           DB_Tables.IDO360_User) +
                "WHERE " +
                string.Format(
                    "{0}='{1}' AND {2}=1;", 
                    DB_ColumnNames.loginName, EscStr(name), DB_ColumnNames.active);

            this.database.Connect();
            List<List<object>> selectResults = this.database.Select(sqlCommand);
            this.database.Disconnect();

            // With the default id 0, any active user with this name counts as a match. With an id,
            // only rows that belong to a different user count, so a user keeping its own name is
            // not reported as taken. Example: "user1" belongs to id 5, so ("user1", 5) gives false
            // and ("user1", 8) gives true.
            if (id == 0)
            {
                if (selectResults.Count > 0)
                    exists = true;
            }
            else
            {
                if (selectResults.Count > 0)
                {
                    foreach (List<object> objs in selectResults)
                    {
                        if ((int)objs[0] != id)
                        {
                            exists = true;
                            break;
                        }
                    }
                }
            }
            return exists;
        }

        /// <summary>
        /// Gibt alle User-Daten zu einem bestimmten Benutzernnamen zurück.
        /// </summary>
        /// <param name="name">Benutzer, zu dem die Daten zurückgegeben werden sollen.</param>
        /// <returns>Userdaten zum gesuchten Benutzer</returns>
        public IDO360_User GetUser(string name)
        {
            IDO360_User user = new IDO360_User();

            // A null name is turned into an empty string, so the query compares against an empty
            // login name instead of passing null into the string building.
            if(string.IsNullOrEmpty(name))
                name = "";

            // The active column is not selected because the WHERE clause already limits rows to
            // active users. That is why active is set to true directly further down.
            string sqlCommand = "SELECT " +
                                   string.Format("{0},", DB_ColumnNames.userId) +
                                   string.Format("{0},", DB_ColumnNames.loginName) +
                                   string.Format("{0},", DB_ColumnNames.loginPassword) +
                                   string.Format("{0},", DB_ColumnNames.roleId) +
                                   string.Format("{0},", DB_ColumnNames.blocked) +
                                   string.Format("{0},", DB_ColumnNames.uidLoginActive) +
                                   string.Format("{0},", DB_ColumnNames.uidLoginData) +
                                   string.Format("{0} ", DB_ColumnNames.name) +
                                   "FROM " +
                             string.Format(
                             "{0} ",
                             DB_Tables.IDO360_User) +
                            "WHERE " +
                            string.Format(
                                "{0}='{1}' AND {2}=1;",
                                DB_ColumnNames.loginName, EscStr(name), DB_ColumnNames.active);

            this.database.Connect();
            List<List<object>> selectResults = this.database.Select(sqlCommand);
            this.database.Disconnect();

            // Exactly one matching row is required. No match and several active users with the
            // same login name both give null.
            if (selectResults.Count == 1)
            {
                user.userId = (int)selectResults[0][0];
                user.userName = selectResults[0][1] as string;

                // A null or empty stored password stays empty and is never passed to Decrypt. The
                // pw == null check also covers a value that is not a string, because "as string"
                // gives null for it.
                if (selectResults[0][2] == null)
                {
                    user.pw = "";
                }
                else
                {
                    string pw = selectResults[0][2] as string;
                    if (pw == null || string.IsNullOrEmpty(pw))
                        user.pw = "";
                    else
                        user.pw = EncryptHelper.Decrypt(selectResults[0][2] as string);
                }

                user.roleId = (int)selectResults[0][3];
                user.blocked = (byte)selectResults[0][4] == 1;
                user.uidLoginActive = (byte)selectResults[0][5] == 1;
                user.uidLoginVal = selectResults[0][6] == null ? "" : selectResults[0][6] as string;
                user.displayedName = selectResults[0][7] as string;
                user.active = true;
                user.userRole = GetUserGroup(user.roleId);
            }
            else
                user = null;

            return user;
        }

        /// <summary>
        /// Returns the login name for a user id. Inactive users get the same bracket marking as in
        /// GetUsers, and an unknown id gives an empty string.
        /// </summary>
        public string GetUserName(int id)
        {
            string name = "";
            string sqlCommand = "SELECT " + 
                string.Format("{0},", DB_ColumnNames.loginName) +
                string.Format("{0} ",DB_ColumnNames.active)+
                    string.Format(
                    "FROM {0} ",
                    DB_Tables.IDO360_User) +
                string.Format("WHERE {0}={1};", DB_ColumnNames.userId, id);

            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                tempDisconnect = true;
                this.database.Connect();
            }

            List<List<object>> selectResults = this.database.Select(sqlCommand);

            if (tempDisconnect)
                this.database.Disconnect();

            // Exactly one row is expected. An active byte of 0 means inactive, so the name is
            // wrapped as "[name]"; any other byte value returns the name as it is.
            if (selectResults.Count == 1)
            {
                if ((byte)selectResults[0][1] == 0)
                {
                    name = selectResults[0][0] as string;
                    name = "[" + name + "]";
                }
                else
                {
                    name = selectResults[0][0] as string;
                }
            }

            return name;
        }

        /// <summary>
        /// Fügt einen neuen System-Benutzer in die Datenbank ein.
        /// </summary>
        /// <param name="user">Benutzerdaten, welche hinterlegt werden sollen.</param>
        public void InsertNewUser(ref IDO360_User user)
        {
            // A new user is always stored as active (the literal 1). The password is encrypted
            // before it is stored, text fields are escaped and quoted, and the role id is written
            // as a plain number.
            string sqlCommand = "INSERT INTO " +
                                string.Format("{0} ", DB_Tables.IDO360_User) +
                                "(" +
                                string.Format("{0},", DB_ColumnNames.loginName) +
                                string.Format("{0},", DB_ColumnNames.name) +
                                string.Format("{0},", DB_ColumnNames.loginPassword) +
                                string.Format("{0},", DB_ColumnNames.roleId) +
                                string.Format("{0},", DB_ColumnNames.active) +
                                string.Format("{0},", DB_ColumnNames.blocked) +
                                string.Format("{0},", DB_ColumnNames.uidLoginActive) +
                                string.Format("{0}", DB_ColumnNames.uidLoginData) + ") " +
                "VALUES " +
                "('" + EscStr(user.userName) + "'," +
                        "'" + EscStr(user.displayedName) + "'," + 
                        "'" + EncryptHelper.Encrypt(user.pw) + "'," +
                        string.Format("{0},", user.roleId) +
                        "1," +
                        string.Format("{0},", user.blocked ? 1 : 0) +
                        string.Format("{0},", user.uidLoginActive ? 1 : 0) +
                        "'" + EscStr(user.uidLoginVal) + "');";

            this.database.Connect();
            this.database.InsertIntoTable(sqlCommand);
            this.database.Disconnect();

            // The insert returns no id here, so the new id is read back by looking up the active
            // row with the same login name. This only works while active login names are unique.
            sqlCommand = string.Format("SELECT {0} FROM {1}{2} WHERE {3}='{4}' AND {5}=1;",
                DB_ColumnNames.userId,
                this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                DB_Tables.IDO360_User,
                DB_ColumnNames.loginName, EscStr(user.userName),
                DB_ColumnNames.active);

            this.database.Connect();
            List<List<object>> selectResults = this.database.Select(sqlCommand);
            this.database.Disconnect();

            // If the lookup does not find exactly one row, userId keeps its old value. Otherwise
            // the id is written into the caller's user through the ref parameter.
            if (selectResults.Count == 1)
                user.userId = (int)selectResults[0][0];
        }

        /// <summary>
        /// Ändert bestehende Benutzerdaten eines Users in der Datenbank.
        /// </summary>
        /// <param name="user">Userdaten welche geändert werden sollen.</param>
        public void UpdateUser(IDO360_User user)
        {
                // Every column of the row is overwritten, and the password is encrypted again from
                // user.pw. Active is always set to 1, so updating a deactivated user makes it
                // active again. The row is matched by userId alone.
                string sqlCommand = string.Format("UPDATE {0}{1} ",
                    this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                        DB_Tables.IDO360_User) +
                                    "SET " +
                                    string.Format("{0}='{1}',", DB_ColumnNames.loginName, EscStr(user.userName)) +
                                    string.Format("{0}='{1}',", DB_ColumnNames.name, EscStr(user.displayedName)) +
                                    string.Format("{0}='{1}',", DB_ColumnNames.loginPassword, EncryptHelper.Encrypt(user.pw)) +
                                    string.Format("{0}={1},", DB_ColumnNames.roleId, user.roleId) +
                                    string.Format("{0}={1},", DB_ColumnNames.blocked, user.blocked ? 1 : 0) +
                                    string.Format("{0}=1,", DB_ColumnNames.active) +
                                    string.Format("{0}={1},", DB_ColumnNames.uidLoginActive, user.uidLoginActive ? 1 : 0) +
                                    string.Format("{0}='{1}' ", DB_ColumnNames.uidLoginData, EscStr(user.uidLoginVal)) +
                                    string.Format("WHERE {0}={1};", DB_ColumnNames.userId, user.userId);

                this.database.Connect();
                this.database.ExecuteSQLQuery(sqlCommand);
                this.database.Disconnect();
        }

        /// <summary>
        /// Löscht einen User aus der Datenbank.
        /// </summary>
        /// <param name="id">User-ID vom Datenbankeintrag, welcher gelöscht werden soll.</param>
        public void DeleteUser(int id)
        {
            // Sets active to 0 and keeps the row. After that, UserExists, GetUser and the id
            // lookup in InsertNewUser ignore the user, while GetUsers and GetUserName show its
            // name in brackets.
            string sqlCommand = string.Format("UPDATE {0}{1} ",
                this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_User) +
                                    "SET " +
                                    string.Format("{0}=0 ", DB_ColumnNames.active) +
                                    string.Format("WHERE {0}={1};", DB_ColumnNames.userId, id);

            this.database.Connect();
            this.database.ExecuteSQLQuery(sqlCommand);
            this.database.Disconnect();
        }

        #endregion

        #region Saved Filters

        /// <summary>
        /// Speichert einen Filter neu und setzt den angegebenen Filter auf IsActive
        /// </summary>
        public void SaveFilter(CSavedFilter filter)
        {
            // For MS SQL the N prefix makes the text literals Unicode (N'...'). For other
            // databases it is empty.
            string N = (this.database.GetDbType() == DB_TYPE.MS_SQL) ? "N" : "";

            // First clears the active flag on all filters of the current user, then inserts the
            // new filter with the flag set. In this order the user ends up with only the new
            // filter active. In the opposite order the reset would also deactivate the new filter.
            string sqlCommandActiveFilterFalse = string.Format("UPDATE {0} ", DB_Tables.IDO360_SavedFilter) +
                        string.Format("SET {0}=0 ", SavedFilterColumns.isActive) +
                        string.Format("WHERE {0}={1};", SavedFilterColumns.userID, frmMainApp.GetCurrentUser().userId);
            // A null filter JSON is stored as an empty string. The user id comes from the main
            // form's current user, not from the filter object.
            string sqlCommandSaveFilter = string.Format("INSERT INTO {0} ", DB_Tables.IDO360_SavedFilter) +
                        string.Format("({0}, {1}, {2}, {3}) ", SavedFilterColumns.userID, SavedFilterColumns.filterName, SavedFilterColumns.isActive, SavedFilterColumns.filterJSON) +
                        string.Format("VALUES ({0},{1}'{2}',1, {3}'{4}');", frmMainApp.GetCurrentUser().userId, N, EscStr(filter.name), N, EscStr(filter.filterJSON ?? ""));

            // Both statements run on one connection in the order shown, with no transaction. If
            // the insert fails, the reset has already happened.
            this.database.Connect();
            this.database.ExecuteSQLQuery(sqlCommandActiveFilterFalse);
            this.database.ExecuteSQLQuery(sqlCommandSaveFilter);
            this.database.Disconnect();
        }

        /// <summary>
        /// Aktualisiert einen Filter
        /// </summary>
        public void UpdateFilter(CSavedFilter filter)
        {
            string N = (this.database.GetDbType() == DB_TYPE.MS_SQL) ? "N" : "";

            string sqlCommandActiveFilterFalse = string.Format("UPDATE {0} ", DB_Tables.IDO360_SavedFilter) +
                        string.Format("SET {0}=0 ", SavedFilterColumns.isActive) +
                        string.Format("WHERE {0}={1};", SavedFilterColumns.userID, frmMainApp.GetCurrentUser().userId);
            // Only the JSON and the active flag change, so the filter's name stays as it is. The
            // row is matched by filterID alone, and the reset before it only touches the current
            // user's filters.
            string sqlCommandUpdateFilter = string.Format("UPDATE {0} ", DB_Tables.IDO360_SavedFilter) +
                        "SET " +
                        string.Format("{0}={1}'{2}',", SavedFilterColumns.filterJSON, N, EscStr(filter.filterJSON ?? "")) +
                        string.Format("{0}=1 ", SavedFilterColumns.isActive) +
                        string.Format("WHERE {0}={1};", SavedFilterColumns.filterID, filter.filterID);

            this.database.Connect();
            this.database.ExecuteSQLQuery(sqlCommandActiveFilterFalse);
            this.database.ExecuteSQLQuery(sqlCommandUpdateFilter);
            this.database.Disconnect();
        }

        /// <summary>
        /// Speichert den letzten ausgewählten State im Filter
        /// </summary>
        /// <param name="id">ID des Filters, welcher aktiv gesetzt werden soll.</param>
        public void SaveFilterOnShutdown(int id)
        {

            DB_TYPE type = this.database.GetDbType();

            string sqlCommandActiveFilterFalse = string.Format("UPDATE {0} ", DB_Tables.IDO360_SavedFilter) +
                        string.Format("SET {0}=0 ", SavedFilterColumns.isActive) +
                        string.Format("WHERE {0}={1};", SavedFilterColumns.userID, frmMainApp.GetCurrentUser().userId);
            string sqlCommand = string.Format("UPDATE {0} ", DB_Tables.IDO360_SavedFilter) +
                                string.Format("SET {0}=1 ", SavedFilterColumns.isActive) +
                                string.Format("WHERE {0}={1};", SavedFilterColumns.filterID, id);

            this.database.Connect();
            this.database.ExecuteSQLQuery(sqlCommandActiveFilterFalse);
            // After the reset, an id of 0 or below leaves the current user with no active filter.
            // A positive id makes that filter the active one.
            if(id > 0)
            this.database.ExecuteSQLQuery(sqlCommand);
            this.database.Disconnect();
        }

        /// <summary>
        /// Gibt alle gespeicherten Filter zurück
        /// </summary>
        public List<CSavedFilter> GetFilterList()
        {
            List<CSavedFilter> savedFilters = new List<CSavedFilter>();

            // Only the current user's filters are loaded. There is no ORDER BY, so their order
            // depends on the database.
            string command = string.Format("SELECT {0},{1},", SavedFilterColumns.filterID, SavedFilterColumns.filterName) +
                             string.Format("{0},{1} ", SavedFilterColumns.isActive, SavedFilterColumns.filterJSON) +
                             string.Format("FROM {0} ", DB_Tables.IDO360_SavedFilter) +
                             string.Format("WHERE {0}={1};", SavedFilterColumns.userID, frmMainApp.GetCurrentUser().userId);

            this.database.Connect();
            List<List<object>> selectResults = this.database.Select(command);
            this.database.Disconnect();

            foreach (List<object> objs in selectResults)
            {
                CSavedFilter filter = new CSavedFilter();
                filter.filterID = (int)objs[0];
                filter.name = objs[1] as string;
                // The active flag is unboxed as a byte. A stored 1 means active, and any other
                // value means inactive.
                filter.isActive = (byte)objs[2] == 1 ? true : false;
                filter.filterJSON = objs[3] as string;
                savedFilters.Add(filter);
            }

            return savedFilters;
        }

        /// <summary>
        /// This method neither connects nor disconnects, so the connection must already be open
        /// when it is called.
        /// </summary>
        public void DeleteSavedFilter(int filterID)
        {
            string command = string.Format("DELETE FROM {0} ", DB_Tables.IDO360_SavedFilter) +
                             string.Format("WHERE {0}={1};", SavedFilterColumns.filterID, filterID);

            this.database.ExecuteSQLQuery(command);
        }

        #endregion

        #region Column Configuration

        /// <summary>
        /// Gibt eine Liste der gespeicherten Spaltenkonfigurationen zurück.
        /// </summary>
        public List<ColumnConfiguration> GetColumnConfigurations()
        {
            List<ColumnConfiguration> savedColumns = new List<ColumnConfiguration>();

            // Loads the rows whose mapping column matches the active table id from the system
            // configuration, so each table has its own set of column configurations.
            string command = string.Format("SELECT {0},{1},{2} ",
                                            TableColumnConfiguration.columnConfigId,
                                            TableColumnConfiguration.columnName,
                                            TableColumnConfiguration.columnJSON) +
                                            string.Format("FROM {0}{1} ",this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                                            DB_Tables.IDO_ColumnConfiguration) +
                                            string.Format("WHERE {0}={1};",Col_Protocol.mappingID,frmMainApp.GetSysConfig().activeTableID);

            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                tempDisconnect = true;
                this.database.Connect();
            }    

            List<List<object>> selectResults = this.database.Select(command);
            
            if (tempDisconnect)
                this.database.Disconnect();

            foreach (List<object> objs in selectResults)
            {
                // The stored JSON becomes the whole configuration. Id and name are then taken from
                // their own columns, so those columns override whatever the JSON holds for them.
                ColumnConfiguration config = (ColumnConfiguration)JsonConvert.DeserializeObject(objs[2] as string, typeof(ColumnConfiguration));
                config.id = (int)objs[0];
                config.name = objs[1] as string;
                savedColumns.Add(config);
            }

            return savedColumns;
        }

        /// <summary>
        /// Writes each configuration: id 0 means insert, any other id means update by id. An
        /// inserted row's new id is not written back, so the object keeps id 0 afterwards. No
        /// connection is opened here, so the caller must have one open.
        /// </summary>
        public void SaveColumnConfigurations(List<ColumnConfiguration> columns)
        {
            foreach (ColumnConfiguration column in columns)
            {
                string columnJSON = JsonConvert.SerializeObject(column);

                if (column.id == 0)
                {
                    // Only the JSON literal gets the Unicode N prefix on MS SQL. The name is
                    // stored as a plain quoted string, and a null name is stored as empty.
                    string sqlCreateColConfig = string.Format("INSERT INTO {0} ", DB_Tables.IDO_ColumnConfiguration) +
                                                string.Format("({0},{1},{2}) ", TableColumnConfiguration.columnName, TableColumnConfiguration.columnJSON, Col_Protocol.mappingID) +
                                                "VALUES " +
                                                string.Format("('{0}',{1}'{2}',{3})", EscStr(column.name ?? ""), this.database.GetDbType() == DB_TYPE.MS_SQL ? "N" : "", EscStr(columnJSON),frmMainApp.GetSysConfig().activeTableID);
                    this.database.ExecuteSQLQuery(sqlCreateColConfig);
                }
                else
                {
                    // The update changes name and JSON but not the table mapping, so a
                    // configuration stays tied to the table it was first saved under.
                    string sqlUpdateColConfig = string.Format("UPDATE {0} ", DB_Tables.IDO_ColumnConfiguration) +
                                                "SET " +
                                                string.Format("{0}='{1}',", TableColumnConfiguration.columnName, EscStr(column.name ?? "")) +
                                                string.Format("{0}={1}'{2}' ", TableColumnConfiguration.columnJSON, this.database.GetDbType() == DB_TYPE.MS_SQL ? "N" : "", EscStr(columnJSON)) +
                                                string.Format("WHERE {0}={1};", TableColumnConfiguration.columnConfigId, column.id);

                    this.database.ExecuteSQLQuery(sqlUpdateColConfig);
                }
            }
        }

        /// <summary>
        /// Gibt die Namen der sichtbaren Spalten zurück (ohne Unterschriftsspalte)
        /// </summary>
        public List<string> GetPrioColumns()
        {
            List<string> columns = new List<string>();

            string command = string.Format("SELECT {0},{1},{2} ",
                                            TableColumnConfiguration.columnConfigId,
                                            TableColumnConfiguration.columnName,
                                            TableColumnConfiguration.columnJSON) +
                                            string.Format("FROM {0}{1} ",
                                            this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                                            DB_Tables.IDO_ColumnConfiguration) +
                                            string.Format("WHERE {0}={1};", Col_Protocol.mappingID, frmMainApp.GetSysConfig().activeTableID);

            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                tempDisconnect = true;
                this.database.Connect();
            }

            List<List<object>> selectResults = this.database.Select(command);

            if (tempDisconnect)
                this.database.Disconnect();

            List<ColumnConfiguration> savedColumns = new List<ColumnConfiguration>();
            foreach (List<object> objs in selectResults)
            {
                // The signature column is recognised by its stored name being equal to the
                // sys_signature enum name, and its JSON is never deserialized.
                if(!(objs[1] as string).Equals(ESystemField.sys_signature.ToString()))
                {
                    ColumnConfiguration config = (ColumnConfiguration)JsonConvert.DeserializeObject(objs[2] as string, typeof(ColumnConfiguration));
                    config.id = (int)objs[0];
                    config.name = objs[1] as string;
                    savedColumns.Add(config);
                }
            }

            // Names are returned in the order the query delivered the rows, and only for
            // configurations whose isVisible is set.
            foreach(ColumnConfiguration colConfig in savedColumns)
            {
                if (colConfig.isVisible)
                    columns.Add(colConfig.name);
            }
            
            return columns;
        }

        #endregion

        #region UserCustomSettings

        public void SaveUserColumnOrder(UserCustomSettings settings)
        {
            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                tempDisconnect = true;
                this.database.Connect();
            }

            try
            {
                // Looks for an existing settings row for this user to decide between insert and
                // update.
                string command = string.Format("SELECT {0} ", UserSettingsColumns.settingsId) +
                                 string.Format("FROM {0}{1} ", this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.", 
                                 DB_Tables.IDO360_UserSettings) +
                                 string.Format("WHERE {0}={1};", UserSettingsColumns.userId, settings.userId);

                List<object> result = this.database.SingleSelect(command);
                int rowID = 0;
                if (result != null &&
                    result.Count == 1)
                {
                    // A null settings id is treated like no row, which leads to an insert.
                    rowID = result[0]==null?0:(int)result[0];
                }


                string cmd = "";
                string order = "";
                // Column names are joined with a trailing ";", so columns A and B give "A;B;". A
                // column name that contains ";" would split into separate names when read back by
                // GetUserCustomSettings.
                foreach (ColumnOrder col in settings.savedOrder)
                {
                    order += col.columnName + ";";
                }
                if (rowID == 0)
                {
                    cmd = string.Format("INSERT INTO {0} ", DB_Tables.IDO360_UserSettings) +
                                          string.Format("({0},{1}) ", UserSettingsColumns.userId, 
                                            UserSettingsColumns.savedDataColumns) +
                                          "VALUES " +
                                          string.Format("({0},'{1}');", settings.userId, EscStr(order));
                    this.database.ExecuteSQLQuery(cmd);
                }
                else
                {
                    // The update is matched by userId, not by the settings row id found above. If
                    // the user has several settings rows, all of them change.
                    cmd = string.Format("UPDATE {0}{1} ", this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.", 
                                          DB_Tables.IDO360_UserSettings) +
                                          string.Format("SET {0}='{1}' ", UserSettingsColumns.savedDataColumns, 
                                          EscStr(order)) +
                                          string.Format("WHERE {0}={1};", UserSettingsColumns.userId, settings.userId);
                    this.database.ExecuteSQLQuery(cmd);
                }

            }
            catch (Exception)
            {

            }

            // Comes after the try/catch, so a temporary connection is closed even when a statement
            // threw. The catch ignores errors, so a failed save gives the caller no signal.
            if (tempDisconnect)
                this.database.Disconnect();

        }

        public void DeleteUserSettings()
        {
            // There is no WHERE clause, so this removes the stored settings of every user, not
            // only the current one.
            string command = string.Format("DELETE FROM {0}{1};", this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.", DB_Tables.IDO360_UserSettings);

            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                tempDisconnect = true;
                this.database.Connect();
            }

            try
            {
                this.database.ExecuteSQLQuery(command);
            }
            catch (Exception)
            {

            }

            if (tempDisconnect)
                this.database.Disconnect();
        }

        public UserCustomSettings GetUserCustomSettings(int userId)
        {
            // The caller always gets an object with the user id set, even when nothing is stored
            // or the query throws.
            UserCustomSettings settings = new UserCustomSettings();
            settings.userId = userId;

            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                tempDisconnect = true;
                this.database.Connect();
            }

            try
            {
                string command = string.Format("SELECT {0} ", UserSettingsColumns.savedDataColumns) +
                                 string.Format("FROM {0}{1} ", this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                                 DB_Tables.IDO360_UserSettings) +
                                 string.Format("WHERE {0}={1};", UserSettingsColumns.userId, userId);

                List<object> result = this.database.SingleSelect(command);

                if (result != null && 
                    result.Count == 1 && 
                    result[0]!=null)
                {
                    // Splits the stored ";" list and skips empty pieces, so the trailing separator
                    // "A;B;" gives only A and B.
                    foreach (string colName in (result[0] as string).Split(';'))
                    {
                        if (!string.IsNullOrEmpty(colName))
                        {
                            ColumnOrder newCo = new ColumnOrder();
                            newCo.columnName = colName;
                            settings.savedOrder.Add(newCo);
                        }
                    }

                    // Display indexes start at 1 and follow the stored order: A gets 1 and B gets
                    // 2.
                    for (int i = 0; i < settings.savedOrder.Count; i++)
                    {
                        settings.savedOrder[i].displayedIndex = i + 1;
                    }
                }
            }
            catch (Exception)
            {

            }

            if (tempDisconnect)
                this.database.Disconnect();

            return settings;
        }

        #endregion UserCustomSettings

        #region Common

        public int GetOnlinePictureCounter()
        {
            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                this.database.Connect();
                tempDisconnect = true;
            }

            // The action id is the enum's own integer value.
            int action_online_normal = this.GetUserActionID(UserAction.ONLINE_PICTURE);
            // Counts every protocol entry ever written with this action, over all customers and
            // all time.
            string command = string.Format("SELECT COUNT(*) FROM {0}{1} WHERE {2}={3};",
                                            this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                                            DB_Tables.IDO360_Protocol,
                                            Col_Protocol.userAction,
                                            action_online_normal);
            // COUNT(*) comes back as the single value of one row, and it is unboxed as an int.
            List<object> result = this.database.SingleSelect(command);
            int onlinePictureCounter = (int)result[0];

            if (tempDisconnect)
                this.database.Disconnect();

            return onlinePictureCounter;
        }

        public int GetOnlinePictureExtraCounter()
        {
            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                this.database.Connect();
                tempDisconnect = true;
            }

            // Same counting as GetOnlinePictureCounter, but for the extra online picture action.
            int action_online_extra = this.GetUserActionID(UserAction.ONLINE_PICTURE_EXTRA);
            string command = string.Format("SELECT COUNT(*) FROM {0}{1} WHERE {2}={3};",
                                            this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                                            DB_Tables.IDO360_Protocol,
                                            Col_Protocol.userAction,
                                            action_online_extra);
            List<object> result = this.database.SingleSelect(command);
            int extraPictureCounter = (int)result[0];

            if (tempDisconnect)
                this.database.Disconnect();

            return extraPictureCounter;
        }

        public bool RequestImgOnline(int customerID)
        {
            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                this.database.Connect();
                tempDisconnect = true;
            }

            // Adds a request row with an empty image value and request type 0. The table name is
            // written directly in the string instead of being taken from DB_Tables.
            string sqlInsert = "INSERT INTO " + 
                (this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.") + 
                "ID_CloudService " +
                                string.Format("({0},{1},{2}) ", DBServiceConfig.customerId, 
                                                                DBServiceConfig.imgObj, 
                                                                DBServiceConfig.requestType) +
                                "VALUES " +
                                string.Format("({0},'',{1});", customerID, 0);

            // The result of ExecQueryWithRes is returned unchanged. Its meaning is whatever
            // ExecQueryWithRes reports.
            bool err = this.database.ExecQueryWithRes(sqlInsert);

            if (tempDisconnect)
                this.database.Disconnect();

            return err;

        }

        public Dictionary<int, string> GetUserActions()
        {
            // The names come from the user-action rows in the current language.
            Dictionary<int, string> names = new Dictionary<int, string>();
            bool disconnect = !database.isConnected();
            try
            {
                // The column is chosen from the current language value in lowercase, so a language
                // that prints as EN reads name_en. If that column does not exist, the query
                // throws, names stays empty, and every action falls back to its display value.
                string column = "name_" + Language.LocaleWrapper.GetLanguage().ToString().ToLower();
                if (disconnect)
                    database.Connect();
                foreach (List<object> row in database.Select($"SELECT {Col_UserAction.userActionId},{column} FROM {DB_Tables.IDO360_UserAction};"))
                    names[Convert.ToInt32(row[0])] = row[1] as string;
            }
            catch (Exception)
            {
            }
            if (disconnect)
                database.Disconnect();

            // Every enum value except UNKNOWN appears once. The database name is used when it is
            // present and not empty, otherwise the display value. Database rows whose ids are not
            // in the enum are dropped.
            Dictionary<int, string> actions = new Dictionary<int, string>();
            foreach (UserAction a in Enum.GetValues(typeof(UserAction)))
            {
                if (a != UserAction.UNKNOWN)
                    actions.Add((int)a, names.TryGetValue((int)a, out string name) && !string.IsNullOrEmpty(name) ? name : UserActionWrapper.GetDisplayValue(a));
            }

            return actions;
        }

        public int GetUserActionID(UserAction action)
        {
            // The enum value is used directly as the database id, with no lookup.
            return (int)action;
        }

        public string GetUserActionName(int id)
        {
            // Any integer is cast to the enum, including values that have no named member, and
            // then passed to the display lookup.
            return UserActionWrapper.GetDisplayValue((UserAction)id);
        }

        public int GetCardtypeVersion(int id)
        {
            int version = 0;

            // Sorting by versionId in descending order puts the row with the highest versionId
            // first, so the version number returned is the one from that row.
            string command = string.Format("SELECT {0} FROM {1}{2} WHERE ",
                                            DB_ColumnNames.versionNumber,
                                            this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                                            DB_Tables.IDO360_CardTypeVersion) +
                             string.Format("{0}={1} ORDER BY {2} DESC;",
                                            DB_ColumnNames.cardTypeId, id,
                                            DB_ColumnNames.versionId);

            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                this.database.Connect();
                tempDisconnect = true;
            }
            List<object> result = this.database.SingleSelect(command);

            if (tempDisconnect)
                this.database.Disconnect();

            // The result holds the column values of a single row. One selected column means Count
            // is 1 when a row was found, and in every other case the method returns 0.
            if(result.Count == 1)
            {
                version = (int)result[0];
            }

            return version;
        }

        public string GetCardtypeName(int id)
        {
            string name = "";

            // Looks up the card type's name by id. An empty string comes back when the lookup
            // gives no value.
            string command = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};",
                                            DB_ColumnNames.name,
                                            this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                                            DB_Tables.IDO360_CardType,
                                            DB_ColumnNames.cardTypeId, id);

            bool tempDisconnect = false;
            if (!this.database.isConnected())
            {
                this.database.Connect();
                tempDisconnect = true;
            }
            List<object> result = this.database.SingleSelect(command);

            if (tempDisconnect)
                this.database.Disconnect();

            if (result.Count == 1)
            {
                name = result[0] as string;
            }

            return name;
        }

        /// <summary>
        /// Deletes all protocol rows for the customer. It neither connects nor disconnects, so the
        /// caller must have a connection open.
        /// </summary>
        public void RemoveProtocolData(int customerID)
        {
            string sqlCommand = string.Format("DELETE FROM {0}{1} WHERE {2}={3};",
                                                this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                                                DB_Tables.IDO360_Protocol,
                                                Col_Protocol.customerId, customerID);
            this.database.ExecuteSQLQuery(sqlCommand);
        }

        /// <summary>
        /// Turns the customer's fields into a list of name/value pairs, serializes that list to
        /// JSON and passes it to the database layer together with the entry.
        /// </summary>
        public void InsertProtocolEntry(ProtocolEntry entry, CCustomerData customerData)
        {
            string protocolData = "";

            List<ProtocolData> dataList = new List<ProtocolData>();

             // A null customerData leaves the list empty, so the JSON stored is "[]".
             if (customerData != null)
             {
                 foreach (CustomerDBData cd in customerData.customerDataList)
                 {
                     string columnValue = "";
                     // BLOB values are logged only as the "[BLOB]" marker, never as their
                     // contents. A null BLOB is logged as an empty string, so "[BLOB]" shows that
                     // data was present.
                     if (cd.column.type == DB_DataType.BLOB)
                     {
                         if (cd.value != null)
                             columnValue = "[BLOB]";
                     }
                     else
                     {
                         if (cd.value != null)
                             columnValue = cd.value.ToString();
                     }

                     ProtocolData protocol = new ProtocolData();
                     protocol.columnName = cd.column.name;
                     protocol.columnValue = columnValue;

                     dataList.Add(protocol);
                 }

                 foreach (SystemDBData sd in customerData.systemDataList)
                 {
                     string columnContent = "";
                     // Picture and signature system fields are treated like BLOBs. Every other
                     // system field is logged with its ToString value.
                     if (sd.column.systemField == ESystemField.sys_picture || sd.column.systemField == ESystemField.sys_signature)
                     {
                         if (sd.value != null)
                             columnContent = "[BLOB]";
                     }
                     else
                     {
                         if (sd.value != null)
                             columnContent = sd.value.ToString();
                     }

                     ProtocolData protocol = new ProtocolData();
                     // System fields are named by their enum member name, while customer fields
                     // use the column's name.
                     protocol.columnName = sd.column.systemField.ToString();
                     protocol.columnValue = columnContent;

                     dataList.Add(protocol);
                 }
             }

             protocolData = JsonConvert.SerializeObject(dataList);

             bool tempDisconnect = false;
             if (!this.database.isConnected())
             {
                 this.database.Connect();
                 tempDisconnect = true;
             }

             // The entry is passed on by ref together with the JSON, inside the temporary
             // connection handling used by other methods in this class.
             this.database.InsertProtocolEntry(ref entry, protocolData);

             if (tempDisconnect)
                 this.database.Disconnect();
        }

        public List<BigInteger> GetProtocolIdsByCardtype(int cardtype)
        {
            List<BigInteger> protocolIds = new List<BigInteger>();

            // Loads the protocol ids for one card type, highest id first.
            string command = string.Format("SELECT {0} ", Col_ProtocolCardtype.protocolId) +
                             string.Format("FROM {0}{1} ", this.database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                                                            DB_Tables.IDO360_Protocol) +
                             string.Format("WHERE {0}={1} ", Col_ProtocolCardtype.cardtypeId, cardtype) +
                             string.Format("ORDER BY {0} DESC;", Col_ProtocolCardtype.protocolId);


            this.database.Connect();
            List<List<object>> selectResults = this.database.Select(command);
            this.database.Disconnect();

            foreach (List<object> objs in selectResults)
            {
                // Access returns the id as an int and the other databases as a long. Both are
                // widened to BigInteger. Unboxing as the wrong type would throw.
                if (this.database is DB_MS_ACCESS)
                {
                    protocolIds.Add((int)objs[0]);
                }
                else
                {
                    protocolIds.Add((long)objs[0]);
                }
            }

            return protocolIds;
        }

        #endregion Common
    }
}
