/*
 * Names four QR error correction levels, from low at 0 to high at 3.
 */
using System.Xml.Serialization;

namespace ID_Office_360.src.LayoutEditor
{
    public enum EQRErrorCorrectionLevel
    {
        EQRECL_LOW,
        EQRECL_MEDIUM,
        EQRECL_QUARTER,
        EQRECL_HIGH
    }
}
