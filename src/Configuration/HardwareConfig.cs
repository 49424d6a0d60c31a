/*
 * Hardware choices (printer, encoder, Ethernet flag, sign pad and last camera index) are stored as
 * one line of JSON in hardware.ini under the brand's folder in Common Documents. Constructing
 * HardwareConfig writes a default file if none exists, SaveHardwareSettings overwrites it, and
 * GetHardwareSettings reads it back. All I/O and parse exceptions are swallowed, so callers get
 * default settings instead of errors.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using System.Text;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.Configuration
{
    public class HardwareConfig
    {
        #region class properties
        /// <summary>
        /// Plain string concatenation is used, so nothing is inserted between the Common Documents
        /// path and CommonDirectory.
        /// </summary>
        string sHardwareFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + frmMainApp.softwareBrand.CommonDirectory + "\\hardware.ini";
        #endregion
        public HardwareConfig()
        {
            try
            {
                if (!File.Exists(sHardwareFile))
                {
                    HardwareSettings config = new HardwareSettings();
                    Directory.CreateDirectory(Path.GetDirectoryName(sHardwareFile));
                    // The handle from File.Create is closed at once, so WriteAllText can open the
                    // file on the next line.
                    File.Create(sHardwareFile).Close();
                    File.WriteAllText(sHardwareFile, JsonConvert.SerializeObject(config) ?? "");
                }
            }
            catch (Exception)
            {
            }
        }
        public void SaveHardwareSettings(HardwareSettings settings)
        {
            string data = JsonConvert.SerializeObject(settings) ?? "";

            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(sHardwareFile));
                File.WriteAllText(sHardwareFile, data);
            }
            catch (Exception)
            {
            }
        }
        public HardwareSettings GetHardwareSettings()
        {
            HardwareSettings settings = new HardwareSettings();
            try
            {
                // Only lines[0] is parsed, which holds the whole object because SerializeObject
                // with default formatting writes a single line. An empty file makes lines[0]
                // throw, and that exception is caught, so the defaults are returned.
                string[] lines = File.ReadAllLines(sHardwareFile, System.Text.Encoding.UTF8);

                try
                {
                    settings = (HardwareSettings)JsonConvert.DeserializeObject(lines[0], typeof(HardwareSettings));
                }
                catch (Exception)
                {
                }
            }
            catch (Exception )
            {
            }

            return settings;
        }
    }

    public class HardwareSettings
    {

        
        #region Printer
        public string printerName { get; set; }
        public int printerType { get; set; }
        #endregion
        #region Encoder
        public string encoderName { get; set; }
        public string encoderComport { get; set; }
        #endregion

        #region Ethernet Printer
        public int isEthernetPrinter { get; set; }
        #endregion

        #region signpad
        public SignPadConfig SignPadConfig { get; set; }
        #endregion

        #region Camera
        public int lastCameraIndex { get; set; }
        #endregion
        /// <summary>
        /// Json.NET calls this constructor before it fills properties, so any property missing from
        /// the file keeps these defaults, including a non-null SignPadConfig.
        /// </summary>
        public HardwareSettings()
        {
            this.printerName = "";
            this.printerType = 0;
            this.encoderName = "";
            this.encoderComport = "";
            this.isEthernetPrinter = 0;
            this.SignPadConfig = new SignPadConfig();
            this.lastCameraIndex = 0;
        }
    }
}
