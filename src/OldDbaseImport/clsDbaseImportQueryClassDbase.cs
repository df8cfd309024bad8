/*
 * Runs SQL against the dBase source through one OleDb connection held by each instance. Ex_dbf
 * opens and closes the connection itself and shows any error in a message box. The two readers let
 * the data adapter open and close the connection. On failure they swallow the error and return an
 * empty DataSet or DataTable.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace GstBilling.OldDbaseImport
{
    class clsDbaseImportQueryClassDbase
    {
        private OleDbConnection dbfcon = clsDbaseImportConMgr.GetDbfConnection();

        internal void Ex_dbf(string sSql)
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand(sSql, dbfcon);
                dbfcon.Open();
                cmd.ExecuteNonQuery();
                dbfcon.Close();
            }
            catch (Exception ex)
            {
                // Closing here as well leaves the connection closed, so the next Open on the
                // shared connection does not throw.
                dbfcon.Close();
                System.Windows.Forms.MessageBox.Show(sSql + ex.ToString());
            }
        }

        internal DataSet GetDataDbf(string sSql)
        {
            DataSet ds = new DataSet();
            try
            {
                OleDbDataAdapter da = new OleDbDataAdapter(sSql, dbfcon);
                // The filled table is named "s" inside the DataSet.
                da.Fill(ds, "s");
            }
            catch
            {
            }
            return ds;
        }

        internal DataTable GetDataTableDbf(string sSql)
        {
            DataTable dt = new DataTable();
            try
            {
                OleDbDataAdapter da = new OleDbDataAdapter(sSql, dbfcon);
                da.Fill(dt);
            }
            catch (Exception)
            {
            }
            return dt;
        }
    }
}
