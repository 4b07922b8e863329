namespace ValneFen
{
    /// <summary>
    /// Kinds of a picture area (YBPicture.type): 1 holds pictures, 2 holds a text turned into
    /// pictures (subtitle).
    /// </summary>
    public class YBProgramPubMethod
    {
        public enum EnumPictureType
        {
            YB_Picture_Type_Pure_Picture = 1,
            YB_Picture_Type_Pure_Subtitle = 2
        }
    }
}
