namespace GstBilling.EntryStaticMember
{
    /// <summary>
    /// Fixed settings for purchase import and program file transfer, read by other classes. The FTP
    /// server comes from the ftpServer setting (this machine, 127.0.0.1).
    /// </summary>
    class clsPurchaseImportStaticMember
    {
        internal static string Normal_Purchase = "NP";
        internal static string userName = "ftpuser";
        internal static string password = "PASSWORD_PLACEHOLDER";
        internal static string ipAdr = Properties.Settings.Default.ftpServer;
        internal static string FtpFolderNamePurchaseImport = "RENDAREN_PIMP";
        internal static string FtpFolderGstBilling = "/RENDAREN/GSTBILLING";
        internal static string GstBillingExeName = "GstBilling.exe";
        internal static string LocalCsvFolder = "";
    }
}
