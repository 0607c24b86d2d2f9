namespace Bravorio.Legacy.Common.LonAssembly.XLon
{
    /// <summary>
    /// Return codes of the XLon driver; both success codes are 0, and ldv_open returns a handle
    /// above the highest error code.
    /// </summary>
    public enum XLonErrorCodes
    {
        BF_NOERROR = 0,
        ldv_SUCCESS = 0,
        ldv_NOT_FOUND = 1,
        ldv_NOT_OPEN = 3,
        ldv_NO_MSG_AVAIL = 6,
    }
}
