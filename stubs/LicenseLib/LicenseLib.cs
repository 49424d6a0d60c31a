// Stand-in for the maker's licence library LicenseLib (not on these machines): only the members the
// program calls. It checks nothing in the program's favour: BuildLicense accepts no key.
using System;
using System.Collections.Generic;

namespace LicenseLib
{
    public enum SoftwareType
    {
        Bound,
        Concurrent
    }

    public enum IDOS_Option
    {
        UniC10_Webservice,
        UniC10_Plugin,
        DBService,
        PictureRequests,
        OnlinePictures,
        OnlineImageCredits,
        AutoImport,
        AutoExport,
        ImgRecognition,
        ID_Wallet,
        ID_Portal
    }

    public class LicenseOption
    {
        public IDOS_Option option;
        public bool isActive;
    }

    public class PictureCredit
    {
        public int credits;
    }

    public class IDOLicense
    {
        public int id;
        public string physicalAddr = "";
        public string ipAddr = "";
        public string regServer = "";
        public string regKey = "";
        public string serialNumber = "";
        public string commissionName = "";
        public SoftwareType type;
        public int maxUsers;
        public int maxCustomers;
        public int maxLayouts;
        public DateTime? validFrom;
        public DateTime? validTo;
        public DateTime? regDeleteDate;
        public DateTime? reactivationDeadline;
        public List<LicenseOption> options = new List<LicenseOption>();
        public List<PictureCredit> onlinePictureCredits = new List<PictureCredit>();

        /// <summary>
        /// Fills a licence from its decrypted registration key. The stand-in knows no key format and
        /// refuses every key.
        /// </summary>
        public static void BuildLicense(ref IDOLicense license, string key)
        {
            throw new InvalidOperationException("The registration key is not valid.");
        }
    }
}
