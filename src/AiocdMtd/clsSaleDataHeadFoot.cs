/*
 * Appends fixed lines to a caller's StringBuilder for pipe-delimited exports: a column-name header
 * for sale data, and an H3 header line with F3 and FF footer lines. Each method returns the same
 * builder, so calls can be chained.
 */
using System.Text;

namespace GstBilling.AiocdMtd
{
    class clsSaleDataHeadFoot
    {
        internal static StringBuilder AddHead(StringBuilder sb)
        {           
            sb.AppendLine("BUYERCODE|ProductCode|BillNumber|BillDate|Quantity|FreeQuantity|Rate|Amount|Batch|ExpiryDate|GST|TranType");
            return sb;
        }
    }

    class clsH3HeadFoot
    {
        internal static StringBuilder AddHead(StringBuilder sb, string version, string stockistCode, string fromDate, string toDate)
        {
            // Fields are joined by '|' with no escaping, so a value containing '|' would shift
            // every later field.
            sb.AppendLine("H3|" + version + "|" + stockistCode + "|" + fromDate + "|" + toDate);
            return sb;
        }
        internal static StringBuilder AddFoot(StringBuilder sb)
        {
            sb.AppendLine("F3|COMPLETED");
            sb.AppendLine("FF|RENDAREN01");
            return sb;
        }
    }
}
