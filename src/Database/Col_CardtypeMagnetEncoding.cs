/*
 * Names the fields of a card type's magnet encoding, its ids and three tracks, numbered 0 to 4.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_CardtypeMagnetEncoding
    public enum Col_CardtypeMagnetEncoding
    {
        id,
        cardTypeId,
        track1,
        track2,
        track3
    }
    #endregion
}
