using System;
using System.Data;

namespace GstBilling.Tally
{
    /// <summary>
    /// The export's period, firm and the Tally company the vouchers go to, set before the XML is
    /// built; the bills whose posted amounts do not add up are kept here for fmSaleWrong.
    /// </summary>
    class clsTallyExportStaticMember
    {
        internal static DateTime stdt;
        internal static DateTime enddt;
        internal static int BNAME_ID;
        internal static string companyName = "";
        internal static DataTable dtSaleWrong;
        internal static DataTable dtPurchaseWrong;
    }
}
