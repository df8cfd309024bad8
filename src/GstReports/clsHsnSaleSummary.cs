/*
 * Builds an HSN-wise sales summary in a DataGridView. It fetches two tables through
 * SPT.getHSNGstr1 for the report's date range, one with the NORMAL what-to-do code and one with
 * the REPLACEMENT code. The replacement figures are subtracted from the normal figures per HSN and
 * rate. The result is listed sorted by rate, with a bold subtotal row after each rate group. Grid
 * columns are created from the returned table's column names, so every cell write, format and
 * lookup depends on the query returning those nine names.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.AppClass;

namespace GstBilling.GstReports
{
    class clsHsnSaleSummary
    {
        /// <summary>
        /// One SPT is reused for both fetches; getHSN sets the same filter fields each time, so the
        /// two calls differ only in the what-to-do code.
        /// </summary>
        private SPT objSpt = new SPT();
        /// <summary>
        /// Any exception is shown in a message box, and a failure leaves the grid partly built;
        /// columns come from whatever getHSN returns, and the cell lookups below expect exactly
        /// these nine column names.
        /// </summary>
        internal void fillHSN(DataGridView gridHsn,int AMS_ID,clsSbtEntryMember.InvType enumInvType)
        {
            try
            {
                // Columns are cleared as well as rows because they are rebuilt from the query
                // result on every call.
                gridHsn.Columns.Clear();
                gridHsn.Rows.Clear();

                DataTable dt = getHSN(clsSptEntryMember.F_WHATTODO_NORMAL, AMS_ID,enumInvType);
                DataTable dtEdit = getHSN(clsSptEntryMember.F_WHATTODO_REPLACEMENT, AMS_ID,enumInvType);

                // The subtraction runs only when there are replacement rows; otherwise the normal
                // table is shown unchanged.
                if (dtEdit.Rows.Count > 0)
                {
                    dt = hsnNormalMinusReplace(dt, dtEdit);
                }


                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    gridHsn.Columns.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
                }


                DataRow dr;
                DataGridViewRow dgRow;


                decimal  totQnt = 0, totValue = 0,totTaxVal=0,totIgstTax=0,totCgstTax=0,totSgstTax=0,totCess=0;

                // Sorting by Rate puts equal rates next to each other, which the subtotal logic
                // depends on; ToTable copies the rows in that order so index i follows the sort.
                DataView dv = dt.DefaultView;
                dv.Sort = "Rate ASC";
                dt = dv.ToTable();

                // Holds the previous row's rate as text; it only means something from i = 1 on,
                // which is why the check below skips i = 0.
                string gstRate ="";

                
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];

                    // A change of rate closes the previous group by inserting its subtotal row
                    // before the first row of the new rate. Example: rates 5, 5, 12 give rows 5,
                    // 5, GST 5% Total, 12, and the 12 subtotal is added after the loop.
                    if (gstRate != dr["Rate"].ToString() && i!=0)
                    {
                        //Add Gst Total
                        addTotalRow(gridHsn, gstRate, totQnt, totValue, totTaxVal, totIgstTax, totCgstTax, totSgstTax,totCess);

                        // Counters restart for the new group and are added to again just below for
                        // the current row.
                        totQnt = 0;
                        totValue = 0;
                        totCess = 0;
                        totCgstTax = 0;
                        totIgstTax = 0;
                        totSgstTax = 0;
                        totTaxVal = 0;
                    
                    }



                    // Each data row is copied cell by cell by column name, so the column order of
                    // the query result does not matter here.
                    gridHsn.Rows.Add();
                    dgRow = gridHsn.Rows[gridHsn.Rows.Count - 1];
                    dgRow.Cells["HSN"].Value = dr["HSN"];
                    dgRow.Cells["Total Quantity"].Value = dr["Total Quantity"];
                    dgRow.Cells["Total Value"].Value = dr["Total Value"];
                    dgRow.Cells["Rate"].Value = dr["Rate"];
                    dgRow.Cells["Taxable Value"].Value = dr["Taxable Value"];
                    dgRow.Cells["Integrated Tax Amount"].Value = dr["Integrated Tax Amount"];
                    dgRow.Cells["Central Tax Amount"].Value = dr["Central Tax Amount"];
                    dgRow.Cells["State/UT Tax Amount"].Value = dr["State/UT Tax Amount"];
                    dgRow.Cells["Cess Amount"].Value = dr["Cess Amount"];



                    // Convert.ToDecimal throws on a DBNull cell, which ends the whole fill through
                    // the catch.
                    totQnt += Convert.ToDecimal(dr["Total Quantity"]);
                    totValue += Convert.ToDecimal(dr["Total Value"]);
                    totTaxVal += Convert.ToDecimal(dr["Taxable Value"]);
                    totIgstTax += Convert.ToDecimal(dr["Integrated Tax Amount"]);
                    totCgstTax += Convert.ToDecimal(dr["Central Tax Amount"]);
                    totSgstTax += Convert.ToDecimal(dr["State/UT Tax Amount"]);
                    totCess += Convert.ToDecimal(dr["Cess Amount"]);

                    gstRate = dr["Rate"].ToString();

                }

                //Add Last Total Row
                if (dt.Rows.Count > 0) // if atleast one row is there then add last total row
                {
                    addTotalRow(gridHsn, gstRate, totQnt, totValue, totTaxVal, totIgstTax, totCgstTax, totSgstTax, totCess);
                }


                // Quantities show with no decimals (rounded for display only); money and rate
                // columns show two to four decimals, e.g. 12.5 as 12.50 and 1.23456 as 1.2346.
                gridHsn.Columns["Total Quantity"].DefaultCellStyle.Format = "0";
                gridHsn.Columns["Total Value"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Rate"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Taxable Value"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Integrated Tax Amount"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Central Tax Amount"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["State/UT Tax Amount"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Cess Amount"].DefaultCellStyle.Format = "0.00##";
                gridHsn.Columns["Total Quantity"].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Taxable Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Total Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Integrated Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Central Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; 
                gridHsn.Columns["State/UT Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridHsn.Columns["Cess Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            }
            catch (Exception ex)
            {
                // Shows only the message text, not the stack trace that the data classes display.
                MessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// Appends one subtotal row labelled with the rate, e.g. a rate of 18 gives GST 18%
        /// Total-&gt;, and leaves its Rate cell empty.
        /// </summary>
        private static void addTotalRow(DataGridView gridHsn, string gstPercent, decimal totQnt, decimal totValue, decimal totTabaleVal, decimal totIntegTax, decimal totCgstTax, decimal totSgstTax,decimal totCess)
        {
            gridHsn.Rows.Add();
            DataGridViewRow  dgRow = gridHsn.Rows[gridHsn.Rows.Count - 1];
            dgRow.Cells["HSN"].Value = "GST " + gstPercent + "% Total->";
            dgRow.Cells["Total Quantity"].Value = totQnt;
            dgRow.Cells["Total Value"].Value = totValue;
            dgRow.Cells["Taxable Value"].Value = totTabaleVal;
            dgRow.Cells["Integrated Tax Amount"].Value = totIntegTax;
            dgRow.Cells["Central Tax Amount"].Value = totCgstTax;
            dgRow.Cells["State/UT Tax Amount"].Value = totSgstTax;
            dgRow.Cells["Cess Amount"].Value = totCess;

            // The bold font is set on this row's style only, so data rows keep the grid's own
            // font.
            dgRow.DefaultCellStyle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
        }




        /// <summary>
        /// Sets the report filters on the shared SPT and asks it for HSN rows of the listed sale
        /// bill types. The report type, M_ID and date range come from static report settings; only
        /// WHAT_TODO and AMS_ID vary between calls.
        /// </summary>
        private DataTable getHSN(char WHAT_TODO,int AMS_ID,clsSbtEntryMember.InvType enumInvType)
        {
            
            objSpt.F_STTYPE = clsGstReportStaticMember.F_STTYPE_HSN_SUMMARY_SALE;
            objSpt.M_ID = clsStaticMember.M_ID;
            objSpt.F_DATE = clsGstReportStaticMember.stDt_HSN_SUMMARY_SALE;
            objSpt.ENDDT = clsGstReportStaticMember.endDt_HSN_SUMMARY_SALE;
            objSpt.F_WHATTODO = WHAT_TODO;
            objSpt.AMS_ID = AMS_ID;


            //MAKE INVOICE BILL TYPE FOR IN QUERY
            string invBillType;

            // Eight bill-type codes, each wrapped in single quotes and joined by commas, giving
            // text such as 'X','Y',... that fits inside an SQL IN (...) list.
            invBillType = "'" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_WHOLE_SALE_IGST + "'"
                + ",'" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_DISTRIBUTION_IGST + "'"
                + ",'" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST + "'"
                + ",'" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL + "','" + clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST + "'";


            return objSpt.getHSNGstr1(invBillType,enumInvType);
        }

        /// <summary>
        /// Subtracts replacement figures from the normal ones in place. Each replacement row is
        /// matched to the first normal row with the same trimmed HSN and equal Rate, and an
        /// unmatched one is added as a new row with every amount negated. Example: normal HSN 1001
        /// at 5% with value 1000, minus a replacement of 200, gives 800; a replacement for HSN 2002
        /// with no normal row gives a row of -200.
        /// </summary>
        private DataTable hsnNormalMinusReplace(DataTable dtN, DataTable dtR)
        {
            // Every column is made writable first so the assignments below can change values
            // whatever flags the columns were loaded with.
            dtN.Columns["HSN"].ReadOnly = false;
            dtN.Columns["Total Quantity"].ReadOnly = false;
            dtN.Columns["Total Value"].ReadOnly = false;
            dtN.Columns["Rate"].ReadOnly = false;
            dtN.Columns["Taxable Value"].ReadOnly = false;
            dtN.Columns["Integrated Tax Amount"].ReadOnly = false;
            dtN.Columns["Central Tax Amount"].ReadOnly = false;
            dtN.Columns["State/UT Tax Amount"].ReadOnly = false;
            dtN.Columns["Cess Amount"].ReadOnly = false;

            DataRow drReplace; 
            DataRow drNormal; 


            bool hasRow = false;

            for (int i = 0; i < dtR.Rows.Count; i++)
            {
                hasRow = false;

                drReplace = dtR.Rows[i];

                for (int j = 0; j < dtN.Rows.Count; j++)
                {

                    drNormal = dtN.Rows[j];


                    // HSN is compared as trimmed text and Rate as a decimal, so ' 1001' matches
                    // '1001' and 5 equals 5.00. A DBNull HSN is not null and turns into an empty
                    // string, so blank HSNs match one another.
                    if (drNormal["HSN"] != null && drReplace["HSN"] != null && drNormal["HSN"].ToString().Trim() == drReplace["HSN"].ToString().Trim() && Convert.ToDecimal(drNormal["Rate"]) == Convert.ToDecimal(drReplace["Rate"]))
                    {
                        drNormal["Total Quantity"] = Convert.ToDecimal(drNormal["Total Quantity"]) - Convert.ToDecimal(drReplace["Total Quantity"]);
                        drNormal["Total Value"] = Convert.ToDecimal(drNormal["Total Value"]) - Convert.ToDecimal(drReplace["Total Value"]);
                        drNormal["Taxable Value"] = Convert.ToDecimal(drNormal["Taxable Value"]) - Convert.ToDecimal(drReplace["Taxable Value"]);
                        drNormal["Integrated Tax Amount"] = Convert.ToDecimal(drNormal["Integrated Tax Amount"]) - Convert.ToDecimal(drReplace["Integrated Tax Amount"]);
                        drNormal["Central Tax Amount"] = Convert.ToDecimal(drNormal["Central Tax Amount"]) - Convert.ToDecimal(drReplace["Central Tax Amount"]);
                        drNormal["State/UT Tax Amount"] = Convert.ToDecimal(drNormal["State/UT Tax Amount"]) - Convert.ToDecimal(drReplace["State/UT Tax Amount"]);
                        drNormal["Cess Amount"] = Convert.ToDecimal(drNormal["Cess Amount"]) - Convert.ToDecimal(drReplace["Cess Amount"]);

                        // AcceptChanges commits the edited values on the table; break stops at the
                        // first match, so each replacement row reduces only one normal row.
                        dtN.AcceptChanges();
                        hasRow = true;
                        break;
                    }
                }

                if (!hasRow)
                {

                    // No normal row matched, so the replacement enters as a negative row; it still
                    // lowers the group totals in fillHSN.
                    drNormal = dtN.NewRow();
                    drNormal["HSN"] = drReplace["HSN"];
                    drNormal["Total Quantity"] = -Convert.ToDecimal(drReplace["Total Quantity"]);
                    drNormal["Total Value"] = -Convert.ToDecimal(drReplace["Total Value"]);
                    drNormal["Rate"] = drReplace["Rate"];
                    drNormal["Taxable Value"] =- Convert.ToDecimal(drReplace["Taxable Value"]);
                    drNormal["Integrated Tax Amount"] = -Convert.ToDecimal(drReplace["Integrated Tax Amount"]);
                    drNormal["Central Tax Amount"] =- Convert.ToDecimal(drReplace["Central Tax Amount"]);
                    drNormal["State/UT Tax Amount"] = -Convert.ToDecimal(drReplace["State/UT Tax Amount"]);
                    drNormal["Cess Amount"] = -Convert.ToDecimal(drReplace["Cess Amount"]);

                    // New rows go at the end of dtN; fillHSN sorts by Rate afterwards, so they
                    // still land in their rate group.
                    dtN.Rows.Add(drNormal);
                }
            }

            return dtN;
        }

    }
}
