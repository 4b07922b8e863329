namespace ValneFen
{
    /// <summary>
    /// Translation of a message text through the program's catalog (GobalData.allcatalog).
    /// </summary>
    public static class YBI18N
    {
        public static string Get_I18N_String(string yb_text)
        {
            return GobalData.allcatalog.GetString(yb_text);
        }
    }
}
