/*
 * Recomputes profit for wholesale and distribution sale bills. It selects SBT rows of the four
 * bill types. For each bill it joins the SPT lines to PPT rows on F_RECSTO and computes each
 * line's profit with CGST and SGST removed. It writes that profit to the line's F_NETP and the
 * bill's total to F_TNETP.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Data;

namespace GstBilling.DatabaseTools
{
    class clsSaleProfitUpdate
    {
        internal static void updateProfitSbtAndSpt()
        {
            DataTable dtsbt = clsQueryClass.getDataTable("SELECT * FROM SBT WHERE (F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "' OR F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "' OR F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "' OR F_BILLTYPE='" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "')");
            DataTable dtspt;
            DataRow dr;
            decimal CGSTRATE1 = 0;
            decimal SGSTRATE1 = 0;
            decimal PPRATE1 = 0;
            decimal SPRATE1 = 0;
            decimal TNETP1 = 0;
            for (int i = 0; i < dtsbt.Rows.Count; i++)
            {
                // Reset per bill so each F_TNETP holds only that bill's lines.
                TNETP1 = 0;


                dtspt = clsQueryClass.getDataTable("SELECT SPT.ID, PPT.F_QNT,SPT.S_QNT, SPT.AMOUNT, SPT.F_CGSTRATE AS F_CGSTRATE, SPT.F_SGSTRATE AS F_SGSTRATE, SPT.F_IGSTRATE AS F_IGSTRATE FROM SPT INNER JOIN PPT ON SPT.F_RECSTO = PPT.F_RECSTO WHERE SPT.SBT_ID='" + dtsbt.Rows[i]["ID"] + "'");
                for (int j = 0; j < dtspt.Rows.Count; j++)
                {
                    dr = dtspt.Rows[j];
                    CGSTRATE1 = Convert.ToDecimal(dr["F_CGSTRATE"]);
                    SGSTRATE1 = Convert.ToDecimal(dr["F_SGSTRATE"]);
                    PPRATE1 = Convert.ToDecimal(dr["F_QNT"]);
                    SPRATE1 = Convert.ToDecimal(dr["S_QNT"]);

                    // Strips tax from the inclusive rate, e.g. 94.4 with 9% CGST and 9% SGST gives
                    // 94.4*100/118 = 80.
                    PPRATE1 = PPRATE1 * 100 / (CGSTRATE1 + SGSTRATE1 + 100);

                    // Per-unit sale rate is AMOUNT divided by S_QNT, then tax is stripped; a zero
                    // S_QNT throws DivideByZeroException.
                    decimal SPRATE2 = Convert.ToDecimal(dr["AMOUNT"]) / SPRATE1 * 100 / (CGSTRATE1 + SGSTRATE1 + 100);
                    // Worked example: AMOUNT 590, S_QNT 5, rates 9+9 give 100 per unit; against a
                    // purchase rate of 80 the line profit is (100-80)*5 = 100.
                    decimal TPARP2 = (SPRATE2 - PPRATE1) * SPRATE1;
                    TNETP1 = TNETP1 + TPARP2;
                    clsQueryClass.ExcuteQuery("UPDATE SPT SET F_NETP='" + TPARP2 + "' WHERE ID='" + dr["ID"] + "'");
                   
                }
                clsQueryClass.ExcuteQuery("UPDATE SBT SET F_TNETP='" + TNETP1 + "' WHERE ID='" + dtsbt.Rows[i]["ID"] + "'");
            }


        }
    }
}
