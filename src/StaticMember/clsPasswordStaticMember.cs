using System.Windows.Forms;

namespace GstBilling.StaticMember
{
    /// <summary>
    /// Shared password values used across the program.
    /// </summary>
    class clsPasswordStaticMember
    {
        //global password value
        public static string salePrintingSettingPass = "<SALE_PRINTING_SETTING_PASSWORD>";
        public static string firmMasterPass = "<FIRM_MASTER_PASSWORD>";
        public static string EINV_SETUP_ENC_PASS = "<EINV_SETUP_ENCRYPTION_PASSWORD>";
    }

    /// <summary>
    /// Screen size values in pixels.
    /// </summary>
    static class clsDisplayStaticMember
    {
        internal static int RESOUL_WIDTH = 1024;
        internal static int RESOUL_HEIGHT = 768;
        internal static int MAX_HEIGHT = 768;
    }

    /// <summary>
    /// Form names the program looks up by string; these must match the form classes' Name values.
    /// </summary>
    class clsFormNameList
    {
        internal static string mdi = "fmMdi";
        internal static string mdiWelcome = "fmMdiWelcom";
        internal static string Sale = "fmSale";
        internal static string Purchase = "fmPurchase";
        internal static string LedgerBookDetail = "fmLadgerBookDetails";
    }



}
