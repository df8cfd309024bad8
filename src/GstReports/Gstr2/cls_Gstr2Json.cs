/*
 * Supplies the GSTR-2 JSON header text and fills a grid with HSN summary rows. The header class
 * returns only the opening part of the JSON object, so the caller appends the remaining members
 * and the closing brace. The HSN class sets report filters on its PPT instance and loads the HSN
 * table through it. It then adds the description and unit columns, binds the table to the grid,
 * fills those columns and formats the numeric columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DataWork;
using Newtonsoft.Json;
using Excel = Microsoft.Office.Interop.Excel;
using GstBilling.BeltaNor;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
namespace GstBilling.GstReports.Gstr2
{
    class cls_Gstr2_Json_StartLine
    {
        public static String getStartLine(String gstin, String month)
        {
            // The object is left open with no closing brace. gstin and month are inserted
            // verbatim, with no JSON escaping, and gt, cur_gt and hash are fixed values.
            return "{\"gstin\":\"" + gstin + "\",\"fp\":\"" + month + "\",\"gt\":0,\"cur_gt\":0,\"version\":\"GST2.2.6\",\"hash\":\"hash\"";
        }
    }    
   

    class clsHsnGstr2
    {

        private PPT objPpt = new PPT();
        internal void fillHSN(DataGridView gridHsn)
        {
            try
            {
                gridHsn.DataSource = null;
                DataTable dt = getHSN();
                // SetOrdinal(1) and SetOrdinal(2) place Description and UQC right after the first
                // column.
                dt.Columns.Add("Description", typeof(String)).SetOrdinal(1);

                dt.Columns.Add("UQC", typeof(String)).SetOrdinal(2);
                gridHsn.DataSource = dt;
                // This must run after binding, because it writes through the grid columns named
                // HSN, Description and UQC.
                updateHsnDesctiption(gridHsn);


                // These column names must match the headers returned by getHsnGstr2; a missing
                // name throws, and the catch below reports it. "0.00##" shows two to four
                // decimals: 12.5 becomes "12.50" and 1.23456 becomes "1.2346".
                gridHsn.Columns["Total Quantity"].DefaultCellStyle.Format = "0";
                gridHsn.Columns["Total Value"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Taxable Value"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Integrated Tax Amount"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Central Tax Amount"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["State/UT Tax Amount"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Cess Amount"].DefaultCellStyle.Format = "0.00##";

                gridHsn.Columns["Total Quantity"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Taxable Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Total Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Integrated Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Central Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["State/UT Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Cess Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private static void updateHsnDesctiption(DataGridView gridHsn)
        {
            for (int rowIndex = 0; rowIndex < gridHsn.Rows.Count; rowIndex++)
            {
                // Rows with an empty HSN keep blank Description and UQC cells.
                String hsnNo = gridHsn.Rows[rowIndex].Cells["HSN"].Value.ToString();
                if (!string.IsNullOrEmpty(hsnNo))
                {
                    gridHsn.Rows[rowIndex].Cells["Description"].Value = "MEDICAL";
                    gridHsn.Rows[rowIndex].Cells["UQC"].Value = "PCS";
                }
            }
        }

        private DataTable getHSN()
        {

            // The filters are written onto the shared objPpt field before the query, so each call
            // reloads using the current GSTR-2 dates and stock type.
            objPpt.F_STTYPE = clsGstReportStaticMember.F_STTYPE_GSTR2;
            objPpt.F_RECDT = clsGstReportStaticMember.stDt_Gstr2;
            objPpt.ENDDT = clsGstReportStaticMember.endDt_Gstr2;

            objPpt.F_NORMAL = clsPptEntryMember.F_NORMAL_NORMAL;
            return objPpt.getHsnGstr2();
        }


    }
}
