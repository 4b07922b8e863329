namespace ValneFen
{
    /// <summary>
    /// Network modes of a card, the values of GobalData.NETWORK_MODE_*.
    /// </summary>
    public enum YBNetMode
    {
        MODE_STATIC_IP = GobalData.NETWORK_MODE_STATIC_IP,
        MODE_SERVER = GobalData.NETWORK_MODE_SERVER,
        MODE_DDNS = GobalData.NETWORK_MODE_DDNS
    }
}
