namespace ID_Office_360
{
    #region — ENUMS —

    /// <summary>
    /// Names the step at which an automatic number is assigned to a card: when it is inserted,
    /// printed or coded.
    /// </summary>
    public enum AutoNumTrigger
    {
        INSERT,
        PRINT,
        CODE
    }

    public enum BRAND
    {
        TORRINIA,
        QUANEDEX
    }

    internal enum MainAppLogEntry
    {
        INIT,
        APP_LOADED
    }

    /// <summary>
    /// States a worker thread reports while feeding, coding and printing cards.
    /// </summary>
    public enum ThreadStatus
    {
        /// <summary>
        /// The order of these values gives their integer codes, so add new states at the end if the
        /// numbers are stored or compared.
        /// </summary>
        FEED_CARD,
        ENCODER_CONNECTION_FAIL,
        PREPARE_CODING_FAIL,
        START_CODING,
        CODING_OK,
        CODING_FAIL,
        ERR_ENCODER,
        CODING_CARDID_MAX,
        CODING_VARDATA_MISSING,
        PRINTING,
        PRINT_OK,
        PRINT_FAIL,
        PRINT_QUEUE,
        EJECT_CARD,
        ERR_LOADING_CONFIGURATION,
        ERR_WEBSERVICE,
        ERR_DATABASE,
        ERR_PRINTER_CONNECTION,
        FINISHED,
        GENERAL_PRINTER_ERR,
        NEXT_CARD,
        CODING_FAILCOUNTER,
        PREPARE_CODING
    }

    #endregion

    #region — STRUCTURES —

    /// <summary>
    /// Message a worker thread passes to report its status and progress.
    /// </summary>
    public struct ThreadMessage
    {
        /// <summary>
        /// Progress and failedId only mean something for the states that report them; senderObj is
        /// the object that raised the message.
        /// </summary>
        public ThreadStatus status;
        public int currentProgress;
        public int failedId;
        public object senderObj;
    }

    #endregion
}
