/*
 * Names two variable field value kinds: Separator at 0 and DBColumn at 1.
 */
namespace ID_Office_360.src.LayoutEditor
{
    public enum VarFieldValType
    {
        Separator,
        DBColumn
    }
}
