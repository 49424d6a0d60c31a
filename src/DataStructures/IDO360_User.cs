using System.Security.Cryptography;

namespace ID_Office_360.src.DataStructures
{
    /// <summary>
    /// DataStructure IDOffice 360
    /// </summary>
    public class IDO360_User
    {
        public int userId;
        public string userName;
        public string displayedName;
        public string pw;
        public int roleId;
        /// <summary>
        /// Kept separate from active, so a user can be both active and blocked at the same time.
        /// </summary>
        public bool blocked;

        /// <summary>
        /// Explicit activation of the user
        /// </summary>
        public bool active;

        /// <summary>
        /// Flag for uid login
        /// </summary>
        public bool uidLoginActive;
        /// <summary>
        /// Value which must be equal to activated login application  (login card or finger scan etc))
        /// </summary>
        public string uidLoginVal;

        /// <summary>
        /// Not set by the constructor, so it stays null until a role is assigned; roleId is the
        /// plain number of the role.
        /// </summary>
        public IDO360_UserGroup userRole;

        public IDO360_User()
        {
            // Strings start empty rather than null, so a new user can be saved or compared without
            // null checks.
            displayedName = "";
            userName = "";
            pw = "";
            uidLoginVal = "";
        }

    }
}
