/*
 * Names sixteen barcode types, numbered 0 to 15 in order. The Code 128 and EAN-128 variants A, B
 * and C sit next to each other.
 */
using System.Xml.Serialization;

namespace ID_Office_360.src.LayoutEditor
{
    public enum EBarcodeType
    {
        EBCT_Code39,
        EBCT_ExtendedCode39,
        EBCT_Code93,
        EBCT_ExtendedCode93,
        EBCT_Code128A,
        EBCT_Code128B,
        EBCT_Code128C,
        EBCT_EAN128A,
        EBCT_EAN128B,
        EBCT_EAN128C,
        EBCT_EAN13,
        EBCT_EAN8,
        EBCT_UPCA,
        EBCT_UPCE,
        EBCT_Industrial2of5,
        EBCT_Interleaved2of5
    }
}
