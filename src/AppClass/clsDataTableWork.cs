/*
 * Static helpers that build, reshape and clean DataTable objects, mostly working from DataGridView
 * contents or from tables passed in by callers. Most methods change the table they are given and
 * return that same instance. The grid-to-table, filter, sort, split and multi-column dedupe
 * methods return new tables instead. Several methods call AcceptChanges, which commits every
 * pending edit and purges deleted rows, so RowState history is lost. Some methods catch exceptions
 * and show them in a MessageBox instead of throwing, so the caller may get a partly processed or
 * empty table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Security.Principal;
using System.Management;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using GstBilling.AppClass;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.ServiceProcess;
using Ionic.Zip;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
namespace GstBilling.AppClass
{
    class clsDataTableWork
    {
        /// <summary>
        /// Returns a one-row table named dtImg with a byte[] column IMG set to DBNull, so anything
        /// binding to it gets exactly one row with no image rather than no rows.
        /// </summary>
        internal static DataTable getBlankImgTable()
        {
            DataTable dt = new DataTable();
            dt.TableName = "dtImg";
            dt.Columns.Add("IMG", typeof(byte[]));
            DataRow dr = dt.NewRow();
            dr["IMG"] = DBNull.Value;
            dt.Rows.Add(dr);
            return dt;

        }
        /// <summary>
        /// Same one-row, null-valued shape as getBlankImgTable, but the column is QR; the table
        /// name stays dtImg.
        /// </summary>
        internal static DataTable getBlankImgTable_Qr()
        {
            DataTable dt = new DataTable();
            dt.TableName = "dtImg";
            dt.Columns.Add("QR", typeof(byte[]));
            DataRow dr = dt.NewRow();
            dr["QR"] = DBNull.Value;
            dt.Rows.Add(dr);
            return dt;

        }
        /// <summary>
        /// Keeps the first row for each distinct value in colName and removes later repeats in
        /// place. Example: values A, B, A, C leave rows A, B, C, dropping the second A. DBNull
        /// counts as one value, so only the first null row survives.
        /// </summary>
        internal static DataTable RemoveDuplicateRows(DataTable dTable, String colName)
        {
            Hashtable hTable = new Hashtable();
            ArrayList duplicateList = new ArrayList();

            //Add list of all the unique item value to hashtable, which stores combination of key, value pair.
            //And add duplicate item value in arraylist.
            foreach (DataRow drow in dTable.Rows)
            {
                // Hashtable keys compare by Equals on the boxed cell value; duplicates are only
                // collected here because removing rows while the foreach runs would break the
                // enumeration.
                if (hTable.Contains(drow[colName]))
                    duplicateList.Add(drow);
                else
                    hTable.Add(drow[colName], string.Empty);
            }

            //Removing a list of duplicate items from datatable.
            foreach (DataRow dRow in duplicateList)
                dTable.Rows.Remove(dRow);

            //Datatable which contains unique records will be return as output.
            return dTable;
        }
        /// <summary>
        /// Copies a grid into a new table whose columns take the grid column names and are all
        /// string-typed. Each cell's FormattedValue (its display text) goes in, not the underlying
        /// Value.
        /// </summary>
        internal static DataTable GetDataTableFromGrid(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            try
            {
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    dt.Columns.Add(col.Name);
                }

                foreach (DataGridViewRow row in dgv.Rows)
                {
                    DataRow dRow = dt.NewRow();
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        dRow[cell.ColumnIndex] = cell.FormattedValue;
                    }
                    dt.Rows.Add(dRow);
                }
            }
            catch (Exception ee)
            {
                // On any error the message is shown and the rows copied so far are returned.
                MessageBox.Show(ee.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Returns rows whose colName value, upper-cased, equals value exactly, so value must
        /// already be upper case. Example: "ABC" matches "abc" and "Abc", but "abc" matches
        /// nothing.
        /// </summary>
        internal static DataTable FilterDataTable(DataTable dt, String colName, String value)
        {
            DataTable dtr = new DataTable();
            try
            {
                dtr = dt.AsEnumerable()
        .Where(r => r.Field<String>(colName).ToUpper() == value)
        .CopyToDataTable();

            }
            catch
            {
            }
            // CopyToDataTable throws when no row matches, and a null field or non-string column
            // also throws; the empty catch then yields a new table with no columns at all.
            return dtr;
        }
        internal static decimal getSumOfColumnValue(DataTable dt, String colName)
        {
            // The column must hold decimal values; DBNull cells count as 0, and an empty table
            // sums to 0.
            return dt.AsEnumerable().Sum(r => r.Field<decimal?>(colName) ?? 0);
        }
        /// <summary>
        /// Compares each cell's string form with searchValue. Delete flags matching rows and the
        /// AcceptChanges after the loop commits and removes them, along with any other pending
        /// edits.
        /// </summary>
        internal static DataTable deleteRow(DataTable dt, String columnName, String searchValue)
        {
            foreach (DataRow row in dt.Rows)
            {
                if (row[columnName].ToString() == searchValue)
                {
                    row.Delete();
                }
            }
            dt.AcceptChanges();
            return dt;
        }
        /// <summary>
        /// dtSpsCol lists field names in a COL column. For IGST the CGST/SGST entries are dropped;
        /// otherwise the IGST entries are dropped. Matching is exact and case-sensitive.
        /// </summary>
        internal static DataTable removeCsgtSgstColumn(Boolean IsIgst, DataTable dtSpsCol)
        {//CODE FOR REMOVE CGST/SGST/IGST COLUMN
            if (IsIgst)
            {
                // Walking backwards keeps the remaining indexes valid while rows are removed.
                for (Int32 rw = dtSpsCol.Rows.Count - 1; rw >= 0; rw--)
                {
                    DataRow dr = dtSpsCol.Rows[rw];
                    if (dr["COL"].ToString() == "F_CGSTRATE" || dr["COL"].ToString() == "F_SGSTRATE" || dr["COL"].ToString() == "F_CGSTRATE+F_SGSTRATE" || dr["COL"].ToString() == "F_CGSTAMT" || dr["COL"].ToString() == "F_SGSTAMT")
                    {
                        dr.Delete();
                    }
                }
            }
            else
            {
                for (Int32 rw = dtSpsCol.Rows.Count - 1; rw >= 0; rw--)
                {
                    DataRow dr = dtSpsCol.Rows[rw];
                    if (dr["COL"].ToString() == "F_IGSTRATE" || dr["COL"].ToString() == "F_IGST" || dr["COL"].ToString() == "F_IGSTAMT")
                    {
                        dr.Delete();
                    }
                }
            }
            dtSpsCol.AcceptChanges();
            return dtSpsCol;
        }
        /// <summary>
        /// Variant for plain tax names: compares COL upper-cased, so "cgst" and "CGST" both match.
        /// IGST drops CGST and SGST; otherwise IGST is dropped.
        /// </summary>
        internal static DataTable removeCsgtSgstIgstColumn_Custom(Boolean IsIgst, DataTable dtSpsCol)
        {//CODE FOR REMOVE CGST/SGST/IGST COLUMN
            if (IsIgst)
            {
                for (Int32 rw = dtSpsCol.Rows.Count - 1; rw >= 0; rw--)
                {
                    DataRow dr = dtSpsCol.Rows[rw];
                    if (dr["COL"].ToString().ToUpper() == "CGST" || dr["COL"].ToString().ToUpper() == "SGST")
                    {
                        dr.Delete();
                    }
                }
            }
            else
            {
                for (Int32 rw = dtSpsCol.Rows.Count - 1; rw >= 0; rw--)
                {
                    DataRow dr = dtSpsCol.Rows[rw];
                    if (dr["COL"].ToString().ToUpper() == "IGST")
                    {
                        dr.Delete();
                    }
                }
            }
            dtSpsCol.AcceptChanges();
            return dtSpsCol;
        }
        /// <summary>
        /// Builds a rows × columns object array of raw cell Value (not formatted text), indexed
        /// [row, column], returned boxed as object.
        /// </summary>
        internal static object getObjectArrayFromGrid(DataGridView dgv)
        {
            int cnt = dgv.Rows.Count;
            int col = dgv.Columns.Count;
            object[,] myobj = new object[cnt, col];
            for (int count = 0; count < cnt; count++)
            {
                for (int cols = 0; cols < col; cols++)
                {
                    myobj[count, cols] = dgv.Rows[count].Cells[cols].Value;
                }
            }
            return myobj;
        }
        /// <summary>
        /// Replaces only DBNull cells in colName with repVal; empty strings are left as they are.
        /// repVal must be convertible to the column's type.
        /// </summary>
        internal static DataTable ReplaceNullTo(DataTable dTable, String colName, String repVal)
        {
            foreach (DataRow drow in dTable.Rows)
            {
                if (drow[colName] == DBNull.Value)
                {
                    drow[colName] = repVal;
                }
            }
            dTable.AcceptChanges();
            return dTable;
        }
        /// <summary>
        /// Splits the rows into copies of at most batchSize rows, named Table_0, Table_1 and so on,
        /// keeping the original row order. Example: 5 rows with batch 2 give tables of 2, 2 and 1
        /// rows. A batchSize of zero or less never triggers a split, so every row lands in one
        /// table.
        /// </summary>
        internal static List<DataTable> SplitTable(DataTable originalTable, int batchSize)
        {
            List<DataTable> tables = new List<DataTable>();

            DataTable newDt = new DataTable();
            newDt = originalTable.Clone(); //same structure
            int i = 0;
            int tableCount = 0;

            // When everything fits in one batch, the result is a full Copy of the original. The
            // name set on the line below is discarded by that Copy, so the table keeps its
            // original name.
            if (originalTable.Rows.Count <= batchSize)
            {
                newDt.TableName = "Table_" + tableCount;
                newDt = originalTable.Copy();
                tables.Add(newDt.Copy());
            }
            else
            {
                for (int j = 0; j < originalTable.Rows.Count; j++)
                {
                    newDt.NewRow();
                    newDt.ImportRow(originalTable.Rows[j]); //import row with order
                    // The last-row check runs before the batch check, so an exact multiple (4
                    // rows, batch 2) finishes with Table_1 and never adds an empty table.
                    if (j + 1 == originalTable.Rows.Count)
                    {
                        newDt.TableName = "Table_" + tableCount;
                        // Adding a Copy matters because newDt is cleared and reused for the next
                        // batch.
                        tables.Add(newDt.Copy());
                        newDt.Rows.Clear();
                        tableCount++; break;
                    }
                    if ((++i) == batchSize) //batch size exceeded
                    {
                        newDt.TableName = "Table_" + tableCount;
                        tables.Add(newDt.Copy());
                        newDt.Rows.Clear();
                        tableCount++;
                        i = 0;
                    }
                }
            }
            return tables;
        }
        /// <summary>
        /// Strips every double-quote character from non-null cells in all columns. Example: 5" Pipe
        /// becomes 5 Pipe. The result is written back as a string.
        /// </summary>
        internal static DataTable replaceDoubleInvertedComma(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dr[i] != DBNull.Value)
                    {
                        if (dr[i].ToString().Contains("\""))
                        {
                            dr[i] = dr[i].ToString().Replace("\"", "");
                        }
                    }
                }
            }
            dt.AcceptChanges();
            return dt;
        }
        /// <summary>
        /// Same output as GetDataTableFromGrid: string columns named after the grid columns, filled
        /// with each cell's FormattedValue.
        /// </summary>
        internal static DataTable GetDataTableFromGrid_FormattedValue(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            try
            {
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    dt.Columns.Add(col.Name);
                }

                foreach (DataGridViewRow row in dgv.Rows)
                {
                    DataRow dRow = dt.NewRow();
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        dRow[cell.ColumnIndex] = cell.FormattedValue;
                    }
                    dt.Rows.Add(dRow);
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Turns DBNull or whitespace-only cells into 0 in every column except DateTime ones, which
        /// cannot hold 0.
        /// </summary>
        internal static DataTable replaceDbNullToZero(DataTable dt)
        {
            try
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // ReadOnly is cleared first so assignments to read-only columns do not throw.
                    dt.Columns[i].ReadOnly = false;
                }

                dt.AcceptChanges();
                DataRow dr;
                String co = "";
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    dr = dt.Rows[r];
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        co = dt.Columns[c].ColumnName;
                        if (dt.Columns[co].DataType != typeof(DateTime))
                        {
                            if (dr[co] == DBNull.Value)
                            {
                                dr[co] = 0;
                            }
                            else
                            {
                                // A string column receives "0"; whitespace-only text counts as
                                // blank because of Trim.
                                if (dr[co].ToString().Trim() == "")
                                {
                                    dr[co] = 0;
                                }
                            }
                        }
                    }
                }
                dt.AcceptChanges();
            }
            catch (Exception ee)
            {
                // A failure stops processing, so later cells stay unchanged and the partly filled
                // table is returned.
                MessageBox.Show(ee.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Same pass as replaceDbNullToZero, but null or blank cells become a single space. A null
        /// cell in a numeric column cannot take " "; that error is caught, shown, and later cells
        /// are left untouched.
        /// </summary>
        internal static DataTable replaceBlankToSpace(DataTable dt)
        {
            try
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    dt.Columns[i].ReadOnly = false;
                }

                dt.AcceptChanges();
                DataRow dr;
                String co = "";
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    dr = dt.Rows[r];
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        co = dt.Columns[c].ColumnName;
                        if (dt.Columns[co].DataType != typeof(DateTime))
                        {
                            if (dr[co] == DBNull.Value)
                            {
                                dr[co] = " ";
                            }
                            else
                            {
                                if (dr[co].ToString().Trim() == "")
                                {
                                    dr[co] = " ";
                                }
                            }
                        }
                    }
                }
                dt.AcceptChanges();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
            return dt;
        }
        /// <summary>
        /// The table must have MRP, PTR, VPTR, PTS and GSTPercentage columns, or it throws, since
        /// there is no catch here. Null or exactly empty values become "0"; unlike
        /// replaceDbNullToZero, text is not trimmed, so "  " is kept.
        /// </summary>
        internal static DataTable makeProductValid(DataTable dt)
        {
            dt.Columns["MRP"].ReadOnly = false;
            dt.Columns["PTR"].ReadOnly = false;
            dt.Columns["VPTR"].ReadOnly = false;
            dt.Columns["PTS"].ReadOnly = false;
            dt.Columns["GSTPercentage"].ReadOnly = false;
            foreach (DataRow dr in dt.Rows)
            {
                var MRP_str = dr["MRP"] == DBNull.Value ? "0" : dr["MRP"].ToString();
                var PTR_str = dr["PTR"] == DBNull.Value ? "0" : dr["PTR"].ToString();
                var VPTR_str = dr["VPTR"] == DBNull.Value ? "0" : dr["VPTR"].ToString();
                var PTS_str = dr["PTS"] == DBNull.Value ? "0" : dr["PTS"].ToString();
                var GST_str = dr["GSTPercentage"] == DBNull.Value ? "0" : dr["GSTPercentage"].ToString();
                dr["MRP"] = MRP_str == "" ? "0" : MRP_str;
                dr["PTR"] = PTR_str == "" ? "0" : PTR_str;
                dr["VPTR"] = VPTR_str == "" ? "0" : VPTR_str;
                dr["PTS"] = PTS_str == "" ? "0" : PTS_str;
                dr["GSTPercentage"] = GST_str == "" ? "0" : GST_str;
            }
            dt.AcceptChanges();
            return dt;
        }
        /// <summary>
        /// Groups rows by BILL_NO, BIL_TOT_AM, BAL and FAT_AMT and keeps the first row of each
        /// group, returning a new table. A null decimal in those columns, or an empty input,
        /// throws.
        /// </summary>
        internal static DataTable removeDuplicateRowsMultiColPlnCn(DataTable dt)
        {
            return dt.AsEnumerable().GroupBy(r => new
            {
                BILL_NO = r.Field<String>("BILL_NO"),
                BIL_TOT_AM = r.Field<decimal>("BIL_TOT_AM"),
                BAL = r.Field<decimal>("BAL"),
                FAT_AMT = r.Field<decimal>("FAT_AMT")

            }).Select(g => g.First()).CopyToDataTable();
        }
        /// <summary>
        /// Trims every String-typed column and turns its DBNull cells into ""; columns of other
        /// types are untouched.
        /// </summary>
        internal static DataTable trimColumnValue(DataTable dt)
        {//CODE FOR TRIM ALL TEXT COLUMN VALUE
            try
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    dt.Columns[i].ReadOnly = false;
                }

                dt.AcceptChanges();
                DataRow dr;
                String co = "";
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    dr = dt.Rows[r];
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        co = dt.Columns[c].ColumnName;
                        if (dt.Columns[co].DataType == typeof(String))
                        {
                            if (dr[co] == DBNull.Value)
                            {
                                dr[co] = "";
                            }
                            else
                            {
                                dr[co] = dr[co].ToString().Trim();
                            }
                        }
                    }
                }
                dt.AcceptChanges();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
            return dt;
        }
        /// <summary>
        /// direction is appended to the sort expression, for example "NAME DESC". Setting
        /// DefaultView.Sort also leaves that sort on the caller's table view; the returned table is
        /// a new, sorted copy.
        /// </summary>
        internal static DataTable sort(DataTable dt, String colName, String direction)
        {
            DataTable dtr = null;
            dt.DefaultView.Sort = colName + " " + direction;
            dtr = dt.DefaultView.ToTable();
            return dtr;
        }
        /// <summary>
        /// Inserts an Int32 "Sl." column as the first column and numbers rows 1..n in their current
        /// order. Calling it twice throws because the column already exists.
        /// </summary>
        internal static DataTable addSerialNumber(DataTable dt)
        {//CODE FOR ADD SERIAL NUMBER TO DATATABLE
            dt.Columns.Add("Sl.", typeof(Int32));
            dt.Columns["Sl."].SetOrdinal(0);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                row["Sl."] = i + 1;
            }
            return dt;
        }



    }
}
