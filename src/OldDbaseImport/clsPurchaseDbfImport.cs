/*
 * Copies one year of purchase data from dBase tables, named with the dBaseYear suffix, into the
 * SQL tables behind the PIT, PPT and FAT classes, reporting progress through a BackgroundWorker.
 * Import first posts the cash and credit purchase ledger rows, then walks every PIT header, saves
 * it when its party code maps to a non-zero id, and saves that invoice's PPT lines under the new
 * header id. It then bulk-inserts, with no header link, each dBase PPT row whose F_RECSTO is not
 * yet in SQL. Party and product codes become ids by lookups in the AMS_OLD and PMS_OLD tables,
 * which are loaded once and passed to every step. A party or product code that maps to 0 keeps its
 * row from being saved, except the FAT V_NO field.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
namespace GstBilling.OldDbaseImport
{
    /// <summary>
    /// Has no fields, so each run builds all of its state inside Import and the helpers it calls.
    /// </summary>
    class clsPurchaseDbfImport
    {
        /// <summary>
        /// Entry point, run on the worker thread behind bg. The order matters: FAT rows first, then
        /// headers with their lines, then the leftover lines. importOldPpt decides what is left
        /// over by reading the F_RECSTO values that the header loop has just written.
        /// </summary>
        internal void Import(System.ComponentModel.BackgroundWorker bg)
        {
            try
            {
                // dBase reader; each helper here creates its own instance, and table names are
                // built by appending clsDbaseImportStaticMember.dBaseYear to the base name.
                clsDbaseImportQueryClassDbase MyDb = new clsDbaseImportQueryClassDbase();
                DataTable dtPit = MyDb.GetDataTableDbf("SELECT INVOICE_NO, INV_DATE,C_CODE, INV_CAL_AM, INV_DIS_AM, INV_ADJ_AM, INV_TOT_AM, F_RECDT, F_EXUP, F_CSDR, F_STTYPE, F_TGST0, F_TCSG5, F_SGST5, F_CGST5, F_TCSG12, F_SGST12, F_CGST12, F_TCSG18, F_SGST18, F_CGST18, F_TCSG28, F_SGST28, F_CGST28, F_IGSTAM5, F_IGST5, F_IGSTAM12, F_IGST12, F_IGSTAM18, F_IGST18, F_IGSTAM28, F_IGST28, F_GSTAMT, F_CESSAMT,F_DUEDT, F_REMARK, F_BILLTYPE, F_TQTY, F_REC_PIT, F_PDAMT,F_CHALLAN,F_FREIGHT FROM PIT" + clsDbaseImportStaticMember.dBaseYear);

                // Sorted by F_REC_PIT descending. getPpt keeps this order, so each invoice's lines
                // are saved in that order, and importOldPpt walks the rows in the same order.
                DataTable dtPpt = MyDb.GetDataTableDbf("SELECT INVOICE_NO,P_CODE,F_PCODE, PUR_QNT, S_NO, P_NAME, P_PACKING, BAT_NO, P_QNT, F_QNT, AMOUNT, F_DATE, F_RECDT, F_CHALLAN, F_EXPDT, F_MRP, F_TRADE, F_STRATE, F_STTYPE, F_SDEAL, F_PDEAL, F_CTRADE, F_DISC_BEF, F_DISC_AFT, F_RECSTO, F_WHATREP, F_BOX, F_CACR, F_NORMAL, F_RACKNO, F_ORMFD,F_MFD, F_EXUP, F_REMARK, F_BOXRT, F_CASERT, F_CASE, F_QNT13, F_BQNT13, F_GQNT1, F_GQNT2, F_GQNT3,F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_GSTAMT, F_HSN, F_CESSAMT, F_CESSRATE,F_REC_PIT FROM PPT" + clsDbaseImportStaticMember.dBaseYear +" ORDER BY F_REC_PIT DESC");

                AMS_OLD ams_old = new AMS_OLD();
                // Loaded once and handed to every party lookup below, so a code missing from this
                // table gives id 0 everywhere.
                DataTable dtAmsOld = ams_old.SelectAllAMS_OLD();

                PMS_OLD pms_old = new PMS_OLD();
                // Product counterpart of dtAmsOld, used for the PMS_ID of each line.
                DataTable dtPmsOld = pms_old.SelectAllPMS_OLD();

                // Runs before the invoice loop and uses only dtAmsOld, so ledger rows are posted
                // even when the PIT table is empty.
                importPurchaseFat(dtAmsOld);

                if (dtPit.Rows.Count > 0)
                {
                    DataRow drPit;
                    // One PIT and one PPT object are reused for every row. Each field is
                    // reassigned on every pass so that no value carries over from the previous
                    // invoice.
                    PIT pit = new PIT();
                    PPT ppt = new PPT();
                    for (int i = 0; i < dtPit.Rows.Count; i++)
                    {
                        // Index i is zero-based, so the counter reads 0/N on the first row and
                        // N-1/N on the last. The percentage passed to ReportProgress is always 0;
                        // the text in StatusStrOfImport carries the progress.
                        clsDbaseImportStaticMember.StatusStrOfImport = "Purchase : " + "" + i.ToString() + "/" + dtPit.Rows.Count.ToString();
                        bg.ReportProgress(0, 0);

                        drPit = dtPit.Rows[i];

                        // Every header is stamped with the current M_ID from clsStaticMember.
                        pit.M_ID = clsStaticMember.M_ID;
                        pit.INVOICE_NO = drPit["INVOICE_NO"] == DBNull.Value ? "" : Convert.ToString(drPit["INVOICE_NO"]);
                        // A missing invoice date becomes the time of the import, not a date from
                        // the dBase data.
                        pit.INV_DATE = drPit["INV_DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drPit["INV_DATE"]);

                        // Yields 0 when C_CODE has no match in dtAmsOld. That 0 is tested further
                        // down to decide whether the header and its lines are saved.
                        pit.AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drPit["C_CODE"].ToString());

                        pit.INV_CAL_AM = drPit["INV_CAL_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["INV_CAL_AM"]);
                        pit.INV_DIS_AM = drPit["INV_DIS_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["INV_DIS_AM"]);
                        pit.INV_ADJ_AM = drPit["INV_ADJ_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["INV_ADJ_AM"]);
                        pit.INV_TOT_AM = drPit["INV_TOT_AM"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["INV_TOT_AM"]);
                        pit.F_RECDT = drPit["F_RECDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drPit["F_RECDT"]);
                        // The header's F_CACR comes from the dBase column F_CSDR, not from a
                        // column of the same name.
                        pit.F_CACR = drPit["F_CSDR"] == DBNull.Value ? ' ' : Convert.ToChar(drPit["F_CSDR"]);
                        // Using "as string" turns DBNull, or any non-string value, into null
                        // before it is passed to getSttypeOfSql.
                        pit.F_STTYPE = clsDbaseImportStaticMember.getSttypeOfSql(drPit["F_STTYPE"] as string);
                        // The firm id is looked up from the tax type just converted, so the
                        // header's firm follows its F_STTYPE value.
                        pit.BNAME_ID = clsStaticMember.getFirmId(pit.F_STTYPE.ToString());
                        pit.F_TGST0 = drPit["F_TGST0"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_TGST0"]);
                        pit.F_TCSG5 = drPit["F_TCSG5"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_TCSG5"]);
                        pit.F_SGST5 = drPit["F_SGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_SGST5"]);
                        pit.F_CGST5 = drPit["F_CGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_CGST5"]);
                        pit.F_TCSG12 = drPit["F_TCSG12"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_TCSG12"]);
                        pit.F_SGST12 = drPit["F_SGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_SGST12"]);
                        pit.F_CGST12 = drPit["F_CGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_CGST12"]);
                        pit.F_TCSG18 = drPit["F_TCSG18"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_TCSG18"]);
                        pit.F_SGST18 = drPit["F_SGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_SGST18"]);
                        pit.F_CGST18 = drPit["F_CGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_CGST18"]);
                        pit.F_TCSG28 = drPit["F_TCSG28"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_TCSG28"]);
                        pit.F_SGST28 = drPit["F_SGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_SGST28"]);
                        pit.F_CGST28 = drPit["F_CGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_CGST28"]);
                        pit.F_IGSTAM5 = drPit["F_IGSTAM5"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_IGSTAM5"]);
                        pit.F_IGST5 = drPit["F_IGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_IGST5"]);
                        pit.F_IGSTAM12 = drPit["F_IGSTAM12"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_IGSTAM12"]);
                        pit.F_IGST12 = drPit["F_IGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_IGST12"]);
                        pit.F_IGSTAM18 = drPit["F_IGSTAM18"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_IGSTAM18"]);
                        pit.F_IGST18 = drPit["F_IGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_IGST18"]);
                        pit.F_IGSTAM28 = drPit["F_IGSTAM28"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_IGSTAM28"]);
                        pit.F_IGST28 = drPit["F_IGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_IGST28"]);
                        pit.F_GSTAMT = drPit["F_GSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_GSTAMT"]);
                        pit.F_CESSAMT = drPit["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_CESSAMT"]);
                        pit.F_DUEDT = drPit["F_DUEDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drPit["F_DUEDT"]);
                        pit.F_REMARK = drPit["F_REMARK"] == DBNull.Value ? "" : Convert.ToString(drPit["F_REMARK"]);
                        // A missing bill type falls back to clsPitEntryMember.F_BILLTYPE_NORMAL,
                        // so such rows never take the inward-services branch below.
                        pit.F_BILLTYPE = drPit["F_BILLTYPE"] == DBNull.Value ? clsPitEntryMember.F_BILLTYPE_NORMAL : Convert.ToChar(drPit["F_BILLTYPE"]);
                        pit.F_TQTY = drPit["F_TQTY"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_TQTY"]);
                        pit.F_REC_PIT = drPit["F_REC_PIT"] == DBNull.Value ? 0 : Convert.ToInt32(drPit["F_REC_PIT"]);
                        pit.F_EXUP = drPit["F_EXUP"] == DBNull.Value ? ' ' : Convert.ToChar(drPit["F_EXUP"]);
                        // The paid amount is not copied from the F_PDAMT column; every imported
                        // header starts at 0.
                        pit.F_PDAMT = 0;

                        // Only inward-services bills read F_CHALLAN, and they read it as a party
                        // code, resolved to an id in F_ACOF. A DBNull F_CHALLAN gives null rather
                        // than a lookup.
                        if (pit.F_BILLTYPE == clsPitEntryMember.F_BILLTYPE_INWARD_SERVICES)
                        {
                            pit.F_ACOF = (drPit["F_CHALLAN"] == DBNull.Value) ? null : (int?)clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drPit["F_CHALLAN"].ToString());
                        }
                        else
                        {
                            // Needed because the pit object is reused: without it an
                            // inward-services F_ACOF would carry over to the next ordinary bill.
                            pit.F_ACOF = null;
                        }

                        pit.F_FREIGHT = drPit["F_FREIGHT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPit["F_FREIGHT"]);
                        // No narration exists in the dBase header, so it is saved as an empty
                        // string.
                        pit.F_EXPNARR = "";

                        // Stays 0 when the header is not saved, which also skips its lines below.
                        int PitId = 0;
                        if (pit.AMS_ID != 0)
                        {
                            // pit.ID is read right after SavePIT and used as the parent id for the
                            // lines. Rows whose C_CODE did not map to a party are never saved.
                            pit.SavePIT();
                            PitId = pit.ID;
                        }

                        if (PitId > 0)
                        {
                            // The date and record-number arguments reuse the header fields above,
                            // which already fell back to defaults for DBNull values.
                            DataTable dtPptNew = getPpt(dtPpt, drPit["INVOICE_NO"].ToString(), drPit["C_CODE"].ToString(), pit.INV_DATE, pit.F_RECDT, pit.F_REC_PIT);

                            // getPpt returns a table with no columns and no rows when nothing
                            // matches, so an invoice without lines skips this block.
                            if (dtPptNew.Rows.Count > 0)
                            {
                                for (int j = 0; j < dtPptNew.Rows.Count; j++)
                                {

                                    DataRow drPpt = dtPptNew.Rows[j];

                                    ppt.M_ID = clsStaticMember.M_ID;

                                    // Every line of this invoice points to the header id just
                                    // saved.
                                    ppt.PIT_ID = PitId;
                                    // Packing text is turned into a unit count. A missing packing
                                    // gives 1, so dividing by it below leaves the quantity as it
                                    // is.
                                    int unit = drPpt["P_PACKING"] == DBNull.Value ? 1 : clsProductPacking.getUnitFromPacking((string)drPpt["P_PACKING"]);
                                    ppt.INVOICE_NO = drPpt["INVOICE_NO"] == DBNull.Value ? "" : Convert.ToString(drPpt["INVOICE_NO"]);
                                    ppt.AMS_ID = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drPpt["F_PCODE"].ToString());
                                    ppt.PMS_ID = clsDbaseImportGetProductId.getProductId(dtPmsOld, drPpt["P_CODE"].ToString());
                                    ppt.PUR_QNT = drPpt["PUR_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["PUR_QNT"]);
                                    ppt.S_NO = drPpt["S_NO"] == DBNull.Value ? 0 : Convert.ToInt32(drPpt["S_NO"]);
                                    ppt.P_NAME = drPpt["P_NAME"] == DBNull.Value ? "" : Convert.ToString(drPpt["P_NAME"]);
                                    ppt.P_PACKING = drPpt["P_PACKING"] == DBNull.Value ? "" : Convert.ToString(drPpt["P_PACKING"]);
                                    ppt.BAT_NO = drPpt["BAT_NO"] == DBNull.Value ? "" : Convert.ToString(drPpt["BAT_NO"]);

                                    // In retail mode the stored quantity is divided by the unit
                                    // count. With a unit of 10, a dBase P_QNT of 50 is saved as 5;
                                    // in other modes it is saved as 50.
                                    if (clsDbaseImportStaticMember.IsRetail)
                                    {
                                        ppt.P_QNT = (drPpt["P_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["P_QNT"])) / unit;
                                    }
                                    else
                                    {
                                        ppt.P_QNT = drPpt["P_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["P_QNT"]);
                                    }
                                    ppt.F_QNT = drPpt["F_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_QNT"]);
                                    ppt.AMOUNT = drPpt["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["AMOUNT"]);
                                    ppt.F_DATE = drPpt["F_DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drPpt["F_DATE"]);
                                    ppt.F_RECDT = drPpt["F_RECDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drPpt["F_RECDT"]);
                                    ppt.F_CHALAN = drPpt["F_CHALLAN"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_CHALLAN"]);
                                    ppt.F_EXPDT = drPpt["F_EXPDT"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_EXPDT"]);
                                    ppt.F_MRP = drPpt["F_MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_MRP"]);
                                    ppt.F_TRADE = drPpt["F_TRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_TRADE"]);
                                    ppt.F_STRATE = drPpt["F_STRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_STRATE"]);
                                    // Read from the header row drPit, not from the line, so every
                                    // line of an invoice gets the header's tax type.
                                    ppt.F_STTYPE = clsDbaseImportStaticMember.getSttypeOfSql(drPit["F_STTYPE"] as string);
                                    ppt.F_SDEAL = drPpt["F_SDEAL"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_SDEAL"]);
                                    ppt.F_PDEAL = drPpt["F_PDEAL"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_PDEAL"]);
                                    ppt.F_CTRADE = drPpt["F_CTRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CTRADE"]);
                                    ppt.F_DISC_BEF = drPpt["F_DISC_BEF"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_DISC_BEF"]);
                                    ppt.F_DISC_AFT = drPpt["F_DISC_AFT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_DISC_AFT"]);
                                    ppt.F_RECSTO = drPpt["F_RECSTO"] == DBNull.Value ? 0 : Convert.ToInt32(drPpt["F_RECSTO"]);
                                    ppt.F_WHATREP = drPpt["F_WHATREP"] == DBNull.Value ? ' ' : Convert.ToChar(drPpt["F_WHATREP"]);
                                    // A missing box count or case count (F_CASE below) defaults to
                                    // 1 in this loop.
                                    ppt.F_BOX = drPpt["F_BOX"] == DBNull.Value ? 1 : Convert.ToInt32(drPpt["F_BOX"]);
                                    ppt.F_CACR = drPpt["F_CACR"] == DBNull.Value ? ' ' : Convert.ToChar(drPpt["F_CACR"]);
                                    ppt.F_NORMAL = drPpt["F_NORMAL"] == DBNull.Value ? ' ' : Convert.ToChar(drPpt["F_NORMAL"]);
                                    ppt.F_RACKNO = drPpt["F_RACKNO"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_RACKNO"]);
                                    ppt.F_ORMFD = drPpt["F_ORMFD"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_ORMFD"]);
                                    ppt.F_MFD = drPpt["F_MFD"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_MFD"]);
                                    ppt.F_EXUP = drPpt["F_EXUP"] == DBNull.Value ? ' ' : Convert.ToChar(drPpt["F_EXUP"]);
                                    ppt.F_REMARK = drPpt["F_REMARK"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_REMARK"]);
                                    ppt.F_BOXRT = drPpt["F_BOXRT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_BOXRT"]);
                                    ppt.F_CASERT = drPpt["F_CASERT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CASERT"]);
                                    ppt.F_CASE = drPpt["F_CASE"] == DBNull.Value ? 1 : Convert.ToInt32(drPpt["F_CASE"]);
                                    // F_QNT13 and F_BQNT13 follow the same retail division as
                                    // P_QNT, using the same unit.
                                    if (clsDbaseImportStaticMember.IsRetail)
                                    {
                                        ppt.F_QNT13 = (drPpt["F_QNT13"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_QNT13"])) / unit;
                                        ppt.F_BQNT13 = (drPpt["F_BQNT13"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_BQNT13"])) / unit;
                                    }
                                    else
                                    {
                                        ppt.F_QNT13 = drPpt["F_QNT13"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_QNT13"]);
                                        ppt.F_BQNT13 = drPpt["F_BQNT13"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_BQNT13"]);
                                    }
                                    ppt.F_GQNT1 = drPpt["F_GQNT1"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_GQNT1"]);
                                    ppt.F_GQNT2 = drPpt["F_GQNT2"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_GQNT2"]);
                                    ppt.F_GQNT3 = drPpt["F_GQNT3"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_GQNT3"]);
                                    // Works out the same unit again from P_PACKING and stores it
                                    // with the line, so that a quantity divided above can be
                                    // scaled back.
                                    ppt.F_UNIT = drPpt["P_PACKING"] == DBNull.Value ? 1 : clsProductPacking.getUnitFromPacking((string)drPpt["P_PACKING"]);
                                    ppt.F_CGSTRATE = drPpt["F_CGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CGSTRATE"]);
                                    ppt.F_CGSTAMT = drPpt["F_CGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CGSTAMT"]);
                                    ppt.F_CGST = drPpt["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CGST"]);
                                    ppt.F_SGSTRATE = drPpt["F_SGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_SGSTRATE"]);
                                    ppt.F_SGSTAMT = drPpt["F_SGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_SGSTAMT"]);
                                    ppt.F_SGST = drPpt["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_SGST"]);
                                    ppt.F_IGSTRATE = drPpt["F_IGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_IGSTRATE"]);
                                    ppt.F_IGSTAMT = drPpt["F_IGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_IGSTAMT"]);
                                    ppt.F_IGST = drPpt["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_IGST"]);
                                    ppt.F_GSTAMT = drPpt["F_GSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_GSTAMT"]);
                                    ppt.F_HSN = drPpt["F_HSN"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_HSN"]);
                                    ppt.F_CESSAMT = drPpt["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CESSAMT"]);
                                    ppt.F_CESSRATE = drPpt["F_CESSRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CESSRATE"]);

                                    // A line is saved only when both its party (F_PCODE) and its
                                    // product (P_CODE) resolve to non-zero ids; otherwise it is
                                    // dropped here.
                                    if (ppt.AMS_ID != 0 && ppt.PMS_ID != 0)
                                    {
                                        ppt.SavePPT();
                                    }
                                }
                            }
                        }


                    }

                }
                // Runs over the full dBase PPT table, not only lines of saved invoices; lines
                // already written above are filtered out there by F_RECSTO.
                importOldPpt(dtPpt, dtPmsOld, dtAmsOld, bg);
            }
            catch (Exception ex)
            {
                // Any exception stops the whole import, including importOldPpt. The full exception
                // text is shown, and rows saved before the failure stay saved.
                MessageBox.Show(ex.ToString());
            }

        }



        /// <summary>
        /// Returns the rows of dt whose INVOICE_NO and F_PCODE equal the given strings, in the
        /// order they have in dt.
        /// </summary>
        private DataTable getPpt(DataTable dt, string invNo, string partyCode, DateTime invDt, DateTime recDt, int REC_PIT)
        {
            DataTable dtPpt = new DataTable();
            try
            {
                // Field<string> yields null for DBNull, so a line with a missing invoice number or
                // party code never matches.
                dtPpt = dt.AsEnumerable()
                               .Where(r => r.Field<string>("INVOICE_NO") == invNo && r.Field<string>("F_PCODE") == partyCode)
                               .CopyToDataTable();
            }
            catch (Exception)
            {

            }

            return dtPpt;
        }

        /// <summary>
        /// Posts the cash and credit purchase entries from the dBase FAT table to FAT. Amounts are
        /// signed by the debit/credit flag, and a narration is built from the bill number.
        /// </summary>
        void importPurchaseFat(DataTable dtAmsOld)
        {
            clsDbaseImportQueryClassDbase MyDb = new clsDbaseImportQueryClassDbase();
            // Only rows whose ENTRY equals the cash-purchase or credit-purchase constant from
            // clsFatStaticMember are read.
            DataTable dt = MyDb.GetDataTableDbf("SELECT [DATE], V_NO, A_CODE, [ENTRY], PARTICULAR, DBT_CDT, AMOUNT, F_COMP, F_BDATE, F_BILLNO, F_CONTROL, F_RECONC FROM FAT" + clsDbaseImportStaticMember.dBaseYear + " WHERE [ENTRY]='" + clsFatStaticMember.CASH_PURCHASE + "' OR [ENTRY]='" + clsFatStaticMember.CREDIT_PURCHASE + "'");
            if (dt.Rows.Count > 0)
            {
                // One FAT object is reused for all rows. Each field below is reassigned on every
                // pass so that no value carries over from the previous row.
                FAT fat = new FAT();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];

                    fat.F_DATE = (dr["DATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["DATE"]));
                    fat.A_CODE = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, dr["A_CODE"].ToString());

                    // V_NO is treated as a party code. When it is missing, the row's own A_CODE is
                    // looked up in its place, so V_NO then holds the same id as A_CODE.
                    if (dr["V_NO"] != DBNull.Value)
                    {
                        fat.V_NO = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, dr["V_NO"].ToString());
                    }
                    else
                    {
                        fat.V_NO = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, dr["A_CODE"].ToString());
                    }

                    fat.ENTRY = dr["ENTRY"] == DBNull.Value ? "" : Convert.ToString(dr["ENTRY"]);
                    // F_BILLNO is filled from PARTICULAR, the same text that is added to the
                    // narration below.
                    fat.F_BILLNO = dr["PARTICULAR"] == DBNull.Value ? "" : Convert.ToString(dr["PARTICULAR"]);
                    fat.DBT_CDT = dr["DBT_CDT"] == DBNull.Value ? ' ' : Convert.ToChar(dr["DBT_CDT"]);
                    fat.AMOUNT = dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);

                    // Debit rows are stored negated with a "To" narration; every other flag,
                    // including a blank from DBNull, keeps the sign and gets "By". A 'D'
                    // cash-purchase row of 500 with PARTICULAR "45" is saved as -500 with "To Cash
                    // Purchase Bill No. 45".
                    if (fat.DBT_CDT == 'D')
                    {
                        fat.AMOUNT = fat.AMOUNT * (-1);
                        if (fat.ENTRY == clsFatStaticMember.CASH_PURCHASE)
                        {
                            fat.PARTICULAR = "To Cash Purchase Bill No. " + (dr["PARTICULAR"] == DBNull.Value ? "" : Convert.ToString(dr["PARTICULAR"]));
                        }
                        else
                        {
                            fat.PARTICULAR = "To Credit Purchase Bill No. " + (dr["PARTICULAR"] == DBNull.Value ? "" : Convert.ToString(dr["PARTICULAR"]));
                        }
                    }
                    else
                    {
                        // Any ENTRY other than the cash constant is worded as a credit purchase;
                        // the query above only returns those two values.
                        if (fat.ENTRY == clsFatStaticMember.CASH_PURCHASE)
                        {
                            fat.PARTICULAR = "By Cash Purchase Bill No. " + (dr["PARTICULAR"] == DBNull.Value ? "" : Convert.ToString(dr["PARTICULAR"]));
                        }
                        else
                        {
                            fat.PARTICULAR = "By Credit Purchase Bill No. " + (dr["PARTICULAR"] == DBNull.Value ? "" : Convert.ToString(dr["PARTICULAR"]));
                        }
                    }

                    // F_COMP goes through the same tax-type conversion as the headers' F_STTYPE; a
                    // DBNull becomes null through "as string".
                    fat.F_COMP = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_COMP"] as string);
                    // A missing bill date becomes the time of the import.
                    fat.F_BDATE = dr["F_BDATE"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["F_BDATE"]);
                    fat.F_RECONC = dr["F_RECONC"] == DBNull.Value ? ' ' : Convert.ToChar(dr["F_RECONC"]);

                    // Rows whose A_CODE maps to party id 0 are not saved.
                    if (fat.A_CODE != 0 || fat.A_CODE == null)
                    {
                        fat.SaveFAT();
                    }


                }

            }
        }

        /// <summary>
        /// Bulk-inserts dBase PPT rows that are not yet in SQL. Their PIT_ID is left empty, and all
        /// inserts are sent in a single adapter update at the end.
        /// </summary>
        void importOldPpt(DataTable dtPptDbf, DataTable dtPmsOld, DataTable dtAmsOld, System.ComponentModel.BackgroundWorker bg)
        {
            try
            {
                PPT ppt = new PPT();
                // Read only now, after the invoice loop in Import, so it also holds the F_RECSTO
                // values of lines saved there. Those lines are skipped below rather than inserted
                // twice.
                DataTable dtPptFrecsto = ppt.SelectAllPPT_F_RECSTO();

                DataRow drPpt;
                DataRow dr;

                SqlConnection con = clsConMgr.GetConnecion();
                // The WHERE clause is meant to return no rows, so dtQueryPpt receives only the SQL
                // PPT column layout and every row added to it is new. Fill opens and closes the
                // connection itself when it is closed.
                SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM PPT WHERE ID IS NULL", con);

                // Creating the builder attaches it to da, which lets Update produce INSERT
                // statements from the SELECT. It must exist before Update is called, even though
                // the variable is never read.
                SqlCommandBuilder bs = new SqlCommandBuilder(da);

                DataTable dtQueryPpt = new DataTable();
                da.Fill(dtQueryPpt);

                // Every dBase line is checked, including those whose invoice was not saved. Lines
                // without a saved header can therefore still be inserted here when they are not
                // already in SQL.
                for (int i = 0; i < dtPptDbf.Rows.Count; i++)
                {
                    clsDbaseImportStaticMember.StatusStrOfImport = "PPT : " + "" + i.ToString() + "/" + dtPptDbf.Rows.Count.ToString();
                    bg.ReportProgress(0, 0);

                    // Each row is checked with IsRecstoFoundInSql, which scans all of
                    // dtPptFrecsto, so the work grows with both table sizes.
                    drPpt = dtPptDbf.Rows[i];

                    // A DBNull F_RECSTO is read as 0, matching the value stored for it below.
                    if (!IsRecstoFoundInSql(dtPptFrecsto, drPpt["F_RECSTO"] == DBNull.Value ? 0 : Convert.ToInt32(drPpt["F_RECSTO"])))
                    {
                        // Same party and product lookups as in Import: a 0 from either one, or a
                        // missing receipt date, keeps the row out of the batch.
                        int partyIf = clsDbaseImportGetPartyId.getPartyId(dtAmsOld, drPpt["F_PCODE"].ToString());
                        int productId = clsDbaseImportGetProductId.getProductId(dtPmsOld, drPpt["P_CODE"].ToString());

                        DateTime? recDt1 = null;

                        if (drPpt["F_RECDT"] != DBNull.Value)
                        {
                            recDt1 = Convert.ToDateTime(drPpt["F_RECDT"]);
                        }

                        if (partyIf != 0 && productId != 0 && recDt1 != null)
                        {
                            dr = dtQueryPpt.NewRow();

                            dr["M_ID"] = clsStaticMember.M_ID;

                            // These rows have no header. PIT_ID is stored as a database null,
                            // unlike the lines saved in Import, which point to pit.ID.
                            dr["PIT_ID"] = DBNull.Value;
                            dr["INVOICE_NO"] = drPpt["INVOICE_NO"] == DBNull.Value ? "" : Convert.ToString(drPpt["INVOICE_NO"]);
                            dr["AMS_ID"] = partyIf;
                            dr["PMS_ID"] = productId;
                            dr["PUR_QNT"] = drPpt["PUR_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["PUR_QNT"]);
                            dr["S_NO"] = drPpt["S_NO"] == DBNull.Value ? 0 : Convert.ToInt32(drPpt["S_NO"]);
                            dr["P_NAME"] = drPpt["P_NAME"] == DBNull.Value ? "" : Convert.ToString(drPpt["P_NAME"]);
                            dr["P_PACKING"] = drPpt["P_PACKING"] == DBNull.Value ? "" : Convert.ToString(drPpt["P_PACKING"]);
                            dr["BAT_NO"] = drPpt["BAT_NO"] == DBNull.Value ? "" : Convert.ToString(drPpt["BAT_NO"]);
                            // Worked out once here and used for the retail division of P_QNT,
                            // F_QNT13 and F_BQNT13; it is worked out again for F_UNIT.
                            int unit = drPpt["P_PACKING"] == DBNull.Value ? 1 : clsProductPacking.getUnitFromPacking((string)drPpt["P_PACKING"]);
                            if (clsDbaseImportStaticMember.IsRetail)
                            {
                                dr["P_QNT"] = (drPpt["P_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["P_QNT"])) / unit;
                            }
                            else
                            {
                                dr["P_QNT"] = drPpt["P_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["P_QNT"]);
                            }
                            dr["F_QNT"] = drPpt["F_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_QNT"]);
                            dr["AMOUNT"] = drPpt["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["AMOUNT"]);

                            // A missing line date becomes today at midnight (DateTime.Now.Date);
                            // other date fallbacks in this class keep the current time of day.
                            if (drPpt["F_DATE"] == DBNull.Value)
                            {
                                dr["F_DATE"] = DateTime.Now.Date;
                            }
                            else
                            {
                                dr["F_DATE"] = Convert.ToDateTime(drPpt["F_DATE"]);
                            }
                            dr["F_RECDT"] = drPpt["F_RECDT"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(drPpt["F_RECDT"]);
                            dr["F_CHALAN"] = drPpt["F_CHALLAN"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_CHALLAN"]);
                            dr["F_EXPDT"] = drPpt["F_EXPDT"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_EXPDT"]);
                            dr["F_MRP"] = drPpt["F_MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_MRP"]);
                            dr["F_TRADE"] = drPpt["F_TRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_TRADE"]);
                            dr["F_STRATE"] = drPpt["F_STRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_STRATE"]);
                            // Unlike the lines in Import, the tax type here comes from the line's
                            // own F_STTYPE column, because no header row is available.
                            dr["F_STTYPE"] = clsDbaseImportStaticMember.getSttypeOfSql(drPpt["F_STTYPE"] as string);
                            dr["F_SDEAL"] = drPpt["F_SDEAL"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_SDEAL"]);
                            dr["F_PDEAL"] = drPpt["F_PDEAL"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_PDEAL"]);
                            dr["F_CTRADE"] = drPpt["F_CTRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CTRADE"]);


                            dr["F_DISC_BEF"] = drPpt["F_DISC_BEF"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_DISC_BEF"]);
                            dr["F_DISC_AFT"] = drPpt["F_DISC_AFT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_DISC_AFT"]);
                            // The dBase line has no third discount, so the SQL column is set to 0.
                            dr["F_DISC_3"] = 0;

                            // Stored with the same DBNull-to-0 rule used in the lookup, so later
                            // runs compare equal values.
                            dr["F_RECSTO"] = drPpt["F_RECSTO"] == DBNull.Value ? 0 : Convert.ToInt32(drPpt["F_RECSTO"]);
                            dr["F_WHATREP"] = drPpt["F_WHATREP"] == DBNull.Value ? ' ' : Convert.ToChar(drPpt["F_WHATREP"]);
                            // Here a missing box or case count (F_CASE below) defaults to 0.
                            dr["F_BOX"] = drPpt["F_BOX"] == DBNull.Value ? 0 : Convert.ToInt32(drPpt["F_BOX"]);
                            dr["F_CACR"] = drPpt["F_CACR"] == DBNull.Value ? ' ' : Convert.ToChar(drPpt["F_CACR"]);
                            dr["F_NORMAL"] = drPpt["F_NORMAL"] == DBNull.Value ? ' ' : Convert.ToChar(drPpt["F_NORMAL"]);
                            dr["F_RACKNO"] = drPpt["F_RACKNO"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_RACKNO"]);
                            dr["F_ORMFD"] = drPpt["F_ORMFD"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_ORMFD"]);
                            dr["F_MFD"] = drPpt["F_MFD"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_MFD"]);
                            dr["F_EXUP"] = drPpt["F_EXUP"] == DBNull.Value ? ' ' : Convert.ToChar(drPpt["F_EXUP"]);
                            dr["F_REMARK"] = drPpt["F_REMARK"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_REMARK"]);
                            dr["F_BOXRT"] = drPpt["F_BOXRT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_BOXRT"]);
                            dr["F_CASERT"] = drPpt["F_CASERT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CASERT"]);
                            dr["F_CASE"] = drPpt["F_CASE"] == DBNull.Value ? 0 : Convert.ToInt32(drPpt["F_CASE"]);
                            if (clsDbaseImportStaticMember.IsRetail)
                            {
                                dr["F_QNT13"] = (drPpt["F_QNT13"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_QNT13"])) / unit;
                                dr["F_BQNT13"] = (drPpt["F_BQNT13"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_BQNT13"])) / unit;
                            }
                            else
                            {
                                dr["F_QNT13"] = drPpt["F_QNT13"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_QNT13"]);
                                dr["F_BQNT13"] = drPpt["F_BQNT13"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_BQNT13"]);
                            }
                            dr["F_GQNT1"] = drPpt["F_GQNT1"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_GQNT1"]);
                            dr["F_GQNT2"] = drPpt["F_GQNT2"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_GQNT2"]);
                            dr["F_GQNT3"] = drPpt["F_GQNT3"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_GQNT3"]);
                            dr["F_UNIT"] = drPpt["P_PACKING"] == DBNull.Value ? 1 : clsProductPacking.getUnitFromPacking((string)drPpt["P_PACKING"]);
                            dr["F_CGSTRATE"] = drPpt["F_CGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CGSTRATE"]);
                            dr["F_CGSTAMT"] = drPpt["F_CGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CGSTAMT"]);
                            dr["F_CGST"] = drPpt["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CGST"]);
                            dr["F_SGSTRATE"] = drPpt["F_SGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_SGSTRATE"]);
                            dr["F_SGSTAMT"] = drPpt["F_SGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_SGSTAMT"]);
                            dr["F_SGST"] = drPpt["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_SGST"]);
                            dr["F_IGSTRATE"] = drPpt["F_IGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_IGSTRATE"]);
                            dr["F_IGSTAMT"] = drPpt["F_IGSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_IGSTAMT"]);
                            dr["F_IGST"] = drPpt["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_IGST"]);
                            dr["F_GSTAMT"] = drPpt["F_GSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_GSTAMT"]);
                            dr["F_HSN"] = drPpt["F_HSN"] == DBNull.Value ? "" : Convert.ToString(drPpt["F_HSN"]);

                            dr["F_CESSAMT"] = drPpt["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CESSAMT"]);
                            dr["F_CESSRATE"] = drPpt["F_CESSRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(drPpt["F_CESSRATE"]);

                            // Rows are only added in memory; nothing is written until Update runs
                            // after the loop. An exception before then loses the whole batch.
                            dtQueryPpt.Rows.Add(dr);
                        }

                    }
                }

                // Posted before the single Update call, which may take a while for large tables.
                clsDbaseImportStaticMember.StatusStrOfImport ="Uploading Old PPT.";
                bg.ReportProgress(0, 0);
                // With ContinueUpdateOnError set, a row that fails to insert gets its RowError set
                // and the remaining rows are still sent, instead of the update stopping at the
                // first error.
                da.ContinueUpdateOnError = true;
                da.Update(dtQueryPpt);
            }
            catch (Exception ex)
            {
                // Errors here are shown but not rethrown, so Import finishes normally after this
                // method fails.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Tells whether any row in dt has an F_RECSTO equal to recsto; dt is the list read from
        /// SQL by SelectAllPPT_F_RECSTO.
        /// </summary>
        bool IsRecstoFoundInSql(DataTable dt, int recsto)
        {
            bool isFound = false;
            try
            {
                // Select() with no filter copies every row reference into a list, so Exists can be
                // used.
                List<DataRow> dtLists = dt.Select().ToList();
                // Field<int> throws if it reaches a DBNull or non-int F_RECSTO before a match. The
                // catch below then leaves isFound false, and the row counts as not found.
                isFound = dtLists.Exists(row => row.Field<int>("F_RECSTO") == recsto);
            }
            catch
            {

            }

            // False on no match and on any error, so the caller inserts the row in both cases.
            return isFound;
        }
    }
}
