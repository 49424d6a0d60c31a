/*
 * Holds a card category's id, name and description as public fields.
 */
#region Usings
#endregion


namespace ID_Office_360.src.DataStructures
{
    public class IDO360_CardCategory
    {
        #region Properties

        public int id;
        public string name;
        public string description;

        #endregion
    }
}
