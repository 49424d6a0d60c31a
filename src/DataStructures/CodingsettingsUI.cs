#region Usings
using System.Collections.Generic;
#endregion

namespace ID_Office_360.src.DataStructures
{
    public class CodingFile
    {
        #region Properties
        /// <summary>
        /// Id fort unic10
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// File name of the coding file
        /// </summary>
        public string fileName { get; set; }
        /// <summary>
        /// List of coding fields
        /// </summary>
        public List<CodingField> codingFields { get; set; }
        /// <summary>
        /// For UniC10 can store coding settings
        /// </summary>
        internal CodingSettings codingSettings;
        
        #endregion

        #region Constructors
        public CodingFile()
        {
            // Both the field list and the settings are created here, so a new coding file never
            // has them as null.
            codingFields = new List<CodingField>();
            codingSettings = new CodingSettings();
        }
        #endregion
    }

    public class CodingField
    {
        /// <summary>
        /// Id fort unic10
        /// </summary>
        internal int id { get; set; }
        /// <summary>
        /// True = use db column, false = use value(s) instead
        /// </summary>
        public bool useDbColumn { get; set; }
        /// <summary>
        /// Area name of the data in coding file
        /// </summary>
        public string areaName { get; set; }
        /// <summary>
        /// Area value
        /// </summary>
        public string value { get; set; }
    }
}
