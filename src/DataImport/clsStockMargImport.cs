/*
 * Imports opening-stock batches from a PROBAT.DBF file into PPT records on a BackgroundWorker.
 * Rows dated before clsStaticMember.STDT, or with O_A above zero, are kept, and their values are
 * trimmed. For each row the product is found in PMS_OLD and the party in AMS_OLD. One reused PPT
 * object is then filled and saved. Progress text goes through the static StatusStrOfImport. Saved
 * records get consecutive receipt numbers starting at getNextRecsto. Any exception stops the whole
 * import and is shown in a message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using GstBilling.DataImport;
using GstBilling.AppClass;
using System.Data;
using GstBilling.MemoryTable;
using GstBilling.DbClass;
using GstBilling.OldDbaseImport;
using GstBilling.DbfReader;

using OblaVio.DataImport;

namespace GstBilling.DataImport
{
    class clsStockMargImport
    {
       internal void Import(BackgroundWorker bg)
       {
           try
           {
               clsMdiLoad obj = new clsMdiLoad();
               obj.fillAmsList();
               DataTable dtStockFilterDate = ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "PROBAT.DBF");
               // A null DATE makes the lifted comparison false, so such a row survives only
               // through O_A. When no row matches, CopyToDataTable throws, so control goes to the
               // catch block.
               dtStockFilterDate = dtStockFilterDate.AsEnumerable().Where(r => r.Field<DateTime?>("DATE") < clsStaticMember.STDT || r.Field<decimal>("O_A") > 0).CopyToDataTable();
               dtStockFilterDate = clsDataTableWork.trimColumnValue(dtStockFilterDate);
               AMS_OLD ams = new AMS_OLD();
               DataTable dtAms = ams.SelectAllAMS_OLD();
               PMS_OLD pmsOld = new PMS_OLD();
               DataTable dtPms = pmsOld.SelectAllPMS_OLD();
               if (dtStockFilterDate.Rows.Count > 0)
               {
                   DataRow row;
                   PPT objPpt = new PPT();
                   // RSNO is the receipt number for the next saved record and goes up only after a
                   // save.
                   int RSNO = objPpt.getNextRecsto();
                   int pmsId = 0;
                   // The loop walks every filtered row from the first.
                   for (int i = 0; i < dtStockFilterDate.Rows.Count; i++)
                   {
                       // The index shown is zero-based. For example, the first of 10 rows reads
                       // "Stock : 0/10". ReportProgress passes only zeros, so the text travels
                       // through the static member.
                       clsMargDataImportStaticMember.StatusStrOfImport = "Stock : " + i.ToString() + "/" + dtStockFilterDate.Rows.Count.ToString();
                       bg.ReportProgress(0, 0);
                       row = dtStockFilterDate.Rows[i];
                       pmsId = clsDbaseImportGetProductId.getProductId(dtPms, row["CODE"].ToString());
                       // A zero id shows the code and skips the row. Nothing is saved for it and
                       // RSNO does not move.
                       if (pmsId == 0)
                       {
                           MessageBox.Show(row["CODE"] + " : Product Not Found...");
                       }
                       else
                       {
                           // Loads the product's name and packing into the static clsPmsMemory
                           // fields read below.
                           clsPmsMemory.getDetailById(pmsId);
                           clsMargDataImportStaticMember.getBatchRowPurchase(row);
                           // objPpt is reused for every row, so each field it saves must be set
                           // again here, or the previous row's value carries over.
                           objPpt.M_ID = clsStaticMember.M_ID;
                           objPpt.PIT_ID = null;
                           objPpt.INVOICE_NO = row["SUPINVO"] == DBNull.Value ? "" : Convert.ToString(row["SUPINVO"]);
                           // A missing supplier date or receive date falls back to the current
                           // time.
                           objPpt.F_DATE = row["SUPDAT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["SUPDAT"]);
                           objPpt.F_RECDT = row["DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["DATE"]);
                           objPpt.AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtAms, row["SUPCODE"].ToString());
                           objPpt.PMS_ID = pmsId;
                           // OPENING fills both PUR_QNT and P_QNT.
                           objPpt.PUR_QNT = row["OPENING"] == DBNull.Value ? 0 : Convert.ToDecimal(row["OPENING"]);
                           objPpt.S_NO = 0;
                           objPpt.P_NAME = clsPmsMemory.P_NAME;
                           objPpt.P_PACKING = clsPmsMemory.P_PACKING;

                           // Single quotes are removed because BAT_NO is later placed inside a
                           // quoted literal in the SQL text built at the packing lookup.
                           objPpt.BAT_NO = row["BATCHNO"] == DBNull.Value ? "" : Convert.ToString(row["BATCHNO"]).Replace("'", "").Trim();
                           objPpt.P_QNT = row["OPENING"] == DBNull.Value ? 0 : Convert.ToDecimal(row["OPENING"]);
                           objPpt.F_CHALAN = "";
                           string expDate = row["EXP"] == DBNull.Value ? "" : Convert.ToString(row["EXP"]);
                           // An empty expiry is stored as empty. Otherwise it is parsed as a
                           // British day-first date and stored as a two-digit month, a slash and a
                           // two-digit year.
                           if (expDate == "")
                           {
                               objPpt.F_EXPDT = expDate;
                           }
                           else
                           {
                               objPpt.F_EXPDT = AppClass.clsDate.getDateFormStr_British(expDate).ToString("MM/yy");
                           }
                           objPpt.F_MRP = row["MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(row["MRP"]);
                           objPpt.F_STRATE = row["PRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(row["PRATE"]);
                           objPpt.F_CTRADE = 0;
                           objPpt.F_RECSTO = RSNO;
                           objPpt.F_WHATREP = ' ';
                           objPpt.F_BOX = 1;
                           objPpt.F_RACKNO = "";
                           objPpt.F_ORMFD = row["MISC1"] == DBNull.Value ? "" : row["MISC1"].ToString();
                           objPpt.F_MFD = row["MISC1"] == DBNull.Value ? "" : row["MISC1"].ToString();
                           objPpt.F_REMARK = "";
                           objPpt.F_BOXRT = 0;
                           objPpt.F_CASERT = 0;
                           objPpt.F_CASE = 1;
                           objPpt.F_QNT13 = 0;
                           objPpt.F_BQNT13 = 0;
                           objPpt.F_GQNT1 = 0;
                           objPpt.F_GQNT2 = 0;
                           objPpt.F_GQNT3 = 0;
                           objPpt.F_UNIT = 1;
                           objPpt.F_TRADE = row["RATEA"] == DBNull.Value ? 0 : Convert.ToDecimal(row["RATEA"]);
                           objPpt.F_STTYPE = 'F';
                           objPpt.F_SDEAL = "";
                           objPpt.F_CACR = ' ';
                           objPpt.F_NORMAL = 'N';
                           // The record starts as local and switches to IGST when the party's
                           // state code differs from STATE_CODE.
                           objPpt.F_EXUP = EntryExupStaticMember.clsPptEntryMember.F_EXUP_LOCAL;
                           clsAmsMemory.getDetailById(objPpt.AMS_ID.Value);
                           if (clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD) != clsStaticMember.STATE_CODE)
                           { objPpt.F_EXUP = EntryExupStaticMember.clsPptEntryMember.F_EXUP_IGST; }

                           // In the local case, CGST comes from the DBF, SGST copies it, and the
                           // IGST rate is double. For example, CGST 6 gives CGST 6, SGST 6 and
                           // IGST 12. All tax amounts stay zero.
                           if (objPpt.F_EXUP == EntryExupStaticMember.clsPptEntryMember.F_EXUP_LOCAL)
                           {
                               objPpt.F_IGSTRATE = 0;
                               objPpt.F_IGSTAMT = 0;
                               objPpt.F_IGST = 0;
                               objPpt.F_CGSTRATE = row["CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(row["CGST"]);
                               objPpt.F_CGSTAMT = 0;
                               objPpt.F_CGST = 0;
                               objPpt.F_SGSTRATE = objPpt.F_CGSTRATE;
                               objPpt.F_SGSTAMT = objPpt.F_CGSTAMT;
                               objPpt.F_SGST = objPpt.F_CGST;
                               if (objPpt.F_CGSTRATE != 0)
                               { objPpt.F_IGSTRATE = objPpt.F_CGSTRATE * 2; }

                           }
                           else
                           {

                               objPpt.F_CGSTRATE = 0;
                               objPpt.F_CGSTAMT = 0;
                               objPpt.F_CGST = 0;
                               objPpt.F_SGSTRATE = 0;
                               objPpt.F_SGSTAMT = 0;
                               objPpt.F_SGST = 0;
                               // The DBF column holds the CGST rate, so it is doubled to give
                               // IGST. CGST and SGST are then set back to halves. For example, 9
                               // gives IGST 18, CGST 9 and SGST 9, so both branches store the same
                               // three rates and differ only in F_EXUP.
                               objPpt.F_IGSTRATE = row["CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(row["CGST"]) * 2;
                               objPpt.F_IGSTAMT = 0;
                               objPpt.F_IGST = 0;

                               if (objPpt.F_IGSTRATE != 0)
                               {
                                   objPpt.F_CGSTRATE = objPpt.F_IGSTRATE / 2;
                                   objPpt.F_SGSTRATE = objPpt.F_IGSTRATE / 2;
                               }
                           }

                           objPpt.F_GSTAMT = 0;
                           objPpt.F_HSN = "";
                           objPpt.F_CESSAMT = 0;
                           objPpt.F_CESSRATE = 0;

                           // The pack quantity is taken from an existing PPT row with F_QNT above
                           // zero for the same product and batch, then for the product alone, and
                           // finally defaults to 1. For example, OPENING 5 with a found F_QNT of
                           // 10 stores AMOUNT 50 and F_QNT 10.
                           decimal packing = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT TOP(1) F_QNT FROM PPT WHERE F_QNT>0 AND PMS_ID='" + objPpt.PMS_ID + "' AND BAT_NO='" + objPpt.BAT_NO + "'");
                           if (packing == 0) { packing = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT TOP(1) F_QNT FROM PPT WHERE F_QNT>0 AND PMS_ID='" + objPpt.PMS_ID + "' "); }
                           if (packing == 0) { packing = 1; }
                           objPpt.AMOUNT = objPpt.P_QNT * packing;
                           objPpt.F_QNT = packing;
                           // pmsId is already nonzero here, so in practice a zero party id is what
                           // blocks the save.
                           if (objPpt.AMS_ID != 0 && objPpt.PMS_ID != 0)
                           {
                               objPpt.SavePPT();
                               RSNO++;
                           }
                       }
                   }
               }
           }
           catch (Exception ex)
           {
               // Records saved before the failing row stay saved.
               MessageBox.Show(ex.ToString());
           }
       }
    }
}
