/*
 * Names a three-by-three anchor grid row by row, so each value is row times three plus column; for
 * example, CENTRERIGHT is 1×3+2 = 5.
 */
namespace ID_Office_360.src.LayoutEditor
{
    public enum EAnchorPoint
    {
        EAP_TOPLEFT,
        EAP_TOPCENTRE,
        EAP_TOPRIGHT,
        EAP_CENTRELEFT,
        EAP_CENTRE,
        EAP_CENTRERIGHT,
        EAP_BOTTOMLEFT,
        EAP_BOTTOMCENTRE,
        EAP_BOTTOMRIGHT 
    }
}
