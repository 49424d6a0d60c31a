/*
 * Pairs a customer's card types with its database rows; both lists start null.
 */
using System.Collections.Generic;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.DataStructures
{
    public class CustomerEntry
    {
        public List<IDO360_CardType> customerCardTypes;
        public List<CustomerDBData> customerData;
    }
}
