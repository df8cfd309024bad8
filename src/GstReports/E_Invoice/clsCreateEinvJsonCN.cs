/*
 * Builds a JSON array of credit-note e-invoice records, one for each grid row whose "sel." cell is
 * checked, by filling text templates through placeholder replacement. getJson loads the firm into
 * clsBnameMemory once. For each selected bill it then loads the bill and its party, fills the
 * seller, buyer and value-detail placeholders, and inserts the item list that getProductJson
 * builds from the credit note's product rows. The static objRbt and objRpt are shared state that
 * getProductJson reloads on each call. Text fields are not escaped generically; commas, quotes and
 * line breaks are removed instead.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.MemoryTable;
using GstBilling.Properties;
using GstBilling.AppClass;

namespace GstBilling.GstReports.E_Invoice
{
    class clsCreateEinvJsonCN
    {
        /// <summary>
        /// Shared across calls; getProductJson overwrites both with the current credit note's data,
        /// so after a run they hold only the last bill processed.
        /// </summary>
        static RPT objRpt = new RPT();
        static RBT objRbt = new RBT();

        #region function1

        internal static StringBuilder getJson(DataGridView gridMain, int BNAME_ID)
        {


            // A local instance, separate from the static objRbt, so getProductJson reloading the
            // static one cannot disturb the fields this loop reads after the item list is
            // inserted.
            RBT objRbt = new RBT();
            StringBuilder sbAllBill = new StringBuilder();
            sbAllBill.Append("[");
            bool firstBill = true;//except first bill all had "," brfore append.
            // Loads the firm's details into the static clsBnameMemory once; every seller
            // placeholder below reads from it.
            clsBnameMemory.getDetailByBnameId(BNAME_ID);
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                // Only checked rows are exported, and a null cell value converts to false; with no
                // row checked the result is just [].
                if (Convert.ToBoolean(gridMain.Rows[i].Cells["sel."].Value))
                {
                    objRbt.ID = Convert.ToInt32(gridMain.Rows[i].Cells["id"].Value);
                    objRbt.GetRBTDetailByID();

                    StringBuilder sbBillJson = new StringBuilder();
                    // Each bill starts from a fresh copy of the shared template's text, so the
                    // replacements never alter clsEinvStaticMember.sbEInv itself.
                    sbBillJson.Append(clsEinvStaticMember.sbEInv);
                    sbBillJson = sbBillJson.Replace("SUDB2B", "B2B");
                    sbBillJson = sbBillJson.Replace("SUD_DOC_TYPE", "CRN");
                    sbBillJson = sbBillJson.Replace("SUDDOCNO", objRbt.F_CRNOTE.ToString());
                    sbBillJson = sbBillJson.Replace("SUDDOCDT", objRbt.F_DATE.ToString("dd/MM/yyyy"));
                    sbBillJson = sbBillJson.Replace("SUD_SGSTIN", clsBnameMemory.N_GSTIN);
                    sbBillJson = sbBillJson.Replace("SUD_SLGNAME", clsBnameMemory.N_NAME.Replace(",", "")); //comma not allowed in json
                    string addtxt = clsBnameMemory.N_ADD.Replace(",", "");
                    // Quotes and every line-break form are stripped so the address stays one JSON
                    // string value; \r\n is replaced before a lone \r or \n, so a Windows break
                    // becomes one space, not two.
                    addtxt = addtxt.Replace("\"", "").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                    sbBillJson = sbBillJson.Replace("SUD_SADR1", addtxt);
                    sbBillJson = sbBillJson.Replace("SUD_SLOC", clsBnameMemory.N_CITY);
                    sbBillJson = sbBillJson.Replace("SUD_SPIN", clsBnameMemory.N_PIN);
                    sbBillJson = sbBillJson.Replace("SUD_SSTCD", clsStaticMember.getStateCodeById(clsBnameMemory.N_STATCD).ToString());
                    //to-------
                    clsAmsMemory.getDetailById(objRbt.AMS_ID.Value);
                    // clsAmsMemory now holds this bill's party, loaded just above, and the buyer
                    // placeholders read from it.
                    sbBillJson = sbBillJson.Replace("SUD_BGSTIN", clsAmsMemory.A_GSTIN);
                    sbBillJson = sbBillJson.Replace("SUD_BLGNAME", clsAmsMemory.A_NAME.Replace(",", ""));
                    // Place of supply and buyer state code both come from the party's state id
                    // through the same lookup.
                    sbBillJson = sbBillJson.Replace("SUD_BPOS", clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD).ToString());
                    string addtxt1 = clsAmsMemory.A_ADR.Replace(",", "");
                    addtxt1 = addtxt1.Replace("\"", "").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                    // Single quotes are dropped and backslashes are doubled, so a\b becomes a\\b,
                    // which JSON reads back as a single backslash.
                    addtxt1 = addtxt1.Replace("'", "");
                    addtxt1 = addtxt1.Replace("\\", "\\\\"); 
                    sbBillJson = sbBillJson.Replace("SUD_BADR1", addtxt1);
                    sbBillJson = sbBillJson.Replace("SUD_BLOC", clsAmsMemory.A_CITY.Replace(",", ""));
                    sbBillJson = sbBillJson.Replace("SUD_BPIN", clsAmsMemory.A_PIN);
                    sbBillJson = sbBillJson.Replace("SUD_BSTCD", clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD).ToString());
                    //, this attribute is Migraded from bill because it is initiated early. and it will BE LAST REPLACED.
                    sbBillJson.Replace("SUD_ITMS", getProductJson(objRbt.ID).ToString());

                    
                    //valueDtl---------------------
                    string einvDtls = Resources.EINV_VALUE_DETAILS.ToString();
                    // PTOTAL sums nine amount fields of the bill for SUD_TOT_TAXVAL; the next two
                    // lines sum the four CGST fields and the four IGST fields.
                    decimal PTOTAL = objRbt.F_SGSTAM0 + objRbt.F_TCSG5 + objRbt.F_TCSG12 + objRbt.F_TCSG18 + objRbt.F_TCSG28 + objRbt.F_IGSTAM5 + objRbt.F_IGSTAM12 + objRbt.F_IGSTAM18 + objRbt.F_IGSTAM28;
                    decimal PSGSTAMT = objRbt.F_CGST5 + objRbt.F_CGST12 + objRbt.F_CGST18 + objRbt.F_CGST28;
                    decimal PIGSTAMT = objRbt.F_IGST5 + objRbt.F_IGST12 + objRbt.F_IGST18 + objRbt.F_IGST28;
                    einvDtls = einvDtls.Replace("SUD_TOT_TAXVAL", PTOTAL.ToString("0.00"));
                    einvDtls = einvDtls.Replace("SUD_CGST", PSGSTAMT.ToString("0.00"));
                    // The CGST sum also fills SUD_SGST, and totAmt below counts it twice, once for
                    // each.
                    einvDtls = einvDtls.Replace("SUD_SGST", PSGSTAMT.ToString("0.00"));
                    einvDtls = einvDtls.Replace("SUD_IGST", PIGSTAMT.ToString("0.00"));
                    decimal totAmt = PTOTAL + PSGSTAMT + PSGSTAMT + PIGSTAMT;//discount is already discounted.so not calculated here.
                    // Math.Round on a decimal rounds halves to even: 1234.56 gives 1235 and a
                    // roundOff of 0.44, while 1234.50 gives 1234 and a roundOff of -0.50.
                    decimal roundOfAmt = Math.Round(totAmt);
                    decimal roundOff=roundOfAmt-totAmt;
                    einvDtls = einvDtls.Replace("SUD_DISC", "0.00"); //dont change sequence of & . follow the Json sequence.
                    einvDtls = einvDtls.Replace("SUD_OTH_CHRG", "0.00"); //dont change sequence of & . follow the Json sequence.
                    einvDtls = einvDtls.Replace("SUD_ROUND", roundOff.ToString("0.00"));
                    // The invoice value is the stored bill total in its default decimal format,
                    // not totAmt or roundOfAmt, so it can differ from the sum of the figures
                    // above.
                    einvDtls = einvDtls.Replace("SUD_INVVAL", objRbt.F_TOTAMT.ToString());

                    //assign into sbBillJson
                    sbBillJson = sbBillJson.Replace("SUD_VALDTLS", einvDtls);
                    
                    
                    //each bill is devided by comma, first bill does not contain comma autom,list.
                    if (!firstBill)
                    {

                        // With bills A, B and C checked, the output becomes [A,B,C].
                        sbAllBill.Append("," + sbBillJson);
                    }
                    else 
                    {
                        firstBill = false;
                        sbAllBill.Append(sbBillJson);
                    }
                }
            }
            sbAllBill.Append("]");
            return sbAllBill;
        }

    #endregion function1

    #region function2
        /// <summary>
        /// Returns comma-joined item JSON objects for one credit note, or an empty builder after
        /// showing a message when the note has no product rows.
        /// </summary>
        private static StringBuilder getProductJson(int RBT_ID)
        {

            StringBuilder sbProdDtl = new StringBuilder();
            
                // Reloads the static objRbt by ID so that its party, firm, note number and date
                // can be copied onto objRpt ahead of the item query.
                objRbt.ID = RBT_ID;
                objRbt.GetRBTDetailByID();

                objRpt.AMS_ID = objRbt.AMS_ID;
                objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE;
                objRpt.BNAME_ID = objRbt.BNAME_ID.Value;
                objRpt.M_ID = clsStaticMember.M_ID;
                objRpt.F_CRNOTE = objRbt.F_CRNOTE;
                objRpt.F_CRDATE = objRbt.F_DATE;

                DataTable dtItem = objRpt.getGdrProductListForCreditNote_ModifyMode();
                if (dtItem.Rows.Count > 0)
                {
                    for (int i = 0; i < dtItem.Rows.Count; i++)
                    {
                        DataRow dr = dtItem.Rows[i];
                        StringBuilder sbProd = new StringBuilder();
                        sbProd.Append(clsEinvStaticMember.sbEInvProductJson);
                        // Serial numbers are 1-based, so the first row gets 1.
                        sbProd = sbProd.Replace("SUD_SLNO", (i + 1).ToString());
                        string prodName = dr["P_NAME"].ToString().Replace(",", ""); //comma and double qout not allowed for json format
                        prodName = prodName.Replace("\"", "");
                        // Backslashes are doubled so JSON reads each one back as a single
                        // backslash; for example, A\B becomes A\\B.
                        prodName = prodName.Replace("\\", "\\\\"); 
                        sbProd = sbProd.Replace("SUD_PRDDESC", prodName);
                        sbProd = sbProd.Replace("SUD_HSN", dr["F_HSN"].ToString().Replace(",", ""));
                        // Quantity is written with one decimal, so 12 becomes 12.0 and 2.46
                        // becomes 2.5.
                        sbProd = sbProd.Replace("SUD_QNT", Convert.ToDecimal(dr["S_QNT"]).ToString("0.0"));
                        int Free;
                        // TryParse leaves Free at 0 when F_QNT is null, empty or not a whole
                        // number, for example "2.5".
                        int.TryParse(dr["F_QNT"].ToString(), out Free);
                        decimal amt = Convert.ToDecimal(dr["S_QNT"]) * Convert.ToDecimal(dr["F_REATE"]);
                        decimal disc = Convert.ToDecimal(dr["F_DISC"]) * .01m * amt;
                        disc=0;
                        sbProd = sbProd.Replace("SUD_FREE", Free.ToString());
                        sbProd = sbProd.Replace("SUD_BAG", "PCS");
                        sbProd = sbProd.Replace("SUD_UNIT_PRICE", Convert.ToDecimal(dr["F_REATE"]).ToString("0.00"));
                        sbProd = sbProd.Replace("SUD_DISC", disc.ToString("0.00"));

                        // F_GSTAMT, with two decimals, fills both the total amount and the taxable
                        // value placeholders, so these two always match.
                        string taxableAmt = (Convert.ToDecimal(dr["F_GSTAMT"])).ToString("0.00");
                        sbProd = sbProd.Replace("SUD_TOTAMT", taxableAmt);
                        sbProd = sbProd.Replace("SUD_TAXVAL", taxableAmt);

                        // A line with an IGST amount is an inter-state one: its rate is the IGST
                        // rate, else the CGST and SGST rates together.
                        if (Convert.ToDecimal(dr["F_IGST"]) != 0)
                        {
                            sbProd = sbProd.Replace("SUD_GSTRATE", dr["F_IGSTRATE"].ToString());
                        }
                        else
                        {
                            // Intra-state example: a CGST rate of 9 and an SGST rate of 9 give
                            // 18.00, whereas the IGST branch writes the column's raw text.
                            sbProd = sbProd.Replace("SUD_GSTRATE", (Convert.ToDecimal(dr["F_CGSTRATE"]) + Convert.ToDecimal(dr["F_SGSTRATE"])).ToString("0.00"));
                        }

                        //include tax amount
                        sbProd = sbProd.Replace("SUD_IGSTAMT", dr["F_IGST"].ToString());
                        // These amounts and the total item value are written as raw column text,
                        // with no fixed decimal format.
                        sbProd = sbProd.Replace("SUD_CGSTAMT", dr["F_CGST"].ToString());
                        sbProd = sbProd.Replace("SUD_SGSTAMT", dr["F_SGST"].ToString());
                        sbProd = sbProd.Replace("SUD_TOT_ITEM_VAL", dr["AMOUNT"].ToString());

                        //Batch JSON
                        if(dr["BAT_NO"]!=DBNull.Value && dr["BAT_NO"].ToString().Trim().Length>=3)
                        { 
                                StringBuilder sbBatch = new StringBuilder();
                                sbBatch.Append(clsEinvStaticMember.sbEInvBatchJson);
                                sbBatch.Replace("SUB_BATNO",dr["BAT_NO"].ToString());
                                // The parsed expiry date fills both the expiry date and the
                                // warranty date.
                                DateTime txDt = clsStringFormating.getExpiryDone(dr["F_EXP"].ToString());
                                sbBatch.Replace("SUD_EXPDT", txDt.ToString("dd/MM/yyyy"));
                                sbBatch.Replace("SUD_WARRANTY", txDt.ToString("dd/MM/yyyy"));
                                sbProd = sbProd.Replace("SUD_BAT_ROOT", sbBatch.ToString());
                        }
                        else
                        {
                            // Writes the unquoted JSON literal null when there is no usable batch.
                            sbProd = sbProd.Replace("SUD_BAT_ROOT", "null");
                        }
                        //each prod is devided by comma, first prod does not contain comma autom,list.
                        if (i != 0)
                            {
                                // Three rows P, Q and R give P,Q,R; the template around SUD_ITMS
                                // supplies whatever encloses them.
                                sbProdDtl.Append("," + sbProd);
                            }
                            else
                            {
                                sbProdDtl.Append(sbProd);//except first
                            }
                    }
                }
                else
                {
                    // The message is shown once per such bill, and the empty result still replaces
                    // SUD_ITMS, so the bill is exported without items.
                    MessageBox.Show("Product Not Found In Bill No.-" + objRbt.F_CRNOTE.ToString(), "E-Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return sbProdDtl;
            
        }
        #endregion function2
        }
    }
