/*
 * Turns a ledger DataTable into R lines of comma-separated text, one per row, holding date,
 * particulars, debit, credit and balance. genrateCsv returns only those rows. getHeader and
 * AddColumns are internal and build the H title lines and the T and C column lines on their own.
 */
using System;
using System.Text;
using System.Data;

using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

using GstBilling.MemoryTable;
using GstBilling.EntryExupStaticMember;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.CSV.Reports
{
    class clsAllLedgerPrintCsv
    {
        internal int BNAME_ID;
        internal DateTime STDT;
        internal DateTime ENDDT;
        internal string PARTY_NAME;
        internal DataTable dtData;

        internal string TOTAL_DEBIT;
        internal string TOTAL_CREDIT;

        internal string BALANCE;

        internal StringBuilder genrateCsv()
        {
           
            StringBuilder sb = getDetails();

            return sb;
        }

        internal StringBuilder AddColumns()
        {
           
            StringBuilder sb = new StringBuilder();
            // Five column codes match the five captions and the five fields of each R row.
            sb.AppendLine("T,D,C,N2,N2,N2");
            sb.AppendLine("C,Date ,Particulars  , Debit,Credit,  Balance");

            return sb;
        }

        internal StringBuilder getHeader()
        {

            StringBuilder sb = new StringBuilder();



            // A nonzero BNAME_ID loads the static clsBnameMemory fields for that id. Zero sets the
            // shared N_NAME to "Multiple Company" and writes no address line.
            if (BNAME_ID != 0)
            {
                clsBnameMemory.getDetailByBnameId(BNAME_ID);
            }
            else
            {
                clsBnameMemory.N_NAME = "Multiple Company";
            }


            sb.AppendLine("H," + clsBnameMemory.N_NAME);

            if (BNAME_ID != 0)
            {
                string address = clsBnameMemory.N_ADD + ", " + clsBnameMemory.N_CITY;
                sb.AppendLine("H," + address);
            }

           


                sb.AppendLine("H,                LEDGER" + "\t\t\t\t");
               
            


            sb.AppendLine("H,          Date- From " + STDT.ToString("dd/MM/yyyy") + " To " + ENDDT.ToString("dd/MM/yyyy"));

            return sb;
        }

        private StringBuilder getDetails()
        {
           StringBuilder sb = new StringBuilder();
    

            DataRow dr;
            string cont = "";


            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // A blank date leaves the first field empty. Particulars have commas swapped for
                // spaces so they stay a single field, while debit, credit and balance go out
                // unchanged.
                if (dr["date"].ToString() != "")
                {
                    cont = clsDate.getDateFormStr_British(dr["date"].ToString()).ToString() + "," +

                    dr["particular"].ToString().Replace(","," ") + "," +

                    dr["db"].ToString() + "," +
                    dr["cr"].ToString() + "," +
                    dr["bal"].ToString();
                }
                else
                {
                    cont = "," +

                  dr["particular"].ToString().Replace(","," ") + "," +

                  dr["db"].ToString() + "," +
                  dr["cr"].ToString() + "," +
                  dr["bal"].ToString();
                }


                sb.AppendLine("R,"+cont);
            }

            return sb;
        }
    }
}
