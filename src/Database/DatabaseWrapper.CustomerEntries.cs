/*
 * Reads customer rows and their system entries from the database and turns raw column values into
 * typed or display-ready values. Customer fields come from the configured customer table, keyed by
 * the configured primary key. System fields such as card id, card type, picture, users and dates
 * come from the customer table reference table, matched by customer ID and a mapping ID. The
 * instance methods build SQL by string concatenation and map result columns back to the caller's
 * lists by position, and several open a connection only when none is open and close it afterwards.
 * GetFinalSearchResult is static and merges the ID lists from separate system and customer
 * searches into one ordered result.
 */
using LicenseMaster;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using ID_Office_360.src.CustomerData;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.Database
{



    public partial class DatabaseWrapper
    {
        /// <summary>
        /// Loads the requested fields for a set of customers and returns one row per match, ordered
        /// like IDs. Each row holds the primary key at index 0 and fields[j] at index j + 1. IDs
        /// drives the ordering even when customerIDStrings supplies the values for the IN clause,
        /// so both lists must describe the same customers. Unlike GetSystemEntryData, this method
        /// does no connection handling.
        /// </summary>
        public List<List<object>> GetCustomerEntryList(List<int> IDs, List<CustomerField> fields, List<CustomerStringMatch> customerIDStrings)
        {

            // An empty IDs list returns an empty result before any SQL is built; without it the
            // trailing-comma removal below would run on an empty string.
            if (IDs.Count == 0)
            {
                return new List<List<object>>();
            }
            string IDSListString = "";

            // id list
            if (customerIDStrings.Count > 0)
            {
                // When string keys are supplied they are quoted and each single quote is doubled,
                // the SQL escape for quotes, so ab'c becomes 'ab''c',; a null key becomes an empty
                // quoted string.
                foreach (CustomerStringMatch match in customerIDStrings)
                {
                    IDSListString += "'" + (match.customerIDString ?? "").Replace("'", "''") + "',";
                }
            }
            else
            {
                // Otherwise the numeric IDs are written unquoted, e.g. [4, 17] gives "4,17,".
                foreach (int id in IDs)
                {
                    IDSListString += string.Format("{0},", id);
                }
            }
            // Drops the last comma, turning "4,17," into "4,17"; this relies on at least one entry
            // having been appended above.
            IDSListString = IDSListString.Remove(IDSListString.Length - 1, 1);

            // The primary key is selected first so rows can be matched back to IDs; square
            // brackets around each column name let names with spaces or reserved words pass
            // through.
            string getCustomerEntryListSQL = "SELECT [" + frmMainApp.GetSysConfig().customerPrimaryKey + "],";
            foreach (CustomerField entry in fields)
            {
                getCustomerEntryListSQL += "[" + entry.name + "],";
            }
            // Removes the comma after the last column; with no fields the query selects only the
            // primary key.
            getCustomerEntryListSQL = getCustomerEntryListSQL.Substring(0, getCustomerEntryListSQL.Length - 1);
            // Access tables are referenced without a schema prefix, other database types as
            // [schema].[table]; GetBcomString() is appended unchanged after the IN clause.
            getCustomerEntryListSQL += " FROM " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : "[" + GetShemaName() + "].") + "[" + frmMainApp.GetSysConfig().customerTable + "] " +
                                       "WHERE [" + frmMainApp.GetSysConfig().customerPrimaryKey + "] IN (" + IDSListString + ")" + GetBcomString() + ";";

            // Column 0 of each row is the key and column j + 1 matches fields[j]; the loop below
            // converts those values in place, so the rows in customerDataList are the same objects
            // later returned.
            List<List<object>> customerDataList = database.Select(getCustomerEntryListSQL);
            //Convert data in list to correct data type
            foreach (List<object> customerData in customerDataList)
            {
                for (int j = 0; j < fields.Count; j++)
                {
                    // Types with no case here keep the object the database returned.
                    switch (fields[j].type)
                    {
                        // All integer kinds, BIGINT included, are converted with Convert.ToInt32,
                        // so callers see an int for each non-null value.
                        case DB_DataType.INT:
                        case DB_DataType.INT_PRIMARY_KEY:
                        case DB_DataType.TINYINT:
                        case DB_DataType.BIGINT:
                        case DB_DataType.BIGINT_PRIMARY_KEY:
                            if (customerData[j + 1] != null)
                            {
                                customerData[j + 1] = Convert.ToInt32(customerData[j + 1]);
                            }
                            break;
                        case DB_DataType.NVARCHAR:
                        case DB_DataType.NVARCHAR_MAX:
                        case DB_DataType.VARCHAR:
                        case DB_DataType.VARCHAR_MAX:
                            if (customerData[j + 1] != null)
                            {
                                customerData[j + 1] = customerData[j + 1].ToString();
                            }
                            break;
                        case DB_DataType.DATETIME:
                            if (customerData[j + 1] != null)
                            {
                                // The cast requires the database to return a DateTime; the value
                                // is rendered as two-digit day, two-digit month and four-digit
                                // year separated by dots.
                                customerData[j + 1] = ((DateTime)customerData[j + 1]).ToString("dd.MM.yyyy");
                            }
                            break;
                        case DB_DataType.BIT:
                            if (customerData[j + 1] != null)
                            {
                                // BIT values become strings, so a boolean shows as "True" or
                                // "False" rather than as a bool.
                                customerData[j + 1] = customerData[j + 1].ToString();
                            }
                            break;
                    }
                }

            }

            // Sort list
            List<List<object>> toReturn = new List<List<object>>();
            // Rebuilds the result in the order of IDs: for each requested ID every returned row is
            // scanned, so the cost grows with IDs times rows. IDs with no row are skipped and rows
            // whose key is not in IDs are dropped. For example IDs [7, 3] with rows keyed 3 and 7
            // give the row for 7 first.
            for (int i = 0; i < IDs.Count; i++)
            {
                foreach (List<object> data in customerDataList)
                {
                    if (data[0] != null)
                    {
                        // A key returned as a string is parsed; on a match it is replaced by the
                        // int, so later passes compare it through the int path below. A key that
                        // does not parse throws inside the try and the row is skipped for this ID.
                        // The continue moves on to the next row without ending the scan.
                        if (data[0] is string)
                        {
                            try
                            {
                                int checkId = Convert.ToInt32(data[0]);
                                if (checkId == IDs[i])
                                {
                                    data[0] = checkId;
                                    toReturn.Add(data);
                                }
                            }
                            catch (Exception) { }
                            continue;
                        }
                        // Integer keys are unboxed directly, so this path expects a boxed int; the
                        // break stops at the first row with this ID.
                        if ((int)data[0] == IDs[i])
                        {
                            toReturn.Add(data);
                            break;
                        }
                    }
                }

            }
            return toReturn;

        }

        /// <summary>
        /// Fills the system values of several customers with one query on the customer table
        /// reference table and derives each displayValue. The column list and the mapping ID in the
        /// WHERE come from customerData[0], so every entry must share that entry's systemDataList
        /// layout and mapping ID. Card type and user names are looked up in the passed cards and
        /// users lists rather than queried, which keeps this to a single database call.
        /// </summary>
        public void GetSystemEntries(ref List<CCustomerData> customerData, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            // An empty list returns before customerData[0] is read below.
            if (customerData.Count == 0)
            {
                return;
            }
            string IDSListString = "";
            // Builds a comma-separated list of primary keys, e.g. "12,15," which the next step
            // trims to "12,15".
            foreach (CCustomerData data in customerData)
            {
                IDSListString += string.Format("{0},", data.primaryKeyValue);
            }
            IDSListString = IDSListString.Remove(IDSListString.Length - 1, 1);

            // Column 0 of each result row is the customer ID; column j + 1 matches
            // systemDataList[j] of the first entry.
            string getSystemEntryListSQL = string.Format("SELECT {0},", CustomerTableReference.customerID);
            foreach (SystemDBData entry in customerData[0].systemDataList)
            {
                getSystemEntryListSQL += entry.column.systemFieldName + ",";
            }
            getSystemEntryListSQL = getSystemEntryListSQL.Substring(0, getSystemEntryListSQL.Length - 1);
            getSystemEntryListSQL = string.Format("{0} FROM {1} WHERE ", getSystemEntryListSQL, DB_Tables.IDO360_CustomerTableReference) +
                                    string.Format("({0}={1} AND ", CustomerTableReference.mappingID, customerData[0].mappingID) +
                                    string.Format("{0} IN ({1}));", CustomerTableReference.customerID, IDSListString);

            // Each returned row is matched against every customer by primary key, so a customer
            // with no reference row keeps its previous values.
            List<List<object>> systemDataList = database.Select(getSystemEntryListSQL);



            foreach (List<object> systemdata in systemDataList)
            {
                for (int i = 0; i < customerData.Count; i++)
                {
                    // The cast requires the customer ID to come back as a boxed int.
                    if (customerData[i].primaryKeyValue == (int)systemdata[0])
                    {
                        for (int j = 0; j < customerData[i].systemDataList.Count; j++)
                        {
                            // The raw value is stored first and the switch derives displayValue
                            // from it; fields with no case here, such as sys_signature, keep their
                            // existing displayValue.
                            customerData[i].systemDataList[j].value = systemdata[j + 1];

                            switch (customerData[i].systemDataList[j].column.systemField)
                            {
                                case ESystemField.sys_cardId:
                                    customerData[i].systemDataList[j].displayValue = customerData[i].systemDataList[j].value == null ? "" : customerData[i].systemDataList[j].value.ToString();
                                    break;
                                case ESystemField.sys_cardType:
                                    // A missing or zero card type resets cardtype to 0 with an
                                    // empty display value; any other value is stored as the
                                    // customer's cardtype and named through the cards list.
                                    if (customerData[i].systemDataList[j].value == null || (int)customerData[i].systemDataList[j].value == 0)
                                    {
                                        customerData[i].cardtype = 0;
                                        customerData[i].systemDataList[j].displayValue = "";
                                        break;
                                    }
                                    customerData[i].cardtype = customerData[i].systemDataList[j].value == null ? 0 : (int)customerData[i].systemDataList[j].value;
                                    int cardTypeId = customerData[i].cardtype;
                                    try
                                    {
                                        // First throws when no card in the list has this ID, and
                                        // the catch turns that into an empty display value.
                                        customerData[i].systemDataList[j].displayValue = cards.Where(x => x.cardTypeId == cardTypeId).ToList().First().name;
                                    }
                                    catch (Exception)
                                    {
                                        customerData[i].systemDataList[j].displayValue = "";
                                    }
                                    break;
                                case ESystemField.sys_picture:
                                    if (customerData[i].systemDataList[j].value != null)
                                    {
                                        // Only arrays longer than one byte are decoded; a null,
                                        // empty or one-byte value gives an empty display value.
                                        byte[] imageBytes = (byte[])customerData[i].systemDataList[j].value;

                                        if (imageBytes.Length > 1)
                                        {
                                            try
                                            {
                                                System.Drawing.Image loadedImage = null;
                                                // The image is copied into a new Bitmap inside the
                                                // using block because an image loaded with
                                                // Image.FromStream needs its stream to stay open;
                                                // the copy stays valid after the stream and source
                                                // image are disposed. Decoding or conversion errors
                                                // give an empty display value.
                                                using (MemoryStream ms = new MemoryStream(imageBytes))
                                                using (System.Drawing.Image streamImage = System.Drawing.Image.FromStream(ms))
                                                {
                                                    loadedImage = new System.Drawing.Bitmap(streamImage);
                                                }
                                                string imgString = ImgProc.ImgProcWrapper.GetImageString((System.Drawing.Bitmap)loadedImage);
                                                customerData[i].systemDataList[j].displayValue = imgString;
                                            }
                                            catch (Exception)
                                            {
                                                customerData[i].systemDataList[j].displayValue = "";
                                            }
                                            break;
                                        }
                                        customerData[i].systemDataList[j].displayValue = "";
                                        break;
                                    }
                                    customerData[i].systemDataList[j].displayValue = "";
                                    break;
                                case ESystemField.sys_createdByUser:
                                    // A zero or null user ID shows as empty; otherwise the
                                    // userName of the first user in users with that ID is shown,
                                    // or empty when none matches.
                                    if (customerData[i].systemDataList[j].value == null || (int)customerData[i].systemDataList[j].value == 0)
                                    {
                                        customerData[i].systemDataList[j].displayValue = "";
                                        break;
                                    }
                                    // val is declared in this case and reused by the
                                    // sys_printedByUser case, since all cases of a switch share
                                    // one scope.
                                    int val = (int)customerData[i].systemDataList[j].value;
                                    try
                                    {
                                        customerData[i].systemDataList[j].displayValue = users.Where(x => x.userId == (int)val).ToList().First().userName;
                                    }
                                    catch (Exception)
                                    {
                                        customerData[i].systemDataList[j].displayValue = "";
                                    }
                                    break;
                                // Dates, UIDs and the email address are shown with their default
                                // ToString text, or empty when null.
                                case ESystemField.sys_createdDate:
                                    customerData[i].systemDataList[j].displayValue = customerData[i].systemDataList[j].value == null ? "" : customerData[i].systemDataList[j].value.ToString();
                                    break;
                                case ESystemField.sys_uid1:
                                    customerData[i].systemDataList[j].displayValue = customerData[i].systemDataList[j].value == null ? "" : customerData[i].systemDataList[j].value.ToString();
                                    break;
                                case ESystemField.sys_uid2:
                                    customerData[i].systemDataList[j].displayValue = customerData[i].systemDataList[j].value == null ? "" : customerData[i].systemDataList[j].value.ToString();
                                    break;
                                case ESystemField.sys_printedByUser:
                                    if (customerData[i].systemDataList[j].value == null || (int)customerData[i].systemDataList[j].value == 0)
                                    {
                                        customerData[i].systemDataList[j].displayValue = "";
                                        break;
                                    }
                                    val = (int)customerData[i].systemDataList[j].value;
                                    try
                                    {
                                        customerData[i].systemDataList[j].displayValue = users.Where(x => x.userId == (int)val).ToList().First().userName;
                                    }
                                    catch (Exception)
                                    {
                                        customerData[i].systemDataList[j].displayValue = "";
                                    }
                                    break;
                                case ESystemField.sys_printedDate:
                                    customerData[i].systemDataList[j].displayValue = customerData[i].systemDataList[j].value == null ? "" : customerData[i].systemDataList[j].value.ToString();
                                    break;
                                case ESystemField.sys_emailAddr:
                                    customerData[i].systemDataList[j].displayValue = customerData[i].systemDataList[j].value == null ? "" : customerData[i].systemDataList[j].value.ToString();
                                    break;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Loads the system values for one customer from the customer table reference table,
        /// derives each displayValue, then hands the entry to PictureFromFileWrapper. Unlike
        /// GetSystemEntries it resolves card type and user names with extra queries, so the
        /// connection must stay open until the switch finishes; it is closed afterwards only if
        /// this method opened it.
        /// </summary>
        public void GetSystemEntryData(ref CCustomerData customerData)
        {
            // Columns are selected in systemDataList order, so result index i maps to
            // systemDataList[i].
            string getSystemEntryListSQL = "SELECT ";
            foreach (SystemDBData entry in customerData.systemDataList)
            {
                getSystemEntryListSQL += entry.column.systemFieldName + ",";
            }
            getSystemEntryListSQL = getSystemEntryListSQL.Substring(0, getSystemEntryListSQL.Length - 1);
            // The row is found by both the mapping ID and the customer ID of the passed entry.
            getSystemEntryListSQL = string.Format("{0} FROM {1} WHERE ", getSystemEntryListSQL, DB_Tables.IDO360_CustomerTableReference) +
                                    string.Format("({0}={1} AND {2}={3});", CustomerTableReference.mappingID, customerData.mappingID, CustomerTableReference.customerID, customerData.primaryKeyValue);

            // Remembers whether this call opened the connection, so a connection the caller
            // already had is left open.
            bool wasNotConnected = false;
            if (!database.isConnected())
            {
                database.Connect();
                wasNotConnected = true;
            }

            List<object> systemDataList = database.SingleSelect(getSystemEntryListSQL);


            // With no matching row the entry's values and display values are left unchanged.
            if (systemDataList.Count > 0)
            {
                for (int i = 0; i < customerData.systemDataList.Count; i++)
                {
                    customerData.systemDataList[i].value = systemDataList[i];
                }

                foreach (SystemDBData data in customerData.systemDataList)
                {
                    switch (data.column.systemField)
                    {
                        case ESystemField.sys_cardId:
                            data.displayValue = data.value == null ? "" : data.value.ToString();
                            break;
                        case ESystemField.sys_cardType:
                            if (data.value == null || (int)data.value == 0)
                            {
                                customerData.cardtype = 0;
                                data.displayValue = "";
                                break;
                            }
                            // A non-zero card type is stored on the customer and its name is read
                            // from the card type table; no row or a null name gives an empty
                            // display value, and a non-string name gives null through the as cast.
                            customerData.cardtype = (int)data.value;
                            string getCardTypeByIDSQL = string.Format("SELECT {0} FROM {1} WHERE {2}={3};", DB_ColumnNames.name, DB_Tables.IDO360_CardType, DB_ColumnNames.cardTypeId, (int)data.value);
                            List<object> name = database.SingleSelect(getCardTypeByIDSQL);
                            if (name.Count == 1 && name[0] != null)
                            {
                                data.displayValue = name[0] as string;
                            }
                            else
                            {
                                data.displayValue = "";
                            }
                            break;
                        case ESystemField.sys_picture:
                            if (data.value != null)
                            {
                                // Decoded as in GetSystemEntries: null values, arrays of one byte
                                // or less and decode errors all give an empty display value.
                                byte[] imageBytes = (byte[])data.value;

                                if (imageBytes.Length > 1)
                                {
                                    try
                                    {
                                        System.Drawing.Image loadedImage = null;
                                        using (MemoryStream ms = new MemoryStream(imageBytes))
                                        using (System.Drawing.Image streamImage = System.Drawing.Image.FromStream(ms))
                                        {
                                            loadedImage = new System.Drawing.Bitmap(streamImage);
                                        }
                                        string imgString = ImgProc.ImgProcWrapper.GetImageString((System.Drawing.Bitmap)loadedImage);
                                        data.displayValue = imgString;
                                    }
                                    catch (Exception)
                                    {
                                        data.displayValue = "";
                                    }
                                }
                                else
                                {
                                    data.displayValue = "";
                                }
                            }
                            else
                            {
                                data.displayValue = "";
                            }
                            break;
                        case ESystemField.sys_signature:
                            if (data.value != null)
                            {
                                // Signatures are decoded the same way as pictures here, although
                                // GetSystemEntries has no case for them.
                                byte[] imageBytes = (byte[])data.value;

                                if (imageBytes.Length > 1)
                                {
                                    try
                                    {
                                        System.Drawing.Image loadedImage = null;
                                        using (MemoryStream ms = new MemoryStream(imageBytes))
                                        using (System.Drawing.Image streamImage = System.Drawing.Image.FromStream(ms))
                                        {
                                            loadedImage = new System.Drawing.Bitmap(streamImage);
                                        }
                                        string imgString = ImgProc.ImgProcWrapper.GetImageString((System.Drawing.Bitmap)loadedImage);
                                        data.displayValue = imgString;
                                    }
                                    catch (Exception)
                                    {
                                        data.displayValue = "";
                                    }
                                }
                                else
                                {
                                    data.displayValue = "";
                                }
                            }
                            else
                            {
                                data.displayValue = "";
                            }
                            break;
                        case ESystemField.sys_createdByUser:
                            // The creator's loginName is read from the user table by user ID; a
                            // zero or null ID, no row or a null name gives an empty display value.
                            if (data.value == null || (int)data.value == 0)
                            {
                                data.displayValue = "";
                                break;
                            }
                            string getUserNameByIDSQL = string.Format("SELECT {0} FROM {1} WHERE {2}={3};", DB_ColumnNames.loginName, DB_Tables.IDO360_User, DB_ColumnNames.userId, (int)data.value);
                            List<object> userName = database.SingleSelect(getUserNameByIDSQL);
                            if (userName.Count == 1 && userName[0] != null)
                            {
                                data.displayValue = userName[0] as string;
                            }
                            else
                            {
                                data.displayValue = "";
                            }
                            break;
                        case ESystemField.sys_createdDate:
                            data.displayValue = data.value == null ? "" : data.value.ToString();
                            break;
                        case ESystemField.sys_uid1:
                            data.displayValue = data.value == null ? "" : data.value.ToString();
                            break;
                        case ESystemField.sys_uid2:
                            data.displayValue = data.value == null ? "" : data.value.ToString();
                            break;
                        case ESystemField.sys_printedByUser:
                            if (data.value == null || (int)data.value == 0)
                            {
                                data.displayValue = "";
                                break;
                            }
                            // The same lookup as for the creator, with its own variable names
                            // because all switch sections share one scope.
                            string getPrintedUserNameByIDSQL = string.Format("SELECT {0} FROM {1} WHERE {2}={3};", DB_ColumnNames.loginName, DB_Tables.IDO360_User, DB_ColumnNames.userId, (int)data.value);
                            List<object> userNamePrinted = database.SingleSelect(getPrintedUserNameByIDSQL);
                            if (userNamePrinted.Count == 1 && userNamePrinted[0] != null)
                            {
                                data.displayValue = userNamePrinted[0] as string;
                            }
                            else
                            {
                                data.displayValue = "";
                            }
                            break;
                        case ESystemField.sys_printedDate:
                            data.displayValue = data.value == null ? "" : data.value.ToString();
                            break;
                        case ESystemField.sys_emailAddr:
                            data.displayValue = data.value == null ? "" : data.value.ToString();
                            break;
                    }
                }
            }
            // Disconnect happens only after the name lookups above, which need the connection.
            if (wasNotConnected)
            {
                database.Disconnect();
            }

            try
            {
                // PictureFromFileWrapper is built from the configured pictureConfig and receives
                // customerData by ref after the database values are set; any exception it throws
                // is swallowed, leaving the database values in place.
                PictureFromFileWrapper pictureFromFileWrapper = new PictureFromFileWrapper(frmMainApp.GetSysConfig().pictureConfig);
                pictureFromFileWrapper.GetPictureFromFile(ref customerData);
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Delegates loading of all given entries to the database object, opening a connection just
        /// for this call when none is open.
        /// </summary>
        public void GetCustomerEntries(ref List<CCustomerData> customerEntry)
        {
            bool wasNotConnected = false;
            if (!database.isConnected())
            {
                database.Connect();
                wasNotConnected = true;
            }

            //Load all customer Data
            database.GetCustomerEntries(ref customerEntry);
            if (wasNotConnected)
            {
                database.Disconnect();
            }
        }

        /// <summary>
        /// Delegates loading of one entry's customer data to the database object, with the same
        /// open-only-if-closed connection handling.
        /// </summary>
        public void GetCustomerEntryData(ref CCustomerData customerData)
        {
            bool wasNotConnected = false;
            if (!database.isConnected())
            {
                database.Connect();
                wasNotConnected = true;
            }


            //Load all customer Data
            database.GetCustomerEntry(ref customerData);
            if (wasNotConnected)
            {
                database.Disconnect();
            }

        }


        /// <summary>
        /// Reads the picture field named in config for one customer from the configured customer
        /// table. Returns an empty string when no row or a null value comes back; a non-string
        /// value yields null through the as cast.
        /// </summary>
        public string GetPictureNameFromCustomerTable(int customerID, PictureConfiguration config)
        {
            string picName = "";
            string getPictureNameFromTableSQL = "SELECT " + config.pictureField + " FROM " + frmMainApp.GetSysConfig().customerTable + " " +
                                                string.Format("WHERE {0}={1};", frmMainApp.GetSysConfig().customerPrimaryKey, customerID);
            bool wasNotConnected = false;
            if (!database.isConnected())
            {
                database.Connect();
                wasNotConnected = true;
            }

            List<object> picResult = database.SingleSelect(getPictureNameFromTableSQL);
            // The single-value check expects one selected column; any other count leaves the empty
            // default.
            if (picResult.Count == 1 && picResult[0] != null)
            {
                try
                {
                    picName = picResult[0] as string;
                }
                catch (Exception)
                { }
            }
            if (wasNotConnected)
            {
                database.Disconnect();

            }


            return picName;
        }

        public void UpdatePictureNameInCustomerTable(int Id, string column, string value)
        {
            // A null or empty value writes an empty string; any other value goes through EscStr
            // before being placed between quotes. Connect and Disconnect are called regardless of
            // the prior connection state, so a connection the caller had open is closed when this
            // returns.
            string updatePictureName = "UPDATE " + frmMainApp.GetSysConfig().customerTable + " SET " + column + "='" + (string.IsNullOrEmpty(value) ? "" : EscStr(value)) + "' " +
                                       string.Format("WHERE {0}={1};", frmMainApp.GetSysConfig().customerPrimaryKey, Id);
            database.Connect();
            database.ExecuteSQLQuery(updatePictureName);

            database.Disconnect();
        }

        /// <summary>
        /// Reads one row of the given columns for a customer and returns the values as strings in
        /// column order, with null shown as an empty string. customerTable picks either the
        /// configured customer table keyed by its primary key, or the customer table reference
        /// table keyed by customer ID and the active table's mapping ID. Returns an empty list when
        /// no columns are given, when the query does not return exactly one row, or when it throws.
        /// </summary>
        public List<string> SelectValues(List<string> colums, int customerId, bool customerTable)
        {
            List<string> values = new List<string>();
            if (colums.Count == 0)
            {
                return values;
            }

            string columnsString = "";
            foreach (string column in colums)
            {
                // Strips brackets and keeps the text before the first comma, e.g. "[Name],x"
                // becomes "Name"; Split always yields at least one part, so First does not throw
                // here.
                string formatedString = column.Replace("[", "").Replace("]", "");
                try
                {
                    formatedString = formatedString.Split(',').ToList().First();
                }
                catch (Exception) { }
                columnsString += formatedString + ",";
            }
            if (!string.IsNullOrEmpty(columnsString))
            {
                columnsString = columnsString.Substring(0, columnsString.Length - 1);
            }
            if (!customerTable)
            {
                // For the reference table every "sys_" in the column list is removed, e.g.
                // "sys_cardId" becomes "cardId".
                columnsString = columnsString.Replace("sys_", "");
            }
            string getValuesByIdSql = "SELECT " + columnsString + " FROM " + (customerTable ? frmMainApp.GetSysConfig().customerTable : DB_Tables.IDO360_CustomerTableReference.ToString()) + " " +
                                      string.Format("WHERE {0}={1}", customerTable ? frmMainApp.GetSysConfig().customerPrimaryKey : CustomerTableReference.customerID.ToString(), customerId) +
                                      (customerTable ? "" : string.Format(" AND {0}={1}", CustomerTableReference.mappingID, frmMainApp.GetSysConfig().activeTableID)) + ";";
            try
            {
                bool wasNotConnected = false;
                if (!database.isConnected())
                {
                    wasNotConnected = true;
                    database.Connect();
                }
                List<List<object>> dataList = database.Select(getValuesByIdSql);
                if (wasNotConnected)
                {
                    database.Disconnect();
                }
                // Values are only taken when exactly one row came back; several matching rows
                // leave the list empty.
                if (dataList.Count == 1 && dataList[0].Count > 0)
                {
                    foreach (object value in dataList[0])
                    {
                        if (value == null)
                        {
                            values.Add("");
                        }
                        else
                        {
                            try
                            {
                                values.Add(value.ToString());
                            }
                            catch (Exception) { }
                        }
                    }

                }
            }
            catch (Exception)
            {
                // On any failure the connection is closed, even one the caller had opened, and the
                // list is returned as it stands.
                database.Disconnect();
            }


            return values;

        }

        /// <summary>
        /// Reports whether the customer's reference row for the active table's mapping ID holds a
        /// card type value. No row or a null value gives false; any other value, 0 included, gives
        /// true.
        /// </summary>
        public bool CustomerContainsCardtype(int customerID)
        {
            bool contains = true;
            string getValuesByIdSql = string.Format("SELECT {0} FROM {1} ", RequiredCustomerFields.cardType, DB_Tables.IDO360_CustomerTableReference) +
                                       string.Format("WHERE {0}={1} AND {2}={3};",
                                                      CustomerTableReference.customerID,
                                                      customerID,
                                                      CustomerTableReference.mappingID,
                                                      frmMainApp.GetSysConfig().activeTableID);

            List<object> default1 = database.SingleSelect(getValuesByIdSql);
            if (default1.Count == 0)
            {
                return false;
            }
            if (default1.Count == 1 && default1[0] == null)
            {
                return false;
            }

            return contains;



        }

        /// <summary>
        /// The same check against a caller-named column of the configured customer table, with the
        /// schema prefix left out for Access and GetBcomString() appended to the WHERE clause.
        /// </summary>
        public bool CustomerTableContainsCardtype(int customerId, string cardtypeColumn)
        {
            bool contains = true;
            string getValuesByIdSql = "SELECT " + (cardtypeColumn) + " FROM " +
                                        ((database.GetDbType() == DB_TYPE.ACCESS) ? "" : "[" + GetShemaName() + "].") +
                                         "[" + frmMainApp.GetSysConfig().customerTable + "] " +
                                        string.Format("WHERE [{0}]={1}{2};", frmMainApp.GetSysConfig().customerPrimaryKey, customerId, GetBcomString());

            List<object> default1 = database.SingleSelect(getValuesByIdSql);
            if (default1.Count == 0)
            {
                return false;
            }

            if (default1.Count == 1 && default1[0] == null)
            {
                return false;
            }

            return contains;



        }


        /// <summary>
        /// Merges the IDs found by a system-field search and a customer-field search into the final
        /// result. Which combination is returned depends on whether a card type filter exists,
        /// whether it asks for NULL, where the card type lives, and the current user's role card
        /// types. LINQ Intersect and Union keep the order of their first operand and drop
        /// duplicates, so sortbySystem mostly swaps the operands to order the result by
        /// foundSystemIDs.
        /// </summary>
        public static List<int> GetFinalSearchResult(List<int> foundSystemIDs, List<int> foundCustomerIDs, List<DbFilterElement> filterList, bool sortbySystem, List<int> allCust, List<int> allSys, bool cardtypeInCustomerTable = false)
        {
            // Customers with no ID in allSys; e.g. allCust [9, 5, 4] and allSys [5, 2, 9] give
            // [4], and with foundCustomerIDs [9, 5, 4] CustNotInSysFilter is [4].
            List<int> CustNotInSys = allCust.Except(allSys).ToList();
            List<int> CustNotInSysFilter = foundCustomerIDs.Intersect(CustNotInSys).ToList();


            bool systemFilter = false;
            // A filter counts as a system or customer filter only when its column is set and its
            // type is not NONE.
            foreach (var item in filterList)
            {
                if (item.systemColumn != null && item.filterType != DbFilterElementType.NONE)
                {
                    systemFilter = true;
                    break;
                }
            }

            bool customerFilter = false;
            foreach (var item in filterList)
            {
                if (item.customerColumn != null && item.filterType != DbFilterElementType.NONE)
                {
                    customerFilter = true;
                    break;
                }
            }


            bool cardTypefilter = false;
            bool cardtypeIsZero = false;
            bool cardtypeInCustTable = false;
            // Detects a card type filter either as an explicit CARDTYPE element, which ends the
            // scan, or as a system card type column linked to a customer column that has an OTHER
            // filter, which also sets cardtypeInCustTable. A NULL condition in either form sets
            // cardtypeIsZero, and once set it stays set.
            foreach (var item in filterList)
            {
                if (item.filterType == DbFilterElementType.CARDTYPE)
                {
                    cardTypefilter = true;
                    if (item.condition == DbFilterCondition.NULL)
                    {
                        cardtypeIsZero = true;
                    }
                    break;
                }
                else if (item.systemColumn != null && item.systemColumn.systemField == ESystemField.sys_cardType && item.linkedToCustomer && !string.IsNullOrEmpty(item.customerColumnLink))
                {

                    foreach (var item2 in filterList)
                    {
                        if (item2.customerColumn != null && item2.customerColumn.name.Equals(item.customerColumnLink) && item2.filterType == DbFilterElementType.OTHER)
                        {
                            cardtypeInCustTable = true;
                            cardTypefilter = true;
                            if (item2.condition == DbFilterCondition.NULL)
                            {
                                cardtypeIsZero = true;
                            }
                            break;
                        }


                    }
                }
            }



            // NULL card type filter: customers without a system entry are kept next to those found
            // by both searches. With foundSystemIDs [5, 2, 9] and the lists above, sortbySystem
            // gives [5, 9] then [4], i.e. [5, 9, 4]; otherwise [4] comes first, giving [4, 9, 5].
            // A card type held in the customer table returns foundCustomerIDs as is, duplicates
            // included.
            if (cardTypefilter && cardtypeIsZero)
            {
                if (sortbySystem)
                {
                    return foundSystemIDs.Intersect(foundCustomerIDs).ToList().Union(CustNotInSysFilter).ToList();
                }
                else if (cardtypeInCustTable)
                {
                    return foundCustomerIDs;
                }
                return CustNotInSysFilter.Union(foundCustomerIDs.Intersect(foundSystemIDs).ToList()).ToList();
            }
            else if (!cardTypefilter && frmMainApp.GetCurrentUser().userRole.cardTypesList.Count == 0)
            {
                if (sortbySystem)
                {
                    return foundSystemIDs.Intersect(foundCustomerIDs).ToList().Union(CustNotInSysFilter).ToList();
                }
                else if (cardtypeInCustTable)
                {
                    return foundCustomerIDs;
                }
                return CustNotInSysFilter.Union(foundCustomerIDs.Intersect(foundSystemIDs).ToList()).ToList();
            }
            else if (cardTypefilter && !cardtypeIsZero)
            {
                if (sortbySystem)
                {
                    if (cardtypeInCustTable)
                    {
                        return foundSystemIDs.Union(foundCustomerIDs).ToList();
                    }
                    else
                    {
                        return foundSystemIDs.Intersect(foundCustomerIDs).ToList();
                    }

                }
                else if (cardtypeInCustTable)
                {
                    return foundCustomerIDs;
                }
                else
                {
                    return foundCustomerIDs.Intersect(foundSystemIDs).ToList();
                }
            }
            else if (!cardTypefilter && frmMainApp.GetCurrentUser().userRole.cardTypesList.Count > 0)
            {
                if (sortbySystem)
                {
                    return foundSystemIDs.Intersect(foundCustomerIDs).ToList().Union(CustNotInSysFilter).ToList();
                }
                else if (cardtypeInCustomerTable)
                {
                    if (systemFilter)
                    {
                        return foundCustomerIDs.Intersect(foundSystemIDs).ToList();
                    }
                    else
                    {
                        return foundCustomerIDs;
                    }
                }
                return foundCustomerIDs.Intersect(foundSystemIDs).ToList().Union(CustNotInSysFilter).ToList();
            }



            else if (systemFilter && customerFilter)
            {
                if (sortbySystem)
                {
                    return foundSystemIDs.Intersect(foundCustomerIDs).ToList();
                }
                else
                {
                    return foundCustomerIDs.Intersect(foundSystemIDs).ToList();
                }
            }
            else if (systemFilter)
            {
                return foundSystemIDs;
            }
            else if (customerFilter)
            {
                return foundCustomerIDs;
            }
            else
            {
                if (sortbySystem)
                {
                    return foundSystemIDs.Union(foundCustomerIDs).ToList();
                }
                else
                {
                    return foundCustomerIDs.Union(foundSystemIDs).ToList();
                }
            }
        }
    }
}
