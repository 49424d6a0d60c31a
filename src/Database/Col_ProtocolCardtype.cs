/*
 * Names the fields that link a protocol entry to a card type, its version and its name, numbered 0
 * to 4.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_ProtocolCardtype
    public enum Col_ProtocolCardtype
    {
        protocolCardtypeId,
        protocolId,
        cardtypeId,
        cardtypeVer,
        cardtypeName
    }
    #endregion
}
