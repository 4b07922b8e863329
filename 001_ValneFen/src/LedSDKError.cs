namespace ValneFen
{
    /// <summary>
    /// Status and error codes of a card reply (r_status, r_error); 0 is success. The two program codes are this program's own numbers: no card code is known for them.
    /// </summary>
    public enum LedSDKError
    {
        SDK_SUCCESS = 0,
        SDK_NORMAL = 0,
        SDK_PROG_NOT_EXIST = 100,
        SDK_PROG_NOT_USE = 101
    }
}
