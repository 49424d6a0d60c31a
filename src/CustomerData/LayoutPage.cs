/*
 * Plain types for layout pages: an editing mode, a front or back card side, a customer's layout
 * image for one side, and a message pairing customer data with an integer.
 */
using System.Drawing;
using System.Windows.Forms;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.CustomerData
{
    public enum MODE
    {
        CREATE,
        EDIT,
        SETTINGS
    }

    public enum ImagePosition
    {
        FRONT,
        BACK
    }

    public struct LayoutImage
    {
        public int CustomerID;
        public ImagePosition pos;
        public Image layoutImage;
    }

    public struct MessageObj
    {
        public CCustomerData picture;
        public int cardtypes;
    }
}
