/*
 * Names the fields of a protocol entry, from protocolId at 0 to dataJSON at 10, covering action,
 * user, date, result and versions.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_Protocol
    public enum Col_Protocol
    {
        protocolId,
        userAction,
        userId,
        protocolDate,
        result,
        description,
        customerId,
        swVer,
        dbVer,
        mappingID,
        dataJSON
    }
    #endregion
}
