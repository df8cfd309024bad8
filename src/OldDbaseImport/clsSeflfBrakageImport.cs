/*
 * Copies self-breakage rows from the old dBase RPT table for the configured year into the new RPT
 * store. The AMS_OLD and PMS_OLD tables are loaded first, and getPartyId and getProductId search
 * them to turn the old codes in each row into ids. A row is imported only when F_RECSTO is set and
 * non-zero and F_PCODE is empty, and only if each of its dates (F_CRDATE, F_DATE, F_PINVDT,
 * F_DBDATE and F_INVDT) passes clsDate.IsValidSqlDateTime; otherwise it is skipped without a
 * message. Most columns map directly, with DBNull replaced by zero, an empty string, false or
 * null. A single RPT object is refilled and saved once for each accepted row.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.OldDbaseImport
{
    class clsSeflfBrakageImport
    {
        internal void Import()
        {
            ///DBF of Sale 
            clsDbaseImportQueryClassDbase queryClassSale = new clsDbaseImportQueryClassDbase();
            // The table name is RPT followed by clsDbaseImportStaticMember.dBaseYear, so that
            // value must be set before Import runs; each column read by name below must be in this
            // list, because indexing a row by a column the query did not return throws.
            DataTable dtSaleDbase = queryClassSale.GetDataTableDbf("SELECT F_DATE, F_RPTNO, P_CODE, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_RATE, F_MRP, F_EXP, F_STAT, F_TAX, F_PCODE, F_PDISC, F_INVNO, F_INVDT, F_RECSTO, F_TRADE, F_STHCHAR, F_CRNOTE, F_CRDATE, F_REMARK, F_ENTRY, F_PINVNO, F_PINVDT, F_PRATE, F_DBNOTE, F_DBDATE, F_DBCODE, F_TDISC, F_PDEAL, F_STTYPE, F_STRATE, F_CANSEL, F_CTRADE, F_TOT_AMT, F_CGSTRATE, F_SGSTRATE, F_IGSTRATE, F_GSTAMT, F_CGST, F_SGST, F_IGST,F_DBISSUE, F_DBCOMP FROM RPT" + clsDbaseImportStaticMember.dBaseYear);

            ///DBF -- AMS
            AMS_OLD ams_old = new AMS_OLD();
            // Loaded once before the loop, so every row's code lookups search this same in-memory
            // table.
            DataTable dtAmsDbase = ams_old.SelectAllAMS_OLD();

            ///DBF -- PMS
            PMS_OLD pms_old = new PMS_OLD();
            DataTable dtPmsDbase = pms_old.SelectAllPMS_OLD();
            
            if (dtSaleDbase.Rows.Count > 0)
            {
                // One RPT instance is reused for every row; each field set below is assigned again
                // for the current row before SaveRPT, so values left by a skipped or earlier row
                // are overwritten before the next save.
                RPT saleNew = new RPT();
                for (int i = 0; i < dtSaleDbase.Rows.Count; i++)
                {
                    DataRow dr = dtSaleDbase.Rows[i];
                    // Chooses the rows this importer handles. Example: F_RECSTO 3 with an empty
                    // F_PCODE goes on; F_RECSTO 0, a missing F_RECSTO or a filled F_PCODE is
                    // skipped.
                    if (dr["F_RECSTO"] != DBNull.Value && Convert.ToInt32(dr["F_RECSTO"]) != 0 && dr["F_PCODE"] == DBNull.Value)
                    {                        
                        saleNew.F_CRDATE = dr["F_CRDATE"] != DBNull.Value ? Convert.ToDateTime(dr["F_CRDATE"]) : (DateTime?)null;
                        // Each date check wraps the rest of the mapping, so an out-of-range date
                        // ends the row with nothing saved, while an absent optional date passes.
                        if (saleNew.F_CRDATE == null || AppClass.clsDate.IsValidSqlDateTime(saleNew.F_CRDATE))
                        {
                            // F_DATE has no DBNull fallback, unlike the optional dates around it.
                            saleNew.F_DATE = Convert.ToDateTime(dr["F_DATE"]);
                            if (saleNew.F_DATE != null && AppClass.clsDate.IsValidSqlDateTime(saleNew.F_DATE))
                            {
                                saleNew.F_RPTNO =  dr["F_RPTNO"] == DBNull.Value ? "" : Convert.ToString(dr["F_RPTNO"]);
                                // P_CODE is passed as text, together with the PMS_OLD table, to
                                // obtain the new product id.
                                saleNew.PMS_ID = clsDbaseImportGetProductId.getProductId(dtPmsDbase,dr["P_CODE"].ToString());
                                saleNew.BAT_NO = dr["BAT_NO"] == DBNull.Value ? "" : Convert.ToString(dr["BAT_NO"]);
                                // Numeric columns fall back to 0 when DBNull, so absent quantities
                                // and amounts are stored as zero rather than null.
                                saleNew.S_QNT = dr["S_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["S_QNT"]);
                                saleNew.F_QNT = dr["F_QNT"] == DBNull.Value ? "" : Convert.ToString(dr["F_QNT"]);
                                saleNew.AMOUNT = dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);
                                saleNew.F_DISC = dr["F_DISC"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_DISC"]);
                                // The F_RATE column is stored in the F_REATE property.
                                saleNew.F_REATE = dr["F_RATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_RATE"]);
                                // F_MRP is filled from the F_MRP column that the query reads.
                                saleNew.F_MRP = dr["F_MRP"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_MRP"]);
                                saleNew.F_EXP = dr["F_EXP"] == DBNull.Value ? "" : Convert.ToString(dr["F_EXP"]);
                                // Convert.ToChar on a string needs exactly one character; any
                                // other length throws.
                                saleNew.F_STAT = dr["F_STAT"] != DBNull.Value ? Convert.ToChar(dr["F_STAT"]) : (char?)null;
                                // Only the exact text "Y" marks the row as taxed; DBNull, "N", a
                                // lowercase "y" or any other value gives false.
                                if (dr["F_TAX"] == DBNull.Value)
                                    saleNew.F_TAX = false;
                                else if (dr["F_TAX"].ToString() == "Y")
                                    saleNew.F_TAX = true;
                                else
                                    saleNew.F_TAX = false;
                                saleNew.AMS_ID = dr["F_PCODE"] != DBNull.Value ? clsDbaseImportGetPartyId.getPartyId(dtAmsDbase, dr["F_PCODE"].ToString()) : (int?)null;
                                saleNew.F_PDISC = dr["F_PDISC"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_PDISC"]);
                                saleNew.F_INVNO = dr["F_INVNO"] == DBNull.Value ? "" : Convert.ToString(dr["F_INVNO"]);
                                saleNew.F_RECSTO = dr["F_RECSTO"] != DBNull.Value ? Convert.ToInt32(dr["F_RECSTO"]) : (int?)null;
                                saleNew.F_TRADE = dr["F_TRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TRADE"]);
                                // A missing F_STHCHAR is stored as a single space, not null.
                                saleNew.F_STHCHAR = dr["F_STHCHAR"] == DBNull.Value ? ' ' : Convert.ToChar(dr["F_STHCHAR"]);
                                saleNew.F_CRNOTE = dr["F_CRNOTE"] != DBNull.Value ? Convert.ToInt32(dr["F_CRNOTE"]) : (int?)null;
                                saleNew.F_REMARK = dr["F_REMARK"] == DBNull.Value ? "" : Convert.ToString(dr["F_REMARK"]);
                                // A missing F_ENTRY or "GS" maps to the self-breakage entry code;
                                // any other value is stored as the year-transferred variant.
                                if (dr["F_ENTRY"] == DBNull.Value)
                                    saleNew.F_ENTRY = AppClass.clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
                                else if (dr["F_ENTRY"].ToString() == "GS")
                                    saleNew.F_ENTRY = AppClass.clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
                                else
                                    saleNew.F_ENTRY = AppClass.clsRptEntryMember.F_ENTRY_SELF_BREAKAGE_YEAR_TRANSFERD;
                                saleNew.F_PINVNO = dr["F_PINVNO"] == DBNull.Value ? "" : Convert.ToString(dr["F_PINVNO"]);
                                saleNew.F_PINVDT = dr["F_PINVDT"] != DBNull.Value ? Convert.ToDateTime(dr["F_PINVDT"]) : (DateTime?)null;
                                // The purchase invoice date gets the same range check as F_CRDATE
                                // before the remaining fields are read.
                                if (saleNew.F_PINVDT == null || AppClass.clsDate.IsValidSqlDateTime(saleNew.F_PINVDT))
                                {
                                    saleNew.F_PRATE = dr["F_PRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_PRATE"]);
                                    saleNew.F_DBNOTE = dr["F_DBNOTE"] != DBNull.Value ? Convert.ToInt32(dr["F_DBNOTE"]) : (int?)null;
                                    saleNew.F_DBDATE = dr["F_DBDATE"] != DBNull.Value ? Convert.ToDateTime(dr["F_DBDATE"]) : (DateTime?)null;
                                    if (saleNew.F_DBDATE == null || AppClass.clsDate.IsValidSqlDateTime(saleNew.F_DBDATE))
                                    {
                                        // F_DBCODE holds an old code that is resolved through the
                                        // AMS_OLD lookup.
                                        saleNew.F_DBCODE = dr["F_DBCODE"] != DBNull.Value ? clsDbaseImportGetPartyId.getPartyId(dtAmsDbase, dr["F_DBCODE"].ToString()) : (int?)null;
                                        saleNew.F_TDIS = dr["F_TDISC"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TDISC"]);
                                        saleNew.F_PDEAL = dr["F_PDEAL"] == DBNull.Value ? "" : Convert.ToString(dr["F_PDEAL"]);
                                        // The as-cast yields null for DBNull or a non-string
                                        // value; whatever getSttypeOfSql returns is turned into
                                        // text, and getFirmId resolves that text to BNAME_ID.
                                        char fsttype = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_STTYPE"] as string);
                                        saleNew.BNAME_ID = AppClass.clsStaticMember.getFirmId(fsttype.ToString());
                                        saleNew.F_STRATE = dr["F_STRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_STRATE"]);
                                        // DBNull is stored as false; any other value goes through
                                        // Convert.ToBoolean.
                                        saleNew.F_CANCEL = dr["F_CANSEL"] != DBNull.Value ? Convert.ToBoolean(dr["F_CANSEL"]) : false;
                                        saleNew.F_CTRADE = dr["F_CTRADE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CTRADE"]);
                                        saleNew.F_TOT_AMT = dr["F_TOT_AMT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TOT_AMT"]);
                                        saleNew.F_CGSTRATE = dr["F_CGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGSTRATE"]);
                                        saleNew.F_SGSTRATE = dr["F_SGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGSTRATE"]);
                                        saleNew.F_IGSTRATE = dr["F_IGSTRATE"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTRATE"]);
                                        saleNew.F_GSTAMT = dr["F_GSTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_GSTAMT"]);
                                        saleNew.F_CGST = dr["F_CGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST"]);
                                        saleNew.F_SGST = dr["F_SGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST"]);
                                        saleNew.F_IGST = dr["F_IGST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST"]);

                                        // M_ID is taken from clsStaticMember.M_ID, not from the
                                        // DBF row.
                                        saleNew.M_ID = AppClass.clsStaticMember.M_ID;

                                        saleNew.F_INVDT = dr["F_INVDT"] != DBNull.Value ? Convert.ToDateTime(dr["F_INVDT"]) : (DateTime?)null;
                                        // F_INVDT is checked last, after nearly every field is
                                        // filled, yet a failing value still discards the whole
                                        // row.
                                        if (saleNew.F_INVDT == null || AppClass.clsDate.IsValidSqlDateTime(saleNew.F_INVDT))
                                        {
                                            // F_DBISSUE is resolved through the same AMS_OLD
                                            // lookup as F_DBCODE.
                                            saleNew.F_DBISSUE = dr["F_DBISSUE"] != DBNull.Value ? clsDbaseImportGetPartyId.getPartyId(dtAmsDbase, dr["F_DBISSUE"].ToString()) : (int?)null;                                        
                                            // F_DBCOMP goes through the same type-character and
                                            // firm lookup as F_STTYPE, but only when it is
                                            // present.
                                            if (dr["F_DBCOMP"] != DBNull.Value)
                                            {
                                                char fsttype1 = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_DBCOMP"] as string);
                                                saleNew.F_DBCOMP = AppClass.clsStaticMember.getFirmId(fsttype1.ToString());
                                            }
                                            else
                                            {
                                                // Cleared explicitly so that a firm resolved for an
                                                // earlier row on the reused object is not saved with
                                                // this one.
                                                saleNew.F_DBCOMP = null;
                                            }

                                            ///Save Record
                                            saleNew.SaveRPT();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
    }
}
