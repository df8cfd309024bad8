/*
 * Copies plain-sale bills flagged 'T' from a year-suffixed dBASE SBT table into the SQL SBT table
 * in one batch. Every existing SQL SBT row is loaded into a DataTable to supply its schema, and
 * one new row is built per source row. A SqlCommandBuilder-generated insert writes only those
 * added rows when the adapter's Update runs after the loop. Party codes are looked up per row
 * against the AMS_OLD table, loaded once up front. There is no catch here, so an exception reaches
 * the caller, and a failure inside the loop leaves the SQL table unchanged because nothing is
 * written until the loop ends.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.StaticMember;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.OldDbaseImport
{
    class clsPlainSale
    {
        /// <summary>
        /// bg must allow progress reports, because ReportProgress is called once for each source
        /// row.
        /// </summary>
        internal void Import(System.ComponentModel.BackgroundWorker bg)
        {
            DbClass.AMS_OLD ams_olg = new AMS_OLD();
            DataTable AmsOldTbl = ams_olg.SelectAllAMS_OLD();

            clsDbaseImportQueryClassDbase sql = new clsDbaseImportQueryClassDbase();
            DataTable dtdbase = sql.GetDataTableDbf("SELECT * FROM SBT" + clsDbaseImportStaticMember.dBaseYear + " WHERE F_BILLTYPE='T'");
            SqlConnection conn = clsConMgr.GetConnecion();
            // SqlCommandBuilder derives its INSERT from this single-table SELECT, which lets
            // da.Update write the new rows without hand-written SQL.
            SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM SBT", conn);
            SqlCommandBuilder cmd = new SqlCommandBuilder(da);
            DataTable dtTo = new DataTable();
            // Fill loads all current SBT rows, and they stay Unchanged, so Update later sends only
            // the rows added in the loop. Memory use grows with the size of that table.
            da.Fill(dtTo);
            {
                DataRow row;
                for (int i = 0; i < dtdbase.Rows.Count; i++)
                {
                    // The counter is zero-based, so for 2 rows the status shows 0/2 then 1/2.
                    clsDbaseImportStaticMember.StatusStrOfImport = "Plain Sale : " + i + "/" + dtdbase.Rows.Count;
                    bg.ReportProgress(0);

                    row = dtdbase.Rows[i];

                    // Two lookups run per row: the party from F_PCODE, and a second party id from
                    // F_QUOT that is stored in F_PCODE2.
                    int AMS_ID = clsDbaseImportGetPartyId.getPartyId(AmsOldTbl, row["F_PCODE"].ToString());
                    int f_pcode2 = clsDbaseImportGetPartyId.getPartyId(AmsOldTbl, row["F_QUOT"].ToString());

                    DataRow NewRow = dtTo.NewRow();
                    NewRow["M_ID"] = clsStaticMember.M_ID;
                    // F_COMP is stored first and then read back from NewRow to look up BNAME_ID on
                    // the next line, so these two assignments must keep this order.
                    NewRow["F_COMP"] = clsDbaseImportStaticMember.getSttypeOfSql(row["F_COMP"] as string);
                    NewRow["BNAME_ID"] = GstBilling.AppClass.clsStaticMember.getFirmId(NewRow["F_COMP"].ToString());
                    NewRow["F_DATE"] = row["F_DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_DATE"]);
                    // Non-null bill numbers are reformatted by getRetailBillNoFormated, while a
                    // null one becomes an empty string without formatting.
                    NewRow["BILL_NO"] = row["BILL_NO"] == DBNull.Value ? "" : clsSaleBillNo.getRetailBillNoFormated(row["BILL_NO"].ToString());
                    
                    // Unlike the purchase import, a sale whose party did not resolve is still
                    // imported, with AMS_ID set to null instead of 0.
                    if (AMS_ID != 0)
                    {
                        NewRow["AMS_ID"] = AMS_ID;
                    }
                    else
                    {
                        NewRow["AMS_ID"] = DBNull.Value;
                    }

                    NewRow["CASH_CRDT"] = row["CASH_CRDT"] == DBNull.Value ? ' ' : Convert.ToChar(row["CASH_CRDT"]);
                    NewRow["BIL_TOT_AM"] = row["BIL_TOT_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(row["BIL_TOT_AM"]);
                    NewRow["F_CST"] = row["F_CST"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CST"]);
                    decimal F_PDAMT = row["F_PDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_PDAMT"]);
                    decimal F_LASPDAMT = row["F_LASPDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_LASPDAMT"]);
                    // The stored paid amount adds both source paid fields, e.g. F_PDAMT 100 and
                    // F_LASPDAMT 25 give 125. F_LASPDAMT is also kept on its own further down.
                    NewRow["F_PDAMT"] = F_PDAMT + F_LASPDAMT;
                    // Only the first character of the integer's text is stored: 1 gives '1', null
                    // gives '0', and 12 would give '1'.
                    NewRow["BIL_TAXABL"] = (row["BIL_TAXABL"] == DBNull.Value ? 0 : Convert.ToInt32(row["BIL_TAXABL"])).ToString()[0];
                    // The source column is spelled F_CANSEL. The && short-circuits, so DBNull is
                    // never converted and simply means not cancelled.
                    NewRow["F_CANCEL"] = (row["F_CANSEL"] != DBNull.Value && Convert.ToBoolean(row["F_CANSEL"]));
                    NewRow["F_CRAMT"] = row["F_CRAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CRAMT"]);
                    NewRow["F_CBAMT"] = row["F_CBAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CBAMT"]);
                    NewRow["F_DBAMT"] = row["F_DBAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_DBAMT"]);
                    NewRow["F_TNETP"] = row["F_TNETP"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TNETP"]);
                    NewRow["F_BILLTYPE"] = clsSbtEntryMember.F_BILLTYPE_PLAIN_LOCAL;
                    NewRow["F_SPAMT"] = row["F_SPAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SPAMT"]);
                    NewRow["F_LASPDAMT"] = row["F_LASPDAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_LASPDAMT"]);
                    NewRow["F_ROUND"] = row["F_ROUND"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_ROUND"]);

                    NewRow["F_ORDNO"] = row["F_ORDNO"] == DBNull.Value ? "" : Convert.ToString(row["F_ORDNO"]);
                    NewRow["F_ORDDT"] = row["F_ORDDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_ORDDT"]);
                    NewRow["F_PVTMARK"] = row["F_PVTMRK"] == DBNull.Value ? "" : Convert.ToString(row["F_PVTMRK"]);
                    NewRow["F_CARRIER"] = row["F_CARRIER"] == DBNull.Value ? "" : Convert.ToString(row["F_CARRIER"]);
                    NewRow["F_GRNO"] = row["F_GRNO"] == DBNull.Value ? "" : Convert.ToString(row["F_GRNO"]);
                    NewRow["F_GRDT"] = row["F_GRDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_GRDT"]);
                    NewRow["F_NOOFCASE"] = row["F_NOOFCASE"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_NOOFCASE"]);
                    // A 0 result is written as is, unlike AMS_ID above, which maps 0 to null.
                    NewRow["F_PCODE2"] = f_pcode2;
                    string F_DOCT = row["F_DOCT"] == DBNull.Value ? "" : row["F_DOCT"].ToString();
                    NewRow["F_NAME1"] = DBNull.Value;
                    NewRow["F_WEIGHT"] = row["F_WEIGHT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_WEIGHT"]);
                    NewRow["F_QUOT"] = row["F_QUOT"] == DBNull.Value ? "" : Convert.ToString(row["F_QUOT"]);
                    NewRow["F_FRAMT"] = row["F_FRAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_FRAMT"]);
                    NewRow["F_COMPANY"] = row["F_COMPANY"] == DBNull.Value ? "" : Convert.ToString(row["F_COMPANY"]);
                    // Here F_DUEDT is read as an integer with 0 as its default, not as a date.
                    NewRow["F_DUEDT"] = row["F_DUEDT"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_DUEDT"]);
                    NewRow["F_ACD"] = 0;
                    NewRow["F_MCD"] = 0;
                    NewRow["F_RCD"] = 0;
                    // F_DBNO and F_TQTY are set again from the source further down.
                    NewRow["F_DBNO"] = 0;
                    NewRow["F_TQTY"] = 0;
                    NewRow["F_DISC"] = 0;
                    NewRow["F_CHQAMT"] = row["F_CHQAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CHQAMT"]);
                    NewRow["F_CHQNO"] = row["F_CHQNO"] == DBNull.Value ? "" : Convert.ToString(row["F_CHQNO"]);
                    NewRow["F_CHQDT"] = row["F_CHQDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_CHQDT"]);
                    NewRow["F_ORDTHU"] = row["F_ORDTHU"] == DBNull.Value ? "" : Convert.ToString(row["F_ORDTHU"]);
                    NewRow["F_DBNO"] = row["F_DBNO"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_DBNO"]);
                    NewRow["F_CNDATE"] = row["F_CNDATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_CNDATE"]);
                    NewRow["F_FORM31"] = row["F_FORM31"] == DBNull.Value ? "" : Convert.ToString(row["F_FORM31"]);
                    NewRow["F_TQTY"] = row["F_TQTY"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_TQTY"]);
                    NewRow["F_SGSTAM0"] = row["F_SGSTAM0"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGSTAM0"]);
                    NewRow["F_CGST5"] = row["F_CGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST5"]);
                    NewRow["F_CGST12"] = row["F_CGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST12"]);
                    NewRow["F_CGST18"] = row["F_CGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST18"]);
                    NewRow["F_CGST28"] = row["F_CGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST28"]);
                    NewRow["F_SGST5"] = row["F_SGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST5"]);
                    NewRow["F_SGST12"] = row["F_SGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST12"]);
                    NewRow["F_SGST18"] = row["F_SGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST18"]);
                    NewRow["F_SGST28"] = row["F_SGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST28"]);
                    NewRow["F_TCSG5"] = row["F_TCSG5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG5"]);
                    NewRow["F_TCSG12"] = row["F_TCSG12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG12"]);
                    NewRow["F_TCSG18"] = row["F_TCSG18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG18"]);
                    NewRow["F_TCSG28"] = row["F_TCSG28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_TCSG28"]);
                    NewRow["F_IGSTAM5"] = row["F_IGSTAM5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM5"]);
                    NewRow["F_IGST5"] = row["F_IGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST5"]);
                    NewRow["F_IGSTAM12"] = row["F_IGSTAM12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM12"]);
                    NewRow["F_IGST12"] = row["F_IGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST12"]);
                    NewRow["F_IGSTAM18"] = row["F_IGSTAM18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM18"]);
                    NewRow["F_IGST18"] = row["F_IGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST18"]);
                    NewRow["F_IGSTAM28"] = row["F_IGSTAM28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAM28"]);
                    NewRow["F_IGST28"] = row["F_IGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST28"]);
                    NewRow["F_CESSAMT"] = row["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CESSAMT"]);
                    // TCS1 and TCS75 are always written as 0 for imported sales.
                    NewRow["TCS1"] = 0;
                    NewRow["TCS75"] = 0;

                    // Adding the row marks it Added, which is what makes Update generate an insert
                    // for it.
                    dtTo.Rows.Add(NewRow);
                }
            }
            // Sends every added row in one call, and by default the adapter issues one insert
            // command per row.
            da.Update(dtTo);
            // Clearing both tables after the write releases the loaded rows and does not affect
            // the database.
            dtTo.Clear();      
            dtdbase.Clear();
        }
    }
}
