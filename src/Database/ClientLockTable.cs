/*
 * Names the fields of a client lock entry, numbered 0 to 2 in declaration order.
 */
namespace ID_Office_360.src.Database
{
    public enum ClientLockTable
    {
        clientLockID,
        clientMAC,
        lockedDatetime
    }
}
