using System.Windows.Forms;

namespace ID_Office_360
{
    /// <summary>
    /// Holds all sidebar elements.
    /// </summary>
    public enum NAVIGATION
    {
        /// <summary>
        /// One value per sidebar button; NONE means no entry is selected.
        /// </summary>
        DASHBOARD,
        CARDTYPES,
        CUSTOMER_DATA,
        ADD_CUSTOMER,
        SETTINGS,
        USER,
        LOGOUT,
        LOG,
        NONE
    }
}

namespace ID_Office_360.src.CustomElements
{
    /// <summary>
    /// Pages that subscribe to updates.
    /// </summary>
    public enum SUBSCRIBER
    {
        CARD_CARDS,
        CARD_LIST,
        CUSTOMER_DATA,
        PROTOCOL
    }
    
    /// <summary>
    /// Holds a page for the ccontrols and page index
    /// </summary>
    public struct Page
    {
        /// <summary>
        /// Ties a page index to the customer whose data it shows.
        /// </summary>
        public int pageNum;
        public int customerID;
    }
}
