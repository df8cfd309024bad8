/*
 * Holds Retailio settings as process-wide static fields: seven strings starting empty, six
 * integers starting at zero, and MAX_DATA_LENTH starting at 5000. Nothing in this class assigns or
 * reads them.
 */
namespace GstBilling.Retailio
{
    class clsStaticMemberRetailio
    {
         internal static string urlProduct = "";
        internal static string urlParty = "";
        internal static string urlFetchOrderWithoutSalesmen = "";
        internal static string urlFetchOrderWithSalemen = "";
        internal static string urlOrderStatus = "";
        internal static string urlInvAndOutstanding = "";
        internal static string TOKEN = "";

        internal static int PRD_FQ;
        internal static int PARTY_FQ;
        internal static int DOWN_ORD_FQ_NO_SALESMAN_NO;
        internal static int DOWN_ORD_FQ_SALESMAN;
        internal static int ORD_STAUS_FQ;
        internal static int OUT_BAL_INV_FQ;
        internal static int MAX_DATA_LENTH = 5000;

       

        
    }
}
