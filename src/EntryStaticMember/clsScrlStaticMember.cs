/*
 * Holds two static string codes, SP and RP, readable across the assembly.
 */
namespace GstBilling.EntryStaticMember
{
    class clsScrlStaticMember
    {
        
        internal static string SALE_PRODUCT_LIST = "SP";
        internal static string RETAIL_SALE_PRODUCT_LIST = "RP";


    }
}
