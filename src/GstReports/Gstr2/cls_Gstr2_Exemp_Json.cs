/*
 * Builds the "nil" section of a GSTR-2 JSON document from a DataTable, one object per row. The
 * row's Description is mapped to a supply-type code, and the three amount columns are written as
 * JSON numbers. The whole string is assembled by concatenation.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.GstReports.Gstr2
{
    class cls_Gstr2_Exemp_Json
    {
        public static string exemp(DataTable dtMain)
        {


            // The opening already includes the first row's "{", so only later rows add ",{".
            string exempMain = @"{""nil"":{""inv"":[{";
            string inv_typ, expt_amt, nil_amt, ngsup_amt;
            string dtl_str = "";

            dtl_str = dtl_str + exempMain;
            for (int i = 0; i < dtMain.Rows.Count; i++)
            {
                inv_typ = dtMain.Rows[i]["Description"].ToString();
                // Amounts are inserted unquoted exactly as ToString renders them, so the cells
                // must hold numeric text.
                expt_amt = dtMain.Rows[i]["Exempted (other than nil rated/non GST supply )"].ToString();
                nil_amt = dtMain.Rows[i]["Nil Rated Supplies"].ToString();
                ngsup_amt = dtMain.Rows[i]["Non-GST supplies"].ToString();

                // Only these four descriptions are translated. Any other description is written
                // through unchanged.
                if (inv_typ == "Inter-State supplies to registered persons")
                    inv_typ = "INTRB2B";
                else if (inv_typ == "Intra-State supplies to registered persons")
                    inv_typ = "INTRAB2B";
                else if (inv_typ == "Inter-State supplies to unregistered persons")
                    inv_typ = "INTRB2C";
                else if (inv_typ == "Intra-State supplies to unregistered persons")
                    inv_typ = "INTRAB2C";


                if (i != 0)
                    dtl_str = dtl_str + @",{";
                dtl_str = dtl_str + @"""sply_ty"":""" + inv_typ + @""",""expt_amt"":" + expt_amt + @",""nil_amt"":" + nil_amt + @",""ngsup_amt"":" + ngsup_amt + @"}";


            }
            dtl_str = dtl_str + @"]";

            dtl_str = dtl_str + @"}},";
            // Removes the comma appended just above, so the section ends with "]}}".
            dtl_str = dtl_str.Remove(dtl_str.Length - 1);
            return dtl_str;
        }
    }
}
