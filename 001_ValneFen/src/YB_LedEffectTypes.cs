namespace ValneFen
{
    /// <summary>
    /// Display effects of a picture unit that the text mode treats apart; numbers of the effect list (display_effects 44..47 are the combined ones).
    /// </summary>
    public enum YB_LedEffectTypes
    {
        NetDisplayEffectCOMBLEFT_TTP = 44,
        NetDisplayEffectCOMBUP_TTP = 47
    }
}
