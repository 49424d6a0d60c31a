using System.Collections.Generic;
using ID_Office_360.src.Encoding;

namespace ID_Office_360.src.DataStructures
{
    public class CodingSettings
    {
        /// <summary>
        ///     Contains coding xml string, if coding type is Legic Advant
        /// </summary>
        internal string xmlString;

        /// <summary>
        ///     E.g Var1 = 0001; -> need to have access on var 1 string
        /// </summary>
        public List<VarDataField> varDataFields { get; set; }

        /// <summary>
        ///     RFOrder electronicType -> for pr2 und sr3 coding
        /// </summary>
        public string transponderType { get; set; }

        /// <summary>
        ///     Commission version needed -> Atmel
        /// </summary>
        public uint CommissionVersionID { get; set; }

        public CodingSettings()
        {
            // Starts empty so variable fields can be added without a null check.
            varDataFields = new List<VarDataField>();
            // Zero is the value used when no commission version is set.
            CommissionVersionID = 0;
        }
    }
}
