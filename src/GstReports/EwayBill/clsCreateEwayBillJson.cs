/*
 * Writes one e-way bill JSON file covering the sales bills checked in the grid's "sel." column,
 * built by filling text templates through placeholder replacement. SaveJson loads the firm into
 * clsBnameMemory once. For each selected bill it then loads the bill, its extension record and its
 * party, fills the document, party, value, transport and main HSN placeholders, and inserts the
 * item list from getProductJson. The bill objects are joined into one array, placed inside a head
 * template, and saved under the given folder with a name built from the last loaded bill number.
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
using System.IO;

namespace GstBilling.GstReports.EwayBill
{
    class clsCreateEwayBillJson
    {
        /// <summary>
        /// Shared between SaveJson and getProductJson; each use sets SBT_ID to the current bill
        /// before querying.
        /// </summary>
        static SPT objSpt = new SPT();
        static SBT objSbt = new SBT();
        /// <summary>
        /// Reloaded for every bill by the bill's id; it supplies the EWB_, transporter and vehicle
        /// fields read below.
        /// </summary>
        static SBTEXT objSbtExt = new SBTEXT();

            internal static void SaveJson(DataGridView gridMain, string folderPath,int BNAME_ID)
            {
                // A local instance; after the loop it still holds the last checked bill, whose
                // number names the output file.
                SBT objSbt = new SBT();
                StringBuilder sbAllBill = new StringBuilder();
                sbAllBill.Append("[");
                bool firstBill = true;//except first bill all had "," brfore append.
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
                for (int i = 0; i < gridMain.Rows.Count; i++)
                {
                    // Only checked rows are exported, and a null cell value converts to false.
                    if (Convert.ToBoolean(gridMain.Rows[i].Cells["sel."].Value))
                    {
                        objSbt.ID = Convert.ToInt32(gridMain.Rows[i].Cells["id"].Value);
                        objSbt.GetSBTDetailByID();
                        // Takes the id just loaded into objSbt, so the extension record matches
                        // the current bill.
                        objSbtExt.SBT_ID = objSbt.ID;
                        objSbtExt.GetSBTEXTDetailBy_SBT_ID();

                        StringBuilder sbBillJson = new StringBuilder();
                        sbBillJson.Append(clsEwayBillStaticMember.sbEWB);

                        sbBillJson = sbBillJson.Replace("SUD_FIRM_GSTIN", clsBnameMemory.N_GSTIN); 
                        // Supply type is fixed to "O" for every bill, while sub type and document
                        // type come from the extension record.
                        sbBillJson = sbBillJson.Replace("SUD_SUPPLY_TYPE", "O");
                        sbBillJson = sbBillJson.Replace("SUD_SUB_TYPE", objSbtExt.EWB_SUB_TYPE);
                        sbBillJson = sbBillJson.Replace("SUD_DOC_TYPE", objSbtExt.EWB_DOC_TYPE);
                        sbBillJson = sbBillJson.Replace("SUD_DOC_NO", objSbt.BILL_NO);
                        sbBillJson = sbBillJson.Replace("SUD_DOC_DATE", objSbt.F_DATE.ToString("dd/MM/yyyy"));
                        sbBillJson = sbBillJson.Replace("SUD_TXN_TYPE", objSbtExt.EWB_TRNS_TXN_TYPE);
                        sbBillJson = sbBillJson.Replace("SUD_FROM_GSTIN", clsBnameMemory.N_GSTIN);
                        sbBillJson = sbBillJson.Replace("SUD_TRADE_NAME", clsBnameMemory.N_NAME.Replace(",", ""));//comma not allowed in json
                        
                        string addtxt = clsBnameMemory.N_ADD.Replace(",", "");
                        // Quotes and line breaks are removed so the address stays one JSON string;
                        // \r\n is handled before a lone \r or \n, so a Windows break becomes one
                        // space.
                        addtxt = addtxt.Replace("\"", "").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                        sbBillJson = sbBillJson.Replace("SUD_TRADE_ADR", addtxt);
                        sbBillJson = sbBillJson.Replace("SUD_FROM_PLACE", clsBnameMemory.N_CITY);
                        sbBillJson = sbBillJson.Replace("SUD_FROM_PIN", clsBnameMemory.N_PIN);
                        sbBillJson = sbBillJson.Replace("SUD_FROM_STCD", clsStaticMember.getStateCodeById(clsBnameMemory.N_STATCD).ToString());
                        // The firm's state code fills both the from state and the actual from
                        // state.
                        sbBillJson = sbBillJson.Replace("SUD_ACTURL_FROM_STCD", clsStaticMember.getStateCodeById(clsBnameMemory.N_STATCD).ToString());
                       
                        //to-------
                        clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);
                        // clsAmsMemory now holds the bill's party, loaded just above; it is
                        // reloaded with the transporter further down.
                        sbBillJson = sbBillJson.Replace("SUD_TO_GSTIN", clsAmsMemory.A_GSTIN);
                        sbBillJson = sbBillJson.Replace("SUD_TO_TRADE_NAME", clsAmsMemory.A_NAME.Replace(",", ""));
                        string addtxt1 = clsAmsMemory.A_ADR.Replace(",", "");
                        addtxt1 = addtxt1.Replace("\"", "");
                        // Single quotes are removed as well, while backslashes are left unchanged.
                        addtxt1 = addtxt1.Replace("'", "").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
                        sbBillJson = sbBillJson.Replace("SUD_TO_ADR", addtxt1);
                        sbBillJson = sbBillJson.Replace("SUD_TO_ADR", "");
                        sbBillJson = sbBillJson.Replace("SUD_TO_PLACE", clsAmsMemory.A_CITY.Replace(",", ""));
                        sbBillJson = sbBillJson.Replace("SUD_TO_PIN", clsAmsMemory.A_PIN);
                        sbBillJson = sbBillJson.Replace("SUD_TO_STCD", clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD).ToString());

                        // The party's state code fills both the to state and the actual to state.
                        sbBillJson = sbBillJson.Replace("SUD_TO_ACTUAL_STCD", clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD).ToString());
                  

                        //valueDtl---------------------
                        string einvDtls = Resources.EINV_VALUE_DETAILS.ToString();
                        decimal PTOTAL = objSbt.F_SGSTAM0 + objSbt.F_TCSG5 + objSbt.F_TCSG12 + objSbt.F_TCSG18 + objSbt.F_TCSG28 + objSbt.F_IGSTAM5 + objSbt.F_IGSTAM12 + objSbt.F_IGSTAM18 + objSbt.F_IGSTAM28;
                        decimal PSGSTAMT = objSbt.F_CGST5 + objSbt.F_CGST12 + objSbt.F_CGST18 + objSbt.F_CGST28;
                        decimal PIGSTAMT = objSbt.F_IGST5 + objSbt.F_IGST12 + objSbt.F_IGST18 + objSbt.F_IGST28;
                        // The CGST sum fills both the CGST and the SGST values; PTOTAL is the sum
                        // of nine amount fields of the bill.
                        sbBillJson = sbBillJson.Replace("SUD_TOTAL_VAL", PTOTAL.ToString("0.00"));
                        sbBillJson = sbBillJson.Replace("SUD_CGST_VAL", PSGSTAMT.ToString("0.00"));
                        sbBillJson = sbBillJson.Replace("SUD_SGST_VAL", PSGSTAMT.ToString("0.00"));
                        sbBillJson = sbBillJson.Replace("SUD_IGST_VAL", PIGSTAMT.ToString("0.00"));
                        sbBillJson = sbBillJson.Replace("SUD_CESS_VAL", objSbt.F_CESSAMT.ToString("0.00"));
                        // Non-advalorem and other values are always sent as 0.
                        sbBillJson = sbBillJson.Replace("SUD_TOT_NON_ADVOL_VAL", "0");
                        sbBillJson = sbBillJson.Replace("SUD_OTHER_VAL", "0");
                        
                        // The invoice value is the stored bill total with two decimals, not a sum
                        // of the fields above.
                        sbBillJson = sbBillJson.Replace("SUD_INV_VAL", objSbt.BIL_TOT_AM.ToString("0.00"));
                        
                        //transpotationDetails
                        if (objSbtExt.TRNSPORTER_ID != 0) { clsAmsMemory.getDetailById(objSbtExt.TRNSPORTER_ID); }
                        sbBillJson = sbBillJson.Replace("SUD_TPORT_DISTANCE", objSbtExt.EWB_DISTANCE.ToString());
                        // With no transporter, that is id 0, the GSTIN and name are written as
                        // empty strings.
                        if (objSbtExt.TRNSPORTER_ID != 0)
                        {
                            sbBillJson = sbBillJson.Replace("SUD_TPORT_GSTIN", clsAmsMemory.A_GSTIN);
                            sbBillJson = sbBillJson.Replace("SUD_TPORT_NAME", clsAmsMemory.A_NAME);
                        }
                        else 
                        {
                            sbBillJson = sbBillJson.Replace("SUD_TPORT_GSTIN", "");
                            sbBillJson = sbBillJson.Replace("SUD_TPORT_NAME", "");
                        }

                        sbBillJson = sbBillJson.Replace("SUD_TPORT_MODE", objSbtExt.EWB_TRNS_MODE);
                        sbBillJson = sbBillJson.Replace("SUD_TPORT_DOC_NO", objSbtExt.EWB_TRNS_DOC_NO);
                        // The transport date uses the same day/month/year format as the document
                        // date.
                        sbBillJson = sbBillJson.Replace("SUD_TPORT_DATE", objSbtExt.EWB_TRNS_DATE.ToString("dd/MM/yyyy"));
                        sbBillJson = sbBillJson.Replace("SUD_TPORT_VEHICEL_NO", objSbtExt.VEHICLE_NO);
                        sbBillJson = sbBillJson.Replace("SUD_TPORT_VEHICLE_TYPE", objSbtExt.EWB_VEHICLE_TYPE);

                        //HSN 

                        string mainHsn = "";
                        // The main HSN is the code with the largest Total Value; for example, rows
                        // 3004 at 5000 and 3003 at 1200 give 3004.
                        objSpt.SBT_ID = objSbt.ID;
                        DataTable dtHsn = objSpt.getHsnWithValue();
                        if (dtHsn.Rows.Count > 0)
                        {
                            dtHsn.DefaultView.Sort = "Total Value DESC";
                            // ToTable materialises the sorted view, so row 0 holds the top value.
                            dtHsn = dtHsn.DefaultView.ToTable();
                            mainHsn = dtHsn.Rows[0]["HSN"].ToString();
                        }
                        else
                        {
                            // The error is shown, but the bill is still exported with an empty
                            // main HSN.
                            MessageBox.Show("Main HSN Code Not Found.", "e-Way Bill", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        sbBillJson = sbBillJson.Replace("SUD_MAIN_HSN_CODE", mainHsn);
                    
                        //, this attribute is Migraded from bill because it is initiated early. and it will BE LAST REPLACED.
                        sbBillJson.Replace("SUD_ITMS", getProductJson(objSbt.ID, objSbt.BILL_NO).ToString());

                        //each bill is devided by comma, first bill does not contain comma autom,list.
                        if (!firstBill)
                        {
                           
                            // Bills are joined with commas inside the brackets, for example
                            // [A,B,C]; with no bill checked the array is [].
                            sbAllBill.Append(","+ sbBillJson);
                        }
                        else 
                        {
                            firstBill = false;
                            sbAllBill.Append(sbBillJson);
                        }
                    }
                }
                sbAllBill.Append("]");
                //final Head Json
                StringBuilder sbHeadJson = new StringBuilder();
                sbHeadJson.Append(clsEwayBillStaticMember.sbEWB_HEAD);
                // The whole bill array replaces SUD_EWB_BILLS in a fresh copy of the head
                // template.
                sbHeadJson.Replace("SUD_EWB_BILLS", sbAllBill.ToString());
                // Characters not allowed in file names become underscores, so bill A/12 yields
                // A_12_EWAY.JSON and a null bill number yields _EWAY.JSON; a file already at that
                // path is overwritten.
                File.WriteAllText(folderPath + "\\" + string.Join("_", (objSbt.BILL_NO ?? "").Split(Path.GetInvalidFileNameChars())) + "_EWAY.JSON", sbHeadJson.ToString());
            }

        /// <summary>
        /// Returns comma-joined item objects built from one bill's SPT rows, or an empty builder
        /// after a message when there are none; BILL_NO is used only in that message.
        /// </summary>
        private static StringBuilder getProductJson(int SBT_ID,string BILL_NO)
        {
            StringBuilder sbProdDtl = new StringBuilder();
            // Points the shared objSpt at this bill before its rows are queried.
            objSpt.SBT_ID = SBT_ID;
            DataTable dtItem = objSpt.SelectAllSPT_by_SbtId();
            if (dtItem.Rows.Count > 0)
            {
                for (int i = 0; i < dtItem.Rows.Count; i++)
                {
                    DataRow dr = dtItem.Rows[i];
                    StringBuilder sbProd = new StringBuilder();
                    sbProd.Append(clsEwayBillStaticMember.sbEWB_ITEMS);
                    // Serial numbers start at 1.
                    sbProd = sbProd.Replace("SUD_SLNO", (i + 1).ToString());
                    string prodName = dr["P_NAME"].ToString().Replace(",", ""); //comma and double qout not allowed for json format
                    prodName = prodName.Replace("\"","");
                    sbProd = sbProd.Replace("SUD_PROD_NAME", prodName);
                    sbProd = sbProd.Replace("SUD_HSN", dr["F_HSN"].ToString().Replace(",", ""));
                    sbProd = sbProd.Replace("SUD_UNIT", "PCS");
                    // Quantity is written with one decimal, so 12 becomes 12.0.
                    sbProd = sbProd.Replace("SUD_QTY", Convert.ToDecimal(dr["S_QNT"]).ToString("0.0"));
                    // The taxable amount is the sum of the F_CGSTAMT and F_IGSTAMT columns, with
                    // two decimals.
                    string taxableAmt = (Convert.ToDecimal(dr["F_CGSTAMT"]) + Convert.ToDecimal(dr["F_IGSTAMT"])).ToString("0.00");
                    sbProd = sbProd.Replace("SUD_TAXABLE_AMT", taxableAmt);
                    // A positive IGST amount selects the IGST rate and sets the CGST and SGST
                    // rates to 0; a zero or negative amount takes the CGST and SGST rates and sets
                    // IGST to 0.
                    if (Convert.ToDecimal(dr["F_IGSTAMT"]) > 0)
                    {
                        sbProd = sbProd.Replace("SUD_SGST_RATE", "0");
                        sbProd = sbProd.Replace("SUD_CGST_RATE", "0");
                        sbProd = sbProd.Replace("SUD_IGST_RATE", dr["F_IGSTRATE"].ToString());
                    }
                    else 
                    {
                        sbProd = sbProd.Replace("SUD_SGST_RATE", dr["F_SGSTRATE"].ToString());
                        sbProd = sbProd.Replace("SUD_CGST_RATE", dr["F_CGSTRATE"].ToString());
                        sbProd = sbProd.Replace("SUD_IGST_RATE", "0");
                    }
                    // Cess is written as the column's raw text.
                    sbProd = sbProd.Replace("SUD_CESS",dr["F_CESSAMT"].ToString());
                    
                    if (i != 0)
                    {
                        // Rows P, Q and R give P,Q,R, with no comma before the first.
                        sbProdDtl.Append(","+sbProd);
                    }
                    else 
                    {
                        sbProdDtl.Append(sbProd);//except first
                    }
                }
            }
            else 
            {
                // The calling bill is still exported, with SUD_ITMS replaced by this empty list.
                MessageBox.Show("Product Not Found In Bill No.-" + BILL_NO, "e-Way Bill", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return sbProdDtl;
        }
    }
}
