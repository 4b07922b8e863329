namespace ValneFen
{
    /// <summary>
    /// State images of a program node: 6 = unchecked, 7 = checked.
    /// </summary>
    public enum IMAGE_INDEX_STATE
    {
        STATE_PROGRAM_UNSELECTED = 6,
        STATE_PROGRAM_SELECTED = 7
    }
}
