/*
 * Wraps an export body held in one StringBuilder: AddHead writes the H1 line (version, stockist
 * code, date range) first, and AddFoot writes the closing F1 COMPLETED line last.
 */
using System;
using System.Text;

namespace GstBilling.AiocdMtd
{
    class clsH1HeadFoot
    {
        internal static StringBuilder AddHead(StringBuilder sb, String version, String stockistCode, String fromDate, String toDate)
        {
            sb.AppendLine("H1" + "|" + version + "|" + stockistCode + "|" + fromDate + "|" + toDate + "");

            return sb;
        }

        internal static StringBuilder AddFoot(StringBuilder sb)
        {
            sb.AppendLine("F1" + "|" + "COMPLETED" + "");
            return sb;
        }
    }

}
