/*
 * Copies sale item rows from the dBase SPT files of the two previous years into the SQL Server SPT
 * table. The method first loads the old party and product tables, reads each year's DBF when it
 * exists and merges the two. It then maps each row whose product and party lookups return non-zero
 * ids onto an empty row shaped like SPT. The collected rows are sent in one SqlBulkCopy call,
 * progress goes out through the BackgroundWorker and a shared status string, and an exception ends
 * the import with a message box.
 */
using GstBilling.DbClass;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace GstBilling.OldDbaseImport
{
    internal class clsOldSptImport
    {
        /// <summary>
        /// The worker must have WorkerReportsProgress enabled, since ReportProgress is called for
        /// every source row. Errors are caught inside this method, so the worker completes normally
        /// even when the import fails.
        /// </summary>
        internal void Import(BackgroundWorker bg)
        {
            try
            {
                #region Get Data of SBT,PMS,AMS OLD
                // These lookup tables are read once and then searched for every source row to turn
                // old product and party codes into new ids.
                AMS_OLD objAmsOld = new AMS_OLD();
                DataTable dtAmsOld = objAmsOld.SelectAllAMS_OLD();
                
                PMS_OLD objPmsOld = new PMS_OLD();
                DataTable dtPmsOld = objPmsOld.SelectAllPMS_OLD();
                #endregion

                //to import from dbase
                clsDbaseImportQueryClassDbase objDbaseQuery = new clsDbaseImportQueryClassDbase();
                
                #region Get Data of SBT 
                // Source files are named SPT plus a year number taken from dBaseYear. If dBaseYear
                // is "20", this pass reads SPT19 and the next reads SPT18. Convert.ToInt32 throws
                // on a non-numeric value, and the outer catch reports it.
                var yr = (Convert.ToInt32(clsDbaseImportStaticMember.dBaseYear) - 1).ToString();
                string path = clsDbaseImportStaticMember.dbfPath + "SPT" + yr;

                // The table stays empty and without columns when no file with either the upper- or
                // lower-case extension exists, so the Merge and the row-count check below still
                // work.
                DataTable dtOld = new DataTable();

                if (File.Exists(path + ".DBF") || File.Exists(path + ".dbf"))
                    dtOld = objDbaseQuery.GetDataTableDbf("SELECT BILL_NO,F_PCODE, F_DATE, P_CODE, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, F_SERIAL, F_STTYPE, CASH_CRDT, F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE FROM SPT" + yr);

                DataTable dtOlder = new DataTable();
                yr = (Convert.ToInt32(clsDbaseImportStaticMember.dBaseYear) - 2).ToString();
                path = clsDbaseImportStaticMember.dbfPath + "SPT" + yr;

                if (File.Exists(path + ".DBF") || File.Exists(path + ".dbf"))
                    dtOlder = objDbaseQuery.GetDataTableDbf("SELECT BILL_NO,F_PCODE, F_DATE, P_CODE, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, F_SERIAL, F_STTYPE, CASH_CRDT, F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE FROM SPT" + yr);

                // Merge appends the older year's rows after the previous year's and adds their
                // columns if dtOld has none yet. No primary key is set, so rows that appear in
                // both files are both kept.
                dtOld.Merge(dtOlder);
                #endregion

                // Nothing is written, and the connection is never opened, when neither file exists
                // or both are empty.
                if (dtOld.Rows.Count > 0)
                {
                    #region Migrate Data
                    SqlConnection con = clsConMgr.GetConnecion();
                    DataTable dtNew;
                    // The query only serves to give dtNew the SPT column layout in table order, so
                    // NewRow yields rows that the bulk copy can send as they are.
                    SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM SPT WHERE ID IS NULL", con);
                    SqlCommandBuilder sqlCommandBuilder = new SqlCommandBuilder(adapter);
                    dtNew = new DataTable();
                    adapter.Fill(dtNew);

                    DataRow rowNew;
                    for (int i = 0; i < dtOld.Rows.Count; i++)
                    {
                        // The counter is zero-based, so the first row shows 0/N and the last shows
                        // N-1/N. The progress text travels in the shared StatusStrOfImport, not in
                        // the ReportProgress arguments.
                        clsDbaseImportStaticMember.StatusStrOfImport = "SPTOLD : " + (i).ToString() + "/" + dtOld.Rows.Count.ToString();
                        bg.ReportProgress(0, 0);

                        DataRow row = dtOld.Rows[i];

                        // Rows whose product lookup, or the party lookup below, returns 0 are
                        // skipped without notice.
                        int PMS_ID = clsDbaseImportGetProductId.getProductId(dtPmsOld, row["P_CODE"].ToString());
                        if (PMS_ID != 0)
                        {
                            int AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, row["F_PCODE"].ToString());
                            if (AMS_ID != 0)
                            {
                                rowNew = dtNew.NewRow();
                                // Every column falls back to a neutral value on DBNull: an empty
                                // string, 0, a space character, or the current time for F_DATE.
                                // Non-null values still go through Convert, which throws on
                                // unparsable data and aborts the whole import.
                                rowNew["BILL_NO"] = row["BILL_NO"] == DBNull.Value ? "" : clsSaleBillNo.getRetailBillNoFormated(row["BILL_NO"].ToString());
                                rowNew["F_DATE"] = row["F_DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["F_DATE"]);
                                // SBT_ID is left null, so these rows are not linked to a bill
                                // header row by this import.
                                rowNew["SBT_ID"] = DBNull.Value;
                                rowNew["PMS_ID"] = PMS_ID;
                                rowNew["AMS_ID"] = AMS_ID;
                                rowNew["BAT_NO"] = row["BAT_NO"] == DBNull.Value ? "" : Convert.ToString(row["BAT_NO"]);
                                rowNew["S_QNT"] = row["S_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["S_QNT"]);
                                rowNew["F_QNT"] = row["F_QNT"] == DBNull.Value ? "" : Convert.ToString(row["F_QNT"]);
                                rowNew["AMOUNT"] = row["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["AMOUNT"]);
                                rowNew["F_DISC"] = row["F_DISC"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_DISC"]);
                                rowNew["F_DISC2"] = row["F_DISC2"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_DISC2"]);
                                rowNew["F_DISC3"] = row["F_DISC3"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_DISC3"]);
                                rowNew["F_RATE"] = row["F_RATE"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_RATE"]);
                                rowNew["F_MRP"] = row["F_MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_MRP"]);
                                rowNew["F_SERIAL"] = row["F_SERIAL"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_SERIAL"]);
                                rowNew["CASH_CRDT"] = row["CASH_CRDT"] == DBNull.Value ? ' ' : Convert.ToChar(row["CASH_CRDT"]);
                                // The as-cast turns a DBNull or non-string value into null before
                                // it reaches getSttypeOfSql.
                                rowNew["F_STTYPE"] = clsDbaseImportStaticMember.getSttypeOfSql(row["F_STTYPE"] as string);
                                rowNew["F_WHATTODO"] = row["F_WHATTODO"] == DBNull.Value ? ' ' : Convert.ToChar(row["F_WHATTODO"]);
                                rowNew["F_BILLTYPE"] = row["F_BILLTYPE"] == DBNull.Value ? ' ' : Convert.ToChar(row["F_BILLTYPE"]);
                                rowNew["F_EXPDT"] = row["F_EXPDT"] == DBNull.Value ? "" : Convert.ToString(row["F_EXPDT"]);
                                // F_RECSTO is read from the DBF but is always written as 0.
                                rowNew["F_RECSTO"] = 0;
                                rowNew["F_BOX"] = row["F_BOX"] == DBNull.Value ? "" : Convert.ToString(row["F_BOX"]);
                                rowNew["F_HSN"] = row["F_HSN"] == DBNull.Value ? "" : Convert.ToString(row["F_HSN"]);
                                rowNew["F_NETP"] = row["F_NETP"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_NETP"]);
                                rowNew["F_PTR"] = row["F_PTR"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_PTR"]);
                                rowNew["F_ACD"] = row["F_ACD"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_ACD"]);
                                rowNew["F_RCD"] = row["F_RCD"] == DBNull.Value ? 0 : Convert.ToInt32(row["F_RCD"]);
                                rowNew["S_QNT1"] = row["S_QNT1"] == DBNull.Value ? 0 : Convert.ToDecimal(row["S_QNT1"]);
                                rowNew["F_CGSTRATE"] = row["F_CGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGSTRATE"]);
                                rowNew["F_CGSTAMT"] = row["F_CGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGSTAMT"]);
                                rowNew["F_CGST"] = row["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CGST"]);
                                rowNew["F_SGSTRATE"] = row["F_SGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGSTRATE"]);
                                rowNew["F_SGSTAMT"] = row["F_SGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGSTAMT"]);
                                rowNew["F_SGST"] = row["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_SGST"]);
                                rowNew["F_IGSTRATE"] = row["F_IGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTRATE"]);
                                rowNew["F_IGSTAMT"] = row["F_IGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGSTAMT"]);
                                rowNew["F_IGST"] = row["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_IGST"]);
                                rowNew["F_CESSAMT"] = row["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CESSAMT"]);
                                rowNew["F_CESSRATE"] = row["F_CESSRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(row["F_CESSRATE"]);
                                
                                dtNew.Rows.Add(rowNew);
                            }
                        }
                    }

                    // Without ColumnMappings, SqlBulkCopy matches columns by position, so dtNew
                    // must keep exactly the column order of SPT as loaded above.
                    using (SqlBulkCopy sbc = new SqlBulkCopy(con))
                    {
                        con.Open();

                        // Rows go to the server in batches of 10000, but the whole table is still
                        // built in memory first.
                        sbc.BatchSize = 10000;
                        // Set the destination table name
                        sbc.DestinationTableName = "SPT";
                        sbc.WriteToServer(dtNew);
                        con.Close();
                    }

                    // Clearing both tables drops the imported rows from memory once they have been
                    // written.
                    dtNew.Clear();
                    dtOld.Clear();
                    #endregion
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
