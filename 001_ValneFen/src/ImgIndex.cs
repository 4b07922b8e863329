namespace ValneFen
{
    /// <summary>
    /// Screen icon when the card is connected (1) or not (17, offline.bmp), as FmMain_v2_Event sets them.
    /// </summary>
    public enum ImgIndex
    {
        led_online = 1,
        led_Off = 17
    }
}
