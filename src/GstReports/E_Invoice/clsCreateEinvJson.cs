/*
 * Builds a JSON array of e-invoice documents, one per grid row whose "sel." cell is checked, by
 * filling text templates from clsEinvStaticMember and a resource string. Seller data comes from
 * clsBnameMemory, loaded once for BNAME_ID; buyer data comes from clsAmsMemory, reloaded for each
 * bill from its AMS_ID; header and totals come from an SBT record loaded by the grid's id cell.
 * getProductJson adds each bill's item list from its SPT rows, with an optional batch object per
 * item. Placeholders are swapped by plain string replacement, so values are stripped of commas,
 * quotes and line breaks first.
 */
using GstBilling.MemoryTable;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GstBilling.GstReports.E_Invoice
{
  internal class clsCreateEinvJson
  {
    /// <summary>
    /// Returns the whole array; with no checked row it is just "[]".
    /// </summary>
    internal static StringBuilder getJson(DataGridView gridMain, int BNAME_ID)
    {
      DbClass.SBT objSbt = new DbClass.SBT();
      StringBuilder sb = new StringBuilder();
      sb.Append("[");
      bool IsFirstRow = true;
      clsBnameMemory.getDetailByBnameId(BNAME_ID);
      for (int i = 0; i < gridMain.Rows.Count; i++)
      {
        // Convert.ToBoolean gives false for a null cell, so rows never ticked are skipped.
        if (Convert.ToBoolean(gridMain.Rows[i].Cells["sel.".ToString()].Value))
        {
          objSbt.ID = Convert.ToInt32(gridMain.Rows[i].Cells["id".ToString()].Value);
          // One SBT object serves every bill; all its fields come from this reload by ID.
          objSbt.GetSBTDetailByID();

          StringBuilder sbRowString = new StringBuilder();
          sbRowString.Append(clsEinvStaticMember.sbEInv);
          sbRowString = sbRowString.Replace("SUDB2B", "B2B");
          sbRowString = sbRowString.Replace("SUD_DOC_TYPE", "INV");
          sbRowString = sbRowString.Replace("SUDDOCNO", objSbt.BILL_NO.ToString());
          sbRowString = sbRowString.Replace("SUDDOCDT", objSbt.F_DATE.ToString("dd/MM/yyyy"));
          sbRowString = sbRowString.Replace("SUD_SGSTIN", clsBnameMemory.N_GSTIN);
          sbRowString = sbRowString.Replace("SUD_SLGNAME", clsBnameMemory.N_NAME.Replace(",", ""));
          // Commas and double quotes are dropped and line breaks become spaces, then backslashes
          // are doubled so the text stays a valid JSON string: a\b becomes a\\b.
          string address1 = clsBnameMemory.N_ADD.Replace(",", "");
          address1 = address1.Replace("\"", "").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
          address1 = address1.Replace("\\", "\\\\");
          sbRowString = sbRowString.Replace("SUD_SADR1", address1);
          sbRowString = sbRowString.Replace("SUD_SLOC", clsBnameMemory.N_CITY);
          sbRowString = sbRowString.Replace("SUD_SPIN", clsBnameMemory.N_PIN);
          sbRowString = sbRowString.Replace("SUD_SSTCD", AppClass.clsStaticMember.getStateCodeById(clsBnameMemory.N_STATCD).ToString());

          clsAmsMemory.getDetailById((int)objSbt.AMS_ID);
          sbRowString = sbRowString.Replace("SUD_BGSTIN", clsAmsMemory.A_GSTIN);
          sbRowString = sbRowString.Replace("SUD_BLGNAME", clsAmsMemory.A_NAME.Replace(",", ""));
          sbRowString = sbRowString.Replace("SUD_BPOS", AppClass.clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD).ToString());
          string address2 = clsAmsMemory.A_ADR.Replace(",", "");
          address2 = address2.Replace("\"", "").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ");
          // Apostrophes are removed from the buyer address only; the seller address keeps them.
          address2 = address2.Replace("'", "");
          address2 = address2.Replace("\\", "\\\\");
          sbRowString = sbRowString.Replace("SUD_BADR1", address2);
          sbRowString = sbRowString.Replace("SUD_BLOC", clsAmsMemory.A_CITY.Replace(",", ""));
          sbRowString = sbRowString.Replace("SUD_BPIN", clsAmsMemory.A_PIN);
          sbRowString = sbRowString.Replace("SUD_BSTCD", AppClass.clsStaticMember.getStateCodeById(clsAmsMemory.STATE_CD).ToString());

          // StringBuilder.Replace changes the builder in place, so the return value need not be
          // stored.
          sbRowString.Replace("SUD_ITMS", getProductJson(objSbt.ID, objSbt.BILL_NO).ToString());
          string vaues = Properties.Resources.EINV_VALUE_DETAILS.ToString();

          // Taxable value is the sum of these nine bill fields, written with two decimals; 100
          // plus 50 gives "150.00".
          decimal totalGst = objSbt.F_SGSTAM0 + objSbt.F_TCSG5 + objSbt.F_TCSG12 + objSbt.F_TCSG18 + objSbt.F_TCSG28 +
                            objSbt.F_IGSTAM5 + objSbt.F_IGSTAM12 + objSbt.F_IGSTAM18 + objSbt.F_IGSTAM28;

          decimal totalCgst = objSbt.F_CGST5 + objSbt.F_CGST12 + objSbt.F_CGST18 + objSbt.F_CGST28;
          decimal totalIgst = objSbt.F_IGST5 + objSbt.F_IGST12 + objSbt.F_IGST18 + objSbt.F_IGST28;

          vaues = vaues.Replace("SUD_TOT_TAXVAL", totalGst.ToString("0.00"));
          vaues = vaues.Replace("SUD_CGST", totalCgst.ToString("0.00"));
          vaues = vaues.Replace("SUD_SGST", totalCgst.ToString("0.00"));
          vaues = vaues.Replace("SUD_IGST", totalIgst.ToString("0.00"));
          vaues = vaues.Replace("SUD_DISC", "0.00");
          // Other charges are the two TCS amounts added, written with default formatting rather
          // than the fixed two decimals above.
          vaues = vaues.Replace("SUD_OTH_CHRG", (objSbt.TCS1 + objSbt.TCS75).ToString());
          vaues = vaues.Replace("SUD_ROUND", objSbt.F_ROUND.ToString());
          vaues = vaues.Replace("SUD_INVVAL", objSbt.BIL_TOT_AM.ToString());
          sbRowString = sbRowString.Replace("SUD_VALDTLS", vaues);

          // A comma precedes each document after the first, giving [a,b] with no trailing comma.
          if (IsFirstRow == false)
          {
            sb.Append("," + sbRowString);
          }
          else
          {
            IsFirstRow = false;
            sb.Append(sbRowString);
          }

        }
      }
      sb.Append("]");
      return sb;
    }

    /// <summary>
    /// Shared by all calls; its SBT_ID is overwritten before each query.
    /// </summary>
    private static DbClass.SPT objSpt = new DbClass.SPT();
    private static DbClass.SBT objSbt = new DbClass.SBT();
    /// <summary>
    /// Returns the comma-joined item objects for one bill, numbered from 1; a bill with no SPT rows
    /// gets a message and an empty builder, so SUD_ITMS is replaced with nothing.
    /// </summary>
    private static StringBuilder getProductJson(int SBT_ID, string BILL_NO)
    {
      StringBuilder sb = new StringBuilder();

      objSpt.SBT_ID = SBT_ID;
      DataTable dtSpt = objSpt.SelectAllSPT_by_SbtId();

      if (dtSpt.Rows.Count > 0)
      {

        for (int i = 0; i < dtSpt.Rows.Count; i++)
        {
          DataRow dr = dtSpt.Rows[i];
          StringBuilder sbRowString = new StringBuilder();

          sbRowString.Append(clsEinvStaticMember.sbEInvProductJson);
          sbRowString = sbRowString.Replace("SUD_SLNO", (i + 1).ToString());
          string f_name = dr["P_NAME"].ToString().Replace(",", "");
          f_name = f_name.Replace("\"", "");
          f_name = f_name.Replace("\\", "\\\\");
          sbRowString = sbRowString.Replace("SUD_PRDDESC", f_name);
          sbRowString = sbRowString.Replace("SUD_HSN", dr["F_HSN"].ToString().Replace(",", ""));
          sbRowString = sbRowString.Replace("SUD_QNT", Convert.ToDecimal(dr["S_QNT"]).ToString("0.0"));


          int F_QNT = 0;
          // TryParse leaves F_QNT at 0 when the value is empty or not a whole number; "2.5" gives
          // 0.
          int.TryParse(dr["F_QNT"].ToString(), out F_QNT);
          decimal rate = Convert.ToDecimal(dr["S_QNT"]) * Convert.ToDecimal(dr["F_RATE"]);
          decimal discount = Convert.ToDecimal(dr["F_DISC"]) * 0.01M * rate;
          discount = 0;

          sbRowString = sbRowString.Replace("SUD_FREE", F_QNT.ToString());

          sbRowString = sbRowString.Replace("SUD_BAG", "PCS");
          sbRowString = sbRowString.Replace("SUD_UNIT_PRICE", Convert.ToDecimal(dr["F_RATE"]).ToString("0.00"));
          sbRowString = sbRowString.Replace("SUD_DISC", discount.ToString("0.00"));
          // The row's CGST and IGST amounts added, used as both total and taxable value.
          string totalAmount = (Convert.ToDecimal(dr["F_CGSTAMT"]) + Convert.ToDecimal(dr["F_IGSTAMT"])).ToString("0.00");

          sbRowString = sbRowString.Replace("SUD_TOTAMT", totalAmount);
          sbRowString = sbRowString.Replace("SUD_TAXVAL", totalAmount);

          // These go in with default ToString formatting, so they keep the scale the column
          // returns.
          sbRowString = sbRowString.Replace("SUD_GSTRATE", dr["F_IGSTRATE"].ToString());
          sbRowString = sbRowString.Replace("SUD_IGSTAMT", dr["F_IGST"].ToString());
          sbRowString = sbRowString.Replace("SUD_CGSTAMT", dr["F_CGST"].ToString());
          sbRowString = sbRowString.Replace("SUD_SGSTAMT", dr["F_SGST"].ToString());
          sbRowString = sbRowString.Replace("SUD_TOT_ITEM_VAL", dr["AMOUNT"].ToString());

          //Batch json
          if (dr["BAT_NO"] != DBNull.Value && dr["BAT_NO"].ToString().Trim().Length >= 3)  //batch no
          {
            // Reached only when BAT_NO has at least three characters after trimming; "B1" or a
            // NULL batch takes the else branch and writes the JSON literal null.
            StringBuilder sbBatchJson = new StringBuilder();
            sbBatchJson.Append(clsEinvStaticMember.sbEInvBatchJson);

            sbBatchJson.Replace("SUB_BATNO", dr["BAT_NO"].ToString());

            // The parsed expiry date fills both the expiry and the warranty placeholders.
            DateTime expdt = AppClass.clsStringFormating.getExpiryDone(dr["F_EXPDT"].ToString());
            sbBatchJson.Replace("SUD_EXPDT", expdt.ToString("dd/MM/yyyy"));
            sbBatchJson.Replace("SUD_WARRANTY", expdt.ToString("dd/MM/yyyy"));

            sbRowString = sbRowString.Replace("SUD_BAT_ROOT", sbBatchJson.ToString());
          }
          else
          {
            sbRowString = sbRowString.Replace("SUD_BAT_ROOT", "null");//Batch null
          }

          // Only the first item gets no leading comma, so items join as a,b,c.
          if (i != 0)
          {
            sb.Append("," + sbRowString);
          }
          else
          {
            sb.Append(sbRowString);
          }
        }
      }
      else
      {
        MessageBox.Show("Product Not Found In Bill No.-" + BILL_NO, "E-Invoice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      return sb;
    }

  }
}
