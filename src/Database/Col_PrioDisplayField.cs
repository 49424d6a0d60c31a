/*
 * Names the two fields of a priority display field entry: id is 0 and columnName is 1.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_PriorityDisplayField
    public enum Col_PrioDisplayField
    {
        id,
        columnName
    }
    #endregion
}
