namespace ValneFen
{
    /// <summary>
    /// State images of the tree: 6 = unchecked, 7 = checked.
    /// </summary>
    public enum TreeView_StateImageIndex_Constant
    {
        Selected = 7
    }
}
