/*
 * Gives checksum types explicit values 0 to 6, so reordering members keeps each number; ECT_NONE
 * is 0 and the default.
 */
using System.Xml.Serialization;

namespace ID_Office_360.src.LayoutEditor
{
    public enum EChecksumType
    {
        ECT_NONE = 0,
        ECT_MO10LUHN = 1,
        ECT_MO10EAN = 2,
        ECT_MOD11 = 3,
        ECT_LRC = 4,
        ECT_MOD10VAL1 = 5,
        ECT_MOD43 = 6
    }
}
