namespace GstBilling.StaticMember
{
    class clsSaleStaticMember
    {
        /// <summary>
        /// Numeric codes for which parts of a sale are printed.
        /// </summary>
        internal static int BILL_FORMAT_BILL_AND_CHALLAN = 0;
        internal static int BILL_FORMAT_BILL_ONLY = 1;
        internal static int BILL_FORMAT_CHALLAN_ONLY = 2;
    }
}
