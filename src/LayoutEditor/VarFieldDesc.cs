/*
 * Plain data holders: VarFieldDesc carries a variable field's type, IDs, database field names,
 * variant settings, values and a list of VarFieldValueFormat entries, each pairing a type with a
 * column name and value.
 */
using ID_Office_360.src.Database;
using LicenseLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;

namespace ID_Office_360.src.LayoutEditor
{
    public class VarFieldDesc
    {
        public EVarFieldType varFieldType;
        public int uidConverterID;
        public int uidTransponderID;
        public string dbFieldName;

        public string dbVariantField;
        public string dbVariantReplaceList;

        public string value;
        public string originalText;

        public List<VarFieldValueFormat> valFormList;

        public VarFieldDesc()
        {

        }
    }
    

    public class VarFieldValueFormat
    {
        public VarFieldValType type;
        public string columnName;
        public string value;
    }
}
