/*
 * Runs SQL text through one OleDb connection obtained from clsConMgrOledb. One method executes a
 * statement; the other two fill a DataTable, either from a query or from a table name placed in
 * brackets. Errors are shown in a message box rather than thrown.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    class clsQueryClassOledb
    {        
        private OleDbConnection con = clsConMgrOledb.GetConnection();

        internal void ExecuteQuery(string query)
        {
            try
            {
                // The connection is opened only when closed, because Open throws on an open
                // connection. On error, the statement text is added to the message.
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }
                OleDbCommand cmd = new OleDbCommand(query, con);
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString()+":::::"+query);
            }            
        }

        internal System.Data.DataTable GetDataTable(string query)
        {
            DataTable dt = null;
            try
            {
                // Fill opens a closed connection itself and closes it again afterwards, so there
                // is no Open or Close here. If Fill throws, the new table is returned as far as it
                // got; the result is null only if creating the adapter fails.
                OleDbDataAdapter adp = new OleDbDataAdapter(query, con);
                dt = new DataTable();
                adp.Fill(dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return dt;

        }

        internal System.Data.DataTable GetDataTableBySheetName(string sheetName)
        {
            DataTable dt = null;
            try
            {
                // The brackets let a name containing spaces or symbols act as a table name; for
                // example, Sheet 1 becomes SELECT * FROM [Sheet 1].
                OleDbDataAdapter adp = new OleDbDataAdapter("SELECT * FROM [" + sheetName + "]", con);
                dt = new DataTable();
                adp.Fill(dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return dt;

        }



    }
}
