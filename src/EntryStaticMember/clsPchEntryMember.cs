/*
 * Holds one static string, ENTRY, readable program-wide without an instance.
 */
namespace GstBilling.EntryStaticMember
{
    class clsPchEntryMember
    {
        public static string ENTRY = "CH";
    }
}
