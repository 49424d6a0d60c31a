/*
 * Names the result codes of encoder setup, card reading and card coding, and the four input
 * formats of variable data. ERR_ENCODER, READ_CARD_ERR and CODING_ERR each put their success
 * member first. That member is therefore 0, the default value and the result of casting 0.
 */
namespace ID_Office_360.src.Encoding
{
    public enum ERR_ENCODER
    {
        SUCCESSFUL,
        FILE_NOT_FOUND,
        READER_NOT_CONNECTED,
        READER_CANNOT_CODE_COMMISSION,
        LICENCE_NOT_VALID,
        CRC_FAILED,
        FILE_DEPRECATED,
        TRANS_TYPE_UNKNOWN,
        FILE_INVALID,
        EXT_DATA_FIELDS,
        DUPL_TRANSTYPES_IN_COMBI,
        NO_READER_TO_CODE_ALL_COMMISSIONS
    }

    public enum READ_CARD_ERR
    {
        OK,
        WRONG_CODING_STATE,
        NO_FILE_LOADED,
        NO_READER_CONNECTED,
        CANNOT_READ_TRANSPONDER,
        ZERO_OR_MORE_TRANSPONDER_IN_FIELD,
        DATA_CANNOT_BE_FOUND
    }

    public enum VarDataInputType
    {
        ASCII, 
        HEX,
        DEC,
        BCD
    }

    public enum CODING_ERR
    {
        OK,
        CARD_ID_INVALID,
        INVALID_VARDATA,
        INVALID_CODINGSTATE,
        LICENCE_INVALID,
        COMBICODING_NOT_SUPPORTED,
        NO_CARD_IN_FIELD,
        CODING_ERROR,
        LASER_PARAMS
    }
}
