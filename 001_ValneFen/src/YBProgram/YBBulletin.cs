namespace ValneFen.YBProgram
{
    /// <summary>
    /// A bulletin as the bulletin list keeps it (soft_bulletins.xml): its text file and the
    /// screens it is sent to.
    /// </summary>
    public class YBBulletin
    {
        public string Name;
        public string Content;
        public string FilePath;
        public YBScreen[] Screens;
    }
}
