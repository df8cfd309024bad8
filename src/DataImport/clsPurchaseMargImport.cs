/*
 * Imports purchases from DBF files in two passes. Import reads DIS.DBF, keeps only purchase and
 * purchase-estimate rows, resolves each row's product and party through the PMS_OLD and AMS_OLD
 * code maps, and saves one PPT line per row with PIT_ID left null. makePitFromPpt then groups
 * every PPT line that still has no PIT_ID by party, invoice number and dates, saves a PIT invoice
 * with per-rate tax totals and writes the new PIT id onto those lines. Product and party details
 * pass through shared static holders, so each must be loaded before its fields are read.
 */
using GstBilling.AppClass;
using GstBilling.DataImport;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.OldDbaseImport;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GstBilling.DbfReader;

using OblaVio.DataImport;

namespace GstBilling.DataImport
{
    class clsPurchaseMargImport
    {
        /// <summary>
        /// A failing row shows a message and is skipped. A failure outside the loop shows a message
        /// and no invoices are built; this includes a DIS.DBF with no purchase rows, since
        /// CopyToDataTable throws on an empty sequence.
        /// </summary>
        internal void Import(BackgroundWorker bg)
        {
            try
            {
                new GstBilling.AppClass.clsMdiLoad().fillAmsList();
                clsMargDataImportStaticMember.dtBatch = ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "PROBAT.DBF");
                DataTable dtDis = ParseDBF.ReadDBF(clsMargDataImportStaticMember.dbfPath + "DIS.DBF");
                dtDis = dtDis.AsEnumerable().Where(r => r.Field<string>("FLG") == clsMargDataImportStaticMember.FLG_PURCHASE || r.Field<string>("FLG") == clsMargDataImportStaticMember.FLG_PURCHASE_ESTIMATE).CopyToDataTable();
                dtDis = clsDataTableWork.trimColumnValue(dtDis);
                AMS_OLD objOldAms = new AMS_OLD();
                DataTable dtOldAms = objOldAms.SelectAllAMS_OLD();
                PMS_OLD objOldPms = new PMS_OLD();
                DataTable dtOldPms = objOldPms.SelectAllPMS_OLD();
                if (dtDis.Rows.Count > 0)
                {
                    DataRow dr;
                    PPT objPtr = new PPT();
                    int productId = 0;
                    string flg = "";
                    // REC_STO starts at the next free number and advances only when a line is
                    // saved, so the lines saved in one run get consecutive numbers.
                    int REC_STO = objPtr.getNextRecsto();
                    for (int i = 0; i < dtDis.Rows.Count; i++)
                    {
                        clsMargDataImportStaticMember.StatusStrOfImport = "Purchase : " + i.ToString() + "/" + dtDis.Rows.Count.ToString();
                        bg.ReportProgress(0, 0);
                        dr = dtDis.Rows[i];
                        flg = dr["FLG"].ToString();
                        try
                        {
                            productId = clsDbaseImportGetProductId.getProductId(dtOldPms, dr["CODE"].ToString());
                            if (productId == 0)
                            {
                                MessageBox.Show(dr["CODE"] + " : Product Not Found...");
                                continue;
                            }

                            // Loads the product into clsPmsMemory; P_NAME and P_PACKING below are
                            // read from there, so this call must come first.
                            clsPmsMemory.getDetailById(productId);

                            DataRow drBatch = clsMargDataImportStaticMember.getBatchRowPurchase(dr);

                            DataRow drBatchTrade = clsMargDataImportStaticMember.getBatchRowPurchaseTrade(dr);

                            objPtr.M_ID = clsStaticMember.M_ID;
                            objPtr.PIT_ID = null;
                            objPtr.INVOICE_NO = dr["VCN"] == DBNull.Value ? "" : Convert.ToString(dr["VCN"]);
                            objPtr.AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtOldAms, dr["CODEP"].ToString());
                            objPtr.PMS_ID = productId;
                            objPtr.PUR_QNT = dr["QTY"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["QTY"]);
                            objPtr.S_NO = 0;
                            objPtr.P_NAME = clsPmsMemory.P_NAME;
                            objPtr.P_PACKING = clsPmsMemory.P_PACKING;
                            objPtr.BAT_NO = dr["BATCH"] == DBNull.Value ? "" : Convert.ToString(dr["BATCH"]).Replace("'", "").Trim();
                            objPtr.P_QNT = dr["QTY"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["QTY"]);


                            objPtr.F_CHALAN = "";
                            // A day/month/year expiry is stored as a two-digit month and two-digit
                            // year joined by a slash; a missing one stays empty.
                            string strDate = dr["EXP"] == DBNull.Value ? "" : Convert.ToString(dr["EXP"]);
                            if (strDate != string.Empty)
                            {
                                objPtr.F_EXPDT = clsDate.getDateFormStr_British(strDate).ToString("MM/yy");
                            }
                            else
                            {
                                objPtr.F_EXPDT = strDate;
                            }


                            objPtr.F_MRP = dr["MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["MRP"]);

                            objPtr.F_STRATE = dr["RATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["RATE"]);

                            objPtr.F_PDEAL = dr["RSM"] == DBNull.Value ? "" : Convert.ToString(dr["RSM"]);

                            objPtr.F_CTRADE = 0;

                            objPtr.F_DISC_BEF = dr["DISC1"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DISC1"]);

                            objPtr.F_DISC_AFT = dr["DISC2"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["DISC2"]);

                            objPtr.F_RECSTO = REC_STO;
                            objPtr.F_WHATREP = ' ';
                            objPtr.F_BOX = 1;
                            objPtr.F_RACKNO = "";
                            objPtr.F_ORMFD = dr["COMPANY"] == DBNull.Value ? "" : dr["COMPANY"].ToString();
                            objPtr.F_MFD = dr["COMPANY"] == DBNull.Value ? "" : dr["COMPANY"].ToString();





                            objPtr.F_REMARK = "";
                            objPtr.F_BOXRT = 0;
                            objPtr.F_CASERT = 0;
                            objPtr.F_CASE = 1;

                            objPtr.F_QNT13 = 0;
                            objPtr.F_BQNT13 = 0;
                            objPtr.F_GQNT1 = 0;
                            objPtr.F_GQNT2 = 0;
                            objPtr.F_GQNT3 = 0;

                            objPtr.F_UNIT = 1;

                            // Without a batch row the bill date is the DIS DATE; with one it is
                            // the batch's SUPDAT. The received date is always the DIS DATE, and
                            // missing dates fall back to the current time.
                            if (drBatch == null)
                            {
                                objPtr.F_DATE = dr["DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["DATE"]);
                                objPtr.F_RECDT = dr["DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["DATE"]);
                            }
                            else
                            {
                                objPtr.F_DATE = drBatch["SUPDAT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drBatch["SUPDAT"]);
                                objPtr.F_RECDT = dr["DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["DATE"]);
                            }


                            if (drBatchTrade != null)
                            {
                                objPtr.F_TRADE = drBatchTrade["RATEA"] == DBNull.Value ? 0 : Convert.ToDecimal(drBatchTrade["RATEA"]);
                            }
                            else
                            {
                                objPtr.F_TRADE = 0;
                            }

                            // Estimate rows get type C and all others F; makePitFromPpt later
                            // passes this type to getFirmId to pick the firm.
                            if (flg == clsMargDataImportStaticMember.FLG_PURCHASE_ESTIMATE)
                            {
                                objPtr.F_STTYPE = 'C';
                            }
                            else
                            {
                                objPtr.F_STTYPE = 'F';
                            }

                            objPtr.F_SDEAL = "";
                            objPtr.F_CACR = ' ';
                            objPtr.F_NORMAL = 'N';

                            // Lines start as local tax and switch to IGST when the party's state
                            // code differs from the firm's own STATE_CODE. clsAmsMemory is loaded
                            // just before the check, and a null AMS_ID makes .Value throw, so the
                            // row is skipped.
                            objPtr.F_EXUP = GstBilling.EntryExupStaticMember.clsPptEntryMember.F_EXUP_LOCAL;
                            clsAmsMemory.getDetailById(objPtr.AMS_ID.Value);
                            if (clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD) != clsStaticMember.STATE_CODE)
                            {
                                objPtr.F_EXUP = GstBilling.EntryExupStaticMember.clsPptEntryMember.F_EXUP_IGST;
                            }

                            // AMMMOUNT is the row's base amount: it fills the CGST or IGST base
                            // field and is the starting point of AMOUNT.
                            decimal gstAmt = Convert.ToDecimal(dr["AMMMOUNT"]);
                            // The DBF holds only a CGST rate and amount. Local lines copy them to
                            // SGST and set the IGST rate to twice the CGST rate with a zero IGST
                            // amount, e.g. CGST 6 gives SGST 6 and IGST rate 12.
                            if (objPtr.F_EXUP == GstBilling.EntryExupStaticMember.clsPptEntryMember.F_EXUP_LOCAL)
                            {
                                objPtr.F_IGSTRATE = objPtr.F_IGSTAMT = objPtr.F_IGST = 0;

                                objPtr.F_CGSTRATE = dr["CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["CGST"]);
                                objPtr.F_CGSTAMT = gstAmt;
                                objPtr.F_CGST = dr["CGSTAMO"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["CGSTAMO"]);

                                objPtr.F_SGSTRATE = objPtr.F_CGSTRATE;
                                objPtr.F_SGSTAMT = objPtr.F_CGSTAMT;
                                objPtr.F_SGST = objPtr.F_CGST;

                                if (objPtr.F_CGSTRATE != 0)
                                {
                                    objPtr.F_IGSTRATE = objPtr.F_CGSTRATE * 2;
                                }
                            }
                            else
                            {
                                // Other lines double the CGST figures into IGST and halve the rate
                                // back into CGST and SGST: CGST 9 and CGSTAMO 45 give IGST rate 18
                                // and IGST 90, with CGST and SGST rates of 9 and zero CGST and
                                // SGST amounts.
                                objPtr.F_CGSTRATE = objPtr.F_CGSTAMT = objPtr.F_CGST = objPtr.F_SGSTRATE = objPtr.F_SGSTAMT = objPtr.F_SGST = 0;

                                objPtr.F_IGSTRATE = dr["CGST"] == DBNull.Value ? 0 : (Convert.ToDecimal(dr["CGST"])) * 2;
                                objPtr.F_IGSTAMT = gstAmt;
                                objPtr.F_IGST = dr["CGSTAMO"] == DBNull.Value ? 0 : (Convert.ToDecimal(dr["CGSTAMO"])) * 2;

                                if (objPtr.F_IGSTRATE != 0)
                                {
                                    objPtr.F_CGSTRATE = objPtr.F_IGSTRATE / 2;
                                    objPtr.F_SGSTRATE = objPtr.F_IGSTRATE / 2;
                                }
                            }

                            objPtr.F_GSTAMT = 0;
                            objPtr.F_HSN = "";
                            objPtr.F_CESSAMT = 0;
                            objPtr.F_CESSRATE = 0;

                            // Total is the base plus all tax: base 1000 with CGSTAMO 60 gives 1000
                            // + 60 + 60 = 1120 as local tax, and 1000 + 120 = 1120 as IGST.
                            objPtr.AMOUNT = gstAmt + objPtr.F_CGST + objPtr.F_SGST + objPtr.F_IGST;
                            // F_QNT is the total per unit, e.g. 1120 over 10 units gives 112. A
                            // zero total gives 0 without dividing, but a nonzero total with a zero
                            // quantity throws, and the row is skipped.
                            if (objPtr.AMOUNT == 0)
                            {

                                objPtr.F_QNT = 0;

                            }
                            else
                            {
                                objPtr.F_QNT = objPtr.AMOUNT / objPtr.P_QNT;

                            }
                            // Rows that resolve to no party are not saved and do not use up a
                            // REC_STO number.
                            if (objPtr.AMS_ID != 0 && objPtr.PMS_ID != 0)
                            {
                                objPtr.SavePPT();
                                REC_STO++;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    // Runs after every line has been saved, so each invoice sums the full set of
                    // its lines.
                    makePitFromPpt();
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Each distinct unlinked header becomes one PIT. Lines from earlier runs that were never
        /// linked are picked up as well, because the only filter is PIT_ID IS NULL. There is no
        /// try/catch here, so a failure ends the method inside Import's outer handler and leaves
        /// the remaining headers unlinked.
        /// </summary>
        private void makePitFromPpt()
        {
            PIT objPit = null;
            // CONVERT style 103 returns the dates as dd/mm/yyyy text with no time part; the
            // queries below turn them back into MM/dd/yyyy literals.
            DataTable dtPpt = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT DISTINCT AMS_ID,INVOICE_NO,CONVERT(VARCHAR(10),F_DATE,103) AS F_DATE,CONVERT(VARCHAR(10),F_RECDT,103) AS F_RECDT,F_EXUP,F_STTYPE FROM PPT WHERE PIT_ID IS NULL");
            for (int i = 0; i < dtPpt.Rows.Count; i++)
            {
                DataRow drPpt = dtPpt.Rows[i];
                objPit = new PIT();
                // Sums one row per CGST/IGST rate pair for this party, invoice and both dates;
                // F_EXUP and F_STTYPE are not part of the filter. Quotes in the invoice number are
                // doubled for the SQL literal.
                DataTable dtpPit = GstBilling.DbClass.clsQueryClass.getDataTable("SELECT SUM(AMOUNT) AS AMOUNT,SUM(F_CGSTAMT) AS F_CGSTAMT,SUM(F_CGST) AS F_CGST,SUM(F_IGSTAMT) AS F_IGSTAMT,SUM(F_IGST) AS F_IGST,F_CGSTRATE,F_IGSTRATE FROM PPT WHERE AMS_ID='" + drPpt["AMS_ID"] + "' AND INVOICE_NO='" + drPpt["INVOICE_NO"].ToString().Replace("'", "''") + "' AND F_DATE='" + clsDate.getDateFormStr_British(drPpt["F_DATE"].ToString()).ToString("MM/dd/yyyy") + "' AND F_RECDT='" + clsDate.getDateFormStr_British(drPpt["F_RECDT"].ToString()).ToString("MM/dd/yyyy") + "' GROUP BY F_CGSTRATE,F_IGSTRATE");
                if (dtpPit.Rows.Count > 0)
                {

                    objPit.M_ID = clsStaticMember.M_ID;
                    objPit.INVOICE_NO = drPpt["INVOICE_NO"].ToString();
                    objPit.INV_DATE = clsDate.getDateFormStr_British(drPpt["F_DATE"].ToString());
                    objPit.AMS_ID = (int)drPpt["AMS_ID"];
                    objPit.INV_CAL_AM = 0;
                    objPit.INV_DIS_AM = 0;
                    objPit.F_RECDT = clsDate.getDateFormStr_British(drPpt["F_RECDT"].ToString());
                    objPit.F_CACR = 'R';
                    objPit.F_STTYPE = drPpt["F_STTYPE"].ToString()[0];
                    objPit.BNAME_ID = clsStaticMember.getFirmId(objPit.F_STTYPE.ToString());

                    for (int j = 0; j < dtpPit.Rows.Count; j++)
                    {
                        DataRow dr = dtpPit.Rows[j];
                        // Each grouped row fills one rate slab by assignment. Local lines map CGST
                        // rates 0, 2.5, 6, 9 and 14 to the 0, 5, 12, 18 and 28 slabs, with the
                        // summed base in the TCSG field and the summed CGST in both the CGST and
                        // SGST fields, since the import copies CGST into SGST. Any other rate
                        // fills no slab.
                        if (drPpt["F_EXUP"].ToString()[0] == clsPitEntryMember.F_EXUP_LOCAL)
                        {
                            if (Convert.ToDecimal(dr["F_CGSTRATE"]) == 0)
                            {
                                objPit.F_TGST0 = Convert.ToDecimal(dr["F_CGSTAMT"]);
                            }
                            else if (Convert.ToDecimal(dr["F_CGSTRATE"]) == 2.5m)
                            {
                                objPit.F_TCSG5 = Convert.ToDecimal(dr["F_CGSTAMT"]);
                                objPit.F_SGST5 = Convert.ToDecimal(dr["F_CGST"]);
                                objPit.F_CGST5 = Convert.ToDecimal(dr["F_CGST"]);
                            }
                            else if (Convert.ToDecimal(dr["F_CGSTRATE"]) == 6)
                            {
                                objPit.F_TCSG12 = Convert.ToDecimal(dr["F_CGSTAMT"]);
                                objPit.F_SGST12 = Convert.ToDecimal(dr["F_CGST"]);
                                objPit.F_CGST12 = Convert.ToDecimal(dr["F_CGST"]);
                            }
                            else if (Convert.ToDecimal(dr["F_CGSTRATE"]) == 9)
                            {
                                objPit.F_TCSG18 = Convert.ToDecimal(dr["F_CGSTAMT"]);
                                objPit.F_SGST18 = Convert.ToDecimal(dr["F_CGST"]);
                                objPit.F_CGST18 = Convert.ToDecimal(dr["F_CGST"]);
                            }
                            else if (Convert.ToDecimal(dr["F_CGSTRATE"]) == 14)
                            {
                                objPit.F_TCSG28 = Convert.ToDecimal(dr["F_CGSTAMT"]);
                                objPit.F_SGST28 = Convert.ToDecimal(dr["F_CGST"]);
                                objPit.F_CGST28 = Convert.ToDecimal(dr["F_CGST"]);
                            }
                        }
                        else
                        {
                            // IGST lines map IGST rates 0, 5, 12, 18 and 28 directly to the
                            // matching slabs, taking the base and tax from the IGST sums; any
                            // other rate fills no slab.
                            if (Convert.ToDecimal(dr["F_IGSTRATE"]) == 0)
                            {
                                objPit.F_TGST0 = Convert.ToDecimal(dr["F_CGSTAMT"]);
                            }
                            else if (Convert.ToDecimal(dr["F_IGSTRATE"]) == 5)
                            {
                                objPit.F_IGSTAM5 = Convert.ToDecimal(dr["F_IGSTAMT"]);
                                objPit.F_IGST5 = Convert.ToDecimal(dr["F_IGST"]);
                            }
                            else if (Convert.ToDecimal(dr["F_IGSTRATE"]) == 12)
                            {
                                objPit.F_IGSTAM12 = Convert.ToDecimal(dr["F_IGSTAMT"]);
                                objPit.F_IGST12 = Convert.ToDecimal(dr["F_IGST"]);
                            }
                            else if (Convert.ToDecimal(dr["F_IGSTRATE"]) == 18)
                            {
                                objPit.F_IGSTAM18 = Convert.ToDecimal(dr["F_IGSTAMT"]);
                                objPit.F_IGST18 = Convert.ToDecimal(dr["F_IGST"]);
                            }
                            else if (Convert.ToDecimal(dr["F_IGSTRATE"]) == 28)
                            {
                                objPit.F_IGSTAM28 = Convert.ToDecimal(dr["F_IGSTAMT"]);
                                objPit.F_IGST28 = Convert.ToDecimal(dr["F_IGST"]);
                            }
                        }

                        objPit.F_GSTAMT = 0;
                        objPit.F_CESSAMT = 0;
                    }

                    objPit.F_DUEDT = DateTime.Now;
                    objPit.F_REMARK = "";
                    objPit.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_NORMAL;
                    objPit.F_TQTY = 0;
                    objPit.F_REC_PIT = 0;
                    objPit.F_EXUP = drPpt["F_EXUP"].ToString()[0];
                    objPit.F_PDAMT = 0;
                    objPit.F_ACOF = null;
                    objPit.F_FREIGHT = 0;
                    objPit.F_EXPNARR = "";

                    objPit.INV_ADJ_AM = 0;
                    // Adds every slab's base and tax. One local 12 slab with base 1000 and CGST 60
                    // gives 1000 + 60 + 60 = 1120, which matches that group's summed PPT AMOUNT.
                    objPit.INV_TOT_AM = objPit.F_TGST0 + objPit.F_TCSG5 + objPit.F_SGST5 + objPit.F_CGST5 + objPit.F_TCSG12 + objPit.F_SGST12 + objPit.F_CGST12 + objPit.F_TCSG18 + objPit.F_SGST18 + objPit.F_CGST18 + objPit.F_TCSG28 + objPit.F_SGST28 + objPit.F_CGST28 + objPit.F_IGSTAM5 + objPit.F_IGST5 + objPit.F_IGSTAM12 + objPit.F_IGST12 + objPit.F_IGSTAM18 + objPit.F_IGST18 + objPit.F_IGSTAM28 + objPit.F_IGST28;

                    objPit.SavePIT();
                    // Links the lines by party, invoice and both dates, using objPit.ID after
                    // SavePIT; this keeps them out of the PIT_ID IS NULL selection on later calls.
                    GstBilling.DbClass.clsQueryClass.ExcuteQuery("UPDATE PPT SET PIT_ID='" + objPit.ID + "' WHERE AMS_ID='" + drPpt["AMS_ID"] + "' AND INVOICE_NO='" + drPpt["INVOICE_NO"].ToString().Replace("'", "''") + "' AND F_DATE='" + clsDate.getDateFormStr_British(drPpt["F_DATE"].ToString()).ToString("MM/dd/yyyy") + "' AND F_RECDT='" + clsDate.getDateFormStr_British(drPpt["F_RECDT"].ToString()).ToString("MM/dd/yyyy") + "'");

                }
            }
        }
    }
}
