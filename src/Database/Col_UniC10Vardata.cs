/*
 * Names the fields of a UniC10 vardata entry, with card type and commission ids, numbered 0 to 5.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_UniC10Vardata
    public enum Col_UniC10Vardata
    {
        id,
        cardtypeId,
        commissionId,
        useDBColumn,
        areaName,
        val
    }
    #endregion
}
