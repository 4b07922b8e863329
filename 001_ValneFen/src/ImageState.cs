namespace ValneFen
{
    /// <summary>
    /// Icon of a screen node: the screen image of the tree's image lists, which GetScreenNode
    /// takes for a screen.
    /// </summary>
    public enum ImageState
    {
        ImageState_Screen = 1
    }
}
