namespace ValneFen
{
    /// <summary>
    /// Depth of a node in the program tree: group, screen, program.
    /// </summary>
    public enum TreeViewNodeLevel
    {
        Group = 0,
        Screen,
        Program
    }
}
