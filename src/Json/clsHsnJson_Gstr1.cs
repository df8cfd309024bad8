/*
 * Turns an HSN summary DataTable into JSON text by string concatenation, one object per row,
 * numbered from 1. The invoice type picks the wrapper: BOTH yields a whole object keyed hsn
 * holding a data array, TAX_INV yields an hsn_b2b member and any other type an hsn_b2c member,
 * with no enclosing braces.
 */
using System.Data;

namespace GstBilling.Json
{
    class clsHsnJson_Gstr1
    {
        internal static string hsn(DataTable dtMain, AppClass.clsSbtEntryMember.InvType enmTyp)
        {
            string value = "";
            if (enmTyp == AppClass.clsSbtEntryMember.InvType.BOTH)
                value = "{\"hsn\":{\"data\":[{";
            else if (enmTyp == AppClass.clsSbtEntryMember.InvType.TAX_INV)
                value = "\"hsn_b2b\":[{";
            else
                value = "\"hsn_b2c\":[{";

            string
                NUM,      // SerialNo.
                HSN_SC,
                HSN_DESC,
                HSN_TXT,
                UQC,
                TOTAL_QTY,
                TOT_VAL,
                TAX_RATE,
                TX_VAL,
                IGST,
                SGST,
                CGST,
                CESS;


            string s = value;

            // Cell text goes in as it stands: qty, txval, rt and the tax amounts are written
            // unquoted, so those columns must already hold number text, while codes and
            // descriptions are put in quotes.
            for (int i = 0; i < dtMain.Rows.Count; i++)
            {
                NUM = (i + 1).ToString();
                HSN_SC = dtMain.Rows[i]["HSN"].ToString();
                HSN_TXT = AppClass.clsStaticMember.getTxtByHsnCode(HSN_SC);
                HSN_DESC = dtMain.Rows[i]["Description"].ToString();
                UQC = dtMain.Rows[i]["UQC"].ToString();
                TOTAL_QTY = dtMain.Rows[i]["Total Quantity"].ToString();
                TOT_VAL = dtMain.Rows[i]["Total Value"].ToString();
                TAX_RATE = dtMain.Rows[i]["Rate"].ToString();
                TX_VAL = dtMain.Rows[i]["Taxable Value"].ToString();
                IGST = dtMain.Rows[i]["Integrated Tax Amount"].ToString();
                SGST = dtMain.Rows[i]["State/UT Tax Amount"].ToString();
                CGST = dtMain.Rows[i]["Central Tax Amount"].ToString();
                // A blank cess cell becomes 0 so csamt is never left empty; the other numeric
                // columns get no such default.
                if (dtMain.Rows[i]["Cess Amount"].ToString() != "")
                    CESS = dtMain.Rows[i]["Cess Amount"].ToString();
                else
                    CESS = "0";
                // The first object's opening brace is already in the prefix, so only later rows
                // add a comma and a new brace.
                if (i != 0) { s += ",{"; }

                // BOTH writes the row description as desc, while the split types write it as
                // user_desc and put the text looked up from the HSN code under desc.
                if (enmTyp == AppClass.clsSbtEntryMember.InvType.BOTH)
                    s += "\"num\":" + NUM + ",\"hsn_sc\":\"" + HSN_SC + "\",\"uqc\":\"" + UQC + "\",\"desc\":\"" + HSN_DESC + "\",\"qty\":" + TOTAL_QTY + ",\"txval\":" + TX_VAL + ",\"rt\":" + TAX_RATE + ",\"iamt\":" + IGST + ",\"samt\":" + SGST + ",\"camt\":" + CGST + ",\"csamt\":" + CESS + "}";
                else
                    s += "\"num\":" + NUM + ",\"hsn_sc\":\"" + HSN_SC + "\",\"uqc\":\"" + UQC + "\",\"user_desc\":\"" + HSN_DESC + "\",\"desc\":\"" + HSN_TXT + "\",\"qty\":" + TOTAL_QTY + ",\"txval\":" + TX_VAL + ",\"rt\":" + TAX_RATE + ",\"iamt\":" + IGST + ",\"samt\":" + SGST + ",\"camt\":" + CGST + ",\"csamt\":" + CESS + "}";
            }
            // The same ending is added for every type and then trimmed by type: BOTH drops only
            // the final comma, leaving a closed object, and the other two drop the comma and both
            // braces, leaving "hsn_b2b":[{...}] or the b2c form.
            s += "]";
            s += "}},";

            if (enmTyp == AppClass.clsSbtEntryMember.InvType.BOTH)
                s = s.Remove(s.Length - 1);
            else if (enmTyp == AppClass.clsSbtEntryMember.InvType.TAX_INV)
                s = s.Remove(s.Length - 3);
            else
                s = s.Remove(s.Length - 3);

            return s;
        }
    }
}
