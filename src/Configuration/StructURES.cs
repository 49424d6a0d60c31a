using ID_Office_360.src.Database;

namespace ID_Office_360.src.Configuration
{
    #region — ENUMS —
    /// <summary>
    /// Holds all possible config parameters. 
    /// </summary>
    public enum ConfigParams
    {
        // customerDB Config
        customerDBType,
        /// <summary>
        /// These names serve as keys for stored settings, so renaming one loses the value saved
        /// under the old name.
        /// </summary>
        customerServer,
        customerPort,
        customerEncrypt,
        customerUseWindowsAuth,
        customerUser,
        customerPassword,
        customerDB,
        customerTable,
        // systemDB Config
        systemUseCustomerConnection,
        systemDBType,
        systemServer,
        systemPort,
        systemEncrypt,
        systemUseWindowsAuth,
        systemUser,
        systemPassword,
    }
    #endregion

    #region — STRUCTURES —

    /// <summary>
    /// Holds all needed PARAMETERS for the connection to a database.
    /// </summary>
    public struct DBConfiguration
    {
        public DB_TYPE dbType;
        public string server;
        public string port;
        public string dbName;
        /// <summary>
        /// Stored as int rather than bool, to match the form in which the flags are kept.
        /// </summary>
        public int useEncrypt;
        public int useWinAuth;
        public string user;
        public string password;
    }

    #endregion
}
