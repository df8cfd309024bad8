/*
 * Imports direct debit notes from the year's dBase files. First each DBT header row is copied into
 * a DBT record, then ImportDpt copies the DPT line items. ImportDpt runs only when the DBT table
 * has at least one row. Import hands the AMS_OLD party table it loaded to ImportDpt, so both
 * phases translate party codes the same way, and ImportDpt also loads PMS_OLD to translate product
 * codes. Most columns turn DBNull into a fixed default of 0, an empty string, false or null, and
 * the missing-value cases are noted below.
 */
using System;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using System.Data;
namespace GstBilling.OldDbaseImport
{
    class clsDirectDebitNoteImport
    {
        internal void Import()
        {
            clsDbaseImportQueryClassDbase aClsDbaseImportQuery = new clsDbaseImportQueryClassDbase();
            // SELECT * returns whatever columns the file has, so indexing a column name that the
            // file lacks throws an ArgumentException from DataRow.
            DataTable dtDbf = aClsDbaseImportQuery.GetDataTableDbf("SELECT * FROM DBT" + clsDbaseImportStaticMember.dBaseYear);
            AMS_OLD aAmsOld = new AMS_OLD();
            DataTable dtAmsOld = aAmsOld.SelectAllAMS_OLD();
            if (dtDbf.Rows.Count > 0)
            {
                // One DBT instance is reused for every row. Each field is assigned on every pass,
                // so no value carries over from one row to the next.
                DBT aDbt = new DBT();

                foreach (DataRow dr in dtDbf.Rows)
                {
                    // The sales-tax type code is converted by getSttypeOfSql, and its string form
                    // selects the firm id through getFirmId.
                    char F_STTYPE = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_STTYPE"] as string);
                    aDbt.BNAME_ID = GstBilling.AppClass.clsStaticMember.getFirmId(F_STTYPE.ToString());
                    aDbt.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
                    aDbt.F_DATE = Convert.ToDateTime(dr["F_DATE"]);
                    // A null party code leaves AMS_ID null and skips the party lookup.
                    aDbt.AMS_ID = dr["F_PCODE"] == DBNull.Value ? (int?)null : clsDbaseImportGetPartyId.getPartyId(dtAmsOld, dr["F_PCODE"].ToString());
                    aDbt.BILL_NO = dr["BILL_NO"].ToString();
                    aDbt.INV_TOT_AM = dr["INV_TOT_AM"]==DBNull.Value?0:Convert.ToDecimal(dr["INV_TOT_AM"]);
                    aDbt.F_EXUP = dr["F_EXUP"] == DBNull.Value ? (char?)null : Convert.ToChar(dr["F_EXUP"]);
                    // When the bill type is missing, it defaults to the direct-debit-note
                    // constant.
                    aDbt.F_BILLWHAT = dr["F_BILLWHAT"] == DBNull.Value ? clsDbtEntryMember.F_BILLWHAT_DIRECT_DBNOTE : Convert.ToChar(dr["F_BILLWHAT"]);
                    aDbt.F_REMARK = dr["F_REMARK"] == DBNull.Value ? "" : dr["F_REMARK"].ToString();
                    aDbt.F_REC_PIT = dr["F_REC_PIT"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_REC_PIT"]);
                    // The source column is spelled F_CANSEL and fills F_CANCEL. A missing value
                    // counts as not cancelled.
                    aDbt.F_CANCEL = dr["F_CANSEL"] == DBNull.Value ? false : Convert.ToBoolean(dr["F_CANSEL"]);
                    // If F_GRNO holds text that is not a number, such as "A12", Convert.ToInt32
                    // throws FormatException. It is caught and 0 is stored, so the row is still
                    // imported.
                    try
                    {
                        aDbt.F_GRNO = dr["F_GRNO"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_GRNO"]);
                    }
                    catch
                    {
                        aDbt.F_GRNO = 0;
                    }
                    aDbt.F_GRDT = dr["F_GRDT"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["F_GRDT"]);
                    aDbt.F_TRANSP = dr["F_TRANSP"] == DBNull.Value ? "" : dr["F_TRANSP"].ToString();
                    aDbt.F_NOOFCASE = dr["F_NOOFCASE"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_NOOFCASE"]);
                    // The SGST, CGST, TCS and IGST columns for each rate all map DBNull to 0, so
                    // the totals stay numeric.
                    aDbt.F_SGSTAM0 = dr["F_SGSTAM0"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGSTAM0"]);
                    aDbt.F_CGST5 = dr["F_CGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST5"]);
                    aDbt.F_CGST12 = dr["F_CGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST12"]);
                    aDbt.F_CGST18 = dr["F_CGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST18"]);
                    aDbt.F_CGST28 = dr["F_CGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST28"]);
                    aDbt.F_SGST5 = dr["F_SGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST5"]);
                    aDbt.F_SGST12 = dr["F_SGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST12"]);
                    aDbt.F_SGST18 = dr["F_SGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST18"]);
                    aDbt.F_SGST28 = dr["F_SGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST28"]);
                    aDbt.F_TCSG5 = dr["F_TCSG5"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TCSG5"]);
                    aDbt.F_TCSG12 = dr["F_TCSG12"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TCSG12"]);
                    aDbt.F_TCSG18 = dr["F_TCSG18"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TCSG18"]);
                    aDbt.F_TCSG28 = dr["F_TCSG28"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TCSG28"]);
                    aDbt.F_IGSTAM5 = dr["F_IGSTAM5"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTAM5"]);
                    aDbt.F_IGST5 = dr["F_IGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST5"]);
                    aDbt.F_IGSTAM12 = dr["F_IGSTAM12"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTAM12"]);
                    aDbt.F_IGST12 = dr["F_IGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST12"]);
                    aDbt.F_IGSTAM18 = dr["F_IGSTAM18"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTAM18"]);
                    aDbt.F_IGST18 = dr["F_IGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST18"]);
                    aDbt.F_IGSTAM28 = dr["F_IGSTAM28"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTAM28"]);
                    aDbt.F_IGST28 = dr["F_IGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST28"]);
                    aDbt.SaveDBT();
                }
                // Line items are imported only after every header row has been saved, and they
                // reuse the party table that Import has already loaded.
                ImportDpt(dtAmsOld);
            }
        }

        /// <summary>
        /// Copies each row of the year's DPT table into a DPT record. The party code is translated
        /// through dtAmsOld and the product code through PMS_OLD.
        /// </summary>
        private void ImportDpt(DataTable dtAmsOld)
        {
            clsDbaseImportQueryClassDbase aClsDbaseImportQuery = new clsDbaseImportQueryClassDbase();
            DataTable dtDbf = aClsDbaseImportQuery.GetDataTableDbf("SELECT * FROM DPT" + clsDbaseImportStaticMember.dBaseYear);
            PMS_OLD aPmsOld = new PMS_OLD();
            // The product table is read once and searched for every row.
            DataTable dtPmsOld = aPmsOld.SelectAllPMS_OLD();
            if (dtDbf.Rows.Count > 0)
            {
                // As with DBT, a single DPT instance is reused and every field is overwritten on
                // each row.
                DPT aDpt = new DPT();

                foreach (DataRow dr in dtDbf.Rows)
                {
                    char F_STTYPE = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_STTYPE"] as string);
                    aDpt.BNAME_ID = GstBilling.AppClass.clsStaticMember.getFirmId(F_STTYPE.ToString());
                    aDpt.M_ID = GstBilling.AppClass.clsStaticMember.M_ID;
                    aDpt.F_DATE = Convert.ToDateTime(dr["F_DATE"]);
                    aDpt.AMS_ID = dr["F_PCODE"] == DBNull.Value ? (int?)null : clsDbaseImportGetPartyId.getPartyId(dtAmsOld, dr["F_PCODE"].ToString());
                    aDpt.BILL_NO = dr["BILL_NO"].ToString();
                    // P_CODE is not checked for DBNull. A DBNull turns into an empty string
                    // through ToString before it reaches getProductId.
                    aDpt.PMS_ID = clsDbaseImportGetProductId.getProductId(dtPmsOld, dr["P_CODE"].ToString());
                    aDpt.F_CANCEL = dr["F_CANSEL"] == DBNull.Value ? false : Convert.ToBoolean(dr["F_CANSEL"]);
                    // F_EXPDT is stored as text, not converted to a date, and a missing value
                    // becomes an empty string.
                    aDpt.F_EXPDT = dr["F_EXPDT"] == DBNull.Value ? "" : dr["F_EXPDT"].ToString();
                    aDpt.F_PDEAL = dr["F_PDEAL"] == DBNull.Value ? "" : dr["F_PDEAL"].ToString();
                    aDpt.BAT_NO = dr["BAT_NO"] == DBNull.Value ? "" : dr["BAT_NO"].ToString();
                    aDpt.F_INVOICE = dr["F_INVOICE"] == DBNull.Value ? "" : dr["F_INVOICE"].ToString();
                    aDpt.F_SDEAL = dr["F_SDEAL"] == DBNull.Value ? "" : dr["F_SDEAL"].ToString();
                    aDpt.F_HSN = dr["F_HSN"] == DBNull.Value ? "" : dr["F_HSN"].ToString();
                    aDpt.F_RECDT = dr["F_RECDT"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["F_RECDT"]);
                    aDpt.F_INVDT = dr["F_INVDT"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["F_INVDT"]);
                    aDpt.F_ADJDT = dr["F_ADJDT"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["F_ADJDT"]);
                    // Each single-character flag column becomes null when it is missing, which is
                    // different from DBT's bill-type default.
                    aDpt.F_CACR = dr["F_CACR"] == DBNull.Value ? (char?)null : Convert.ToChar(dr["F_CACR"]);
                    aDpt.F_BILLWHAT = dr["F_BILLWHAT"] == DBNull.Value ? (char?)null : Convert.ToChar(dr["F_BILLWHAT"]);
                    aDpt.F_STHCHAR = dr["F_STHCHAR"] == DBNull.Value ? (char?)null : Convert.ToChar(dr["F_STHCHAR"]);
                    aDpt.F_WHATREP = dr["F_WHATREP"] == DBNull.Value ? (char?)null : Convert.ToChar(dr["F_WHATREP"]);
                    aDpt.F_NORMAL = dr["F_NORMAL"] == DBNull.Value ? (char?)null : Convert.ToChar(dr["F_NORMAL"]);
                    aDpt.F_BILLTYPE = dr["F_BILLTYPE"] == DBNull.Value ? (char?)null : Convert.ToChar(dr["F_BILLTYPE"]);
                    // The record counters and F_ADJQTY are whole numbers, so Convert.ToInt32
                    // throws on fractional text, and nothing here catches it.
                    aDpt.F_RECSTO = dr["F_RECSTO"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_RECSTO"]);
                    aDpt.F_REC_PIT = dr["F_REC_PIT"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_REC_PIT"]);
                    aDpt.F_ADJQTY = dr["F_ADJQTY"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_ADJQTY"]);
                    aDpt.P_QNT = dr["P_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["P_QNT"]);
                    aDpt.F_HANDCH = dr["F_HANDCH"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_HANDCH"]);
                    aDpt.F_QNT = dr["F_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_QNT"]);
                    aDpt.F_MRP = dr["F_MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_MRP"]);
                    aDpt.F_TRADE = dr["F_TRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TRADE"]);
                    aDpt.F_STRATE = dr["F_STRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_STRATE"]);
                    // The source columns are named F_DISC_BEF and F_DISC_AFT, which differ from
                    // the target names.
                    aDpt.F_DIS_BEF = dr["F_DISC_BEF"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_DISC_BEF"]);
                    aDpt.F_DIS_AFT = dr["F_DISC_AFT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_DISC_AFT"]);
                    aDpt.F_EXDPER = dr["F_EXDPER"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_EXDPER"]);
                    aDpt.AMOUNT = dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);
                    aDpt.F_TAXPER = dr["F_TAXPER"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TAXPER"]);
                    aDpt.F_CSTRATE = dr["F_CSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CSTRATE"]);
                    aDpt.F_ADD = dr["F_ADD"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_ADD"]);
                    // Each of the CGST, SGST and IGST rate, amount and total fields falls back to
                    // 0 when its source column is null.
                    aDpt.F_CGSTRATE = dr["F_CGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGSTRATE"]);
                    aDpt.F_CGSTAMT = dr["F_GSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_GSTAMT"]);
                    aDpt.F_CGST = dr["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST"]);
                    aDpt.F_SGSTRATE = dr["F_SGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGSTRATE"]);
                    aDpt.F_SGSTAMT = dr["F_GSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_GSTAMT"]);
                    aDpt.F_SGST = dr["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST"]);
                    aDpt.F_IGSTRATE = dr["F_IGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTRATE"]);
                    aDpt.F_IGSTAMT = dr["F_GSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_GSTAMT"]);
                    aDpt.F_IGST = dr["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST"]);
                    aDpt.F_CESSAMT = dr["F_CESSAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CESSAMT"]);
                    aDpt.F_CESSRATE = dr["F_CESSRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CESSRATE"]);
                    // Each DPT row is saved on its own, and no transaction is visible here, so
                    // rows saved before a failing row stay saved.
                    aDpt.SaveDPT();
                }
            }
        }
    }
}
