/*
 * Runs SQL text on a connection passed in by the caller. ExcuteQuery returns the affected row
 * count, and getDataTable returns the rows loaded into a DataTable. Each method opens the
 * connection, runs the command and closes it, so the connection must arrive closed. On failure the
 * connection is closed, the error is shown in a message box, and 0 or an empty table is returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
namespace GstBilling.DbClass
{
    class clsQueryClassDynmicConn
    {
        /// <summary>
        /// The ExcuteQuery Deals With Insert, Update Function
        /// </summary>
        /// <param name="SqlQuery">SQlQuery String</param>
        /// <returns></returns>
        internal static int ExcuteQuery(string SqlQuery, SqlConnection con)
        {
            int rows = 0;
            try
            {
                SqlCommand cmd = new SqlCommand(SqlQuery, con);
                // A timeout of 0 lets the command run with no time limit, so long operations are
                // not cut off.
                cmd.CommandTimeout = 0;
                con.Open();

                rows = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
                
            }

            return rows;
        }
        internal static DataTable getDataTable(String SqlQuery, SqlConnection con)
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand(SqlQuery, con);
                
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();


            }
            catch (Exception ex)
            {
                con.Close();
                // The SQL text is shown ahead of the exception so the failing query can be seen.
                MessageBox.Show(SqlQuery + "::" + ex.ToString());
            }
            return dt;
        }

    
    }
}
