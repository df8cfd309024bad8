/*
 * Builds the B2BUR table of a GSTR-2 report and shows it in a grid. fillB2bur calls getB2BUR,
 * which defines the output columns in the field dt. It then calls PurchaseUnregisterd to load
 * source bills through PIT, using the selections in clsGstReportStaticMember. makeFinalB2b appends
 * one row per rate band that has a positive taxable amount on each bill. getB2BUR then works out
 * the tax columns: split evenly into central and state tax when the place of supply matches
 * clsStaticMember.STATE_CODE, otherwise all integrated. Last, fillB2bur fills empty cess cells,
 * highlights zero-rate rows and formats the columns.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;

using System;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.GstReports.Gstr2
{
    class clsB2BURGstr2
    {
        /// <summary>
        /// Its filter fields are overwritten by PurchaseUnregisterd before every query.
        /// </summary>
        PIT objPit = new PIT();
        /// <summary>
        /// getB2BUR recreates this table and makeFinalB2b appends to it. makeFinalB2b therefore
        /// depends on getB2BUR having added the columns first.
        /// </summary>
        DataTable dt;
        internal void fillB2bur(DataGridView gridB2B)
        {
            try
            {
                // This local dt hides the field, but both point to the same table because getB2BUR
                // returns the field.
                DataTable dt = getB2BUR();
                gridB2B.DataSource = dt;
                for (int i = 0; i < gridB2B.Rows.Count; i++)
                {
                    // Cess Paid is DBNull when the bill's F_CESSAMT was empty. Both cess cells
                    // come from that same value, so both are shown as 0 together.
                    if (gridB2B.Rows[i].Cells["Cess Paid"].Value == DBNull.Value)
                    {
                        gridB2B.Rows[i].Cells["Cess Paid"].Value = "0";
                        gridB2B.Rows[i].Cells["Availed ITC Cess"].Value = "0";
                    }
					// Rate 0 is only set on rows built from F_TGST0 amounts. Painting those rows
					// yellow makes zero-rated lines stand out.
					if (Convert.ToDecimal(gridB2B.Rows[i].Cells["Rate"].Value)== 0)
					{
						gridB2B.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
					}
                }
                gridB2B.Columns["Invoice date"].DefaultCellStyle.Format = "dd-MMM-yyyy";
                gridB2B.Columns["Invoice Value"].DefaultCellStyle.Format = "0.00##";
                // The format 0.00## shows two to four decimals. For example, 12.5 displays as
                // 12.50 and 12.34567 as 12.3457.
                gridB2B.Columns["Taxable Value"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Rate"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Integrated Tax Paid"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Central Tax Paid"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["State/UT Tax Paid"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Availed ITC Integrated Tax"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Availed ITC Central Tax"].DefaultCellStyle.Format = "0.00##";
                gridB2B.Columns["Availed ITC State/UT Tax"].DefaultCellStyle.Format = "0.00##";
                // Right-aligns the rate and amount columns so the digits line up.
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
            catch (Exception ex)
            {
                // Any failure, such as a column name missing from the table or a Place Of Supply
                // shorter than two characters, shows the full exception text. The grid keeps
                // whatever was already bound to it.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Cells are looked up by this header text across the class, so renaming a header here
        /// means changing every matching string lookup.
        /// </summary>
        DataTable getB2BUR()
        {
            dt = new DataTable();
            dt.Columns.Add("Supplier Name", typeof(string));
            dt.Columns.Add("Invoice Number", typeof(string));
            dt.Columns.Add("Invoice date", typeof(string));
            dt.Columns.Add("Invoice Value", typeof(string));
            dt.Columns.Add("Place Of Supply", typeof(string));
            dt.Columns.Add("Supply Type", typeof(string));
            // Rate and the tax columns are typed double. String values assigned later, such as "5"
            // or "0.00", are converted by the column when stored.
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
            // Must run before the loop below, which reads the Rate, Taxable Value and Place Of
            // Supply that makeFinalB2b sets.
            PurchaseUnregisterd();
            double igst, Taxable;
            int pos = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // Place Of Supply comes from getStateOfSupply and starts with two digits, which
                // are parsed back into the state code. For example, "07-…" gives 7.
                pos = Convert.ToInt32(dr["Place Of Supply"].ToString()[0] + "" + dr["Place Of Supply"].ToString()[1]);
                // Holds the row's full rate percentage from the Rate column.
                igst = Convert.ToDouble(dr["Rate"]);
                Taxable = Convert.ToDouble(dr["Taxable Value"]);
                // Every row is marked Inputs, and the availed ITC columns always equal the tax
                // paid.
                dr["Eligibility For ITC"] = "Inputs";
                if (pos == clsStaticMember.STATE_CODE)
                {
                    // Half the rate goes to central tax and half to state tax. Example: Taxable
                    // 1000 at Rate 18 gives 1000 × 0.01 × 9 = 90 in each column, 180 in total.
                    double val = Taxable * .01 * (igst / 2);
                    dr["Central Tax Paid"] = val;
                    dr["State/UT Tax Paid"] = val;
                    dr["Availed ITC Central Tax"] = val;
                    dr["Availed ITC State/UT Tax"] = val;
                    dr["Integrated Tax Paid"] = "0.00";
                    dr["Availed ITC Integrated Tax"] = "0.00";
                    dr["Supply Type"] = "Intra State";
                }
                else
                {
                    // Example: Taxable 1000 at Rate 18 gives 1000 × 0.01 × 18 = 180 as integrated
                    // tax.
                    double val = Taxable * .01 * (igst);
                    dr["Integrated Tax Paid"] = val;
                    dr["Availed ITC Integrated Tax"] = val;
                    dr["Central Tax Paid"] = "0.00";
                    dr["State/UT Tax Paid"] = "0.00";
                    dr["Availed ITC Central Tax"] = "0.00";
                    dr["Availed ITC State/UT Tax"] = "0.00";
                    dr["Supply Type"] = "Inter State";
                }
            }
            return dt;
        }

        /// <summary>
        /// Fills the PIT filter from the report's BNAME_ID, start and end dates, M_ID and the
        /// bill-type constant. The query result goes straight into makeFinalB2b.
        /// </summary>
        void PurchaseUnregisterd()
        {
            objPit.BNAME_ID = clsGstReportStaticMember.BNAME_ID_GSTR2;
            objPit.M_ID = clsStaticMember.M_ID;
            objPit.F_RECDT = clsGstReportStaticMember.stDt_Gstr2;
            objPit.F_ENDDT = clsGstReportStaticMember.endDt_Gstr2;
            objPit.F_BILLTYPE = clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN;
            makeFinalB2b(objPit.getB2burGstr2Data());
        }

        /// <summary>
        /// Each source bill yields up to five rows, one for each band 0, 5, 12, 18 and 28 whose
        /// amount is positive. F_EXUP equal to "E" takes the taxable amounts from the F_IGSTAM
        /// columns; any other value takes them from the F_TCSG columns. Example: an "E" bill with
        /// F_IGSTAM5 = 200 and F_IGSTAM18 = 500 gives a Rate 5 row of 200 and a Rate 18 row of 500.
        /// </summary>
        void makeFinalB2b(DataTable dtTemp)
        {
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                // This is an exact, case-sensitive match. An empty or DBNull F_EXUP becomes ""
                // through ToString and goes to the else branch.
                if (dtTemp.Rows[i]["F_EXUP"].ToString() == "E")
                {
                    // The zero band is added only when IsZeroGst_Gstr2 is set. The DBNull test
                    // comes first, so Convert.ToDecimal never receives DBNull.
                    if (dtTemp.Rows[i]["F_TGST0"] != DBNull.Value && clsGstReportStaticMember.IsZeroGst_Gstr2 && Convert.ToDecimal(dtTemp.Rows[i]["F_TGST0"]) > 0)
                    {
                        DataRow dr = dt.NewRow();
                        // Source fields are read by position. Index 0 is the state code, which
                        // must convert to an int, and indexes 1 to 4 are supplier name, invoice
                        // number, date and value. The source column order must therefore stay
                        // fixed.
                        dr["Supplier Name"] = dtTemp.Rows[i].ItemArray[1];
                        dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0]));
                        dr["Rate"] = "0";
                        dr["Taxable Value"] = dtTemp.Rows[i]["F_TGST0"];
                        // The bill's whole F_CESSAMT is copied onto each band row the bill
                        // produces.
                        dr["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dr["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(dr);
                    }
                    // The 5, 12, 18 and 28 bands below repeat the same pattern. Only the source
                    // column and the Rate text change.
                    if (dtTemp.Rows[i]["F_IGSTAM5"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM5"]) > 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Supplier Name"] = dtTemp.Rows[i].ItemArray[1];
                        dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0]));
                        dr["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dr["Rate"] = "5";
                        dr["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM5"];
                        dr["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(dr);
                    }
                    if (dtTemp.Rows[i]["F_IGSTAM12"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM12"]) > 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Supplier Name"] = dtTemp.Rows[i].ItemArray[1];
                        dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0]));
                        dr["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dr["Rate"] = "12";
                        dr["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM12"];
                        dr["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(dr);
                    }
                    if (dtTemp.Rows[i]["F_IGSTAM18"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM18"]) > 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Supplier Name"] = dtTemp.Rows[i].ItemArray[1];
                        dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0]));
                        dr["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dr["Rate"] = "18";
                        dr["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM18"];
                        dr["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(dr);
                    }
                    if (dtTemp.Rows[i]["F_IGSTAM28"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_IGSTAM28"]) > 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Supplier Name"] = dtTemp.Rows[i].ItemArray[1];
                        dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0]));
                        dr["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dr["Rate"] = "28";
                        dr["Taxable Value"] = dtTemp.Rows[i]["F_IGSTAM28"];
                        dr["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    // For bills that are not "E", the same zero band comes from F_TGST0 under the
                    // same IsZeroGst_Gstr2 condition.
                    if (dtTemp.Rows[i]["F_TGST0"] != DBNull.Value && clsGstReportStaticMember.IsZeroGst_Gstr2 && Convert.ToDecimal(dtTemp.Rows[i]["F_TGST0"]) > 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Supplier Name"] = dtTemp.Rows[i].ItemArray[1];
                        dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0]));
                        dr["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dr["Rate"] = "0";
                        dr["Taxable Value"] = dtTemp.Rows[i]["F_TGST0"];
                        dr["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(dr);
                    }
                    // From here the taxable amounts come from the F_TCSG columns instead of
                    // F_IGSTAM.
                    if (dtTemp.Rows[i]["F_TCSG5"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG5"]) > 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Supplier Name"] = dtTemp.Rows[i].ItemArray[1];
                        dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0]));
                        dr["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dr["Rate"] = "5";
                        dr["Taxable Value"] = dtTemp.Rows[i]["F_TCSG5"];
                        dr["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(dr);
                    }
                    if (dtTemp.Rows[i]["F_TCSG12"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG12"]) > 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Supplier Name"] = dtTemp.Rows[i].ItemArray[1];
                        dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0]));
                        dr["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dr["Rate"] = "12";
                        dr["Taxable Value"] = dtTemp.Rows[i]["F_TCSG12"];
                        dr["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(dr);
                    }
                    if (dtTemp.Rows[i]["F_TCSG18"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG18"]) > 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Supplier Name"] = dtTemp.Rows[i].ItemArray[1];
                        dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0]));
                        dr["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dr["Rate"] = "18";
                        dr["Taxable Value"] = dtTemp.Rows[i]["F_TCSG18"];
                        dr["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(dr);
                    }
                    if (dtTemp.Rows[i]["F_TCSG28"] != DBNull.Value && Convert.ToDecimal(dtTemp.Rows[i]["F_TCSG28"]) > 0)
                    {
                        DataRow dr = dt.NewRow();
                        dr["Supplier Name"] = dtTemp.Rows[i].ItemArray[1];
                        dr["Invoice Number"] = dtTemp.Rows[i].ItemArray[2];
                        dr["Invoice date"] = dtTemp.Rows[i].ItemArray[3];
                        dr["Invoice Value"] = dtTemp.Rows[i].ItemArray[4];
                        dr["Place Of Supply"] = getStateOfSupply(Convert.ToInt32(dtTemp.Rows[i].ItemArray[0]));
                        dr["Cess Paid"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dr["Rate"] = "28";
                        dr["Taxable Value"] = dtTemp.Rows[i]["F_TCSG28"];
                        dr["Availed ITC Cess"] = dtTemp.Rows[i]["F_CESSAMT"];
                        dt.Rows.Add(dr);
                    }
                }
            }
        }

        /// <summary>
        /// Pads the code to two digits, adds a hyphen, then the name from
        /// clsStaticMember.getStateNameByCode; for example, 7 becomes "07-" plus that name.
        /// getB2BUR reads back only the first two characters, so codes must be below 100 to
        /// round-trip.
        /// </summary>
        string getStateOfSupply(int stateCode)
        {
            return (stateCode.ToString()).PadLeft(2, '0') + "-" + clsStaticMember.getStateNameByCode(stateCode);
        }
    }
}
