/*
 * Finds the gap between the total of the listed columns on one SBT row and the sums over that
 * row's SPT lines. Lines with F_WHATTODO 'N' add to the SPT side and lines with 'R' subtract from
 * it.
 */
using GstBilling.DbClass;

namespace GstBilling.DatabaseTools
{
    class clsDbToolMultiCall
    {

        internal static decimal getSbtSptDiffAmt(int SBT_ID)
        {
            decimal InvAmt = clsQueryClass.ExecuteScalerDecimal("SELECT F_SGSTAM0+ F_CGST5+ F_CGST12+ F_CGST18+ F_CGST28+ F_SGST5+ F_SGST12+ F_SGST18+ F_SGST28+ F_TCSG5+ F_TCSG12+ F_TCSG18+ F_TCSG28+ F_IGSTAM5+ F_IGST5+ F_IGSTAM12+ F_IGST12+ F_IGSTAM18+ F_IGST18+ F_IGSTAM28+ F_IGST28 FROM SBT WHERE ID='" + SBT_ID + "'");

            decimal SptAmt = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(F_CGSTAMT)+ SUM(F_CGST)+ SUM(F_SGST)+ SUM(F_IGSTAMT)+ SUM(F_IGST) FROM SPT WHERE SBT_ID='" + SBT_ID + "' AND SPT.F_WHATTODO='N'");
            decimal SptRAmt = clsQueryClass.ExecuteScalerDecimal("SELECT SUM(F_CGSTAMT)+ SUM(F_CGST)+ SUM(F_SGST)+ SUM(F_IGSTAMT)+ SUM(F_IGST) FROM SPT WHERE SBT_ID='" + SBT_ID + "' AND SPT.F_WHATTODO='R'");

            SptAmt = SptAmt - SptRAmt;

            // For example, an SBT total of 100, N lines of 90 and R lines of 5 give 100 - (90 - 5)
            // = 15. A result of zero means the two sides agree.
            return InvAmt - SptAmt;
        }
    }
}
