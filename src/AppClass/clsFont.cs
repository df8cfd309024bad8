/*
 * Declares an empty internal class that has no members.
 */
namespace GstBilling.AppClass
{
    class clsFont
    {
    }
}
