using System.Collections.Generic;

namespace ID_Office_360.src.DataStructures
{
    /// <summary>
    ///     Cardtype settings datastructure
    /// </summary>
    public class MagnetEncoding
    {
        /// <summary>
        /// All three tracks start empty rather than null, so an unset track can be written as empty
        /// data.
        /// </summary>
        public string track1 = "", track2 = "", track3 = "";
    }

    public class IDO360_CardType
    {
        #region Special settings

        public bool printFront { get; set; }

        public bool printBack { get; set; }

        /// <summary>
        ///     Print card with driver printing dialog
        /// </summary>
        public bool prePrintDialog { get; set; }

        /// <summary>
        ///     Code card on print
        /// </summary>
        public bool code { get; set; }

        /// <summary>
        ///     Magnet encoded
        /// </summary>
        public bool magnetEncode { get; set; }

        #endregion

        /// <summary>
        ///     Do read on print
        /// </summary>
        public bool read { get; set; }

        /// <summary>
        ///     Do autonum on print
        /// </summary>
        public bool autoNum { get; set; }

        #region autonum

        /// <summary>
        ///     From num to print
        /// </summary>
        public int numFrom { get; set; }

        /// <summary>
        ///     To num to print
        /// </summary>
        public int numTo { get; set; }

        /// <summary>
        ///     Autonum column name
        /// </summary>
        public string autoNumCol { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// cardTypeId together with versionNumber identifies one saved version of a card type.
        /// </summary>
        internal int cardTypeId;

        internal int versionNumber;

        internal string name;

        internal string layoutFront;

        internal string layoutBack;

        /// <summary>
        ///     ID of Cardtype category
        /// </summary>
        internal int catId;

        public string cardIDColumn { get; set; }

        public UniC10CodingInformation uniC10CodingInfo { get; set; }

        /// <summary>
        /// List of coding files
        /// </summary>
        public List<CodingFile> codingFiles { get; set; }

        /// <summary>
        /// Magnet encoding stripes
        /// </summary>
        MagnetEncoding magnetEncoding { get; set; }

        #endregion


        #region Constructors 

        public IDO360_CardType()
        {
            uniC10CodingInfo = new UniC10CodingInformation();
            codingFiles = new List<CodingFile>();
            // The card id column defaults to the name of the required cardId customer field;
            // uniC10CodingInfo and codingFiles also start non-null.
            cardIDColumn = Database.RequiredCustomerFields.cardId.ToString();
        }

        #endregion
    }
}
