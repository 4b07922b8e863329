namespace ValneFen
{
    /// <summary>
    /// Device type written in a packet head; 344 is the asynchronous card.
    /// </summary>
    public enum Egd_Pack_Type
    {
        Device_ASYN = 344
    }
}
