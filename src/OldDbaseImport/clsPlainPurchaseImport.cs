/*
 * Reads plain-purchase bills from a year-suffixed dBASE PIT table, maps each row onto a PIT object
 * and saves it through SavePIT. Old party codes are resolved against the AMS_OLD table, which is
 * loaded once and searched for every row, and rows whose party resolves to 0 are dropped. Missing
 * numbers become 0, missing text becomes empty and missing dates become the current time. Progress
 * is published through a static status string alongside a ReportProgress call on the worker.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.StaticMember;
using System;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.OldDbaseImport
{
    class clsPlainPurchaseImport
    {
        /// <summary>
        /// bg must have WorkerReportsProgress enabled, or ReportProgress throws, which the catch
        /// below turns into a message box. Any exception ends the whole import, and rows already
        /// passed to SavePIT are not rolled back here.
        /// </summary>
        internal void Import(System.ComponentModel.BackgroundWorker bg)
        {
            try
            {
                clsDbaseImportQueryClassDbase sql = new clsDbaseImportQueryClassDbase();
                // Only rows flagged 'B' are taken. The table name is PIT followed by dBaseYear, so
                // that value must be set before Import runs.
                DataTable dtdbase = sql.GetDataTableDbf("SELECT INVOICE_NO, INV_DATE,C_CODE, INV_CAL_AM, INV_DIS_AM, INV_ADJ_AM, INV_TOT_AM, F_RECDT, F_EXUP, F_CSDR, F_STTYPE, F_TGST0, F_TCSG5, F_SGST5, F_CGST5, F_TCSG12, F_SGST12, F_CGST12, F_TCSG18, F_SGST18, F_CGST18, F_TCSG28, F_SGST28, F_CGST28, F_IGSTAM5, F_IGST5, F_IGSTAM12, F_IGST12, F_IGSTAM18, F_IGST18, F_IGSTAM28, F_IGST28, F_GSTAMT, F_CESSAMT,F_DUEDT, F_REMARK, F_BILLTYPE, F_TQTY, F_REC_PIT, F_PDAMT,F_CHALLAN,F_FREIGHT FROM PIT" + clsDbaseImportStaticMember.dBaseYear + " WHERE F_BILLTYPE='B'");
                AMS_OLD ams_olg = new DbClass.AMS_OLD();
                DataTable amsOldTbl = ams_olg.SelectAllAMS_OLD();

                if (dtdbase.Rows.Count > 0)
                {
                    DataRow row;
                    // One PIT instance is reused for every row, and each assignment below
                    // overwrites the previous row's value before SavePIT is called.
                    PIT pit = new PIT();
                    for (int i = 0; i < dtdbase.Rows.Count; i++)
                    {
                        // The counter is zero-based, so with 3 rows the status reads 0/3, 1/3,
                        // 2/3. ReportProgress always passes 0, and the text carries the real
                        // progress.
                        clsDbaseImportStaticMember.StatusStrOfImport = "Plain Purchase : " + i + "/" + dtdbase.Rows.Count;
                        bg.ReportProgress(0);
                        row = dtdbase.Rows[i];
                        pit.M_ID = clsStaticMember.M_ID;
                        pit.INVOICE_NO = row["INVOICE_NO"] == DBNull.Value ? "" : Convert.ToString(row["INVOICE_NO"]);
                        pit.INV_DATE = row["INV_DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["INV_DATE"]);
                        // Maps the old party code to an AMS_ID. The result decides, at the check
                        // before saving, whether this row is kept.
                        pit.AMS_ID = clsDbaseImportGetPartyId.getPartyId(amsOldTbl, row["C_CODE"].ToString());
                        pit.INV_CAL_AM = row["INV_CAL_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(row["INV_CAL_AM"]);
                        pit.INV_DIS_AM = row["INV_DIS_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(row["INV_DIS_AM"]);
                        pit.INV_ADJ_AM = row["INV_ADJ_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(row["INV_ADJ_AM"]);
                        pit.INV_TOT_AM = row["INV_TOT_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(row["INV_TOT_AM"]);
                        pit.F_RECDT = row["F_RECDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_RECDT"]);
                        // The source column F_CSDR feeds F_CACR. Convert.ToChar on a string value
                        // throws unless it is exactly one character, and that aborts the remaining
                        // rows through the catch.
                        pit.F_CACR = row["F_CSDR"] == DBNull.Value ? ' ' : Convert.ToChar(row["F_CSDR"]);
                        // as string yields null when the column is DBNull or not a string. The
                        // firm id on the next line is looked up from this converted type, so the
                        // two lines must stay in this order.
                        pit.F_STTYPE = clsDbaseImportStaticMember.getSttypeOfSql(row["F_STTYPE"] as string);
                        pit.BNAME_ID = clsStaticMember.getFirmId(pit.F_STTYPE.ToString());
                        pit.F_TGST0 = row["F_TGST0"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TGST0"]);
                        pit.F_TCSG5 = row["F_TCSG5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG5"]);
                        pit.F_SGST5 = row["F_SGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST5"]);
                        pit.F_CGST5 = row["F_CGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST5"]);
                        pit.F_TCSG12 = row["F_TCSG12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG12"]);
                        pit.F_SGST12 = row["F_SGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST12"]);
                        pit.F_CGST12 = row["F_CGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST12"]);
                        pit.F_TCSG18 = row["F_TCSG18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG18"]);
                        pit.F_SGST18 = row["F_SGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST18"]);
                        pit.F_CGST18 = row["F_CGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST18"]);
                        pit.F_TCSG28 = row["F_TCSG28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG28"]);
                        pit.F_SGST28 = row["F_SGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST28"]);
                        pit.F_CGST28 = row["F_CGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST28"]);
                        pit.F_IGSTAM5 = row["F_IGSTAM5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM5"]);
                        pit.F_IGST5 = row["F_IGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST5"]);
                        pit.F_IGSTAM12 = row["F_IGSTAM12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM12"]);
                        pit.F_IGST12 = row["F_IGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST12"]);
                        pit.F_IGSTAM18 = row["F_IGSTAM18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM18"]);
                        pit.F_IGST18 = row["F_IGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST18"]);
                        pit.F_IGSTAM28 = row["F_IGSTAM28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM28"]);
                        pit.F_IGST28 = row["F_IGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST28"]);
                        pit.F_GSTAMT = row["F_GSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_GSTAMT"]);
                        pit.F_CESSAMT = row["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CESSAMT"]);
                        pit.F_DUEDT = row["F_DUEDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_DUEDT"]);
                        pit.F_REMARK = row["F_REMARK"] == DBNull.Value ? "" : Convert.ToString(row["F_REMARK"]);
                        pit.F_EXUP = row["F_EXUP"] == DBNull.Value ? AppClass.clsPitEntryMember.F_EXUP_LOCAL  : Convert.ToChar(row["F_EXUP"]);
                        // Bill type is fixed to plain purchase whatever the source row held, since
                        // the query already filtered to 'B'.
                        pit.F_BILLTYPE = AppClass.clsPitEntryMember.F_BILLTYPE_PLAIN_PURCHASE;
                        pit.F_TQTY = row["F_TQTY"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TQTY"]);
                        pit.F_REC_PIT = row["F_REC_PIT"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_REC_PIT"]);
                        pit.F_PDAMT = 0;
                        if (pit.F_BILLTYPE == AppClass.clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES)
                        {
                            pit.F_ACOF = row["F_CHALLAN"] == DBNull.Value ? (int?)null : clsDbaseImportGetPartyId.getPartyId(amsOldTbl, row["F_CHALLAN"].ToString()) ;
                        }
                        pit.F_FREIGHT = row["F_FREIGHT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_FREIGHT"]);
                        pit.F_EXPNARR = "";
                        // Rows whose party code did not resolve (AMS_ID 0) are skipped, not saved
                        // with an empty party.
                        if (pit.AMS_ID != 0)
                        {
                            pit.SavePIT();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack included, and returns, so no rows after the
                // failing one are imported.
                MessageBox.Show(ex.ToString());
            }

        }
    }
}
