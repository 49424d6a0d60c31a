/*
 * Names the fields of the common settings, including the default card type choice, numbered 0 to
 * 2.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_CommonSettings
    public enum Col_CommonSettings
    {
        id,
        useDefaultCardtype,
        defaultCardtype
    }
    #endregion
}
