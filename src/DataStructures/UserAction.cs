/*
 * Gives each kind of user action a named constant, from UNKNOWN at 0 to EXT_IMG_INSERT at 27.
 * Values follow declaration order, so inserting or reordering a member renumbers every member
 * after it.
 */
namespace ID_Office_360.src.DataStructures
{
    public enum UserAction
    {
        UNKNOWN,
        LOGIN,
        LOGOUT,
        USER_SETTINGS,
        CARDTYPE_SETTINGS,
        DB_SETTINGS,
        HARDWARE_SETTINGS,
        CODING_SETTINGS,
        SYSTEM_SETTINGS,
        CREATE_CARDTYPE,
        EDIT_CARDTYPE,
        DELETE_CARDTYPE,
        CREATE,
        EDIT,
        CHANGE_CARDTYPE,
        DELETE,
        PRINT,
        CODE,
        USER_CREATE,
        USER_UPDATE,
        USER_DELETE,
        AUTONUM_PRINT_FAIL,
        AUTONUM_CODE_FAIL,
        ONLINE_PICTURE,
        ONLINE_PICTURE_EXTRA,
        AUTONUM_PRINT,
        AUTONUM_CODE,
        EXT_IMG_INSERT
    }
}
