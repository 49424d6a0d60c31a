/*
 * Numbers its four value sources 0 to 3 in order, so EDS_FIX is the default. EVarFieldType puts
 * the matching kinds one lower, with EVFT_CARDID at 0.
 */
using System.Xml.Serialization;
using System.Windows.Forms;
using ID_Office_360.src.Database;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.LayoutEditor
{
    /// <summary>
    /// Datenquelle eines Variablen Feldes
    /// </summary>
    public enum EDataSource
    {
        EDS_FIX,
        EDS_CARDID,
        EDS_UID,
        EDS_DB
    }
}
