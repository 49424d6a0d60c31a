using ID_Office_360.src.Database;

namespace ID_Office_360.src.Settings
{
    /// <summary>
    /// One row of the field configuration to save: a customer column (new, renamed or retyped) or a
    /// system field.
    /// </summary>
    public struct UpdateColumnSTRUCT
    {
        public CustomerField col;
        public SystemField sysCol;
        public string type;
        public string newName;
        public bool insert;
        public bool isSystem;
    }
}
