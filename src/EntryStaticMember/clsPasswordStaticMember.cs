/*
 * Holds three public static string values that other code reads through the class name, and any
 * code can reassign them.
 */
namespace GstBilling.EntryStaticMember
{
    class clsPasswordStaticMember
    {
        public static string salePrintingSettingPass = "<SALE_PRINTING_SETTING_PASSWORD>";
        public static string firmMasterPass = "<FIRM_MASTER_PASSWORD>";
        public static string EINV_SETUP_ENC_PASS = "<EINV_SETUP_ENCRYPTION_PASSWORD>";
    }
}
