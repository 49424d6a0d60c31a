/*
 * Moves values between the columns of a customer's own table and the program's system fields. Each
 * system field's configuration.mapToColumn names its customer column, matched by exact,
 * case-sensitive column name; an empty mapToColumn means the field is not mapped.
 * MapCustomerValuesToSystem reads customer values into system fields and resolves card types and
 * users against lists passed in. MapSystemValuesToCustomer writes them back, choosing the typed
 * value or the display text by the customer column's data type. MapCustomerToSystemAtUpdate reads
 * some fields and writes others. All of them change the objects held in one CCustomerData in
 * place, and the file ends with the data classes these methods pass around.
 */
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Encrypting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ID_Office_360.src.Database
{
    public partial class DatabaseWrapper
    {
        /// <summary>
        /// Fills each mapped SystemDBData from its customer column and sets both value (typed) and
        /// displayValue (text). A system field that is unmapped, or whose column name matches no
        /// customer column, keeps its current value and text. Card types are looked up in cards and
        /// creator or printer users in users, so both lists should be loaded before the call.
        /// </summary>
        public static void MapCustomerValuesToSystem(ref CCustomerData data, List<IDO360_CardType> cards, List<IDO360_User> users)
        {
            foreach (SystemDBData field in data.systemDataList)
            {
                if (!string.IsNullOrEmpty(field.column.configuration.mapToColumn))
                {
                    switch (field.column.systemField)
                    {
                        // Card id: the customer value's text becomes displayValue, and value is
                        // its Int32 parse. For example "0042" gives value 42 while displayValue
                        // stays "0042". Empty or unparsable text gives a null value.
                        case ESystemField.sys_cardId:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    try
                                    {
                                        if (customerData.value == null)
                                        {
                                            field.displayValue = "";
                                        }
                                        else
                                        {
                                            field.displayValue = customerData.value.ToString();
                                        }

                                        try
                                        {
                                            if (string.IsNullOrEmpty(field.displayValue))
                                            {
                                                field.value = null;
                                            }
                                            else
                                            {
                                                field.value = Convert.ToInt32(field.displayValue);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            field.value = null;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // Stops at the first customer column whose name matches, so
                                    // later columns with the same name are ignored.
                                    break;
                                }
                            }
                            break;
                        case ESystemField.sys_cardType:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    // A null customer value resets the card type to 0 with empty
                                    // text, and this also clears data.cardtype.
                                    if (customerData.value == null)
                                    {
                                        field.value = 0;
                                        field.displayValue = "";
                                        data.cardtype = 0;
                                        break;
                                    }
                                    // These defaults are set before the lookup, so a name or id
                                    // that is not in cards leaves the card type at 0 with empty
                                    // text.
                                    field.value = 0;
                                    field.displayValue = "";
                                    data.cardtype = 0;
                                    // A string is matched against card type names, exact and
                                    // case-sensitive. Any other type is converted to Int32 and
                                    // matched by cardTypeId, so a long 3 matches the card with id
                                    // 3. A numeric string such as "3" is only compared with names.
                                    if (customerData.value is string)
                                    {
                                        foreach (IDO360_CardType cType in cards)
                                        {
                                            if (cType.name.Equals(customerData.value as string))
                                            {
                                                field.value = cType.cardTypeId;
                                                field.displayValue = cType.name;
                                                data.cardtype = cType.cardTypeId;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // An overflowing or non-convertible value throws here,
                                            // and the empty catch leaves the card type at the
                                            // defaults set above.
                                            int val = Convert.ToInt32(customerData.value);
                                            foreach (IDO360_CardType cType in cards)
                                            {
                                                if (cType.cardTypeId == val)
                                                {
                                                    field.value = cType.cardTypeId;
                                                    field.displayValue = cType.name;
                                                    data.cardtype = cType.cardTypeId;
                                                    break;
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    break;
                                }
                            }
                            break;
                        // Picture and signature: a BLOB column's bytes pass straight through, with
                        // their Base64 text as displayValue. A text column is expected to hold
                        // Base64, which is decoded into value.
                        case ESystemField.sys_picture:
                        case ESystemField.sys_signature:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    if (customerData.column.type == DB_DataType.BLOB)
                                    {
                                        field.value = customerData.value;
                                        try
                                        {
                                            // For example the bytes 1, 2, 3 give "AQID". If the
                                            // value is not a byte array the cast throws, and the
                                            // text becomes empty while value keeps the raw object.
                                            field.displayValue = field.value != null ? Convert.ToBase64String((byte[])field.value) : "";
                                        }
                                        catch (Exception)
                                        {
                                            field.displayValue = "";
                                        }
                                        // This uses continue, not break, so scanning goes on
                                        // through the remaining customer columns instead of
                                        // stopping at the first match.
                                        continue;
                                    }
                                    // The as-cast yields null for non-string values, so a non-BLOB
                                    // column holding another type maps to empty text and a null
                                    // value.
                                    field.displayValue = string.IsNullOrEmpty(customerData.value as string) ? "" : customerData.value as string;
                                    try
                                    {
                                        // "AQID" decodes back to three bytes. Empty or invalid
                                        // Base64 leaves value null while displayValue keeps the
                                        // text.
                                        field.value = string.IsNullOrEmpty(field.displayValue) ? null : Convert.FromBase64String(field.displayValue);
                                    }
                                    catch (Exception)
                                    {
                                        field.value = null;
                                    }
                                }
                            }
                            break;
                        case ESystemField.sys_createdByUser:
                        case ESystemField.sys_printedByUser:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    // Creator and printer user: a null or unmatched value falls
                                    // back to user id 1 shown as "admin". A string is matched
                                    // against userName exactly, and any other value is converted
                                    // to Int32 and matched against userId.
                                    if (customerData.value == null)
                                    {
                                        field.value = 1;
                                        field.displayValue = "admin";
                                        break;
                                    }
                                    // The fallback is set first, so a failed lookup or a
                                    // conversion exception still leaves id 1 and "admin".
                                    field.value = 1;
                                    field.displayValue = "admin";
                                    if (customerData.value is string)
                                    {
                                        foreach (IDO360_User user in users)
                                        {
                                            if (user.userName.Equals(customerData.value as string))
                                            {
                                                field.value = user.userId;
                                                field.displayValue = user.userName;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            int val = Convert.ToInt32(customerData.value);
                                            foreach (IDO360_User user in users)
                                            {
                                                if (user.userId == val)
                                                {
                                                    field.value = user.userId;
                                                    field.displayValue = user.userName;
                                                    break;
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    break;
                                }
                            }
                            break;
                        // Dates: a DATETIME column passes the value through and shows
                        // DateTime.ToString(), which follows the current culture. A text column is
                        // parsed with DateTime.Parse.
                        case ESystemField.sys_createdDate:
                        case ESystemField.sys_printedDate:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    if (customerData.column.type == DB_DataType.DATETIME)
                                    {
                                        field.value = customerData.value;
                                        try
                                        {
                                            // If the value is not a DateTime the cast throws, and
                                            // the text becomes empty while value keeps the raw
                                            // object.
                                            field.displayValue = field.value != null ? ((DateTime)field.value).ToString() : "";
                                        }
                                        catch (Exception)
                                        {
                                            field.displayValue = "";
                                        }
                                        break;
                                    }
                                    // For a text column, a non-string value, or empty or
                                    // unparsable text, gives a null value.
                                    field.displayValue = string.IsNullOrEmpty(customerData.value as string) ? "" : customerData.value as string;
                                    try
                                    {
                                        if (string.IsNullOrEmpty(field.displayValue))
                                        {
                                            field.value = null;
                                        }
                                        else
                                        {
                                            field.value = DateTime.Parse(field.displayValue);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        field.value = null;
                                    }
                                    break;
                                }
                            }
                            break;
                        // The two uid fields and the e-mail address are copied as text only, so
                        // value and displayValue hold the same string. A non-string customer value
                        // gives empty text and a null value.
                        case ESystemField.sys_uid1:
                        case ESystemField.sys_uid2:
                        case ESystemField.sys_emailAddr:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    try
                                    {
                                        field.displayValue = string.IsNullOrEmpty(customerData.value as string) ? "" : customerData.value as string;
                                        try
                                        {
                                            field.value = string.IsNullOrEmpty(field.displayValue) ? null : field.displayValue;
                                        }
                                        catch (Exception)
                                        {
                                            field.value = null;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    break;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes mapped system field values back into their customer columns, the reverse
        /// direction of MapCustomerValuesToSystem. A target column of the matching typed kind (INT,
        /// BLOB or DATETIME) gets the typed value; any other column gets displayValue. Unmapped
        /// fields and names with no matching column are skipped.
        /// </summary>
        public static void MapSystemValuesToCustomer(ref CCustomerData data)
        {
            foreach (SystemDBData field in data.systemDataList)
            {
                if (!string.IsNullOrEmpty(field.column.configuration.mapToColumn))
                {
                    switch (field.column.systemField)
                    {
                        // The card id is never written to the customer side here.
                        case ESystemField.sys_cardId:
                            break;
                        case ESystemField.sys_cardType:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    // For example a card type with id 3 is stored as 3 in an INT
                                    // column and as its name in a text column.
                                    if (customerData.column.type == DB_DataType.INT)
                                    {
                                        customerData.value = field.value;
                                        break;
                                    }
                                    // Card type and user writes copy displayValue even when value
                                    // is null. The picture, date and text cases below substitute
                                    // "" in that situation.
                                    customerData.value = field.displayValue;
                                    break;
                                }
                            }
                            break;
                        case ESystemField.sys_picture:
                        case ESystemField.sys_signature:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    if (customerData.column.type == DB_DataType.BLOB)
                                    {
                                        customerData.value = field.value;
                                        break;
                                    }
                                    // A text column receives the Base64 text produced on the read
                                    // side, or "" when there is no image.
                                    customerData.value = field.value != null ? field.displayValue : "";
                                    break;
                                }
                            }
                            break;
                        case ESystemField.sys_createdByUser:
                        case ESystemField.sys_printedByUser:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    if (customerData.column.type == DB_DataType.INT)
                                    {
                                        customerData.value = field.value;
                                        break;
                                    }
                                    customerData.value = field.displayValue;
                                    break;
                                }
                            }
                            break;
                        case ESystemField.sys_createdDate:
                        case ESystemField.sys_printedDate:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    if (customerData.column.type == DB_DataType.DATETIME)
                                    {
                                        customerData.value = field.value;
                                        break;
                                    }
                                    // A text column receives the culture-formatted date text, or
                                    // "" when the date is null.
                                    customerData.value = field.value != null ? field.displayValue : "";
                                    break;
                                }
                            }
                            break;
                        case ESystemField.sys_uid1:
                        case ESystemField.sys_uid2:
                        case ESystemField.sys_emailAddr:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    // The uid and e-mail fields always go back as text, whatever
                                    // the column's data type.
                                    customerData.value = field.value != null ? field.displayValue : "";
                                    break;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on update with mixed directions. The card id and the uid and e-mail fields are read
        /// from the customer row exactly as in MapCustomerValuesToSystem. Card type, pictures,
        /// users and dates are written from the system fields to the customer row exactly as in
        /// MapSystemValuesToCustomer. The logic is duplicated, so a change to any case should be
        /// matched in the corresponding method.
        /// </summary>
        public static void MapCustomerToSystemAtUpdate(ref CCustomerData data)
        {
            foreach (SystemDBData field in data.systemDataList)
            {
                if (!string.IsNullOrEmpty(field.column.configuration.mapToColumn))
                {
                    switch (field.column.systemField)
                    {
                        case ESystemField.sys_cardId:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    try
                                    {
                                        if (customerData.value == null)
                                        {
                                            field.displayValue = "";
                                        }
                                        else
                                        {
                                            field.displayValue = customerData.value.ToString();
                                        }

                                        try
                                        {
                                            if (string.IsNullOrEmpty(field.displayValue))
                                            {
                                                field.value = null;
                                            }
                                            else
                                            {
                                                field.value = Convert.ToInt32(field.displayValue);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            field.value = null;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    break;
                                }
                            }
                            break;
                        // From here the direction reverses: the system values overwrite the
                        // customer columns, and card type is not looked up again.
                        case ESystemField.sys_cardType:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    if (customerData.column.type == DB_DataType.INT)
                                    {
                                        customerData.value = field.value;
                                        break;
                                    }
                                    customerData.value = field.displayValue;
                                    break;
                                }
                            }
                            break;
                        case ESystemField.sys_picture:
                        case ESystemField.sys_signature:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    if (customerData.column.type == DB_DataType.BLOB)
                                    {
                                        customerData.value = field.value;
                                        break;
                                    }
                                    customerData.value = field.value != null ? field.displayValue : "";
                                    break;
                                }
                            }
                            break;
                        case ESystemField.sys_createdByUser:
                        case ESystemField.sys_printedByUser:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    if (customerData.column.type == DB_DataType.INT)
                                    {
                                        customerData.value = field.value;
                                        break;
                                    }
                                    customerData.value = field.displayValue;
                                    break;
                                }
                            }
                            break;
                        case ESystemField.sys_createdDate:
                        case ESystemField.sys_printedDate:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    if (customerData.column.type == DB_DataType.DATETIME)
                                    {
                                        customerData.value = field.value;
                                        break;
                                    }
                                    customerData.value = field.value != null ? field.displayValue : "";
                                    break;
                                }
                            }
                            break;
                        case ESystemField.sys_uid1:
                        case ESystemField.sys_uid2:
                        case ESystemField.sys_emailAddr:
                            foreach (CustomerDBData customerData in data.customerDataList)
                            {
                                if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                                {
                                    try
                                    {
                                        field.displayValue = string.IsNullOrEmpty(customerData.value as string) ? "" : customerData.value as string;
                                        try
                                        {
                                            field.value = string.IsNullOrEmpty(field.displayValue) ? null : field.displayValue;
                                        }
                                        catch (Exception)
                                        {
                                            field.value = null;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    break;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes only the card type system field into its mapped customer column: an INT column
        /// gets the id, any other column gets the display text. Returns true when at least one
        /// mapped card type field found its column. Returns false when none is mapped or the named
        /// column is absent.
        /// </summary>
        public static bool MapCardtypeToCustomer(ref CCustomerData data)
        {
            bool cardTypeMapped = false;

            foreach (SystemDBData field in data.systemDataList)
            {
                if (!string.IsNullOrEmpty(field.column.configuration.mapToColumn) && field.column.systemField == ESystemField.sys_cardType)
                {
                    foreach (CustomerDBData customerData in data.customerDataList)
                    {
                        if (customerData.column.name.Equals(field.column.configuration.mapToColumn))
                        {
                            if (customerData.column.type == DB_DataType.INT)
                            {
                                customerData.value = field.value;
                                cardTypeMapped = true;
                            }
                            else
                            {
                                customerData.value = field.displayValue;
                                cardTypeMapped = true;
                            }
                            break;
                        }
                    }
                }
            }

            return cardTypeMapped;
        }

        /// <summary>
        /// Replaces a field's dropdown options with every distinct value of its column in the
        /// configured customer table, sorted as text. When useDbValuesAsDropdown is off it returns
        /// at once and leaves the existing list untouched. It uses the instance's database
        /// connection.
        /// </summary>
        public void GetDBDropdownValues(ref CustomerField field)
        {
            // if usage of db dropdown values is not wanted return
            if(!field.configuration.useDbValuesAsDropdown)
                return;

            // The list is replaced before the query runs, so a query with no rows leaves an empty
            // list rather than the old options.
            field.configuration.dropDownValues = new List<DropDownValue>();

            // The column name is bracket-quoted with any "]" doubled, so a name like a]b becomes
            // [a]]b]; a null name gives []. The table name is taken from the system configuration.
            string query = "SELECT DISTINCT([" + (field.name ?? "").Replace("]", "]]") + "]) FROM " + frmMainApp.GetSysConfig().customerTable + ";";

            var ret = database.Select(query);

            // add all results as possible values for dropdown
            foreach (var item in ret)
            {
                // Only the first column of each row is used, and empty rows and nulls are skipped,
                // so NULL never becomes an option.
                if (item.Count != 0 && item[0] != null)
                {
                    try
                    {
                        DropDownValue dd = new DropDownValue();
                        // The stored and shown text are both the value's ToString(), so dates
                        // follow the current culture's format.
                        dd.databaseValue = item[0].ToString();
                        dd.displayedValue = item[0].ToString();
                        field.configuration.dropDownValues.Add(dd);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            // sort result ascending
            try
            {
                if (field.configuration.dropDownValues.Count > 0)
                {
                    // Ordering is by string, so numbers sort as text: "10" comes before "9".
                    field.configuration.dropDownValues = field.configuration.dropDownValues.OrderBy(x=> x.databaseValue).ToList();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Reports whether the card type system field is mapped to a customer column, and if so
        /// writes that column's name into column. When it returns false, column is left unchanged.
        /// Only the first matching field is used.
        /// </summary>
        public static bool UseCustomerCardtypeValue(List<SystemField> systemFields, ref string column)
        {
            bool useCCT = false;

            foreach (var field in systemFields)
            {
                if (field.systemField == ESystemField.sys_cardType && !string.IsNullOrEmpty(field.configuration.mapToColumn))
                {
                    useCCT = true;
                    column = field.configuration.mapToColumn;
                    break;
                }
            }

            return useCCT;
        }

        /// <summary>
        /// Resolves a card type id from text. A string that converts to Int32 is matched only by
        /// id; one that fails conversion is matched by exact name. Returns 0 when nothing matches,
        /// so "7" with no card id 7 gives 0 without any name being tried. A null string converts to
        /// 0 and is looked up as id 0.
        /// </summary>
        public static int GetCardtypeFromString(List<IDO360_CardType> cards, string cardType)
        {
            int type = 0;

            try
            {
                int val = Convert.ToInt32(cardType);
                foreach (IDO360_CardType cType in cards)
                {
                    if (cType.cardTypeId == val)
                    {
                        type = cType.cardTypeId;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                foreach (IDO360_CardType cType in cards)
                {
                    if (cType.name.Equals(cardType))
                    {
                        type = cType.cardTypeId;
                        break;
                    }
                }
            }

            return type;
        }

        /// <summary>
        /// Returns a filter that keeps only rows with record_status 'A' when the extra table config
        /// has isBcom set, otherwise an empty string. The leading " AND" lets callers append it to
        /// an existing WHERE condition.
        /// </summary>
        public static string GetBcomString()
        {
            string str = "";
            if (frmMainApp.GetSysConfig().extraTableConfig.isBcom)
            {
                str = " AND record_status ='A'";
            }
            return str;
        }

        /// <summary>
        /// Gives the same condition without the leading AND, for use as the first or only
        /// condition. Callers must handle the empty result when isBcom is off.
        /// </summary>
        public static string GetBcomStatement()
        {
            string str = "";
            if (frmMainApp.GetSysConfig().extraTableConfig.isBcom)
            {
                str = "record_status ='A'";
            }
            return str;
        }

        /// <summary>
        /// Returns the configured schema name, which ExtraTableConfig's constructor sets to "dbo".
        /// </summary>
        public static string GetShemaName()
        {
            return frmMainApp.GetSysConfig().extraTableConfig.schemaName;
        }

        /// <summary>
        /// Inserts one reference row per customer id, linking it to the active table mapping from
        /// the system config. Each id is sent as its own statement, so an empty list inserts
        /// nothing. No duplicate check is made here.
        /// </summary>
        public void MapCustomerIDs(List<int> IDs)
        {
            // get active mapping id
            int MappingID = frmMainApp.GetSysConfig().activeTableID;

            string sql = "";

            // insert new customerIDs
            foreach (int id in IDs)
            {
                sql = String.Format("insert into {0} ({1}, {2}) ", DB_Tables.IDO360_CustomerTableReference, CustomerTableReference.mappingID, CustomerTableReference.customerID) +
                    String.Format("values ({0},{1});", MappingID, id);

                database.ExecuteSQLQuery(sql);
            }
        }
    }

    /// <summary>
    /// Settings for the customer table: isBcom switches on the record_status filter built above,
    /// and schemaName starts as "dbo".
    /// </summary>
    public class ExtraTableConfig
    {
        public bool isBcom { get; set; }
        public string schemaName { get; set; }

        public ExtraTableConfig()
        {
            schemaName = "dbo";
        }
    }

    /// <summary>
    /// A client lock record: an id, a physAddr string and a timestamp. The timestamp defaults to
    /// new DateTime(), which is DateTime.MinValue.
    /// </summary>
    public class ClientLock
    {
        public int clientLockID;
        public string physAddr;
        public DateTime lockTimestamp;

        public ClientLock()
        {
            clientLockID = 0;
            physAddr = "";
            lockTimestamp = new DateTime();
        }
    }

    /// <summary>
    /// A user's saved column order, keyed by userId; the list starts empty, never null.
    /// </summary>
    public class UserCustomSettings
    {
        public int userId;
        public List<ColumnOrder> savedOrder;

        public UserCustomSettings()
        {
            savedOrder = new List<ColumnOrder>();
        }
    }

    /// <summary>
    /// One column's name and the index it is displayed at.
    /// </summary>
    public class ColumnOrder
    {
        public string columnName;
        public int displayedIndex;
    }

    /// <summary>
    /// Describes one customer table column. The mapping methods match name against a system field's
    /// mapToColumn, and type decides whether a typed value or text is written. maxLen is kept as a
    /// string.
    /// </summary>
    public class CustomerField
    {
        public string name = "";
        public string localeName = "";
        public DB_DataType type;
        public string maxLen;
        public ColumnConfiguration configuration = new ColumnConfiguration();
        public string unknownType = "";
    }

    /// <summary>
    /// One customer column and its value. The value is an untyped object whose actual kind depends
    /// on column.type, for example a byte array for BLOB.
    /// </summary>
    public class CustomerDBData
    {
        public object value;
        public CustomerField column = new CustomerField();
    }

    /// <summary>
    /// One system field's data: value holds the typed form (an int, byte array, DateTime, string or
    /// null) and displayValue the text form. The mapping methods keep the two in step.
    /// </summary>
    public class SystemDBData
    {
        public object value;
        public string displayValue;
        public SystemField column = new SystemField();
    }

    /// <summary>
    /// One customer record with its customer and system columns. cardtype mirrors the card type id
    /// set by MapCustomerValuesToSystem. Both lists start empty, so the mapping loops can run on a
    /// new instance.
    /// </summary>
    public class CCustomerData
    {
        public List<CustomerDBData> customerDataList;
        public List<SystemDBData> systemDataList;
        public int cardtype;
        public int primaryKeyValue;
        public string primaryKeyColumn;
        public int mappingID;
        public string customerTable;

        public CCustomerData()
        {
            this.customerDataList = new List<CustomerDBData>();
            this.systemDataList = new List<SystemDBData>();
        }
    }
    /// <summary>
    /// A system field definition: systemField selects the mapping case, and
    /// configuration.mapToColumn links it to a customer column.
    /// </summary>
    public class SystemField
    {
        public string systemFieldName;
        public string localeName;
        public ESystemField systemField;
        public DB_DataType type;
        public ColumnConfiguration configuration = new ColumnConfiguration();
    }

    /// <summary>
    /// A predefined value for a customer column, with its id.
    /// </summary>
    public class PreDefColVal
    {
        public int id;
        public string customerColumn;
        public string value;
    }

    /// <summary>
    /// Per-column display and mapping settings. An empty or null mapToColumn means unmapped.
    /// dropDownValues starts empty, and GetDBDropdownValues replaces it when useDbValuesAsDropdown
    /// is set.
    /// </summary>
    public class ColumnConfiguration
    {
        public int id { get; set; }
        public string name { get; set; }
        public bool isVisible { get; set; }
        public bool isBlocked { get; set; }
        public List<DropDownValue> dropDownValues { get; set; }
        public bool useDbValuesAsDropdown { get; set; }
        public string mapToColumn { get; set; }

        public ColumnConfiguration()
        {
            dropDownValues = new List<DropDownValue>();
        }
    }

    /// <summary>
    /// One dropdown option; when filled from the database both texts are the same.
    /// </summary>
    public class DropDownValue
    {
        public string displayedValue { get; set; }
        public string databaseValue { get; set; }
    }

    /// <summary>
    /// A column name and value pair, both held as strings.
    /// </summary>
    public class ProtocolData
    {
        public string columnName { get; set; }
        public string columnValue { get; set; }
    }
}
