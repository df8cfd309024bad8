/*
 * Builds the B2B purchase table for a GSTR-2 report and shows it in a DataGridView. fillB2b calls
 * getB2B, which sets up the column layout in the shared dt field. Purchase then queries source
 * rows through the PIT object, using report settings held in static members, and makeFinalB2b
 * turns each source row into one output row per tax-rate amount that is above zero. getB2B then
 * fills in tax per row: half the rate each as central and state tax when the place-of-supply code
 * equals the home state code, otherwise the full rate as integrated tax. fillB2b then colours rows
 * with an invalid supplier GSTIN or a zero rate, publishes the invalid GSTINs to a static table,
 * and formats the columns.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GstBilling.GstReports.Gstr2
{
    /// <summary>
    /// Holds no state between reports except dt and objPit, so fillB2b can be called again and
    /// rebuilds everything from the current static report settings.
    /// </summary>
    class clsB2BDataGstr2
    {
        #region [Variable Declaration]
        /// <summary>
        /// Result table shared by getB2B, which creates it, and makeFinalB2b, which appends to it;
        /// it must be recreated before Purchase runs or rows from an earlier call would remain.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// One PIT instance reused for every query; Purchase overwrites all the filter fields it
        /// sets before each call.
        /// </summary>
        private PIT objPit = new PIT();
        #endregion

        #region [B2B]
        /// <summary>
        /// Entry point for the grid: any exception from building, querying or formatting, such as a
        /// GSTIN too short to parse, is caught here and shown as a message box with the full
        /// exception text.
        /// </summary>
        internal void fillB2b(DataGridView gridB2B)
        {
            try
            {
                // Runs the whole build (schema, query, row split, tax calculation) before anything
                // is bound.
                DataTable dtb2b = getB2B();
                // Binding first lets the loop below read and write cells by column name; writes to
                // bound cells go back to the underlying DataTable.
                gridB2B.DataSource = dtb2b;
                string GSTIN;
                // Collects one row per invalid supplier GSTIN for other report code to read
                // through the static member; only the GSTIN and Bill No columns are filled here.
                DataTable dtWorng = new DataTable();
                dtWorng.Columns.Add("GSTIN", typeof(string));
                dtWorng.Columns.Add("Bill No", typeof(string));
                dtWorng.Columns.Add("Party", typeof(string));
                // Single pass over the grid rows that repairs missing cess, flags invalid GSTINs
                // and flags zero-rate rows; a row can be flagged both ways, and the yellow colour
                // then wins because it is applied last.
                for (int i = 0; i < gridB2B.Rows.Count; i++)
                {
                    // Cess Paid and Availed ITC Cess are both copied from the same F_CESSAMT
                    // value, so they are null together and are zeroed together; the string "0" is
                    // converted to 0.0 by the double column.
                    if (gridB2B.Rows[i].Cells["Cess Paid"].Value == DBNull.Value)
                    {
                        gridB2B.Rows[i].Cells["Cess Paid"].Value = "0";
                        gridB2B.Rows[i].Cells["Availed ITC Cess"].Value = "0";
                    }
                    // ToString on the cell value yields an empty string for DBNull, which the
                    // validator then judges.
                    GSTIN = gridB2B.Rows[i].Cells["GSTIN of Supplier"].Value.ToString();
                    // Invalid rows are coloured light pink and recorded with their invoice number
                    // in dtWorng.
                    if (!AppClass.GSTIN.IsValid(GSTIN))
                    {
                        gridB2B.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        DataRow dr = dtWorng.NewRow();
                        dr["GSTIN"] = GSTIN;
                        dr["Bill No"] = gridB2B.Rows[i].Cells["Invoice Number"].Value;
                        dtWorng.Rows.Add(dr);
                    }
                    // Rate holds 0, 5, 12, 18 or 28 as set in makeFinalB2b, so this catches the
                    // zero-rate rows, which only exist when the zero-GST flag was set.
                    if (Convert.ToDecimal(gridB2B.Rows[i].Cells["Rate"].Value).Equals(Convert.ToDecimal(0)))
                    {
                        gridB2B.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                }
                // Replaces any list left from an earlier run, so the static table always reflects
                // the latest grid fill.
                clsGstReportStaticMember.dtWorngGstinGstr2 = dtWorng;
                // Display formats only; "0.00##" shows at least two and at most four decimals,
                // e.g. 90 shows as 90.00 and 12.34567 as 12.3457.
                gridB2B.Columns["Invoice date"].DefaultCellStyle.Format = "dd-MMM-yyyy";
                gridB2B.Columns["Invoice Value"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Taxable Value"].DefaultCellStyle.Format = "0.00##"; 
                gridB2B.Columns["Rate"].DefaultCellStyle.Format = "0.00##"; 
                gridB2B.Columns["Integrated Tax Paid"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Central Tax Paid"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["State/UT Tax Paid"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Availed ITC Integrated Tax"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Availed ITC Central Tax"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Availed ITC State/UT Tax"].DefaultCellStyle.Format = "0.00##";
                // Right-aligns all numeric columns, including the two cess columns that are not
                // given a number format above.
                gridB2B.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Invoice Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Taxable Value"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Cess Paid"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Availed ITC Cess"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Integrated Tax Paid"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Central Tax Paid"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["State/UT Tax Paid"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Availed ITC Integrated Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Availed ITC Central Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridB2B.Columns["Availed ITC State/UT Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        /// <summary>
        /// Creates a fresh dt with the B2B column layout, fills it through Purchase, then computes
        /// tax columns for every row; the column names must match those used in fillB2b and
        /// makeFinalB2b exactly.
        /// </summary>
        private DataTable getB2B()
        {
            // New table per call so rows never accumulate across repeated report runs.
            dt = new DataTable();
            dt.Columns.Add("GSTIN of Supplier", typeof(string));
            dt.Columns.Add("Invoice Number", typeof(string));
            dt.Columns.Add("Invoice date", typeof(DateTime));
            dt.Columns.Add("Invoice Value", typeof(string));
            dt.Columns.Add("Place Of Supply", typeof(string));
            dt.Columns.Add("Reverse Charge", typeof(string));
            dt.Columns.Add("Invoice Type", typeof(string));
            dt.Columns.Add("Rate", typeof(double));
            dt.Columns.Add("Taxable Value", typeof(double));
            dt.Columns.Add("Integrated Tax Paid", typeof(double));
            dt.Columns.Add("Central Tax Paid", typeof(double));
            dt.Columns.Add("State/UT Tax Paid", typeof(double));
            dt.Columns.Add("Cess Paid", typeof(double));
            dt.Columns.Add("Eligibility For ITC", typeof(string));
            dt.Columns.Add("Availed ITC Integrated Tax", typeof(double));
            dt.Columns.Add("Availed ITC Central Tax", typeof(double));
            dt.Columns.Add("Availed ITC State/UT Tax", typeof(double));
            dt.Columns.Add("Availed ITC Cess", typeof(double));
            // Must run after the columns exist, because makeFinalB2b creates rows with dt.NewRow
            // and writes by column name.
            Purchase();
            double rate, taxableValue;
            int stateSup = 0;
            double taxAmt;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                // Place Of Supply is stored as a two-digit code, a dash and a state name, so its
                // first two characters give the code back, e.g. "07-..." parses to 7.
                stateSup = Convert.ToInt32(row["Place Of Supply"].ToString()[0] + "" + row["Place Of Supply"].ToString()[1]);
                rate = Convert.ToDouble(row["Rate"]);
                taxableValue = Convert.ToDouble(row["Taxable Value"]);
                // Every row is labelled as inputs for ITC eligibility; no other category is
                // produced.
                row["Eligibility For ITC"] = "Inputs";
                // Same state as the home state means intra-state supply, so tax is split into
                // central and state parts; any other code means inter-state integrated tax.
                if (stateSup == clsStaticMember.STATE_CODE)
                {
                    // Rate is a percentage split equally: taxable 1000 at rate 18 gives 1000 ×
                    // 0.01 × 9 = 90 central and 90 state, each also recorded as availed ITC.
                    taxAmt = taxableValue * 0.01 * (rate / 2);
                    row["Central Tax Paid"] = taxAmt;
                    row["State/UT Tax Paid"] = taxAmt;
                    row["Availed ITC Central Tax"] = taxAmt;
                    row["Availed ITC State/UT Tax"] = taxAmt;
                    // The string "0.00" is converted to 0.0 by the double column type, so the
                    // integrated columns hold zero rather than null.
                    row["Integrated Tax Paid"] = "0.00";
                    row["Availed ITC Integrated Tax"] = "0.00";
                }
                else
                {
                    // Full rate as integrated tax: taxable 1000 at rate 18 gives 1000 × 0.01 × 18
                    // = 180, with central and state columns set to zero.
                    taxAmt = taxableValue * 0.01 * rate;
                    row["Integrated Tax Paid"] = taxAmt;
                    row["Availed ITC Integrated Tax"] = taxAmt;
                    row["Central Tax Paid"] = "0.00";
                    row["State/UT Tax Paid"] = "0.00";
                    row["Availed ITC Central Tax"] = "0.00";
                    row["Availed ITC State/UT Tax"] = "0.00";
                }
            }
            return dt;
        }
        /// <summary>
        /// Sets the query filters from the static report settings (name id, M_ID, start and end
        /// dates, bill type) and hands the query result to makeFinalB2b, which appends to dt.
        /// </summary>
        private void Purchase()
        {
            objPit.BNAME_ID = GstReports.clsGstReportStaticMember.BNAME_ID_GSTR2;
            objPit.M_ID = clsStaticMember.M_ID;
            objPit.F_RECDT = GstReports.clsGstReportStaticMember.stDt_Gstr2;
            objPit.F_ENDDT = GstReports.clsGstReportStaticMember.endDt_Gstr2;
            // Bill type is taken from the F_BILLTYPE_PURCHASE_RETRUN member of clsPitEntryMember.
            objPit.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN;
            // getB2bGstr2Data is called only after every filter field above is assigned; the
            // returned table is read by column position and by F_ column names in makeFinalB2b.
            makeFinalB2b(objPit.getB2bGstr2Data());
        }
        /// <summary>
        /// Splits each source row into up to five output rows, one per rate bucket (0, 5, 12, 18,
        /// 28) whose amount is above zero; null or zero buckets add nothing. Source columns 0, 2, 3
        /// and 4 supply GSTIN, invoice number, date and value, and each emitted row carries the
        /// full F_CESSAMT of its source row.
        /// </summary>
        private void makeFinalB2b(DataTable dtTemp)
        {
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                // When F_EXUP is "E", the taxable amounts per rate come from the F_IGSTAM columns;
                // any other value uses the F_TCSG columns. The zero-rate amount comes from F_TGST0
                // in both branches.
                if (dtTemp.Rows[i]["F_EXUP"].ToString() == "E")
                {

                    /*Gst 0 Start here*/
                    if (dtTemp.Rows[i]["F_TGST0"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_TGST0"]) > 0 && GstReports.clsGstReportStaticMember.IsZeroGst_Gstr2)
                    {
                        // Reached only when F_TGST0 is above zero and the IsZeroGst_Gstr2 report
                        // flag is set; without the flag, zero-rate amounts are left out of the
                        // table.
                        DataRow row = dt.NewRow();
                        row["GSTIN of Supplier"] = dtTemp.Rows[i].ItemArray[0];
                        row["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        row["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        row["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        // Place of supply is derived from the first two characters of the supplier
                        // GSTIN, not from a separate column; a GSTIN with a non-numeric start or
                        // fewer than two characters throws here.
                        row["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                        row["Reverse Charge"] = "N";
                        row["Invoice Type"] = "Regular";
                        // Rate is written as a string and converted by the double column; getB2B
                        // later reads it back to compute tax.
                        row["Rate"] = "0";
                        row["Taxable Value"] = dtTemp.Rows[i]["F_TGST0"];
                        row["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        row["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(row);
                    }
                    /*Gst 0 End here*/
                    /*GST 5 Start here*/
                    if (dtTemp.Rows[i]["F_IGSTAM5"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM5"]) > 0)
                    {
                        // Five percent bucket for the F_EXUP "E" branch: F_IGSTAM5 becomes the
                        // taxable value.
                        DataRow row = dt.NewRow();
                        row["GSTIN of Supplier"] = dtTemp.Rows[i].ItemArray[0];
                        row["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        row["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        row["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        row["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                        row["Reverse Charge"] = "N";
                        row["Invoice Type"] = "Regular";
                        row["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        row["Rate"] = "5";
                        row["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM5"];
                        row["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(row);
                    }

                    /*GST 5 End here*/

                    /*Gst 12 Start here*/
                    if (dtTemp.Rows[i]["F_IGSTAM12"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM12"]) > 0)
                    {
                        // Twelve percent bucket: F_IGSTAM12 becomes the taxable value.
                        DataRow row = dt.NewRow();
                        row["GSTIN of Supplier"] = dtTemp.Rows[i].ItemArray[0];
                        row["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        row["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        row["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        row["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                        row["Reverse Charge"] = "N";
                        row["Invoice Type"] = "Regular";
                        row["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        row["Rate"] = "12";
                        row["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM12"];
                        row["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(row);
                    }
                    /*Gst 12 End here*/
                    /*Gst 18 Start here*/
                    
                    if (dtTemp.Rows[i]["F_IGSTAM18"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM18"]) > 0)
                    {
                        // Eighteen percent bucket: F_IGSTAM18 becomes the taxable value.
                        DataRow row = dt.NewRow();
                        row["GSTIN of Supplier"] = dtTemp.Rows[i].ItemArray[0];
                        row["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        row["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        row["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        row["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                        row["Reverse Charge"] = "N";
                        row["Invoice Type"] = "Regular";
                        row["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        row["Rate"] = "18";
                        row["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM18"];
                        row["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(row);
                    }
                    /*Gst 18 End here*/
                    /*Gst 28 Start here*/
                    if (dtTemp.Rows[i]["F_IGSTAM28"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM28"]) > 0)
                    {
                        // Twenty-eight percent bucket: F_IGSTAM28 becomes the taxable value.
                        DataRow row = dt.NewRow();
                        row["GSTIN of Supplier"] = dtTemp.Rows[i].ItemArray[0];
                        row["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        row["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        row["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        row["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                        row["Reverse Charge"] = "N";
                        row["Invoice Type"] = "Regular";
                        row["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        row["Rate"] = "28";
                        row["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM28"];
                        row["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(row);
                    }
                    /*Gst 28 End here*/
                }
                else
                {
                    if (dtTemp.Rows[i]["F_TGST0"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_TGST0"]) > 0 && GstReports.clsGstReportStaticMember.IsZeroGst_Gstr2)
                    {
                        // Zero-rate row for the non-"E" branch, under the same F_TGST0 and flag
                        // condition as the "E" branch.
                        DataRow row = dt.NewRow();
                        row["GSTIN of Supplier"] = dtTemp.Rows[i].ItemArray[0];
                        row["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        row["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        row["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        row["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                        row["Reverse Charge"] = "N";
                        row["Invoice Type"] = "Regular";
                        row["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        row["Rate"] = "0";
                        row["Taxable Value"] = dtTemp.Rows[i]["F_TGST0"];
                        row["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(row);
                    }
                    /*GST 5 Start here*/
                    if (dtTemp.Rows[i]["F_TCSG5"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG5"]) > 0)
                    {
                        // Five percent bucket for the non-"E" branch: F_TCSG5 becomes the taxable
                        // value.
                        DataRow row = dt.NewRow();
                        row["GSTIN of Supplier"] = dtTemp.Rows[i].ItemArray[0];
                        row["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        row["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        row["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        row["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                        row["Reverse Charge"] = "N";
                        row["Invoice Type"] = "Regular";
                        row["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        row["Rate"] = "5";
                        row["Taxable Value"] = dtTemp.Rows[i]["F_TCSG5"];
                        row["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(row);
                    }
                    /*GST 5 End here*/
                    /*Gst 12 Start here*/
                    if (dtTemp.Rows[i]["F_TCSG12"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG12"]) > 0)
                    {
                        // Twelve percent bucket: F_TCSG12 becomes the taxable value.
                        DataRow row = dt.NewRow();
                        row["GSTIN of Supplier"] = dtTemp.Rows[i].ItemArray[0];
                        row["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        row["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        row["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        row["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                        row["Reverse Charge"] = "N";
                        row["Invoice Type"] = "Regular";
                        row["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        row["Rate"] = "12";
                        row["Taxable Value"] = dtTemp.Rows[i]["F_TCSG12"];
                        row["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(row);
                    }
                    /*Gst 12 End here*/
                    /*Gst 18 Start here*/
                    if (dtTemp.Rows[i]["F_TCSG18"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG18"]) > 0)
                    {
                        // Eighteen percent bucket: F_TCSG18 becomes the taxable value.
                        DataRow row = dt.NewRow();
                        row["GSTIN of Supplier"] = dtTemp.Rows[i].ItemArray[0];
                        row["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        row["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        row["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        row["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                        row["Reverse Charge"] = "N";
                        row["Invoice Type"] = "Regular";
                        row["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        row["Rate"] = "18";
                        row["Taxable Value"] = dtTemp.Rows[i]["F_TCSG18"];
                        row["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(row);
                    }
                    /*Gst 18 End here*/
                    /*Gst 28 Start here*/
                    if (dtTemp.Rows[i]["F_TCSG28"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG28"]) > 0)
                    {
                        // Twenty-eight percent bucket: F_TCSG28 becomes the taxable value.
                        DataRow row = dt.NewRow();
                        row["GSTIN of Supplier"] = dtTemp.Rows[i].ItemArray[0];
                        row["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        row["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        row["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        row["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0].ToString()[0] + "" + dtTemp.Rows[i].ItemArray[0].ToString()[1]));
                        row["Reverse Charge"] = "N";
                        row["Invoice Type"] = "Regular";
                        row["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        row["Rate"] = "28";
                        row["Taxable Value"] = dtTemp.Rows[i]["F_TCSG28"];
                        row["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(row);
                    }

                    /*Gst 28 End here*/
                }
            }
        }

        /// <summary>
        /// Formats a state code for the Place Of Supply column; getB2B depends on the first two
        /// characters of the result being the code.
        /// </summary>
        private string getStateOfSupply(int stateCode)
        {
            // Pads single-digit codes so the result always starts with two digits, e.g. 7 becomes
            // "07-" followed by the looked-up state name.
            return stateCode.ToString().PadLeft(2, '0') + "-" + AppClass.clsStaticMember.getStateNameByCode(stateCode);
        }
        #endregion
    }
}
