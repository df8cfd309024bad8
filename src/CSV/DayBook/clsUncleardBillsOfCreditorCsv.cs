/*
 * Builds the same tagged H/T/C/R/F line format for creditor bills. It writes one heading block and
 * fixed captions for invoice number, invoice date, receive date, amounts, balance and due days,
 * then one R line per dtData row and a total line. Fields must be set before genrateCsv runs, and
 * dtData must have pname, billNo, billDt, recDt, billAmt, pdAmt, balance and dueDt columns.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.MemoryTable;

namespace GstBilling.CSV.DayBook
{
    class clsUncleardBillsOfCreditorCsv
    {

        internal int BNAME_ID;
        internal DateTime STDT, ENDDT;
        internal System.Data.DataTable dtData;
        internal string TOT_BALANCE;

        internal StringBuilder genrateCsv()
        {
            return this.getDetails();
        }

        private StringBuilder AddColumns()
        {
            StringBuilder _StrBilder = new StringBuilder();
            _StrBilder.AppendLine("T,C,C,D,D,N2,N2,N2,N1");                    
            _StrBilder.AppendLine("C,Party Name/Address,\tInvoice No.\t,Invoice Date\t,Recive Date ,Bill Amt.\t,Paid Amt.\t,Balance\t,Due Days");
            return _StrBilder;
        }

        private StringBuilder getHeader()
        {
            StringBuilder _StrBilder = new StringBuilder();

            // Sets the shared static clsBnameMemory fields read on the next lines; BNAME_ID 0
            // gives "Multiple Company" and no address line.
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

            string strHeader = "List of Uncleared Bills Of Creditors As On " + ENDDT.ToString("dd/MM/yyyy");
            _StrBilder.AppendLine("H," + strHeader);
            return _StrBilder;
        }

        private StringBuilder getDetails()
        {
            StringBuilder _StrBilder = this.getHeader();
            StringBuilder _StrBilder2 = this.AddColumns();
            StringBuilder _StrBold = new StringBuilder();
            _StrBold.Append(_StrBilder.ToString());
            _StrBold.Append(_StrBilder2.ToString());
            DataRow _Row;
            string pName, str = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                _Row = dtData.Rows[i];

                if (_Row["pname"].ToString() != "")
                {
                    pName = _Row["pname"].ToString();
                    _StrBold.AppendLine("R,"+pName.Replace(',',' '));
                }
                else if (_Row["billNo"].ToString() != "" && _Row["billDt"].ToString() != "")
                {
                    // Bill rows fill all eight columns after an empty Party field: both dates pass
                    // through clsDate.getDateFormStr_British, and dueDt lands under Due Days.
                    str="," + _Row["billNo"].ToString() + "," + GstBilling.AppClass.clsDate.getDateFormStr_British(_Row["billDt"].ToString()).ToString() + "," + GstBilling.AppClass.clsDate.getDateFormStr_British(_Row["recDt"].ToString()).ToString() + "," + _Row["billAmt"].ToString() + "," + _Row["pdAmt"].ToString() + "," + _Row["balance"].ToString() + "," + _Row["dueDt"].ToString(); 
                    _StrBold.AppendLine("R," + str);
                }
                else
                {                    
                    // Other rows, with neither a party name nor both a bill number and a date,
                    // leave both date fields empty and end after Balance, with no Due Days field.
                    str = "," + _Row["billNo"].ToString() + ",,," + _Row["billAmt"].ToString() + "," + _Row["pdAmt"].ToString() + "," + _Row["balance"].ToString();
                    _StrBold.AppendLine("R," + str);
                }
            }           
            // TOT_BALANCE is written as given, with no formatting.
            _StrBold.AppendLine("F,Total---->"+TOT_BALANCE);
            return _StrBold;
        }
    }
}
