/*
 * Single-character flags in three groups by prefix: F_BILLTYPE_, F_EXUP_ and F_CACR_. Within each
 * group every flag has a distinct letter.
 */
namespace GstBilling.AppClass
{
    class clsPitEntryMember
    {

        /// <summary>
        /// Bill type letters run from A to D, then P.
        /// </summary>
        internal static char F_BILLTYPE_NORMAL = 'A';
        internal static char F_BILLTYPE_INWARD_SERVICES = 'B';
        internal static char F_BILLTYPE_PURCHASE_RETRUN = 'C';
        internal static char F_BILLTYPE_DISTRIBUTION = 'D';
        internal static char F_BILLTYPE_PLAIN_PURCHASE = 'P';


        internal static char F_EXUP_LOCAL = 'U';
        internal static char F_EXUP_IGST = 'E';


        internal static char F_CACR_CASH = 'C';
        internal static char F_CACR_CREDIT = 'R';
        internal static char F_CACR_RECIPT_FRM_BRNCH='T';
         
    }
}
