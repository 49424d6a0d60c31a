/*
 * Names six settings navigation targets, CARDTYPES at 0 through PICTURE at 5.
 */
namespace ID_Office_360.src.Settings
{
    public enum NAV
    {
        CARDTYPES,
        HARDWARE,
        CODING,
        SYSTEM,
        PRIVACY,
        PICTURE
    };
}
