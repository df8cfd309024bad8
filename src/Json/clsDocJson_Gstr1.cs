/*
 * Turns a table of invoice serial ranges into a doc_issue JSON fragment, with one docs object per
 * row numbered from 1. Cell text is inserted unescaped: to and from are quoted, and the counts are
 * written as bare numbers.
 */
namespace GstBilling.Json
{
    using System;
    using System.Data;

    internal class clsDocJson_Gstr1
    {
        internal static string docs(DataTable dtMain)
        {
            string header = "{\"doc_issue\":{\"doc_det\":[{\"doc_num\":1,\"doc_typ\":\"Invoices for outward supply\",\"docs\":[{";
            string docList = "";
            for (int i = 0; i < dtMain.Rows.Count; i++)
            {
                int rowNumber = i + 1;
                string num = rowNumber.ToString();
                string srNoTo = dtMain.Rows[i]["Sr. No. To"].ToString();
                string srNoFrom = dtMain.Rows[i]["Sr. No. From"].ToString();
                string totalNumber = dtMain.Rows[i]["Total Number"].ToString();
                // Convert.ToDecimal keeps the scale of the text. Total Number 50 with Cancelled 2
                // gives net_issue 48, but 50.00 gives 48.00. A blank cell throws FormatException,
                // which is not caught here.
                string cancelled = dtMain.Rows[i]["Cancelled"].ToString();
                // net_issue is Total Number minus Cancelled.
                string netIssue = (Convert.ToDecimal(totalNumber) - Convert.ToDecimal(cancelled)).ToString();
                // The first object's opening brace is already in header, so only the later rows
                // add ",{".
                if (i != 0)
                {
                    docList = docList + ",{";
                }
                docList = docList + "\"num\":" + num + ",\"to\":\"" + srNoTo + "\",\"from\":\"" + srNoFrom + "\",\"totnum\":" + totalNumber + ",\"cancel\":" + cancelled + ",\"net_issue\":" + netIssue + "}";
            }
            // The closing text ends with a comma, which the next line strips, so the result ends
            // in ]}]}}.
            string result = (header + docList + "]") + "}]}},";
            return result.Remove(result.Length - 1);
        }
    }
}
