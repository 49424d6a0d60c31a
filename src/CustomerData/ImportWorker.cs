/*
 * Runs a CSV-style customer import on a background thread, either as a validation-only test run or
 * as a real import into a customer database and a system database. Each line from startIndex on is
 * split on the separator and its fields are mapped to customer or system fields by the ImportData
 * entries. For each row, the result goes back to the creating thread through context.Send, either
 * as a string array starting with "OK" or "FAIL@n" or as the plain string "OK". The boolean true
 * signals that the run finished. StopThread is checked before each row, and a stopped run does not
 * send true.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Drawing.Imaging;
using System;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using System.Drawing;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.CustomerData
{
    /// <summary>
    /// One instance holds all input for one run, and StartThread must be called before IsStopped,
    /// because workerThread is only assigned there. The instance keeps its fields after the thread
    /// ends. ImportData values are overwritten row by row, so the importList entries belong to the
    /// running thread while it works.
    /// </summary>
    public class ImportWorker
    {
        private Thread workerThread;
        /// <summary>
        /// Each SynchronizationContext.Send blocks the worker thread until callback has run on the
        /// context's thread. Row results therefore arrive one at a time and in order.
        /// </summary>
        private SynchronizationContext context;
        /// <summary>
        /// The callback receives three kinds of state: a string array of status, message and raw
        /// line, the string "OK" for each imported row, or the boolean true when the run ends.
        /// </summary>
        private SendOrPostCallback callback;
        /// <summary>
        /// The event is never reset, so after StopThread this instance cannot run another import.
        /// </summary>
        private ManualResetEvent ShutdownEvent = new ManualResetEvent(false);
        /// <summary>
        /// These are the raw input lines. An empty entry is skipped silently without any callback.
        /// </summary>
        private List<string> foundLines;
        private int startIndex;
        private char separator;
        /// <summary>
        /// Only the count of this list is used here. A row must have exactly mappingColumns.Count -
        /// 1 fields.
        /// </summary>
        private List<string> mappingColumns;
        private bool hasHeader;
        private List<ImportData> importList;
        /// <summary>
        /// Supplies the connection settings for the customer and system databases and the customer
        /// table name used in key lookups.
        /// </summary>
        IDO360_DBConfig config;
        /// <summary>
        /// Card types are loaded once at the start of ExecuteImport. They serve name lookups for a
        /// mapped card type column and the range checks in CardIdInRange.
        /// </summary>
        private List<IDO360_CardType> cards = new List<IDO360_CardType>();
        private List<IDO360_User> users = new List<IDO360_User>();
        /// <summary>
        /// If this is set, it is put in front of each picture file name from the row, joined with a
        /// backslash.
        /// </summary>
        private string lbPictureDir;
        /// <summary>
        /// This extension, for example ".JPG", is appended to every picture file name. A lowercased
        /// copy is tried if the first load fails.
        /// </summary>
        private string cbPicExtension;
        private SystemConfiguration sysConfig;
        /// <summary>
        /// A value of 0 means no default card type. That disables the stored card type lookup on
        /// update and the per-card-type auto-numbering.
        /// </summary>
        private int defaultCardtype;

        /// <summary>
        /// Only stores its arguments and does no validation or database work. All connections are
        /// opened later on the worker thread. The cardTypes argument is the id of the default card
        /// type, and conf is the configuration used for read-only, duplicate and auto-number rules.
        /// </summary>
        public ImportWorker(SynchronizationContext context, SendOrPostCallback callback, List<string> foundLines,
            int startIndex, char separator, List<string> mappingColumns, bool hasHeader, List<ImportData> importList, string picDir,
            string extention, IDO360_DBConfig config, int cardTypes, SystemConfiguration conf)
        {
            this.context = context;
            this.callback = callback;
            this.foundLines = foundLines;
            this.startIndex = startIndex;
            this.separator = separator;
            this.mappingColumns = mappingColumns;
            this.hasHeader = hasHeader;
            this.importList = importList;
            lbPictureDir = picDir;
            cbPicExtension = extention;
            this.sysConfig = conf;
            this.defaultCardtype = cardTypes;
            this.config = config;
        }

        /// <summary>
        /// A true test argument runs Execute, which only validates rows and pictures. False runs
        /// ExecuteImport, which writes to the databases. Each call creates a new thread.
        /// </summary>
        public void StartThread(bool test)
        {
            if (test)
                workerThread = new Thread(Execute);
            else
                workerThread = new Thread(ExecuteImport);

            workerThread.Start();
        }

        /// <summary>
        /// Signals the worker to stop. The loop checks this only before starting a row, so the
        /// current row still finishes, including any database writes.
        /// </summary>
        public void StopThread()
        {
            ShutdownEvent.Set();
        }

        /// <summary>
        /// Join with a zero timeout returns immediately: true once the thread has ended, false
        /// while it is still running.
        /// </summary>
        public bool IsStopped()
        {
            return workerThread.Join(0);
        }

        /// <summary>
        /// This is the test run, which reports for each row whether it would pass the column count
        /// and picture checks without touching a database. The picture is loaded and encoded just
        /// as in the import, but the result is dropped, so only success or failure counts.
        /// </summary>
        private void Execute()
        {
            for (int i = startIndex; i < foundLines.Count; i++)
            {
                if (ShutdownEvent.WaitOne(0))
                    return;

                try
                {
                    if (string.IsNullOrEmpty(foundLines[i]))
                        continue;

                    // A plain split with no handling of quotes. A field that contains the
                    // separator yields extra columns and fails the count check below.
                    List<string> columns = foundLines[i].Split(separator).ToList();

                    int colCount = columns.Count;
                    // A trailing separator gives one empty last column, which is not counted. For
                    // example, with 4 mapping columns 3 fields are expected: "a;b;c;" splits into
                    // 4 parts with an empty last part, colCount drops to 3, and the row passes.
                    if (columns.Count > mappingColumns.Count - 1 && string.IsNullOrEmpty(columns[columns.Count - 1]))
                        colCount--;

                    if (colCount != mappingColumns.Count - 1)
                    {
                        // The reported row number adds 1 when there is a header. Index 5 with a
                        // header becomes "FAIL@6".
                        context.Send(callback, new List<string>()
                        {
                            string.Format("FAIL@{0}", hasHeader ? i + 1 : i),
                            LocaleWrapper.GetMsg(localeComponent.Err_FieldsMissing),
                            foundLines[i]
                        }.ToArray());

                        continue;
                    }

                    // Stays true unless a mapped picture is missing or unreadable. The first
                    // picture failure also ends the scan of this row's mappings.
                    bool vadility = true;
                    foreach (var elem in importList)
                    {
                        if (!elem.skip)
                        {
                            // Only picture mappings are checked in the test run. Other fields pass
                            // as long as the column count matched.
                            if (elem.systemValue != null && elem.systemValue.systemField == ESystemField.sys_picture)
                            {
                                string picture = columns[elem.colIndex];
                                // A mapped picture column that is empty fails the row with
                                // Err_NoImage, which is stricter than the import. There an empty
                                // picture cell just leaves the value null.
                                if (!string.IsNullOrEmpty(picture))
                                {
                                    if (!string.IsNullOrEmpty(lbPictureDir))
                                        picture = lbPictureDir + @"\" + picture;

                                    string dotExt = cbPicExtension;
                                    picture = picture + dotExt;
                                    string lwcaseExt = dotExt.ToLower();

                                    #region Bitmap to Base64
                                    try
                                    {
                                        Image image = Image.FromFile(picture);
                                        using (MemoryStream ms = new MemoryStream())
                                        {
                                            // Re-encoding to PNG makes sure the file is a loadable
                                            // image and not just an existing path.
                                            image.Save(ms, ImageFormat.Png);

                                            string tmp = Convert.ToBase64String(ms.ToArray());
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        try
                                        {
                                            // Retries with the extension lowercased, so "anna.JPG"
                                            // becomes "anna.jpg". Replace changes every occurrence
                                            // of the extension text in the path, not only the end.
                                            picture = picture.Replace(dotExt, lwcaseExt);
                                            Image image = Image.FromFile(picture);
                                            using (MemoryStream ms = new MemoryStream())
                                            {
                                                image.Save(ms, ImageFormat.Png);

                                                string tmp = Convert.ToBase64String(ms.ToArray());
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            vadility = false;
                                            context.Send(callback, new List<string>()
                                            {
                                                string.Format("FAIL@{0}", hasHeader ? i + 1 : i),
                                                LocaleWrapper.GetMsg(localeComponent.Err_ImageFile),
                                                foundLines[i]
                                            }.ToArray());

                                            break;
                                        }
                                    }
                                    #endregion // Bitmap to Base64
                                }
                                else
                                {
                                    vadility = false;
                                    context.Send(callback, new List<string>()
                                    {
                                        string.Format("FAIL@{0}", hasHeader ? i + 1 : i),
                                        LocaleWrapper.GetMsg(localeComponent.Err_NoImage),
                                        foundLines[i]
                                    }.ToArray());
                                    break;
                                }
                            }
                        }
                    } // for each import data

                    if (!vadility)
                        continue;

                    // A passing row is reported as "OK" with an empty message and the original
                    // line.
                    context.Send(callback, (new List<string>() { "OK", "", foundLines[i] }.ToArray()));
                }
                catch (Exception)
                {
                    // Any other exception in the row, for example a colIndex beyond the split
                    // columns, is reported with the generic Txt_Error message, and the loop goes
                    // on with the next row.
                    context.Send(callback, new List<string>()
                    {
                        string.Format("FAIL@{0}", hasHeader ? i + 1 : i),
                        LocaleWrapper.GetMsg(localeComponent.Txt_Error),
                        foundLines[i]
                    }.ToArray());
                }
            }


            // Sent only when the loop completes. The early return on stop skips it.
            context.Send(callback, true);
        }

        /// <summary>
        /// This is the real import. For each row it fills the ImportData values, builds a
        /// CCustomerData object and looks for an existing customer through the key column. If one
        /// is found, it updates that customer. Otherwise it assigns a card number if auto-numbering
        /// applies and creates a new customer. Any exception in a row is reported with its message,
        /// and the loop goes on.
        /// </summary>
        private void ExecuteImport()
        {
            DatabaseWrapper customerTable = new DatabaseWrapper(config.customerDBConfig);
            DatabaseWrapper systemTable = new DatabaseWrapper(config.systemDBConfig);

            // Card types and the default card type data are read once before the loop and are used
            // for every row.
            cards = systemTable.GetLayouts(true, false);
            users = systemTable.GetUsers();
            int cardVersion = systemTable.GetCardtypeVersion(defaultCardtype);
            string defaultCardtypeName = systemTable.GetCardtypeName(defaultCardtype);

            IDO360_CardType defaultCardtypeObj = null;

            if (defaultCardtype != 0)
            {
                try
                {
                    // If no card type has the default id, First throws, the exception is
                    // swallowed, and defaultCardtypeObj stays null. That turns off the
                    // per-card-type auto-numbering branch below.
                    defaultCardtypeObj = cards.Where(x => x.cardTypeId == defaultCardtype).ToList().First();
                }
                catch (Exception)
                {
                }
            }

            // Both connections stay open for the whole loop and are closed on stop and at the end.
            customerTable.Connect();
            systemTable.Connect();

            for (int i = startIndex; i < foundLines.Count; i++)
            {
                // Stopping closes both connections and returns without sending the final true.
                if (ShutdownEvent.WaitOne(0))
                {
                    customerTable.Disconnect();
                    systemTable.Disconnect();
                    return;
                }
                    

                try
                {
                    if (string.IsNullOrEmpty(foundLines[i]))
                        continue;

                    // Unlike the test run, this path does not check the column count. A short row
                    // shows up as an out-of-range exception when a mapping's colIndex is read.
                    List<string> columns = foundLines[i].Split(separator).ToList();
                    #region Get Imagefiles
                    foreach (var elem in importList)
                    {
                        if (!elem.skip)
                        {
                            if (elem.systemValue != null && elem.systemValue.systemField == ESystemField.sys_picture)
                            {
                                // The ImportData objects are shared by all rows, so each value is
                                // cleared first. Otherwise an empty or failed field would keep the
                                // previous row's value.
                                elem.value = null;
                                string picture = columns[elem.colIndex];
                                if (!string.IsNullOrEmpty(picture))
                                {
                                    if (!string.IsNullOrEmpty(lbPictureDir))
                                        picture = lbPictureDir + @"\" + picture;

                                    string dotExt = cbPicExtension;
                                    picture = picture + dotExt;
                                    string lwcaseExt = dotExt.ToLower();

                                    #region Bitmap to Base64
                                    try
                                    {
                                        Image image = Image.FromFile(picture);
                                        using (MemoryStream ms = new MemoryStream())
                                        {
                                            image.Save(ms, ImageFormat.Png);

                                            string imgBase64 = Convert.ToBase64String(ms.ToArray());
                                            // The picture is stored as Base64 text of the PNG
                                            // re-encoding, whatever the source file format.
                                            elem.value = imgBase64;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        try
                                        {
                                            picture = picture.Replace(dotExt, lwcaseExt);
                                            Image image = Image.FromFile(picture);
                                            using (MemoryStream ms = new MemoryStream())
                                            {
                                                image.Save(ms, ImageFormat.Png);

                                                string imgBase64 = Convert.ToBase64String(ms.ToArray());
                                                elem.value = imgBase64;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // Rethrowing sends the failure to the row-level catch,
                                            // which reports the row with the exception message.
                                            // The row is not imported.
                                            throw;
                                        }
                                    }
                                    #endregion // Bitmap to Base64
                                }
                            }
                            else
                            {
                                // Empty cells become null. A null customer value is not added to
                                // the row's data below, and a null system value is passed on as it
                                // is.
                                if (!string.IsNullOrEmpty(columns[elem.colIndex]))
                                    elem.value = columns[elem.colIndex];
                                else
                                    elem.value = null;
                            }
                        }
                    } // for each import data
                    #endregion // Get Imagefiles

                    // A fresh data object is built for each row. The default card type is applied
                    // first, so a mapped card type column processed later overrides it.
                    CCustomerData customerData = systemTable.InitCustomerDataObject(sysConfig);
                    customerData.cardtype = defaultCardtype;
                    DatabaseWrapper.SetCardtype(defaultCardtype, ref customerData, "");
                    foreach (var elem in importList)
                    {
                        if (!elem.skip)
                        {
                            if (elem.customerValue != null)
                            {
                                CustomerDBData data = new CustomerDBData
                                {
                                    column = elem.customerValue,
                                    value = elem.value
                                };

                                // Only customer fields with a value are added, so empty cells are
                                // not written to the customer table.
                                if (elem.value != null)
                                    customerData.customerDataList.Add(data);
                            }
                            else if (elem.systemValue != null)
                            {
                                if (elem.systemValue.systemField == ESystemField.sys_picture)
                                {
                                    DatabaseWrapper.SetPicture(elem.value, ref customerData);
                                }
                                else if (elem.systemValue.systemField == ESystemField.sys_cardId)
                                {
                                    // Int32.Parse throws on an empty or non-numeric card id. The
                                    // row then fails through the outer catch.
                                    DatabaseWrapper.SetCardId(Int32.Parse(elem.value), ref customerData);
                                }
                                else if (elem.systemValue.systemField == ESystemField.sys_emailAddr)
                                {
                                    DatabaseWrapper.SetMail(elem.value, ref customerData);
                                }
                                else if (elem.systemValue.systemField == ESystemField.sys_cardType &&
                                    !string.IsNullOrEmpty(elem.value))
                                {
                                    try
                                    {
                                        // Card type names match without regard to case. An unknown
                                        // name throws inside First and is ignored, so the row
                                        // keeps the default card type.
                                        int cType = cards.Where(x => x.name.ToLower() == elem.value.ToLower())
                                        .ToList().First().cardTypeId;
                                        customerData.cardtype = cType;
                                        DatabaseWrapper.SetCardtype(cType, ref customerData, "");
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                    } // for each import data

                    // The first mapping flagged useAsKeyVal is the key. Its customer column name
                    // or system field name is then looked for in the row's data lists.
                    bool usekeyVal = false;
                    string keyVal = "";
                    bool keyIsSystem = false;
                    foreach (var elem in importList)
                    {
                        if (elem.useAsKeyVal)
                        {
                            usekeyVal = true;
                            if (elem.customerValue != null)
                            {
                                keyVal = elem.customerValue.name;
                                break;
                            }
                            else
                            {
                                keyIsSystem = true;
                                keyVal = elem.systemValue.systemFieldName;
                                break;
                            }
                        }
                    }

                    if (usekeyVal)
                    {
                        bool existing = false;
                        int customerId = 0;
                        if (keyIsSystem)
                        {
                            // Every matching system entry with a value triggers a lookup, and the
                            // id from the last one is kept. A null value stops the scan and leaves
                            // customerId at 0, so the row is created as new.
                            foreach (var entry in customerData.systemDataList)
                            {
                                if (entry.column.systemFieldName.Equals(keyVal))
                                {
                                    if (entry.value == null)
                                        break;

                                    customerId = systemTable.GetCustomerIDFromSystem(entry.column, entry.value);
                                }
                            }
                        }
                        else
                        {
                            foreach (var entry in customerData.customerDataList)
                            {
                                if (entry.column.name.Equals(keyVal))
                                {
                                    if (entry.value == null)
                                        break;

                                    // Looks up an existing customer in the customer table by the
                                    // key column and value. The first match ends the scan.
                                    customerId = customerTable.GetCustomerIDFromCustomerTable(entry.column, entry.value, config.customerTable, sysConfig.customerPrimaryKey);
                                    break;
                                }
                            }
                        }

                        // A nonzero id means the customer exists. The row becomes an update, and
                        // the creation code below is skipped.
                        if (customerId != 0)
                        {
                            customerData.primaryKeyValue = customerId;

                            // The stored system data is loaded only when a default card type is
                            // set. A stored card type that is not 0 then replaces the one taken
                            // from the row.
                            CCustomerData tempData = systemTable.InitCustomerDataObject(sysConfig);

                            if (defaultCardtype != 0)
                            {
                                tempData.primaryKeyValue = customerId;
                                systemTable.GetSystemEntryData(ref tempData);
                                if (tempData.cardtype != 0)
                                {
                                    customerData.cardtype = tempData.cardtype;
                                    DatabaseWrapper.SetCardtype(tempData.cardtype, ref customerData, "");
                                }
                            }

                            // A card id from the row wins. If the row has none, the stored card id
                            // is copied over. The range and duplicate checks below only run when
                            // the id came from the row, because cardId stays 0 otherwise.
                            bool cardIidAvailable = false;
                            int cardId = 0;
                            foreach (var element in customerData.systemDataList)
                            {
                                if (element.column.systemField == ESystemField.sys_cardId && element.value != null)
                                {
                                    cardIidAvailable = true;
                                    cardId = Convert.ToInt32(element.value);
                                    break;
                                }
                            }
                            if (!cardIidAvailable)
                            {
                                foreach (var element in tempData.systemDataList)
                                {
                                    if (element.column.systemField == ESystemField.sys_cardId && element.value != null)
                                    {
                                        DatabaseWrapper.SetCardId(Convert.ToInt32(element.value), ref customerData);
                                        break;
                                    }
                                }
                            }

                            // Walks backwards so that RemoveAt does not shift entries that are
                            // still to be visited. Creation, print and uid fields are dropped from
                            // the update data, and picture and email are dropped when their
                            // displayValue is empty.
                            for (int r = customerData.systemDataList.Count - 1; r >= 0; r--)
                            {
                                switch (customerData.systemDataList[r].column.systemField)
                                {
                                    case ESystemField.sys_createdByUser:
                                    case ESystemField.sys_createdDate:
                                    case ESystemField.sys_uid1:
                                    case ESystemField.sys_uid2:
                                    case ESystemField.sys_printedByUser:
                                    case ESystemField.sys_printedDate:
                                        customerData.systemDataList.RemoveAt(r);
                                        break;

                                    case ESystemField.sys_picture:
                                    case ESystemField.sys_emailAddr:
                                        if (string.IsNullOrEmpty(customerData.systemDataList[r].displayValue))
                                            customerData.systemDataList.RemoveAt(r);
                                        break;

                                    default:
                                        break;
                                }
                            }

                            // The range is checked against the card type the row ended up with.
                            // For card type 0 the global range applies.
                            if (cardId != 0)
                            {
                                // check cardid validity (range)
                                if (!CardIdInRange(cardId, customerData.cardtype))
                                {
                                    string[] arry = new List<string>()
                                    {
                                        string.Format("FAIL@{0} ", hasHeader ? i + 1 : i) + "(" + LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange) + ")",
                                        LocaleWrapper.GetMsg(localeComponent.Txt_Error),
                                        foundLines[i]
                                    }.ToArray();

                                    context.Send(callback, arry);
                                    continue;
                                }
                                // check for existing entires
                                if (!frmMainApp.GetSysConfig().allowDuplicates)
                                {
                                    // On update, the customer's own key is passed along with the
                                    // card id, whereas the insert path below passes empty strings
                                    // for these two arguments.
                                    if (systemTable.CardIdExists(cardId.ToString(), DB_Tables.IDO360_CustomerTableReference.ToString(),
                                        RequiredCustomerFields.cardId.ToString(), CustomerTableReference.customerID.ToString(),
                                        customerData.primaryKeyValue.ToString()))
                                    {
                                        string[] arry = new List<string>()
                                        {
                                            string.Format("FAIL@{0} ", hasHeader ? i + 1 : i) + "(" + LocaleWrapper.GetMsg(localeComponent.DuplicateCardId) + ")",
                                            LocaleWrapper.GetMsg(localeComponent.Txt_Error),
                                            foundLines[i]
                                        }.ToArray();

                                        context.Send(callback, arry);
                                        continue;
                                    }
                                }
                            }

                            // update entry
                            if (!sysConfig.customerTableReadOnly)
                                customerTable.UpdateCustomerEntry(customerData);
                            // The false flag here marks the update. The create path passes true.
                            // An edit is logged and "OK" is sent whether or not the customer table
                            // is read-only.
                            systemTable.InsertCustomerSystemData(customerData, false);
                            ProtocolWrapper.CreateProtocolEntry(UserAction.EDIT, ProtocolDesc.None, "", 1, customerData.cardtype, customerData);
                            context.Send(callback, "OK");
                            existing = true;
                        }

                        if (existing)
                            continue;
                    }

                    // Handle additional customerNumbers
                    int autoNum = 0;
                    // Card numbers are assigned automatically only when the configured trigger is
                    // INSERT, and then only for new customers.
                    if (sysConfig.autoNumTrigger == AutoNumTrigger.INSERT)
                    {
                        // This flag stays true when the row has no card id entry at all. In that
                        // case autoNum stays 0, and 0 goes through the range and duplicate checks.
                        bool containsCardNumber = true;
                        foreach (var entry in customerData.systemDataList)
                        {
                            if (entry.column.systemField == ESystemField.sys_cardId)
                            {
                                if (entry.value == null || (int)entry.value == 0)
                                {
                                    containsCardNumber = false;
                                    break;
                                }
                                else
                                {
                                    autoNum = (int)entry.value;
                                }
                            }
                        }
                        // Auto-numbering per card type always uses the default card type, even if
                        // the row chose a different one through the card type column.
                        if (defaultCardtypeObj != null && defaultCardtypeObj.autoNum)
                        {
                            if (!containsCardNumber)
                            {
                                int max = systemTable.GetMaxCardnumber(defaultCardtype);

                                // The next number is max + 1 within the range of the card type.
                                // With numFrom 1000 and numTo 1999: max 0 gives 1000, max 1500
                                // gives 1501, and max 1999 fails the row because the range is used
                                // up.
                                if (max == 0)
                                    autoNum = defaultCardtypeObj.numFrom;
                                else if (max < defaultCardtypeObj.numTo)
                                    autoNum = max + 1;
                                else
                                {
                                    string[] arry = new List<string>()
                                    {
                                        string.Format("FAIL@{0} ", hasHeader ? i + 1 : i) + "(" + LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed) + ")",
                                        LocaleWrapper.GetMsg(localeComponent.Txt_Error),
                                        foundLines[i]
                                    }.ToArray();

                                    context.Send(callback, arry);
                                    continue;
                                }

                                DatabaseWrapper.SetCardId(autoNum, ref customerData);
                            }
                            else
                            {
                                // check cardid validity (range)
                                if (!CardIdInRange(autoNum, defaultCardtype))
                                {
                                    string[] arry = new List<string>()
                                    {
                                        string.Format("FAIL@{0} ", hasHeader ? i + 1 : i) + "(" + LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange) + ")",
                                        LocaleWrapper.GetMsg(localeComponent.Txt_Error),
                                        foundLines[i]
                                    }.ToArray();

                                    context.Send(callback, arry);
                                    continue;
                                }

                                // check existing
                                if (!sysConfig.allowDuplicates)
                                {
                                    if (systemTable.CardIdExists(autoNum.ToString(), DB_Tables.IDO360_CustomerTableReference.ToString(),
                                        RequiredCustomerFields.cardId.ToString(), "", ""))
                                    {
                                        string[] arry = new List<string>()
                                        {
                                            string.Format("FAIL@{0} ", hasHeader ? i + 1 : i) + "(" + LocaleWrapper.GetMsg(localeComponent.DuplicateCardId) + ")",
                                            LocaleWrapper.GetMsg(localeComponent.Txt_Error),
                                            foundLines[i]
                                        }.ToArray();

                                        context.Send(callback, arry);
                                        continue;
                                    }
                                }
                            }
                        }
                        else if (sysConfig.globalAutoNum)
                        {
                            // Global numbering takes the highest card id across all card types
                            // that have auto-numbering turned on and applies the same rule with
                            // autoNumFrom and autoNumTo from the configuration.
                            if (!containsCardNumber)
                            {
                                // filter all cardtypes with an activeted autonum
                                List<IDO360_CardType> fCards = new List<IDO360_CardType>();
                                foreach (var card in cards)
                                {
                                    if (card.autoNum)
                                        fCards.Add(card);
                                }

                                int max = systemTable.GetMaxGlobalCardId(fCards);

                                if (max == 0)
                                    autoNum = sysConfig.autoNumFrom;
                                else if (max < sysConfig.autoNumTo)
                                    autoNum = max + 1;
                                else
                                {
                                    string[] arry = new List<string>()
                                    {
                                        string.Format("FAIL@{0} ", hasHeader ? i + 1 : i) + "(" + LocaleWrapper.GetMsg(localeComponent.Info_AutoNumFailed) + ")",
                                        LocaleWrapper.GetMsg(localeComponent.Txt_Error),
                                        foundLines[i]
                                    }.ToArray();

                                    context.Send(callback, arry);
                                    continue;
                                }

                                DatabaseWrapper.SetCardId(autoNum, ref customerData);
                            }
                            else
                            {
                                // check cardid validity (range)
                                if (!CardIdInRange(autoNum, 0))
                                {
                                    string[] arry = new List<string>()
                                    {
                                        string.Format("FAIL@{0} ", hasHeader ? i + 1 : i) + "(" + LocaleWrapper.GetMsg(localeComponent.Err_CardIdNotInRange) + ")",
                                        LocaleWrapper.GetMsg(localeComponent.Txt_Error),
                                        foundLines[i]
                                    }.ToArray();

                                    context.Send(callback, arry);
                                    continue;
                                }

                                // check existing
                                if (!sysConfig.allowDuplicates)
                                {
                                    if (systemTable.CardIdExists(autoNum.ToString(), DB_Tables.IDO360_CustomerTableReference.ToString(),
                                        RequiredCustomerFields.cardId.ToString(), "", ""))
                                    {
                                        string[] arry = new List<string>()
                                        {
                                            string.Format("FAIL@{0} ", hasHeader ? i + 1 : i) + "(" + LocaleWrapper.GetMsg(localeComponent.DuplicateCardId) + ")",
                                            LocaleWrapper.GetMsg(localeComponent.Txt_Error),
                                            foundLines[i]
                                        }.ToArray();

                                        context.Send(callback, arry);
                                        continue;
                                    }
                                }
                            }
                        }
                    }

                    // New customers are created only when the customer table is writable. If it is
                    // read-only, the row sends no callback at all.
                    if (!sysConfig.customerTableReadOnly)
                    {
                        // The customer entry is created through ref. Only a nonzero
                        // primaryKeyValue afterwards leads to the created stamp, the system data
                        // insert, a CREATE log entry and "OK".
                        customerTable.CreateNewCustomerEntry(ref customerData);
                        if (customerData.primaryKeyValue != 0)
                        {
                            DatabaseWrapper.SetCreated(frmMainApp.GetCurrentUser(), DateTime.Now, ref customerData);
                            systemTable.InsertCustomerSystemData(customerData, true);
                            ProtocolWrapper.CreateProtocolEntry(UserAction.CREATE, ProtocolDesc.None, "", 1, customerData.cardtype, customerData);
                            context.Send(callback, "OK");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception message is put into the status text, for example "FAIL@7
                    // (message)". The loop then continues with the next row.
                    string[] arry = new List<string>()
                    {
                        string.Format("FAIL@{0} ({1})", hasHeader ? i + 1 : i, ex.Message),
                        LocaleWrapper.GetMsg(localeComponent.Txt_Error),
                        foundLines[i]
                    }.ToArray();

                    context.Send(callback, arry);
                }
            }
            customerTable.Disconnect();
            systemTable.Disconnect();

            // Tells the receiver that all rows were processed and both connections are closed.
            context.Send(callback, true);
        }

        /// <summary>
        /// Returns true when no range applies. Card type 0 checks the global range from
        /// frmMainApp.GetSysConfig() if global auto-numbering is on and otherwise accepts any id.
        /// Any other card type checks its inclusive numFrom to numTo range if it has auto-numbering
        /// and otherwise accepts any id. A card type id that is not in cards returns false. For
        /// example, with a range of 100 to 200, the id 200 passes and 201 fails.
        /// </summary>
        private bool CardIdInRange(int cardId, int newCardType)
        {
            bool valied = false;
            if (newCardType == 0)
            {
                SystemConfiguration conf = frmMainApp.GetSysConfig();
                if (conf.globalAutoNum)
                {
                    if (cardId >= conf.autoNumFrom && cardId <= conf.autoNumTo)
                        return true;
                }
                else
                    return true;
            }
            else
            {
                foreach (IDO360_CardType card in cards)
                {
                    if (card.cardTypeId == newCardType)
                    {
                        if (card.autoNum)
                        {
                            if (cardId >= card.numFrom && cardId <= card.numTo)
                                return true;
                        }
                        else
                            return true;
                    }
                }
            }

            return valied;
        }

        /// <summary>
        /// Builds a ProtocolEntry from the given description, card type, customer id and result. It
        /// then adds the software version and the current user's id, and it assumes GetCurrentUser
        /// does not return null. The entry is returned through the out parameter and is not stored.
        /// </summary>
        private void CreateProtEntry(UserAction action, ProtocolDesc desc,
            out ProtocolEntry entry, ref List<src.Database.CustomerDBData> customerdata, string description = "", int res = 1,
            int cardtype = 0, int customerId = 0, bool useCardtypeInfo = true, string cardtypeName = "", int cardtypeVers = 0)
        {
            entry = new ProtocolEntry()
            {
                desc = desc,
                additionalDesc = description,
                cardtype = cardtype,

                customerId = customerId,
                result = res
            };

            string swVersion = OfficeVersion.GetVersion();
            IDO360_User user = frmMainApp.GetCurrentUser();

            entry.swVersion = swVersion;
            entry.userId = user.userId;
            entry.userAction = action;
        }
    }

    /// <summary>
    /// Maps one input column to a target field for the run, with either customerValue or
    /// systemValue set. colIndex selects the field from the split line, skip excludes the mapping,
    /// and useAsKeyVal marks the column used to find existing customers. The value field holds the
    /// current row's text or Base64 picture, and it is reset for every row.
    /// </summary>
    public class ImportData
    {
        public CustomerField customerValue;
        public SystemField systemValue;
        public string value;
        public string mappingVal;
        public bool skip;
        public int colIndex;
        public bool useAsKeyVal;   
    }
}
