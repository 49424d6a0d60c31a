/*
 * Reads and writes the database rows behind card numbering, the coding setup of each card type and
 * user groups, inside the partial DatabaseWrapper class that holds the shared database connection
 * object. Every statement is built as a SQL string with no owner prefix for Access and "dbo."
 * otherwise, and text values are passed through EscStr. Most read methods connect only when the
 * connection is closed and disconnect again afterwards, so a connection the caller already had
 * open stays open. Write methods call Connect and Disconnect around each single statement. The
 * save methods compare what is stored with the in-memory lists: they delete rows that are no
 * longer listed, insert new entries and update the rest, and the get methods rebuild those lists
 * for one card type or group.
 */
using ID_Office_360.UniC10Webservice;
using ID_Office_360.src.DataStructures;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;


namespace ID_Office_360.src.Database
{
    public partial class DatabaseWrapper
    {
        #region SELECTS

        /// <summary>
        /// Tells whether a card ID is already used in the active customer table. Without pkCol any
        /// matching row counts. With pkCol a match counts only when its key differs from pkVal, so
        /// the record being edited does not clash with its own card ID.
        /// </summary>
        public bool CardIdExists(string cardId, string customerTable, string cardIdCol, string pkCol = "", string pkVal = "")
        {
            bool cardIdExists = false;

            if (string.IsNullOrEmpty(cardId))
            {
                return false;
            }
            decimal cardIdNumber;
            // Accepts digits with an optional sign, surrounding whitespace and a decimal point,
            // read in the invariant culture. Anything else, such as letters or thousands
            // separators, returns false before any query runs.
            if (!decimal.TryParse(cardId, NumberStyles.Integer | NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture, out cardIdNumber))
            {
                return false;
            }
            // Re-formats the parsed value so it goes into the SQL as a bare number: "007" becomes
            // "7" and " +42 " becomes "42".
            cardId = cardIdNumber.ToString(CultureInfo.InvariantCulture);
            // Besides the card ID, the query filters the mapping column on the active table ID
            // from the system config, so only rows of the currently active customer table mapping
            // are checked.
            string query = "SELECT [" + customerTable + "]." +
                "[" + cardIdCol + "]" +
                " FROM " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : "[dbo].") +
                "[" + customerTable + "] " +
                "WHERE [" + customerTable + "]." +
                "[" + cardIdCol + "]=" + cardId + " " +
                string.Format("AND [{0}].[{1}]={2};", customerTable,
                CustomerTableReference.mappingID, frmMainApp.GetSysConfig().activeTableID);

            if (!string.IsNullOrEmpty(pkCol))
            {

                // Adds the key column as a second value so each match can be compared with pkVal.
                query = "SELECT [" + customerTable + "]." +
                    "[" + cardIdCol + "],[" + customerTable + "]." +
                    "[" + pkCol + "]" +
                    " FROM " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : "[dbo].") +
                    "[" + customerTable + "] " +
                    "WHERE [" + customerTable + "]." +
                    "[" + cardIdCol + "]=" + cardId + " " +
                    string.Format("AND [{0}].[{1}]={2};", customerTable,
                    CustomerTableReference.mappingID, frmMainApp.GetSysConfig().activeTableID);
                // Connects only if the connection is closed and remembers having done so, so the
                // caller's connection state is restored after the select.
                bool reconnect = false;
                if (!database.isConnected())
                {
                    database.Connect();
                    reconnect = true;
                }
                List<List<object>> rows = database.Select(query);
                if (reconnect)
                    database.Disconnect();
                foreach (List<object> row in rows)
                {
                    // Compares the key as text with pkVal and skips rows whose key is null.
                    // Example: pkVal "15" with matches keyed 15 and 22 gives true because of the
                    // 22 row; a single match keyed 15 gives false.
                    if (row[1] != null && !row[1].ToString().Equals(pkVal))
                    {
                        cardIdExists = true;
                        break;
                    }
                }
            }
            else
            {
                bool reconnect = false;
                if (!database.isConnected())
                {
                    database.Connect();
                    reconnect = true;
                }
                List<object> result = database.SingleSelect(query);
                if (reconnect)
                    database.Disconnect();

                // SingleSelect gives the values of the first row. A non-null first value means
                // some row holds this card ID.
                if (result.Count > 0)
                {
                    if (result[0] != null) cardIdExists = true;
                }
            }
            return cardIdExists;
        }
        /// <summary>
        /// Returns the highest card ID stored for one card type in the customer reference table.
        /// When the type has no rows, MAX yields NULL and the method returns 0.
        /// </summary>
        public int GetMaxCardnumber(int cardtypeId)
        {
            string query = string.Format("SELECT MAX([{0}]) FROM {1}[{2}] ",
                RequiredCustomerFields.cardId,
                database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                DB_Tables.IDO360_CustomerTableReference)

                + string.Format("WHERE [{0}]={1};",
                RequiredCustomerFields.cardType, cardtypeId);
            // Access gets the identifiers without square brackets; the opening and closing
            // brackets are removed in two separate passes.
            if (database.GetDbType() == DB_TYPE.ACCESS)
            {
                query = query.Replace("[", "");
            }
            if (database.GetDbType() == DB_TYPE.ACCESS)
            {
                query = query.Replace("]", "");
            }
            bool reconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                reconnect = true;
            }
            List<object> result = database.SingleSelect(query);
            if (reconnect)
                database.Disconnect();

            if (result[0] == null) return 0;
            // Convert.ToInt32 accepts whichever numeric type the provider returns for MAX.
            return System.Convert.ToInt32(result[0]);
        }

        /// <summary>
        /// Finds the highest card ID across all card types except those marked autoNum in
        /// cardtypes. One grouped query returns the maximum per card type. Types that are absent
        /// from the list still count. Example: maxima of 50 for type 1 (autoNum), 30 for type 2 and
        /// 40 for type 3 give 40; no rows at all give 0.
        /// </summary>
        public int GetMaxGlobalCardId(List<IDO360_CardType> cardtypes)
        {
            int globalCardID = 0;
            string query = string.Format("SELECT MAX([{0}]),[{1}] ",
                RequiredCustomerFields.cardId, RequiredCustomerFields.cardType)
                + string.Format("FROM {0}[{1}]",
                database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.", DB_Tables.IDO360_CustomerTableReference)
                + string.Format(" GROUP BY [{0}];", RequiredCustomerFields.cardType);

            if (database.GetDbType() == DB_TYPE.ACCESS)
            {
                query = query.Replace("[", "");
            }
            if (database.GetDbType() == DB_TYPE.ACCESS)
            {
                query = query.Replace("]", "");
            }
            bool reconnect = false;
            if (!database.isConnected())
            {
                database.Connect();
                reconnect = true;
            }
            List<List<object>> rows = database.Select(query);
            if (reconnect)
                database.Disconnect();

            List<int> collectMaxID = new List<int>();
            foreach (List<object> row in rows)
            {
                // A null type or a null maximum is read as 0, so a group with a null type is
                // compared as card type 0.
                int cardTypeID = (row[1] == null) ? 0 : System.Convert.ToInt32(row[1]);
                int maxID = (row[0] == null) ? 0 : System.Convert.ToInt32(row[0]);
                bool autoCardType = false;
                foreach (IDO360_CardType cardType in cardtypes)
                {
                    if (cardType.autoNum && cardType.cardTypeId == cardTypeID)
                    {
                        autoCardType = true;
                        break;
                    }
                }
                if (!autoCardType)
                {
                    collectMaxID.Add(maxID);
                }
            }
            // After ascending order the last element is the largest collected maximum, which
            // becomes the result.
            collectMaxID = collectMaxID.OrderBy(x => x).Distinct().ToList();
            if (collectMaxID.Count > 0)
            {
                globalCardID = collectMaxID[collectMaxID.Count - 1];
            }
            return globalCardID;
        }

        /// <summary>
        /// Loads the UniC10 coding setup stored in a card type's JSON settings, then fills in the
        /// current commission XML and version of each coding file from the UniC10 web service.
        /// Returns null when no single settings value comes back or when the service finds no
        /// commissions.
        /// </summary>
        public UniC10CodingInformation GetUniC10CodingInformation(int cardtypeId)
        {
            UniC10CodingInformation uniC10Batch = null;
            string query = string.Format("SELECT {0} ", ECardtypeSettings.settingsJSON)
                + string.Format("FROM {0}{1} WHERE {2}={3};",
               database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
               DB_Tables.IDO360_CardType, Col_CardtypeUniC10Commission.cardtypeId, cardtypeId);

            bool reconnect = false;
            if (!database.isConnected())
            {
                reconnect = true;
                database.Connect();
            }
            List<object> result = database.SingleSelect(query);
            if (reconnect)
                database.Disconnect();

            // Exactly one value means the settings column of an existing card type row was read.
            // The JSON is deserialized as a whole card type, but only its uniC10CodingInfo part is
            // copied.
            if (result.Count == 1)
            {
                IDO360_CardType loadCardtype = (IDO360_CardType)JsonConvert.DeserializeObject(result[0] as string, typeof(IDO360_CardType));
                uniC10Batch = new UniC10CodingInformation();
                uniC10Batch.savedCommission = loadCardtype.uniC10CodingInfo.savedCommission;
                uniC10Batch.batchName = loadCardtype.uniC10CodingInfo.batchName;
                uniC10Batch.codingBatchId = loadCardtype.uniC10CodingInfo.codingBatchId;
                uniC10Batch.commissions = loadCardtype.uniC10CodingInfo.commissions;

                if (uniC10Batch != null)
                {
                    UniC10Wrapper wr = new UniC10Wrapper();
                    // Asks the web service for the commissions of the saved commission. An empty
                    // answer makes the method return null even though settings were found.
                    List<ID_Office_360.UniC10Webservice.Commission> commissions =  wr.GetCommissions(uniC10Batch.savedCommission);
                    if (commissions.Count == 0)
                        return null;

                    // Matches each returned commission to the coding file with the same id and
                    // copies in its XML and version ID. Coding files without a match keep the
                    // values read from the JSON.
                    foreach (ID_Office_360.UniC10Webservice.Commission c in commissions)
                    {
                        foreach (CodingFile cf in uniC10Batch.commissions)
                        {
                            if (cf.id == c.commissionID)
                            {
                                cf.codingSettings.xmlString = c.commissionVersion.xmlFile;
                                cf.codingSettings.CommissionVersionID = c.commissionVersion.commissionVersionID;
                                break;
                            }
                        }
                    }
                }
            }

            return uniC10Batch;
        }

        /// <summary>
        /// Rebuilds the coding files of a card type in two steps: first the file names from the
        /// card type coding-file table, then, for each file, its variable-data rows filtered by
        /// file name and card type.
        /// </summary>
        public List<CodingFile> GetCodingFiles(int cardTypeId)
        {
            List<CodingFile> codingFiles = new List<CodingFile>();

            string query = string.Format("SELECT {0} ", DB_ColumnNames.codingFile)
                + string.Format("FROM {0}{1} WHERE {2}={3};",
               database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
               DB_Tables.IDO360_CardtypeCodingFile, DB_ColumnNames.cardTypeId, cardTypeId);

            bool reconnect = false;
            if (!database.isConnected())
            {
                reconnect = true;
                database.Connect();
            }
            List<List<object>> rows = database.Select(query);
            if (reconnect)
                database.Disconnect();

            // Each file starts with only its name. The per-file query below adds its fields to
            // codingFields, so a new CodingFile must already have that list.
            foreach (List<object> row in rows)
            {
                CodingFile cf = new CodingFile();
                cf.fileName = row[0] as string;
                codingFiles.Add(cf);
            }
            foreach (CodingFile cf in codingFiles)
            {
                query = string.Format("SELECT {0},{1},{2},{3} ", Col_CodingfileVardata.id, Col_CodingfileVardata.useDBColumn, Col_CodingfileVardata.areaName, Col_CodingfileVardata.val)
                    + string.Format("FROM {0}{1} ", database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_CodingfileVardata)
                    + string.Format("WHERE {0}='{1}' ", Col_CodingfileVardata.codingFile, EscStr(cf.fileName))
                    + string.Format("AND {0}={1};", Col_CodingfileVardata.cardtypeId, cardTypeId);
                // If this method opened the connection itself, the first select has already closed
                // it, so each per-file select reopens and closes it. A connection the caller had
                // open stays open throughout.
                if (reconnect)
                    database.Connect();
                List<List<object>> fieldRows = database.Select(query);
                if (reconnect)
                    database.Disconnect();

                foreach (List<object> fieldRow in fieldRows)
                {
                    CodingField cfd = new CodingField();

                    // These are unboxing casts, so the provider must return the id as int and the
                    // use-column flag as byte; any other type makes the cast throw
                    // InvalidCastException. The flag is true only for the value 1.
                    cfd.id = (int)fieldRow[0];
                    cfd.useDbColumn = (byte)fieldRow[1] == 1;
                    cfd.areaName = fieldRow[2] as string;
                    cfd.value = fieldRow[3] as string;
                    cf.codingFields.Add(cfd);
                }
            }
            return codingFiles;
        }
        #endregion

        #region INSERT/UPDATE
        /// <summary>
        /// Stores a card type's UniC10 commission choice and the field values of its commissions. A
        /// savedCommission of 0 deletes both the commission row and all variable data of the card
        /// type, then returns. Otherwise the commission row is updated or inserted, variable data
        /// of commissions no longer listed is deleted, and each field is inserted or updated.
        /// </summary>
        public void SaveCardtypeUniC10Commission(int cardtypeId, UniC10CodingInformation uniC10Coding)
        {

            if (uniC10Coding.savedCommission == 0)
            {
                string deleteQuery = string.Format("DELETE FROM {0}{1} WHERE {2}={3}",
                    database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_CardtypeUniC10Commission, Col_CardtypeUniC10Commission.cardtypeId, cardtypeId);
                database.Connect();
                database.ExecuteSQLQuery(deleteQuery);
                database.Disconnect();

                deleteQuery = string.Format("DELETE FROM {0}{1} WHERE {2}={3}",
                    database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_CardtypeUniC10Vardata, Col_UniC10Vardata.cardtypeId, cardtypeId);
                database.Connect();
                database.ExecuteSQLQuery(deleteQuery);
                database.Disconnect();
                return;
            }
            string query = string.Format("SELECT {0},{1} ", Col_CardtypeUniC10Commission.id,
                Col_CardtypeUniC10Commission.unic10commission)
                + string.Format("FROM {0}{1} ", database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                DB_Tables.IDO360_CardtypeUniC10Commission)
                + string.Format("WHERE {0}={1};", Col_CardtypeUniC10Commission.cardtypeId, cardtypeId);

            database.Connect();
            List<object> result = database.SingleSelect(query);
            database.Disconnect();
            bool commissionRowExits = false;
            int tableID = 0;
            // SingleSelect yields two values only when a commission row exists for the card type.
            // Its id then keys the UPDATE below.
            if (result.Count == 2)
            {
                if (result[0] != null)
                {
                    int savedCommission = System.Convert.ToInt32(result[1]);
                }
                tableID = System.Convert.ToInt32(result[0]);
                commissionRowExits = true;
            }

            if (commissionRowExits)
            {
                string commission = uniC10Coding.savedCommission == 0 ? "NULL" : uniC10Coding.savedCommission.ToString();
                query = string.Format("UPDATE {0}{1} ", database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_CardtypeUniC10Commission)
                    + string.Format("SET {0}={1},", Col_CardtypeUniC10Commission.unic10commission, commission)
                    + string.Format("{0}='{1}',", Col_CardtypeUniC10Commission.unic10codingBatch, EscStr(uniC10Coding.batchName))
                    + string.Format("{0}={1} ", Col_CardtypeUniC10Commission.unic10CodingBatchId, uniC10Coding.codingBatchId)
                    + string.Format("WHERE {0}={1};", Col_CardtypeUniC10Commission.id, tableID);
                database.Connect();
                database.ExecuteSQLQuery(query);
                database.Disconnect();
            }
            else
            {
                string commission = uniC10Coding.savedCommission == 0 ? "NULL" : uniC10Coding.savedCommission.ToString();
                // The row id is left to the database. The batch name is quoted, while the
                // commission and batch id go in as bare numbers.
                query = string.Format("INSERT INTO {0} ", DB_Tables.IDO360_CardtypeUniC10Commission)
                    + string.Format("({0}, {1}, {2},{3}) ", Col_CardtypeUniC10Commission.unic10commission, Col_CardtypeUniC10Commission.cardtypeId,
                    Col_CardtypeUniC10Commission.unic10codingBatch, Col_CardtypeUniC10Commission.unic10CodingBatchId)
                    + string.Format("VALUES ({0},{1},'{2}',{3});", commission, cardtypeId, EscStr(uniC10Coding.batchName), uniC10Coding.codingBatchId);

                database.Connect();
                database.ExecuteSQLQuery(query);
                database.Disconnect();
            }
            //UniC10Vardata
            string exceptions = "";

            // Builds one "commissionId<>x" condition per coding file, so the DELETE below keeps
            // the rows of every listed commission. Example: ids 4 and 7 give "…<>4 AND …<>7 AND ".
            foreach (CodingFile cf in uniC10Coding.commissions)
            {
                exceptions += string.Format("{0}<>{1} AND ", Col_UniC10Vardata.commissionId, cf.id);
            }
            // Cutting the last five characters removes the trailing " AND ". The commission list
            // must not be empty here, because Substring would then get a negative length and
            // throw.
            exceptions = exceptions.Substring(0, exceptions.Length - "AND ".Length - 1);

            query = string.Format("DELETE FROM {0}{1} WHERE ", database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_CardtypeUniC10Vardata)
                    + string.Format("{0}={1} AND {2};", Col_UniC10Vardata.cardtypeId, cardtypeId, exceptions);
            database.Connect();
            database.ExecuteSQLQuery(query);
            database.Disconnect();

            foreach (CodingFile cf in uniC10Coding.commissions)
            {
                foreach (CodingField cvd in cf.codingFields)
                {
                    // A field id of 0 marks a field that is not stored yet, so it is inserted. Any
                    // other id updates that row, restricted to this card type, and also rewrites
                    // its commission id.
                    if (cvd.id == 0)
                    {
                        query = string.Format("INSERT INTO {0} ", DB_Tables.IDO360_CardtypeUniC10Vardata)
                     + string.Format("({0},{1},{2},{3}, {4}) ", Col_UniC10Vardata.commissionId, Col_UniC10Vardata.useDBColumn,
                     Col_UniC10Vardata.areaName, Col_UniC10Vardata.val, Col_UniC10Vardata.cardtypeId)
                     + "VALUES "
                     + string.Format("({0},{1},'{2}','{3}',{4});", cf.id, cvd.useDbColumn ? 1 : 0, EscStr(cvd.areaName), EscStr(cvd.value), cardtypeId);
                    }
                    else
                    {
                        query = string.Format("UPDATE {0}{1} ", database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                   DB_Tables.IDO360_CardtypeUniC10Vardata)
                   + "SET "
                   + string.Format("{0}={1},", Col_UniC10Vardata.useDBColumn, cvd.useDbColumn ? 1 : 0)
                   + string.Format("{0}='{1}',", Col_UniC10Vardata.areaName, EscStr(cvd.areaName))
                   + string.Format("{0}='{1}',", Col_UniC10Vardata.val, EscStr(cvd.value))
                   + string.Format("{0}={1} ", Col_UniC10Vardata.commissionId, cf.id)
                   + string.Format("WHERE {0}={1} ", Col_UniC10Vardata.id, cvd.id)
                   + string.Format("AND {0}={1};", Col_UniC10Vardata.cardtypeId, cardtypeId);
                    }
                    database.Connect();
                    database.ExecuteSQLQuery(query);
                    database.Disconnect();
                }
            }
        }

        /// <summary>
        /// Brings a card type's stored coding files and their variable data in line with
        /// codingFiles. An empty list deletes all files and variable data of the card type.
        /// Otherwise new names are inserted, stored names missing from the list are deleted
        /// together with their variable data, and then every field is inserted or updated.
        /// </summary>
        public void SaveCardtypeCodingFiles(int cardtypeId, List<CodingFile> codingFiles)
        {
            string query;
            if (codingFiles.Count == 0)
            {
                query = string.Format("DELETE FROM {0}{1} WHERE {2}={3}",
                    database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_CardtypeCodingFile, DB_ColumnNames.cardTypeId, cardtypeId);
                database.Connect();
                database.ExecuteSQLQuery(query);
                database.Disconnect();

                query = string.Format("DELETE FROM {0}{1} WHERE {2}={3}",
                    database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_CodingfileVardata, DB_ColumnNames.cardTypeId, cardtypeId);
                database.Connect();
                database.ExecuteSQLQuery(query);
                database.Disconnect();
                return;
            }
            var fileNames = new List<string>();
            query = string.Format("SELECT {0} ", DB_ColumnNames.codingFile)
                    + string.Format("FROM {0}{1} ", database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_CardtypeCodingFile)
                    + string.Format("WHERE {0}={1};", DB_ColumnNames.cardTypeId, cardtypeId);
            database.Connect();
            List<List<object>> rows = database.Select(query);
            database.Disconnect();
            // Null names read from the database are skipped, so the comparisons below never get
            // null from the stored side.
            foreach (List<object> row in rows)
            {
                if (row[0] != null)
                {
                    fileNames.Add(row[0] as string);
                }
            }

            foreach (CodingFile cf in codingFiles)
            {
                bool fileExists = false;
                foreach (string st in fileNames)
                {
                    // string.Equals compares ordinally and case-sensitively, so "Card.xml" and
                    // "card.xml" count as different files.
                    if (cf.fileName.Equals(st))
                    {
                        fileExists = true;
                        break;
                    }
                }
                if (!fileExists)
                {
                    string ocFile = string.Format("INSERT INTO {0} ", DB_Tables.IDO360_CardtypeCodingFile)
                        + string.Format("({0},{1}) ", DB_ColumnNames.cardTypeId, DB_ColumnNames.codingFile)
                        + "VALUES"
                        + string.Format("({0},'{1}');", cardtypeId, EscStr(cf.fileName));
                    database.Connect();
                    database.ExecuteSQLQuery(ocFile);
                    database.Disconnect();
                }
            }
            foreach (string st in fileNames)
            {
                bool fileStillExists = false;
                foreach (CodingFile cf in codingFiles)
                {
                    if (st.Equals(cf.fileName))
                    {
                        fileStillExists = true;
                        break;
                    }
                }
                if (!fileStillExists)
                {
                    string delQuery = string.Format("DELETE FROM {0}{1} ", database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_CardtypeCodingFile)
                        + string.Format("WHERE {0}='{1}' AND {2}={3};", DB_ColumnNames.codingFile, EscStr(st),
                        DB_ColumnNames.cardTypeId, cardtypeId);
                    database.Connect();
                    database.ExecuteSQLQuery(delQuery);
                    database.Disconnect();

                    // Removing a file also removes its variable-data rows for this card type,
                    // matched by file name.
                    delQuery = string.Format("DELETE FROM {0}{1} ", database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                   DB_Tables.IDO360_CodingfileVardata)
                       + string.Format("WHERE {0}='{1}' AND {2}={3};", DB_ColumnNames.codingFile, EscStr(st),
                       DB_ColumnNames.cardTypeId, cardtypeId);
                    database.Connect();
                    database.ExecuteSQLQuery(delQuery);
                    database.Disconnect();
                }
            }

            foreach (CodingFile cf in codingFiles)
            {
                foreach (CodingField cvd in cf.codingFields)
                {
                    string vardataQuery = "";
                    // A field id of 0 inserts a new row tied to its file by name. Any other id
                    // updates the row with that id and card type, including its file name.
                    if (cvd.id == 0)
                    {
                        vardataQuery = string.Format("INSERT INTO {0} ", DB_Tables.IDO360_CodingfileVardata)
                        + string.Format("({0},{1},", Col_CodingfileVardata.codingFile, Col_CodingfileVardata.useDBColumn)
                        + string.Format("{0},{1},", Col_CodingfileVardata.areaName, Col_CodingfileVardata.val)
                        + string.Format("{0}) ", Col_CodingfileVardata.cardtypeId)
                        + "VALUES "
                        + string.Format("('{0}',{1},'{2}','{3}',{4});", EscStr(cf.fileName),
                        cvd.useDbColumn ? 1 : 0, EscStr(cvd.areaName), EscStr(cvd.value), cardtypeId);
                    }
                    else
                    {
                        vardataQuery = string.Format("UPDATE {0}{1} ", database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                        DB_Tables.IDO360_CodingfileVardata)
                        + "SET "
                        + string.Format("{0}={1},", Col_CodingfileVardata.useDBColumn, cvd.useDbColumn ? 1 : 0)
                        + string.Format("{0}='{1}',", Col_CodingfileVardata.areaName, EscStr(cvd.areaName))
                        + string.Format("{0}='{1}',", Col_CodingfileVardata.val, EscStr(cvd.value))
                        + string.Format("{0}='{1}' ", Col_CodingfileVardata.codingFile, EscStr(cf.fileName))
                        + string.Format("WHERE {0}={1} ", Col_CodingfileVardata.id, cvd.id)
                        + string.Format("AND {0}={1};", Col_CodingfileVardata.cardtypeId, cardtypeId);
                    }
                    database.Connect();
                    database.ExecuteSQLQuery(vardataQuery);
                    database.Disconnect();
                }
            }
        }

        #endregion

        #region USERGROUPS
        /// <summary>
        /// Loads one user group. When exactly one row matches, the rights JSON is deserialized into
        /// the group object, and then the id, name and a fresh card type list are set from the
        /// columns. The linked card type ids are then read from the group–card type link table
        /// using the group's roleId. If no single row matches, the newly constructed group is kept.
        /// </summary>
        public IDO360_UserGroup GetUserGroup(int id)
        {
            IDO360_UserGroup group = new IDO360_UserGroup();
            string query = "SELECT " + string.Format("{0},{1},{2} ",
                DB_ColumnNames.roleId,
                Col_UserGroup.name,
                Col_UserGroup.rightsJSON)
                + "FROM " + string.Format("{0} ", DB_Tables.IDO360_UserGroup)
                + string.Format("WHERE {0}={1};", DB_ColumnNames.roleId, id);

            bool reconnect = false;
            if (!database.isConnected())
            {
                reconnect = true;
                database.Connect();
            }
            List<List<object>> rows = database.Select(query);
            if (reconnect)
                database.Disconnect();

            if (rows.Count == 1)
            {
                group = (IDO360_UserGroup)JsonConvert.DeserializeObject(rows[0][2] as string, typeof(IDO360_UserGroup));
                // The list is replaced after deserializing, so the card types come only from the
                // link table, not from the JSON, and only cardTypeId is filled on each.
                group.cardTypesList = new List<IDO360_CardType>();
                group.roleId = (int)rows[0][0];
                group.roleName = rows[0][1] as string;
            }
            query = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};",
                DB_ColumnNames.cardTypeId, database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                DB_Tables.IDO360_UsergroupCardtype, DB_ColumnNames.roleId, group.roleId);
            // Reopens the connection for the link query only if this method opened it, because the
            // first select already closed it.
            if (reconnect)
                database.Connect();
            rows = database.Select(query);
            if (reconnect)
                database.Disconnect();


            foreach (List<object> row in rows)
            {
                IDO360_CardType cT = new IDO360_CardType();
                cT.cardTypeId = (int)row[0];
                group.cardTypesList.Add(cT);
            }
            return group;
        }

        /// <summary>
        /// Loads all user groups together with their linked card types and each card type's name.
        /// It runs one query for the groups, one per group for its links and one per link for the
        /// name. Unlike GetUserGroup, it connects and disconnects around each query without
        /// checking the current state.
        /// </summary>
        public List<IDO360_UserGroup> GetUserGroups()
        {
            List<IDO360_UserGroup> groups = new List<IDO360_UserGroup>();
            string query = "SELECT " + string.Format("{0},{1},{2} ",
                DB_ColumnNames.roleId,
                Col_UserGroup.name,
                Col_UserGroup.rightsJSON)
                + "FROM " + string.Format("{0};", DB_Tables.IDO360_UserGroup);

            database.Connect();
            List<List<object>> rows = database.Select(query);
            database.Disconnect();

            foreach (List<object> row in rows)
            {
                // Each row's JSON becomes a group object, and then the id, name and card type list
                // are overwritten from the columns, as in GetUserGroup.
                IDO360_UserGroup group = (IDO360_UserGroup)JsonConvert.DeserializeObject(row[2] as string, typeof(IDO360_UserGroup));
                group.cardTypesList = new List<IDO360_CardType>();
                group.roleId = (int)row[0];
                group.roleName = row[1] as string;
                groups.Add(group);
            }
            foreach (IDO360_UserGroup group in groups)
            {
                query = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};",
                DB_ColumnNames.cardTypeId, database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                DB_Tables.IDO360_UsergroupCardtype, DB_ColumnNames.roleId, group.roleId);
                database.Connect();
                rows = database.Select(query);
                database.Disconnect();

                // The foreach keeps enumerating the link list fetched before the loop; reassigning
                // rows inside it changes only the variable. rows[0][0] requires each linked card
                // type to exist in the card type table.
                foreach (List<object> row in rows)
                {
                    IDO360_CardType cT = new IDO360_CardType();
                    cT.cardTypeId = (int)row[0];
                    query = string.Format("SELECT {0} FROM {1}{2} WHERE {3}={4};",
                        DB_ColumnNames.name,
                        database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                        DB_Tables.IDO360_CardType,
                        DB_ColumnNames.cardTypeId, cT.cardTypeId);
                    database.Connect();
                    rows = database.Select(query);
                    database.Disconnect();
                    cT.name = rows[0][0] as string;
                    group.cardTypesList.Add(cT);
                }
            }
            return groups;
        }

        /// <summary>
        /// Tells whether a user group name is already taken. With id 0 any group with that name
        /// counts; otherwise only a group with a different roleId counts, so a group keeping its
        /// own name passes. Example: a name held by roleId 3 gives false for id 3 and true for id
        /// 5.
        /// </summary>
        public bool UsergroupExists(string name, int id = 0)
        {
            bool groupExists = false;
            string query = string.Format("SELECT {0},{1} FROM {2}{3} ",
                DB_ColumnNames.roleId,
            Col_UserGroup.name, database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
            DB_Tables.IDO360_UserGroup)
            + string.Format("WHERE {0}='{1}';", Col_UserGroup.name, EscStr(name));
            database.Connect();
            List<List<object>> rows = database.Select(query);
            database.Disconnect();
            if (id == 0)
            {
                if (rows.Count > 0)
                {
                    groupExists = true;
                }
            }
            else
            {
                if (rows.Count > 0)
                {
                    foreach (List<object> row in rows)
                    {
                        if ((int)row[0] != id)
                        {
                            groupExists = true;
                            break;
                        }
                    }
                }
            }
            return groupExists;
        }

        /// <summary>
        /// Inserts a group and its card type links, serializing the whole group object into the
        /// rights JSON column. The new roleId is read back by selecting on the name, so it is set
        /// only when exactly one group has that name. The caller gets that id through the ref
        /// parameter.
        /// </summary>
        public void InsertUserGroup(ref IDO360_UserGroup group)
        {
            // On MS SQL the N prefix marks the JSON literal as Unicode, so non-Latin characters
            // are kept.
            string lodingFlag = database.GetDbType() == DB_TYPE.MS_SQL ? "N" : "";
            string query = string.Format("INSERT INTO {0} ", DB_Tables.IDO360_UserGroup)
                + "(" + string.Format("{0},", Col_UserGroup.name)
                + string.Format("{0}", Col_UserGroup.rightsJSON) + ") VALUES ('" + EscStr(group.roleName) + "',"
                + lodingFlag + "'" + EscStr(JsonConvert.SerializeObject(group)) + "')";
            database.Connect();
            database.InsertIntoTable(query);
            database.Disconnect();
            query = string.Format("SELECT {0} FROM {1}",
                DB_ColumnNames.roleId, database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.")
                + string.Format("{0} WHERE {1}='{2}';",
                DB_Tables.IDO360_UserGroup, Col_UserGroup.name, EscStr(group.roleName));
            database.Connect();
            List<List<object>> rows = database.Select(query);
            database.Disconnect();
            if (rows.Count == 1)
            {
                group.roleId = (int)rows[0][0];
            }
            // Each listed card type gets one link row carrying the roleId found above. If the
            // read-back found no single row, the roleId the object already held is used.
            foreach (IDO360_CardType cT in group.cardTypesList)
            {
                query = string.Format("INSERT INTO {0} ({1},{2}) ",
                DB_Tables.IDO360_UsergroupCardtype, DB_ColumnNames.roleId, DB_ColumnNames.cardTypeId)
                + string.Format("VALUES ({0},{1});", group.roleId, cT.cardTypeId);
                database.Connect();
                database.ExecuteSQLQuery(query);
                database.Disconnect();
            }
        }

        /// <summary>
        /// Updates a group's name and rights JSON by roleId, then brings its card type links in
        /// line with cardTypesList: stored links missing from the list are deleted, and listed card
        /// types not yet stored are inserted. Example: stored {1,2,3} with list {2,4} deletes 3 and
        /// 1 and inserts 4.
        /// </summary>
        public void UpdateUserGroup(IDO360_UserGroup group)
        {
            string lodingFlag = database.GetDbType() == DB_TYPE.MS_SQL ? "N" : "";
            string query = string.Format("UPDATE {0}{1} ",
                database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.", DB_Tables.IDO360_UserGroup) + "SET "
                + string.Format("{0}='{1}',", Col_UserGroup.name, EscStr(group.roleName))
                + string.Format("{0}={1}", Col_UserGroup.rightsJSON, lodingFlag)
                + string.Format("'{0}' ", EscStr(JsonConvert.SerializeObject(group)))
                + string.Format("WHERE {0}={1};", DB_ColumnNames.roleId, group.roleId);
            database.Connect();
            database.ExecuteSQLQuery(query);
            database.Disconnect();

            List<int> currentUsergroupCardtypeIDs = new List<int>();
            List<int> cardTypesToRemove = new List<int>();

            //CURRENTLY SAVED CARD TYPES ON USERGROUP
            query = string.Format("SELECT {0} FROM {1}{2} ",
                DB_ColumnNames.cardTypeId, database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                DB_Tables.IDO360_UsergroupCardtype) + string.Format("WHERE {0}={1};", DB_ColumnNames.roleId, group.roleId);
            database.Connect();
            List<List<object>> rows = database.Select(query);
            database.Disconnect();
            foreach (List<object> row in rows)
            {
                currentUsergroupCardtypeIDs.Add((int)row[0]);
            }

            // Walking backwards lets RemoveAt drop an entry without shifting the ones still to be
            // checked. Afterwards the current list holds only the links that stay, and the insert
            // pass uses it to skip card types already stored.
            for (int i = currentUsergroupCardtypeIDs.Count - 1; i >= 0; i--)
            {
                bool cardTypeStillExists = false;
                foreach (IDO360_CardType cT in group.cardTypesList)
                {
                    if (cT.cardTypeId == currentUsergroupCardtypeIDs[i])
                    {
                        cardTypeStillExists = true;
                        break;
                    }
                }
                if (!cardTypeStillExists)
                {
                    cardTypesToRemove.Add(currentUsergroupCardtypeIDs[i]);
                    currentUsergroupCardtypeIDs.RemoveAt(i);
                }
            }
            foreach (int i in cardTypesToRemove)
            {
                // Each removed link is deleted by both role and card type id, so the links of
                // other groups are not touched.
                query = string.Format("DELETE FROM {0}{1} ",
                    database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.",
                    DB_Tables.IDO360_UsergroupCardtype)
                    + string.Format("WHERE {0}={1} AND {2}={3};", DB_ColumnNames.roleId, group.roleId, DB_ColumnNames.cardTypeId, i);
                database.Connect();
                database.ExecuteSQLQuery(query);
                database.Disconnect();
            }
            foreach (IDO360_CardType cT in group.cardTypesList)
            {
                bool cardTypeSaved = false;
                foreach (int i in currentUsergroupCardtypeIDs)
                {
                    if (cT.cardTypeId == i)
                    {
                        cardTypeSaved = true;
                        break;
                    }
                }
                if (!cardTypeSaved)
                {
                    query = string.Format("INSERT INTO {0} ({1},{2}) ",
                    DB_Tables.IDO360_UsergroupCardtype, DB_ColumnNames.roleId, DB_ColumnNames.cardTypeId)
                    + string.Format("VALUES ({0},{1});", group.roleId, cT.cardTypeId);
                    database.Connect();
                    database.ExecuteSQLQuery(query);
                    database.Disconnect();
                }
            }
        }
        #endregion
    }
}
