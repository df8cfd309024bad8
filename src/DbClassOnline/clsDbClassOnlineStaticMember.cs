/*
 * Holds internal static string tags such as GSTBILLING and DOS; the fields are not readonly, so
 * any code in the assembly can reassign them.
 */
namespace GstBilling.DbClassOnline
{
    class clsDbClassOnlineStaticMember
    {
        internal static string BNAME_TYP_WIN = "GSTBILLING";
        internal static string BNAME_TYP_WIN_SUD = "GSTBILLING_S";
        internal static string BNAME_TYP_WIN_CPP = "CPP";
        internal static string BNAME_TYP_MANDIBOOK = "MANDIBOOK";
        internal static string BNAME_TYP_DOS = "DOS";
    }
}
