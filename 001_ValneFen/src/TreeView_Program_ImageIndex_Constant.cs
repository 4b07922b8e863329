namespace ValneFen
{
    /// <summary>
    /// Program icons in imageList_lockico (2 = program, 22 = shared program), as YBProgramXmlTools sets them by number.
    /// </summary>
    public enum TreeView_Program_ImageIndex_Constant
    {
        Program = 2,
        Share_Program = 22
    }
}
