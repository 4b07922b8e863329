namespace ValneFen
{
    /// <summary>
    /// Area icons in imageList_lockico (10.bmp, 14.bmp, Lunar.bmp).
    /// </summary>
    public enum YBTreeViewImageIndex
    {
        IconClockPanel = 11,
        IconTimePanel = 12,
        IconLuarPanel = 15
    }
}
