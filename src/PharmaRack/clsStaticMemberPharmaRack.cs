/*
 * Holds process-wide settings for the PharmaRack integration: a number per endpoint, the endpoint
 * addresses, two API key fields, an outstanding flag, two firm ids and a size limit. Every member
 * is an internal static field that is not readonly, so any code in the assembly can read or
 * overwrite it, and every caller sees the change.
 */
using GstBilling.DbClass;
using System.Windows.Forms;

namespace GstBilling.PharmaRack
{
    class clsStaticMemberPharmaRack
    {
        /// <summary>
        /// Each _FQ value pairs by name with an endpoint address below; GetOrders_FQ has the
        /// smallest value (2), and four others share 120.
        /// </summary>
        internal static int GetParty_FQ             = 60;   
        internal static int GetProducts_FQ          = 120;  
        internal static int GetProductsStock_FQ     = 10;   
        internal static int GetSchemes_FQ           = 120;  
        internal static int GetOrders_FQ            = 2;    
        internal static int GetSalesmans_FQ         = 120;  
        internal static int Outstanding_FQ          = 60;   
        internal static int GetBatch_FQ             = 10;   
        internal static int GetCreditNotes_FQ       = 60;   
        internal static int GetInvoices_FQ          = 10;   
        internal static int GetInvoiceDetails_FQ    = 10;

        /// <summary>
        /// All addresses are absolute and on one host; urlGetFirms and the two order-status
        /// addresses have no _FQ value.
        /// </summary>
        internal static string urlGetFirms = "https://bswapi.pharmarack.com/GetFirms";
        internal static string urlGetParty = "https://bswapi.pharmarack.com/GetParty";
        internal static string urlGetProducts = "https://bswapi.pharmarack.com/GetProducts";
        internal static string urlGetProductsStock = "https://bswapi.pharmarack.com/GetProductsStock";
        internal static string urlGetSchemes = "https://bswapi.pharmarack.com/GetSchemes";
        internal static string urlUpdateOrderStatus = "https://bswapi.pharmarack.com/UpdateOrderStatus";
        internal static string urlOrderProcessedStatus = "https://bswapi.pharmarack.com/OrderProcessedStatus";
        internal static string urlOrders = "https://bswapi.pharmarack.com/Orders";
        internal static string urlGetSalesmans = "https://bswapi.pharmarack.com/GetSalesmans";
        internal static string urlOutstanding = "https://bswapi.pharmarack.com/Outstanding";
        internal static string urlGetBatch = "https://bswapi.pharmarack.com/GetBatch";
        internal static string urlGetCreditNotes = "https://bswapi.pharmarack.com/GetCreditNotes";
        internal static string urlGetInvoices = "https://bswapi.pharmarack.com/GetInvoices";
        internal static string urlGetInvoiceDetails = "https://bswapi.pharmarack.com/GetInvoiceDetails";

        /// <summary>
        /// Both keys start empty and, as non-readonly statics, can be assigned at run time.
        /// </summary>
        internal static string SOFT_API_KEY = "";
        internal static string DIST_API_KEY = "";

        internal static bool Is_Outstanding = false;

        /// <summary>
        /// Firm ids are stored as strings, not ints.
        /// </summary>
        internal static string FIRM_1_ID = "1";
        internal static string FIRM_2_ID = "2";
        internal static int MAX_DATA_LENTH = 5000;
    }
}
