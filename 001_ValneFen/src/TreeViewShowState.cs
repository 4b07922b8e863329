namespace ValneFen
{
    /// <summary>
    /// State images of the tree: 6 = unchecked, 7 = checked.
    /// </summary>
    public enum TreeViewShowState
    {
        TreeViewShowState_Unchecked = 6,
        TreeViewShowState_Checked = 7
    }
}
