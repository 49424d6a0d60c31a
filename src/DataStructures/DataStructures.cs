/*
 * Declares an empty internal class with no fields or methods.
 */
using ID_Office_360;
using ID_Office_360.src.DataStructures;

namespace ID_Office_360.src.DataStructures
{
    internal class DataStructures
    {
    }
}
