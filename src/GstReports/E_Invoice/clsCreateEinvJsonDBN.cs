/*
 * Produces a JSON array of e-invoice documents for the debit notes checked in a grid. For each
 * checked row it loads the note through DBT and copies the sbEInv template. It then replaces
 * placeholder tokens with seller data (clsBnameMemory, loaded once for BNAME_ID), buyer data
 * (clsAmsMemory, per note), the item list from getProductJson and a value-details block from a
 * resource template. Documents are joined with commas inside brackets. getProductJson reloads the
 * note into the static objDbt and fetches its lines through the static objDpt, so both statics are
 * overwritten on every call.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.DbClass;
using System.Windows.Forms;

namespace GstBilling.GstReports.E_Invoice
{
    class clsCreateEinvJsonDBN
    {
        /// <summary>
        /// Shared by every call of getProductJson; each call replaces their field values before
        /// querying.
        /// </summary>
        static DPT objDpt = new DPT();
        static DBT objDbt = new DBT();
        internal static StringBuilder getJson(DataGridView gridMain,int BNAME_ID)
        {
            DBT dbtObj = new DBT();
            StringBuilder finalJson = new StringBuilder();
            // The array opens here. isStartAppend puts a comma before every document except the
            // first, so two checked rows give "[A,B]" and none give "[]".
            finalJson.Append("[");
            bool isStartAppend = true;
            MemoryTable.clsBnameMemory.getDetailByBnameId(BNAME_ID);
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                // Only rows whose "sel." cell converts to true are exported; an empty cell
                // converts to false and is skipped.
                if (Convert.ToBoolean(gridMain.Rows[i].Cells["sel."].Value))
                {
                    dbtObj.ID = Convert.ToInt32( gridMain.Rows[i].Cells["id"].Value);
                    dbtObj.GetDBTDetailByID();

                    StringBuilder sb = new StringBuilder();
                    // A fresh copy of the template is made per document so the replacements never
                    // alter the shared template.
                    sb.Append(clsEinvStaticMember.sbEInv);
                    sb = sb.Replace("SUDB2B", "B2B");
                    sb = sb.Replace("SUD_DOC_TYPE", "DBN");

                    // Append Header Part
                    sb = sb.Replace("SUDDOCNO", dbtObj.BILL_NO.ToString());
                    sb = sb.Replace("SUDDOCDT", dbtObj.F_DATE.ToString("dd/MM/yyyy"));
                    sb = sb.Replace("SUD_SGSTIN", MemoryTable.clsBnameMemory.N_GSTIN);
                    // Commas are dropped from the seller name and address. The address also loses
                    // double quotes and has line breaks turned into spaces, so "12, Main
                    // St\r\nTown" becomes "12 Main St Town".
                    sb = sb.Replace("SUD_SLGNAME", MemoryTable.clsBnameMemory.N_NAME.Replace(",", ""));
                    string N_ADD = MemoryTable.clsBnameMemory.N_ADD.Replace(",", "");
                    N_ADD = N_ADD.Replace("\"", "").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                    sb = sb.Replace("SUD_SADR1", N_ADD);
                    sb = sb.Replace("SUD_SLOC", MemoryTable.clsBnameMemory.N_CITY);
                    sb = sb.Replace("SUD_SPIN", MemoryTable.clsBnameMemory.N_PIN);
                    sb = sb.Replace("SUD_SSTCD", AppClass.clsStaticMember.getStateCodeById(MemoryTable.clsBnameMemory.N_STATCD).ToString());

                    // Append Buyer Part
                    MemoryTable.clsAmsMemory.getDetailById(dbtObj.AMS_ID.Value);
                    // Buyer values come from clsAmsMemory, filled just above for the note's
                    // AMS_ID. A note whose AMS_ID has no value makes .Value throw.
                    sb = sb.Replace("SUD_BGSTIN", MemoryTable.clsAmsMemory.A_GSTIN);
                    sb = sb.Replace("SUD_BLGNAME", MemoryTable.clsAmsMemory.A_NAME.Replace(",", ""));
                    // The same state code fills both the place of supply and the buyer state.
                    sb = sb.Replace("SUD_BPOS", AppClass.clsStaticMember.getStateCodeById(MemoryTable.clsAmsMemory.STATE_CD).ToString());
                    string A_ADR = MemoryTable.clsAmsMemory.A_ADR.Replace(",", "");
                    A_ADR = A_ADR.Replace("\"", "").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                    // Beyond the seller cleanup, the buyer address loses single quotes and has
                    // each backslash doubled so it survives as a JSON escape: "A\B" becomes
                    // "A\\B".
                    A_ADR = A_ADR.Replace("'", "");
                    A_ADR = A_ADR.Replace("\\", "\\\\");
                    sb = sb.Replace("SUD_BADR1", A_ADR);
                    sb  = sb.Replace("SUD_BLOC", MemoryTable.clsAmsMemory.A_CITY.Replace(",", ""));
                    sb = sb.Replace("SUD_BPIN", MemoryTable.clsAmsMemory.A_PIN);
                    sb = sb.Replace("SUD_BSTCD", AppClass.clsStaticMember.getStateCodeById(MemoryTable.clsAmsMemory.STATE_CD).ToString());

                    //// Product Part------------------------------------------------------
                    sb.Replace("SUD_ITMS", getProductJson(dbtObj.ID,dbtObj.BILL_NO).ToString());

                    // Value Details Part
                    string valDetails = GstBilling.Properties.Resources.EINV_VALUE_DETAILS.ToString();

                    // The taxable total adds the nine amount fields listed. The item and value
                    // blocks are inserted after the header and buyer tokens are filled, so those
                    // tokens are only searched in the outer template.
                    decimal totTaxableValue = dbtObj.F_SGSTAM0 + dbtObj.F_TCSG5 + dbtObj.F_TCSG12+dbtObj.F_TCSG18+dbtObj.F_TCSG28+
                        dbtObj.F_IGSTAM5 + dbtObj.F_IGSTAM12 + dbtObj.F_IGSTAM18 + dbtObj.F_IGSTAM28;
                    decimal totCgst = dbtObj.F_CGST5 + dbtObj.F_CGST12 + dbtObj.F_CGST18 + dbtObj.F_CGST28;
                    decimal totIGst = dbtObj.F_IGST5 + dbtObj.F_IGST12 + dbtObj.F_IGST18 + dbtObj.F_IGST28;

                    valDetails = valDetails.Replace("SUD_TOT_TAXVAL", totTaxableValue.ToString("0.00"));
                    valDetails = valDetails.Replace("SUD_CGST", totCgst.ToString("0.00"));
                    // SGST is written with the CGST total; no separate SGST sum is computed.
                    valDetails = valDetails.Replace("SUD_SGST", totCgst.ToString("0.00"));
                    valDetails = valDetails.Replace("SUD_IGST", totIGst.ToString("0.00"));
                    // Discount, other charges and round-off are written as fixed 0.00.
                    valDetails = valDetails.Replace("SUD_DISC", "0.00");
                    valDetails = valDetails.Replace("SUD_OTH_CHRG", "0.00");
                    valDetails = valDetails.Replace("SUD_ROUND", "0.00");
                    // The invoice value uses default decimal formatting, unlike the fixed
                    // two-decimal fields above.
                    valDetails = valDetails.Replace("SUD_INVVAL", dbtObj.INV_TOT_AM.ToString());

                    sb = sb.Replace("SUD_VALDTLS", valDetails);

                    if (!isStartAppend)
                    {
                        finalJson.Append("," + sb);
                    }
                    else
                    {
                        isStartAppend = false;
                        finalJson.Append(sb);
                    }
                }
            }
            finalJson.Append("]");
            return finalJson;
        }

        /// <summary>
        /// Reloads the note by ID into objDbt and copies its date, bill number, BNAME_ID and
        /// AMS_ID, plus the static M_ID, into objDpt to select the note's line rows. It returns the
        /// items joined by commas, or an empty builder when none are found.
        /// </summary>
        private static StringBuilder getProductJson(int DBT_ID,string BILL_NO)
        {
            StringBuilder finalJson = new StringBuilder();
            objDbt.ID = DBT_ID;
            objDbt.GetDBTDetailByID();

            objDpt.F_DATE = objDbt.F_DATE;
            objDpt.BILL_NO = objDbt.BILL_NO;
            objDpt.BNAME_ID = objDbt.BNAME_ID;
            objDpt.M_ID = AppClass.clsStaticMember.M_ID;
            objDpt.AMS_ID = objDbt.AMS_ID;
             
            DataTable dt = objDpt.SelectAllDPTByBillNo();
            
            // The renames let the code below read P_QNT as S_QNT and F_PDEAL as F_QNT. F_QNT must
            // be moved to F_QNT_1 first, because a DataTable rejects a duplicate column name.
            dt.Columns["P_QNT"].ColumnName = "S_QNT";
            dt.Columns["F_QNT"].ColumnName = "F_QNT_1";
            dt.Columns["F_PDEAL"].ColumnName = "F_QNT";

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];

                    StringBuilder sbJson = new StringBuilder();
                    sbJson.Append(clsEinvStaticMember.sbEInvProductJson);

                    // Item serial numbers start at 1.
                    sbJson = sbJson.Replace("SUD_SLNO", (i + 1).ToString());
                    string prdName = dr["P_NAME"].ToString().Replace(",", "");
                    prdName = prdName.Replace("\"", "");
                    prdName = prdName.Replace("\\", "\\\\");
                    sbJson = sbJson.Replace("SUD_PRDDESC", prdName);
                    sbJson = sbJson.Replace("SUD_HSN", dr["F_HSN"].ToString().Replace(",", ""));
                    // The quantity is written with one decimal place, so 12 becomes "12.0".
                    sbJson = sbJson.Replace("SUD_QNT", Convert.ToDecimal(dr["S_QNT"]).ToString("0.0"));
                    int FreeQnt;
                    // The free quantity comes from the renamed deal column. TryParse leaves 0 when
                    // the text is not a whole number, so "2.5" is written as 0.
                    Int32.TryParse( dr["F_QNT"].ToString(),out FreeQnt);
                    decimal amt =Convert.ToDecimal( dr["S_QNT"]) * Convert.ToDecimal( dr["F_STRATE"]);
                    decimal disAmt = Convert.ToDecimal(dr["F_DIS_BEF"]) / 100 * amt;
                    disAmt = 0;

                    sbJson = sbJson.Replace("SUD_FREE", FreeQnt.ToString());
                    // The unit is always written as "PCS".
                    sbJson = sbJson.Replace("SUD_BAG", "PCS");

                    sbJson = sbJson.Replace("SUD_UNIT_PRICE",Convert.ToDecimal( dr["F_STRATE"]).ToString("0.00"));
                    sbJson = sbJson.Replace("SUD_DISC", disAmt.ToString("0.00"));

                    // Gst Details
                    string amtTot = (Convert.ToDecimal(dr["F_CGSTAMT"]) + Convert.ToDecimal(dr["F_IGSTAMT"])).ToString("0.00");
                    // Total amount and taxable value both receive F_CGSTAMT plus F_IGSTAMT, so 100
                    // and 0 give "100.00".
                    sbJson = sbJson.Replace("SUD_TOTAMT",amtTot);
                    sbJson = sbJson.Replace("SUD_TAXVAL",amtTot);
                    // The GST rate is taken from F_IGSTRATE for every item.
                    sbJson = sbJson.Replace("SUD_GSTRATE",dr["F_IGSTRATE"].ToString());
                    sbJson = sbJson.Replace("SUD_IGSTAMT",dr["F_IGST"].ToString());
                    sbJson = sbJson.Replace("SUD_CGSTAMT", dr["F_CGST"].ToString());
                    sbJson = sbJson.Replace("SUD_SGSTAMT", dr["F_SGST"].ToString());
                    sbJson = sbJson.Replace("SUD_TOT_ITEM_VAL", dr["AMOUNT"].ToString());

                    // Appne Batch Is Enable
                    if (dr["BAT_NO"] != DBNull.Value )
                    {
                        // A batch block is added only when BAT_NO is non-null and at least three
                        // characters long after trimming. Shorter values such as "AB" give a JSON
                        // null. The parsed expiry date fills both the expiry and warranty fields.
                        if (dr["BAT_NO"].ToString().Trim().Length >= 3)
                        {
                            StringBuilder sbBatJson = new StringBuilder();
                            sbBatJson.Append(clsEinvStaticMember.sbEInvBatchJson);
                            sbBatJson.Replace("SUB_BATNO", dr["BAT_NO"].ToString());
                            DateTime expiryDt = AppClass.clsStringFormating.getExpiryDone(dr["F_EXPDT"].ToString());
                            sbBatJson.Replace("SUD_EXPDT", expiryDt.ToString("dd/MM/yyyy"));
                            sbBatJson.Replace("SUD_WARRANTY", expiryDt.ToString("dd/MM/yyyy"));
                            sbJson = sbJson.Replace("SUD_BAT_ROOT", sbBatJson.ToString());
                        }
                        else
                        {
                            sbJson = sbJson.Replace("SUD_BAT_ROOT", "null");
                        }
                    }
                    else
                    {
                        sbJson = sbJson.Replace("SUD_BAT_ROOT", "null");
                    }
                    
                    // Items are comma-joined, with the first item written without a leading comma.
                    if (i != 0)
                    {
                        finalJson.Append("," + sbJson);
                    }
                    else
                    {
                        finalJson.Append(sbJson);
                    }
                }
            }
            else
            {
                // When the note has no lines a message box is shown and the empty builder is
                // returned, so that document's item token is replaced with nothing and the export
                // continues.
                MessageBox.Show("Product Not Found In Debit No.-" + BILL_NO, "E-Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return finalJson;
        }
    }
}
