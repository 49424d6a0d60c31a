/*
 * Names the fields that tie a card type to a UniC10 commission and coding batch, numbered 0 to 4.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_CardtypeUniC10Commission
    public enum Col_CardtypeUniC10Commission
    {
        id,
        cardtypeId,
        unic10commission,
        unic10codingBatch,
        unic10CodingBatchId
    }
    #endregion
}
