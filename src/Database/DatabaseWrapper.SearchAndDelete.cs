/*
 * Builds SQL text to search, filter, list and delete customer rows, runs it through the shared
 * database object, and returns the matching IDs as integer lists. It works on two tables: the
 * configured customer table, whose name and key column come from the system configuration, and the
 * customer reference table, which links customer IDs to a mapping ID and holds system fields such
 * as card type. The filter methods produce an ordered ID list from AND-joined conditions. The
 * search methods then narrow a pre-selected ID list by intersecting it with LIKE matches. The read
 * methods log query failures and return whatever they collected before the failure. The delete
 * methods report failure as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Logging;
using ID_Office_360.src.CustomerData;
using static ID_Office_360.src.Database.DBBase;

namespace ID_Office_360.src.Database
{
    public partial class DatabaseWrapper
    {
        //----------------------------------------- User -------------------------------------------
        /// <summary>
        /// Searches entries in IDO360 customer table based on input and user settings.
        /// </summary>
        /// <param name="sysConfig">System configuration</param>
        /// <param name="searchData">User configured search configurations</param>
        /// <param name="filteredIDs">pre-selected IDs. Search will only be performed on them</param>
        /// <returns>List of IDs that contains matches with input and settings.</returns>
        public List<int> SearchCustomerData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<int> filteredIDs)
        {
            List<int> result = new List<int>();

            // An empty pre-selection returns an empty list at once and no query runs, because the
            // search can only narrow filteredIDs and never add to it.
            if (filteredIDs.Count == 0) { return result; }

            string searchStatement = "";

            //Search
            if (!string.IsNullOrEmpty(searchData.searchTerm))
            {
                // Each non-BLOB customer column in the request adds one LIKE clause. SystemField
                // entries are skipped here and handled by SearchSystemData. The clauses are
                // OR-joined, so a row matches if any searched column contains the term.
                foreach (var elem in searchData.searchColumns)
                {
                    if (elem is CustomerField)
                    {
                        CustomerField cust = (CustomerField)elem;
                        if (cust.type != DB_DataType.BLOB) { searchStatement += "[" + sysConfig.customerTable + "].[" + cust.name + "] LIKE '%" + EscStr(searchData.searchTerm) + "%' OR "; }
                    }
                }
                // The loop leaves a trailing " OR ", and cutting four characters removes it.
                // Example: "[T].[a] LIKE '%x%' OR [T].[b] LIKE '%x%' OR " ends with "[T].[b] LIKE
                // '%x%'". If no column qualified, the string stays empty and no query runs below.
                if (searchStatement.EndsWith("OR "))
                {
                    searchStatement = searchStatement.Substring(0, searchStatement.Length - 4);
                }
            }
            else
            {
                // With no search term the pre-selection is returned unchanged, as the caller's own
                // list reference rather than a new list.
                return filteredIDs;
            }

            //Search & Filter
            if (!string.IsNullOrEmpty(searchStatement))
            {
                // Access gets the bare table name, while other databases get the bracketed schema
                // from GetShemaName as a prefix. The text from GetBcomString is appended straight
                // after the OR chain, so it becomes part of the WHERE clause.
                string completeStatement = "SELECT [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] " +
                    "FROM " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : "[" + GetShemaName() + "].") + "[" + sysConfig.customerTable + "] " +
                    "WHERE " + searchStatement + GetBcomString() + ";";

                try
                {
                    var entries = database.Select(completeStatement);
                    foreach (List<object> entry in entries)
                    {
                        // The first column is handled as long, as string, or as any other value,
                        // and null keys are skipped. A string that Convert.ToInt32 cannot parse is
                        // dropped silently. Any other value is unboxed as int; if that throws, the
                        // outer catch logs it and the method returns the list collected so far
                        // without the intersection.
                        if (entry[0] != null)
                        {
                            if (entry[0] is long)
                            {
                                long id = (long)entry[0];
                                try
                                {
                                    result.Add((int)id);
                                }
                                catch(Exception e) { }
                            }
                            else if(entry[0] is string)
                            {
                                try
                                {
                                    int id = Convert.ToInt32(entry[0]);
                                    result.Add(id);
                                }
                                catch (Exception e) { }
                            }
                            else { result.Add((int)entry[0]); }
                        }
                    }

                    //Remove duplicates
                    result = result.Distinct().ToList();

                    //Apply filter
                    if (result.Count > 0)
                    {
                        // Intersect keeps the order of filteredIDs and only the IDs that matched.
                        // Example: filteredIDs [5,3,9] with matches [9,5,7] gives [5,9]. When
                        // nothing matched, the empty list is returned as is.
                        result = filteredIDs.Intersect(result).ToList();
                    }
                }
                catch (Exception ex)
                {
                    // A failed query is logged, and the method returns an empty or partial list
                    // instead of throwing.
                    ErrorLog.CreateEntry("Database", ex.Message);
                }
            }

            return result;
        }

        public List<int> SearchSystemData(DbSearchRequest searchData, List<int> filteredIDs)
        {
            // Works like SearchCustomerData, with the same early returns and the same narrowing of
            // filteredIDs, but it matches system columns stored in the customer reference table.
            List<int> result = new List<int>();

            if (filteredIDs.Count == 0) { return result; }

            string searchStatement = "";

            //Search
            if (!string.IsNullOrEmpty(searchData.searchTerm))
            {
                foreach (var elem in searchData.searchColumns)
                {
                    if (elem is SystemField)
                    {
                        SystemField syst = (SystemField)elem;
                        // Only the card ID, the UID fields and the e-mail address are searched.
                        // The UID test relies on enum order: every ESystemField value from
                        // sys_uid1 through sys_uid2, both included, qualifies. BLOB fields are
                        // excluded even when they are listed.
                        if (syst.type != DB_DataType.BLOB && (syst.systemField == ESystemField.sys_cardId || (syst.systemField >= ESystemField.sys_uid1 && syst.systemField <= ESystemField.sys_uid2) || syst.systemField == ESystemField.sys_emailAddr))
                        {
                            searchStatement += $"[{DB_Tables.IDO360_CustomerTableReference}].[{syst.systemFieldName}] LIKE '%{EscStr(searchData.searchTerm)}%' OR "; 
                        }
                    }
                }
                if (searchStatement.EndsWith("OR "))
                {
                    searchStatement = searchStatement.Substring(0, searchStatement.Length - 4);
                }
            }
            else
            {
                return filteredIDs;
            }

            //Search & Filter
            if (!string.IsNullOrEmpty(searchStatement))
            {
                // The reference table is named without a schema prefix, and no GetBcomString text
                // is added to this WHERE clause.
                string completeStatement = $"SELECT [{DB_Tables.IDO360_CustomerTableReference}].[{CustomerTableReference.customerID}] " +
                    $"FROM {DB_Tables.IDO360_CustomerTableReference} " +
                    $"WHERE " + searchStatement + ";";

                try
                {
                    var entries = database.Select(completeStatement);
                    foreach (List<object> entry in entries)
                    {
                        // The ID column is unboxed directly as int. A value of another type throws
                        // into the catch below, and the partial list is then returned unfiltered.
                        result.Add((int)entry[0]);
                    }

                    //Remove duplicates
                    result = result.Distinct().ToList();

                    //Apply filter
                    if (result.Count > 0)
                    {
                        result = filteredIDs.Intersect(result).ToList();
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.CreateEntry("Database", ex.Message);
                }
            }

            return result;
        }

        public List<int> FilterSystemData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<DbFilterElement> filterRequests, ref bool sortBySystem, string orderBy = "", bool asc = true)
        {
            // Produces the ordered customer IDs from the reference table for the active mapping,
            // applying system-field filters and a card-type restriction that depends on the
            // current user's role. sortBySystem becomes true only when orderBy names one of the
            // searched system fields; otherwise it keeps the caller's value.
            List<int> result = new List<int>();

            string orderByStatement = "";
            if(!string.IsNullOrEmpty(orderBy))
            {
                bool isSystemField = false;
                foreach(var elem in searchData.searchColumns)
                {
                    if(elem is SystemField)
                    {
                        SystemField syst = (SystemField)elem;
                        // orderBy is compared with the enum member name. On a match it is replaced
                        // by the real column name, which the ORDER BY then uses.
                        if(syst.systemField.ToString().Equals(orderBy))
                        {
                            isSystemField = true;
                            orderBy = syst.systemFieldName;
                            sortBySystem = true;
                            break;
                        }
                    }
                }
                if(isSystemField)
                {
                    orderByStatement = $"ORDER BY [{DB_Tables.IDO360_CustomerTableReference}].[{orderBy}] {(asc ? "ASC" : "DESC")}";
                }
                else
                {
                    // An orderBy that matches no searched system field falls back to customer ID
                    // ascending, and asc is ignored.
                    orderByStatement = $"ORDER BY [{DB_Tables.IDO360_CustomerTableReference}].[{CustomerTableReference.customerID}] ASC";
                }
            }
            else
            {
                orderByStatement = $"ORDER BY [{DB_Tables.IDO360_CustomerTableReference}].[{CustomerTableReference.customerID}] ASC";
            }


            string searchStatement = $"SELECT [{DB_Tables.IDO360_CustomerTableReference}].[{CustomerTableReference.customerID}] " +
                $"FROM {(database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.")}[{DB_Tables.IDO360_CustomerTableReference}]";

            // The string ends with " AND (", never " OR ", so the else branch always runs and
            // cutting six characters leaves only the parenthesised mapping-ID equality, e.g.
            // activeTableID 3 gives "([...].[mappingID]=3)". So baseConditions is never empty, and
            // the query below always gets a WHERE clause.
            string baseConditions = $"([{DB_Tables.IDO360_CustomerTableReference}].[{CustomerTableReference.mappingID}]={sysConfig.activeTableID}) AND (";
            if (baseConditions.EndsWith(" OR "))
            {
                baseConditions = baseConditions.Substring(0, baseConditions.Length - 4);
                baseConditions += ")";
            }
            else
            {
                baseConditions = baseConditions.Substring(0, baseConditions.Length - 6);
            }
            string baseConditions_SQL = "";
            if (!string.IsNullOrEmpty(baseConditions)) { baseConditions_SQL = $"({baseConditions})"; }


            string filterString = "";
            bool hasCardType = false;
            foreach (var filter in filterRequests)
            {
                // Filters without a system column are ignored. Each accepted filter appends one
                // parenthesised clause followed by " AND ".
                if (filter.systemColumn != null)
                {
                    switch (filter.filterType)
                    {
                        case DbFilterElementType.NONE: break;
                        case DbFilterElementType.CARDTYPE:
                            {
                                // A card-type filter suppresses the default card-type clause added
                                // after the loop, unless a branch below resets the flag.
                                hasCardType = true;

                                string cardTypes = "";
                                switch (filter.condition)
                                {
                                    // NULL tests the filter's own column. NOT_NULL and VALUE test
                                    // the required card-type column instead.
                                    case DbFilterCondition.NULL:
                                        {
                                            cardTypes = $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] IS NULL";
                                            filterString = $"{filterString}({cardTypes}) AND ";
                                        }
                                        break;
                                    case DbFilterCondition.NOT_NULL:
                                        {
                                            cardTypes += $"[{DB_Tables.IDO360_CustomerTableReference}].[{RequiredCustomerFields.cardType}] IN (";
                                            // If the user's role lists no card types, the flag is
                                            // reset and continue moves on to the next filter. The
                                            // default clause after the loop then applies instead.
                                            if (frmMainApp.GetCurrentUser().userRole.cardTypesList.Count <= 0) { hasCardType = false; continue; }
                                            // Example: role card types 2 and 5 give "IN (2,5," and
                                            // the trailing comma is then replaced by a closing
                                            // parenthesis, giving "IN (2,5)".
                                            foreach (IDO360_CardType ct in frmMainApp.GetCurrentUser().userRole.cardTypesList)
                                            {
                                                cardTypes += $"{ct.cardTypeId},";
                                            }
                                            if (!cardTypes.EndsWith(",")) { continue; }
                                            cardTypes = cardTypes.Substring(0, cardTypes.Length - 1);
                                            cardTypes += ")";
                                            filterString = $"{filterString}({cardTypes}) AND ";
                                        }
                                        break;
                                    case DbFilterCondition.VALUE:
                                        {
                                            cardTypes += $"[{DB_Tables.IDO360_CustomerTableReference}].[{RequiredCustomerFields.cardType}] IN (";
                                            foreach (int id in filter.cardTypeIds)
                                            {
                                                cardTypes += $"{id},";
                                            }
                                            // An empty cardTypeIds list adds no clause but leaves
                                            // hasCardType true, so this query then gets no
                                            // card-type restriction at all.
                                            if (!cardTypes.EndsWith(",")) { continue; }
                                            cardTypes = cardTypes.Substring(0, cardTypes.Length - 1);
                                            cardTypes += ")";
                                            filterString = $"{filterString}({cardTypes}) AND ";
                                        }
                                        break;
                                }
                            }
                            break;
                        case DbFilterElementType.DATETIME_BASIC:
                            {
                                string otherC = "";
                                // Only the NULL condition gives IS NULL; every other condition
                                // value gives IS NOT NULL.
                                if (filter.condition == DbFilterCondition.NULL) { otherC += $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] IS NULL"; }
                                else { otherC += $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] IS NOT NULL"; }
                                filterString = $"{filterString}({otherC}) AND ";
                            }
                            break;
                        case DbFilterElementType.DATETIME_SPECIFIC:
                            {
                                string insertDate = "";
                                // Access needs #yyyy/MM/dd HH:mm:ss# literals, built by formatting
                                // the date with dots and replacing them with slashes. Other
                                // databases get quoted yyyyMMdd text with milliseconds. The
                                // 23:59:59 end bound makes the whole day inclusive.
                                if (database is DB_MS_ACCESS)
                                {
                                    insertDate = $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] BETWEEN " +
                                        "#" + filter.specificDate.ToString("yyyy.MM.dd").Replace(".", "/") + " 00:00:00# AND " +
                                        "#" + filter.specificDate.ToString("yyyy.MM.dd").Replace(".", "/") + " 23:59:59#";
                                }
                                else
                                {
                                    insertDate = $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] BETWEEN" +
                                        "'" + filter.specificDate.ToString("yyyy.MM.dd").Replace(".", "") + " 00:00:00.000' AND '" +
                                        filter.specificDate.ToString("yyyy.MM.dd").Replace(".", "") + " 23:59:59.999'";
                                }
                                filterString = $"{filterString}({insertDate}) AND ";
                            }
                            break;
                        case DbFilterElementType.DATETIME_FROM:
                            {
                                string dateFrom = "";
                                // The lower bound starts at midnight of dateFrom and includes it.
                                if (database is DB_MS_ACCESS)
                                {
                                    dateFrom = $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] >=#{filter.dateFrom.ToString("yyyy.MM.dd").Replace(".", "/")}" + " 00:00:00#";
                                }
                                else
                                {
                                    dateFrom = $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] >='{filter.dateFrom.ToString("yyyy.MM.dd").Replace(".", "")}" + " 00:00:00.000'";
                                }
                                filterString = $"{filterString}({dateFrom}) AND ";
                            }
                            break;
                        case DbFilterElementType.DATETIME_TO:
                            {
                                string dateTo = "";
                                // The upper bound is the last second (on Access) or the last
                                // millisecond of dateTo, so that whole day is included.
                                if (database is DB_MS_ACCESS)
                                {
                                    dateTo = $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] <=#{filter.dateTo.ToString("yyyy.MM.dd").Replace(".", "/")}" + " 23:59:59#";
                                }
                                else
                                {
                                    dateTo = $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] <='{filter.dateTo.ToString("yyyy.MM.dd").Replace(".", "")}" + " 23:59:59.999'";
                                }
                                filterString = $"{filterString}({dateTo}) AND ";
                            }
                            break;
                        case DbFilterElementType.DATETIME_FROM_TO:
                            {
                                string dateFrom = "";
                                if (database is DB_MS_ACCESS)
                                {
                                    // Both bounds go into one BETWEEN. Under SQL BETWEEN semantics
                                    // a dateFrom later than dateTo matches no rows.
                                    dateFrom = $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] BETWEEN " +
                                        "#" + filter.dateFrom.ToString("yyyy.MM.dd").Replace(".", "/") + " 00:00:00# AND " +
                                        "#" + filter.dateTo.ToString("yyyy.MM.dd").Replace(".", "/") + " 23:59:59#";
                                }
                                else
                                {
                                    // In this branch database is never DB_MS_ACCESS, so the inner
                                    // checks always append .000 and .999.
                                    dateFrom = $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] BETWEEN " +
                                        "'" + filter.dateFrom.ToString("yyyy.MM.dd").Replace(".", "") + " 00:00:00" + (database is DB_MS_ACCESS ? "" : ".000") + "' AND " +
                                        "'" + filter.dateTo.ToString("yyyy.MM.dd").Replace(".", "") + " 23:59:59" + (database is DB_MS_ACCESS ? "" : ".999") + "'";
                                }
                                filterString = $"{filterString}({dateFrom}) AND ";
                            }
                            break;
                        case DbFilterElementType.OTHER:
                            {
                                string otherC = "";
                                // Handled the same way as DATETIME_BASIC: NULL tests IS NULL, and
                                // anything else tests IS NOT NULL.
                                if (filter.condition == DbFilterCondition.NULL) { otherC += $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] IS NULL"; }
                                else { otherC += $"[{DB_Tables.IDO360_CustomerTableReference}].[{filter.systemColumn.systemFieldName}] IS NOT NULL"; }
                                filterString = $"{filterString}({otherC}) AND ";
                            }
                            break;
                    }
                }
            }
            // Without an effective card-type filter the query is still restricted by card type. A
            // role with no card types sees only rows whose card type is NULL or 0. Otherwise the
            // role's card-type IDs are allowed as well as NULL or 0. Example: role types 2 and 5
            // give "(... IN (2,5) OR ... IS NULL OR ...=0)".
            if (!hasCardType)
            {
                string cardTypes = $"[{DB_Tables.IDO360_CustomerTableReference}].[{RequiredCustomerFields.cardType}] IN (";
                if (frmMainApp.GetCurrentUser().userRole.cardTypesList.Count == 0)
                {
                    cardTypes = $"[{DB_Tables.IDO360_CustomerTableReference}].[{RequiredCustomerFields.cardType}] IS NULL OR [{DB_Tables.IDO360_CustomerTableReference}].[{RequiredCustomerFields.cardType}]=0";
                    filterString = $"{filterString}({cardTypes}) AND ";
                }
                else
                {
                    foreach (IDO360_CardType ct in frmMainApp.GetCurrentUser().userRole.cardTypesList)
                    {
                        cardTypes += $"{ct.cardTypeId},";
                    }
                    if (cardTypes.EndsWith(","))
                    {
                        cardTypes = cardTypes.Substring(0, cardTypes.Length - 1);
                        cardTypes += ")";
                    }
                    // The NULL and 0 alternatives are OR-ed inside one pair of parentheses, so
                    // they stay bound together within the surrounding AND chain.
                    filterString += $"({cardTypes} OR [{RequiredCustomerFields.cardType}] IS NULL OR [{DB_Tables.IDO360_CustomerTableReference}].[{RequiredCustomerFields.cardType}]=0) AND ";
                }
            }
            // Removes the trailing " AND " that the last clause left behind.
            if (filterString.EndsWith(" AND ")) { filterString = filterString.Substring(0, filterString.Length - 5); }



            string finalFilterString = "";

            // baseConditions_SQL is never empty here, so hasFilter is true exactly when
            // filterString has content, and the WHERE always holds the mapping condition.
            bool hasFilter = !string.IsNullOrEmpty(baseConditions_SQL) && !string.IsNullOrEmpty(filterString);

            // Example with two filters: " WHERE (((mapping=3)) AND (clause1) AND (clause2))". With
            // no filter clauses, only the mapping condition remains.
            if (!string.IsNullOrEmpty(baseConditions) || !string.IsNullOrEmpty(filterString)) { finalFilterString = $" WHERE ({baseConditions_SQL}{(hasFilter ? " AND " : "")}{filterString})"; }
            searchStatement += finalFilterString;
            if (!string.IsNullOrEmpty(orderByStatement)) { searchStatement = $"{searchStatement} {orderByStatement}"; }
            searchStatement += ";";


            try
            {
                var entries = database.Select(searchStatement);
                foreach (List<object> entry in entries)
                {
                    // Each ID is unboxed directly as int. A value of another type ends the loop in
                    // the catch, which logs it and returns the IDs gathered so far.
                    result.Add((int)entry[0]);
                }
                result = result.Distinct().ToList();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", ex.Message);
            }
            return result;
        }

        //----------------------------------------- Admin -------------------------------------------
        /// <summary>
        /// Returns all customer IDs of IDO customer table. This includes filtered data.
        /// </summary>
        /// <param name="sysConfig">System configuration</param>
        /// <param name="allCustomerStrings">Customer data as string</param>
        /// <returns>List of IDs</returns>
        public List<int> GetAllCustomerIDs(SystemConfiguration sysConfig, ref List<CustomerStringMatch> allCustomerStrings)
        {
            // Reads every key of the configured customer table with no WHERE clause.
            List<int> results = new List<int>();

            string statement = "SELECT [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] FROM " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : "[" + GetShemaName() + "].") + "[" + sysConfig.customerTable + "];";
            try
            {
                var entries = database.Select(statement);
                foreach (List<object> entry in entries)
                {
                    // Keys are handled with the same type checks as in the search methods. String
                    // keys are also recorded with their original text in allCustomerStrings. The
                    // caller must pass a non-null list, which is appended to and not cleared.
                    if (entry[0] != null)
                    {
                        if (entry[0] is long)
                        {
                            long id = (long)entry[0];
                            try
                            {
                                results.Add((int)id);
                            }
                            catch (Exception e) { }
                        }
                        else if (entry[0] is string)
                        {
                            try
                            {
                                int id = Convert.ToInt32(entry[0]);
                                // The match entry is created only after Convert.ToInt32 succeeds,
                                // so a string key that fails to parse goes into neither list.
                                // Duplicates are removed from results only, not from
                                // allCustomerStrings.
                                CustomerStringMatch matchingResult = new CustomerStringMatch();
                                matchingResult.customerID = id;
                                matchingResult.customerIDString = (string)entry[0];
                                allCustomerStrings.Add(matchingResult);

                                results.Add(id);
                            }
                            catch (Exception e) { }
                        }
                        else { results.Add((int)entry[0]); }
                    }
                }
                results = results.Distinct().ToList();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", ex.Message);
            }
            return results;
        }

        /// <summary>
        /// Lists the customer IDs stored in the reference table for the active mapping, with no
        /// further filters and no ordering. Non-Access databases use the dbo schema here rather
        /// than GetShemaName.
        /// </summary>
        public List<int> GetAllSystemIDs(SystemConfiguration sysConfig)
        {
            List<int> results = new List<int>();

            string statement = $"SELECT [{DB_Tables.IDO360_CustomerTableReference}].[{CustomerTableReference.customerID}] " +
                $"FROM {(database.GetDbType() == DB_TYPE.ACCESS ? "" : "dbo.")}[{DB_Tables.IDO360_CustomerTableReference}] " +
                $"WHERE [{DB_Tables.IDO360_CustomerTableReference}].[{CustomerTableReference.mappingID}]={sysConfig.activeTableID};";
            try
            {
                var entries = database.Select(statement);
                foreach (List<object> entry in entries)
                {
                    // Each ID is unboxed as int. A value of another type ends the loop in the
                    // catch, which returns the IDs gathered so far.
                    results.Add((int)entry[0]);
                }
                results = results.Distinct().ToList();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", ex.Message);
            }
            return results;
        }


        /// <summary>
        /// Filter customer data.
        /// </summary>
        /// <param name="sysConfig">System configuration</param>
        /// <param name="filterRequests">Requested filters</param>
        /// <returns>List of IDs</returns>
        public List<int> FilterCustomerData(SystemConfiguration sysConfig, DbSearchRequest searchData, List<DbFilterElement> filterRequests, ref bool sortBySystem, string orderBy = "", bool asc = true)
        {
            // Filters the configured customer table by customer-field conditions and returns its
            // keys in the requested order. It is the customer-table counterpart of
            // FilterSystemData, and card types play no part here.
            List<int> result = new List<int>();

            string orderByStatement = "";
            if (!string.IsNullOrEmpty(orderBy))
            {
                bool isSystemField = false;
                foreach (var elem in searchData.searchColumns)
                {
                    if (elem is CustomerField)
                    {
                        CustomerField cust = (CustomerField)elem;
                        // orderBy must equal the name of a searched customer field. On a match it
                        // is used as the ORDER BY column and sortBySystem is set false. Otherwise
                        // the caller's flag is left untouched and sorting falls back to the
                        // primary key ascending.
                        if (cust.name.Equals(orderBy))
                        {
                            isSystemField = true;
                            sortBySystem = false;
                            break;
                        }
                    }
                }
                if (isSystemField)
                {
                    orderByStatement = "ORDER BY [" + sysConfig.customerTable + "].[" + orderBy + "] " + (asc ? "ASC" : "DESC");
                }
                else
                {
                    orderByStatement = "ORDER BY [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] ASC";
                }
            }
            else
            {
                orderByStatement = "ORDER BY [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] ASC";
            }


            string searchStatement = "SELECT [" + sysConfig.customerTable + "].[" + sysConfig.customerPrimaryKey + "] " +
                "FROM " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : "[" + GetShemaName() + "].") + "[" + sysConfig.customerTable + "]";

            string baseConditions = "";
            if (!string.IsNullOrEmpty(searchData.searchTerm) && baseConditions.EndsWith(" OR "))
            {
                baseConditions = baseConditions.Substring(0, baseConditions.Length - 4);
            }
            string baseConditions_SQL = "";
            if (!string.IsNullOrEmpty(baseConditions)) { baseConditions_SQL = "(" + baseConditions + ")"; }

            string filterString = "";
            foreach (var filter in filterRequests)
            {
                // Null filters and filters without a customer column are skipped. CARDTYPE adds
                // nothing here, because card-type clauses are built only in FilterSystemData.
                if (filter != null && filter.customerColumn != null)
                {
                    switch(filter.filterType)
                    {
                        case DbFilterElementType.NONE: break;
                        case DbFilterElementType.CARDTYPE: break;
                        case DbFilterElementType.DATETIME_BASIC:
                            {
                                string otherC = "";
                                if (filter.condition == DbFilterCondition.NULL) { otherC += "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] IS NULL"; }
                                else { otherC += "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] IS NOT NULL"; }
                                filterString += "(" + otherC + ") AND ";
                            }
                            break;
                        case DbFilterElementType.DATETIME_SPECIFIC:
                            {
                                string insertDate = "";
                                if (database is DB_MS_ACCESS)
                                {
                                    // The date handling is the same as in FilterSystemData: Access
                                    // gets #yyyy/MM/dd# literals and other databases get quoted
                                    // yyyyMMdd text, both bounded to the full day.
                                    insertDate = "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] BETWEEN #" + filter.specificDate.ToString("yyyy.MM.dd").Replace(".", "/") + " 00:00:00# AND " +
                                        "#" + filter.specificDate.ToString("yyyy.MM.dd").Replace(".", "/") + " 23:59:59#";
                                }
                                else
                                {
                                    insertDate = "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] BETWEEN" +
                                        "'" + filter.specificDate.ToString("yyyy.MM.dd").Replace(".", "") + " 00:00:00.000' AND '" +
                                        filter.specificDate.ToString("yyyy.MM.dd").Replace(".", "") + " 23:59:59.999'";
                                }
                                filterString += "(" + insertDate + ") AND ";
                            }
                            break;
                        case DbFilterElementType.DATETIME_FROM:
                            {
                                string dateFrom = "";
                                if (database is DB_MS_ACCESS)
                                {
                                    dateFrom = "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] >=#" + filter.dateFrom.ToString("yyyy.MM.dd").Replace(".", "/") + " 00:00:00#";
                                }
                                else
                                {
                                    dateFrom = "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] >='" + filter.dateFrom.ToString("yyyy.MM.dd").Replace(".", "") + " 00:00:00.000'";
                                }
                                filterString += "(" + dateFrom + ") AND ";
                            }
                            break;
                        case DbFilterElementType.DATETIME_TO:
                            {
                                string dateTo = "";
                                if (database is DB_MS_ACCESS)
                                {
                                    dateTo = "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] <=#" + filter.dateTo.ToString("yyyy.MM.dd").Replace(".", "/") + " 23:59:59#";
                                }
                                else
                                {
                                    dateTo = "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] <='" + filter.dateTo.ToString("yyyy.MM.dd").Replace(".", "") + " 23:59:59.999'";
                                }
                                filterString += "(" + dateTo + ") AND ";
                            }
                            break;
                        case DbFilterElementType.DATETIME_FROM_TO:
                            {
                                string dateFrom = "";
                                if (database is DB_MS_ACCESS)
                                {
                                    dateFrom = "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] BETWEEN " + 
                                        "#" + filter.dateFrom.ToString("yyyy.MM.dd").Replace(".", "/") + " 00:00:00# AND " +
                                        "#" + filter.dateTo.ToString("yyyy.MM.dd").Replace(".", "/") + " 23:59:59#";
                                }
                                else
                                {
                                    dateFrom = "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] BETWEEN " +
                                        "'" + filter.dateFrom.ToString("yyyy.MM.dd").Replace(".", "") + " 00:00:00" + (database is DB_MS_ACCESS ? "" : ".000") + "' AND " +
                                        "'" + filter.dateTo.ToString("yyyy.MM.dd").Replace(".", "") + " 23:59:59" + (database is DB_MS_ACCESS ? "" : ".999") + "'";
                                }
                                filterString += "(" + dateFrom + ") AND ";
                            }
                            break;
                        case DbFilterElementType.OTHER:
                            {
                                string otherC = "";
                                // OTHER has three forms. NULL gives IS NULL. A non-NULL condition
                                // with an empty notNullValue gives IS NOT NULL. A non-empty
                                // notNullValue gives an equality against the value passed through
                                // EscStr and put in quotes.
                                if (filter.condition == DbFilterCondition.NULL) { otherC += "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] IS NULL"; }
                                else if (string.IsNullOrEmpty(filter.notNullValue)) { otherC += "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "] IS NOT NULL"; }
                                else { otherC += "[" + sysConfig.customerTable + "].[" + filter.customerColumn.name + "]='" + EscStr(filter.notNullValue) + "'"; }
                                filterString += "(" + otherC + ") AND ";
                            }
                            break;
                    }
                }
            }
            // Removes the trailing " AND " that the last clause left behind.
            if (filterString.EndsWith(" AND ")) { filterString = filterString.Substring(0, filterString.Length - 5); }


            string finalFilterString = "";

            bool hasFilter = !string.IsNullOrEmpty(baseConditions_SQL) && !string.IsNullOrEmpty(filterString);

            // With filters present, GetBcomString is appended after the last clause. With none, a
            // WHERE is added only when GetBcomString returns text, and its body then comes from
            // GetBcomStatement. With neither, the query has no WHERE and lists every key.
            if (!string.IsNullOrEmpty(baseConditions) || !string.IsNullOrEmpty(filterString)) { finalFilterString = " WHERE " + baseConditions_SQL  +  (hasFilter ? " AND " : "") + filterString + GetBcomString(); }
            else if(!string.IsNullOrEmpty(GetBcomString())) { finalFilterString += " WHERE " + GetBcomStatement(); }
           
            searchStatement += finalFilterString;
            if(!string.IsNullOrEmpty(orderByStatement)) { searchStatement = $"{searchStatement} {orderByStatement}"; }
            searchStatement += ";";



            try
            {
                var entries = database.Select(searchStatement);
                foreach (List<object> entry in entries)
                {
                    // Keys are parsed as in SearchCustomerData: null is skipped, long is narrowed,
                    // strings are converted with failures dropped, and anything else is unboxed as
                    // int.
                    if (entry[0] != null)
                    {
                        if (entry[0] is long)
                        {
                            long id = (long)entry[0];
                            try
                            {
                                result.Add((int)id);
                            }
                            catch (Exception e) { }
                        }
                        else if (entry[0] is string)
                        {
                            try
                            {
                                int id = Convert.ToInt32(entry[0]);
                                result.Add(id);
                            }
                            catch (Exception e) { }
                        }
                        else { result.Add((int)entry[0]); }
                    }
                }
                result = result.Distinct().ToList();
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry("Database", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Changes cardtype of customer entry.
        /// </summary>
        /// <param name="entry">Customer entry</param>
        public void ChangeCustomerCardtype(CCustomerData entry)
        {
            // Opens the connection only if it was closed, and closes it afterwards only in that
            // case, so a connection the caller already opened stays open.
            bool useLocal = false;
            if (!database.isConnected())
            {
                useLocal = true;
                database.Connect();
            }

            database.InsertCustomerReferenceData(entry);


            if (useLocal) { database.Disconnect(); }
        }

        /// <summary>
        /// Updates customer entry.
        /// </summary>
        /// <param name="entry">Customer entry</param>
        public void UpdateCustomerEntry(CCustomerData entry)
        {
            // With no customer data there is nothing to write, so the method returns before
            // touching the connection.
            if(entry.customerDataList.Count == 0) { return; }


            // Uses the same open-only-if-closed pattern as ChangeCustomerCardtype, so the caller's
            // connection state is kept.
            bool useLocal = false;
            if (!database.isConnected())
            {
                database.Connect();
                useLocal = true;
            }
            database.UpdateCustomerEntry(entry);
            if (useLocal)
            {
                database.Disconnect();
            }
        }

        //------------------------------------------ Delete ----------------------------------
        public bool DeleteSystemReference(CCustomerData entry)
        {
            // Removes the reference row that links this customer key to the entry's mappingID, and
            // leaves the customer table row itself untouched. Any exception becomes false, and
            // nothing is logged.
            string statement = $"DELETE FROM {DB_Tables.IDO360_CustomerTableReference} " +
                $"WHERE ({CustomerTableReference.customerID}={entry.primaryKeyValue} AND {CustomerTableReference.mappingID}={entry.mappingID});";

            try
            {
                database.ExecuteSQLQuery(statement);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        public bool DeleteSystemReference(int id)
        {
            // Runs the same delete but takes the active table ID from the current system
            // configuration instead of an entry's mappingID.
            string statement = $"DELETE FROM {DB_Tables.IDO360_CustomerTableReference} " +
                            $"WHERE ({CustomerTableReference.customerID}={id} AND {CustomerTableReference.mappingID}={frmMainApp.GetSysConfig().activeTableID});";

            try
            {
                database.ExecuteSQLQuery(statement);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        public bool DeleteCustomers(List<int> ids, string customerTable, string primaryKeyColumn)
        {
            // IDs are joined with commas, e.g. [4,7,9] gives "4,7,9", and the final comma is cut
            // off.
            string idString = "";
            foreach (int id in ids) { idString += $"{id},"; }
            if(!string.IsNullOrEmpty(idString)) { idString = idString.Substring(0, idString.Length - 1); }

            string statement = "DELETE FROM " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : "[" + GetShemaName() + "].") + "[" + customerTable + "] where [" + primaryKeyColumn + "] IN (" + idString + ");";
            try
            {
                // Unlike the other deletes, this one opens and closes the connection itself, and
                // it also closes the connection when the statement fails.
                database.Connect();
                database.ExecuteSQLQuery(statement);
                database.Disconnect();
            }
            catch (Exception ex)
            {
                database.Disconnect();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes customer entry. 
        /// </summary>
        /// <param name="entry">Customer entry</param>
        /// <returns>True, if deletion works</returns>
        public bool DeleteCustomerEntry(CCustomerData entry)
        {
            // Uses the table and key column carried by the entry. The key value is inserted
            // without quotes.
            string statement = "DELETE FROM " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : "[" + GetShemaName() + "].") + "[" + entry.customerTable + "] " +
                "where [" + entry.primaryKeyColumn + "]=" + entry.primaryKeyValue + ";";

            try
            {
                database.ExecuteSQLQuery(statement);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes customer entry. 
        /// </summary>
        /// <param name="id">Customer ID</param>
        /// <returns>True if it works</returns>
        public bool DeleteCustomerEntry(int id)
        {
            // The table and key column come from the current system configuration. GetBcomString
            // text is appended after the key equality inside the same WHERE.
            string statement = "DELETE FROM " + (database.GetDbType() == DB_TYPE.ACCESS ? "" : "[" + GetShemaName() + "].") + "[" + frmMainApp.GetSysConfig().customerTable + "] " +
                $"WHERE [{frmMainApp.GetSysConfig().customerPrimaryKey}]={id}{GetBcomString()};";

            try
            {
                database.ExecuteSQLQuery(statement);
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }
    }
}
