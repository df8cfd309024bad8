/*
 * Static helpers that total or scan DataGridView cells for figures shown on screen. Most sum a
 * named column row by row, skipping null and DBNull cells, and differ only in which rows they
 * admit: a matching filter value, a checked box, a start row or an OK flag of "1". In most of them
 * one try wraps the whole loop, so a cell that cannot be converted ends the loop and the sum so
 * far is returned. The class has no fields, so no state is kept between calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace GstBilling.GridClass
{
    class clsGridCalculation
    {
        /// <summary>
        /// Adds the displayed (formatted) text of every selected cell; each conversion has its own
        /// catch, so a blank or non-numeric cell is skipped and the rest still count. Example:
        /// selected cells "10", "abc" and "5" give 15.
        /// </summary>
        internal static decimal selectCellSum(DataGridView dv)
        {
            decimal value = 0;

            try
            {
                for (int r = 0; r < dv.SelectedCells.Count; r++)
                {
                    try
                    {
                        value = value + Convert.ToDecimal(dv.SelectedCells[r].FormattedValue);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            { }
            return value;
        }

        /// <summary>
        /// Admits a row only when its filterCol value, as text, equals filterValue exactly,
        /// including case. A non-numeric value in an admitted row ends the loop, and the total of
        /// earlier rows is returned.
        /// </summary>
        internal static decimal ColumnValueFilter(DataGridView dv, string colToSum, string filterCol, string filterValue)
        {
            decimal value = 0;

            try
            {
                for (int r = 0; r < dv.Rows.Count; r++)
                {
                    // A null filter cell does not match, so that row is left out.
                    if (dv.Rows[r].Cells[colToSum].Value != null && dv.Rows[r].Cells[colToSum].Value != DBNull.Value && dv.Rows[r].Cells[filterCol].Value != null && dv.Rows[r].Cells[filterCol].Value.ToString() == filterValue)
                    {
                        value = value + Convert.ToDecimal(dv.Rows[r].Cells[colToSum].Value);
                    }
                }
            }
            catch (Exception ex)
            { }
            return value;
        }
        /// <summary>
        /// Plain total over every row; a null or DBNull cell adds nothing.
        /// </summary>
        internal static decimal ColumnValue(DataGridView dv, string col)
        {
            decimal value = 0;

            try
            {
                for (int r = 0; r < dv.Rows.Count; r++)
                {
                    if (dv.Rows[r].Cells[col].Value != null && dv.Rows[r].Cells[col].Value != DBNull.Value)
                    {
                        value = value + Convert.ToDecimal(dv.Rows[r].Cells[col].Value);
                    }
                }
            }
            catch (Exception ex)
            { }
            return value;
        }

        /// <summary>
        /// Accepts cells written as two numbers joined by a plus sign and adds both parts: "10+2"
        /// contributes 12 and "5" contributes 5. Only the parts before and after the first plus
        /// sign are read.
        /// </summary>
        internal static decimal ColumnValuePluseSign(DataGridView dv, string col)
        {
            decimal value = 0;

            try
            {
                for (int r = 0; r < dv.Rows.Count; r++)
                {
                    if (dv.Rows[r].Cells[col].Value != null && dv.Rows[r].Cells[col].Value != DBNull.Value)
                    {
                        if (dv.Rows[r].Cells[col].Value.ToString().Contains("+"))
                        {
                            value = value + (Convert.ToDecimal(dv.Rows[r].Cells[col].Value.ToString().Split('+')[0]) + Convert.ToDecimal(dv.Rows[r].Cells[col].Value.ToString().Split('+')[1]));
                        }
                        else
                        {
                            value = value + Convert.ToDecimal(dv.Rows[r].Cells[col].Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            { }
            return value;
        }

        /// <summary>
        /// Starts at the index given by row, so earlier rows are left out: row 2 on a five-row grid
        /// sums rows 2, 3 and 4. A row at or past the end gives 0, and a negative row makes the
        /// first access throw, which is caught and also gives 0.
        /// </summary>
        internal static decimal ColumnValueSkipRow(DataGridView dv, string col, int row)
        {
            decimal value = 0;

            try
            {
                for (int r = row; r < dv.Rows.Count; r++)
                {
                    if (dv.Rows[r].Cells[col].Value != null && dv.Rows[r].Cells[col].Value != DBNull.Value)
                    {
                        value = value + Convert.ToDecimal(dv.Rows[r].Cells[col].Value);
                    }
                }
            }
            catch (Exception ex)
            { }
            return value;
        }

        /// <summary>
        /// Returns the largest int in the column, and a cell that does not parse counts as 0. An
        /// empty grid makes Max throw, and a null cell makes ToString throw; either case is caught
        /// and the whole result becomes 0, even if other rows hold larger values.
        /// </summary>
        internal static int GetMaxValueOfColumn(DataGridView grid, string colName)
        {
            int MaxValue;
            try
            {
                MaxValue = grid.Rows.Cast<DataGridViewRow>().Max(r =>
                {
                    int temp;
                    return int.TryParse(r.Cells[colName].Value.ToString(), out temp) ? temp : 0;
                });
            }
            catch
            {
                MaxValue = 0;
            }
            return MaxValue;
        }

        /// <summary>
        /// Admits a row only when chkColumn converts to true. A null check cell passes the DBNull
        /// test, but Convert.ToBoolean(null) returns false, so that row is skipped.
        /// </summary>
        internal static decimal ColumnValue_IsCheckedColumn(DataGridView dv, string sumColumn, string chkColumn)
        {
            decimal value = 0;

            try
            {
                for (int r = 0; r < dv.Rows.Count; r++)
                {
                    if(dv.Rows[r].Cells[chkColumn].Value != DBNull.Value && Convert.ToBoolean(dv.Rows[r].Cells[chkColumn].Value))
                    if (dv.Rows[r].Cells[sumColumn].Value != null && dv.Rows[r].Cells[sumColumn].Value != DBNull.Value)
                    {
                        value = value + Convert.ToDecimal(dv.Rows[r].Cells[sumColumn].Value);
                    }
                }
            }
            catch (Exception ex)
            { }
            return value;
        }

        /// <summary>
        /// Uses the same check test as ColumnValue_IsCheckedColumn, but with no try, so a value
        /// Convert.ToBoolean cannot read throws to the caller.
        /// </summary>
        internal static int getCheckedRowCount(DataGridView dv, string chkColumn)
        {
            return dv.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[chkColumn].Value != DBNull.Value && Convert.ToBoolean(r.Cells[chkColumn].Value)).Count();
        }

        /// <summary>
        /// Admits rows whose okColumn reads exactly "1". Values containing any ASCII letter are
        /// skipped, and the rest go through decimal.TryParse, so a blank or malformed entry adds
        /// nothing and the loop goes on.
        /// </summary>
        internal static decimal ColumnValue_SaleRegister(DataGridView dv, string sumColumn, string okColumn)
        {
            decimal value = 0;

            try
            {
                for (int r = 0; r < dv.Rows.Count; r++)
                {
                    if (dv.Rows[r].Cells[okColumn].Value != null && dv.Rows[r].Cells[okColumn].Value != DBNull.Value && dv.Rows[r].Cells[okColumn].Value.ToString() == "1")

                        if (dv.Rows[r].Cells[sumColumn].Value != null && Regex.Matches(dv.Rows[r].Cells[sumColumn].Value.ToString(), "[a-zA-Z]").Count == 0)
                        {
                            // A DBNull cell passes the letter test because its text is empty, and
                            // turns into "" here, which TryParse rejects.
                            string s = (dv.Rows[r].Cells[sumColumn].Value == DBNull.Value) ? "" : dv.Rows[r].Cells[sumColumn].Value.ToString();
                            decimal d;

                            if (decimal.TryParse(s, out d))
                            {
                                value += d;
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other sums, a failure here is shown to the user before the partial
                // total is returned.
                MessageBox.Show(ex.ToString());
            }
            return value;
        }
    }
}
