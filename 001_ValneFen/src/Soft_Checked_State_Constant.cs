namespace ValneFen
{
    /// <summary>
    /// Check state of a tree node's data (soft_checked); 1 = checked.
    /// </summary>
    public enum Soft_Checked_State_Constant
    {
        Enabled = 1
    }
}
