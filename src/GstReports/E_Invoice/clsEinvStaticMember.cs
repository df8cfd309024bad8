using System.Text;

namespace GstBilling.GstReports.E_Invoice
{
    class clsEinvStaticMember
    {
        public clsEinvStaticMember()
        { }
        /// <summary>
        /// Shared template text used by the single-bill builder; these builders must be filled
        /// before getJson runs.
        /// </summary>
        internal static int TYPE = 0;
        internal static StringBuilder sbEInv;
        internal static StringBuilder sbEInvProductJson;
        internal static StringBuilder sbEInvBatchJson;
    }
}
