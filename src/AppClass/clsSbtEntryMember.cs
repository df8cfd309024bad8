/*
 * Holds the single-character codes stored in SBT entry records: bill types in local/IGST pairs, an
 * opening marker, taxable-invoice flags and cash/credit markers, plus an InvType enum.
 */
using System.Windows;
using System.Windows.Forms;


namespace GstBilling.AppClass
{
    /*ADD FIXED MEMBERS OF SBT ENTRY*/
    public class clsSbtEntryMember
    {
        /// <summary>
        /// The ten bill-type letters are all distinct, so one char carries both the sale category
        /// and the tax variant.
        /// </summary>
        internal static char F_BILLTYPE_WHOLE_SALE_LOCAL = 'N';
        internal static char F_BILLTYPE_WHOLE_SALE_IGST = 'E';
        internal static char F_BILLTYPE_DISTRIBUTION_LOCAL = 'D';
        internal static char F_BILLTYPE_DISTRIBUTION_IGST = 'X';
        internal static char F_BILLTYPE_RETAIL_SALE_LOCAL = 'R';
        internal static char F_BILLTYPE_RETAIL_SALE_IGST = 'S';
        internal static char F_BILLTYPE_OUTWARD_SERVICES_LOCAL = 'B';
        internal static char F_BILLTYPE_OUTWARD_SERVICES_IGST = 'C';
        internal static char F_BILLTYPE_PLAIN_LOCAL = 'Y';
        internal static char F_BILLTYPE_PLAIN_IGST = 'Z';

        internal static char F_BILLTYPE_OPEING = 'O';

        /// <summary>
        /// These flags give tax invoice '0' and sale invoice '1', while InvType below numbers
        /// SALE_INV 0 and TAX_INV 1.
        /// </summary>
        internal static char BIL_TAXABL_TAX_INV = '0';
        internal static char BIL_TAXABL_SALE_INV = '1';

        internal static char CASH_CRDT_CASH = 'C';
        internal static char CASH_CRDT_CREDIT = 'R';

        public enum InvType
        {
            SALE_INV = 0,
            TAX_INV = 1,
            BOTH = 2
        }
    }
}
