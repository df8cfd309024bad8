/*
 * Builds the comma-separated HSN-wise summary for one bill: the caller sets objSbt, then
 * genrateCsv runs getDetails. getHeader loads the company and the party into the shared
 * MemoryTable memory classes and writes their details side by side; getDetails then fetches the
 * bill lines through SPT.getEwayBill, writes one R line per line and adds a blank row and a totals
 * row.
 */
using GstBilling.DbClass;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.CSV.GstReports
{
    /// <summary>
    /// class to generate csv file for Eway Bill
    /// </summary>
    internal class clsEwayBillCsv
    {
        /// <summary>
        /// Must be set before genrateCsv; its BNAME_ID, AMS_ID, BILL_NO, F_DATE and ID feed the
        /// header and the line query.
        /// </summary>
        internal SBT objSbt;
        internal StringBuilder genrateCsv()                                 //public method to generate csv file
        {
            return getDetails();
        }

        private StringBuilder AddColumns()                                  // function to add csv columns
        {
            StringBuilder columns = new StringBuilder();
            // Six type codes, one per caption below: text for HSN/SAC, then numeric codes for the
            // five value columns.
            columns.AppendLine("T,C,N1,N2,N2,N2,N2");
            columns.AppendLine("C,HSN/SAC,Sale Quntity,GST %,Taxable Amount,Tax Amout,Amount");
            return columns;
        }

        private StringBuilder getHeader()                                   // get header for csv file
        {
            StringBuilder header = new StringBuilder();
            MemoryTable.clsBnameMemory.getDetailByBnameId(objSbt.BNAME_ID);
            // AMS_ID is nullable; .Value throws InvalidOperationException when it has no value,
            // before any header text is written.
            MemoryTable.clsAmsMemory.getDetailById(objSbt.AMS_ID.Value);

            header.AppendLine("H," + MemoryTable.clsBnameMemory.N_NAME.Replace(",", " "));
            header.AppendLine("H," + MemoryTable.clsBnameMemory.N_ADD.Replace(",", " "));
            // Company data comes before the "|" and the party data after it on each line; commas
            // inside names and addresses become spaces so they stay in one cell.
            header.AppendLine("H,DL.NO : " + MemoryTable.clsBnameMemory.N_DLNO1.Replace(",", " ") + "," + MemoryTable.clsBnameMemory.N_DLNO2.Replace(",", " ") + "        |M/S " + MemoryTable.clsAmsMemory.A_NAME.Replace(",", " "));
            header.AppendLine("H,Hello : " + MemoryTable.clsBnameMemory.N_MOBILE + ", " + MemoryTable.clsBnameMemory.N_PHOFF + "       |" + MemoryTable.clsAmsMemory.A_ADR.Replace(",", " "));
            header.AppendLine("H,GSTIN : " + MemoryTable.clsBnameMemory.N_GSTIN + "         |" + MemoryTable.clsAmsMemory.A_CITY);
            header.AppendLine("H,Serial No. : " + objSbt.BILL_NO + "   Date : " + objSbt.F_DATE.ToString("dd/MM/yyyy") + "             DL.NO. : " + MemoryTable.clsAmsMemory.A_DL_NO + ", " + MemoryTable.clsAmsMemory.A_DL_NO2);
            return header;
        }

        private StringBuilder getDetails()                                  //get csv details
        {
            StringBuilder header = getHeader();
            StringBuilder columns = AddColumns();
            SPT objSpt = new SPT();
            // The lines are selected by the bill's ID, so objSbt.ID must match a saved bill.
            objSpt.SBT_ID = objSbt.ID;
            DataTable dtdata = objSpt.getEwayBill();
            StringBuilder csv = new StringBuilder();
            csv.Append(header.ToString());
            csv.Append(columns.ToString());
            DataRow dr;
            string strRow = "";
            for (int i = 0; i < dtdata.Rows.Count; i++)
            {
                dr = dtdata.Rows[i];
                // Values are written as the table holds them; none of them has commas replaced.
                strRow = dr["F_HSN"].ToString() + "," + dr["S_QNT"].ToString() + "," + dr["RATE"].ToString() + "," + dr["TAXVAL"].ToString() + "," + dr["GSTAMT"].ToString() + "," + dr["AMOUNT"].ToString();
                csv.AppendLine("R," + strRow);
            }
            // Field<int> and Field<decimal> need the columns to hold those exact types and throw
            // InvalidCastException otherwise; on an empty table every sum is 0.
            var qnt = dtdata.AsEnumerable().Sum(row => row.Field<int>("S_QNT"));
            var taxable = dtdata.AsEnumerable().Sum(row => row.Field<decimal>("TAXVAL"));
            var gstAmt = dtdata.AsEnumerable().Sum(row => row.Field<decimal>("GSTAMT"));
            var amount = dtdata.AsEnumerable().Sum(row => row.Field<decimal>("AMOUNT"));
            csv.AppendLine("R,,,,,,");
            // The empty cell after the quantity keeps the GST % column without a total, e.g.
            // quantities 3 and 2 and taxable 100 and 50 give R,Total,5,,150,....
            csv.AppendLine("R,Total," + qnt + ",," + taxable + "," + gstAmt + "," + amount);
            return csv;
        }
    }
}
