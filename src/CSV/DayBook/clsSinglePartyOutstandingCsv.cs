/*
 * Writes one party's uncleared bills as report text. The caller sets BNAME_ID, DATE, dtData,
 * TOT_BALANCE, IsDue and IsRemark, then calls genrateCsv. The two flags choose one of four column
 * layouts, and every bill line must follow the same choice so its field count matches the
 * captions. Output goes in order: "H" header lines from the static clsBnameMemory, the "T" and "C"
 * column lines, "R" lines per data row, and a closing "F" total line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using GstBilling.MemoryTable;
using GstBilling.AppClass;

namespace GstBilling.CSV.DayBook
{
    class clsSinglePartyOutstandingCsv
    {
        internal int BNAME_ID;
        internal DateTime DATE;
        internal DataTable dtData;
        internal string TOT_BALANCE;
        internal bool IsDue;
        internal bool IsRemark;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }

        /// <summary>
        /// The two flags give four layouts. Remark adds a text column before Payment, and Due adds
        /// a whole-number Due Days column just before Payment. With both set there are nine
        /// columns; with neither there are seven.
        /// </summary>
        private StringBuilder AddColumns()
        {
            StringBuilder str = new StringBuilder();

            if (IsDue)
            {
                if (IsRemark)
                {
                    str.AppendLine("T,C,C,D,N2,N2,N2,C,N0,N2");
                    str.AppendLine("C,Party Name/Address,\tBill\t,Date\t,Bill Amt.\t,Paid Amt.\t,Balance\t,Remark,Due Days,Payment");
                }
                else
                {
                    str.AppendLine("T,C,C,D,N2,N2,N2,N0,N2");
                    str.AppendLine("C,Party Name/Address,\tBill\t,Date\t,Bill Amt.\t,Paid Amt.\t,Balance\t,Due Days,Payment");
                }
            }
            else
            {
                if (IsRemark)
                {
                    str.AppendLine("T,C,C,D,N2,N2,N2,C,N2");
                    str.AppendLine("C,Party Name/Address,\tBill\t,Date\t,Bill Amt.\t,Paid Amt.\t,Balance,Remark,Payment");
                }
                else
                {
                    str.AppendLine("T,C,C,D,N2,N2,N2,N2");
                    str.AppendLine("C,Party Name/Address,\tBill\t,Date\t,Bill Amt.\t,Paid Amt.\t,Balance\t,Payment");
                }
            }
            return str;
        }

        private StringBuilder getHeader()
        {
            StringBuilder str = new StringBuilder();
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                // With no company chosen, the static N_NAME is overwritten and the address line
                // below is skipped.
                clsBnameMemory.N_NAME = "Multiple Company";

            }

            str.AppendLine("H," + clsBnameMemory.N_NAME);
            string strTemp;

            if (BNAME_ID != 0)
            {
                strTemp = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;

                str.AppendLine("H," + strTemp);
            }
            // The report date is written day/month/year.
            strTemp = "List of Uncleared Bills As On " + DATE.ToString("dd/MM/yyyy");

            str.AppendLine("H," + strTemp);

            return str;
        }
        /// <summary>
        /// Each dtData row becomes one of three line kinds. A row with a party name becomes a
        /// one-field name line. A row with both a bill number and a bill date becomes a full bill
        /// line. Any other row becomes a bill line with an empty date.
        /// </summary>
        private StringBuilder getDetails()
        {
            StringBuilder str = getHeader();
            StringBuilder StrCol = AddColumns();
            StringBuilder StrFinal = new StringBuilder();
            StrFinal.Append(str.ToString());
            StrFinal.Append(StrCol.ToString());
            DataRow dr;

         
            string nm;
            
            
            string strTemp = "";

            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];

                // A non-empty pname makes the row a party heading, and none of its bill fields are
                // written.
                if (dr["pname"].ToString() != "")
                {
                    nm = dr["pname"].ToString();
                    // Commas in the name are replaced with spaces, so the heading remains a single
                    // field.
                    StrFinal.AppendLine("R," + nm.Replace(',',' '));
                }
                else if (dr["billNo"].ToString() != "" && dr["billDt"].ToString() != "")
                {

                    // Bill lines start with a comma, which leaves the party column empty under the
                    // heading line above. For example, bill B12 for 500, paid 200, balance 300,
                    // with both flags off, gives R, empty, B12, the date, 500, 200, 300, and the
                    // payment.
                    if (IsDue)
                    {
                        if (IsRemark)
                        {
                            // Commas in the remark become spaces so the field count stays equal to
                            // the column count.
                            strTemp = "," + dr["billNo"].ToString() + "," + clsDate.getDateFormStr_British(dr["billDt"].ToString()).ToString() + "," + dr["billAmt"].ToString() +
                                "," + dr["pdAmt"].ToString() + "," + dr["balance"].ToString() + "," + dr["remark"].ToString().Replace(",", " ") + "," + dr["dueDt"].ToString() + "," + dr["payment"].ToString();
                        }
                        else
                        {
                            strTemp = "," + dr["billNo"].ToString() + "," + clsDate.getDateFormStr_British(dr["billDt"].ToString()).ToString() + "," + dr["billAmt"].ToString() +
                              "," + dr["pdAmt"].ToString() + "," + dr["balance"].ToString() + "," + dr["dueDt"].ToString() + "," + dr["payment"].ToString();
                        }

                    }
                    else
                    {
                        if (IsRemark)
                        {
                            strTemp = "," + dr["billNo"].ToString() + "," + clsDate.getDateFormStr_British(dr["billDt"].ToString()).ToString() + "," + dr["billAmt"].ToString() +
                               "," + dr["pdAmt"].ToString() + "," + dr["balance"].ToString() + "," + dr["remark"].ToString().Replace(",", " ") + "," + dr["payment"].ToString();
                        }
                        else
                        {
                            strTemp = "," + dr["billNo"].ToString() + "," + clsDate.getDateFormStr_British(dr["billDt"].ToString()).ToString() + "," + dr["billAmt"].ToString() +
                             "," + dr["pdAmt"].ToString() + "," + dr["balance"].ToString() + "," + dr["payment"].ToString();
                        }
                    }
                    StrFinal.AppendLine("R," + strTemp);
                }
                else
                {
                    // A row with no bill date (or no bill number) keeps the date column empty and
                    // writes remark and due days only when their columns are shown, so it has as
                    // many fields as the columns.
                    strTemp = "," + dr["billNo"].ToString() + ",," + dr["billAmt"].ToString() +
                            "," + dr["pdAmt"].ToString() + "," + dr["balance"].ToString() +
                            (IsRemark ? "," + dr["remark"].ToString().Replace(",", " ") : "") +
                            (IsDue ? "," + dr["dueDt"].ToString() : "") + "," + dr["payment"].ToString();

                    StrFinal.AppendLine("R," + strTemp);
                }
            }

            // TOT_BALANCE is written as the caller supplies it. This code does not sum the balance
            // column.
            StrFinal.AppendLine("F,Total---->" + TOT_BALANCE);
            return StrFinal;
        }

    }
}
