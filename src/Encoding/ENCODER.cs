/*
 * Wraps a native coding plugin library in one static class: P/Invoke declarations expose its entry
 * points, and managed helpers copy strings into unmanaged UTF-16 buffers, call the library, parse
 * the wide strings it returns and release them with FreeWideChar. Returned text is a list of
 * records ended or separated by char 2, and each record is split into fields by char 3; most
 * helpers rebuild typed lists or dictionaries from that format. A typical flow is Connect, then
 * PrepareEncodingInit or AnalyzeCodingMasks on the combined coding masks, then CodeCard for each
 * card, with the reading and UID conversion helpers used alongside. Most failing library results
 * become IDO_ERROR exceptions with localized messages, and many are also logged under the reader
 * name stored by the last successful Connect.
 */
using ID_Office_360.src.Configuration;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using ID_Office_360.src.Logging;
using ID_Office_360.UniC10Webservice;
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.InteropServices;

namespace ID_Office_360.src.Encoding
{
    public static class ENCODER
    {
        static object CritSection = new object();
        /// <summary>
        /// Name of the reader from the last Connect call that returned 0, used as the source name
        /// in error log entries. It starts empty, so errors logged before any successful connect
        /// carry an empty name, and a failed Connect leaves the earlier value in place.
        /// </summary>
        private static string connectedEncoder = "";
        /// <summary>
        /// These strings are the ones GetParity recognises; any other text, including null, maps to
        /// parity code 0.
        /// </summary>
        public static readonly List<string> EncoderParityList = new List<string> { "None", "Even", "Mark", "Odd", "Space" };
        /// <summary>
        /// GetStopBits maps "1.5" and "2" to their own codes; "1" falls through to its default and
        /// becomes 0.
        /// </summary>
        public static readonly List<string> EncoderStopBits = new List<string> { "1", "1.5", "2" };
        /// <summary>
        /// GetDataBits passes these through Convert.ToByte, so every listed value fits in the byte
        /// the library expects.
        /// </summary>
        public static readonly List<int> EncoderDataBits = new List<int> { 5, 6, 7, 8 };
        /// <summary>
        /// GetBaudrade casts the chosen value to uint unchanged, so the library receives exactly
        /// these numbers.
        /// </summary>
        public static readonly List<int> EncoderBaudrates = new List<int> { 110, 300, 600, 1200, 2400, 4800, 9600, 14400, 19200, 38400, 56000, 57600, 115200, 128000, 256000 };
        private static ENCODER.TCodingCallback fpCodingCallback;

        /// <summary>
        /// Delegate type for the library's progress callback, marshalled with stdcall. A delegate
        /// handed to native code has to stay referenced on the managed side for as long as the
        /// library may call it, or the garbage collector can reclaim it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TCodingCallback(int wParam, int lParam);

        /// <summary>
        /// Every entry point loads from this relative library path, found through the normal DLL
        /// search of the process. Strings cross as IntPtr to UTF-16 buffers rather than marshalled
        /// strings, so the wrappers below decide when each buffer is allocated and freed.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "EnableExtendedChecking")]
        public static extern void EnableExtendedChecking();

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "DontCheckDongle")]
        public static extern void DontCheckDongle();

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetUIDConverterDLLVersion")]
        public static extern IntPtr GetUIDConverterDLLVersion();

        /// <summary>
        /// Writes a char 2 separated list of converter IDs; GetConvertedUIDs treats a return of 1
        /// as failure.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetConverterIDs")]
        public static extern int GetConverterIDs(ref IntPtr converterIDs);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetConverterName")]
        public static extern int GetConverterName(byte converterID, ref IntPtr converterName);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetConverterDesc")]
        public static extern int GetConverterDesc(byte converterID, ref IntPtr converterDesc);

        /// <summary>
        /// GetConvertedUIDs and ConvertUid treat a return of 1 as an error and 2 as a UID this
        /// converter cannot convert; any other value means the output buffer holds the result.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "ConvertUID")]
        public static extern int ConvertUID(byte converterID, IntPtr uid, ref IntPtr convertedUID);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetLoadedCommissionChipTypeAndVersion")]
        public static extern int GetLoadedCommissionChipTypeAndVersion(ref IntPtr chipTypeAndVersion);

        /// <summary>
        /// Writes one record per transponder, each holding a numeric index and a display name
        /// separated by char 3, as parsed by GetTransponderInfos.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetRegisteredTransponders")]
        public static extern void GetRegisteredTransponders(ref IntPtr transponders);

        /// <summary>
        /// Writes records of reader index and stamp separated by char 3; GetIAMPlusList treats any
        /// nonzero return as failure.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetIAMPlusInReader")]
        public static extern int GetIAMPlusInReader(ref IntPtr iamPlus);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetIAMPlusCredits")]
        public static extern int GetIAMPlusCredits(int readerIndex, ref int credits);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "ReturnIAMPlusCredits")]
        public static extern int ReturnIAMPlusCredits(int readerIndex);

        /// <summary>
        /// Writes the names as one wide string in which each name is ended by char 2.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetRegisteredReaderNames")]
        public static extern void GetRegisteredReaderNames(ref IntPtr readerNames);

        /// <summary>
        /// Release call for every string buffer the library hands back. Buffers created here with
        /// Marshal.StringToHGlobalUni go to Marshal.FreeHGlobal instead.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "FreeWideChar")]
        public static extern void FreeWideChar(IntPtr wideChar);

        /// <summary>
        /// Connect passes either the converted serial settings or the fixed values 0, 255, 255,
        /// 255, and reads 0 as success, 1 as an invalid reader name and 2 as a failed connection.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "ConnectReader")]
        public static extern int ConnectReader(IntPtr readerName, byte comPort, uint baudrate, byte stopbits, byte databits, byte parity);

        /// <summary>
        /// Takes one or more coding masks joined by char 2 and reports the estimated steps, whether
        /// a card ID is used, the maximum card ID and the variable data layout through its ref
        /// arguments.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "PrepareCoding")]
        public static extern int PrepareCoding(IntPtr commXML, IntPtr codingCallback, IntPtr parent, ref int estimatedCreationSteps, ref byte hasCardID, ref IntPtr maxCardID, ref IntPtr varData);

        [DllImport(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetLaserParameters")]
        public static extern int GetLaserParameters(IntPtr commXML, ref IntPtr frontLayout, ref IntPtr frontParameters, ref IntPtr backLayout, ref IntPtr backParameters);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "FormatLaserParameters")]
        public static extern int FormatLaserParameters(IntPtr cardId, IntPtr cardUid, ref IntPtr laserParametersFront, ref IntPtr laserParametersBack);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "TranslateChipTypeVersion")]
        public static extern int TranslateChipTypeVersion(IntPtr transType, int chipType, int chipVersion, ref IntPtr translatedChipType, ref IntPtr translatedChipVersion);

        /// <summary>
        /// Analyses the masks like PrepareCoding but takes no callback or parent handle and also
        /// hands back the transponder type directly.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "AnalyzeCodingMask")]
        public static extern int AnalyzeCodingMask(IntPtr commXML, ref IntPtr transType, ref byte hasCardID, ref IntPtr maxCardID, ref IntPtr varData);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "Code")]
        public static extern int Code(IntPtr cardID, IntPtr varData);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "SleepAndCode")]
        public static extern int SleepAndCode(IntPtr cardID, IntPtr varData, int searchSleep);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "CodeWithCallback")]
        public static extern int CodeWithCallback(IntPtr cardID, IntPtr varData, int searchSleep, ENCODER.TCodingCallback codingCallback);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "SyncCode")]
        public static extern int SyncCode(IntPtr cardID, IntPtr varData, ref IntPtr cardUID, ref IntPtr cardIDAfterCode, ref IntPtr errorMessage);

        /// <summary>
        /// The blocking coding call used by CodeCard; its result code decides which output buffers
        /// are read.
        /// </summary>
        [DllImport(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "SyncCodeExtraInfo")]
        public static extern int SyncCodeExtraInfo(IntPtr cardID, IntPtr varData, ref IntPtr cardUID, ref IntPtr transponderTypeAfterCode, ref IntPtr userInput, ref int chipType, ref int chipVersion, ref IntPtr laserParametersFront, ref IntPtr laserParametersBack, ref IntPtr errorMessage);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetDLLVersion")]
        public static extern IntPtr GetDLLVersion();

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "IsPCSCReader")]
        public static extern int IsPCSCReader(IntPtr readerName);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetCodingState")]
        public static extern int GetCodingState();

        /// <summary>
        /// Per GetConnectionState, 0 means connected and 2 means autoconnect; other values are
        /// shown as not connected.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "CheckReaderConnection")]
        public static extern int CheckReaderConnection();

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "DisconnectReader")]
        public static extern void DisconnectReader();

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetConnectedComPort")]
        public static extern int GetConnectedComPort(ref byte comPort);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "SetLanguage")]
        public static extern void SetLanguage(IntPtr lang);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "PerformRegistration")]
        public static extern int PerformRegistration(IntPtr parent);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetCustomerCode")]
        public static extern IntPtr GetCustomerCode();

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetReaderSNR")]
        public static extern IntPtr GetReaderSNR();

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "ClearRegistration")]
        public static extern void ClearRegistration();

        /// <summary>
        /// ReadCardUID reads 0 as success, and 1, 2 and 3 as not connected, invalid coding state
        /// and unknown transponder type.
        /// </summary>
        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "SearchCards")]
        public static extern int SearchCards(IntPtr transType, ref IntPtr transDesc);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "SearchCardsExtraInfo")]
        public static extern int SearchCardsExtraInfo(IntPtr transType, ref IntPtr transDesc);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "ReadLegicMaster")]
        public static extern int ReadLegicMaster();

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "CheckLegicMasters")]
        public static extern int CheckLegicMasters(ref IntPtr missingMasters);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "ReadLegicMasterMemory")]
        public static extern int ReadLegicMasterMemory(ref IntPtr masters);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "ReadLegicAdvantStamp")]
        public static extern int ReadLegicAdvantStamp(byte segNum, ref IntPtr masters);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "AbortCoding")]
        public static extern int AbortCoding();


        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetLoadedCommissionTransType")]
        public static extern int GetLoadedCommissionTransType(ref IntPtr transType);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "FreeLog")]
        public static extern int FreeLog(int logHandle);

        [DllImportAttribute(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetLog")]
        public static extern int GetLog(int logHandle, ref IntPtr cardUID, ref int createdDate, ref byte codingResult, ref IntPtr shortDesc, ref IntPtr cardID, ref IntPtr varData);

        [DllImport(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "GetCombiLog")]
        public static extern int GetCombiLog(int logHandle, byte combiIndex, ref IntPtr cardUID, ref int createdDate, ref byte codingResult, ref IntPtr shortDesc, ref IntPtr cardID, ref IntPtr varData);

        /// <summary>
        /// ReadCardData reads 0 as loaded, 1 as a load error and 2 as a parse error of the read
        /// definition file.
        /// </summary>
        [DllImport(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "LoadReadDefinition")]
        public static extern int LoadReadDefinition(IntPtr readDefFile);

        /// <summary>
        /// ReadCardData handles 0 (card found), 4 (read but parse error), 5 (no card, nothing
        /// stored) and 6 (no card, error stored).
        /// </summary>
        [DllImport(@"lib\external\coding\UniC10_Plugin.dll", EntryPoint = "ReadCard")]
        public static extern int ReadCard(ref IntPtr readData);


        /// <summary>
        /// Only result 0 counts as connected, so the autoconnect state 2 returns false and CodeCard
        /// refuses to code in that state.
        /// </summary>
        public static bool IsConnected()
        {
            return CheckReaderConnection() == 0;
        }

        public static List<string> LoadReaderNames()
        {
            List<string> readerNames = new List<string>();
            IntPtr readerNamePtr = IntPtr.Zero;
            GetRegisteredReaderNames(ref readerNamePtr);
            string buffer = Marshal.PtrToStringUni(readerNamePtr);
            string item = "";
            foreach (char c in buffer)
            {
                if (c == (char)2)
                {
                    readerNames.Add(item);
                    item = "";
                }
                else
                {
                    // Builds the current name one character at a time until the next separator.
                    item += c;
                }
            }
            // Freed only after the whole buffer has been copied into managed strings, since the
            // pointer must not be read afterwards.
            FreeWideChar(readerNamePtr);
            return readerNames;
        }

        public static bool IsPCSCReader(string readerName)
        {
            IntPtr readerNamePtr = Marshal.StringToHGlobalUni(readerName);
            // Any nonzero library result counts as a PC/SC reader here.
            return IsPCSCReader(readerNamePtr) != 0;
        }

        /// <summary>
        /// Copies the version string into managed memory first and frees the library buffer
        /// afterwards; reversing the two steps would read freed memory.
        /// </summary>
        public static string GetDLLVersionReader()
        {
            IntPtr imagePtr = GetDLLVersion();
            string result = Marshal.PtrToStringUni(imagePtr);
            FreeWideChar(imagePtr);
            return result;
        }

        /// <summary>
        /// Builds the label shown next to a reader name. Only a library result of exactly 1 gives
        /// "(PCSC)"; every other value, including ones the bool overload treats as true, gives
        /// "(RS232)".
        /// </summary>
        public static string GetReaderProtocol(string ReaderName)
        {
            IntPtr readerNamePtr = Marshal.StringToHGlobalUni(ReaderName);
            string protocol;

            if (IsPCSCReader(readerNamePtr) == 1)
            {
                protocol = "(PCSC)";
            }
            else
            {
                protocol = "(RS232)";
            }
            // Freed before returning so the temporary name buffer does not outlive the query.
            Marshal.FreeHGlobal(readerNamePtr);
            return protocol;
        }

        public static string GetConnectionState()
        {
            string connection_state;
            switch (CheckReaderConnection())
            {
                case 0: //connected
                    byte comPort = 0;
                    // The return value is ignored; if the library does not write the port, comPort
                    // stays 0 and the text falls back to "Connected".
                    GetConnectedComPort(ref comPort);
                    if (comPort > 0)
                    {
                        connection_state = "@COM" + comPort;
                    }
                    else
                    {
                        connection_state = "Connected";
                    }
                    break;
                case 2: //autoconnect
                    connection_state = "@ -, autoconnect";
                    break;
                default:
                    connection_state = "@ -";
                    break;
            }
            return connection_state;
        }

        /// <summary>
        /// Opens the reader named in the settings. With writeLog true, the failure cases also write
        /// an error log entry before throwing.
        /// </summary>
        public static void Connect(EncoderSettings settings, bool writeLog)
        {
            // Always drops any existing connection first, so each call starts from a fresh connect
            // even when the same reader is chosen again.
            DisconnectReader();
            // An empty or null port setting leaves the port at 0.
            byte encoderPort = 0;
            if (!String.IsNullOrEmpty(settings.encoderComPort))
            {
                // Takes the number at the end of the port name. For example, "COM12" becomes port
                // 12 and "/dev/ttyS0" port 0. A number above 255 makes Convert.ToByte throw
                // OverflowException, and a name without a number makes it throw FormatException.
                encoderPort = Convert.ToByte(System.Text.RegularExpressions.Regex.Match(settings.encoderComPort, @"\d+$").Value);
            }
            string readerName = settings.encoderName;
            IntPtr encoderNamePtr = Marshal.StringToHGlobalUni(readerName);
            int connectReader;
            // Advanced mode sends the baud rate, stop bits, data bits and parity from the settings
            // after converting them with the helpers below; otherwise the fixed values 0 and 255
            // are sent and those settings are ignored.
            if (settings.advanced)
            {
                connectReader = ConnectReader(encoderNamePtr, encoderPort, GetBaudrade(settings.baudrate), GetStopBits(settings.stopbits),
                    GetDataBits(settings.databits), GetParity(settings.parity));
            }
            else
            {
                connectReader = ConnectReader(encoderNamePtr, encoderPort, 0, 255, 255, 255);
            }
            // Freed before the result switch, so the name buffer is released on the throwing paths
            // as well.
            Marshal.FreeHGlobal(encoderNamePtr);

            switch (connectReader)
            {
                case 0:
                    // Only a successful connect updates the name used in later error log entries.
                    connectedEncoder = settings.encoderName;
                    break;
                case 1:
                    //Invalid Reader Name
                    if (writeLog)
                    {
                        ErrorLog.CreateEntry(readerName, "Invalid Reader Name");
                    }
                    throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_EncoderConnection), IDO_ERR_ENUM.ENCODER_CONNECTION);
                case 2:
                    //Reader connection failed
                    if (writeLog)
                    {
                        ErrorLog.CreateEntry(readerName, "Reader connection failed");
                    }
                    throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_EncoderConnection), IDO_ERR_ENUM.ENCODER_CONNECTION);
                // Result codes other than 0, 1 and 2 return without an exception and without
                // updating connectedEncoder.
                default:
                    break;
            }
        }

        /// <summary>
        /// Hands the language string to the library and frees the temporary buffer right after the
        /// call returns.
        /// </summary>
        public static void SetDllLanguage(string language)
        {
            IntPtr languagePtr = Marshal.StringToHGlobalUni(language);
            SetLanguage(languagePtr);
            Marshal.FreeHGlobal(languagePtr);
        }

        public static List<TransponderInfo> GetTransponderInfos()
        {
            List<TransponderInfo> transponderInfos = new List<TransponderInfo>();
            IntPtr transponderPointer = IntPtr.Zero;
            GetRegisteredTransponders(ref transponderPointer);
            string[] transponderArray = Marshal.PtrToStringUni(transponderPointer).Split((char)2);
            foreach (string transponder in transponderArray)
            {
                if (!string.IsNullOrEmpty(transponder))
                {
                    string[] transponder_split = transponder.Split((char)03);
                    TransponderInfo transponderInfo = new TransponderInfo();
                    transponderInfo.TransponderIndex = Convert.ToInt32(transponder_split[0]);
                    transponderInfo.TransponderName = transponder_split[1];
                    transponderInfos.Add(transponderInfo);
                }
            }
            // The native buffer is released once parsing is done, before the name mapping, which
            // works only on managed data.
            FreeWideChar(transponderPointer);
            int transponderIndex;
            // Maps each numeric transponder index to a fixed internal name. An index without a
            // case here keeps whatever internalName the TransponderInfo constructor left.
            for (int i = 0; i < transponderInfos.Count; i++)
            {
                transponderIndex = transponderInfos[i].TransponderIndex;
                switch (transponderIndex)
                {
                    case 0:
                        transponderInfos[i].internalName = "LegicPrime";
                        break;
                    case 4:
                        transponderInfos[i].internalName = "LegicAdvant";
                        break;
                    case 2:
                        transponderInfos[i].internalName = "MifareClassic1k";
                        break;
                    case 9:
                        transponderInfos[i].internalName = "MifareClassic4k";
                        break;
                    case 23:
                        transponderInfos[i].internalName = "MifareMini";
                        break;
                    case 18:
                        transponderInfos[i].internalName = "MifareUltralight";
                        break;
                    case 25:
                        transponderInfos[i].internalName = "NTAG21X";
                        break;
                    case 1:
                        transponderInfos[i].internalName = "Desfire";
                        break;
                    case 27:
                        transponderInfos[i].internalName = "MifarePlus";
                        break;
                    case 3:
                        transponderInfos[i].internalName = "ICodeSLI";
                        break;
                    case 13:
                        transponderInfos[i].internalName = "SLE4442";
                        break;
                    case 7:
                        transponderInfos[i].internalName = "Hitag1";
                        break;
                    case 8:
                        transponderInfos[i].internalName = "Hitag2";
                        break;
                    case 6:
                        transponderInfos[i].internalName = "HitagS";
                        break;
                    case 11:
                        transponderInfos[i].internalName = "EM4102";
                        break;
                    case 12:
                        transponderInfos[i].internalName = "IRCoding";
                        break;
                    case 5:
                        transponderInfos[i].internalName = "Q5_T55x7";
                        break;
                    case 21:
                        transponderInfos[i].internalName = "HIDProx";
                        break;
                    case 10:
                        transponderInfos[i].internalName = "Titan";
                        break;
                    case 19:
                        transponderInfos[i].internalName = "TagIT";
                        break;
                    case 14:
                        transponderInfos[i].internalName = "MifareSAMAV2";
                        break;
                    case 15:
                        transponderInfos[i].internalName = "GemaltoDotNet";
                        break;
                    case 24:
                        transponderInfos[i].internalName = "IDPrimeMD";
                        break;
                    case 22:
                        transponderInfos[i].internalName = "SmartCafeExpert";
                        break;
                    case 16:
                        transponderInfos[i].internalName = "Gen2";
                        break;
                    case 17:
                        transponderInfos[i].internalName = "PrintOnly";
                        break;
                }
            }
            return transponderInfos;
        }

        /// <summary>
        /// Plain cast to uint. In an unchecked context a negative value wraps around, for example
        /// -1 becomes 4294967295.
        /// </summary>
        private static uint GetBaudrade(int baudrate)
        {
            return (uint)baudrate;
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException for values outside 0 to 255; the listed data
        /// bits 5 to 8 all fit.
        /// </summary>
        private static byte GetDataBits(int databits)
        {
            return Convert.ToByte(databits);
        }

        /// <summary>
        /// Maps parity text to the library's code: None 0, Odd 1, Even 2, Mark 3, Space 4. This
        /// differs from the order of EncoderParityList, so the list index must not be used as the
        /// code. Null or unknown text gives 0.
        /// </summary>
        private static byte GetParity(string parity)
        {
            switch (parity)
            {
                case "Even":
                    return 2;
                case "Mark":
                    return 3;
                case "Odd":
                    return 1;
                case "Space":
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// "1.5" gives 1, "2" gives 2, and "1" or any other text gives 0.
        /// </summary>
        private static byte GetStopBits(string stopbits)
        {
            switch (stopbits)
            {
                case "1.5":
                    return 1;
                case "2":
                    return 2;
                default:
                    return 0;
            }
        }

        public static void GetVarDataAndTranstype(ref CodingSettings commission)
        {
            IntPtr commPtr = Marshal.StringToHGlobalUni(commission.xmlString);
            IntPtr TbufferT = IntPtr.Zero;
            IntPtr TbufferCC = IntPtr.Zero;
            IntPtr TbufferVD = IntPtr.Zero;
            byte hasCardId = 0;
            try
            {
                int resultAnalyzeCodingMask = AnalyzeCodingMask(commPtr, ref TbufferT, ref hasCardId, ref TbufferCC, ref TbufferVD);
                if (resultAnalyzeCodingMask == 0)
                {
                    string TbufferTstr = Marshal.PtrToStringUni(TbufferT);
                    commission.transponderType = TbufferTstr;
                    string TbufferVDstr = Marshal.PtrToStringUni(TbufferVD);
                    string[] TbufferVDvarFields = TbufferVDstr.Split((char)2);
                    // The list is replaced rather than appended to, so calling this twice on the
                    // same commission does not duplicate fields.
                    commission.varDataFields.Clear();
                    foreach (string TbufferVDvarField in TbufferVDvarFields)
                    {
                        if (!String.IsNullOrEmpty(TbufferVDvarField))
                        {
                            VarDataField newInput = new VarDataField();
                            string[] variableField = TbufferVDvarField.Split((char)3);
                            newInput.areaName = variableField[0];
                            // A type text other than the four listed leaves inputType at its
                            // default, and IsVarDataInputValid then accepts any input for that
                            // field.
                            switch (variableField[1])
                            {
                                case "ASCII":
                                    newInput.inputType = VarDataInputType.ASCII;
                                    break;
                                case "HEX":
                                    newInput.inputType = VarDataInputType.HEX;
                                    break;
                                case "DEC":
                                    newInput.inputType = VarDataInputType.DEC;
                                    break;
                                case "BCD":
                                    newInput.inputType = VarDataInputType.BCD;
                                    break;
                            }
                            // Kept as text because IsVarDataInputValid parses it as a BigInteger
                            // for DEC fields and as a length for BCD fields.
                            newInput.maxValue = variableField[2];
                            commission.varDataFields.Add(newInput);
                        }
                    }
                    // Leaving from inside try still runs the finally block, so the success path
                    // frees all buffers too.
                    return;
                }
                ErrorLog.CreateEntry(connectedEncoder, "PrepareCoding: " + (ERR_ENCODER)resultAnalyzeCodingMask);
                // The numeric result is cast to ERR_ENCODER so the message shows the enum's name
                // where one is defined.
                throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_EncoderConnection) + (ERR_ENCODER)resultAnalyzeCodingMask,
                    IDO_ERR_ENUM.ENCODER_PREPARE_CODING);
            }
            finally
            {
                // Runs on success and on error alike and frees the input buffer and all three
                // output buffers; the card ID outputs are released without being read here.
                Marshal.FreeHGlobal(commPtr);
                FreeWideChar(TbufferCC);
                FreeWideChar(TbufferVD);
                FreeWideChar(TbufferT);
            }
        }

        /// <summary>
        /// Prepares one commission XML for coding with no callback and no parent window, and
        /// discards every output; only success or failure is checked, with a nonzero result logged
        /// and thrown as ENCODER_PREPARE_CODING. GetChipTypeAndVersion(xmlFile, ...) relies on it
        /// to load the commission before querying.
        /// </summary>
        public static void PrepareEncoding(string FileName)
        {
            //Function that prepares the encoding. Necessary to do the encoding.
            IntPtr optional = IntPtr.Zero;
            IntPtr commPtr = Marshal.StringToHGlobalUni(FileName);
            IntPtr maxCardID = IntPtr.Zero;
            IntPtr TbufferVD = IntPtr.Zero;
            IntPtr ptCodingCallback = IntPtr.Zero;
            int estimatedCreationSteps = 0;
            byte hasCardId = 0;
            try
            {
                // The callback and parent arguments are zero pointers, so this path gives the
                // library neither a progress callback nor a window handle.
                int prepCodResult = PrepareCoding(commPtr, ptCodingCallback, optional, ref estimatedCreationSteps, ref hasCardId, ref maxCardID, ref TbufferVD);
                if (prepCodResult != 0)
                {
                    ErrorLog.CreateEntry(connectedEncoder, "PrepareCoding" + (ERR_ENCODER)prepCodResult);
                    throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_PrepareCoding)
                        + ": " + (ERR_ENCODER)prepCodResult, IDO_ERR_ENUM.ENCODER_PREPARE_CODING);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(commPtr);
                // Both outputs are freed unread; hasCardId and estimatedCreationSteps are local
                // values and are simply discarded.
                FreeWideChar(maxCardID);
                FreeWideChar(TbufferVD);
            }
        }

        /// <summary>
        /// Prepares all coding files of one job in a single PrepareCoding call with the main form
        /// as parent, then reports the loaded transponder type and, if used, the maximum card ID
        /// through the ref arguments.
        /// </summary>
        public static void PrepareEncodingInit(CodingInformation codingInfo, IntPtr MainForm, ref string TransType, ref BigInteger MaxCardID, ref bool HasCardId)
        {
            string combinedMask = "";
            foreach (CodingFile cf in codingInfo.codingFiles)
            {
                combinedMask += cf.codingSettings.xmlString + (char)2;
            }
            // With no coding files the string is empty and Remove(-1, 1) throws
            // ArgumentOutOfRangeException before the library is called.
            combinedMask = combinedMask.Remove(combinedMask.Length - 1, 1);
            IntPtr ptXMLFileString = Marshal.StringToHGlobalUni(combinedMask);
            IntPtr ptParent = MainForm;
            IntPtr maxCardID = IntPtr.Zero;
            IntPtr varData = IntPtr.Zero;
            IntPtr ptCodingCallback = IntPtr.Zero;
            int estimatedCreationSteps = 0;
            byte hasCardId = 0;
            try
            {
                int prepCodResult = PrepareCoding(ptXMLFileString, ptCodingCallback, ptParent, ref estimatedCreationSteps, ref hasCardId, ref maxCardID, ref varData);

                if (prepCodResult == 0)
                {
                    string varDataList = Marshal.PtrToStringUni(varData);
                    IntPtr bufferOut = IntPtr.Zero;
                    // The transponder type is asked from the library's loaded commission after
                    // preparation rather than taken from PrepareCoding's outputs, and its buffer
                    // is freed right away.
                    GetLoadedCommissionTransType(ref bufferOut);
                    TransType = Marshal.PtrToStringUni(bufferOut);
                    FreeWideChar(bufferOut);
                    // HasCardId and MaxCardID are only written when the library reports a card ID,
                    // so otherwise the caller's values stay as they were.
                    if (hasCardId == 1)
                    {
                        HasCardId = true;
                        // Parsed as BigInteger so maximum values beyond the 64-bit range still
                        // fit; a non-numeric string throws FormatException.
                        MaxCardID = BigInteger.Parse(Marshal.PtrToStringUni(maxCardID));
                    }
                }
                else
                {
                    ErrorLog.CreateEntry(connectedEncoder, "PrepareCoding: " + (ERR_ENCODER)prepCodResult);
                    throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_PrepareCoding) + ": " + (ERR_ENCODER)prepCodResult,
                        IDO_ERR_ENUM.ENCODER_PREPARE_CODING);
                }
            }
            finally
            {
                // Frees the joined mask and both library outputs whether preparation succeeded or
                // threw.
                Marshal.FreeHGlobal(ptXMLFileString);
                FreeWideChar(maxCardID);
                FreeWideChar(varData);
            }
        }

        /// <summary>
        /// Works like PrepareEncodingInit but only analyses the joined masks without preparing a
        /// coding run, taking the transponder type straight from AnalyzeCodingMask. The same
        /// empty-list case applies: zero coding files make Remove throw before the library call.
        /// </summary>
        public static void AnalyzeCodingMasks(CodingInformation codingInfo, ref string TransType, ref BigInteger MaxCardId, ref bool HasCardId)
        {
            string combinedMask = "";
            foreach (CodingFile cf in codingInfo.codingFiles)
            {
                combinedMask += cf.codingSettings.xmlString + (char)2;
            }
            combinedMask = combinedMask.Remove(combinedMask.Length - 1, 1);
            IntPtr ptXMLFileString = Marshal.StringToHGlobalUni(combinedMask);
            IntPtr ptTransType = IntPtr.Zero;
            byte hasCardId = 0;
            IntPtr pmaxCardId = IntPtr.Zero;
            IntPtr pvarDataList = IntPtr.Zero;

            try
            {
                int anResult = AnalyzeCodingMask(ptXMLFileString, ref ptTransType, ref hasCardId, ref pmaxCardId, ref pvarDataList);
                if (anResult == 0)
                {
                    string varDataList = Marshal.PtrToStringUni(pvarDataList);
                    TransType = Marshal.PtrToStringUni(ptTransType);
                    // As in PrepareEncodingInit, the ref outputs change only when a card ID is
                    // reported.
                    if (hasCardId == 1)
                    {
                        HasCardId = true;
                        MaxCardId = BigInteger.Parse(Marshal.PtrToStringUni(pmaxCardId));
                    }
                }
                else
                {
                    ErrorLog.CreateEntry(connectedEncoder, "Analyze Coding Masks: " + (ERR_ENCODER)anResult);
                    throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_PrepareCoding) + ": " + (ERR_ENCODER)anResult,
                        IDO_ERR_ENUM.ENCODER_PREPARE_CODING);
                }
            }
            finally
            {
                // Every buffer, including the transponder type that was already copied into
                // TransType, is released here on both paths.
                Marshal.FreeHGlobal(ptXMLFileString);
                FreeWideChar(ptTransType);
                FreeWideChar(pmaxCardId);
                FreeWideChar(pvarDataList);
            }
        }

        /// <summary>
        /// Codes one card on the connected reader and fills protocolCard with UID, user inputs,
        /// chip type and version, message text and result. Results 0, 1, 6 and 7 fill the outputs;
        /// 51, 52 and every other code log and throw with their own error kinds. Without a
        /// connection it throws ENCODER_CONNECTION before calling the library.
        /// </summary>
        public static void CodeCard(string cardID, List<VarDataField> varDataInputs, ref ProtocolCard protocolCard, ref string transponderTypeAfterCode, ref string cardIdAfterCode)
        {
            if (IsConnected())
            {
                string varDataS = "";
                foreach (VarDataField field in varDataInputs)
                {
                    varDataS += field.areaName + (char)3 + field.input + (char)2;
                }
                IntPtr CardIdPtr = Marshal.StringToHGlobalUni(cardID);
                IntPtr VarDataPtr = Marshal.StringToHGlobalUni(varDataS);
                IntPtr CardUIDOutPtr = IntPtr.Zero;
                IntPtr TransponderTypeOutPtr = IntPtr.Zero;
                IntPtr UserInputOutPtr = IntPtr.Zero;
                IntPtr laserParametersFrontOutPtr = IntPtr.Zero;
                IntPtr laserParametersBackOutPtr = IntPtr.Zero;
                IntPtr errorMessageOutPtr = IntPtr.Zero;

                try
                {
                    int chipType = 0;
                    int chipVersion = 0;
                    // Blocks until the library finishes this card; the returned code decides which
                    // output buffers are read below.
                    int codeResult = SyncCodeExtraInfo(CardIdPtr, VarDataPtr, ref CardUIDOutPtr, ref TransponderTypeOutPtr, ref UserInputOutPtr, ref chipType, ref chipVersion, ref laserParametersFrontOutPtr, ref laserParametersBackOutPtr, ref errorMessageOutPtr);

                    switch (codeResult)
                    {
                        case 0: //coded successful, ok
                        case 1: //partial coded, warning
                        case 6: //successful verification tag mismatch, warning
                        case 7: //partial verification tag mismatch, warning
                            protocolCard.UID = Marshal.PtrToStringUni(CardUIDOutPtr);
                            transponderTypeAfterCode = Marshal.PtrToStringUni(TransponderTypeOutPtr);
                            List<UserInput> inputs = new List<UserInput>();
                            {
                                // User inputs come back as char 2 records with four char 3 fields,
                                // laid out as described below.
                                string buffer = Marshal.PtrToStringUni(UserInputOutPtr);
                                if (!String.IsNullOrEmpty(buffer))
                                {
                                    string[] resultArrayInput = buffer.Split((char)2);
                                    for (int i = 0; i < resultArrayInput.Length; i++)
                                    {
                                        // Parsing stops at the first empty record, so a trailing
                                        // separator ends the loop and records after an empty one
                                        // are ignored.
                                        if (string.IsNullOrEmpty(resultArrayInput[i]))
                                        {
                                            break;
                                        }
                                        UserInput input = new UserInput();
                                        string[] foo = resultArrayInput[i].Split((char)3);
                                        //[0]=> Feldtyp (bspw. CARDIDNUMBER, VARDATA, EXTDATASRC), [1]=> field, [2]=> value, [3]=> Datenherkunft (bspw. HUMAN, OCR, READFROMSELF, OCRMANUAL)
                                        switch (foo[0])
                                        {
                                            case "CARDIDNUMBER":
                                                input.fieldType = UserInputFieldType.CardIDNumber;
                                                // cardIdAfterCode changes only when a CARDIDNUMBER
                                                // record is present; otherwise the caller's value is
                                                // left untouched.
                                                cardIdAfterCode = foo[2];
                                                break;
                                            case "VARDATA":
                                                input.fieldType = UserInputFieldType.VarData;
                                                break;
                                            case "EXTDATASRC":
                                                input.fieldType = UserInputFieldType.ExtDataSrc;
                                                break;
                                        }
                                        input.fieldName = foo[1];
                                        input.value = foo[2];
                                        // Records with fewer than four fields make this index
                                        // throw IndexOutOfRangeException; unknown type or source
                                        // texts leave those members at their defaults.
                                        switch (foo[3])
                                        {
                                            case "HUMAN":
                                                input.source = UserInputSource.Human;
                                                break;
                                            case "READFROMSELF":
                                                input.source = UserInputSource.ReadFromSelf;
                                                break;
                                            case "OCR":
                                                input.source = UserInputSource.Ocr;
                                                break;
                                            case "OCRMANUAL":
                                                input.source = UserInputSource.OcrManual;
                                                break;
                                        }
                                        inputs.Add(input);
                                    }
                                }
                            }
                            // Copies the collected inputs into a fresh array, so a card with no
                            // inputs gets an empty array rather than keeping an older one.
                            protocolCard.userInputs = new UserInput[inputs.Count];
                            Array.Copy(inputs.ToArray(), 0, protocolCard.userInputs, 0, inputs.Count);

                            //chip type and version (from dll)
                            protocolCard.chipTypeID = chipType;
                            protocolCard.chipVersionID = chipVersion;
                            //True = OK, False = Warning
                            protocolCard.shortDesc = Marshal.PtrToStringUni(errorMessageOutPtr);
                            // Result 0 sets codingResult to true, while 1, 6 and 7 set it to
                            // false, so a false value here marks a warning, not a failed coding.
                            if (codeResult == 0)
                            {
                                protocolCard.codingResult = true;
                            }
                            if (codeResult == 1 || codeResult == 6 || codeResult == 7)
                            {
                                protocolCard.codingResult = false;
                            }
                            break;
                        case 51: //no dongle inserted
                            ErrorLog.CreateEntry(connectedEncoder, "No dongle inserted");
                            // The exception message joins the localized text, the numeric code and
                            // the CODING_ERR name of that code.
                            throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL) + codeResult.ToString() + " " + (CODING_ERR)codeResult, IDO_ERR_ENUM.ENCODER_NO_DONGLE);
                        case 52: //Click charges are exhausted
                            ErrorLog.CreateEntry(connectedEncoder, "No Click charges left");
                            throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL) + codeResult.ToString() + " " + (CODING_ERR)codeResult, IDO_ERR_ENUM.ENCODER_NO_CLICKS_LEFT);
                        default:
                            ErrorLog.CreateEntry(connectedEncoder, "Coding error: " + (CODING_ERR)codeResult);
                            throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL) + codeResult.ToString() + " " + (CODING_ERR)codeResult, IDO_ERR_ENUM.ENCODER_CODING_FAILED);
                    }
                }
                finally
                {
                    // Runs whether the switch ended normally or threw: all six library outputs and
                    // both input buffers are released, the laser parameter buffers without being
                    // read.
                    FreeWideChar(CardUIDOutPtr);
                    FreeWideChar(TransponderTypeOutPtr);
                    FreeWideChar(UserInputOutPtr);
                    FreeWideChar(laserParametersFrontOutPtr);
                    FreeWideChar(laserParametersBackOutPtr);
                    FreeWideChar(errorMessageOutPtr);
                    Marshal.FreeHGlobal(CardIdPtr);
                    Marshal.FreeHGlobal(VarDataPtr);
                }
            }
            else
            {
                // The log entry uses the encoder name from the current hardware settings rather
                // than connectedEncoder.
                ErrorLog.CreateEntry(new HardwareConfig().GetHardwareSettings().encoderName, "Coding error: no reader connected");
                throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_EncoderConnection), IDO_ERR_ENUM.ENCODER_CONNECTION);
            }
        }

        /// <summary>
        /// Turns numeric chip type and version strings into readable text through the library. The
        /// text "NULL" becomes -1, so "NULL" and "3" are sent as -1 and 3. On success the result
        /// reads "type - version"; a nonzero library result is logged and gives "N/A - N/A" without
        /// throwing.
        /// </summary>
        public static void GetChipTypeAndVersion(string transType, string chipType, string chipVersion, ref string chipTypeAndVersion)
        {
            IntPtr transTypePtr = Marshal.StringToHGlobalUni(transType);
            IntPtr chipTypeTranslatedPtr = IntPtr.Zero;
            IntPtr chipVersionTranslatedPtr = IntPtr.Zero;
            try
            {
                int in_chipType;
                if (!chipType.Equals("NULL"))
                {
                    // Non-numeric text other than "NULL" makes Convert.ToInt32 throw
                    // FormatException, which the catch below logs and rethrows.
                    in_chipType = Convert.ToInt32(chipType);
                }
                else
                {
                    in_chipType = -1;
                }

                int in_chipVersion;
                if (!chipVersion.Equals("NULL"))
                {
                    in_chipVersion = Convert.ToInt32(chipVersion);
                }
                else
                {
                    in_chipVersion = -1;
                }
                int result = TranslateChipTypeVersion(transTypePtr, in_chipType, in_chipVersion, ref chipTypeTranslatedPtr, ref chipVersionTranslatedPtr);
                if (result == 0)
                {
                    string chipTypeTranslated = Marshal.PtrToStringUni(chipTypeTranslatedPtr);
                    string chipVersionTranslated = Marshal.PtrToStringUni(chipVersionTranslatedPtr);
                    chipTypeAndVersion = chipTypeTranslated + " - " + chipVersionTranslated;
                }
                else
                {
                    ErrorLog.CreateEntry(connectedEncoder, "TranslateChipTypeVersion Error: " + transType + " " + chipType + " " + chipVersion);
                    chipTypeAndVersion = "N/A - N/A";
                }
            }
            catch (Exception ex)
            {
                ErrorLog.CreateEntry(connectedEncoder, ex.Message ?? "");
                // Rethrows as a plain Exception with the same message, so the original exception
                // type and stack trace are not carried along.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Frees the input buffer and both translated outputs on every path, including
                // after the rethrow.
                Marshal.FreeHGlobal(transTypePtr);
                FreeWideChar(chipTypeTranslatedPtr);
                FreeWideChar(chipVersionTranslatedPtr);
            }
        }

        /// <summary>
        /// Lists the credit modules found in the reader: each char 2 record holds a reader index
        /// and a stamp separated by char 3, and each entry's credits are queried at once through
        /// GetIAMCredits. A nonzero list result throws ENCODER_IAMPLUS.
        /// </summary>
        public static List<IAMPlusData> GetIAMPlusList()
        {
            List<IAMPlusData> iamPlusList = new List<IAMPlusData>();
            IntPtr iamPlusListPtr = IntPtr.Zero;
            try
            {
                int iamPlusInReader = GetIAMPlusInReader(ref iamPlusListPtr);
                if (iamPlusInReader != 0)
                {
                    throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL), IDO_ERR_ENUM.ENCODER_IAMPLUS);
                }
                string[] iamPlusArray = Marshal.PtrToStringUni(iamPlusListPtr).Split((char)2);
                foreach (string iamPlus in iamPlusArray)
                {
                    // Parsing stops at the first empty record, which covers a trailing separator.
                    if (string.IsNullOrEmpty(iamPlus))
                        break;
                    string[] iamPlus_split = iamPlus.Split((char)3);
                    IAMPlusData iamPlusData = new IAMPlusData();
                    iamPlusData.readerIndex = Convert.ToInt32(iamPlus_split[0]);
                    iamPlusData.stamp = iamPlus_split[1];
                    // A failed credit query throws from here, so the whole list is abandoned
                    // rather than returned partially filled.
                    iamPlusData.credits = GetIAMCredits(iamPlusData.readerIndex);
                    iamPlusList.Add(iamPlusData);
                }
            }
            finally
            {
                // The list buffer is freed in every case, including when a credit query threw
                // midway.
                FreeWideChar(iamPlusListPtr);
            }
            return iamPlusList;
        }

        /// <summary>
        /// Returns the credit count for one reader index; any nonzero library result throws
        /// ENCODER_IAMPLUS instead of returning 0.
        /// </summary>
        public static int GetIAMCredits(int readerIndex)
        {
            int credits = 0;
            int iamCredits = GetIAMPlusCredits(readerIndex, ref credits);
            if (iamCredits != 0)
            {
                throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_EncoderConnection), IDO_ERR_ENUM.ENCODER_IAMPLUS);
            }
            return credits;
        }

        public static void ReturnIAMCredits(int readerIndex)
        {
            // The library's return value is ignored, so a failed return does not raise an error.
            ReturnIAMPlusCredits(readerIndex);
        }

        public static void GetChipTypeAndVersion(string xmlFile, ref string chipType, ref string chipVersion)
        {
            IntPtr chipTypeAndVersionPtr = IntPtr.Zero;
            try
            {
                PrepareEncoding(xmlFile);
                int chipTypeAndVersion = GetLoadedCommissionChipTypeAndVersion(ref chipTypeAndVersionPtr);
                switch (chipTypeAndVersion)
                {
                    case 0:
                        string buffer = Marshal.PtrToStringUni(chipTypeAndVersionPtr).Split((char)2)[0];
                        chipType = buffer.Split((char)3)[0];
                        chipVersion = buffer.Split((char)3)[1];
                        break;
                    case 1:
                        chipType = "-1";
                        chipVersion = "-1";
                        break;
                }
            }
            finally
            {
                FreeWideChar(chipTypeAndVersionPtr);
            }
        }

        /// <summary>
        /// Searches for all cards in the reader field and returns display text mapped to UID. Each
        /// char 2 record holds UID, chip type, chip version and the two display texts; the key is
        /// the chip type (or the version when the type is empty) followed by the display texts in
        /// parentheses. For example fields "04A1B2", "7", "2", "TypeX", "V2" give key "7 (TypeX
        /// V2)" with value "04A1B2".
        /// </summary>
        public static Dictionary<string, string> ReadAllCardsInField()
        {
            Dictionary<string, string> transponders = new Dictionary<string, string>();
            IntPtr outPtr = IntPtr.Zero;
            IntPtr inPtr = Marshal.StringToHGlobalUni("");
            // The search runs before the try block, while the finally below still frees both
            // buffers whichever branch is taken.
            int resultSearchCards = SearchCardsExtraInfo(inPtr, ref outPtr);
            try
            {
                if (resultSearchCards == 0)
                {
                    string buffer = Marshal.PtrToStringUni(outPtr);
                    // An empty result returns the empty dictionary; the finally block still frees
                    // the buffers on this early return.
                    if (string.IsNullOrEmpty(buffer))
                        return transponders;
                    string[] resultArrayC = buffer.Split((char)2);
                    foreach (string currentTransponder in resultArrayC)
                    {
                        if (!string.IsNullOrEmpty(currentTransponder))
                        {
                            string[] foo = currentTransponder.Split((char)3);
                            //[0]UID, [1]CHIPTYPE, [2]CHIPVERSION, [3]CHIPTYPE_DISPLAY, [4]CHIPVERSION_DISPLAY
                            string row1 = String.IsNullOrEmpty(foo[1]) ? foo[2] : foo[1];
                            string row2 = $"{row1} ({foo[3]} {foo[4]})";
                            string row3 = foo[0] ?? ""; //UID
                            // Dictionary.Add throws ArgumentException when two cards produce the
                            // same display text.
                            transponders.Add(row2, row3);
                        }
                    }
                }
                else
                {
                    // Any nonzero search result throws ENCODER_SEARCH_CARDS without a log entry.
                    throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_SEARCH_CARDS);
                }
            }
            finally
            {
                FreeWideChar(outPtr);
                Marshal.FreeHGlobal(inPtr);
            }
            return transponders;
        }

        /// <summary>
        /// Converts one UID with a single converter. Result 1 and result 2 both give an empty
        /// string, and any other result returns the converter's text. The cast to byte keeps only
        /// the low eight bits, so in an unchecked context 256 becomes converter 0.
        /// </summary>
        public static string ConvertUid(int converterID, string uid)
        {
            string convertedUid = "";
            IntPtr convertedUidPtr = IntPtr.Zero;
            IntPtr uidPtr = Marshal.StringToHGlobalUni(uid);
            int convertResult = ConvertUID((byte)converterID, uidPtr, ref convertedUidPtr);
            if (convertResult == 1)
            {
                // This early return frees both buffers itself, since there is no finally block in
                // this method.
                FreeWideChar(convertedUidPtr);
                Marshal.FreeHGlobal(uidPtr);
                return convertedUid;
            }
            string value;
            if (convertResult == 2)
            {
                value = "";
            }
            else
            {
                value = Marshal.PtrToStringUni(convertedUidPtr);
            }
            FreeWideChar(convertedUidPtr);
            Marshal.FreeHGlobal(uidPtr);
            convertedUid = value;
            return convertedUid;
        }

        /// <summary>
        /// Runs the UID through every converter the library offers and returns ID, name and
        /// converted value for each. It first checks that the converter library reports a non-empty
        /// version, then reads the char 2 list of IDs, skipping empty entries. Any failing step
        /// throws ENCODER_UID_CONVERTER_TOOL, so results already collected are discarded.
        /// </summary>
        public static List<ConvertedUID> GetConvertedUIDs(string UID)
        {
            List<ConvertedUID> convertedUIDs = new List<ConvertedUID>();
            IntPtr versionPtr = GetUIDConverterDLLVersion();
            string version = Marshal.PtrToStringUni(versionPtr);
            FreeWideChar(versionPtr);
            if (string.IsNullOrEmpty(version))
            {
                throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
            }
            IntPtr converterIDsPtr = IntPtr.Zero;
            if (GetConverterIDs(ref converterIDsPtr) == 1)
            {
                FreeWideChar(converterIDsPtr);
                throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
            }
            string converterIDsString = Marshal.PtrToStringUni(converterIDsPtr);
            FreeWideChar(converterIDsPtr);
            string[] converterIDsArray = converterIDsString.Split((char)2);
            List<int> converterIDs = new List<int>();
            foreach (string converterID in converterIDsArray)
            {
                if (!string.IsNullOrEmpty(converterID))
                {
                    try
                    {
                        // A non-numeric ID makes Convert.ToInt32 throw, which is turned into the
                        // converter tool error.
                        converterIDs.Add(Convert.ToInt32(converterID));
                    }
                    catch (Exception)
                    {
                        throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
                    }
                }
            }
            foreach (int converterID in converterIDs)
            {
                IntPtr converterNamePtr = IntPtr.Zero;
                if (GetConverterName((byte)converterID, ref converterNamePtr) == 1)
                {
                    FreeWideChar(converterNamePtr);
                    throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
                }
                string converterName = Marshal.PtrToStringUni(converterNamePtr);
                FreeWideChar(converterNamePtr);
                IntPtr convertedUidPtr = IntPtr.Zero;
                // A fresh UID buffer is made for each converter and freed on both the error path
                // and the normal path of the same iteration.
                IntPtr uidPtr = Marshal.StringToHGlobalUni(UID);
                int convertResult = ConvertUID((byte)converterID, uidPtr, ref convertedUidPtr);
                if (convertResult == 1)
                {
                    FreeWideChar(convertedUidPtr);
                    Marshal.FreeHGlobal(uidPtr);
                    throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_UID_CONVERTER_TOOL);
                }
                string convertedValue;
                if (convertResult == 2)
                {
                    // Result 2 still adds an entry, so converters that cannot handle this UID
                    // appear with this fixed text instead of being left out.
                    convertedValue = "Not able to convert";
                }
                else
                {
                    convertedValue = Marshal.PtrToStringUni(convertedUidPtr);
                }
                FreeWideChar(convertedUidPtr);
                Marshal.FreeHGlobal(uidPtr);
                ConvertedUID convertedUID = new ConvertedUID();
                convertedUID.ID = converterID.ToString();
                convertedUID.name = converterName;
                convertedUID.value = convertedValue;
                convertedUIDs.Add(convertedUID);
            }
            return convertedUIDs;
        }

        /// <summary>
        /// Searches for a card of the given transponder type and stores its UID, which is the first
        /// char 3 field of the result. An empty result leaves UID unchanged. Results 1, 2 and 3 are
        /// logged and thrown as ENCODER_CONNECTION, and any other result returns quietly with UID
        /// unchanged.
        /// </summary>
        public static void ReadCardUID(string TransponderType, ref string UID)
        {
            string TbufferOutStr = "";
            IntPtr TbufferOut = IntPtr.Zero;
            IntPtr TbufferIn = Marshal.StringToHGlobalUni(TransponderType);
            // The search is called before the try block; the finally still frees the output and
            // input buffers on every branch of the switch.
            int searchResult = SearchCards(TbufferIn, ref TbufferOut);
            try
            {
                switch (searchResult)
                {
                    case 0:
                        TbufferOutStr = Marshal.PtrToStringUni(TbufferOut);
                        if (!string.IsNullOrEmpty(TbufferOutStr))
                        {
                            UID = TbufferOutStr.Split((char)3)[0];
                        }
                        break;
                    case 1:
                        //Encoder not connected
                        ErrorLog.CreateEntry(connectedEncoder, "Encoder not connected");
                        throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL), IDO_ERR_ENUM.ENCODER_CONNECTION);
                    case 2:
                        //Invalid coding state
                        ErrorLog.CreateEntry(connectedEncoder, "Invalid coding state");
                        throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL), IDO_ERR_ENUM.ENCODER_CONNECTION);
                    case 3:
                        //Unknown transponder type
                        ErrorLog.CreateEntry(connectedEncoder, "Unknown transponder type");
                        throw new IDO_ERROR(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL), IDO_ERR_ENUM.ENCODER_CONNECTION);
                    default:
                        break;
                }
            }
            finally
            {
                FreeWideChar(TbufferOut);
                Marshal.FreeHGlobal(TbufferIn);
            }
        }

        /// <summary>
        /// Returns true only when the library loads the read definition with result 0; the
        /// definition is loaded into the library the same way ReadCardData loads it.
        /// </summary>
        public static bool TestReadDefFile(string rdxFile)
        {
            IntPtr FileInPtr = Marshal.StringToHGlobalUni(rdxFile);
            try
            {
                int res = LoadReadDefinition(FileInPtr);
                if (res == 0)
                {
                    return true;
                }
                return false;
            }
            finally
            {
                Marshal.FreeHGlobal(FileInPtr);
            }

        }

        /// <summary>
        /// Loads the read definition and then reads a card. Load results 1 and 2 throw a plain
        /// Exception, while 0 and every other load result go on to ReadCard. readCardRes is
        /// assigned before its result is examined, so the caller still sees the read code when an
        /// exception is thrown.
        /// </summary>
        public static void ReadCardData(ref string readData, ref int readCardRes, string rdxFile)
        {
            IntPtr FileInPtr = Marshal.StringToHGlobalUni(rdxFile);
            IntPtr readOutPtr = IntPtr.Zero;
            try
            {
                int res = LoadReadDefinition(FileInPtr);
                switch (res)
                {
                    case 1:
                        //error during loading the rdx file
                        throw new Exception(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL));
                    case 2:
                        //error during parsing rdx file
                        throw new Exception(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL));
                    case 0:
                    default:
                        readCardRes = ReadCard(ref readOutPtr);
                        switch (readCardRes)
                        {
                            // Only result 0 copies the card data; result 5 ends with an empty
                            // string and no exception.
                            case 0:
                                //card found
                                readData = Marshal.PtrToStringUni(readOutPtr);
                                break;
                            case 4:
                                //reading read succesful, parsing reader data error
                                readData = "";
                                throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_READING_FAILED);
                            case 5:
                                //no card found, nothing stored
                                readData = "";
                                break;
                            case 6:
                                //no card found, error stored
                                readData = "";
                                throw new IDO_ERROR(IDO_ERR_ENUM.ENCODER_READING_FAILED);
                            default:
                                // Unlisted read results throw with the READ_CARD_ERR name of the
                                // code appended to the localized message.
                                throw new Exception(LocaleWrapper.GetMsg(localeComponent.Status_CodingFAIL) + (READ_CARD_ERR)readCardRes);
                        }
                        break;
                }
            }
            finally
            {
                // Frees the file name buffer and the read output whether reading succeeded,
                // returned nothing or threw.
                Marshal.FreeHGlobal(FileInPtr);
                FreeWideChar(readOutPtr);
            }
        }

        /// <summary>
        /// Checks a field's input against its type after removing all spaces, so "12 34" is checked
        /// as "1234". ASCII needs every character below 128, HEX needs 0-9, a-f or A-F, DEC must
        /// parse and stay at or below maxValue, and BCD must consist of digits with exactly
        /// maxValue characters. An empty input passes the ASCII and HEX checks, and unknown types
        /// always pass.
        /// </summary>
        public static bool IsVarDataInputValid(VarDataField field)
        {
            bool result = true;
            string input = "";
            foreach (char c in field.input)
            {
                if (!c.Equals(' '))
                {
                    input += c;
                }
            }
            switch (field.inputType)
            {
                case VarDataInputType.ASCII:
                    foreach (char c in input)
                    {
                        result = (c < 128);
                        if (!result)
                            return false;
                    }
                    break;
                case VarDataInputType.HEX:
                    foreach (char c in input)
                    {
                        result = IsHex(c);
                        if (!result)
                            return false;
                    }
                    break;
                case VarDataInputType.DEC:
                    BigInteger inValue;
                    try
                    {
                        // Text that is not a whole number makes Parse throw, which the catch turns
                        // into false.
                        inValue = BigInteger.Parse(input);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    // maxValue is parsed outside the try, so an unparsable maximum throws instead
                    // of returning false.
                    BigInteger maxValue = BigInteger.Parse(field.maxValue);

                    // Example: input "1 000" becomes 1000, and with maxValue "999" the check
                    // returns false; with maxValue "1000" it returns true.
                    if (inValue <= maxValue)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case VarDataInputType.BCD:
                    // Here maxValue is read as a required length: with "4", the input "12 34"
                    // passes, while "123" or "12345" fail at once.
                    int maxLength = Convert.ToInt32(field.maxValue);
                    if (input.Length != maxLength)
                        return false;
                    foreach (char c in input)
                    {
                        result = IsBcd(c);
                        if (!result)
                            return false;
                    }
                    break;
                default:
                    break;
            }
            return result;
        }

        private static bool IsBcd(char c)
        {
            // Accepts only the ASCII digits 0 to 9.
            return (c >= '0') && (c <= '9');
        }

        private static bool IsHex(char c)
        {
            // Accepts ASCII digits and the letters a to f in either case.
            return (((c >= '0') && (c <= '9')) ||
                   ((c >= 'a') && (c <= 'f')) ||
                   ((c >= 'A') && (c <= 'F')));
        }
    }
}
