using System;
using System.Collections.Generic;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.DataStructures
{
    public class CSavedFilter
    {
        public int filterID;

        public bool isActive;

        public string name;

        /// <summary>
        ///     The filter json representation
        /// </summary>
        public string filterJSON;
    }

    public class DbFilterElement
    {
        public DbFilterElement()
        {
            // Starts empty; an empty list imposes no card type entries of its own.
            cardTypeIds = new List<int>();
            // Defaults to empty rather than null, so a filter built without a NOT_NULL condition
            // still carries a usable string.
            notNullValue = "";
        }

        /// <summary>
        ///     The customer column name
        /// </summary>
        public CustomerField customerColumn;

        /// <summary>
        /// Sits alongside customerColumn; which of the two a filter applies is not decided in this
        /// class.
        /// </summary>
        public SystemField systemColumn;

        /// <summary>
        /// Defaults to empty so comparisons and string building need no null check.
        /// </summary>
        public string customerColumnLink = "";

        public bool isProtocolFilter;

        /// <summary>
        /// Only meaningful together with isProtocolFilter.
        /// </summary>
        public int protocolValue;

        public DbFilterElementType filterType;

        /// <summary>
        ///     Column of condition
        /// </summary>
        public DbFilterCondition condition;

        /// <summary>
        ///     Only used when condition of element is NOT_NULL
        /// </summary>
        public string notNullValue;

        /// <summary>
        ///     List of cardtypes, which will show the rows on the data browser
        /// </summary>
        public List<int> cardTypeIds;

        /// <summary>
        ///     Specific date
        /// </summary>
        public DateTime specificDate;

        /// <summary>
        ///     Date ranges
        /// </summary>
        public DateTime dateFrom, dateTo;

        /// <summary>
        ///     For customer alternating filter
        /// </summary>
        public bool linkedToCustomer = false;
    }
}
