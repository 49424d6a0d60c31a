using System;
using System.Linq;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using LicenseLib;
using LicenseMaster;

namespace ID_Office_360.src.Licensing
{
    /// <summary>
    /// The licence of this installation, kept in the system database. Without a valid licence the
    /// program runs as a demo whose card holders and card types are limited.
    /// </summary>
    public static class LicenseWrapper
    {
        #region Fields

        /// <summary>
        /// Card holders a demo may hold.
        /// </summary>
        public const int DEMO_MAX_CUSTOMERS = 30;

        /// <summary>
        /// Card types a demo may hold.
        /// </summary>
        public const int DEMO_MAX_LAYOUTS = 3;

        /// <summary>
        /// The stored licence, null where there is none or it cannot be read.
        /// </summary>
        public static IDOLicense foundLicense;

        /// <summary>
        /// Set when the system database could not be read.
        /// </summary>
        private static bool databaseUnavailable;

        #endregion

        #region Methods

        /// <summary>
        /// Reads the stored licence from the system database.
        /// </summary>
        public static void InitLicense()
        {
            foundLicense = null;
            databaseUnavailable = false;
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
            if (config == null)
            {
                databaseUnavailable = true;
                return;
            }
            try
            {
                foundLicense = new DatabaseWrapper(config.systemDBConfig).GetLicense();
            }
            catch (Exception)
            {
                // A stored key that cannot be built is no licence.
                foundLicense = null;
            }
        }

        /// <summary>
        /// True where a licence is stored and valid today on this machine. noDatabase is set when the
        /// licence could not be read because the system database cannot be reached.
        /// </summary>
        public static bool isLicenced(ref bool noDatabase)
        {
            noDatabase = databaseUnavailable;
            IDOLicense lic = foundLicense;
            if (lic == null)
                return false;
            DateTime now = DateTime.Now;
            if (lic.validFrom.HasValue && lic.validFrom.Value > now)
                return false;
            if (lic.validTo.HasValue && lic.validTo.Value < now)
                return false;
            if (lic.reactivationDeadline.HasValue && lic.reactivationDeadline.Value < now)
                return false;
            if (lic.type == SoftwareType.Bound && !string.Equals(lic.physicalAddr, HardwareAnalyzer.RetrieveMACAddress(), StringComparison.OrdinalIgnoreCase))
                return false;
            return true;
        }

        /// <summary>
        /// True where the customer table holds as many card holders as a demo may.
        /// </summary>
        public static bool isMaxCustomerReached()
        {
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
            return new DatabaseWrapper(config.customerDBConfig).GetCustomerEntriesCount(frmMainApp.GetSysConfig().customerTable) >= DEMO_MAX_CUSTOMERS;
        }

        /// <summary>
        /// True where the system database holds as many card types as a demo may.
        /// </summary>
        public static bool isMaxLayoutReached()
        {
            IDO360_DBConfig config = ConfigWrapper.GetConfigData(false);
            return new DatabaseWrapper(config.systemDBConfig).GetLayoutCount() >= DEMO_MAX_LAYOUTS;
        }

        /// <summary>
        /// The picture credits of the licence; 0 without a licence or without the option.
        /// </summary>
        public static int GetRemainingCredits(IDOS_Option option)
        {
            if (foundLicense == null || !OptionActive(IDOS_Option.PictureRequests))
                return 0;
            return foundLicense.onlinePictureCredits.Sum(c => c.credits);
        }

        public static bool OnlinePictureServiceActive()
        {
            return OptionActive(IDOS_Option.PictureRequests);
        }

        public static bool UniC10EncodingActive()
        {
            return OptionActive(IDOS_Option.UniC10_Plugin);
        }

        public static bool UniC10WebInterfaceActive()
        {
            return OptionActive(IDOS_Option.UniC10_Webservice);
        }

        private static bool OptionActive(IDOS_Option option)
        {
            bool noDatabase = false;
            return isLicenced(ref noDatabase) && foundLicense.options.Any(o => o.option == option && o.isActive);
        }

        /// <summary>
        /// The licence of a serial number as the licence server knows it, null where it knows none.
        /// </summary>
        public static IDOLicense GetLicenseOnline(string serialNumber)
        {
            return LicenseServer.GetLicense(serialNumber);
        }

        /// <summary>
        /// Registers this installation for the licence at the licence server.
        /// </summary>
        public static bool RegisterOnline(IDOLicense license)
        {
            return LicenseServer.Register(license);
        }

        /// <summary>
        /// Frees the licence's registration at the licence server.
        /// </summary>
        public static bool ClearLicenseOnline(IDOLicense license)
        {
            return LicenseServer.Clear(license);
        }

        /// <summary>
        /// Stores a changed licence in the system database.
        /// </summary>
        public static void UpdateLicense(IDOLicense license)
        {
            new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig).UpdateLicense(license);
        }

        #endregion
    }
}
