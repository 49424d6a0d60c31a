using System.Collections.Generic;

namespace ID_Office_360.src.DataStructures
{
    public class UniC10CodingInformation
    {
        /// <summary>
        /// number of saved commission
        /// </summary>
        public int savedCommission;
        /// <summary>
        /// maximum number id
        /// </summary>
        public string maxCardId = "";
        /// <summary>
        /// List of coding files
        /// </summary>
        public List<CodingFile> commissions;
        /// <summary>
        /// Coding Batch name
        /// </summary>
        public string batchName;
        /// <summary>
        /// Datastructure to store cardIdField
        /// </summary>
        public CodingField cardIdField;
        /// <summary>
        /// DB batch id
        /// </summary>
        public int codingBatchId;
        /// <summary>
        /// Constructor
        /// </summary>
        public UniC10CodingInformation()
        {
            // Only the commission list is created; cardIdField and batchName stay null until set.
            commissions = new List<CodingFile>();
        }
    }
}
