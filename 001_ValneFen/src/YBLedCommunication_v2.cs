namespace ValneFen
{
    /// <summary>
    /// Show styles of a text file in the preview library; 0 draws it still.
    /// </summary>
    public class YBLedCommunication_v2
    {
        public enum YBLed_TextShowStyle
        {
            eStatic = 0
        }
    }
}
