/*
 * Names the fields of a codingfile vardata entry, numbered 0 to 5 in declaration order.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_CodingfileVardata
    public enum Col_CodingfileVardata
    {
        id,
        cardtypeId,
        codingFile,
        useDBColumn,
        areaName,
        val
    }
    #endregion
}
