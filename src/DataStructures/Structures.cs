using System;

namespace ID_Office_360.src.DataStructures
{
    #region — ENUMS —

    /// <summary>
    /// Enum of all protocol encoded descriptions. 
    /// They are needed if you want to save a protocol to the databse.
    /// </summary>
    public enum ProtocolDesc
    { Login_OK, Login_FAIL, Print_OK, Print_FAIL, Coding_OK, Coding_FAIL, User_Settings,
        /// <summary>
        /// The names are stored with each protocol entry, so renaming a value changes what gets
        /// written.
        /// </summary>
        Autonum, Online_Picture_Service, None, OK}

    /// <summary>
    /// The available types of filter elements
    /// </summary>
    public enum DbFilterElementType
    {
        NONE, 
        CARDTYPE, 
        DATETIME_BASIC,
        DATETIME_SPECIFIC, 
        DATETIME_FROM, 
        DATETIME_TO, 
        DATETIME_FROM_TO, 
        OTHER
    }

    /// <summary>
    /// Whether a filter matches empty fields, non-empty fields, or a given value.
    /// </summary>
    public enum DbFilterCondition
    {
        NULL,
        NOT_NULL,
        VALUE
    }
    #endregion

    #region — STRUCTURES —

    public struct EncoderSettings
    {
        public string encoderName;
        public string encoderComPort;
        public bool advanced;
        /// <summary>
        /// Kept as text and only used when advanced is set.
        /// </summary>
        public string parity;
        public string stopbits;
        public int baudrate;
        public int databits;
    }

    #endregion
}
