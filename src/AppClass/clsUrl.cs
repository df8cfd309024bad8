/*
 * Holds one static string with an executable's web address.
 */
namespace GstBilling.AppClass
{
    class clsUrl
    {
        internal static string urlGstbillingExe = "https://updates.example/GstBilling.exe";
    }
    
}
