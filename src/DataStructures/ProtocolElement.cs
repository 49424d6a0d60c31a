/*
 * Declares a public ProtocolElement class that has no members.
 */
namespace ID_Office_360.src.DataStructures
{
    public class ProtocolElement
    {

    }
}
