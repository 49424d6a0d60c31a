// Stand-in for LicenseMaster, the client of the maker's licence server (not reachable from these
// machines). It always refuses: no licence is found, no registration is accepted or cleared.
using LicenseLib;

namespace LicenseMaster
{
    public static class LicenseServer
    {
        public static IDOLicense GetLicense(string serialNumber)
        {
            return null;
        }

        public static bool Register(IDOLicense license)
        {
            return false;
        }

        public static bool Clear(IDOLicense license)
        {
            return false;
        }
    }
}
