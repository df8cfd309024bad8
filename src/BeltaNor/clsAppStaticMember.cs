/*
 * Holds process-wide mutable settings in static fields: a date range and filter value, an access
 * token, service endpoints, login form values, fixed identifiers, and pipe-delimited header rows
 * for exported text files. Any code that writes one of these fields changes it for every later
 * reader.
 */
using System;

namespace GstBilling.BeltaNor
{
    class clsAppStaticMember
    {
        internal static string mfd;
        internal static DateTime stdt, endt;

        /// <summary>
        /// Starts as null, so readers must treat null as meaning no token has been obtained yet.
        /// </summary>
        internal static string token = null;
        internal static string Login_Url = "https://uat-snabi.imshealth.com/IMSDCAPI/token";
        internal static string Method_Url = "https://uat-snabi.imshealth.com/IMSDCAPI/API/";
        internal static string CustomerMaster_Url = "https://uat-snabi.imshealth.com/IMSDCAPI/API/customermaster";
        internal static string ProductMaster_Url = "https://uat-snabi.imshealth.com/IMSDCAPI/API/productmaster";
        internal static string SaleTransection_Url = "https://uat-snabi.imshealth.com/IMSDCAPI/API/transactionmaster";
        internal static string PriceData_Url = "https://uat-snabi.imshealth.com/IMSDCAPI/API/pricedata";
        internal static string SaleAndStock_Url = "https://uat-snabi.imshealth.com/IMSDCAPI/API/stockandsale";
        internal static int BNAME_ID = 1;
        internal static char F_COMP = 'F';
        internal static string stockiest_code = "";
        internal static string UserId = "<USER_ID>";
        internal static string password = "<PASSWORD>";
        internal static string grant_type = "password";
        internal static string SOURCE_ID = "001";
        /// <summary>
        /// Column names separated by '|'; a data row written under this header must keep the same
        /// field count and order.
        /// </summary>
        internal static string custmerMasterHeader = "Stk_code|Cust_code|Cust_name|Cust_add|Cust_add1|Cust_add2|City|State|Zip|Tel|DL_Number|GSTIN";
        internal static string productMasterHeader = "Stk_code|Comp_code|Comp_name|Prod_code|Prod_name|Pack_name|PTS|PTR|MRP|HSNCode|GST|PRODUCT_IUC";
        internal static string saleHeader = "Stk_code|Cust_code|Prod_code|Tran_date|Inv_num|Batch_num|Exp_date|Qty|Free_units|Discounts|Sale_price|GST|Tran_Type";
        internal static string priceHeader = "STK_CODE|INV_DATE|PROD_CODE|PROD_NAME|PACK_SIZE|COMP_NAME|COMP_CODE|BATCHNUM|EXP_DATE|PTS|PTR|MRP|HSNCode|GST";
        /// <summary>
        /// Unlike the other headers, this is one fixed record of values, not a list of column
        /// names.
        /// </summary>
        internal static string saleAndStockHeader = "H|1.1|99999|03092019|01042019|30042019|02236|03092019|145059";

    }
}
