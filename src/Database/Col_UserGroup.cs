/*
 * Names the fields of a user group: name at 0, then ten fields named after actions, from
 * editLayout to fileExport, and rightsJSON at 11.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_UserGroup
    public enum Col_UserGroup
    {
        name,
        editLayout,
        editCardtype,
        createCardtype,
        editData,
        printCard,
        multiprintCard,
        changeSettings,
        editUsers,
        fileImport,
        fileExport,
        rightsJSON
    }
    #endregion
}
