/*
 * Reads a CSV of PIN codes and bulk-copies its CODE, DIST and STAT columns into the database table
 * PIN, then calls clsMdiLoad.fillPinCodeLst. PinCodeListImportLocal is the interactive path: it
 * runs only when clsStaticMember.dtPin has no rows, asks the user for a file and reports the
 * outcome in message boxes. PinCodeListRemote does the same import for a given path and shows no
 * messages.
 */
using System;
using GstBilling.DbClass;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.SpecialManagement
{
    class clsPinCodeListImport
    {
        internal static void PinCodeListImportLocal()
        {
            // Only an empty dtPin allows an import; if it has any rows, the user gets the warning
            // below and nothing is read.
            if (clsStaticMember.dtPin.Rows.Count == 0)
            {
                OpenFileDialog fChoose = new OpenFileDialog();
                fChoose.Filter = clsFileFilter.CsvFile;
                if (fChoose.ShowDialog() == DialogResult.OK)
                {
                    // The column mappings match by name, so this table must have columns named
                    // CODE, DIST and STAT. Any other columns in the CSV are not copied.
                    DataTable dtCsvData = clsCsvWork.ConvertCSVtoDataTable(fChoose.FileName);

                    SqlConnection conn = clsConMgr.GetConnecion();

                    try
                    {
                        SqlBulkCopy objbulk = new SqlBulkCopy(conn);

                        //assign Destination table name    
                        objbulk.DestinationTableName = "PIN";

                        //Add column mapping    
                        objbulk.ColumnMappings.Add("CODE", "CODE");
                        objbulk.ColumnMappings.Add("DIST", "DIST");
                        objbulk.ColumnMappings.Add("STAT", "STAT");

                        // The connection is opened just before the write. If the write throws, the
                        // catch block closes it instead of the next lines.
                        conn.Open();
                        objbulk.WriteToServer(dtCsvData);
                        conn.Close();

                        new clsMdiLoad().fillPinCodeLst();

                        MessageBox.Show("Data Imported Successfully.", "PIN Code List Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch(Exception ex)
                    {
                        conn.Close();
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show("Data Already Imported...","PIN Code List Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// This runs the same import with no dialog and no check of dtPin. A path that does not
        /// exist does nothing, and exceptions are caught with no message.
        /// </summary>
        internal static void PinCodeListRemote(string fullFileName)
        {
            try
            {
               
                if (System.IO.File.Exists(fullFileName))
                {
                    DataTable dtCsvData = clsCsvWork.ConvertCSVtoDataTable(fullFileName);

                    SqlConnection conn = clsConMgr.GetConnecion();

                    try
                    {
                        SqlBulkCopy objbulk = new SqlBulkCopy(conn);

                        //assign Destination table name    
                        objbulk.DestinationTableName = "PIN";

                        //Add column mapping    
                        objbulk.ColumnMappings.Add("CODE", "CODE");
                        objbulk.ColumnMappings.Add("DIST", "DIST");
                        objbulk.ColumnMappings.Add("STAT", "STAT");

                        conn.Open();
                        objbulk.WriteToServer(dtCsvData);
                        conn.Close();

                        new clsMdiLoad().fillPinCodeLst();

                    }
                    catch (Exception)
                    {
                        conn.Close();
                    }
                }
            }
            catch
            { }
         }
    }
}
