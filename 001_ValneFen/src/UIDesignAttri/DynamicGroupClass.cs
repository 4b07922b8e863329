namespace ValneFen.UIDesignAttri
{
    /// <summary>
    /// Category numbers of the dial area's property grid (second argument of Id), in the order
    /// the groups are shown: base, background, time, then the marks, hands and texts.
    /// </summary>
    public enum DynamicGroupClass
    {
        GC_BASE = 1,
        GC_BACK,
        GC_Storage_Time,
        GC_Right_Angle,
        GC_Storage_Integral,
        GC_Storage_Minute,
        GC_Storage_HourHand,
        GC_Storage_MinHand,
        GC_Storage_SecHand,
        GC_Storage_StaticStr
    }
}
