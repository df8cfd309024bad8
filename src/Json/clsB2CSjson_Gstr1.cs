/*
 * Builds the "b2cs" JSON section as text from a table with one row per summary line. Each row
 * becomes one object holding the supply type, the truncated rate, the type, the place of supply,
 * the taxable value and the tax. Place-of-supply code "09" gives INTRA with camt and samt halves;
 * any other code gives INTER with the full tax as iamt. Amounts are written unquoted.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GstBilling.Json
{
    class clsB2CSjson_Gstr1
    {
        internal static string b2cs(DataTable dtMain)
        {
            // The base already holds the first row's "{"; each later row adds ",{".
            String clsBasePart = "{\"b2cs\":[{";
            String cSTy,rt,typ,pos, txval;
            String Inter="", csam = "", cam = "", sam = "";
            String b2c = "";

            b2c += clsBasePart;
            for (int i = 0; i < dtMain.Rows.Count; i++)
            {
                pos = dtMain.Rows[i]["Place Of Supply"].ToString().Remove(2);
                cSTy = "INTRA";
                typ = dtMain.Rows[i]["Type"].ToString();
                // The cast to int drops the fraction, so a rate of 12.5 is written as 12.
                rt = ((int)Convert.ToDouble(dtMain.Rows[i]["Rate"])).ToString();
                txval = Convert.ToDecimal(dtMain.Rows[i]["Taxable Value"]).ToString("0.00");
                // Despite its name, this holds the tax amount: taxable value 1000 at rate 18 gives
                // 180, split into 90.00 and 90.00 below.
                double rate = ((Convert.ToDouble(Convert.ToDouble(dtMain.Rows[i]["Taxable Value"])) * .01) * Convert.ToDouble(dtMain.Rows[i]["Rate"]));
                {
                    double ras = rate / 2;
                    cam = ras.ToString("0.00");
                    sam = (rate / 2).ToString("0.00");
                    csam ="0";
                    // Inter is set only here and read only in the branch for codes other than
                    // "09".
                    if (pos != "09")
                    {
                        cSTy = "INTER";
                        Inter = rate.ToString("0.00");
                    }
                    if (i != 0)
                    {
                        b2c += ",{";
                    }
                    if (pos == "09")
                    { 
                        b2c += "\"sply_ty\":\"" + cSTy + "\",\"rt\":" + rt + ",\"typ\":\"" + typ + "\",\"pos\":\"" + pos + "\",\"txval\":" + txval + ",\"camt\":" + cam + ",\"samt\":" + sam + ",\"csamt\":" + csam + "}"; 
                    }
                    else 
                    { 
                        b2c += "\"sply_ty\":\"" + cSTy + "\",\"rt\":" + rt + ",\"typ\":\"" + typ + "\",\"pos\":\"" + pos + "\",\"txval\":" + txval + ",\"iamt\":" + Inter + ",\"csamt\":" + csam + "}"; 
                    }
                }
            }
            // "]" and "}," are appended and the comma is then removed, so the result ends with
            // "]}".
            b2c += "]";
            b2c += "},";
            b2c = b2c.Remove(b2c.Length - 1);
            return b2c;
        }
    }
}
