/*
 * Gives UI code card type, category and customer operations over the shared `database` object.
 * Most methods build SQL text from table and column constants, connect, run the statement and
 * disconnect. Several methods check isConnected first and close only a connection they opened
 * themselves, so they can run inside a caller's open connection. Card type lists are filtered in
 * memory by category and by the current user's role, then optionally given coding info. Static
 * helpers fill the system fields of a CCustomerData object, which InitCustomerDataObject builds
 * with one entry per ESystemField value; the search methods turn raw rows into display values.
 */
using ID_Office_360.src;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;
using ID_Office_360.src.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ID_Office_360.src.Database
{
    /// <summary>
    /// This class is a wrapper for database operations. It can be used by UI classes to execute database
    /// operations without the need to open and close the connections manually.
    /// </summary>
    public partial class DatabaseWrapper
    {
        #region Cardtypes

        /// <summary>
        /// Get a certain cardtype
        /// </summary>
        /// <param name="id"></param>
        /// <param name="withVer"></param>
        /// <param name="ver"></param>
        /// <param name="withCoding"></param>
        /// <returns></returns>
        public IDO360_CardType GetCardtype(int id, bool withVer = false, int ver = 0, bool withCoding = true)
        {
            IDO360_CardType card = new IDO360_CardType();
            // Remembers whether this call opened the connection, so that only a connection opened
            // here is closed below and a caller's open connection stays open.
            bool connectionEstablished = false;
            if (!database.isConnected())
            {
                database.Connect();
                connectionEstablished = true;
            }
            // withCoding is not passed to the database call; version selection depends only on
            // withVer and ver.
            card = database.GetCardtype(id, withVer, ver);
            // Coding info is fetched only when withCoding is true and the system configuration
            // enables the webservice; otherwise uniC10CodingInfo keeps whatever
            // database.GetCardtype returned. The fetch runs before the disconnect below.
            if (withCoding && frmMainApp.GetSysConfig().useUniC10Webservice == true)
            {
                card.uniC10CodingInfo = GetUniC10CodingInformation(card.cardTypeId);
            }
            if (connectionEstablished) database.Disconnect();
            return card;
        }

        /// <summary>
        /// Get all cardtypes
        /// </summary>
        /// <param name="withoutLayoutFile"></param>
        /// <returns></returns>
        public List<IDO360_CardType> GetLayouts(bool withoutLayoutFile = false, bool withCoding = true)
        {
            List<IDO360_CardType> cards = new List<IDO360_CardType>();

            var connectionEstablished = false;
            if (!database.isConnected())
            {
                connectionEstablished = true;
                database.Connect();
            }

            // The connection is closed right after the fetch; the category, role and coding steps
            // below work on the in-memory list.
            cards = database.GetCardTypes(withoutLayoutFile);
            if (connectionEstablished) database.Disconnect();

            // With categories in use, only card types whose catId equals the CurrentCat setting
            // remain. For example, with CurrentCat 2, types with catId 0, 1 or 3 are removed.
            if (frmMainApp.GetSysConfig().useCategory)
            {
                var currentCat = Properties.Settings.Default.CurrentCat;
                // Walks backwards so that RemoveAt, which shifts later items down, never moves an
                // item that has not been checked yet.
                for (int i = cards.Count - 1; i >= 0; i--)
                {
                    if (cards[i].catId != currentCat)
                    {
                        cards.RemoveAt(i);
                    }
                }
            }

            // Role filter: a card type stays only if its cardTypeId appears in the current user's
            // role cardTypesList. The inner loop stops at the first match, and types that no entry
            // matches are removed.
            var currentUser = frmMainApp.GetCurrentUser();
            for (int i = cards.Count - 1; i >= 0; i--)
            {
                bool enabled = false;
                foreach (var item in currentUser.userRole.cardTypesList)
                {
                    if (item.cardTypeId == cards[i].cardTypeId)
                    {
                        enabled = true;
                        break;
                    }
                }
                if (!enabled)
                {
                    cards.RemoveAt(i);
                }
            }

            // Coding info is fetched after both filters, so only card types the user can see cause
            // lookups.
            if (withCoding)
            {
                foreach (var item in cards)
                {
                    // A failure for one card clears its coding info, sets codingFiles to an empty
                    // list and moves on, so one failing lookup does not abort the whole list.
                    try
                    {
                        if (frmMainApp.GetSysConfig().useUniC10Webservice)
                        {
                            item.uniC10CodingInfo = GetUniC10CodingInformation(item.cardTypeId);
                        }
                    }
                    catch (Exception)
                    {
                        item.uniC10CodingInfo = null;
                        item.codingFiles = new List<CodingFile>();
                    }
                }
            }

            return cards;
        }

        /// <summary>
        /// Get all cardtype IDs
        /// </summary>
        /// <returns></returns>
        public List<int> GetCardtypeIDs()
        {
            List<int> IDs = new List<int>();
            return IDs;
        }

        /// <summary>
        /// Check if a cardtype exists in the system
        /// </summary>
        /// <param name="cardType">cardtype name</param>
        /// <returns>true if cardtype already exists</returns>
        public bool CardTypeExists(string cardType)
        {
            // Connects and disconnects without checking isConnected, so Disconnect runs even if
            // the connection was open before the call. The lookup is by card type name.
            database.Connect();
            var exists = database.CardTypeExists(cardType);
            database.Disconnect();
            return exists;
        }


        /// <summary>
        /// Create a new cardtype. The cardtype is automaically assigned wiht the current user's group.
        /// </summary>
        /// <param name="newCard">card to create</param>
        public void CreateNewCardType(ref IDO360_CardType newCard, bool WebServiceErr = false)
        {
            database.Connect();
            // newCard is passed by reference, so the cardTypeId read below is its value after the
            // insert.
            database.InsertNewCardType(ref newCard);
            database.Disconnect();
            try
            {
                // The current user's roleId is used as the group ID for the link row. Adding
                // newCard to the in-memory cardTypesList lets GetLayouts' role filter show the new
                // type without reloading the user.
                int groupID = frmMainApp.GetCurrentUser().userRole.roleId;
                frmMainApp.GetCurrentUser().userRole.cardTypesList.Add(newCard);
                // Both values are ints written straight into the text. For example, roleId 4 and
                // card type 17 give "INSERT INTO <link table> (<roleId>, <cardTypeId>) VALUES
                // (4,17);".
                string query = string.Format("INSERT INTO {0} ({1}, {2}) ", DB_Tables.IDO360_UsergroupCardtype, DB_ColumnNames.roleId, DB_ColumnNames.cardTypeId) +
                    string.Format("VALUES ({0},{1});", groupID, newCard.cardTypeId);
                database.Connect();
                database.ExecuteSQLQuery(query);
                database.Disconnect();
                // Role 1 also gets a link to every new card type. When the current role is already
                // 1 this second insert is skipped, so no duplicate link row is written.
                if(groupID != 1)
                {
                    query = string.Format("INSERT INTO {0} ({1}, {2}) ", DB_Tables.IDO360_UsergroupCardtype, DB_ColumnNames.roleId, DB_ColumnNames.cardTypeId) +
                    string.Format("VALUES (1,{0});", newCard.cardTypeId);
                    database.Connect();
                    database.ExecuteSQLQuery(query);
                    database.Disconnect();
                }
            }
            catch (Exception ex) { }
            // Failures while linking roles and while writing the protocol entry are both
            // swallowed, and the card type row created above stays in place.
            try { ProtocolWrapper.CreateProtocolEntry(UserAction.CREATE_CARDTYPE, ProtocolDesc.None, "", 1, newCard.cardTypeId); } catch (Exception ex) { }
        }

        /// <summary>
        /// Update a cardtype
        /// </summary>
        /// <param name="card">card to update</param>
        public void UpdateCardtype(IDO360_CardType card, bool WebServiceErr = false)
        {
            // Plain pass-through with its own connect and disconnect; it does not check
            // isConnected first.
            database.Connect();
            database.UpdateCardType(card);
            database.Disconnect();
        }

        /// <summary>
        /// Update the version of a cardtype
        /// </summary>
        /// <param name="card">Card to update</param>
        public void UpdateCardTypeVersion(IDO360_CardType card)
        {
            // Same connect, call, disconnect pattern as UpdateCardtype, using the version update.
            database.Connect();
            database.UpdateCardTypeVersion(card);
            database.Disconnect();
        }

        /// <summary>
        /// Deletes a cardtype
        /// </summary>
        /// <param name="card">card to delete</param>
        public void DeleteCardType(IDO360_CardType card)
        {
            try
            {
                // The protocol entry is written before deletion, while the card type still exists.
                // A failure to write it does not stop the delete.
                ProtocolWrapper.CreateProtocolEntry(UserAction.DELETE_CARDTYPE, ProtocolDesc.None, "", 1, card.cardTypeId);
            }
            catch (Exception ex) { }
            int cardID = card.cardTypeId;
            // Access needs no schema prefix; other database types qualify the table with "dbo.".
            string prefix = database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.";
            // Three separate deletes follow: the card type row, then its role links, then its
            // version rows. Each is its own ExecuteSQLQuery call with its own connect and
            // disconnect, and an exception from one skips the ones after it.
            string query = string.Format("DELETE FROM {0}{1} WHERE {2}={3};", prefix, DB_Tables.IDO360_CardType, DB_ColumnNames.cardTypeId, cardID);
            database.Connect();
            database.ExecuteSQLQuery(query);
            database.Disconnect();

            query = string.Format("DELETE FROM {0}{1} WHERE {2}={3};", prefix, DB_Tables.IDO360_UsergroupCardtype, DB_ColumnNames.cardTypeId, cardID);
            database.Connect();
            database.ExecuteSQLQuery(query);
            database.Disconnect();

            query = string.Format("DELETE FROM {0}{1} WHERE {2}={3};", prefix, DB_Tables.IDO360_CardTypeVersion, DB_ColumnNames.cardTypeId, cardID);
            database.Connect();
            database.ExecuteSQLQuery(query);
            database.Disconnect();
        }

        /// <summary>
        /// get the number of related customers by cardtype ID
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public Dictionary<int, int> GetCustomerCounter(SystemConfiguration config)
        {
            // Maps card type ID to the number of customer reference rows of that type for the
            // active table.
            Dictionary<int, int> counter = new Dictionary<int, int>();

            // Count total cards
            string query = string.Format("SELECT COUNT([{0}]),[{1}] ", RequiredCustomerFields.cardType, RequiredCustomerFields.cardType) +
                string.Format("FROM {0}[{1}] ", database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.", DB_Tables.IDO360_CustomerTableReference) +
                string.Format("WHERE ([{0}] IS NOT NULL AND {1}={2}) ", RequiredCustomerFields.cardType, CustomerTableReference.mappingID, config.activeTableID) +
                string.Format("GROUP BY [{0}];", RequiredCustomerFields.cardType);

            database.Connect();
            var rows = database.Select(query);
            database.Disconnect();
            foreach (var row in rows)
            {
                // Both casts need the provider to return int values. Keys are unique because of
                // GROUP BY. For example, rows (12, 3) and (5, 7) give {3: 12, 7: 5}.
                counter.Add((int)row[1], (int)row[0]);
            }
            return counter;
        }

        /// <summary>
        /// get the number of related customers by cardtype ID
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public Dictionary<int, int> GetCustomerCounterFromTable(CustomerField cardtypeField, List<IDO360_CardType> cards, SystemConfiguration config)
        {
            // Gives the same result shape as GetCustomerCounter, but counts directly in the
            // configured customer table using the column named by cardtypeField.
            Dictionary<int, int> counter = new Dictionary<int, int>();

            // Count total cards
            string query = $"SELECT COUNT([{cardtypeField.name}]),[{cardtypeField.name}] " +
                $"FROM {(database.GetDbType() == DB_TYPE.ACCESS ? "": "[" + GetShemaName() + "].")}[{config.customerTable}] WHERE [{cardtypeField.name}] IS NOT NULL" +
                GetBcomString() + $" GROUP BY [{cardtypeField.name}];";

            database.Connect();
            var rows = database.Select(query);
            database.Disconnect();
            foreach (var row in rows)
            {
                // INT columns hold the card type ID directly and become the key. Any other column
                // type is treated as holding the card type name, which is matched against cards
                // below.
                if (cardtypeField.type == DB_DataType.INT)
                {
                    counter.Add((int)row[1], (int)row[0]);
                }
                else
                {
                    try
                    {
                        // row[1] as string is null for a non-string value, and a null never equals
                        // a card name, so such rows add nothing. Example: a row (8, "Visitor") and
                        // a card named "Visitor" with ID 5 add {5: 8}.
                        var name = row[1] as string;
                        foreach (var card in cards)
                        {
                            // string.Equals compares ordinal and case-sensitive. If two cards
                            // share a name, Add throws on the duplicate key, and the empty catch
                            // skips the rest of that row's cards only.
                            if (card.name.Equals(name))
                            {
                                counter.Add(card.cardTypeId, (int)row[0]);
                            }
                        }
                    }
                    catch(Exception) { }
                }
            }
            return counter;
        }

        /// <summary>
        /// Query all categories from the database.
        /// </summary>
        public List<IDO360_CardCategory> GetCategories()
        {
            List<IDO360_CardCategory> cats = new List<IDO360_CardCategory>();
            // Columns are selected in the order id, name, description, and the row indices 0, 1
            // and 2 below rely on that order.
            string query = string.Format("SELECT {0}, {1}, {2} FROM {3}{4};", Col_CardCategory.id, Col_CardCategory.name, Col_CardCategory.description, database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.", DB_Tables.IDO360_CardCategory);
            database.Connect();
            var rows = database.Select(query);
            database.Disconnect();
            foreach (var row in rows)
            {
                int id = (int)row[0];
                // A null name or description becomes an empty string. A non-null value that is not
                // a string becomes null through the as cast.
                string name = row[1] != null ? row[1] as string : "";
                string desc = row[2] != null ? row[2] as string : "";
                IDO360_CardCategory cat = new IDO360_CardCategory();
                cat.id = id;
                cat.name = name;
                cat.description = desc;
                cats.Add(cat);
            }
            return cats;
        }

        /// <summary>
        /// Create a new category
        /// </summary>
        /// <param name="cat"></param>
        public void CreateNewCategory(IDO360_CardCategory cat)
        {
            // The id column is not written, so its value is left to the database. Name and
            // description go through EscStr and are wrapped in single quotes.
            string query = string.Format("INSERT INTO {0} ", DB_Tables.IDO360_CardCategory) +
                string.Format("({0},{1}) ", Col_CardCategory.name, Col_CardCategory.description) +
                "VALUES ('" + EscStr(cat.name) + "','" + EscStr(cat.description) + "');";
            database.Connect();
            database.ExecuteSQLQuery(query);
            database.Disconnect();
        }

        /// <summary>
        /// Update a category
        /// </summary>
        /// <param name="cat"></param>
        public void UpdateCategory(IDO360_CardCategory cat)
        {
            string prefix = database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.";
            // For example, id 3 and name "Staff" give "UPDATE dbo.<table> SET
            // <name>='Staff',<description>='...' WHERE <id>=3;", with no prefix on Access.
            string query = string.Format("UPDATE {0}{1} ", prefix, DB_Tables.IDO360_CardCategory) +
                "SET " +
                string.Format("{0}='{1}',", Col_CardCategory.name, EscStr(cat.name)) +
                string.Format("{0}='{1}' ", Col_CardCategory.description, EscStr(cat.description)) +
                "WHERE " +
                string.Format("{0}={1};", Col_CardCategory.id, cat.id);
            database.Connect();
            database.ExecuteSQLQuery(query);
            database.Disconnect();
        }

        /// <summary>
        /// Delete a category
        /// </summary>
        /// <param name="id"></param>
        public void DeleteCategory(int id)
        {
            string prefix = database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.";
            string query = string.Format("DELETE FROM {0}{1} WHERE {2}={3};", prefix, DB_Tables.IDO360_CardCategory, Col_CardCategory.id, id);
            database.Connect();
            database.ExecuteSQLQuery(query);
            database.Disconnect();
            // Card types that pointed to the deleted category get catId 0. With categories in use,
            // GetLayouts then shows them only when CurrentCat is 0.
            query = string.Format("UPDATE {0}{1} SET {2}=0 WHERE {3}={4};", prefix, DB_Tables.IDO360_CardType, DB_ColumnNames.catId, DB_ColumnNames.catId, id);
            database.Connect();
            database.ExecuteSQLQuery(query);
            database.Disconnect();
        }
        #endregion

        #region Customer

        #region System fields related methods
        /// <summary>
        /// Set the cardID filed of a customerData object
        /// </summary>
        /// <param name="cardId">cardId that sohuld be set</param>
        /// <param name="customerData">customerData object</param>
        public static void SetCardId(int cardId, ref CCustomerData customerData)
        {
            // Only the first sys_cardId entry is changed; if the list has no such entry, nothing
            // happens.
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_cardId)
                {
                    // Zero is stored as null, so a card id of 0 clears the field instead of
                    // writing 0.
                    if (cardId == 0)
                    {
                        item.value = null;
                    }
                    else
                    {
                        item.value = cardId;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Set the user and date fields for creation
        /// </summary>
        /// <param name="user"></param>
        /// <param name="date"></param>
        /// <param name="customerData"></param>
        public static void SetCreated(IDO360_User user, DateTime date, ref CCustomerData customerData)
        {
            // Two separate scans, each stopping at its first match. value holds the user ID and
            // displayValue the user name, and a missing field is skipped without error.
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_createdByUser)
                {
                    item.value = user.userId;
                    item.displayValue = user.userName;
                    break;
                }
            }
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_createdDate)
                {
                    item.value = date;
                    // DateTime.ToString without a format uses the current culture, so the display
                    // text depends on the machine's culture settings.
                    item.displayValue = date.ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Set the user and date fields for printing
        /// </summary>
        /// <param name="user"></param>
        /// <param name="date"></param>
        /// <param name="customerData"></param>
        public static void SetPrinted(IDO360_User user, DateTime date, ref CCustomerData customerData)
        {
            // Same pattern as SetCreated, applied to the printed-by and printed-date fields.
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_printedByUser)
                {
                    item.value = (int)user.userId;
                    item.displayValue = user.userName;
                    break;
                }
            }
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_printedDate)
                {
                    item.value = (DateTime)date;
                    item.displayValue = date.ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Set signature string
        /// </summary>
        /// <param name="base64"></param>
        /// <param name="customerData"></param>
        public static void SetSignature(string base64, ref CCustomerData customerData)
        {
            // displayValue keeps the base64 text and value holds the decoded bytes; a null or
            // empty string stores null. Invalid base64 makes Convert.FromBase64String throw
            // FormatException after displayValue has already been set.
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_signature)
                {
                    item.displayValue = base64;
                    if (string.IsNullOrEmpty(base64))
                    {
                        item.value = null;
                    }
                    else
                    {
                        item.value = Convert.FromBase64String(base64);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Set picture string
        /// </summary>
        /// <param name="base64"></param>
        /// <param name="customerData"></param>
        public static void SetPicture(string base64, ref CCustomerData customerData)
        {
            // Same as SetSignature, applied to the picture field: the text goes to displayValue
            // and the decoded bytes to value.
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_picture)
                {
                    item.displayValue = base64;
                    if (string.IsNullOrEmpty(base64))
                    {
                        item.value = null;
                    }
                    else
                    {
                        item.value = Convert.FromBase64String(base64);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Set mail adr
        /// </summary>
        /// <param name="mail"></param>
        /// <param name="customerData"></param>
        public static void SetMail(string mail, ref CCustomerData customerData)
        {
            // The address is stored unchanged as both value and displayValue; a missing field is
            // skipped.
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_emailAddr)
                {
                    item.value = mail;
                    item.displayValue = mail;
                    break;
                }
            }
        }

        /// <summary>
        /// Set UID fields
        /// </summary>
        /// <param name="uid1">first value</param>
        /// <param name="uid2">second value</param>
        /// <param name="customerData">reference to customerData object</param>
        public static void SetUIDs(string uid1, string uid2, ref CCustomerData customerData)
        {        
            // Each UID is set in its own scan, so one missing field does not stop the other from
            // being set.
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_uid1)
                {
                    item.value = uid1;
                    item.displayValue = uid1;
                    break;
                }
            }
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_uid2)
                {
                    item.value = uid2;
                    item.displayValue = uid2;
                    break;
                }
            }
        }

        /// <summary>
        /// Set cardtype field
        /// </summary>
        /// <param name="cardtype">new cardtype ID</param>
        /// <param name="customerData">reference to CustomerData object</param>
        public static void SetCardtype(int cardtype, ref CCustomerData customerData, string cardtypeName = "")
        {
            // The object's cardtype property is updated even if the list has no sys_cardType
            // entry. The display text is cardtypeName, which is empty when not given.
            customerData.cardtype = cardtype;
            foreach (var item in customerData.systemDataList)
            {
                if (item.column.systemField == ESystemField.sys_cardType)
                {
                    item.value = cardtype;
                    item.displayValue = cardtypeName;
                    break;
                }
            }
        }

        /// <summary>
        /// Get the cardtype of a certain customer
        /// </summary>
        /// <param name="customerID"></param>
        /// <returns></returns>
        public int GetCustomerCardtype(int customerID)
        {
            int res = 0;
            // Reads the card type from the reference table for this customer, limited to the
            // active table mapping.
            string query = string.Format("SELECT {0} FROM ", RequiredCustomerFields.cardType) +
                string.Format("{0} WHERE ", DB_Tables.IDO360_CustomerTableReference) +
                string.Format("{0}={1} AND {2}={3};", CustomerTableReference.customerID, customerID, CustomerTableReference.mappingID, frmMainApp.GetSysConfig().activeTableID);
            bool needsToHandleConnection = false;
            if (!database.isConnected())
            {
                database.Connect();
                needsToHandleConnection = true;
            }
            var cardtypeValue = database.SingleSelect(query);
            if (needsToHandleConnection) database.Disconnect();
            // Only a one-element result with a non-null value is used, and that value must be an
            // int for the cast. In every other case the method returns 0.
            if (cardtypeValue.Count == 1 && cardtypeValue[0] != null)
            {
                res = (int)cardtypeValue[0];
            }
            return res;
        }

        /// <summary>
        /// Get the cardtype of a certain customer
        /// </summary>
        /// <param name="customerID"></param>
        /// <returns></returns>
        public string GetCustomerCardtypeFromTable(int customerID, string columnName)
        {
            string res = "";
            // Table, column and key names go in as given, without brackets or schema prefix.
            string query = $"SELECT {columnName} FROM {frmMainApp.GetSysConfig().customerTable} WHERE " +
                $"{frmMainApp.GetSysConfig().customerPrimaryKey}={customerID};";
            bool needsToHandleConnection = false;
            if (!database.isConnected())
            {
                database.Connect();
                needsToHandleConnection = true;
            }
            var cardtypeValue = database.SingleSelect(query);
            if (needsToHandleConnection) database.Disconnect();
            // Any value is converted with ToString, so an int ID 5 comes back as "5". A missing or
            // null value gives "".
            if (cardtypeValue.Count == 1 && cardtypeValue[0] != null)
            {
                res = cardtypeValue[0].ToString();
            }
            return res;
        }
        #endregion

        /// <summary>
        /// Created a new entry in the user table
        /// </summary>
        /// <param name="entry"></param>
        public void CreateNewCustomerEntry(ref CCustomerData entry)
        {
            bool needsToHandleConnection = false;
            if (!database.isConnected())
            {
                database.Connect();
                needsToHandleConnection = true;
            }
            // entry is passed on by reference, so any change or replacement made by the insert
            // reaches the caller.
            database.InsertNewCustomerEntry(ref entry);
            if (needsToHandleConnection) database.Disconnect();
        }

        /// <summary>
        /// Insert the system data of a customer entry
        /// </summary>
        /// <param name="entry"></param>
        public void InsertCustomerSystemData(CCustomerData entry, bool create = false)
        {
            // The reference data is written first, then the picture is saved to file with the
            // create flag. Both steps share one try with an empty catch, so a failure in either
            // gives the caller no signal, and an insert failure also skips the picture save.
            try
            {
                bool needsToHandleConnection = false;
                if (!database.isConnected())
                {
                    database.Connect();
                    needsToHandleConnection = true;
                }
                database.InsertCustomerReferenceData(entry);
                if (needsToHandleConnection) database.Disconnect();
                PictureFromFileWrapper pictureWrapper = new PictureFromFileWrapper(frmMainApp.GetSysConfig().pictureConfig);
                pictureWrapper.SavePictureToFile(entry, create);
            }
            catch (Exception ex){ }
        }

        /// <summary>
        /// Get the CustomerId from the system by some value and the column containing this value
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public int GetCustomerIDFromCustomerTable(CustomerField column, object value, string customerTable, string pk)
        {
            int customerID = 0;
            string valueStr = "";
            // Text and DATETIME columns are escaped with EscStr and quoted. Other types go through
            // ToSqlLiteral. For example, VARCHAR "A12" becomes 'A12' and INT 42 becomes 42.
            if (column.type == DB_DataType.VARCHAR || column.type == DB_DataType.NVARCHAR ||
                column.type == DB_DataType.VARCHAR_MAX || column.type == DB_DataType.NVARCHAR_MAX ||
                column.type == DB_DataType.DATETIME)
            {
                valueStr = "'" + EscStr(value as string) + "'";
            }
            else
            {
                valueStr = ToSqlLiteral(value);
            }
            string primaryKey = "";
            bool needsToHandleConnection = false;
            if (!database.isConnected())
            {
                database.Connect();
                needsToHandleConnection = true;
            }
            primaryKey = pk;
            // Outside Access the table is qualified with the bracketed schema from GetShemaName.
            // The pk argument names the column that is selected.
            string query = $"SELECT [{primaryKey}] FROM {(database.GetDbType() == DB_TYPE.ACCESS ? "" : "[" + GetShemaName() + "].")}[{customerTable}] WHERE [{column.name}]={valueStr};";
            var idCustomer = database.SingleSelect(query);
            if (needsToHandleConnection) database.Disconnect();
            // Returns 0 when there is no single non-null result. A key value that is not an int
            // makes the cast throw.
            if (idCustomer.Count == 1 && idCustomer[0] != null)
            {
                customerID = (int)idCustomer[0];
            }
            return customerID;
        }

        /// <summary>
        /// Get the CustomerId from the system by some value and the column containing this value
        /// </summary>
        /// <param name="systemColumn"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public int GetCustomerIDFromSystem(SystemField systemColumn, object value)
        {
            int customerID = 0;

            string valueStr = "";
            // Only VARCHAR is escaped here. Other string types, such as the NVARCHAR email field,
            // still end up quoted, because ToSqlLiteral quotes every value that is not a number.
            if (systemColumn.type == DB_DataType.VARCHAR)
            {
                valueStr = "'" + EscStr(value as string) + "'";
            }
            else
            {
                valueStr = ToSqlLiteral(value);
            }

            bool needsToHandleConnection = false;
            if (!database.isConnected())
            {
                database.Connect();
                needsToHandleConnection = true;
            }
            // systemFieldName is the ESystemField name without "sys_", and it is used directly as
            // the column name in the reference table.
            string query = string.Format("SELECT [{0}] FROM {1}[{2}] ", CustomerTableReference.customerID, database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.", DB_Tables.IDO360_CustomerTableReference) +
                string.Format("WHERE [{0}]={1} AND {2}={3};", systemColumn.systemFieldName, valueStr, CustomerTableReference.mappingID, frmMainApp.GetSysConfig().activeTableID);
            var idCustomer = database.SingleSelect(query);
            if (needsToHandleConnection) database.Disconnect();
            if (idCustomer.Count == 1 && idCustomer[0] != null)
            {
                customerID = (int)idCustomer[0];
            }
            return customerID;
        }

        /// <summary>
        /// Format a non-text value as an SQL literal. Numbers are written as they are, other values are quoted.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string ToSqlLiteral(object value)
        {
            // A null value gives an empty string, so nothing is written after the "=" in the
            // callers' WHERE clauses.
            if (value == null)
            {
                return "";
            }
            if (value is sbyte || value is byte || value is short || value is ushort ||
                value is int || value is uint || value is long || value is ulong ||
                value is float || value is double || value is decimal)
            {
                // The invariant culture keeps the decimal point, so 1.5 stays "1.5" even where the
                // current culture uses a comma.
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            // Every other value, such as a DateTime or bool, is converted with the current
            // culture, passed through EscStr and quoted; true becomes 'True'.
            return "'" + EscStr(Convert.ToString(value)) + "'";
        }

        /// <summary>
        /// Create a new customer data object
        /// </summary>
        /// <returns></returns>
        public CCustomerData InitCustomerDataObject(SystemConfiguration conf)
        {
            CCustomerData cCustomerData = new CCustomerData();
            // The primary key column, active mapping ID and customer table are copied from conf,
            // so the object stays tied to the configuration it was built with.
            cCustomerData.primaryKeyColumn = conf.customerPrimaryKey;
            cCustomerData.mappingID = conf.activeTableID;
            cCustomerData.customerTable = conf.customerTable;
            foreach (ESystemField systemField in Enum.GetValues(typeof(ESystemField)))
            {
                SystemField systemFieldColumn = new SystemField();
                // For example, sys_uid1 becomes "uid1", which is the column name that the search
                // and lookup methods put into SQL.
                systemFieldColumn.systemFieldName = systemField.ToString().Replace("sys_", "");
                systemFieldColumn.systemField = systemField;
                // Enum.Parse needs a localeComponent member with exactly the same name as each
                // ESystemField value, or it throws ArgumentException and no object is returned.
                systemFieldColumn.localeName = LocaleWrapper.GetMsg((localeComponent)Enum.Parse(typeof(localeComponent), systemField.ToString()));
                AddSystemType(ref systemFieldColumn);

                SystemDBData systemDBData = new SystemDBData();
                systemDBData.column = systemFieldColumn;
                cCustomerData.systemDataList.Add(systemDBData);
            }
            return cCustomerData;
        }

        /// <summary>
        /// Add a system datatype to the given system column
        /// </summary>
        /// <param name="field"></param>
        private static void AddSystemType(ref SystemField field)
        {
            // Sets the database type of each known system field: IDs and users are INT, dates
            // DATETIME, UIDs VARCHAR, email NVARCHAR, picture and signature BLOB. Any other value
            // keeps its existing type.
            switch (field.systemField)
            {
                case ESystemField.sys_cardId:
                    field.type = DB_DataType.INT;
                    break;
                case ESystemField.sys_cardType:
                    field.type = DB_DataType.INT;
                    break;
                case ESystemField.sys_picture:
                    field.type = DB_DataType.BLOB;
                    break;
                case ESystemField.sys_createdByUser:
                    field.type = DB_DataType.INT;
                    break;
                case ESystemField.sys_createdDate:
                    field.type = DB_DataType.DATETIME;
                    break;
                case ESystemField.sys_uid1:
                    field.type = DB_DataType.VARCHAR;
                    break;
                case ESystemField.sys_uid2:
                    field.type = DB_DataType.VARCHAR;
                    break;
                case ESystemField.sys_printedByUser:
                    field.type = DB_DataType.INT;
                    break;
                case ESystemField.sys_printedDate:
                    field.type = DB_DataType.DATETIME;
                    break;
                case ESystemField.sys_emailAddr:
                    field.type = DB_DataType.NVARCHAR;
                    break;
                case ESystemField.sys_signature:
                    field.type = DB_DataType.BLOB;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Add the customer columns to a given CustomerData object
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="entry"></param>
        public void AddCustomerColumns(List<CustomerField> fields, ref CCustomerData entry)
        {
            // Adds one entry per field in the same order as fields, each with a null value, so the
            // customerDataList order follows the caller's field order.
            foreach (var item in fields)
            {
                CustomerDBData column = new CustomerDBData();
                column.column = item;
                column.value = null;
                entry.customerDataList.Add(column);
            }
        }

        #region Searching

        /// <summary>
        /// Select system fields into a list of lists object
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        public List<List<object>> GetSystemEntryList(List<int> IDs, List<SystemField> fields, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            // An empty ID list returns at once, which also avoids building an empty "IN ()"
            // clause.
            if (IDs.Count == 0)
            {
                return new List<List<object>>();
            }
            string idStr = "";
            foreach (int id in IDs)
            {
                idStr += $"{id},";
            }
            // Removes the trailing comma; for example, IDs [3, 8, 12] give "3,8,12".
            idStr = idStr.Remove(idStr.Length - 1, 1);

            // Each row is laid out as [0] the customerID and [i + 1] the value for fields[i]; the
            // loop below depends on this offset of one.
            string query = string.Format("SELECT {0},", CustomerTableReference.customerID);
            foreach (var item in fields)
            {
                query += item.systemFieldName + ",";
            }
            // Drops the last comma. With no fields this is the comma after customerID, which
            // leaves the customerID alone in the select list.
            query = query.Substring(0, query.Length - 1);

            query = string.Format("{0} FROM {1} WHERE ", query, DB_Tables.IDO360_CustomerTableReference) +
                string.Format("({0}={1} AND ", CustomerTableReference.mappingID, frmMainApp.GetSysConfig().activeTableID) +
                string.Format("{0} IN ({1}));", CustomerTableReference.customerID, idStr);
            // Unlike most methods here, this one neither opens nor closes the main connection, so
            // it runs on whatever connection state the caller has set up.
            var list = database.Select(query);
            PictureFromFileWrapper pictureWrapper = new PictureFromFileWrapper(frmMainApp.GetSysConfig().pictureConfig);
            // The picture wrapper is connected only when pictures are stored in files, and it is
            // disconnected at the end under the same condition.
            if (frmMainApp.GetSysConfig().pictureConfig.picturesInFile)
            {
                pictureWrapper.Connect();
            }
            foreach (var elem in list)
            {
                for (int i = 0; i < fields.Count; i++)
                {
                    var type = fields[i].systemField;
                    switch (type)
                    {
                        case ESystemField.sys_cardType:
                            if (elem[i + 1] != null)
                            {
                                try
                                {
                                    // Replaces the card type ID with its name from cards. An
                                    // unknown ID makes First throw, and the value becomes "". A
                                    // null value stays null.
                                    elem[i + 1] = cards.Where(x => x.cardTypeId == (int)elem[i + 1]).ToList().First().name;
                                }
                                catch (Exception ex)
                                {
                                    elem[i + 1] = "";
                                }
                            }
                            break;
                        case ESystemField.sys_picture:
                            try
                            {
                                if (frmMainApp.GetSysConfig().pictureConfig.picturesInFile)
                                {
                                    // When pictures are stored in files, the column value is
                                    // replaced by the bytes looked up by customerID in elem[0]. If
                                    // that fails, the selected value is kept.
                                    elem[i + 1] = pictureWrapper.GetImageBytes((int)elem[0]);
                                }
                            }
                            catch (Exception ex) { }
                            break;
                        case ESystemField.sys_createdByUser:
                        case ESystemField.sys_printedByUser:
                            if (elem[i + 1] != null)
                            {
                                try
                                {
                                    // Replaces a user ID with the matching userName from users; an
                                    // unknown ID gives "" and a null stays null.
                                    elem[i + 1] = users.Where(x => x.userId == (int)elem[i + 1]).ToList().First().userName;
                                }
                                catch (Exception ex)
                                {
                                    elem[i + 1] = "";
                                }
                            }
                            break;
                        case ESystemField.sys_signature:
                            // The signature value is left as it was selected.
                            break;
                        case ESystemField.sys_createdDate:
                        case ESystemField.sys_uid1:
                        case ESystemField.sys_uid2:
                        default:
                            // All remaining fields become strings, and null becomes "". Dates use
                            // the current culture's default format.
                            if (elem[i + 1] != null)
                            {
                                try
                                {
                                    elem[i + 1] = elem[i + 1].ToString();
                                }
                                catch (Exception ex)
                                {
                                    elem[i + 1] = "";
                                }
                            }
                            else
                            {
                                elem[i + 1] = "";
                            }
                            break;
                    }
                }
            }
            if (frmMainApp.GetSysConfig().pictureConfig.picturesInFile)
            {
                pictureWrapper.Disconnect();
            }
            return list;
        }

        /// <summary>
        /// Select the top 100 entries by the given columns
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public List<List<object>> SelectTop100System(List<SystemField> fields)
        {
            // The TOP clause limits the result to 100 rows; the system column names are put in
            // brackets.
            string query = "SELECT TOP 100 ";
            foreach (var item in fields)
            {
                query += "[" + item.systemFieldName + "],";
            }
            query = query.Substring(0, query.Length - 1);
            // There is no customerID column here, so row index i matches fields[i] directly, and
            // the values are returned without conversion.
            query = string.Format("{0} FROM {1} ", query, DB_Tables.IDO360_CustomerTableReference) +
                string.Format("WHERE {0}={1};", CustomerTableReference.mappingID, frmMainApp.GetSysConfig().activeTableID);
            database.Connect();
            var entries = database.Select(query);
            database.Disconnect();
            return entries;
        }

        /// <summary>
        /// Select the top 100 entries by the given columns
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public List<List<object>> SelectTop100(List<CustomerField> fields)
        {
            // The primary key comes first, so each row is [0] the key and [i + 1] the value for
            // fields[i]. The customer table name is inserted without brackets.
            string query = $"SELECT TOP 100 [{frmMainApp.GetSysConfig().customerPrimaryKey}],";
            foreach (var item in fields)
            {
                query += "[" + item.name + "],";
            }
            query = query.Substring(0, query.Length - 1);
            query += $" FROM {frmMainApp.GetSysConfig().customerTable};";
            database.Connect();
            var entries = database.Select(query);
            database.Disconnect();

            for (int currentRow = 0; currentRow < entries.Count; currentRow++)
            {
                var row = entries[currentRow];
                for (int i = 0; i < fields.Count; i++)
                {
                    var type = fields[i].type;
                    switch (type)
                    {
                        case DB_DataType.INT_PRIMARY_KEY:
                        case DB_DataType.BIGINT_PRIMARY_KEY:
                        case DB_DataType.INT:
                        case DB_DataType.TINYINT:
                        case DB_DataType.BIGINT:
                            {
                                if (row[i + 1] != null)
                                {
                                    // Values that are already long are kept as they are, so 64-bit
                                    // keys are not cut down. Any other integer value is converted
                                    // to int; for example, a byte 7 becomes int 7.
                                    row[i + 1] = row[i + 1] is long ? row[i + 1] : Convert.ToInt32(row[i + 1]);
                                }
                            }
                            break;
                        case DB_DataType.VARCHAR:
                        case DB_DataType.VARCHAR_MAX:
                        case DB_DataType.NVARCHAR:
                        case DB_DataType.NVARCHAR_MAX:
                            {
                                if (row[i + 1] != null)
                                {
                                    row[i + 1] = row[i + 1].ToString();
                                }
                            }
                            break;
                        case DB_DataType.DATETIME:
                            {
                                if (row[i + 1] != null)
                                {
                                    // Uses the fixed pattern two-digit day, dot, two-digit month,
                                    // dot, four-digit year, whatever the current culture is. The
                                    // cast requires the provider to return a DateTime.
                                    row[i + 1] = ((DateTime)row[i + 1]).ToString("dd.MM.yyyy");
                                }
                            }
                            break;
                        case DB_DataType.BIT:
                            {
                                if (row[i + 1] != null)
                                {
                                    // BIT values become their ToString text. Column types not
                                    // listed in this switch, such as BLOB, are returned as
                                    // selected.
                                    row[i + 1] = row[i + 1].ToString();
                                }
                            }
                            break;
                    }
                }
            }
            return entries;
        }
        #endregion
        #endregion
    }
}
