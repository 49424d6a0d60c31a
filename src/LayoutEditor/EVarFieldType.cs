/*
 * Names variable field kinds whose numbers differ from EDataSource's: EVFT_CARDID is 0, while
 * EDS_CARDID is 1.
 */
namespace ID_Office_360.src.LayoutEditor
{
    public enum EVarFieldType
    {
        EVFT_CARDID,
        EVFT_UID,
        EVFT_DB,
        EVFT_NO_VAR_FIELD
    }
}
