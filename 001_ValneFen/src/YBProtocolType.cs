namespace ValneFen
{
    /// <summary>
    /// Protocol argument of the card's network calls.
    /// </summary>
    public enum YBProtocolType
    {
        PROTOCOLTYPE_ASYN = 0
    }
}
