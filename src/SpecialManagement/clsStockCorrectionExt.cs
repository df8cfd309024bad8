/*
 * Checks whether recorded stock disagrees with recorded movements by loading grouped quantity
 * totals once and comparing each purchase row against them. IsWrongStock fills the static
 * DataTables first. Then, for each purchase row with a positive quantity, it looks up per-F_RECSTO
 * sums through the four helper methods, which read only those cached tables. The check stops at
 * the first row that fails and returns true; with no purchase rows it returns false.
 */
using System;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data;
using System.ServiceProcess;

using Microsoft.SqlServer.Management.Common;

using System.Numerics;
using GstBilling.DbClass;
using GstBilling.AppClass;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Windows;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace GstBilling.SpecialManagement
{
    class clsStockCorrectionExt
    {
        /// <summary>
        /// Refilled by IsWrongStock on every call and read by the helpers, so the helpers give 0
        /// until those tables are loaded. Each sum table is grouped by F_RECSTO, so a lookup sums
        /// at most one row.
        /// </summary>
        static DataTable dtPpt, dtSptqnt, dtSptfqnt, dtSptReplacement, dtDptqnt, dtSelfBreakage;

        static Boolean IsWrongStock() {
            Boolean isWrongStock = false;
            dtPpt = clsQueryClass.getDataTable("SELECT PPT.ID, PPT.INVOICE_NO, PPT.P_NAME, PPT.P_PACKING, PPT.P_QNT,PPT.F_QNT13,PPT.F_BQNT13,CONVERT(VARCHAR(10),PPT.F_DATE,103) AS F_DATE, PPT.F_RECDT, AMS.A_NAME, PPT.BAT_NO, PPT.F_RECSTO " +
                                                "FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE P_QNT>0");
            // Sale totals leave out cancelled bills and rows marked 'R'; those replacement rows
            // are summed separately in dtSptReplacement.
            dtSptqnt = clsQueryClass.getDataTable("SELECT SUM(SPT.S_QNT) AS S_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL=0 AND SPT.F_WHATTODO!='R' GROUP BY SPT.F_RECSTO");
            // Only F_QNT values made of digits, and not empty, are summed, so that
            // CONVERT(INT) can run on them.
            dtSptfqnt = clsQueryClass.getDataTable("SELECT SUM(CONVERT(INT, SPT.F_QNT)) AS F_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE (NOT (SPT.F_QNT LIKE '%[^0-9]%')) AND (SPT.F_QNT <> '') AND F_CANCEL=0 AND SPT.F_WHATTODO!='R' GROUP BY SPT.F_RECSTO");
            dtSptReplacement = clsQueryClass.getDataTable("SELECT SUM(SPT.S_QNT) AS S_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL=0 AND SPT.F_WHATTODO='R' GROUP BY SPT.F_RECSTO");
            dtDptqnt = clsQueryClass.getDataTable("SELECT SUM(P_QNT) AS P_QNT,F_RECSTO FROM DPT GROUP BY F_RECSTO");
            // Self-breakage counts entries of both the plain kind and the year-transferred kind.
            dtSelfBreakage = clsQueryClass.getDataTable("SELECT SUM(S_QNT) AS S_QNT,F_RECSTO FROM RPT WHERE F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE + "' OR F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE_YEAR_TRANSFERD + "' GROUP BY F_RECSTO ");

            if (dtPpt.Rows.Count > 0) { 
                DataRow drPpt;
                int recsto = 0, i=0;
                decimal p_qnt = 0, f_qnt = 0, f_bqnt10 = 0, f_bqnt13 = 0, fqnt = 0, calulatedStock = 0, recStoSaleQntWithFree =0;
                for (i = 0; i < dtPpt.Rows.Count; i++) {
                    drPpt = dtPpt.Rows[i];
                    recsto = Convert.ToInt32(drPpt["F_RECSTO"]);
                    p_qnt = Convert.ToDecimal(drPpt["P_QNT"]);
                    f_qnt = Convert.ToDecimal(drPpt["F_QNT13"]);
                    f_bqnt13 = Convert.ToDecimal(drPpt["F_BQNT13"]);
                    // Stock left after the free quantity is taken out and F_BQNT13 is added back.
                    // For example, P_QNT 100, F_QNT13 40 and F_BQNT13 0 give 60.
                    calulatedStock = (p_qnt - f_qnt) + f_bqnt13;

                    recStoSaleQntWithFree = getSaleQntWithFree(recsto);

                    // Zero only when F_QNT13 equals the paid plus free sales for this F_RECSTO;
                    // with 40 sold in the example above, fqnt is 0.
                    fqnt = (f_qnt - recStoSaleQntWithFree);
                    // Adds the debit-note, replacement and self-breakage totals to F_BQNT13; the
                    // row passes this test only when the whole sum is zero.
                    f_bqnt10 = (f_bqnt13) + (getDirectDebitNoteQnt(recsto) + getSaleReplacemnt(recsto) + getSelfBreakage(recsto));
                    // Any single mismatch marks the stock wrong and ends the loop, so later rows
                    // are not checked. The example row passes, since 40 sold does not exceed 100
                    // bought.
                    if (fqnt != 0 || f_bqnt10 != 0 || recStoSaleQntWithFree > p_qnt || calulatedStock < 0) { isWrongStock = true;  break; } 
                }
            
            }
            return isWrongStock;
        }

        /// <summary>
        /// Returns paid plus free sale quantity for one F_RECSTO. If either lookup throws, for
        /// example on a column type other than the one Field expects, the exception is swallowed
        /// and the sum gathered so far is returned.
        /// </summary>
        private static decimal getSaleQntWithFree(int recsto)
        {
            decimal saleqntWithFree = 0;
            try
            {
                saleqntWithFree = (from x in dtSptqnt.AsEnumerable() where x.Field<int>("F_RECSTO") == recsto select x.Field<decimal>("S_QNT")).Sum();
                saleqntWithFree += (from x in dtSptfqnt.AsEnumerable() where x.Field<int>("F_RECSTO") == recsto select x.Field<int>("F_QNT")).Sum();
            }
            catch (Exception ex) { }
            return saleqntWithFree;
        }

        /// <summary>
        /// Sums the cached debit-note table for the given F_RECSTO, giving 0 when no row matches or
        /// the lookup throws.
        /// </summary>
        private static decimal getDirectDebitNoteQnt(int recsto)
        {
            decimal p_qnt = 0;
            try
            {
                p_qnt = (from x in dtDptqnt.AsEnumerable() where x.Field<int>("F_RECSTO") == recsto select x.Field<decimal>("P_QNT")).Sum();
            }
            catch (Exception ex) { }
            return p_qnt;
        }

        /// <summary>
        /// Works like getDirectDebitNoteQnt, but over the sale rows marked 'R'.
        /// </summary>
        private static decimal getSaleReplacemnt(int recsto)
        {
            decimal replacementQnt = 0;
            try
            {
                replacementQnt = (from x in dtSptReplacement.AsEnumerable() where x.Field<int>("F_RECSTO") == recsto select x.Field<decimal>("S_QNT")).Sum();
            }
            catch (Exception ex) { }
            return replacementQnt;
        }

        /// <summary>
        /// Works the same way over the self-breakage totals.
        /// </summary>
        private static decimal getSelfBreakage(int recsto)
        {
            decimal selfBreakageQnt = 0;
            try
            {
                selfBreakageQnt = (from x in dtSelfBreakage.AsEnumerable() where x.Field<int>("F_RECSTO") == recsto select x.Field<decimal>("S_QNT")).Sum();
            }
            catch (Exception ex) { }
            return selfBreakageQnt;
        }
    }
}
