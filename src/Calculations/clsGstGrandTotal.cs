/*
 * Builds GST invoice totals by adding up line amounts into per-slab buckets held in static fields,
 * which callers read after a call. Each of the three methods first zeroes every field, then reads
 * each row's rate and adds its taxable value and tax amounts to the matching slab. Rows come from
 * a DataGridView (every row, or only ticked rows) or from a DataTable. In intra-state mode the
 * half rate picks the slab and CGST/SGST amounts are added. In inter-state mode the full IGST rate
 * picks the slab. The ticked-grid and DataTable versions also round the buckets and the grand
 * total.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace GstBilling.Calculations
{
    /// <summary>
    /// All state is static, so a later call replaces the results of an earlier one; read the fields
    /// you need before calling any of these methods again.
    /// </summary>
    class clsGstGrandTotal
    {
        /// <summary>
        /// Holds the taxable value of rows whose rate matches none of the listed slabs, including
        /// rows with a zero or empty rate; no tax amount is added for these rows.
        /// </summary>
        internal static decimal ExemputedTaxVal;
        /// <summary>
        /// Taxable value per slab: intra-state rows go by half rate (2.5 to TaxVal5, 6 to TaxVal12,
        /// 9 to TaxVal18, 14 to TaxVal28), and inter-state rows go by full IGST rate.
        /// </summary>
        internal static decimal TaxVal5;
        internal static decimal TaxVal12;
        internal static decimal TaxVal18;
        internal static decimal TaxVal28;
        /// <summary>
        /// Sums of amtCgst for half rates 2.5, 6, 9 and 14; they stay zero when the call runs in
        /// IGST mode.
        /// </summary>
        internal static decimal Cgst2;
        internal static decimal Cgst6;
        internal static decimal Cgst9;
        internal static decimal Cgst14;
        /// <summary>
        /// Filled from the same rows as the matching Cgst field, but summed from amtSgst.
        /// </summary>
        internal static decimal Sgst2;
        internal static decimal Sgst6;
        internal static decimal Sgst9;
        internal static decimal Sgst14;
        /// <summary>
        /// Sums of amtIgst for full rates 5, 12, 18 and 28; they stay zero when IsIgst is false.
        /// </summary>
        internal static decimal Igst5;
        internal static decimal Igst12;
        internal static decimal Igst18;
        internal static decimal Igst28;
        /// <summary>
        /// Grand total of all taxable values and taxes; whole-rupee rounded by the ticked-grid and
        /// DataTable methods, left fractional by getGrandTotal.
        /// </summary>
        internal static decimal Total;
        /// <summary>
        /// The methods here only reset this field to zero.
        /// </summary>
        internal static decimal PaidAmt;
        /// <summary>
        /// Rounded total minus unrounded total, so it is positive when the total was rounded up and
        /// negative when rounded down.
        /// </summary>
        internal static decimal RoundOff;
        internal static decimal Profit;
        internal static decimal SpecialDiscAmt;
        /// <summary>
        /// Adds up only the rows whose checkCol cell converts to true; IsIgst picks which rate and
        /// amount columns are read for every row.
        /// </summary>
        internal static void getGrandTotal_Based_On_CheckColumn(DataGridView grid, string checkCol, bool IsIgst) {
            #region variable declaration
            // The fields are static and shared, so without this reset the totals of a previous
            // call would carry into this one.
            ExemputedTaxVal = 0;
            TaxVal5 = 0;
            TaxVal12 = 0;
            TaxVal18 = 0;
            TaxVal28 = 0;
            Cgst2 = 0;
            Cgst6 = 0;
            Cgst9 = 0;
            Cgst14 = 0;
            Sgst2 = 0;
            Sgst6 = 0;
            Sgst9 = 0;
            Sgst14 = 0;
            Igst5 = 0;
            Igst12 = 0;
            Igst18 = 0;
            Igst28 = 0;
            Total = 0;
            PaidAmt = 0;
            RoundOff = 0;
            Profit = 0;
            SpecialDiscAmt = 0;
            #endregion
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // Convert.ToBoolean returns false for a null cell, so unticked or empty rows are
                // skipped; the strings "True" and "False" parse, and any other string throws
                // FormatException.
                if (Convert.ToBoolean(grid.Rows[i].Cells[checkCol].Value))
                {
                    if (!IsIgst)
                    {
                        // This is an exact decimal comparison, and scale does not matter, so 2.50
                        // matches; a rate such as 2.4 falls through to the exempt branch.
                        if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == (decimal)2.5)
                        {
                            TaxVal5 = TaxVal5 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                            Cgst2 = Cgst2 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value);
                            Sgst2 = Sgst2 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value);
                        }
                        else if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 6)
                        {
                            TaxVal12 = TaxVal12 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                            Cgst6 = Cgst6 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value);
                            Sgst6 = Sgst6 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value);
                        }
                        else if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 9)
                        {
                            TaxVal18 = TaxVal18 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                            Cgst9 = Cgst9 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value);
                            Sgst9 = Sgst9 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value);
                        }
                        else if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 14)
                        {
                            TaxVal28 = TaxVal28 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                            Cgst14 = Cgst14 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value);
                            Sgst14 = Sgst14 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value);
                        }
                        else
                        {
                            // For an unmatched rate only the taxable value is added, and the
                            // amtCgst and amtSgst cells of the row are not read.
                            ExemputedTaxVal = ExemputedTaxVal + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                        }
                    }
                    else
                    {
                        // The IGST branch reads only the full rate and amtIgst, so the Cgst and
                        // Sgst fields keep their zero from the reset.
                        if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 5)
                        {
                            TaxVal5 = TaxVal5 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                            Igst5 = Igst5 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value);
                        }
                        else if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 12)
                        {
                            TaxVal12 = TaxVal12 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                            Igst12 = Igst12 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value);
                        }
                        else if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 18)
                        {
                            TaxVal18 = TaxVal18 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                            Igst18 = Igst18 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value);
                        }
                        else if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 28)
                        {
                            TaxVal28 = TaxVal28 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                            Igst28 = Igst28 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value);
                        }
                        else
                        {
                            ExemputedTaxVal = ExemputedTaxVal + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                        }
                    }
                }
            }
            // Math.Round on a decimal rounds half to even by default, so 10.125 becomes 10.12 and
            // 10.135 becomes 10.14; ExemputedTaxVal is not rounded here.
            TaxVal5 = Math.Round(TaxVal5, 2);
            TaxVal12 = Math.Round(TaxVal12, 2);
            TaxVal18 = Math.Round(TaxVal18, 2);
            TaxVal28 = Math.Round(TaxVal28, 2);

            Cgst2 = Math.Round(Cgst2, 2);
            Cgst6 = Math.Round(Cgst6, 2);
            Cgst9 = Math.Round(Cgst9, 2);
            Cgst14 = Math.Round(Cgst14, 2);

            Sgst2 = Math.Round(Sgst2, 2);
            Sgst6 = Math.Round(Sgst6, 2);
            Sgst9 = Math.Round(Sgst9, 2);
            Sgst14 = Math.Round(Sgst14, 2);

            Igst5 = Math.Round(Igst5, 2);
            Igst12 = Math.Round(Igst12, 2);
            Igst18 = Math.Round(Igst18, 2);
            Igst28 = Math.Round(Igst28, 2);
            // Example, intra-state: a ticked row at half rate 9 with 100.20 taxable and 9.02 each
            // of CGST and SGST, plus a row at 2.5 with 200 taxable and 5 each, gives
            // 100.20+200+9.02+5+9.02+5 = 328.24.
            Total = (((((((ExemputedTaxVal + TaxVal5) + TaxVal12) + TaxVal18) + TaxVal28) + Cgst2) + Cgst6) + Cgst9 + Cgst14 +
                                      Sgst2 + Sgst6 + Sgst9 + Sgst14 + Igst5 + Igst12 + Igst18 + Igst28);
            // Rounds to a whole number, half to even: 328.24 gives 328 and RoundOff -0.24; 328.50
            // gives 328 and RoundOff -0.50; 329.50 gives 330 and RoundOff +0.50.
            decimal RoundGtotal = Math.Round(Total);
            RoundOff = RoundGtotal - Total;
            Total = RoundGtotal;
        }
        /// <summary>
        /// Same slab logic as the ticked version, but over every grid row with no tick filter; no
        /// rounding is done, so RoundOff stays zero and Total keeps its fraction.
        /// </summary>
        internal static void getGrandTotal(DataGridView grid, bool IsIgst)
        {
            #region variable declaration
            ExemputedTaxVal = 0;
            TaxVal5 = 0;
            TaxVal12 = 0;
            TaxVal18 = 0;
            TaxVal28 = 0;
            Cgst2 = 0;
            Cgst6 = 0;
            Cgst9 = 0;
            Cgst14 = 0;
            Sgst2 = 0;
            Sgst6 = 0;
            Sgst9 = 0;
            Sgst14 = 0;
            Igst5 = 0;
            Igst12 = 0;
            Igst18 = 0;
            Igst28 = 0;
            Total = 0;
            PaidAmt = 0;
            RoundOff = 0;
            Profit = 0;
            SpecialDiscAmt = 0;
            #endregion
            // A null rate cell converts to 0, so such a row lands in the exempt bucket, and a null
            // amount cell adds 0.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (!IsIgst)
                {
                    if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == (decimal)2.5)
                    {
                        TaxVal5 = TaxVal5 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                        Cgst2 = Cgst2 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value);
                        Sgst2 = Sgst2 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value);
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 6)
                    {
                        TaxVal12 = TaxVal12 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                        Cgst6 = Cgst6 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value);
                        Sgst6 = Sgst6 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value);
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 9)
                    {
                        TaxVal18 = TaxVal18 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                        Cgst9 = Cgst9 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value);
                        Sgst9 = Sgst9 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value);
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["cgst"].Value) == 14)
                    {
                        TaxVal28 = TaxVal28 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                        Cgst14 = Cgst14 + Convert.ToDecimal(grid.Rows[i].Cells["amtCgst"].Value);
                        Sgst14 = Sgst14 + Convert.ToDecimal(grid.Rows[i].Cells["amtSgst"].Value);
                    }
                    else
                    {
                        ExemputedTaxVal = ExemputedTaxVal + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                    }
                }
                else
                {
                    if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 5)
                    {
                        TaxVal5 = TaxVal5 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                        Igst5 = Igst5 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value);
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 12)
                    {
                        TaxVal12 = TaxVal12 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                        Igst12 = Igst12 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value);
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 18)
                    {
                        TaxVal18 = TaxVal18 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                        Igst18 = Igst18 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value);
                    }
                    else if (Convert.ToDecimal(grid.Rows[i].Cells["igst"].Value) == 28)
                    {
                        TaxVal28 = TaxVal28 + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                        Igst28 = Igst28 + Convert.ToDecimal(grid.Rows[i].Cells["amtIgst"].Value);
                    }
                    else
                    {
                        ExemputedTaxVal = ExemputedTaxVal + Convert.ToDecimal(grid.Rows[i].Cells["amtAfterDis1"].Value);
                    }
                }
            }

            // The buckets are summed without two-place rounding, so Total can differ by a few
            // paise from the ticked version for the same rows.
            Total = (((((((ExemputedTaxVal + TaxVal5) + TaxVal12) + TaxVal18) + TaxVal28) + Cgst2) + Cgst6) + Cgst9 + Cgst14 +
                                      Sgst2 + Sgst6 + Sgst9 + Sgst14 + Igst5 + Igst12 + Igst18 + Igst28);
        }

        #region For DirectCN
        /// <summary>
        /// Works like the ticked version but over every DataTable row. Intra-state rows read the
        /// half rate from F_CGSTRATE, and inter-state rows read the full rate from F_IGSTRATE. A DBNull
        /// in any column read makes Convert.ToDecimal throw InvalidCastException.
        /// </summary>
        internal static void getGrandTotal_DirctCN(DataTable dt, bool IsIgst)
        {
            #region variable declaration
            // Same reset as in the grid methods, so results from an earlier grid-based call are
            // wiped.
            ExemputedTaxVal = 0;
            TaxVal5 = 0;
            TaxVal12 = 0;
            TaxVal18 = 0;
            TaxVal28 = 0;
            Cgst2 = 0;
            Cgst6 = 0;
            Cgst9 = 0;
            Cgst14 = 0;
            Sgst2 = 0;
            Sgst6 = 0;
            Sgst9 = 0;
            Sgst14 = 0;
            Igst5 = 0;
            Igst12 = 0;
            Igst18 = 0;
            Igst28 = 0;
            Total = 0;
            PaidAmt = 0;
            RoundOff = 0;
            Profit = 0;
            SpecialDiscAmt = 0;
            #endregion
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Indexing by column name throws ArgumentException when the DataTable lacks that
                // column, so all of F_CGSTRATE or F_IGSTRATE, amtAfterDis1 and the amount columns
                // must exist.
                DataRow drow = dt.Rows[i];
                if (!IsIgst)
                {
                    // Compares the stored half rate exactly, as the grid version does with its
                    // cgst cell.
                    if (Convert.ToDecimal(drow["F_CGSTRATE"]) == (decimal)2.5)
                    {
                        TaxVal5 = TaxVal5 + Convert.ToDecimal(drow["amtAfterDis1"]);
                        Cgst2 = Cgst2 + Convert.ToDecimal(drow["amtCgst"]);
                        Sgst2 = Sgst2 + Convert.ToDecimal(drow["amtSgst"]);
                    }
                    else if (Convert.ToDecimal(drow["F_CGSTRATE"]) == 6)
                    {
                        TaxVal12 = TaxVal12 + Convert.ToDecimal(drow["amtAfterDis1"]);
                        Cgst6 = Cgst6 + Convert.ToDecimal(drow["amtCgst"]);
                        Sgst6 = Sgst6 + Convert.ToDecimal(drow["amtSgst"]);
                    }
                    else if (Convert.ToDecimal(drow["F_CGSTRATE"]) == 9)
                    {
                        TaxVal18 = TaxVal18 + Convert.ToDecimal(drow["amtAfterDis1"]);
                        Cgst9 = Cgst9 + Convert.ToDecimal(drow["amtCgst"]);
                        Sgst9 = Sgst9 + Convert.ToDecimal(drow["amtSgst"]);
                    }
                    else if (Convert.ToDecimal(drow["F_CGSTRATE"]) == 14)
                    {
                        TaxVal28 = TaxVal28 + Convert.ToDecimal(drow["amtAfterDis1"]);
                        Cgst14 = Cgst14 + Convert.ToDecimal(drow["amtCgst"]);
                        Sgst14 = Sgst14 + Convert.ToDecimal(drow["amtSgst"]);
                    }
                    else
                    {
                        ExemputedTaxVal = ExemputedTaxVal + Convert.ToDecimal(drow["amtAfterDis1"]);
                    }
                }
                else
                {
                    // Inter-state rows read the full rate from F_IGSTRATE; amtCgst and amtSgst are
                    // not read here.
                    if (Convert.ToDecimal(drow["F_IGSTRATE"]) == 5)
                    {
                        TaxVal5 = TaxVal5 + Convert.ToDecimal(drow["amtAfterDis1"]);
                        Igst5 = Igst5 + Convert.ToDecimal(drow["amtIgst"]);
                    }
                    else if (Convert.ToDecimal(drow["F_IGSTRATE"]) == 12)
                    {
                        TaxVal12 = TaxVal12 + Convert.ToDecimal(drow["amtAfterDis1"]);
                        Igst12 = Igst12 + Convert.ToDecimal(drow["amtIgst"]);
                    }
                    else if (Convert.ToDecimal(drow["F_IGSTRATE"]) == 18)
                    {
                        TaxVal18 = TaxVal18 + Convert.ToDecimal(drow["amtAfterDis1"]);
                        Igst18 = Igst18 + Convert.ToDecimal(drow["amtIgst"]);
                    }
                    else if (Convert.ToDecimal(drow["F_IGSTRATE"]) == 28)
                    {
                        TaxVal28 = TaxVal28 + Convert.ToDecimal(drow["amtAfterDis1"]);
                        Igst28 = Igst28 + Convert.ToDecimal(drow["amtIgst"]);
                    }
                    else
                    {
                        ExemputedTaxVal = ExemputedTaxVal + Convert.ToDecimal(drow["amtAfterDis1"]);
                    }
                }
            }
            // Same two-place, half-to-even rounding as the ticked-grid method, applied after all
            // rows are summed.
            TaxVal5 = Math.Round(TaxVal5, 2);
            TaxVal12 = Math.Round(TaxVal12, 2);
            TaxVal18 = Math.Round(TaxVal18, 2);
            TaxVal28 = Math.Round(TaxVal28, 2);

            Cgst2 = Math.Round(Cgst2, 2);
            Cgst6 = Math.Round(Cgst6, 2);
            Cgst9 = Math.Round(Cgst9, 2);
            Cgst14 = Math.Round(Cgst14, 2);

            Sgst2 = Math.Round(Sgst2, 2);
            Sgst6 = Math.Round(Sgst6, 2);
            Sgst9 = Math.Round(Sgst9, 2);
            Sgst14 = Math.Round(Sgst14, 2);

            Igst5 = Math.Round(Igst5, 2);
            Igst12 = Math.Round(Igst12, 2);
            Igst18 = Math.Round(Igst18, 2);
            Igst28 = Math.Round(Igst28, 2);
            Total = (((((((ExemputedTaxVal + TaxVal5) + TaxVal12) + TaxVal18) + TaxVal28) + Cgst2) + Cgst6) + Cgst9 + Cgst14 +
                                      Sgst2 + Sgst6 + Sgst9 + Sgst14 + Igst5 + Igst12 + Igst18 + Igst28);
            // Example: an unrounded Total of 1234.56 becomes 1235, leaving RoundOff at 0.44.
            decimal RoundGtotal = Math.Round(Total);
            RoundOff = RoundGtotal - Total;
            Total = RoundGtotal;
        }
        #endregion
    }
}
