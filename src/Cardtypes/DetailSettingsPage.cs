/*
 * One enum lists the detail settings pages; the comment above each value gives its card
 * technology.
 */
using ID_Office_360.src.Database;
using System.Windows.Forms;

namespace ID_Office_360.src.Cardtypes
{
    public enum DetailSettingsPage
    {
        // Serial
        P_CODING,
        // RFID
        P_RFID_READ,
        // Magnet
        P_MAGNET,
        // UniC10
        P_CODING_UNIC10
    }
}
