namespace GstBilling.DbClassOnline
{
    /// <summary>
    /// Connection settings for the online database, read by name from elsewhere. The server comes
    /// from the serverOnline setting (this machine, 127.0.0.1).
    /// </summary>
    class clsConMemberOnline
    {
        public static string server = Properties.Settings.Default.serverOnline;
        public static string id = "YOUR_DB_USER";
        public static string password = "YOUR_DB_PASSWORD";
        public static string db = "YOUR_DB_NAME";
    }
}
