/*
 * Declares an empty class in the EntryStaticMember namespace.
 */
using GstBilling.AppClass;
namespace GstBilling.EntryStaticMember
{
    class clsSaleBillTypeStaticMember
    {


        

    }
}
