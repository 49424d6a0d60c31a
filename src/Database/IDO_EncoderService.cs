/*
 * Names service fields numbered straight through from 0 to 11, since blank lines do not restart
 * numbering, and names three request kinds.
 */
namespace ID_Office_360.src.Database
{
    public enum DBServiceConfig
    {
        configId,
        configTag,
        configValue,

        serviceVersion,
        onlinePicture,
        requestId,
        customerId,
        sent,

        cloudServiceId,
        imgObj,
        imgSig,
        requestType
    }

    public enum RequestType
    {
        ExtImg,
        Signature,
        SendData
    }
}
