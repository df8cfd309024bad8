using GstBilling.AppClass;
namespace GstBilling.StaticMember
{
    /// <summary>
    /// Bill type codes for sales.
    /// </summary>
    class clsSaleBillTypeStaticMember
    {


        

    }
}
