/*
 * Holds fixed screen width and height values and a maximum height as static integers.
 */
namespace GstBilling.EntryStaticMember
{
    static class clsDisplayStaticMember
    {
        internal static int RESOUL_WIDTH = 1024;
        internal static int RESOUL_HEIGHT = 768;
        internal static int MAX_HEIGHT = 768;
    }
}
