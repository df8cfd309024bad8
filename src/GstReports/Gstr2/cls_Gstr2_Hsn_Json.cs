/*
 * Turns each row of a DataTable into one object of an hsn.data array by joining strings, reading
 * fixed column names that must exist in the table. Blank quantity and tax cells are written as 0.
 * Text values go in without escaping, and the whole JSON is returned as one string.
 */
using System.Collections.Generic;
using System.Data;
using GstBilling;
using Newtonsoft.Json;
using GstBilling.EntryStaticMember;

namespace GstBilling.GstReports.Gstr2
{
    class cls_Gstr2_Hsn_Json
    {
        

        internal static string hsn(DataTable dtMain)
        {
            // The first object's opening brace is written here, so the loop only adds ",{" before
            // each later row.
            string strg = "{\"hsn\":{\"data\":[{";

            string strCount, strhsn, strdesc, strqty, stramt, strtxval, striamt, strsamt, strcamt, strcsamt;
            string UQC = "";//Else its a error while exporting into Json

            string strmain = ""; //Else its a error while exporting into Json
            strmain += strg;
            // Row index i becomes num i+1; for example, the third row gets "num":3.
            for (int i = 0; i < dtMain.Rows.Count; i++)
            {
                int j = i + 1;
                strCount = j.ToString();
                strhsn = dtMain.Rows[i]["HSN"].ToString();
                strdesc=dtMain.Rows[i]["Description"].ToString();
                UQC = dtMain.Rows[i]["UQC"].ToString();
                strqty=dtMain.Rows[i]["Total Quantity"].ToString();
                stramt=dtMain.Rows[i]["Total Value"].ToString();
                strtxval=dtMain.Rows[i]["Taxable Value"].ToString();
                striamt=dtMain.Rows[i]["Integrated Tax Amount"].ToString();
                strsamt=dtMain.Rows[i]["State/UT Tax Amount"].ToString();
                strcamt=dtMain.Rows[i]["Central Tax Amount"].ToString();
                // Only quantity and the tax amounts fall back to 0 when blank; HSN, description,
                // UQC, value and taxable value are used as read.
                if (strqty == "") strqty = "0";
                if (striamt == "") striamt = "0";
                if (strsamt == "") strsamt = "0";
                if (strcamt == "") strcamt = "0";

                if (dtMain.Rows[i]["Cess Amount"].ToString() != "")
                {
                    strcsamt = dtMain.Rows[i]["Cess Amount"].ToString();
                }
                else
                {
                    strcsamt = "0";
                }

                if (i != 0)
                {
                    strmain += ",{"; 
                }
                // Numbers go in unquoted and text quoted, so an empty value or taxable value cell
                // still yields invalid JSON.
                strmain = strmain + "\"num\":" + strCount + ",\"hsn_sc\":\"" + strhsn + "\",\"uqc\":\"" + UQC + "\",\"desc\":\"" + strdesc + "\",\"qty\":" + strqty + ",\"val\":" + stramt + ",\"txval\":" + strtxval + ",\"iamt\":" + striamt + ",\"samt\":" + strsamt + ",\"camt\":" + strcamt + ",\"csamt\":" + strcsamt + "}";
            }
            
            
            strmain += "]";
            // A trailing comma is added here and then cut off by Remove, so one row yields
            // {"hsn":{"data":[{...}]}}.
            strmain += "}},";

            strmain = strmain.Remove(strmain.Length - 1);
            
            return strmain;
        }
    }
}
