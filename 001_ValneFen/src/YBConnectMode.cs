namespace ValneFen
{
    /// <summary>
    /// Link mode of YB_CsConn: one TCP connection.
    /// </summary>
    public enum YBConnectMode
    {
        TCPONLYONE = 0
    }
}
