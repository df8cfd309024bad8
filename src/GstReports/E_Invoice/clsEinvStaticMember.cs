using System.Text;

namespace GstBilling.GstReports.E_Invoice
{
    class clsEinvStaticMember
    {
        public clsEinvStaticMember()
        { }
        /// <summary>
        /// Shared template text of the e-invoice builders, from the EINV, EINV_ITMS and EINV_BATCH
        /// resources.
        /// </summary>
        internal static int TYPE = 0;
        internal static StringBuilder sbEInv = new StringBuilder(Properties.Resources.EINV);
        internal static StringBuilder sbEInvProductJson = new StringBuilder(Properties.Resources.EINV_ITMS);
        internal static StringBuilder sbEInvBatchJson = new StringBuilder(Properties.Resources.EINV_BATCH);
    }
}
