/*
 * Appends the pipe-separated column header row to the given builder and returns that same builder.
 */
using System.Text;

namespace GstBilling.AiocdMtd
{
class clsPincodeWiseHeadFoot
{
    internal static StringBuilder AddHead(StringBuilder sb)
    {
        sb.AppendLine("PINCODE|ProductCode|Quantity|FreeQuantity|Batch|ExpiryDate|GST|TranType");
        return sb;
    }
}
}
