/*
 * Turns a table of exempt, nil-rated and non-GST totals into the "nil" JSON section as text, one
 * object per row. The Description column is mapped to a short supply-type code. The three amount
 * columns are copied as raw text into unquoted fields, so they must hold numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GstBilling.Json
{
    class clsExempJson_Gstr1
    {
        internal static string exemp(DataTable dtMain)
        {
            String clsBase = "{\"nil\":{\"inv\":[{";
            String cSType, inter, intra, nil;
            String Exemp = "";

            Exemp += clsBase;
            for (int i = 0; i < dtMain.Rows.Count; i++)
            {
                // Only these four exact descriptions are mapped; any other text is written
                // unchanged as sply_ty.
                cSType = dtMain.Rows[i]["Description"].ToString();
                // inter holds the exempted amount, intra the nil-rated amount and nil the non-GST
                // amount; they go to expt_amt, nil_amt and ngsup_amt.
                inter = dtMain.Rows[i]["Exempted(other than nil rated/non GST supply)"].ToString();
                intra = dtMain.Rows[i]["Nil Rated Supplies"].ToString();
                nil = dtMain.Rows[i]["Non-GST supplies"].ToString();
                if (cSType == "Inter-State supplies to registered persons")
                {
                    cSType = "INTRB2B";
                }
                else if (cSType == "Intra-State supplies to registered persons")
                {
                    cSType = "INTRAB2B";
                }
                else if (cSType == "Inter-State supplies to unregistered persons")
                {
                    cSType = "INTRB2C";
                }
                else if (cSType == "Intra-State supplies to unregistered persons")
                {
                    cSType = "INTRAB2C";
                }
                if (i != 0)
                { 
                    Exemp += ",{"; 
                }
                Exemp += "\"sply_ty\":\"" + cSType + "\",\"expt_amt\":" + inter + ",\"nil_amt\":" + intra + ",\"ngsup_amt\":" + nil + "}";
            }
            // "]" closes the inv array and "}}," closes the nil object and the outer object; the
            // trailing comma is removed next.
            Exemp += "]";
            Exemp += "}},";
            Exemp = Exemp.Remove(Exemp.Length - 1);
            return Exemp;
        }
    }
}
