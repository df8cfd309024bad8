/*
 * Builds the outstanding-invoice JSON shown in the block comment below from the bill table held in
 * clsStaticMember.dtSbt. Only rows with CASH_CRDT "R" and a positive balance (BIL_TOT_AM minus
 * F_PDAMT) count. getInvOutstanding takes the distinct AMS_ID values from getAllParty. For each
 * one it asks the two aggregate helpers for a bill count and an amount, then asks getInvListJson
 * for that party's invoice array, and joins the party nodes into one "data" array. getInvListJson
 * also switches the thread and application culture.
 */
using GstBilling.AppClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
/***
 * 
    {
       "data": [
            {
            "customerCode": "00001",
            "creditLimit": "234459.0",
            "totalPendingCreditnotes":"0",
            "totalOutstandingBills": "1",
            "totalOutstandingAmount": "24327",
            "currentOutstanding": [
                {
                    "invPrefix":"GST",
                    "invoiceNumber": "15",
                    "ordered":"100",
                    "erpRefId":"1579",
                    "invDate": "2020-03-11",
                    "dueDate": "2020-03-02",
                    "invAmt": "3311",
                    "balAmt": "",
                    "days": "23"
                
                }
            ],
            "pendingCreditnotes": [
              {}
            ]
          }
        ]
      }
 * ***/
namespace GstBilling.Retailio
{
    class clsInvoiceOutstadingRetailio
    {
        internal static string getInvOutstanding()
        {
            StringBuilder str = new StringBuilder();
            DataTable dtAms = getAllParty();
            if (dtAms != null)
            {
                int currId = 0;
                for (int j = 0; j < dtAms.Rows.Count; j++)
                {
                    // Template for one party node; each placeholder token is swapped for a value
                    // below, and the object is closed after the two array members are appended.
                    string strNodeAmt = "{\"customerCode\":\"SUD_CODE\"," +
                        "\"creditLimit\":\"SUD_LIMT\"," +
                        "\"totalPendingCreditnotes\":\"SUD_CRNO_CONT\"," +
                        "\"totalOutstandingBills\":\"SUD_BILL_COUNT\"," +
                        "\"totalOutstandingAmount\":\"SUD_OUTSTND_AMT\"";
                    currId = (int)dtAms.Rows[j]["AMS_ID"];
                    int l_bill_count = getTotalOutstandBillCount(currId);
                    decimal l_outsatnd_amt = getTotalOutstandAmt(currId);
                    // Skips the party unless both aggregates are positive, so no node is emitted
                    // with zero bills or a zero total.
                    if (l_bill_count > 0 && l_outsatnd_amt > 0)
                    {
                        // customerCode carries the numeric AMS_ID, while creditLimit and
                        // totalPendingCreditnotes are always "0"; pendingCreditnotes is always an
                        // array holding one empty object.
                        strNodeAmt = strNodeAmt.Replace("SUD_CODE", currId.ToString());
                        strNodeAmt = strNodeAmt.Replace("SUD_LIMT", "0");
                        strNodeAmt = strNodeAmt.Replace("SUD_CRNO_CONT", "0");
                        strNodeAmt = strNodeAmt.Replace("SUD_BILL_COUNT", l_bill_count.ToString());
                        strNodeAmt = strNodeAmt.Replace("SUD_OUTSTND_AMT", l_outsatnd_amt.ToString());
                        str.Append(strNodeAmt + ",\"currentOutstanding\":" + getInvListJson(currId) + ",\"pendingCreditnotes\":[{}]},");
                    }
                }
            }
            // Every appended node ends in a comma, so the last character is dropped; with no
            // qualifying party the result is {"data": []}.
            string NodeStr = str.ToString();
            if (NodeStr.Length > 0)
                NodeStr = NodeStr.Remove(NodeStr.Length - 1, 1);
            NodeStr = "{\"data\": [" + NodeStr + "]}";
            return NodeStr;
        }
        #region OUTSTANDING
        /// <summary>
        /// Returns a one-column table of distinct AMS_ID values with at least one open credit bill,
        /// or null when none match, which getInvOutstanding checks before looping.
        /// </summary>
        private static DataTable getAllParty()
        {
            var rows = clsStaticMember.dtSbt.AsEnumerable()
                           .Where(r => r.Field<decimal>("BIL_TOT_AM") - r.Field<decimal>("F_PDAMT") > 0
                            && r.Field<string>("CASH_CRDT") == "R");
            if (!rows.Any())
                return null;
            var dtAmsIds = rows.CopyToDataTable();
            DataView view = new DataView(dtAmsIds);
            return view.ToTable(true, "AMS_ID"); ;
        }
        /// <summary>
        /// Sums the open balances for one party using the same filter as getAllParty; for example,
        /// bills of 3311 paid 0 and 500 paid 200 give 3611.
        /// </summary>
        static decimal getTotalOutstandAmt(int AMS_ID)
        {
            return clsStaticMember.dtSbt.AsEnumerable().Where(t =>
                    (int)t["AMS_ID"] == AMS_ID && (string)t["CASH_CRDT"] == "R" && (decimal)t["BIL_TOT_AM"] - (decimal)t["F_PDAMT"] > 0)
                    .Sum(t => Convert.ToDecimal(t["BIL_TOT_AM"]) - Convert.ToDecimal(t["F_PDAMT"]));
        }
        static int getTotalOutstandBillCount(int AMS_ID)
        {
            // Counts the same rows through a DataTable.Select filter expression instead of LINQ,
            // with AMS_ID written as a quoted literal.
            return clsStaticMember.dtSbt.Select("AMS_ID= '" + AMS_ID + "' AND (BIL_TOT_AM-F_PDAMT>0) AND CASH_CRDT='R'").Length;
        }
        /// <summary>
        /// Returns the invoice array for one party, with columns arranged and renamed to match the
        /// currentOutstanding entries of the sample JSON.
        /// </summary>
        static string getInvListJson(int AMS_ID)
        {
            // Sets an en-GB culture whose short date pattern is yyyy-MM-dd on the application and
            // the current thread; this stays in effect after the method returns.
            CultureInfo ci = new CultureInfo("en-GB");
            DateTimeFormatInfo dfi = new DateTimeFormatInfo();
            dfi.ShortDatePattern = "yyyy-MM-dd";
            ci.DateTimeFormat = dfi;
            Application.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            DataTable dt = new DataTable();
            dt.Columns.Add("BILL_NO", typeof(string));
            dt.Columns.Add("F_ORDNO", typeof(string));
            dt.Columns.Add("F_DATE", typeof(DateTime));
            dt.Columns.Add("F_DUEDT", typeof(DateTime));
            dt.Columns.Add("BIL_TOT_AM", typeof(double));
            dt.Columns.Add("F_PDAMT", typeof(double));
            DataTable objDs = clsStaticMember.dtSbt;
            var data = from row in objDs.AsEnumerable()
                       where row.Field<int>("AMS_ID") == AMS_ID && row.Field<decimal>("BIL_TOT_AM") - row.Field<decimal>("F_PDAMT") > 0
                            && row.Field<string>("CASH_CRDT") == "R"
                       select new
                       {
                           // The due date is F_DATE plus F_DUEDT days, so F_DUEDT holds a day
                           // count and not a date; a bill dated day D with F_DUEDT 30 gets a
                           // dueDate 30 days after D.
                           objectArray = new object[] {
                row.Field<string>("BILL_NO"),row.Field<string>("F_ORDNO"),row.Field<DateTime>("F_DATE").Date,
                row.Field<DateTime>("F_DATE").AddDays(row.Field<int>("F_DUEDT")).Date,row.Field<decimal>("BIL_TOT_AM"),row.Field<decimal>("F_PDAMT")
                }
                       };
            foreach (var r in data)
            {
                dt.Rows.Add(r.objectArray);
            }
            // After these inserts the column order is invPrefix, BILL_NO, F_ORDNO, erpRefId,
            // F_DATE, F_DUEDT, BIL_TOT_AM, F_PDAMT, balAmt, days; invPrefix and erpRefId are never
            // filled.
            dt.Columns.Add("invPrefix", typeof(string)).SetOrdinal(0);
            dt.Columns.Add("erpRefId", typeof(string)).SetOrdinal(3);
            dt.Columns.Add("balAmt", typeof(double));
            dt.Columns.Add("days", typeof(int));
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // balAmt is the unpaid remainder, and days is always 0; F_PDAMT is dropped
                    // afterwards, so it must be read before the removal.
                    decimal balAmt = Convert.ToDecimal(dr["BIL_TOT_AM"]) - Convert.ToDecimal(dr["F_PDAMT"]);
                    dr["balAmt"] = balAmt;
                    dr["days"] = 0;
                }
                dt.Columns.Remove("F_PDAMT");
                dt.Columns["BILL_NO"].ColumnName = "invoiceNumber";
                dt.Columns["F_ORDNO"].ColumnName = "ordered";
                dt.Columns["F_DATE"].ColumnName = "invDate";
                dt.Columns["F_DUEDT"].ColumnName = "dueDate";
                dt.Columns["BIL_TOT_AM"].ColumnName = "invAmt";
                string jString = clsJsonWork.DataTableToJsonObj(dt);
                return jString;
            }
        }
        #endregion
    }
}
