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
    /// <summary>
    /// Imports opening stock batches from PROBAT.DBF into PPT, one row per batch, reporting
    /// progress through the worker.
    /// </summary>
    class clsStockMargImport
    {
       internal void Import(BackgroundWorker bg)
       {
           try
           {
               clsMdiLoad obj = new clsMdiLoad();
               obj.fillAmsList();
               DataTable dtStockFilterDate = ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "PROBAT.DBF");
               // Keeps batches dated before the year start or with O_A above zero; CopyToDataTable
               // throws if none remain, which the catch shows as an error.
               dtStockFilterDate = dtStockFilterDate.AsEnumerable().Where(r => r.Field<DateTime?>("DATE") < clsStaticMember.STDT || r.Field<decimal>("O_A") > 0).CopyToDataTable();
               dtStockFilterDate = clsDataTableWork.trimColumnValue(dtStockFilterDate);
               AMS_OLD ams = new AMS_OLD();
               DataTable dtAms = ams.SelectAllAMS_OLD();
               PMS_OLD ams1 = new PMS_OLD();
               DataTable dtPms = ams1.SelectAllPMS_OLD();
               if (dtStockFilterDate.Rows.Count > 0)
               {
                   DataRow row;
                   PPT obj1 = new PPT();
                   // Every saved row gets the next record number; it is raised only after a save,
                   // so skipped rows leave no gap.
                   int RSNO = obj1.getNextRecsto();
                   int pmsId = 0;
                   // The loop walks every filtered row from the first.
                   for (int i = 0; i < dtStockFilterDate.Rows.Count; i++)
                   {
                       clsMargDataImportStaticMember.StatusStrOfImport = "Stock : " + i.ToString() + "/" + dtStockFilterDate.Rows.Count.ToString();
                       // Progress values are 0; the form reads the text from StatusStrOfImport.
                       bg.ReportProgress(0, 0);
                       row = dtStockFilterDate.Rows[i];
                       pmsId = clsDbaseImportGetProductId.getProductId(dtPms, row["CODE"].ToString());
                       if (pmsId == 0)
                       {
                           MessageBox.Show(row["CODE"] + " : Product Not Found...");
                       }
                       else
                       {
                           clsPmsMemory.getDetailById(pmsId);
                           clsMargDataImportStaticMember.getBatchRowPurchase(row);
                           obj1.M_ID = clsStaticMember.M_ID;
                           obj1.PIT_ID = null;
                           obj1.INVOICE_NO = row["SUPINVO"] == DBNull.Value ? "" : Convert.ToString(row["SUPINVO"]);
                           // Missing supplier or receipt dates fall back to the current time.
                           obj1.F_DATE = row["SUPDAT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["SUPDAT"]);
                           obj1.F_RECDT = row["DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(row["DATE"]);
                           obj1.AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtAms, row["SUPCODE"].ToString());
                           obj1.PMS_ID = pmsId;
                           obj1.PUR_QNT = row["OPENING"] == DBNull.Value ? 0 : Convert.ToDecimal(row["OPENING"]);
                           obj1.S_NO = 0;
                           obj1.P_NAME = clsPmsMemory.P_NAME;
                           obj1.P_PACKING = clsPmsMemory.P_PACKING;

                           // Single quotes are removed from the batch number because it is later
                           // put inside a quoted SQL literal.
                           obj1.BAT_NO = row["BATCHNO"] == DBNull.Value ? "" : Convert.ToString(row["BATCHNO"]).Replace("'", "").Trim();
                           obj1.P_QNT = row["OPENING"] == DBNull.Value ? 0 : Convert.ToDecimal(row["OPENING"]);
                           obj1.F_CHALAN = "";
                           string expDate = row["EXP"] == DBNull.Value ? "" : Convert.ToString(row["EXP"]);
                           if (expDate == "")
                           {
                               obj1.F_EXPDT = expDate;
                           }
                           else
                           {
                               // Expiry is stored as month and year, e.g. 15/08/2025 becomes
                               // "08/25".
                               obj1.F_EXPDT = AppClass.clsDate.getDateFormStr_British(expDate).ToString("MM/yy");
                           }
                           obj1.F_MRP = row["MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(row["MRP"]);
                           obj1.F_STRATE = row["PRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(row["PRATE"]);
                           obj1.F_CTRADE = 0;
                           obj1.F_RECSTO = RSNO;
                           obj1.F_WHATREP = ' ';
                           obj1.F_BOX = 1;
                           obj1.F_RACKNO = "";
                           obj1.F_ORMFD = row["MISC1"] == DBNull.Value ? "" : row["MISC1"].ToString();
                           obj1.F_MFD = row["MISC1"] == DBNull.Value ? "" : row["MISC1"].ToString();
                           obj1.F_REMARK = "";
                           obj1.F_BOXRT = 0;
                           obj1.F_CASERT = 0;
                           obj1.F_CASE = 1;
                           obj1.F_QNT13 = 0;
                           obj1.F_BQNT13 = 0;
                           obj1.F_GQNT1 = 0;
                           obj1.F_GQNT2 = 0;
                           obj1.F_GQNT3 = 0;
                           obj1.F_UNIT = 1;
                           obj1.F_TRADE = row["RATEA"] == DBNull.Value ? 0 : Convert.ToDecimal(row["RATEA"]);
                           obj1.F_STTYPE = 'F';
                           obj1.F_SDEAL = "";
                           obj1.F_CACR = ' ';
                           obj1.F_NORMAL = 'N';
                           obj1.F_EXUP = EntryExupStaticMember.clsPptEntryMember.F_EXUP_LOCAL;
                           clsAmsMemory.getDetailById(obj1.AMS_ID.Value);
                           // A supplier in another state makes the entry IGST rather than local.
                           if (clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD) != clsStaticMember.STATE_CODE)
                           { obj1.F_EXUP = EntryExupStaticMember.clsPptEntryMember.F_EXUP_IGST; }

                           if (obj1.F_EXUP == EntryExupStaticMember.clsPptEntryMember.F_EXUP_LOCAL)
                           {
                               obj1.F_IGSTRATE = 0;
                               obj1.F_IGSTAMT = 0;
                               obj1.F_IGST = 0;
                               // The old CGST field holds half the total rate: e.g. CGST 6 gives
                               // CGST 6, SGST 6, and IGST rate 12 for reference.
                               obj1.F_CGSTRATE = row["CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(row["CGST"]);
                               obj1.F_CGSTAMT = 0;
                               obj1.F_CGST = 0;
                               obj1.F_SGSTRATE = obj1.F_CGSTRATE;
                               obj1.F_SGSTAMT = obj1.F_CGSTAMT;
                               obj1.F_SGST = obj1.F_CGST;
                               if (obj1.F_CGSTRATE != 0)
                               { obj1.F_IGSTRATE = obj1.F_CGSTRATE * 2; }

                           }
                           else
                           {

                               obj1.F_CGSTRATE = 0;
                               obj1.F_CGSTAMT = 0;
                               obj1.F_CGST = 0;
                               obj1.F_SGSTRATE = 0;
                               obj1.F_SGSTAMT = 0;
                               obj1.F_SGST = 0;
                               // For inter-state entries the total rate is twice CGST, e.g. 9
                               // gives IGST 18, split back to 9 and 9.
                               obj1.F_IGSTRATE = row["CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(row["CGST"]) * 2;
                               obj1.F_IGSTAMT = 0;
                               obj1.F_IGST = 0;

                               if (obj1.F_IGSTRATE != 0)
                               {
                                   obj1.F_CGSTRATE = obj1.F_IGSTRATE / 2;
                                   obj1.F_SGSTRATE = obj1.F_IGSTRATE / 2;
                               }
                           }

                           obj1.F_GSTAMT = 0;
                           obj1.F_HSN = "";
                           obj1.F_CESSAMT = 0;
                           obj1.F_CESSRATE = 0;

                           // Units per pack come from an earlier PPT row for the same batch, then
                           // for the product, else 1; AMOUNT is quantity times that.
                           decimal packing = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT TOP(1) F_QNT FROM PPT WHERE F_QNT>0 AND PMS_ID='" + obj1.PMS_ID + "' AND BAT_NO='" + obj1.BAT_NO + "'");
                           if (packing == 0) { packing = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT TOP(1) F_QNT FROM PPT WHERE F_QNT>0 AND PMS_ID='" + obj1.PMS_ID + "' "); }
                           if (packing == 0) { packing = 1; }
                           obj1.AMOUNT = obj1.P_QNT * packing;
                           obj1.F_QNT = packing;
                           // Rows whose supplier code matched no party keep AMS_ID 0 and are not
                           // saved.
                           if (obj1.AMS_ID != 0 && obj1.PMS_ID != 0)
                           {
                               obj1.SavePPT();
                               RSNO++;
                           }
                       }
                   }
               }
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.ToString());
           }
       }
    }
}
