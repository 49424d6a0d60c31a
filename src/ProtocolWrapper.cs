/*
 * Writes protocol entries to the system database on background workers, so callers return before
 * the database work finishes. Each public entry point packs its arguments into an object list by
 * position, and the matching DoWork handler unpacks them by the same indexes. Each handler fills a
 * ProtocolEntry with the current user, the software version, card-type name and version, and
 * customer data where it has any. It then inserts the entry and logs insert failures to the error
 * log. Separate maintenance code adds "data_" columns to the protocol table for customer columns
 * and system fields, or drops every "data_" column.
 */
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ID_Office_360
{
    public static class ProtocolWrapper
    {
        #region Fields

        /// <summary>
        /// Covers only creating and starting a worker; the database work itself runs on the worker
        /// after the lock is released.
        /// </summary>
        private static readonly object CriticalSection = new object();
        /// <summary>
        /// Holds the last worker started by the first overload; each call replaces it.
        /// </summary>
        static BackgroundWorker worker;
        #endregion

        #region Methods

        /// <summary>
        /// Element order in the argument list must match the indexes Worker_DoWork reads: action,
        /// desc, description, res, cardtype, customerEntry. A null customerEntry gives mapping id
        /// and customer id 0.
        /// </summary>
        public static void CreateProtocolEntry(UserAction action, ProtocolDesc desc, string description = "", int res = 1, int cardtype = 0, CCustomerData customerEntry = null)
        {
            lock (CriticalSection)
            {
                worker = new BackgroundWorker();
                worker.DoWork += Worker_DoWork;
                worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
                List<object> arguments = new List<object> { action, desc, description, res, cardtype, customerEntry };
                worker.RunWorkerAsync(arguments);
            }
        }

        /// <summary>
        /// Takes only a customer id, so Worker_DoWork1 loads the customer record itself to find the
        /// card type. No completion handler is attached to this worker.
        /// </summary>
        public static void CreateProtocolEntry(UserAction action, ProtocolDesc desc, int customerID, string description = "", int res = 1)
        {
            lock (CriticalSection)
            {
                var worker = new BackgroundWorker();
                worker.DoWork += Worker_DoWork1;
                // This order fixes the indexes read in Worker_DoWork1, with customerID at index 4.
                List<object> arguments = new List<object> { action, desc, description, res, customerID };
                worker.RunWorkerAsync(arguments);
            }
        }

        private static void Worker_DoWork1(object sender, DoWorkEventArgs e)
        {
            List<object> dbargs = e.Argument as List<object>;
            var action = (UserAction)dbargs[0];
            var desc = (ProtocolDesc)dbargs[1];
            string descAdd = dbargs[2] as string;
            // These unboxing casts need exactly int elements; a long boxed at index 3 or 4 would
            // throw InvalidCastException.
            int res = (int)dbargs[3];
            int customerID = (int)dbargs[4];

            ProtocolEntry entry = new ProtocolEntry();
            // Unlike Worker_DoWork, the mapping id comes from the active table in the system
            // configuration, not from a customer record.
            entry.mappingID = frmMainApp.GetSysConfig().activeTableID;
            entry.desc = desc;
            entry.additionalDesc = descAdd;
            // This is provisional and is overwritten below with the card type read from the loaded
            // customer data.
            entry.cardtype = 0;
            entry.customerId = customerID;
            entry.result = res;

            string version = OfficeVersion.GetVersion();
            IDO360_User user = frmMainApp.GetCurrentUser();
            entry.swVersion = version;
            entry.userId = user.userId;

            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);

            // The system connection is opened explicitly and closed in both branches of the insert
            // below.
            DatabaseWrapper dbWrapperSystem = new DatabaseWrapper(config.systemDBConfig);
            dbWrapperSystem.Connect();

            DatabaseWrapper dbWrapperCustomer = new DatabaseWrapper(config.customerDBConfig);

            CCustomerData data = dbWrapperCustomer.InitCustomerDataObject(frmMainApp.GetSysConfig());
            // The card type is read from this object after the key is set and its data is loaded.
            data.primaryKeyValue = (int)customerID;
            dbWrapperCustomer.GetCustomerEntryData(ref data);
            // The customer and system databases fill the same object before its card type is read.
            // An exception here is outside any try, so BackgroundWorker ends the work and reports
            // the exception as the Error of a completed event.
            dbWrapperSystem.GetSystemEntryData(ref data);
            entry.cardtype = data.cardtype;
            entry.cardtypeName = dbWrapperSystem.GetCardtypeName(data.cardtype);
            entry.cardtypeVer = dbWrapperSystem.GetCardtypeVersion(data.cardtype);

            try
            {
                entry.userAction = action;
                // The entry and the loaded customer data are passed together for the insert.
                dbWrapperSystem.InsertProtocolEntry(entry, data);
                dbWrapperSystem.Disconnect();
            }
            catch (Exception ex)
            {
                dbWrapperSystem.Disconnect();
                ErrorLog.CreateEntry("Protocol", ex.Message);
            }
        }

        /// <summary>
        /// Exceptions from Worker_DoWork that escape its try blocks reach this handler in e.Error;
        /// the body does not read them.
        /// </summary>
        private static void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private static void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> dbargs = e.Argument as List<object>;
            var action = (UserAction)dbargs[0];
            var desc = (ProtocolDesc)dbargs[1];
            string descAdd = dbargs[2] as string;
            int res = (int)dbargs[3];
            int cardtype = (int)dbargs[4];
            CCustomerData customerEntry = dbargs[5] as CCustomerData;

            ProtocolEntry entry = new ProtocolEntry();
            // With no customer record, both ids are 0, so the entry carries customerId 0 and
            // mapping id 0.
            entry.mappingID = (customerEntry == null) ? 0 : customerEntry.mappingID;
            entry.desc = desc;
            entry.additionalDesc = descAdd;
            entry.cardtype = cardtype;
            entry.customerId = (customerEntry == null) ? 0 : customerEntry.primaryKeyValue;
            entry.result = res;
            string version = OfficeVersion.GetVersion();
            IDO360_User user = frmMainApp.GetCurrentUser();
            entry.swVersion = version;
            entry.userId = user.userId;

            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);

            DatabaseWrapper dbWrapperSystem = new DatabaseWrapper(config.systemDBConfig);
            dbWrapperSystem.Connect();

            // The name and version come from the caller's cardtype argument, not from customer
            // data.
            entry.cardtypeName = dbWrapperSystem.GetCardtypeName(cardtype);
            entry.cardtypeVer = dbWrapperSystem.GetCardtypeVersion(cardtype);

            // Refreshes the caller's record from both databases before the insert. If loading
            // fails, a fixed message is logged and the entry is still inserted with the record as
            // it then stands.
            if (customerEntry != null)
            {
                try
                {
                    DatabaseWrapper databaseWrapperCustomer = new DatabaseWrapper(config.customerDBConfig);
                    databaseWrapperCustomer.GetCustomerEntryData(ref customerEntry);
                    dbWrapperSystem.GetSystemEntryData(ref customerEntry);
                }catch(Exception ex)
                {
                    ErrorLog.CreateEntry("Protocol", "Error while getting customer data for protocol");
                }
            }

            try
            {
                entry.userAction = action;
                // customerEntry may be null here when the caller passed no record.
                dbWrapperSystem.InsertProtocolEntry(entry, customerEntry);
                dbWrapperSystem.Disconnect();
            }catch(Exception ex)
            {
                dbWrapperSystem.Disconnect();
                ErrorLog.CreateEntry("Protocol", ex.Message);
            }
        }

        public static void CheckCustomerProtocolColumns()
        {
        }
        /// <summary>
        /// Compares the protocol table's "data_" columns with the customer-table columns and the
        /// system fields, and creates each missing column as varchar(255).
        /// </summary>
        private static void CheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);

            DatabaseWrapper dbWrapperCust = new DatabaseWrapper(config.customerDBConfig);
            DatabaseWrapper dbWrapperSys = new DatabaseWrapper(config.systemDBConfig);

            List<CustomerField> customerFields = dbWrapperCust.GetCustomerColumns(config.customerTable, false);
            List<SystemField> systemFields = dbWrapperSys.GetSystemFields();
            List<CustomerField> protocolColumns = dbWrapperSys.GetCustomerColumns(DB_Tables.IDO360_Protocol.ToString(), false);

            // Only names with the "data_" prefix are kept, and both existence checks below search
            // this list.
            List<string> orgProtColumns = new List<string>();
            foreach (CustomerField field in protocolColumns)
            {
                if (field.name.StartsWith("data_"))
                {
                    orgProtColumns.Add(field.name);
                }
            }

            foreach (CustomerField field in customerFields)
            {
                bool exists = false;
                // A customer column "city" maps to "data_city". Equals is case-sensitive, so an
                // existing "data_City" would not count as a match.
                string name = "data_" + field.name;
                foreach (string colName in orgProtColumns)
                {
                    if (colName.Equals(name))
                    {
                        exists = true;
                        break;
                    }
                }
                // Errors while creating a column are caught so the loop goes on with the next
                // field.
                try
                {
                    if (!exists)
                        dbWrapperSys.CreateNewColumn(name, "varchar(255)", DB_Tables.IDO360_Protocol.ToString());
                }
                catch (Exception ex)
                {
                }
            }

            foreach (SystemField field in systemFields)
            {
                bool exists = false;
                // The ?? only replaces a null ToString result with an empty string.
                string name = field.systemField.ToString() ?? "";
                foreach (string colName in orgProtColumns)
                {
                    if (colName.Equals(name))
                    {
                        exists = true;
                        break;
                    }
                }
                try
                {
                    if (!exists)
                        dbWrapperSys.CreateNewColumn(name, "varchar(255)", DB_Tables.IDO360_Protocol.ToString());
                }
                catch (Exception ex) { }
            }
        }

        /// <summary>
        /// Removes every "data_" column from the protocol table. A failing DeleteColumn is not
        /// caught here, so it stops the remaining deletions.
        /// </summary>
        public static void DropCustomerProtocolColumns()
        {
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);

            DatabaseWrapper dbWrapperSys = new DatabaseWrapper(config.systemDBConfig);

            List<CustomerField> protocolColumns = dbWrapperSys.GetCustomerColumns(DB_Tables.IDO360_Protocol.ToString(), false);

            List<string> orgProtColumns = new List<string>();
            foreach (CustomerField field in protocolColumns)
            {
                if (field.name.StartsWith("data_"))
                {
                    orgProtColumns.Add(field.name);
                }
            }

            foreach (string field in orgProtColumns)
            {
                dbWrapperSys.DeleteColumn(field, DB_Tables.IDO360_Protocol.ToString());
            }
        }
        #endregion
    }
}
