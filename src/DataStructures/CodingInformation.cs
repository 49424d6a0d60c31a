using ID_Office_360.src.DataStructures;
using System.Collections.Generic;

namespace ID_Office_360.src.DataStructures
{
    public class CodingInformation
    {
        /// <summary>
        /// maximum number id
        /// </summary>
        public string maxCardId = "";
        /// <summary>
        /// List of coding files
        /// </summary>
        public List<CodingFile> codingFiles;

        /// <summary>
        /// Datastructure to store cardIdField
        /// </summary>
        public CodingField cardIdField;

        /// <summary>
        /// Constructor
        /// </summary>
        public CodingInformation()
        {
            // Only the file list is created; cardIdField stays null until assigned.
            codingFiles = new List<CodingFile>();
        }
    }
}
