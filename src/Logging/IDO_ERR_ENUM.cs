/*
 * Names error kinds for the database and the encoder: the database ones take 0 to 2 and the
 * encoder ones 3 to 11.
 */
namespace ID_Office_360.src.Logging
{
    public enum IDO_ERR_ENUM
    {
        DB_CONNECTION,
        DB_CREATE_DB,
        DB_CREATE_TABLE,
        ENCODER_CONNECTION,
        ENCODER_PREPARE_CODING,
        ENCODER_IAMPLUS,
        ENCODER_SEARCH_CARDS,
        ENCODER_UID_CONVERTER_TOOL,
        ENCODER_READING_FAILED,
        ENCODER_CODING_FAILED,
        ENCODER_NO_DONGLE,
        ENCODER_NO_CLICKS_LEFT
    };
}
