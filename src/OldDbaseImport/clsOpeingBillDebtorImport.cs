/*
 * Copies unpaid credit bills from the old dBase SBT table of the configured year into the SQL SBT
 * table as opening bills. The method first loads the old party table for code-to-id lookups and
 * the dBase credit bills. It then fills a SQL-side table from SBT and adds one new row for each
 * bill that is dated before clsStaticMember.STDT and not fully paid. A single adapter Update at
 * the end writes all added rows. Progress goes to the BackgroundWorker through the static status
 * string clsDbaseImportStaticMember.StatusStrOfImport.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using GstBilling.AppClass;
using GstBilling.DbClass;
namespace GstBilling.OldDbaseImport
{
    class clsOpeingBillDebtorImport
    {
        /// <summary>
        /// Must run on the worker's thread with bg set to report progress, since ReportProgress is
        /// called for each source row. Nothing reaches SQL until the loop ends, so a failure inside
        /// the loop leaves SBT unchanged.
        /// </summary>
        internal void ImportPendingBillOnly(BackgroundWorker bg)
        {
            // All party rows are loaded once here, so each bill's party codes are resolved in
            // memory instead of by a query per bill.
            var objams_old = new AMS_OLD();
            DataTable dtall_ams = objams_old.SelectAllAMS_OLD();
            // Only rows whose CASH_CRDT equals the credit constant are read, so cash bills never
            // reach the loop.
            DataTable dtRetailSale = (new clsDbaseImportQueryClassDbase()).GetDataTableDbf("SELECT * FROM SBT" + clsDbaseImportStaticMember.dBaseYear + " WHERE " + "CASH_CRDT='" + clsSbtEntryMember.CASH_CRDT_CREDIT + "'");
            var con = clsConMgr.GetConnecion();
            // The SELECT gives the adapter the SBT schema. The command builder attached to it
            // generates the INSERT used by Update, because no insert command is set by hand.
            var dataAdapterOfSqlUpdate = new SqlDataAdapter("SELECT * FROM SBT", con);
            new SqlCommandBuilder(dataAdapterOfSqlUpdate);
            var dt = new DataTable();
            // Fill loads the existing SBT rows too. Update only sends rows whose state is Added,
            // so those loaded rows are not rewritten.
            dataAdapterOfSqlUpdate.Fill(dt);
            DataRow drOfSqlDt, drof;
            for (int i = 0; i < dtRetailSale.Rows.Count; i++)
            {
                // The status text carries the counts. ReportProgress always passes 0, so a
                // listener has to read the static string to show progress.
                clsDbaseImportStaticMember.StatusStrOfImport = "SBT Pending: " + i.ToString() + "/" + dtRetailSale.Rows.Count.ToString();
                bg.ReportProgress(0, 0);
                // Despite its name, drOfSqlDt holds the dBase row being copied.
                drOfSqlDt = dtRetailSale.Rows[i];
                // A missing date becomes the current time, so such a bill is skipped whenever STDT
                // is not later than now.
                DateTime F_DATE = (drOfSqlDt["F_DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOfSqlDt["F_DATE"]));
                // Only bills dated strictly before the start date are imported as opening bills.
                if (F_DATE >= clsStaticMember.STDT) continue;
                decimal BIL_TOT_AM = (drOfSqlDt["BIL_TOT_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["BIL_TOT_AM"]));
                decimal F_LASPDAMT = (drOfSqlDt["F_LASPDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_LASPDAMT"]));
                decimal F_PDAMT = (drOfSqlDt["F_PDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_PDAMT"]));
                // A fully paid bill is skipped. For example, a total of 1000 with 400 paid earlier
                // and 600 paid now gives 1000 = 1000 and is skipped, while 400 + 500 leaves 100
                // pending and the bill is imported.
                if (BIL_TOT_AM == F_LASPDAMT + F_PDAMT) continue;
                int AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtall_ams, drOfSqlDt["F_PCODE"].ToString());
                // F_QUOT is looked up as a second party code, and its id ends up in F_PCODE2.
                int AMS_ID2 = clsDbaseImportGetPartyId.getPartyId(dtall_ams, drOfSqlDt["F_QUOT"].ToString());
                drof = dt.NewRow();
                drof["M_ID"] = clsStaticMember.M_ID;
                // The company code is mapped to a type char, and that char also selects the firm
                // id stored in BNAME_ID.
                char CType = clsDbaseImportStaticMember.getSttypeOfSql(drOfSqlDt["F_COMP"] as string);
                drof["F_COMP"] = CType;
                drof["BNAME_ID"] = clsStaticMember.getFirmId(CType.ToString());
                drof["F_DATE"] = (drOfSqlDt["F_DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOfSqlDt["F_DATE"]));
                // A missing bill number is stored as an empty string; any other value goes through
                // the retail bill number formatter.
                drof["BILL_NO"] = (drOfSqlDt["BILL_NO"] == DBNull.Value ? "" : clsSaleBillNo.getRetailBillNoFormated(drOfSqlDt["BILL_NO"].ToString()));
                // A party id of 0 means no match, and it is stored as NULL rather than 0. AMS_ID2
                // on F_PCODE2 gets no such check.
                if (AMS_ID != 0)
                {
                    drof["AMS_ID"] = AMS_ID;
                }
                else
                {
                    drof["AMS_ID"] = DBNull.Value;
                }
                drof["CASH_CRDT"] = (drOfSqlDt["CASH_CRDT"] == DBNull.Value ? ' ' : Convert.ToChar(drOfSqlDt["CASH_CRDT"]));
                drof["BIL_TOT_AM"] = (drOfSqlDt["BIL_TOT_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["BIL_TOT_AM"]));
                drof["F_CST"] = (drOfSqlDt["F_CST"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_CST"]));
                drof["F_LASPDAMT"] = (drOfSqlDt["F_LASPDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_LASPDAMT"]));
                drof["F_PDAMT"] = (drOfSqlDt["F_PDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_PDAMT"]));
                // The integer is turned into text and only its first character is kept: 1 gives
                // '1', while 12 also gives '1'.
                drof["BIL_TAXABL"] = (drOfSqlDt["BIL_TAXABL"] == DBNull.Value ? 0 : Convert.ToInt32(drOfSqlDt["BIL_TAXABL"])).ToString()[0];
                // The source column is spelled F_CANSEL. A NULL there counts as not cancelled.
                drof["F_CANCEL"] = (drOfSqlDt["F_CANSEL"] != DBNull.Value && Convert.ToBoolean(drOfSqlDt["F_CANSEL"]));
                drof["F_CRAMT"] = (drOfSqlDt["F_CRAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_CRAMT"]));
                drof["F_CBAMT"] = (drOfSqlDt["F_CBAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_CBAMT"]));
                drof["F_DBAMT"] = (drOfSqlDt["F_DBAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_DBAMT"]));
                drof["F_TNETP"] = (drOfSqlDt["F_TNETP"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_TNETP"]));
                // Every imported bill is marked with the opening bill type, whatever type the
                // source row had.
                drof["F_BILLTYPE"] = clsSbtEntryMember.F_BILLTYPE_OPEING;
                drof["F_SPAMT"] = (drOfSqlDt["F_SPAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_SPAMT"]));
                drof["F_ROUND"] = (drOfSqlDt["F_ROUND"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_ROUND"]));
                drof["F_ORDNO"] = (drOfSqlDt["F_ORDNO"] == DBNull.Value ? "" : Convert.ToString(drOfSqlDt["F_ORDNO"]));
                // Order, GR, cheque and CN dates that are missing fall back to the current time,
                // like F_DATE.
                drof["F_ORDDT"] = (drOfSqlDt["F_ORDDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOfSqlDt["F_ORDDT"]));
                drof["F_PVTMARK"] = (drOfSqlDt["F_PVTMRK"] == DBNull.Value ? "" : Convert.ToString(drOfSqlDt["F_PVTMRK"]));
                drof["F_CARRIER"] = (drOfSqlDt["F_CARRIER"] == DBNull.Value ? "" : Convert.ToString(drOfSqlDt["F_CARRIER"]));
                drof["F_GRNO"] = (drOfSqlDt["F_GRNO"] == DBNull.Value ? "" : Convert.ToString(drOfSqlDt["F_GRNO"]));
                drof["F_GRDT"] = (drOfSqlDt["F_GRDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOfSqlDt["F_GRDT"]));
                drof["F_NOOFCASE"] = (drOfSqlDt["F_NOOFCASE"] == DBNull.Value ? 0 : Convert.ToInt32(drOfSqlDt["F_NOOFCASE"]));
                drof["F_PCODE2"] = AMS_ID2;
                // Doctor and name fields are not carried over from the source and stay NULL.
                drof["F_DOCT"] = DBNull.Value;
                drof["F_NAME1"] = DBNull.Value;
                drof["F_WEIGHT"] = (drOfSqlDt["F_WEIGHT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_WEIGHT"]));
                drof["F_QUOT"] = (drOfSqlDt["F_QUOT"] == DBNull.Value ? "" : Convert.ToString(drOfSqlDt["F_QUOT"]));
                drof["F_FRAMT"] = (drOfSqlDt["F_FRAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_FRAMT"]));
                drof["F_COMPANY"] = (drOfSqlDt["F_COMPANY"] == DBNull.Value ? "" : Convert.ToString(drOfSqlDt["F_COMPANY"]));
                drof["F_DUEDT"] = (drOfSqlDt["F_DUEDT"] == DBNull.Value ? 0 : Convert.ToInt32(drOfSqlDt["F_DUEDT"]));
                // These counters get no value from the source row and start at zero.
                drof["F_ACD"] = 0;
                drof["F_MCD"] = 0;
                drof["F_RCD"] = 0;
                drof["F_DBNO"] = 0;
                drof["F_TQTY"] = 0;
                drof["F_DISC"] = 0;
                drof["F_CHQAMT"] = (drOfSqlDt["F_CHQAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_CHQAMT"]));
                drof["F_CHQNO"] = (drOfSqlDt["F_CHQNO"] == DBNull.Value ? "" : Convert.ToString(drOfSqlDt["F_CHQNO"]));
                drof["F_CHQDT"] = (drOfSqlDt["F_CHQDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOfSqlDt["F_CHQDT"]));
                drof["F_ORDTHU"] = (drOfSqlDt["F_ORDTHU"] == DBNull.Value ? "" : Convert.ToString(drOfSqlDt["F_ORDTHU"]));
                drof["F_DBNO"] = (drOfSqlDt["F_DBNO"] == DBNull.Value ? 0 : Convert.ToInt32(drOfSqlDt["F_DBNO"]));
                drof["F_CNDATE"] = (drOfSqlDt["F_CNDATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drOfSqlDt["F_CNDATE"]));
                drof["F_FORM31"] = (drOfSqlDt["F_FORM31"] == DBNull.Value ? "" : Convert.ToString(drOfSqlDt["F_FORM31"]));
                drof["F_TQTY"] = (drOfSqlDt["F_TQTY"] == DBNull.Value ? 0 : Convert.ToInt32(drOfSqlDt["F_TQTY"]));
                // The GST rate columns are copied one to one under the same names, and each NULL
                // becomes 0.
                drof["F_SGSTAM0"] = (drOfSqlDt["F_SGSTAM0"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_SGSTAM0"]));
                drof["F_CGST5"] = (drOfSqlDt["F_CGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_CGST5"]));
                drof["F_CGST12"] = (drOfSqlDt["F_CGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_CGST12"]));
                drof["F_CGST18"] = (drOfSqlDt["F_CGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_CGST18"]));
                drof["F_CGST28"] = (drOfSqlDt["F_CGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_CGST28"]));
                drof["F_SGST5"] = (drOfSqlDt["F_SGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_SGST5"]));
                drof["F_SGST12"] = (drOfSqlDt["F_SGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_SGST12"]));
                drof["F_SGST18"] = (drOfSqlDt["F_SGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_SGST18"]));
                drof["F_SGST28"] = (drOfSqlDt["F_SGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_SGST28"]));
                drof["F_TCSG5"] = (drOfSqlDt["F_TCSG5"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_TCSG5"]));
                drof["F_TCSG12"] = (drOfSqlDt["F_TCSG12"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_TCSG12"]));
                drof["F_TCSG18"] = (drOfSqlDt["F_TCSG18"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_TCSG18"]));
                drof["F_TCSG28"] = (drOfSqlDt["F_TCSG28"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_TCSG28"]));
                drof["F_IGSTAM5"] = (drOfSqlDt["F_IGSTAM5"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_IGSTAM5"]));
                drof["F_IGST5"] = (drOfSqlDt["F_IGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_IGST5"]));
                drof["F_IGSTAM12"] = (drOfSqlDt["F_IGSTAM12"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_IGSTAM12"]));
                drof["F_IGST12"] = (drOfSqlDt["F_IGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_IGST12"]));
                drof["F_IGSTAM18"] = (drOfSqlDt["F_IGSTAM18"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_IGSTAM18"]));
                drof["F_IGST18"] = (drOfSqlDt["F_IGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_IGST18"]));
                drof["F_IGSTAM28"] = (drOfSqlDt["F_IGSTAM28"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_IGSTAM28"]));
                drof["F_IGST28"] = (drOfSqlDt["F_IGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_IGST28"]));
                drof["F_CESSAMT"] = (drOfSqlDt["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drOfSqlDt["F_CESSAMT"]));
                // The TCS columns have no source field and are always written as zero.
                drof["TCS1"] = 0;
                drof["TCS75"] = 0;
                // Adding the row gives it state Added, which is what makes the Update below insert
                // it.
                dt.Rows.Add(drof);
            }
            // One Update sends every added row as an INSERT through the generated command. If an
            // insert fails, Update throws, and rows not yet sent are not written.
            dataAdapterOfSqlUpdate.Update(dt);
            // Both tables are cleared after the write, which frees the rows held in memory.
            dt.Clear();
            dtRetailSale.Clear();
        }
    }
}
