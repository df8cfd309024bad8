/*
 * Builds a tagged CSV statement of uncleared bills. H lines carry the heading, a T line the column
 * type codes, a C line the captions, R lines the data and one F line the total. genrateCsv calls
 * getDetails, which joins the heading from getHeader, the two column lines from AddColumns and one
 * R line per dtData row. The IsDue and IsRemark flags add the Due Days and Remark columns, and
 * AddColumns and every row branch must agree on them so each line keeps the same field count. All
 * fields must be set before genrateCsv is called.
 */
using System;
using System.Data;
using System.Text;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.CSV.DayBook
{
    class clsPrintCollectionStatementCsv
    {

        /// <summary>
        /// A non-zero id loads the company name and address for the heading; 0 gives the heading
        /// "Multiple Company" with no address line.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// ENDDT supplies the "As On" date of the title, formatted dd/MM/yyyy.
        /// </summary>
        internal DateTime STDT, ENDDT;
        internal System.Data.DataTable dtData;
        /// <summary>
        /// Appended unchanged after "Total----&gt;" in the final F line.
        /// </summary>
        internal string TOT_BALANCE;
        internal bool IsDue, IsRemark;

        internal StringBuilder genrateCsv()
        {
            return this.getDetails();
        }

        private StringBuilder AddColumns()
        {
            StringBuilder _StrBilder = new StringBuilder();            
            // The T and C lines always have equal field counts: with IsDue set and IsRemark clear,
            // both hold the tag plus eight columns, ending with Due Days and Payment.
            if (IsDue)
            {
                if (IsRemark)
                {
                    _StrBilder.AppendLine("T,C,C,D,N2,N2,N2,C,N0,N2");    
                    _StrBilder.AppendLine("C,Party Name/Address,\tBill\t,Date\t,Bill Amt.\t,Paid Amt.\t,Balance\t,Remark,Due Days,Payment");
                }
                else
                {
                    _StrBilder.AppendLine("T,C,C,D,N2,N2,N2,N0,N2");    
                    _StrBilder.AppendLine("C,Party Name/Address,\tBill\t,Date\t,Bill Amt.\t,Paid Amt.\t,Balance\t,Due Days,Payment");
                }
            }
            else
            {
                if (IsRemark)
                {
                    _StrBilder.AppendLine("T,C,C,D,N2,N2,N2,C,N2");                   
                    _StrBilder.AppendLine("C,Party Name/Address,\tBill\t,Date\t,Bill Amt.\t,Paid Amt.\t,Balance,Remark,Payment");
                }
                else
                {
                    _StrBilder.AppendLine("T,C,C,D,N2,N2,N2,N2");                    
                    _StrBilder.AppendLine("C,Party Name/Address,\tBill\t,Date\t,Bill Amt.\t,Paid Amt.\t,Balance\t,Payment");
                }
            }            
            return _StrBilder;
        }

        private StringBuilder getHeader()
        {
            StringBuilder _StrBilder = new StringBuilder();

            // getDetailByBnameId is called for its effect on the static clsBnameMemory fields read
            // below; the other branch also writes N_NAME into that shared state.
            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";

            _StrBilder.AppendLine("H," + clsBnameMemory.N_NAME);
            string strAdd;
            if (BNAME_ID != 0)
            {
                strAdd = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                _StrBilder.AppendLine("H," + strAdd);
            }
            
            string strHeader = "List of Uncleared Bills As On " + ENDDT.ToString("dd/MM/yyyy");
            _StrBilder.AppendLine("H," +strHeader);
            return _StrBilder;
        }

        private StringBuilder getDetails()
        {
            StringBuilder _StrBilder = this.getHeader();
            StringBuilder _StrBilder2 = this.AddColumns();
            StringBuilder _StrBold = new StringBuilder();
            _StrBold.Append( _StrBilder.ToString() );
            _StrBold.Append( _StrBilder2.ToString() );
            DataRow _Row;
            string pName,str="";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                _Row = dtData.Rows[i];
                // A row with a party name becomes a one-field R line, with commas turned into
                // spaces so the name is not split into extra fields.
                if (_Row["pname"].ToString() != "")
                {
                    pName = _Row["pname"].ToString();
                    _StrBold.AppendLine("R,"+pName.Replace(',',' '));
                }
                else if (_Row["billNo"].ToString() != "" && _Row["billDt"].ToString() != "")
                {
                    // Bill lines start with an empty field under the Party column. With IsDue and
                    // IsRemark both set they give the tag plus nine fields, matching the nine
                    // captions.
                    if (IsDue)
                    {
                        // Commas in the remark become spaces for the same reason as in the party
                        // name.
                        if (IsRemark)
                            str = "," + _Row["billNo"].ToString() + "," + GstBilling.AppClass.clsDate.getDateFormStr_British(_Row["billDt"].ToString()).ToString() + "," + _Row["billAmt"].ToString() + "," + _Row["pdAmt"].ToString() + "," + _Row["balance"].ToString() + "," + _Row["remark"].ToString().Replace(",", " ") + "," + _Row["dueDt"].ToString() + "," + _Row["payment"].ToString();
                        else
                            str = "," + _Row["billNo"].ToString() + "," + GstBilling.AppClass.clsDate.getDateFormStr_British(_Row["billDt"].ToString()).ToString() + "," + _Row["billAmt"].ToString() + "," + _Row["pdAmt"].ToString() + "," + _Row["balance"].ToString() + "," + _Row["dueDt"].ToString() + "," + _Row["payment"].ToString();
                    }
                    else
                    {
                        if (IsRemark)
                            str = "," + _Row["billNo"].ToString() + "," + GstBilling.AppClass.clsDate.getDateFormStr_British(_Row["billDt"].ToString()).ToString() + "," + _Row["billAmt"].ToString() + "," + _Row["pdAmt"].ToString() + "," + _Row["balance"].ToString() + "," + _Row["remark"].ToString().Replace(",", " ") + "," + _Row["payment"].ToString();
                        else
                            str = "," + _Row["billNo"].ToString() + "," + GstBilling.AppClass.clsDate.getDateFormStr_British(_Row["billDt"].ToString()).ToString() + "," + _Row["billAmt"].ToString() + "," + _Row["pdAmt"].ToString() + "," + _Row["balance"].ToString() + "," + _Row["payment"].ToString();
                    }
                    _StrBold.AppendLine("R," + str);
                }
                else
                {
                    // Rows with no name and no complete bill, such as subtotals, leave the date
                    // blank and leave any Remark and Due Days columns empty, so they hold the
                    // same fields as the header.
                    str = "," + _Row["billNo"].ToString() + ",," + _Row["billAmt"].ToString() + "," + _Row["pdAmt"].ToString() + "," + _Row["balance"].ToString() + (IsRemark ? "," : "") + (IsDue ? "," : "") + "," + _Row["payment"].ToString();
                    _StrBold.AppendLine("R," + str);
                }
            }
            _StrBold.AppendLine("F,Total---->"+TOT_BALANCE);
            return _StrBold;
        }
    }
}
