/*
 * Names printer types, printer status, card positions, and XID 8300 positions and results. Values
 * follow declaration order from 0, so Windows_Printer is the default PrinterType.
 * PRINTER_STATUS.OK is 0 but PRINTER_POSITION.OK is 3, so casting between the two does not carry
 * OK across.
 */
namespace ID_Office_360.src.Printing
{
    public enum PrinterType
    {
        Windows_Printer,
        XID_8300,
        Evolis_Quantum,
        Magicard300_Magicard600_PriceCardProFLEX,
        DASCOM_DC7600
    }

    public enum PRINTER_STATUS
    {
        OK,
        BUSY,
        ERROR
    }

    public enum PRINTER_POSITION
    {
        RFID_ENCODER,
        PRINT,
        NOK,
        OK
    };

    public enum XID8300_POSITION
    {
        PRIMA4_POS_RETRANSFER,
        PRIMA4_POS_CONTACT_IC,
        PRIMA4_POS_NO_CONTACT_IC,
        PRIMA4_POS_MG_ENCODER,
        PRIMA4_POS_NG_CARD_OUTLET
    };

    public enum XID8300_RESULT
    {
        PRIMA4_RES_SUCCESS,
        PRIMA4_RES_BUSY,
        PRIMA4_RES_TARGET_BUSY,
        PRIMA4_RES_BUS_BUSY,
        PRIMA4_RES_TARGET_BUSY2,
        PRIMA4_RES_TARGET_BUSY3,
        GENERAL_ERROR,
        MINUS_NUM,
        BELOW_ZERO
    };
}
