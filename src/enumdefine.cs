/*
 * Defines numbered operation and connection state codes; members without explicit values count up
 * by one from zero.
 */
namespace TorlaTec
{
    public enum enSysOperation
    {
        IDLE = 0,
        RETURN,
        UPLOAD,
        ERASE,
        UPGRADE,
        VERIFY,
        VERIFYPASS,
        VERIFYFAIL,
        READCOMPLETE
    }

    /// <summary>
    /// Values 1 to 4 match RETURN through UPGRADE in enSysOperation, but 0 here is OpDetach, not
    /// IDLE.
    /// </summary>
    public enum enOperation
    {
        OpDetach = 0,
        OpReturn,
        OpUpload,
        OpErase,
        OpUpgrade
    }

    public enum enConnectionState
    {
        enDisconnected = 0,
        enAttached
    }
}
