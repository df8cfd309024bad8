/*
 * Copies the year's RBT dBase rows into the SQL RBT table through the DbClass wrappers, calling
 * SaveRBT once for each row that is not skipped. Each field is mapped from the source row: DBNull
 * becomes 0, an empty string or null, and the party code is resolved against the AMS_OLD table
 * loaded once before the loop. When a row names an adjusted bill and has a credit-note flag other
 * than 'A', the import updates the matching SBT bill's paid amount and posts a credit/debit pair
 * of FAT ledger entries, then saves the RBT row. The three DbClass objects are reused across rows,
 * so a value stays on them unless the next row sets it again.
 */
using GstBilling.AppClass;
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.EntryStaticMember;
using GstBilling.EntryExupStaticMember;

namespace GstBilling.OldDbaseImport
{
    class clsRbtImport
    {
        #region "METHOD"

        #region "getDataTableDbfFaReportDetail"

        /// <summary>
        /// Reads its source through clsDbaseImportQueryClassDbase, so
        /// clsDbaseImportStaticMember.dBaseYear must be set before the call; for example, a year
        /// value of 24 selects from RBT24. Nothing is returned, and failures are reported row by
        /// row without stopping the import.
        /// </summary>
        internal void Import()
        {
            clsDbaseImportQueryClassDbase qc = new clsDbaseImportQueryClassDbase();
            DataTable dtRbt = qc.GetDataTableDbf("SELECT * FROM RBT" + clsDbaseImportStaticMember.dBaseYear + "");
            GstBilling.DbClass.AMS_OLD cAmsOld = new DbClass.AMS_OLD();
            // The whole party table is loaded once and passed to getPartyId for every row, so
            // party lookups do not go back to the source per row.
            DataTable dtAms = cAmsOld.SelectAllAMS_OLD();
            if (dtRbt.Rows.Count > 0)
            {
                GstBilling.DbClass.RBT cRbt = new DbClass.RBT();
                GstBilling.DbClass.SBT cSbt = new DbClass.SBT();
                GstBilling.DbClass.FAT cFat = new DbClass.FAT();
                DataRow dr;
                for (int r = 0; r < dtRbt.Rows.Count; r++)
                {

                    // Each row runs inside its own try, so a bad row shows the full exception text
                    // in a message box and the loop moves on. Anything that row already saved,
                    // such as the SBT paid amount or FAT entries, stays saved even if SaveRBT is
                    // never reached.
                    try
                    {
                        dr = dtRbt.Rows[r];
                        // The company code becomes a type character that then drives the firm id,
                        // the SBT bill lookup and the FAT company.
                        char _sttype = clsDbaseImportStaticMember.getSttypeOfSql(dr["F_COMP"] as string);
                        // A null F_DATE makes Convert.ToDateTime throw, which sends the row to the
                        // catch; a date that SQL cannot store skips the row without a message.
                        cRbt.F_DATE = Convert.ToDateTime(dr["F_DATE"]);
                        if (clsDate.IsValidSqlDateTime(cRbt.F_DATE) == false)
                        {
                          continue;
                        }
                        cRbt.BNAME_ID = GstBilling.AppClass.clsStaticMember.getFirmId(_sttype.ToString());
                        // The period id is given only to rows dated from STDT to ENDDT inclusive;
                        // a row outside that range is saved with a null M_ID.
                        if (cRbt.F_DATE >= clsStaticMember.STDT && cRbt.F_DATE <= clsStaticMember.ENDDT)
                        {
                            cRbt.M_ID = clsStaticMember.M_ID;
                        }
                        else
                        {
                            cRbt.M_ID = null;
                        }

                        cRbt.F_RPTNO = dr["F_RPTNO"].ToString();
                        cRbt.AMOUNT = dr["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["AMOUNT"]);
                        cRbt.F_DISC = dr["F_DISC"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_DISC"]);
                        // A missing party code leaves AMS_ID null, and that null is also what the
                        // SBT bill lookup below receives.
                        cRbt.AMS_ID = dr["F_PCODE"] != DBNull.Value ? clsDbaseImportGetPartyId.getPartyId(dtAms, dr["F_PCODE"].ToString()) : (int?)null;
                        cRbt.F_PDISC = dr["F_PDISC"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_PDISC"]);
                        cRbt.F_CRNOTE = dr["F_CRNOTE"] != DBNull.Value ? Convert.ToInt32(dr["F_CRNOTE"]) : (int?)null;
                        cRbt.F_TOTAMT = dr["F_TOTAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TOTAMT"]);
                        cRbt.F_ITOT = dr["F_ITOT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_ITOT"]);
                        // A missing entry type defaults to the goods-return-to-supplier entry.
                        cRbt.F_ENTRY = dr["F_ENTRY"] == DBNull.Value ? clsRbtEntryMember.F_ENTRY_GOODS_RETURN_TO_SUPPLIER : dr["F_ENTRY"].ToString();
                        cRbt.F_ACRNOTE = dr["F_ACRNOTE"] != DBNull.Value ? Convert.ToChar(dr["F_ACRNOTE"]) : (char?)null;
                        cRbt.F_TDISC = dr["F_TDISC"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TDISC"]);
                        cRbt.F_UPST = dr["F_UPST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_UPST"]);
                        cRbt.F_ADJAMT = dr["F_ADJAMT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_ADJAMT"]);
                        cRbt.F_ADJDATE = dr["F_ADJDATE"] != DBNull.Value ? Convert.ToDateTime(dr["F_ADJDATE"]) : (DateTime?)null;
                        cRbt.F_DBGRDT = dr["F_DBGRDT"] != DBNull.Value ? Convert.ToDateTime(dr["F_DBGRDT"]) : (DateTime?)null;
                        // A present but unstorable GR date skips the whole row, before any bill
                        // adjustment or ledger entry is saved for it.
                        if (cRbt.F_DBGRDT != null)
                        {
                            if (clsDate.IsValidSqlDateTime(cRbt.F_DBGRDT) == false)
                            {
                                continue;
                            }
                        }
                        if (dr["F_ADJBILL"] != DBNull.Value)
                        {
                            cSbt.AMS_ID = cRbt.AMS_ID;
                            cSbt.F_COMP = _sttype;
                            cSbt.M_ID = clsStaticMember.M_ID;
                            cSbt.BILL_NO = dr["F_ADJBILL"].ToString();
                            // The old bill number is turned into the SBT id found for this party,
                            // company type and clsStaticMember.M_ID. That M_ID is used even when
                            // the RBT row itself was given a null M_ID.
                            cRbt.F_ADJBILL = cSbt.getSbtIdByRbt();
                            // Only a row that has both a credit-note number and a credit-note
                            // flag, with a flag other than 'A', settles the note against the bill.
                            // Other rows keep the bill link without touching SBT or FAT.
                            if (cRbt.F_CRNOTE != null && cRbt.F_ACRNOTE != null)
                            {
                                if (cRbt.F_ACRNOTE != 'A')
                                {
                                    cSbt.ID = Convert.ToInt32(cRbt.F_ADJBILL);
                                    // A bill id of zero or less leaves the bill's paid amount and
                                    // the ledger untouched.
                                    if (cSbt.ID > 0)
                                    {
                                        // F_PDAMT carries the note total into ModifySbtPaidAmt.
                                        cSbt.F_PDAMT = cRbt.F_TOTAMT;
                                        cSbt.ModifySbtPaidAmt();

                                        // The FAT fields below read cSbt.F_DATE, BILL_NO and
                                        // AMS_ID after this call, so it has to come after the ID
                                        // is set and before those reads.
                                        cSbt.GetSBTDetailByID();

                                        // Both ledger entries share these header fields and differ
                                        // only in account, side, text and amount. Example: a note
                                        // total of 500 posts a credit of 500 to the bill's party
                                        // and a debit with amount -500 to the breakage and expiry
                                        // settlement account.
                                        cFat.F_DATE = cRbt.F_ADJDATE;
                                        cFat.F_BDATE = cSbt.F_DATE.Date;
                                        cFat.F_BILLNO = cSbt.BILL_NO;

                                        cFat.V_NO = clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;
                                        cFat.F_CONTROL = cSbt.ID;
                                        cFat.F_COMP = _sttype;
                                        cFat.ENTRY =clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL;
                                        cFat.REF_NO = cRbt.F_CRNOTE.ToString();
                                        cFat.A_CODE = cSbt.AMS_ID;
                                        cFat.DBT_CDT = 'C';
                                        cFat.PARTICULAR = "By Credit Note " + cRbt.F_CRNOTE.ToString() + " Adjuste On Bill No." + cSbt.BILL_NO;
                                        cFat.AMOUNT = cRbt.F_TOTAMT;
                                        cFat.SaveFAT();
                                        // The second entry reuses cFat with only the account,
                                        // side, text and amount changed, so it keeps the first
                                        // entry's date, bill, voucher, control id and reference.
                                        cFat.A_CODE = clsAmsStaticMember.Breakage_Expiry_Settlement_Ac;
                                        cFat.DBT_CDT = 'D';
                                        cFat.PARTICULAR = "To Credit Note " + cRbt.F_CRNOTE.ToString() + " Adjuste On Bill No." + cSbt.BILL_NO;
                                        cFat.AMOUNT = -cRbt.F_TOTAMT;
                                        cFat.SaveFAT();
                                       
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The link is cleared here because cRbt would otherwise keep the
                            // previous row's adjusted bill.
                            cRbt.F_ADJBILL = null;
                        }
                            cRbt.F_DBNOTE = dr["F_DBNOTE"] != DBNull.Value ? Convert.ToInt32(dr["F_DBNOTE"]) : (int?)null;
                        cRbt.F_EXUP = dr["F_EXUP"] != DBNull.Value ? Convert.ToChar(dr["F_EXUP"]) : (char?)null;
                        // Cancelled is true only when F_CANSEL is present and converts to true; a
                        // null reads as not cancelled.
                        cRbt.F_CANCEL = dr["F_CANSEL"] != DBNull.Value && Convert.ToBoolean(dr["F_CANSEL"]);
                        cRbt.F_DBGRNO = dr["F_DBGRNO"] == DBNull.Value ? "" : dr["F_DBGRNO"].ToString();
                        cRbt.F_MONTH = dr["F_MONTH"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_MONTH"]);
                        cRbt.F_YEAR = dr["F_YEAR"] == DBNull.Value ? 0 : Convert.ToInt32(dr["F_YEAR"]);
                        cRbt.F_REMARK = dr["F_REMARK"] == DBNull.Value ? "" : dr["F_REMARK"].ToString();

                        // Every GST rate and amount column below defaults to 0 when null.
                        cRbt.F_SGSTAM0 = dr["F_SGSTAM0"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGSTAM0"]);

                        cRbt.F_CGST5 = dr["F_CGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST5"]);
                        cRbt.F_CGST12 = dr["F_CGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST12"]);
                        cRbt.F_CGST18 = dr["F_CGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST18"]);
                        cRbt.F_CGST28 = dr["F_CGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_CGST28"]);
                        cRbt.F_SGST5 = dr["F_SGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST5"]);
                        cRbt.F_SGST12 = dr["F_SGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST12"]);
                        cRbt.F_SGST18 = dr["F_SGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST18"]);
                        cRbt.F_SGST28 = dr["F_SGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_SGST28"]);
                        cRbt.F_TCSG5 = dr["F_TCSG5"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TCSG5"]);
                        cRbt.F_TCSG12 = dr["F_TCSG12"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TCSG12"]);
                        cRbt.F_TCSG18 = dr["F_TCSG18"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TCSG18"]);
                        cRbt.F_TCSG28 = dr["F_TCSG28"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_TCSG28"]);

                        cRbt.F_IGSTAM5 = dr["F_IGSTAM5"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTAM5"]);
                        cRbt.F_IGST5 = dr["F_IGST5"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST5"]);
                        cRbt.F_IGSTAM12 = dr["F_IGSTAM12"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTAM12"]);
                        cRbt.F_IGST12 = dr["F_IGST12"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST12"]);
                        cRbt.F_IGSTAM18 = dr["F_IGSTAM18"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTAM18"]);
                        cRbt.F_IGST18 = dr["F_IGST18"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST18"]);
                        cRbt.F_IGSTAM28 = dr["F_IGSTAM28"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGSTAM28"]);
                        cRbt.F_IGST28 = dr["F_IGST28"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_IGST28"]);
                        // The RBT row is saved last, after any bill and ledger updates made for
                        // it.
                        cRbt.SaveRBT();

                       
                        
                    }
                    catch (Exception _Err)
                    {
                        MessageBox.Show(_Err.ToString());
                    }
                }

             
            }
        }
        #endregion "getDataTableDbfFaReportDetail"

        #endregion "METHOD"
    }
}
