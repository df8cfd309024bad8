/*
 * Static code values used as filters and type markers: four party-list filters numbered 0 to 3,
 * two order-type strings, and BOX 0 and STRIP 1.
 */
namespace GstBilling.EntryStaticMember
{
    class clsPartyListSimpleTypeStaticMember
    {
        internal static int ALL = 0;
        internal static int CREDITOR_ONLY = 1;
        internal static int DEBTOR_ONLY = 2;
        internal static int GENRAL_ONLY = 3;
    }

    class clsOrdStaticMember
    {
        internal static string F_TYP_NORMAL = "CO";
        internal static string F_TYP_DIVISION = "DV";


        internal static int BOX = 0;
        internal static int STRIP = 1;
    }
}
