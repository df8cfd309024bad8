/*
 * Builds comma-separated text listing uncleared bills per party as of DATE. getDetails joins the H
 * lines from getHeader, the T and C lines from AddColumns, one R line per row of dtData and a
 * closing F line carrying TOT_BALANCE. dtData must be set before genrateCsv runs. Each tagged line
 * except the header and footer carries seven fields, so every row layout has to stay aligned with
 * the C captions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;

using GstBilling.MemoryTable;



namespace GstBilling.CSV.DayBook
{
    class clsDetailAgeingAnalysisOfDeborsCsv
    {
        internal int BNAME_ID;
        internal DateTime DATE;
        internal DataTable dtData;
        internal string TOT_BALANCE;

        internal string TXT_D1;
        internal string TXT_D2;
        internal string TXT_D3;
        internal string TXT_D4;

        internal string G_D1;
        internal string G_D2;
        internal string G_D3;
        internal string G_D4;
        

        internal StringBuilder genrateCsv()
        {
          
            StringBuilder sb = getDetails();

            return sb;
        }

        private StringBuilder AddColumns()
        {
          
            StringBuilder sb = new StringBuilder();
                        
            sb.AppendLine("T,C,C,D,N2,N2,N2,N2");
            // Seven captions match the seven codes on the T line, and TXT_D1 to TXT_D4 supply the
            // four bucket captions.
            sb.AppendLine("C,Party Name/Address,\tBill\t,Date\t," + TXT_D1 + "  ," + TXT_D2 + "  ," + TXT_D3 + "  ," + TXT_D4 + "  ");

            return sb;
        }

        private StringBuilder getHeader()
        {
            StringBuilder sb = new StringBuilder();

           
            
                // Writes shared static clsBnameMemory state. With BNAME_ID zero, N_NAME is
                // overwritten with "Multiple Company", stays so for any later reader, and no
                // address line is written.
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
            

            string title = "";         
            title = "List of Uncleared Bills As On " + DATE.ToString("dd/MM/yyyy");


            sb.AppendLine("H,"+title);
            return sb;
        }

        private StringBuilder getDetails()
        {
            StringBuilder sbHeader = getHeader();
            StringBuilder sbcol = AddColumns();

            StringBuilder sb = new StringBuilder();
            sb.Append(sbHeader.ToString());
            sb.Append(sbcol.ToString());

            


            DataRow dr;
            string cont = "";

             string contentAcNameOnly = "";
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                dr = dtData.Rows[i];
                // A row with a party name starts a party group and holds only that name; commas
                // become spaces so the name stays one field.
                if (dr["pname"].ToString() != "")
                {
                    contentAcNameOnly = dr["pname"].ToString();
                    sb.AppendLine("R," + contentAcNameOnly.Replace(',', ' '));
                }       
                else if(dr["billNo"].ToString()!="" && dr["billDt"].ToString()!="")
                {
                    // The leading comma leaves the party column blank. The bill number and day
                    // values are written as they are, so a comma inside them would shift the
                    // columns.
                    cont = "," +

                   
                    dr["billNo"].ToString() + "," +
                     clsDate.getDateFormStr_British(dr["billDt"].ToString()).ToString() + "," +
                     
                    dr["day1"].ToString() + "," +
                    dr["day2"].ToString() + "," +
                    dr["day3"].ToString() + "," +
                    dr["day4"].ToString();
                    sb.AppendLine("R," + cont);                
             
                }
                else
                { 
                    // Rows lacking a bill number or a date keep the date column empty, so the four
                    // day values still line up.
                    cont = "," +                   
                    dr["billNo"].ToString() + "," +
                      "," +
                    dr["day1"].ToString() + "," +
                    dr["day2"].ToString() + "," +
                    dr["day3"].ToString() + "," +
                    dr["day4"].ToString();
                    sb.AppendLine("R," + cont);      
                }


               
            }
            sb.AppendLine("F,Total---->"+TOT_BALANCE);
            return sb;
        }


       
    }
}
