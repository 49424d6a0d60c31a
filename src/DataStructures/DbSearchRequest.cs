using System.Collections.Generic;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.DataStructures
{
    public class DbSearchRequest
    {
        /// <summary>
        ///     List of strings to represent a search column
        /// </summary>
        public List<object> searchColumns;

        public string searchTerm;

        public DbSearchRequest()
        {
            // Starts empty rather than null so callers can add columns straight away; entries are
            // typed object, so nothing here restricts what a column entry is.
            searchColumns = new List<object>();
        }
    }
}
