/*
 * Writes an H2 header line (version, stockist code, from date and to date, joined by pipes) or the
 * fixed F2|COMPLETED footer into the caller's StringBuilder, and returns that builder for
 * chaining.
 */
using System.Text;

namespace GstBilling.AiocdMtd
{
    class clsH2HeadFoot
    {
        internal static StringBuilder AddHead(StringBuilder sb, string version, string stockistCode, string fromDate, string toDate)
        {
            sb.AppendLine("H2|" + version + "|" + stockistCode + "|" + fromDate + "|" + toDate);
            return sb;
        }
        internal static StringBuilder AddFoot(StringBuilder sb)
        {

            sb.AppendLine("F2|COMPLETED");
            return sb;
        }

    }
}
