/*
 * Two enums name the card pages and the states a page can be in.
 */
using System.Windows.Forms;
using ID_Office_360.src.CustomerData;

namespace ID_Office_360.src.Cardtypes
{
    public enum CARD_PAGE
    {
        CARDS,
        LIST,
        EDIT
    }

    public enum PAGE_STATE
    {
        CREATE_NEW,
        EDIT,
        COPY,
        NONE
    }
}
