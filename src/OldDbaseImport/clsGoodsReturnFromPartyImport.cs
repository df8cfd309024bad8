using System;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.OldDbaseImport
{
    /// <summary>
    /// Copies goods-return-from-party rows from the yearly dBase RPT table into the return records,
    /// one saved record per accepted row.
    /// </summary>
    class clsGoodsReturnFromPartyImport
    {
        #region
        /// <summary>
        /// A row is dropped silently, with no message, when it has no party code or when any of its
        /// dates fails the SQL datetime check.
        /// </summary>
        internal void Import()
        {
            clsDbaseImportQueryClassDbase oClsDbaseImportQueryClass = new clsDbaseImportQueryClassDbase();
            // The table name is RPT followed by the current dBase year, so each import reads one
            // year's table.
            DataTable dt = oClsDbaseImportQueryClass.GetDataTableDbf("SELECT F_DATE, F_RPTNO, P_CODE, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_RATE, F_MRP, F_EXP, F_STAT, F_TAX, F_PCODE, F_PDISC, F_INVNO, F_INVDT, F_RECSTO, F_TRADE, F_STHCHAR, F_CRNOTE, F_CRDATE, F_REMARK, F_ENTRY, F_PINVNO, F_PINVDT, F_PRATE, F_DBNOTE, F_DBDATE, F_DBCODE, F_TDISC, F_PDEAL, F_STTYPE, F_STRATE, F_CANSEL, F_CTRADE, F_TOT_AMT, F_CGSTRATE, F_SGSTRATE, F_IGSTRATE, F_GSTAMT, F_CGST, F_SGST, F_IGST,F_DBISSUE, F_DBCOMP FROM RPT" + clsDbaseImportStaticMember.dBaseYear);

            AMS_OLD oAMS_OLD = new AMS_OLD();
            // The old party and product tables are loaded once here and then searched for every
            // row.
            DataTable dtParty = oAMS_OLD.SelectAllAMS_OLD();
            PMS_OLD oPMS_OLD = new PMS_OLD();
            DataTable dtProduct = oPMS_OLD.SelectAllPMS_OLD();

            if (dt.Rows.Count > 0)
            {
                // One RPT object is reused for every row. Each pass assigns every field before
                // SaveRPT, so no value from an earlier row is carried into the next saved record.
                RPT oRPT = new RPT();
                DataRow dr;
                char sttype;
                int r = 0;
                for (r = 0; r < dt.Rows.Count; r++)
                {
                    dr = dt.Rows[r];
                    // Rows with no party code are skipped before any field is read.
                    if (dr["F_PCODE"] == DBNull.Value)
                        continue;

                    oRPT.F_CRDATE = dr["F_CRDATE"] != DBNull.Value ? Convert.ToDateTime(dr["F_CRDATE"]) : (DateTime?)null;
                    // The date checks sit between field assignments. A `continue` drops the row
                    // even after some of its fields have been filled in.
                    if (oRPT.F_CRDATE.HasValue && !clsDate.IsValidSqlDateTime(oRPT.F_CRDATE))
                        continue;

                    oRPT.F_DATE = Convert.ToDateTime(dr["F_DATE"]);
                    if (!clsDate.IsValidSqlDateTime(oRPT.F_DATE))
                        continue;

                    oRPT.F_RPTNO = dr["F_RPTNO"] == DBNull.Value ? "" : Convert.ToString(dr["F_RPTNO"]);
                    // P_CODE is passed as text, and a DBNull value becomes an empty string for the
                    // lookup.
                    oRPT.PMS_ID = clsDbaseImportGetProductId.getProductId(dtProduct, dr["P_CODE"].ToString());
                    oRPT.BAT_NO = dr["BAT_NO"] == DBNull.Value ? "" : Convert.ToString(dr["BAT_NO"]);
                    oRPT.S_QNT = dr["S_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["S_QNT"]);
                    oRPT.F_QNT = dr["F_QNT"] == DBNull.Value ? "" : Convert.ToString(dr["F_QNT"]);
                    oRPT.AMOUNT = dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);
                    oRPT.F_DISC = dr["F_DISC"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_DISC"]);
                    oRPT.F_REATE = dr["F_RATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_RATE"]);
                    oRPT.F_MRP = dr["F_MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_MRP"]);
                    oRPT.F_EXP = dr["F_EXP"] == DBNull.Value ? "" : Convert.ToString(dr["F_EXP"]);
                    oRPT.F_STAT = dr["F_STAT"] != DBNull.Value ? Convert.ToChar(dr["F_STAT"]) : (char?)null;
                    // F_TAX is true only for exactly "Y". Null or any other value, including "y",
                    // gives false.
                    if (dr["F_TAX"] == DBNull.Value)
                        oRPT.F_TAX = false;
                    else if (dr["F_TAX"].ToString() == "Y")
                        oRPT.F_TAX = true;
                    else
                        oRPT.F_TAX = false;
                    // The null branch is never reached, because rows with a null F_PCODE were
                    // already skipped above.
                    oRPT.AMS_ID = dr["F_PCODE"] != DBNull.Value ? clsDbaseImportGetPartyId.getPartyId(dtParty, dr["F_PCODE"].ToString()) : (int?)null;
                    oRPT.F_PDISC = dr["F_PDISC"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_PDISC"]);
                    oRPT.F_INVNO = dr["F_INVNO"] == DBNull.Value ? "" : Convert.ToString(dr["F_INVNO"]);
                    oRPT.F_RECSTO = dr["F_RECSTO"] != DBNull.Value ? Convert.ToInt32(dr["F_RECSTO"]) : (int?)null;
                    oRPT.F_TRADE = dr["F_TRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TRADE"]);
                    oRPT.F_STHCHAR = dr["F_STHCHAR"] == DBNull.Value ? ' ' : Convert.ToChar(dr["F_STHCHAR"]);
                    oRPT.F_CRNOTE = dr["F_CRNOTE"] != DBNull.Value ? Convert.ToInt32(dr["F_CRNOTE"]) : (int?)null;
                    oRPT.F_REMARK = dr["F_REMARK"] == DBNull.Value ? "" : Convert.ToString(dr["F_REMARK"]);
                    // The entry type is always the fixed goods-return-from-party value, whatever
                    // F_ENTRY holds in the old row.
                    oRPT.F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE;
                    oRPT.F_PINVNO = dr["F_PINVNO"] == DBNull.Value ? "" : Convert.ToString(dr["F_PINVNO"]);
                    oRPT.F_PINVDT = dr["F_PINVDT"] != DBNull.Value ? Convert.ToDateTime(dr["F_PINVDT"]) : (DateTime?)null;
                    if (oRPT.F_PINVDT.HasValue && !clsDate.IsValidSqlDateTime(oRPT.F_PINVDT))
                        continue;

                    oRPT.F_PRATE = dr["F_PRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_PRATE"]);
                    oRPT.F_DBNOTE = dr["F_DBNOTE"] != DBNull.Value ? Convert.ToInt32(dr["F_DBNOTE"]) : (int?)null;
                    oRPT.F_DBDATE = dr["F_DBDATE"] != DBNull.Value ? Convert.ToDateTime(dr["F_DBDATE"]) : (DateTime?)null;
                    if (oRPT.F_DBDATE.HasValue && !clsDate.IsValidSqlDateTime(oRPT.F_DBDATE))
                        continue;

                    oRPT.F_DBCODE = dr["F_DBCODE"] != DBNull.Value ? clsDbaseImportGetPartyId.getPartyId(dtParty, dr["F_DBCODE"].ToString()) : (int?)null;
                    oRPT.F_TDIS = dr["F_TDISC"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TDISC"]);
                    oRPT.F_PDEAL = dr["F_PDEAL"] == DBNull.Value ? "" : Convert.ToString(dr["F_PDEAL"]);
                    // The firm comes from the sale type. A null F_STTYPE is passed to
                    // getSttypeOfSql as null.
                    sttype = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_STTYPE"] as string);
                    oRPT.BNAME_ID = clsStaticMember.getFirmId(sttype.ToString());
                    oRPT.F_STRATE = dr["F_STRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_STRATE"]);
                    // A null cancel flag is treated as not cancelled.
                    oRPT.F_CANCEL = dr["F_CANSEL"] != DBNull.Value && Convert.ToBoolean(dr["F_CANSEL"]);
                    oRPT.F_CTRADE = dr["F_CTRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CTRADE"]);
                    oRPT.F_TOT_AMT = dr["F_TOT_AMT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TOT_AMT"]);
                    oRPT.F_CGSTRATE = dr["F_CGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGSTRATE"]);
                    oRPT.F_SGSTRATE = dr["F_SGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGSTRATE"]);
                    oRPT.F_IGSTRATE = dr["F_IGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTRATE"]);
                    oRPT.F_GSTAMT = dr["F_GSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_GSTAMT"]);
                    oRPT.F_CGST = dr["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST"]);
                    oRPT.F_SGST = dr["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST"]);
                    oRPT.F_IGST = dr["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST"]);
                    // Every imported row gets the same M_ID, taken from clsStaticMember.
                    oRPT.M_ID = clsStaticMember.M_ID;
                    oRPT.F_INVDT = dr["F_INVDT"] != DBNull.Value ? Convert.ToDateTime(dr["F_INVDT"]) : (DateTime?)null;
                    if (oRPT.F_INVDT.HasValue && !clsDate.IsValidSqlDateTime(oRPT.F_INVDT))
                        continue;

                    oRPT.F_DBISSUE = dr["F_DBISSUE"] != DBNull.Value ? clsDbaseImportGetPartyId.getPartyId(dtParty, dr["F_DBISSUE"].ToString()) : (int?)null;
                    // F_DBCOMP is decided only by whether the column is present. Its stored value
                    // is never read, and the firm id is taken from F_STTYPE, the same way as
                    // BNAME_ID.
                    if (dr["F_DBCOMP"] != DBNull.Value)
                    {
                        sttype = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_STTYPE"] as string);
                        oRPT.F_DBCOMP = clsStaticMember.getFirmId(sttype.ToString());
                    }
                    else
                        oRPT.F_DBCOMP = null;

                    oRPT.SaveRPT();
                }
            }
        }
        #endregion
    }
}
