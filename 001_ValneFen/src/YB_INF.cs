namespace ValneFen
{
    /// <summary>
    /// Progress texts of the card's clock correction, shown through the catalog.
    /// </summary>
    public static class YB_INF
    {
        public static string Res_SysCorrTcpTring { get { return GobalData.allcatalog.GetString("Connecting to the controller..."); } }
        public static string Res_SysCorrLogingString { get { return GobalData.allcatalog.GetString("Logging in..."); } }
        public static string Res_SysCorrSysCorrString { get { return GobalData.allcatalog.GetString("Correcting the clock..."); } }
        public static string Res_SysCorrSysCorrComplete { get { return GobalData.allcatalog.GetString("Clock correction complete!"); } }
    }
}
