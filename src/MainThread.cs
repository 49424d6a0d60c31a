/*
 * Runs a card production batch on a background thread. For each customer ID, it loads the
 * customer's data from a customer database and a system database, can encode an RFID transponder,
 * can print card layouts, and reports every step to the UI. The constructor captures the UI's
 * synchronization context and callback and builds the printer wrapper. Start launches Execute on a
 * new thread, Stop sets a shutdown event that Execute polls between steps, and IsStopped tells
 * whether Execute has returned. After each successful coding or printing, Execute writes the card
 * ID, UIDs and printed state back to both databases and adds a protocol entry. Most failures send
 * a status to the UI, disconnect the printer and end the thread.
 */
using ID_Office_360.src.Configuration;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Database;
using ID_Office_360.src.Encoding;
using ID_Office_360.src.LayoutEditor;
using ID_Office_360.src.Licensing;
using ID_Office_360.src.Printing;
using ID_Office_360.UniC10Webservice;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Threading;

namespace ID_Office_360
{

    /// <summary>
    /// Worker object for one batch. Build a new instance for each run: the ID list, the printer
    /// wrapper and the shutdown event are fixed at construction, and the event is never reset.
    /// </summary>
    public class MainThread
    {
        /// <summary>
        /// Assigned only by Start. IsStopped calls Join on it, so Start must run before IsStopped.
        /// </summary>
        Thread thread;
        /// <summary>
        /// Captured UI context. SendMsgToUI posts through it with Send, which blocks this worker
        /// until the callback has run on the context's thread.
        /// </summary>
        private SynchronizationContext context;
        private SendOrPostCallback callback;
        /// <summary>
        /// Manual-reset event, so once Stop sets it, it stays signalled. Execute and the feed
        /// helpers test it with WaitOne(0), which returns at once without blocking.
        /// </summary>
        private ManualResetEvent ShutdownEvt = new ManualResetEvent(false);

        /// <summary>
        /// If null at construction, Execute looks up each customer's own card type and overwrites
        /// this field on every iteration. AutoNum also reads it, so it must be set before AutoNum
        /// is called.
        /// </summary>
        IDO360_CardType cardToPrint;
        /// <summary>
        /// Filled by InitThreadConfiguration. The field sysConf is read by InitCustomerFields,
        /// while Execute uses its own local sysConf from the same source.
        /// </summary>
        IDO360_DBConfig config;
        SystemConfiguration sysConf;

        /// <summary>
        /// Both wrappers are created in InitThreadConfiguration, from the customer and system parts
        /// of the loaded configuration.
        /// </summary>
        DatabaseWrapper customerDB;
        DatabaseWrapper systemDB;

        /// <summary>
        /// Processed in list order. The 1-based position i + 1 is sent to the UI as progress, and
        /// the value itself as the failed ID.
        /// </summary>
        List<int> customerIDs;
        /// <summary>
        /// Filled once by InitCustomerFields. Every customer record gets an entry for each of these
        /// columns except the configured primary key.
        /// </summary>
        List<CustomerField> customerColumns;

        /// <summary>
        /// Copied into every ProtocolCard as its readerName.
        /// </summary>
        string encoderName = "";

        /// <summary>
        /// Window handle passed through unchanged to PrintOnCard.
        /// </summary>
        IntPtr parent;

        PrinterWrapper myPrinter;

        /// <summary>
        /// Reads the hardware settings once to get the encoder and printer names. In kiosk mode the
        /// printer type argument is the fixed value 4221 instead of the configured printerType.
        /// </summary>
        public MainThread(SynchronizationContext cnxtx, SendOrPostCallback callbk, List<int> ids, IDO360_CardType cardToPrint, IntPtr parent, bool kioskMode)
        {
            context = cnxtx;
            callback = callbk;
            customerIDs = ids;
            this.cardToPrint = cardToPrint;
            customerColumns = new List<CustomerField>();

            //Get printer and encoder info
            ID_Office_360.src.Configuration.HardwareConfig hwConfig = new ID_Office_360.src.Configuration.HardwareConfig();
            HardwareSettings hwSettings = hwConfig.GetHardwareSettings();

            encoderName = hwSettings.encoderName;
            

            if (kioskMode)
            {
                myPrinter = new PrinterWrapper(hwSettings.printerName, 4221);
            }
            else
            {
                myPrinter = new PrinterWrapper(hwSettings.printerName, hwSettings.printerType);
            }

            this.parent = parent;
        }

        /// <summary>
        /// Creates and starts a new thread each time it is called. Nothing prevents a second call
        /// while the first thread is still running.
        /// </summary>
        public void Start()
        {
            thread = new Thread(new ThreadStart(Execute));
            thread.Start();
        }

        /// <summary>
        /// Only signals the event. Execute notices it at its next poll, so any printer or encoder
        /// call already in progress finishes first.
        /// </summary>
        public void Stop()
        {
            ShutdownEvt.Set();
        }

        /// <summary>
        /// Join(0) returns immediately: true once Execute has returned on the worker thread, false
        /// while it is still running.
        /// </summary>
        public bool IsStopped()
        {
            //zero miliseconds
            return thread.Join(0);
        }

        /// <summary>
        /// Thread body. Setup runs in this order: configuration, then customer columns (which need
        /// customerDB and sysConf), then printer connection, emptying and a readiness check. Next
        /// it loads column configs, layouts and users once, and loops over the customer IDs. For
        /// each customer it builds the data record, codes the card if the layout and licence allow
        /// it, then prints the card if the layout has a front or back. It ends with FINISHED only
        /// if the loop completes.
        /// </summary>
        private void Execute()
        {
            if(!InitThreadConfiguration())
            {
                SendMsgToUI(ThreadStatus.ERR_LOADING_CONFIGURATION);
                return;
            }
            if(!InitCustomerFields())
            {
                SendMsgToUI(ThreadStatus.ERR_LOADING_CONFIGURATION);
                return;
            }

            // The printer is disconnected even when connecting fails, so no partly opened
            // connection is left behind.
            if(!myPrinter.ConnectPrinter())
            {
                SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                myPrinter.DisconnectPrinter();
                return;
            }
            // Emptying comes before the readiness check, so a card left over from an earlier run
            // is cleared before IsPrinterReady is evaluated.
            myPrinter.EmptyPrinter();
            if(!myPrinter.IsPrinterReady())
            {
                SendMsgToUI(ThreadStatus.GENERAL_PRINTER_ERR);
                myPrinter.DisconnectPrinter();
                return;
            }


            // Used on the WindowsPrinter path. The reader loop accepts only a UID that differs
            // from this one, so a card still lying on the reader from the previous customer is not
            // coded again.
            string lastCardUID = "";
            // Local variable that shadows the field of the same name. Both come from
            // frmMainApp.GetSysConfig.
            SystemConfiguration sysConf = frmMainApp.GetSysConfig();
            // Counts coding failures in a row and is reset to 0 after each successful coding. For
            // example, with retryFails on: a customer fails (counter 1), i-- retries the same
            // customer, it fails again (counter 2), and the next pass through the loop aborts with
            // CODING_FAILCOUNTER.
            int failCounter = 0;

            bool fixedCardType = (cardToPrint != null) ? true : false;

            // Card type IDs for which PREPARE_CODING has already been sent, so the UI is asked to
            // prepare coding only once per layout in a run.
            List<int> analyzedLayouts = new List<int>();

            // Loaded once before the loop and reused for every customer's mapping, instead of
            // being queried per customer.
            List<ColumnConfiguration> configs = systemDB.GetColumnConfigurations();

            List<IDO360_CardType> cardTypes = systemDB.GetLayouts(true, false);
            List<IDO360_User> users = systemDB.GetUsers();

            

            // i is decremented on a retry, so the same customer can be processed several times.
            // The failCounter check at the top of the loop is what ends such a retry chain.
            for (int i = 0; i < customerIDs.Count; i++)
            {
                if (sysConf.retryFails)
                {
                    // Checked at the start of the next iteration, before any database access. The
                    // abort therefore happens before the third attempt.
                    if (failCounter == 2)
                    {
                        SendMsgToUI(ThreadStatus.CODING_FAILCOUNTER);
                        ID_Office_360.src.Encoding.ENCODER.DisconnectReader();
                        myPrinter.DisconnectPrinter();
                        return;
                    }
                }

                // A fresh record for each customer. The system columns are matched to the column
                // configurations before any values are loaded.
                CCustomerData cData = customerDB.InitCustomerDataObject(sysConf);
                DatabaseWrapper.MatchSystemColumnConfigs(configs, ref cData.systemDataList);
                cData.primaryKeyValue = customerIDs[i];

                // Adds one empty entry per customer column except the primary key.
                // GetCustomerEntryData then fills their values.
                foreach(CustomerField field in customerColumns)
                {
                    if(!field.name.Equals(sysConf.customerPrimaryKey))
                    {
                        CustomerDBData data = new CustomerDBData();
                        data.column = field;
                        cData.customerDataList.Add(data);
                    }
                }

                // Any exception from loading customer data, loading system data or mapping ends
                // the whole run with ERR_DATABASE, not just this customer.
                try
                {
                    customerDB.GetCustomerEntryData(ref cData);
                    systemDB.GetSystemEntryData(ref cData);
                    DatabaseWrapper.MapCustomerValuesToSystem(ref cData, cardTypes, users);
                }
                catch(Exception ex)
                {
                    SendMsgToUI(ThreadStatus.ERR_DATABASE);
                    myPrinter.DisconnectPrinter();
                    return;
                }

                // A card type of 0 skips the customer silently in both modes. With a fixed card
                // type, cardToPrint stays as it was passed in.
                if(fixedCardType)
                {
                    if(cData.cardtype == 0)
                    {
                        continue;
                    }
                }
                else
                {
                    //handle non-existent card type
                    if (cData.cardtype == 0)
                    {
                        continue;
                    }
                    // Replaces cardToPrint with this customer's card type, so every later step
                    // (AutoNum, coding, printing) uses it.
                    cardToPrint = systemDB.GetCardtype(cData.cardtype, false, 0, true);
                }
                


                // Shutdown is checked before any hardware work starts for this customer.
                if(ShutdownEvt.WaitOne(0))
                {
                    myPrinter.DisconnectPrinter();
                    ID_Office_360.src.Encoding.ENCODER.DisconnectReader();
                    return;
                }

                // transponders receives one encoder transponder per coding file. The first entry
                // decides how the UID is read, and the list is later passed to PrintOnCard. UIDs
                // collects the UID of each coded file in order.
                List<TransponderInfo> transponders = new List<TransponderInfo>();
                List<TransponderInfo> encoderTyp = ID_Office_360.src.Encoding.ENCODER.GetTransponderInfos();
                List<string> UIDs = new List<string>();

                // The coding branch needs both the UniC10 encoding licence and the layout's code
                // flag. Otherwise the customer goes straight to the print step.
                if (LicenseWrapper.UniC10EncodingActive() && cardToPrint.code)
                {
                    // Card number assignment for the CODE trigger. A false result skips this
                    // customer without coding or printing.
                    if (!AutoNum(AutoNumTrigger.CODE, ref cData))
                    {
                        continue;
                    }

                    // Output parameters filled by AnalyzeCodingMasks. They decide below whether
                    // the card ID must be valid and at most maxRange.
                    BigInteger maxRange = 0;
                    bool isRangedValue = false;
                    string rangedDescription = "";

                    CodingInformation cInfo = new CodingInformation();
                    

                    // With the webservice enabled, the coding files are the layout's commissions.
                    // Otherwise each coding file's XML is read from codingSourceFolder + "\" +
                    // fileName as ISO-8859-1 and stored in freshly created CodingSettings.
                    if (frmMainApp.GetSysConfig().useUniC10Webservice)
                    {
                        cInfo.codingFiles = cardToPrint.uniC10CodingInfo.commissions;
                    }
                    else
                    {
                        cInfo.codingFiles = cardToPrint.codingFiles;

                        foreach (CodingFile codingFile in cardToPrint.codingFiles)
                        {
                            string xmlContent = File.ReadAllText(frmMainApp.GetSysConfig().codingSourceFolder + "\\" + codingFile.fileName, Encoding.GetEncoding("iso-8859-1"));
                            codingFile.codingSettings = new CodingSettings();
                            codingFile.codingSettings.xmlString = xmlContent;
                        }
                    }

                    
                    
                       

                    try
                    {
                        // Linear search of analyzedLayouts for the current card type ID.
                        bool check = false;
                        foreach (int layout in analyzedLayouts)
                        {
                            if (cardToPrint.cardTypeId == layout)
                            {
                                check = true;
                                break;
                            }
                        }
                        if (!check)
                        {
                            
                            // Passes cInfo as senderObj. Because Send is synchronous, the UI's
                            // handling of PREPARE_CODING finishes before this thread checks for
                            // shutdown and goes on.
                            SendMsgToUI(ThreadStatus.PREPARE_CODING, 0, 0, cInfo);
                            analyzedLayouts.Add(cardToPrint.cardTypeId);
                            analyzedLayouts = analyzedLayouts.Distinct().ToList();

                            if (ShutdownEvt.WaitOne(0))
                            {
                                myPrinter.DisconnectPrinter();
                                return;
                            }
                        }
                        

                    }
                    catch (Exception ex)
                    {
                            
                    }
                    // Fills rangedDescription, maxRange and isRangedValue through ref. A throw
                    // here ends the run with PREPARE_CODING_FAIL.
                    try
                    {
                        ID_Office_360.src.Encoding.ENCODER.AnalyzeCodingMasks(cInfo, ref rangedDescription, ref maxRange, ref isRangedValue);
                    }
                    catch(Exception ex)
                    {
                        SendMsgToUI(ThreadStatus.PREPARE_CODING_FAIL);
                        myPrinter.DisconnectPrinter();
                        return;
                    }

                    
                    //Get cardID for ranged commissions
                    int cardID = 0;
                    // The card ID comes from one of three sources, chosen by the layout's
                    // cardIDColumn. If it names the cardId field, the sys_cardId system field is
                    // used. If it names the primary key column, the customer's primary key is
                    // used. Otherwise the customer column with that name is converted with
                    // Convert.ToInt32; for example, "1234" gives 1234. A missing or unconvertible
                    // value clears validValue.
                    bool validValue = true;
                    if (cardToPrint.cardIDColumn.Equals(RequiredCustomerFields.cardId.ToString()))
                    {
                        try
                        {
                            // First throws when there is no sys_cardId entry, and the (int)
                            // unboxing throws when the value is not a boxed int. Both land in the
                            // catch and mark the value invalid.
                            cardID = (int)cData.systemDataList.Where(x => x.column.systemField == ESystemField.sys_cardId).ToList().First().value;
                        }
                        catch (Exception e)
                        {
                            validValue = false;
                        }
                    }
                    else if (cardToPrint.cardIDColumn.Equals(cData.primaryKeyColumn))
                    {
                        cardID = cData.primaryKeyValue;
                    }
                    else
                    {
                        bool found = false;
                        foreach (CustomerDBData data in cData.customerDataList)
                        {
                            if (data.column.name.Equals(cardToPrint.cardIDColumn))
                            {
                                try
                                {
                                    cardID = Convert.ToInt32(data.value);
                                    found = true;
                                    break;
                                }
                                catch (Exception e)
                                {
                                    validValue = false;
                                    break;
                                }

                            }
                        }
                        if (!found)
                        {
                            validValue = false;
                        }
                    }
                    // Only ranged commissions enforce the ID. For example, with maxRange 5000, a
                    // cardID of 5001 ends the run with CODING_CARDID_MAX. For non-ranged
                    // commissions an invalid ID simply stays 0 and coding continues.
                    if (isRangedValue && maxRange > 0)
                    {
                        if (!validValue)
                        {
                            SendMsgToUI(ThreadStatus.CODING_VARDATA_MISSING, i + 1, customerIDs[i]);
                            myPrinter.DisconnectPrinter();
                            return;
                        }
                        if (cardID > maxRange)
                        {
                            SendMsgToUI(ThreadStatus.CODING_CARDID_MAX, i + 1, customerIDs[i]);
                            myPrinter.DisconnectPrinter();
                            return;
                        }
                    }

                    //Analyze Transponder Types
                    foreach (CodingFile file in cInfo.codingFiles)
                    {
                        // GetVarDataAndTranstype fills the file's variable data fields and
                        // transponder type. Only the first encoder transponder whose internalName
                        // matches that type is added, because the loop breaks after one add.
                        try
                        {
                            ID_Office_360.src.Encoding.ENCODER.GetVarDataAndTranstype(ref file.codingSettings);
                            foreach (TransponderInfo transponderInfo in encoderTyp.Where(x => x.internalName.Equals(file.codingSettings.transponderType))) { transponders.Add(transponderInfo); break; }
                        }
                        catch(Exception e)
                        {
                            SendMsgToUI(ThreadStatus.PREPARE_CODING_FAIL);
                            myPrinter.DisconnectPrinter();
                            return;
                        }

                        //Fill Vardatafields
                        foreach (VarDataField field in file.codingSettings.varDataFields)
                        {
                            // For each variable data field, the first coding field with the same
                            // areaName supplies the input. That is either the literal f.value or,
                            // when useDbColumn is set, the value of the column named by f.value:
                            // customer columns are searched first, then system fields by
                            // systemFieldName.
                            foreach(CodingField f in file.codingFields)
                            {
                                if(f.areaName.Equals(field.areaName))
                                {
                                    string insertValue = f.value;
                                    if(f.useDbColumn)
                                    {
                                        bool found = false;
                                        foreach (CustomerDBData data in cData.customerDataList)
                                        {
                                            if (data.column.name.Equals(f.value))
                                            {
                                                insertValue = data.value.ToString();
                                                found = true;
                                                break;
                                            }
                                        }
                                        if(!found)
                                        {
                                            foreach (SystemDBData data in cData.systemDataList)
                                            {
                                                if (data.column.systemFieldName.Equals(f.value))
                                                {
                                                    insertValue = data.value.ToString();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // When no column matches, insertValue keeps f.value, the
                                    // column name itself, as the input.
                                    field.input = insertValue;
                                    break;
                                }
                            }
                        }

                        //Check for missing input values
                        bool allValuesSet = true;
                        // A single empty or null input ends the whole run with
                        // CODING_VARDATA_MISSING, not just this customer.
                        foreach(VarDataField field in file.codingSettings.varDataFields)
                        {
                            if(string.IsNullOrEmpty(field.input))
                            {
                                allValuesSet = false;
                                break;
                            }
                        }
                        if(!allValuesSet)
                        {
                            SendMsgToUI(ThreadStatus.CODING_VARDATA_MISSING, i + 1, customerIDs[i]);
                            myPrinter.DisconnectPrinter();
                            return;
                        }
                    }
                    List<ProtocolCard> cards = new List<ProtocolCard>();

                    // The first coding file is coded with the card ID. Each CodeCard call returns
                    // newCardId, which becomes the ID for the next file. The last value is parsed
                    // with int.Parse and stored as the card ID after a successful coding.
                    string cardIDStr = cardID.ToString();
                    string newCardId = "";
                    string responseCodingFree = "";

                    

                    // With a WindowsPrinter, no card is fed. Instead the encoder is polled until a
                    // new card UID is read. Other printer types feed the card to the RFID encoder
                    // position.
                    if (myPrinter.printer is WindowsPrinter)
                    {
                        try
                        {
                            SendMsgToUI(ThreadStatus.NEXT_CARD, i + 1);
                            ID_Office_360.src.Encoding.ENCODER.CheckReaderConnection();
                            ConnectEncoder();
                            
                            string UID = "";

                            bool check2 = false;
                            while (!check2)
                            {
                                if(ShutdownEvt.WaitOne(0))
                                {
                                    ID_Office_360.src.Encoding.ENCODER.DisconnectReader();
                                    myPrinter.DisconnectPrinter();
                                    return;
                                }

                                // The first transponder in the list decides the read type. For
                                // "MifareClassic1k", an empty read is retried as
                                // "MifareClassic4k". If no transponder matched any encoder type,
                                // the list is empty, indexing throws, and the catch reports
                                // ERR_ENCODER.
                                if (transponders[0].internalName.Equals("MifareClassic1k"))
                                {
                                    ID_Office_360.src.Encoding.ENCODER.ReadCardUID(transponders[0].internalName, ref UID);
                                    if (string.IsNullOrEmpty(UID))
                                    {
                                        ID_Office_360.src.Encoding.ENCODER.ReadCardUID("MifareClassic4k", ref UID);
                                    }
                                }
                                else
                                {
                                    ID_Office_360.src.Encoding.ENCODER.ReadCardUID(transponders[0].internalName, ref UID);
                                }
                                
                                

                                // An empty read waits 300 ms and polls again. The loop ends only
                                // when a non-empty UID differing from lastCardUID is read, and
                                // shutdown is checked on every pass.
                                if (string.IsNullOrEmpty(UID))
                                {
                                    Thread.Sleep(300);
                                }
                                else
                                {
                                    
                                    if (!lastCardUID.Equals(UID))
                                    {
                                        check2 = true;
                                    }
                                }
                            }
                            lastCardUID = UID;

                            // The reader is released after the wait. The coding loop below
                            // reconnects separately for each file.
                            ID_Office_360.src.Encoding.ENCODER.DisconnectReader();
                        }
                        catch (Exception ex)
                        {
                            ID_Office_360.src.Encoding.ENCODER.DisconnectReader();
                            myPrinter.DisconnectPrinter();
                            SendMsgToUI(ThreadStatus.ERR_ENCODER);
                            return;
                        }
                    }
                    else
                    {
                        // FeedCardToPrinter keeps retrying until the feed succeeds and returns
                        // false only when shutdown is requested.
                        SendMsgToUI(ThreadStatus.FEED_CARD, i + 1);
                        if (!FeedCardToPrinter())
                        {
                            myPrinter.DisconnectPrinter();
                            return;
                        }
                    }


                    SendMsgToUI(ThreadStatus.START_CODING);

                    // Each coding file gets its own connection cycle: check, connect, prepare with
                    // the file's XML, code, disconnect. Start and end times are taken around
                    // CodeCard. Any exception ends the run with ERR_ENCODER.
                    foreach (CodingFile file in cInfo.codingFiles)
                    {
                        try
                        {
							ID_Office_360.src.Encoding.ENCODER.CheckReaderConnection();
							ConnectEncoder();
							ID_Office_360.src.Encoding.ENCODER.PrepareEncoding(file.codingSettings.xmlString);

							ProtocolCard card = new ProtocolCard();
							card.startTime = DateTime.Now;

							ID_Office_360.src.Encoding.ENCODER.CodeCard(cardIDStr, file.codingSettings.varDataFields, ref card, ref responseCodingFree, ref newCardId);

							// UIDs are added in coding-file order. This is also the order of
							// cards, whose first two UIDs are stored later as primary and
							// secondary.
							UIDs.Add(card.UID);

							card.endTime = DateTime.Now;
							card.readerName = encoderName;
							card.layoutFront = ""; card.layoutBack = "";
							card.commissionVersionID = file.codingSettings.CommissionVersionID;

							cardIDStr = newCardId;
							cards.Add(card);

							ID_Office_360.src.Encoding.ENCODER.DisconnectReader();
						}
                        catch(Exception ex)
                        {
                            ID_Office_360.src.Encoding.ENCODER.DisconnectReader();
                            myPrinter.DisconnectPrinter();
                            SendMsgToUI(ThreadStatus.ERR_ENCODER);
                            return;
                        }
                        
                    }

                    // The protocol is sent to the webservice only when it is both configured and
                    // licensed. The batch ID comes from the layout's UniC10 coding info, and the
                    // user from the configured unic10User.
                    if(frmMainApp.GetSysConfig().useUniC10Webservice && LicenseWrapper.UniC10WebInterfaceActive())
                    {
                        UniC10Wrapper wrapper = new UniC10Wrapper();
                        User user = wrapper.GetUser(frmMainApp.GetSysConfig().unic10User);
                        if(!wrapper.WriteProtocol(cards, (uint)cardToPrint.uniC10CodingInfo.codingBatchId, user.userID))
                        {
                            SendMsgToUI(ThreadStatus.ERR_WEBSERVICE);
                            myPrinter.DisconnectPrinter();
                            return;
                        }
                    }

                    // Coding counts as successful only if every ProtocolCard reports codingResult
                    // true.
                    bool codingOK = true;
                    foreach(ProtocolCard card in cards)
                    {
                        if(!card.codingResult)
                        {
                            codingOK = false;
                            break;
                        }
                    }

                    
                    // Failure path. It increments failCounter, logs Coding_FAIL, ejects the card
                    // with true, and never reaches the print step for this customer. If ejecting
                    // fails, it waits, checks for shutdown, empties the printer and awaits it.
                    // Then, with retryFails, i-- makes the loop's i++ return to the same customer;
                    // otherwise the loop moves to the next ID.
                    if (!codingOK)
                    {
                        failCounter++;
                        ProtocolWrapper.CreateProtocolEntry(UserAction.CODE, ProtocolDesc.Coding_FAIL, "", 0, cardToPrint.cardTypeId, cData);
                        SendMsgToUI(ThreadStatus.CODING_FAIL, i + 1, customerIDs[i]);
                        SendMsgToUI(ThreadStatus.EJECT_CARD, i + 1, customerIDs[i]);

                        if (!myPrinter.EjectCard(true))
                        {
                            SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                            Thread.Sleep(300);
                            if (ShutdownEvt.WaitOne(0))
                            {
                                myPrinter.DisconnectPrinter();
                                return;
                            }
                            myPrinter.EmptyPrinter();
                            try
                            {
                                myPrinter.AwaitPrint();
                            }
                            catch (Exception ex)
                            {
                                SendMsgToUI(ThreadStatus.GENERAL_PRINTER_ERR);
                                myPrinter.DisconnectPrinter();
                                return;
                            }


                            if (sysConf.retryFails)
                            {
                                i--;
                                continue;
                            }

                        }

                        if (sysConf.retryFails)
                        {
                            i--;
                            continue;
                        }
                        continue;
                    }


                    
                    {
                        // Success resets the failure streak and stores the last card ID returned
                        // by CodeCard.
                        failCounter = 0;
                        DatabaseWrapper.SetCardId(int.Parse(cardIDStr), ref cData);

                        {
                            string UIDPrimary = "";
                            string UIDSecondary = "";
                            // The two try blocks leave a UID empty when fewer cards were coded.
                            // For example, with one coding file, cards[1] throws and UIDSecondary
                            // stays "".
                            try
                            {
                                UIDPrimary = cards[0].UID;
                            }
                            catch (Exception x)
                            {

                            }
                            try
                            {
                                UIDSecondary = cards[1].UID;
                            }
                            catch (Exception x)
                            {

                            }

                            // Write-back order: UIDs, then printed user and time, then mapping
                            // system values onto customer columns. After that the customer row is
                            // updated unless the table is read-only, the system data is always
                            // inserted, and Coding_OK is logged.
                            DatabaseWrapper.SetUIDs(UIDPrimary, UIDSecondary, ref cData);
                            DatabaseWrapper.SetPrinted(frmMainApp.GetCurrentUser(), DateTime.Now, ref cData);
                            DatabaseWrapper.MapSystemValuesToCustomer(ref cData);

                            if (!sysConf.customerTableReadOnly)
                            {
                                customerDB.UpdateCustomerEntry(cData);
                            }

                            systemDB.InsertCustomerSystemData(cData, false);

                            ProtocolWrapper.CreateProtocolEntry(UserAction.CODE, ProtocolDesc.Coding_OK, "", 1, cardToPrint.cardTypeId, cData);
                            SendMsgToUI(ThreadStatus.CODING_OK, i + 1, customerIDs[i]);

                            // A layout with neither side printed is finished after coding, so the
                            // card is ejected here. If ejecting fails, the eject is retried and
                            // awaited, and the loop moves on.
                            if (!cardToPrint.printFront && !cardToPrint.printBack)
                            {
                                SendMsgToUI(ThreadStatus.EJECT_CARD, i + 1, customerIDs[i]);
                                if (!myPrinter.EjectCard(false))
                                {
                                    SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                                    Thread.Sleep(300);

                                    if (ShutdownEvt.WaitOne(0))
                                    {
                                        myPrinter.EjectCard(false);
                                        try
                                        {
                                            myPrinter.AwaitPrint();
                                        }
                                        catch (Exception ex)
                                        {
                                            myPrinter.DisconnectPrinter();
                                            return;
                                        }

                                        myPrinter.DisconnectPrinter();
                                        return;
                                    }
                                    myPrinter.EjectCard(false);
                                    try
                                    {
                                        myPrinter.AwaitPrint();
                                    }
                                    catch (Exception ex)
                                    {
                                        SendMsgToUI(ThreadStatus.GENERAL_PRINTER_ERR);
                                        myPrinter.DisconnectPrinter();
                                        return;
                                    }

                                    continue;
                                }
                            }

                        }
                    }
                        
                    
                    
                }

                // Runs for coded and non-coded layouts alike. After coding, the card is already in
                // the printer, so only non-coded layouts feed it to the print position.
                if (cardToPrint.printFront || cardToPrint.printBack)
                {
                    // Card number assignment for the PRINT trigger. AutoNum returns true without
                    // changes when the configured trigger is CODE, so numbering happens only once
                    // per card.
                    if(!AutoNum(AutoNumTrigger.PRINT, ref cData))
                    {
                        continue;
                    }

                    if(!cardToPrint.code)
                    {
                        SendMsgToUI(ThreadStatus.FEED_CARD, i + 1);
                        if (!FeedCardToPrintingPos())
                        {
                            myPrinter.DisconnectPrinter();
                            return;
                        }
                    }


                    SendMsgToUI(ThreadStatus.PRINTING);
                    
                    // Waits until the printer queue is empty. Each pass reports PRINT_QUEUE and
                    // sleeps 300 ms plus 500 ms. A shutdown during the wait logs Print_FAIL before
                    // returning.
                    while (!myPrinter.TryForEmptyPrinterQueue())
                    {
                        SendMsgToUI(ThreadStatus.PRINT_QUEUE, i + 1, customerIDs[i]);
                        Thread.Sleep(300);

                        if (ShutdownEvt.WaitOne(0))
                        {
                            ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT, ProtocolDesc.Print_FAIL, "", 0, cardToPrint.cardTypeId, cData);
                            myPrinter.DisconnectPrinter();
                            return;
                        }
                        Thread.Sleep(500);

                    }




                    // The display value and field name of the sys_picture system field are passed
                    // to PrintOnCard.
                    string primaryId = cData.systemDataList.Where(x => x.column.systemField == ESystemField.sys_picture).ToList().First().displayValue;
                    string primaryName = cData.systemDataList.Where(x => x.column.systemField == ESystemField.sys_picture).ToList().First().column.systemFieldName;

                    bool res = true;
                    // The layout editor path prints through the printer wrapper with the
                    // transponder and UID lists. The other path uses FastReportWrapper with the
                    // printer name and offset flag. An empty string stands for the side that is
                    // not printed.
                    if (cardToPrint.printFront && cardToPrint.printBack)
                    {
                        if (frmMainApp.useLayoutEditor)
                        {
                            res = myPrinter.PrintOnCard(cardToPrint.layoutFront, cardToPrint.layoutBack, cData, primaryId, primaryName, parent, transponders, UIDs);
                        }
                        else
                        {
                            res = FastReportWrapper.PrintLayout(cData, cardToPrint.layoutFront, cardToPrint.layoutBack, myPrinter.printer.printerName, myPrinter.withOffset);
                        }
                    }
                    else if (cardToPrint.printFront)
                    {
                        if (frmMainApp.useLayoutEditor)
                        {
                            res = myPrinter.PrintOnCard(cardToPrint.layoutFront, "", cData, primaryId, primaryName, parent, transponders, UIDs);
                        }
                        else
                        {
                            res = FastReportWrapper.PrintLayout(cData, cardToPrint.layoutFront, "", myPrinter.printer.printerName, myPrinter.withOffset);
                        }
                    }
                    else if (cardToPrint.printBack)
                    {
                        if (frmMainApp.useLayoutEditor)
                        {
                            res = myPrinter.PrintOnCard("", cardToPrint.layoutBack, cData, primaryId, primaryName, parent, transponders, UIDs);
                        }
                        else
                        {
                            res = FastReportWrapper.PrintLayout(cData, "", cardToPrint.layoutBack, myPrinter.printer.printerName, myPrinter.withOffset);
                        }
                    }

                    // Logs Print_FAIL and reports PRINT_FAIL with the progress index and the
                    // customer ID.
                    if (!res)
                    {
                        ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT, ProtocolDesc.Print_FAIL, "", 0, cardToPrint.cardTypeId, cData);
                        SendMsgToUI(ThreadStatus.PRINT_FAIL, i + 1, customerIDs[i]);

                        if (ShutdownEvt.WaitOne())
                        {
                            myPrinter.DisconnectPrinter();
                            return;
                        }
                        myPrinter.EjectCard(true);

                    }
                    else
                    {
                        // Exceptions from waiting on the print job are ignored on this path. The
                        // readiness check below decides whether recovery is needed.
                        try
                        {
                            myPrinter.AwaitPrint();
                        }
                        catch (Exception ex)
                        {
                            
                        }

                        // Recovery after printing runs only while more customers remain. The last
                        // customer skips it. Recovery reports the error, waits, checks for
                        // shutdown (logging Print_FAIL if set), empties the printer and awaits it.
                        if (!myPrinter.IsPrinterReady())
                        {
                            if (i < customerIDs.Count - 1)
                            {
                                SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                                Thread.Sleep(300);

                                if (ShutdownEvt.WaitOne(0))
                                {
                                    ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT, ProtocolDesc.Print_FAIL, "", 0, cardToPrint.cardTypeId, cData);
                                    myPrinter.EmptyPrinter();
                                    try
                                    {
                                        myPrinter.AwaitPrint();
                                    }
                                    catch (Exception ex)
                                    {
                                        myPrinter.DisconnectPrinter();
                                        return;
                                    }

                                    myPrinter.DisconnectPrinter();
                                    return;
                                }

                                myPrinter.EmptyPrinter();
                                try
                                {
                                    myPrinter.AwaitPrint();
                                }
                                catch (Exception ex)
                                {
                                    SendMsgToUI(ThreadStatus.GENERAL_PRINTER_ERR);
                                    myPrinter.DisconnectPrinter();
                                    return;
                                }
                            }
                        }
                        
                        // Same write-back as after coding. The printed user and time are set
                        // again, the customer row is updated unless read-only, the system data is
                        // inserted, and Print_OK is logged.
                        DatabaseWrapper.SetPrinted(frmMainApp.GetCurrentUser(), DateTime.Now, ref cData);
                        DatabaseWrapper.MapSystemValuesToCustomer(ref cData);
                        if (!sysConf.customerTableReadOnly)
                        {
                            customerDB.UpdateCustomerEntry(cData);
                        }

                        systemDB.InsertCustomerSystemData(cData, false);
                        ProtocolWrapper.CreateProtocolEntry(UserAction.PRINT, ProtocolDesc.Print_OK, "", 1, cardToPrint.cardTypeId, cData);
                        SendMsgToUI(ThreadStatus.PRINT_OK, i + 1, customerIDs[i]);
                    }
                }



            }
            // Reached only when every customer has been handled. Every early exit above returns
            // before this point.
            myPrinter.DisconnectPrinter();
            SendMsgToUI(ThreadStatus.FINISHED);
            return;
        }

        /// <summary>
        /// Assigns a card number when the configured trigger matches. It returns true untouched
        /// when the trigger differs or primaryKeyValue is above 0. With per-layout numbering, the
        /// next number is taken from the layout's range; for example, with numFrom 100 and numTo
        /// 199, a max of 0 gives 100, 150 gives 151, and 199 fails. Global numbering uses
        /// autoNumFrom and autoNumTo and the maximum over all autoNum layouts. If neither mode
        /// applies, it logs a failure and returns false.
        /// </summary>
        private bool AutoNum(AutoNumTrigger trigger, ref CCustomerData customerData)
        {
            SystemConfiguration sysConfig = frmMainApp.GetSysConfig();
            if (sysConfig.autoNumTrigger != trigger)
            {
                return true;
            }
            if (customerData.primaryKeyValue > 0)
            {
                return true;
            }
            if (cardToPrint.autoNum)
            {
                // A maximum of 0 means no card number exists yet for this layout, so numbering
                // starts at numFrom.
                int maxId = systemDB.GetMaxCardnumber(cardToPrint.cardTypeId);
                if (maxId == 0)
                {
                    DatabaseWrapper.SetCardId(cardToPrint.numFrom, ref customerData);
                }
                else if (maxId < cardToPrint.numTo)
                {
                    DatabaseWrapper.SetCardId(maxId + 1, ref customerData);
                }
                else
                {
                    // Range exhausted. The failure is logged under the action that matches the
                    // trigger, and false makes Execute skip this customer.
                    if (trigger == AutoNumTrigger.CODE)
                    {
                        ProtocolWrapper.CreateProtocolEntry(UserAction.AUTONUM_CODE_FAIL, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
                    }
                    if (trigger == AutoNumTrigger.PRINT)
                    {
                        ProtocolWrapper.CreateProtocolEntry(UserAction.AUTONUM_PRINT_FAIL, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
                    }
                    return false;
                }

                // Persists the new number at once, so the next customer's GetMaxCardnumber sees it
                // and gets the following number.
                systemDB.InsertCustomerSystemData(customerData, false);
                if (trigger == AutoNumTrigger.CODE)
                {
                    ProtocolWrapper.CreateProtocolEntry(UserAction.AUTONUM_CODE, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
                }
                if (trigger == AutoNumTrigger.PRINT)
                {
                    ProtocolWrapper.CreateProtocolEntry(UserAction.AUTONUM_PRINT, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
                }
                return true;
            }
            else if (sysConfig.globalAutoNum)
            {
                // Global numbering draws one shared sequence across every layout that has autoNum
                // set. The maximum is taken over those layouts together.
                List<IDO360_CardType> layouts = systemDB.GetLayouts(true, false);
                List<IDO360_CardType> selectedLayouts = new List<IDO360_CardType>();
                foreach (IDO360_CardType tmpLayout in layouts)
                {
                    if (tmpLayout.autoNum)
                    {
                        selectedLayouts.Add(tmpLayout);
                    }
                }
                int maxId = systemDB.GetMaxGlobalCardId(selectedLayouts);
                if (maxId == 0)
                {
                    DatabaseWrapper.SetCardId(sysConfig.autoNumFrom, ref customerData);
                }
                else if (maxId < sysConfig.autoNumTo)
                {
                    DatabaseWrapper.SetCardId(maxId + 1, ref customerData);
                }
                else
                {
                    if (trigger == AutoNumTrigger.CODE)
                    {
                        ProtocolWrapper.CreateProtocolEntry(UserAction.AUTONUM_CODE_FAIL, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
                    }
                    if (trigger == AutoNumTrigger.PRINT)
                    {
                        ProtocolWrapper.CreateProtocolEntry(UserAction.AUTONUM_PRINT_FAIL, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
                    }
                    return false;
                }
                // Inserted immediately for the same reason as in the per-layout branch: the next
                // global maximum must include this number.
                systemDB.InsertCustomerSystemData(customerData, false);
                if (trigger == AutoNumTrigger.CODE)
                {
                    ProtocolWrapper.CreateProtocolEntry(UserAction.AUTONUM_CODE, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
                }
                if (trigger == AutoNumTrigger.PRINT)
                {
                    ProtocolWrapper.CreateProtocolEntry(UserAction.AUTONUM_PRINT, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
                }
                return true;
            }
            // Neither per-layout nor global numbering is enabled, so the customer is skipped with
            // an autonum failure entry.
            if (trigger == AutoNumTrigger.CODE)
            {
                ProtocolWrapper.CreateProtocolEntry(UserAction.AUTONUM_CODE_FAIL, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
            }
            if (trigger == AutoNumTrigger.PRINT)
            {
                ProtocolWrapper.CreateProtocolEntry(UserAction.AUTONUM_PRINT_FAIL, ProtocolDesc.Autonum, "", 1, cardToPrint.cardTypeId, customerData);
            }
            return false;
        }

        /// <summary>
        /// Loops until the card reaches the RFID encoder position. Each failed attempt reports
        /// ERR_PRINTER_CONNECTION, waits 300 ms, checks for shutdown, empties the printer and waits
        /// 500 ms. It returns false only when shutdown is requested.
        /// </summary>
        private bool FeedCardToPrinter()
        {
            bool ret = true;
            while (!myPrinter.FeedCard(PRINTER_POSITION.RFID_ENCODER))
            {
                SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                Thread.Sleep(300);

                if(ShutdownEvt.WaitOne(0))
                {
                    ret = false;
                    break;
                }

                myPrinter.EmptyPrinter();
                Thread.Sleep(500);
            }
            return ret;
        }

        /// <summary>
        /// Same retry loop as FeedCardToPrinter, but targeting the print position. Execute uses it
        /// only for layouts without coding.
        /// </summary>
        private bool FeedCardToPrintingPos()
        {
            bool ret = true;
            while (!myPrinter.FeedCard(PRINTER_POSITION.PRINT))
            {
                SendMsgToUI(ThreadStatus.ERR_PRINTER_CONNECTION);
                Thread.Sleep(300);

                if (ShutdownEvt.WaitOne(0))
                {
                    ret = false;
                    break;
                }

                myPrinter.EmptyPrinter();
                Thread.Sleep(500);
            }
            return ret;
        }

        /// <summary>
        /// Loads the configuration and creates both database wrappers. Any exception is turned into
        /// a false result, which Execute reports as ERR_LOADING_CONFIGURATION.
        /// </summary>
        private bool InitThreadConfiguration()
        {
            bool ret = true;
            try
            {
                config = ConfigWrapper.GetConfigData();
                sysConf = frmMainApp.GetSysConfig();
                customerDB = new DatabaseWrapper(config.customerDBConfig);
                systemDB = new DatabaseWrapper(config.systemDBConfig);
            }catch(Exception e)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Reads the columns of the configured customer table into customerColumns. It needs
        /// customerDB and sysConf from InitThreadConfiguration, and returns false on any exception.
        /// </summary>
        private bool InitCustomerFields()
        {
            bool ret = true;
            try
            {
                List<CustomerField> columns = customerDB.GetCustomerColumns(sysConf.customerTable, false);
                foreach(CustomerField f in columns)
                {
                    customerColumns.Add(f);
                }
            }
            catch (Exception e)
            {
                ret = false;
                
            }
            return ret;
        }
        

        /// <summary>
        /// Connects to the encoder once and disconnects again, returning false if either step
        /// throws. The hardware settings are read anew for the encoder name and for the COM port.
        /// </summary>
        private bool CheckEncoderConnection()
        {
            bool ret = true;
            try
            {
                ID_Office_360.src.Encoding.ENCODER.Connect(new EncoderSettings() { advanced = false, encoderName = new ID_Office_360.src.Configuration.HardwareConfig().GetHardwareSettings().encoderName, encoderComPort = new ID_Office_360.src.Configuration.HardwareConfig().GetHardwareSettings().encoderComport}, false);
                ID_Office_360.src.Encoding.ENCODER.DisconnectReader();
            }
            catch (Exception e)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Connects without disconnecting. Exceptions propagate to the callers in Execute, whose
        /// catch blocks disconnect the reader and report ERR_ENCODER.
        /// </summary>
        private void ConnectEncoder()
        {
            ID_Office_360.src.Encoding.ENCODER.Connect(new EncoderSettings() { advanced = false, encoderName = new ID_Office_360.src.Configuration.HardwareConfig().GetHardwareSettings().encoderName, encoderComPort = new ID_Office_360.src.Configuration.HardwareConfig().GetHardwareSettings().encoderComport}, false);
        }

        

        /// <summary>
        /// Wraps the status, the 1-based progress, the failed customer ID and an optional object in
        /// a ThreadMessage. The parameters default to 0, 0 and null. The message is delivered
        /// synchronously through the captured context, so this worker waits until the UI callback
        /// returns.
        /// </summary>
        private void SendMsgToUI(ThreadStatus state, int currentProgress = 0, int failedId = 0, Object obj = null)
        {
            ThreadMessage msg = new ThreadMessage();
            msg.status = state;
            msg.currentProgress = currentProgress;
            msg.failedId = failedId;
            msg.senderObj = obj;

            context.Send(callback, msg);
        }
    }

}
