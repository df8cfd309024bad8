/*
 * Builds the e-invoice JSON for one sale bill by replacing placeholder tokens in template text.
 * getJson loads the bill, the seller firm through clsBnameMemory and the buyer through
 * clsAmsMemory, then fills a copy of sbEInv. It inserts the item list from getProductJson and the
 * value details from the EINV_VALUE_DETAILS resource. getProductJson fills one item template per
 * product row, adds an optional batch block and joins the items with commas. Names and addresses
 * lose commas and quotes and have their backslashes doubled, so their text cannot end a JSON
 * string early.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.GstReports.E_Invoice
{
    class clsCreateEinvJson_SingleBill
    {
        /// <summary>
        /// Static and shared by every call; getProductJson overwrites its SBT_ID each time.
        /// </summary>
        static DbClass.SPT objSpt = new DbClass.SPT();
        static DbClass.SBT objSbt = new DbClass.SBT();
        internal static StringBuilder getJson(int SBT_ID)
        {
            DbClass.SBT objSBT = new DbClass.SBT();
            objSBT.ID = SBT_ID;
            objSBT.GetSBTDetailByID();
            StringBuilder sb = new StringBuilder();
            // Loads the seller firm named by the bill's F_COMP; this must run before the seller
            // tokens are filled.
            MemoryTable.clsBnameMemory.getDetailByBnameId(AppClass.clsStaticMember.getFirmId(objSBT.F_COMP.ToString()));
            StringBuilder SB = new StringBuilder();
            // Copies the template text into SB, so the Replace calls below leave the shared sbEInv
            // template unchanged.
            SB.Append(clsEinvStaticMember.sbEInv);

            SB = SB.Replace("SUDB2B", "B2B");
            SB = SB.Replace("SUD_DOC_TYPE", "INV");
            SB = SB.Replace("SUDDOCNO", objSBT.BILL_NO.ToString());
            SB = SB.Replace("SUDDOCDT", objSBT.F_DATE.ToString("dd/MM/yyyy"));



            SB = SB.Replace("SUD_SGSTIN", MemoryTable.clsBnameMemory.N_GSTIN);
            SB = SB.Replace("SUD_SLGNAME", MemoryTable.clsBnameMemory.N_NAME.Replace(",",""));
            var adr = MemoryTable.clsBnameMemory.N_ADD.Replace(",", "");
                  // Quotes are removed, line breaks become spaces, and backslashes are doubled
                  // last so the escaped text stays valid inside a JSON string.
                  adr = adr.Replace("\"", "").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                  adr = adr.Replace(@"\", @"\\");
            SB = SB.Replace("SUD_SADR1", adr);
            SB = SB.Replace("SUD_SLOC", MemoryTable.clsBnameMemory.N_CITY);
            SB = SB.Replace("SUD_SPIN", MemoryTable.clsBnameMemory.N_PIN);
            SB = SB.Replace("SUD_SSTCD", AppClass.clsStaticMember.getStateCodeById(MemoryTable.clsBnameMemory.N_STATCD).ToString());

            // .Value throws if the bill has no AMS_ID.
            MemoryTable.clsAmsMemory.getDetailById(objSBT.AMS_ID.Value);
            SB = SB.Replace("SUD_BGSTIN", MemoryTable.clsAmsMemory.A_GSTIN);
            SB = SB.Replace("SUD_BLGNAME", MemoryTable.clsAmsMemory.A_NAME.Replace(",", ""));
            // The buyer's place of supply and state code both come from the same STATE_CD.
            SB = SB.Replace("SUD_BPOS", AppClass.clsStaticMember.getStateCodeById(MemoryTable.clsAmsMemory.STATE_CD).ToString());
             var adr0 = MemoryTable.clsAmsMemory.A_ADR.Replace(",", "");
             adr0 = adr0.Replace("\"", "").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
             adr0 = adr0.Replace("'", "");
             adr0 = adr0.Replace(@"\", @"\\");
            SB = SB.Replace("SUD_BADR1", adr0);
            SB = SB.Replace("SUD_BLOC", MemoryTable.clsAmsMemory.A_CITY.Replace(",",""));
            SB = SB.Replace("SUD_BPIN", MemoryTable.clsAmsMemory.A_PIN);
            SB = SB.Replace("SUD_BSTCD", AppClass.clsStaticMember.getStateCodeById(MemoryTable.clsAmsMemory.STATE_CD).ToString());
            // StringBuilder.Replace changes SB in place, so leaving its result unassigned still
            // inserts the items.
            SB.Replace("SUD_ITMS", getProductJson(objSBT.ID,objSBT .BILL_NO). ToString ());

            var EINV = Properties.Resources.EINV_VALUE_DETAILS.ToString();

            // Nine amount fields of the bill are summed into the total taxable value.
            decimal taxableVal = objSBT.F_SGSTAM0 + objSBT.F_TCSG5 + objSBT.F_TCSG12 + objSBT.F_TCSG18 + objSBT.F_TCSG28 + objSBT.F_IGSTAM5 + objSBT.F_IGSTAM12 + objSBT.F_IGSTAM18 + objSBT.F_IGSTAM28;
            decimal cgst = (objSBT.F_CGST5 + objSBT.F_CGST12 + objSBT.F_CGST18 + objSBT.F_CGST28);
            decimal igst = (objSBT.F_IGST5 + objSBT.F_IGST12 + objSBT.F_IGST18 + objSBT.F_IGST28);
            EINV = EINV.Replace("SUD_TOT_TAXVAL", taxableVal.ToString("0.00"));
            EINV = EINV.Replace("SUD_CGST", cgst.ToString("0.00"));
            // The SGST token receives the same CGST sum as the CGST token.
            EINV = EINV.Replace("SUD_SGST", cgst.ToString("0.00"));
            EINV = EINV.Replace("SUD_IGST", igst.ToString("0.00"));
            EINV = EINV.Replace("SUD_DISC", "0.00");
            // Uses the default decimal format, unlike the "0.00" format used for the tokens above.
            EINV = EINV.Replace("SUD_OTH_CHRG", (objSBT.TCS1 + objSBT. TCS75 ).ToString());
            EINV = EINV.Replace("SUD_ROUND", objSBT.F_ROUND .ToString());
            EINV = EINV.Replace("SUD_INVVAL", objSBT.BIL_TOT_AM.ToString());

            // The filled value details go in last, in place of a single token in SB.
            SB = SB.Replace("SUD_VALDTLS", EINV);
            sb.Append(SB);
            return sb;
        }




        //PRODUCT....................................
      

        static StringBuilder getProductJson(int SBT_ID, string BILL_NO)
        {
            StringBuilder sb = new StringBuilder();
            objSpt.SBT_ID = SBT_ID;
            // When the bill has no product rows, a message is shown and an empty builder is
            // returned, so SUD_ITMS is replaced with nothing.
            DataTable dtPro = objSpt.SelectAllSPT_by_SbtId();

            if (dtPro.Rows.Count > 0)
            {
                DataRow dr;
                for (int i = 0; i < dtPro.Rows.Count; i++)
                {
                    dr = dtPro.Rows[i];
                    StringBuilder sbp = new StringBuilder();
                    sbp.Append(clsEinvStaticMember.sbEInvProductJson);
                    sbp = sbp.Replace("SUD_SLNO", (i + 1).ToString());
                    string P_NAME = dr["P_NAME"].ToString().Replace(",", "");
                           P_NAME = P_NAME.Replace("\"", "");
                           P_NAME = P_NAME.Replace(@"\", @"\\");
                    sbp = sbp.Replace("SUD_PRDDESC", P_NAME);
                    sbp = sbp.Replace("SUD_HSN", dr["F_HSN"].ToString().Replace(",", ""));
                    // The quantity is written with one decimal, so 12 becomes "12.0".
                    sbp = sbp.Replace("SUD_QNT", Convert.ToDecimal(dr["S_QNT"]).ToString("0.0"));
                    int freeQty;
                    // Free-quantity text that is not a whole number, such as "2.5", leaves freeQty
                    // at 0.
                    int.TryParse(dr["F_QNT"].ToString(), out freeQty);
                    decimal qty = Convert.ToDecimal(dr["S_QNT"]) * Convert.ToDecimal(dr["F_RATE"]);
                    decimal discount =  Convert.ToDecimal(dr["F_DISC"])*0.01m*qty;
                    discount = 0.00m;

                    sbp = sbp.Replace("SUD_FREE", freeQty.ToString());
                    sbp = sbp.Replace("SUD_BAG", "PCS");
                    sbp = sbp.Replace("SUD_UNIT_PRICE", Convert.ToDecimal(dr["F_RATE"]).ToString("0.00"));
                    sbp = sbp.Replace("SUD_DISC", discount.ToString("0.00"));
                    // The sum of F_CGSTAMT and F_IGSTAMT fills both the SUD_TOTAMT token and the
                    // SUD_TAXVAL token.
                    var val= (Convert.ToDecimal(dr["F_CGSTAMT"]) + Convert.ToDecimal(dr["F_IGSTAMT"])).ToString("0.00");

                    sbp = sbp.Replace("SUD_TOTAMT", val);
                    sbp = sbp.Replace("SUD_TAXVAL", val);
                    sbp = sbp.Replace("SUD_GSTRATE", dr["F_IGSTRATE"].ToString());
                    sbp = sbp.Replace("SUD_IGSTAMT", dr["F_IGST"].ToString());
                    sbp = sbp.Replace("SUD_CGSTAMT",dr["F_CGST"].ToString());
                    sbp = sbp.Replace("SUD_SGSTAMT", dr["F_SGST"].ToString());
                    sbp = sbp.Replace("SUD_TOT_ITEM_VAL", dr["AMOUNT"].ToString());
                    // The batch block is added only when BAT_NO is present and at least three
                    // characters long after trimming; "AB" gives a JSON null instead.
                    if (dr["BAT_NO"] != DBNull.Value && dr["BAT_NO"].ToString().Trim().Length >= 3)
                    {
                        StringBuilder sbBat = new StringBuilder();
                        sbBat.Append(clsEinvStaticMember.sbEInvBatchJson);
                        sbBat.Replace("SUB_BATNO", dr["BAT_NO"].ToString());

                        // The returned date is written as dd/MM/yyyy for both the expiry token and
                        // the warranty token.
                        var exdt = AppClass.clsStringFormating.getExpiryDone(dr["F_EXPDT"].ToString());

                        sbBat.Replace("SUD_EXPDT", exdt.ToString("dd/MM/yyyy"));
                        sbBat.Replace("SUD_WARRANTY", exdt.ToString("dd/MM/yyyy"));
                        sbp = sbp.Replace("SUD_BAT_ROOT", sbBat.ToString());
                    }
                    else
                    {
                        sbp = sbp.Replace("SUD_BAT_ROOT", "null");
                    }
                    // A comma goes before every item except the first, so the items join into one
                    // comma-separated list.
                    if (i != 0)
                    {
                        sb.Append("," + sbp);
                    }
                    else
                    {
                        sb.Append(sbp);
                    }
                };
            }
            else
            {
                MessageBox.Show("Product Not Found In Bill No.-" + BILL_NO, "E-Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }

            return sb;
        }
    }
}
