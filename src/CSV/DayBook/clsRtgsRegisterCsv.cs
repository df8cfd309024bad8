/*
 * Writes an RTGS register as line-tagged CSV: H lines for the header, a T line of column codes, a
 * C line of names, R lines for data and an F line for the total. Callers set BNAME_ID, STDT,
 * ENDDT, dtData and TOT_BALANCE before calling genrateCsv. The header comes from the shared static
 * clsBnameMemory, which getHeader overwrites.
 */
using GstBilling.MemoryTable;
using System;
using System.Data;

using System.Text;

namespace GstBilling.CSV.DayBook
{
    class clsRtgsRegisterCsv
    {
       internal int BNAME_ID;
        internal DateTime STDT, ENDDT;
        internal DataTable dtData;
        internal string TOT_BALANCE;

        internal StringBuilder genrateCsv()
        {
            return getDetails();
        }
        private StringBuilder AddColumns()
        {
            StringBuilder str = new StringBuilder();
            // Six codes here match the six names on the C line and the six fields after "R" in
            // each data row.
            str.AppendLine("T,C,C,C,C,N2,N2");
            str.AppendLine("C,Date,Party Name/Address,\tRef.No.\t,Bill No.  ,Paid Amount," 
                + "RTGS Amount");
            return str;
        }

        private StringBuilder getHeader()
        {
            StringBuilder str = new StringBuilder();

            // A BNAME_ID of 0 stands for several companies. N_NAME is then overwritten in shared
            // memory and no address line is written, so the header has two H lines instead of
            // three.
            if (BNAME_ID != 0)
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            else
                clsBnameMemory.N_NAME = "Multiple Company";

            str.AppendLine("H," + clsBnameMemory.N_NAME);
            string Add;
            if (BNAME_ID != 0)
            {
                Add = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                str.AppendLine("H," + Add);
            }

            string strDate = "RTGS Register From " + STDT.ToString("dd-MMM-yyyy") + " To " + ENDDT.ToString("dd-MMM-yyyy");
            str.AppendLine("H," + strDate);

            return str;
        }

        private StringBuilder getDetails()
        {
            StringBuilder str1 = getHeader();

            StringBuilder str2 = AddColumns();

            StringBuilder str = new StringBuilder();
            str.Append(str1.ToString());
            str.Append(str2.ToString());

            DataRow rw;
            string strDesign = "", ctrl = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                rw = dtData.Rows[i];
             
                ctrl = rw["ctrl"].ToString();

                // Rows whose ctrl is "date" produce a single field, led by an apostrophe, instead
                // of the full column set.
                if (ctrl == "date")
                    str.AppendLine("R,'" + rw["pname"].ToString());
                else
                {
                    // The leading comma leaves the Date column empty. Commas in the party name and
                    // cheque number become spaces so they can't shift later columns.
                    strDesign = "," + rw["pname"].ToString().Replace(",", " ") + "," + rw["chqNo"].ToString().Replace(",", " ")
                        + "," + rw["billNo"].ToString() + "," + rw["pdAmt"].ToString() + "," + rw["chqAmt"].ToString();

                    str.AppendLine("R," + strDesign);
                }
            }

            // TOT_BALANCE is written as given, with no formatting.
            str.AppendLine("F,Total---->" + TOT_BALANCE);

            return str;
        }
        
    }
}
