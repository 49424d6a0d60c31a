using System.Collections.Generic;

namespace ID_Office_360.src.DataStructures
{
    /// <summary>
    /// Holds one role's permission flags and the card types it may use. The flags are public
    /// properties, while the role id, name and card type list are internal.
    /// </summary>
    public class IDO360_UserGroup
    {
        #region Permissions

        /// <summary>
        /// User can edit the selected cardtype layout
        /// </summary>
        public bool editLayout { get; set; }

        /// <summary>
        /// User can edit the selected cardtype
        /// </summary>
        public bool editCardtype { get; set; }

        /// <summary>
        /// User can create cardtypes
        /// </summary>
        public bool createCardtype { get; set; }

        /// <summary>
        /// User can edit data in data browser
        /// </summary>
        public bool editData { get; set; }

        /// <summary>
        /// User can print
        /// </summary>
        public bool print { get; set; }

        /// <summary>
        /// User can print multiple
        /// </summary>
        public bool multiprint { get; set; }

        /// <summary>
        /// User can change application settings
        /// </summary>
        public bool changeSettings { get; set; }

        /// <summary>
        /// User can edit others user accounts
        /// </summary>
        public bool editUsers { get; set; }

        /// <summary>
        /// User can do file imports (Printfile, Extern databases import)
        /// </summary>
        public bool fileImport { get; set; }

        /// <summary>
        /// User can do file exports (CSV)
        /// </summary>
        public bool fileExport { get; set; }

        /// <summary>
        /// User can edit printerconfiguration
        /// </summary>
        public bool editPrinterConfig { get; set; }

        #endregion

        #region Properties
        /// <summary>
        /// All allowed cardtypes for this  role
        /// </summary>
        internal List<IDO360_CardType> cardTypesList;

        /// <summary>
        /// Role ID user group in database
        /// </summary>
        internal int roleId { get; set; }

        /// <summary>
        /// User role name
        /// </summary>
        internal string roleName { get; set; }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        #region Constructors 

        public IDO360_UserGroup()
        {
            // Printer configuration is the only right granted by default; every other permission
            // starts false until it is set.
            editPrinterConfig = true;
            // Starts empty, so a new role has no card types until they are added.
            cardTypesList = new List<IDO360_CardType>();
        }
        #endregion
    }
}
