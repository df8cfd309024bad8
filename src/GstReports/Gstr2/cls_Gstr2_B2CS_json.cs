/*
 * Builds the "b2cs" section of a GSTR-2 JSON document by hand-concatenating one object per
 * DataTable row. Tax is computed from the Taxable Value and Rate columns. The place-of-supply
 * prefix decides whether the row is written with split central/state amounts or with a single
 * integrated amount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.GstReports.Gstr2
{
    class cls_Gstr2_B2CS_json
    {
        public static string b2cs(DataTable dtMain)
        {


            // The string is opened here and closed after the loop, so zero rows give {"b2cs":[]}.
            string b2csMain = @"{""b2cs"":[";
            string typ, rt, sply_ty, pos;
            string txval, camt, samt, iamt = "", csam = "";
            string dtl_str = "";

            dtl_str = dtl_str + b2csMain;
            for (int i = 0; i < dtMain.Rows.Count; i++)
            {
                // Keeps only the first two characters of the place of supply, so the column must
                // hold at least two.
                pos = dtMain.Rows[i]["Place Of Supply"].ToString().Remove(2);
                sply_ty = "INTRA";
                typ = dtMain.Rows[i]["Type"].ToString();
                // The rate is truncated to a whole number, so 2.5 becomes "2".
                rt = ((int)Convert.ToDouble(dtMain.Rows[i]["Rate"])).ToString();
                txval = Convert.ToDecimal(dtMain.Rows[i]["Taxable Value"]).ToString("0.00");
                // Total tax is taxable value × rate / 100. For example, 1000 at rate 18 gives 180,
                // written as camt and samt of 90.00 each, or as iamt 180.00 on the other path.
                double crs = (Convert.ToDouble(Convert.ToDouble(dtMain.Rows[i]["Taxable Value"])) * .01 * (Convert.ToDouble(dtMain.Rows[i]["Rate"])));

                camt = ((crs) / 2).ToString("0.00");
                samt = ((crs) / 2).ToString("0.00");
                csam = "0";
                if (pos != "09")
                {
                    sply_ty = "INTER";
                    iamt = crs.ToString("0.00");
                }



                // A comma is added before every object except the first.
                dtl_str = dtl_str + (i != 0 ? @",{" : @"{");
                if (pos == "09")
                {
                    dtl_str = dtl_str + @"""sply_ty"":""" + sply_ty + @""",""rt"":" + rt + @",""typ"":""" + typ + @""",""pos"":""" + pos + @""",""txval"":" + txval + @",""camt"":" + camt + @",""samt"":" + samt + @",""csamt"":" + csam + @"}";
                }
                else
                {
                    dtl_str = dtl_str + @"""sply_ty"":""" + sply_ty + @""",""rt"":" + rt + @",""typ"":""" + typ + @""",""pos"":""" + pos + @""",""txval"":" + txval + @",""iamt"":" + iamt + @",""csamt"":" + csam + @"}";


                }
            }
            dtl_str = dtl_str + @"]";

            dtl_str = dtl_str + @"},";
            // Removes the trailing comma added just above, so the result ends with "]}".
            dtl_str = dtl_str.Remove(dtl_str.Length - 1);
            return dtl_str;
        }
    }
}
