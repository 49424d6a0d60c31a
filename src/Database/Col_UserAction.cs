/*
 * Names the fields of a user action entry: its id, a system name and a name in each of four
 * languages.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_UserAction
    public enum Col_UserAction
    {
        userActionId,
        name_system,
        name_en,
        name_de,
        name_fr,
        name_es
    }
    #endregion
}
