/*
 * Names the fields of a card category, numbered 0 to 2 in declaration order.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_CardCategory
    public enum Col_CardCategory
    {
        id,
        name,
        description
    }
    #endregion
}
