using System.Linq;
using System.Net.NetworkInformation;

namespace ID_Office_360.src.Licensing
{
    /// <summary>
    /// The hardware facts a licence is bound to.
    /// </summary>
    public static class HardwareAnalyzer
    {
        /// <summary>
        /// The MAC address of the first network interface that is up and not a loopback, "" where there
        /// is none.
        /// </summary>
        public static string RetrieveMACAddress()
        {
            var nic = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0)
                .OrderByDescending(n => n.OperationalStatus == OperationalStatus.Up)
                .FirstOrDefault();
            return nic == null ? "" : string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }
    }
}
