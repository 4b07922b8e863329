namespace ValneFen
{
    /// <summary>
    /// Icon of a screen node.
    /// </summary>
    public enum ImageState
    {
        ImageState_Screen = 5
    }
}
