/*
 * Maps one GMAIN table row onto public fields and runs insert, update, delete and select commands
 * for it over the connection held in con. Callers set the fields first. SaveGMAIN and ModifyGMAIN
 * send all thirteen data fields as parameters. ModifyGMAIN, DeleteGMAIN and GetGMAINDetailByID
 * select the row by ID, while getIdByMonth searches by F_MONTH, M_ID and BNAME_ID. getIdByMonth
 * returns the ID instead of setting the field, so a caller must assign it to ID before loading,
 * updating or deleting that row.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class GMAIN
    {
        /// <summary>
        /// Every method below opens this connection and closes it again, on success and in its
        /// catch; opening a SqlConnection that is already open throws InvalidOperationException.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Used as the key by the update, delete and single-row load; the insert leaves it out, so
        /// its value after SaveGMAIN does not reflect the new row.
        /// </summary>
        public int ID;
        public int BNAME_ID;
        public int M_ID;
        public DateTime SDATE;
        public DateTime EDATE;
        public int F_MONTH;
        public decimal F_OPCGST;
        public decimal F_OPSGST;
        public decimal F_OPIGST;
        public decimal F_OPCESS;
        public decimal F_CLCGST;
        public decimal F_CLSGST;
        public decimal F_CLIGST;
        public decimal F_CLCESS;

        internal int SaveGMAIN()
        {
            // Ends as the affected row count, so 1 for a successful insert, and stays 0 when an
            // exception was caught and shown.
            int RowCount = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO GMAIN(BNAME_ID,M_ID,SDATE,EDATE,F_MONTH,F_OPCGST,F_OPSGST,F_OPIGST,F_OPCESS,F_CLCGST,F_CLSGST,F_CLIGST,F_CLCESS) VALUES(@BNAME_ID,@M_ID,@SDATE,@EDATE,@F_MONTH,@F_OPCGST,@F_OPSGST,@F_OPIGST,@F_OPCESS,@F_CLCGST,@F_CLSGST,@F_CLIGST,@F_CLCESS)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@SDATE", SDATE);
                cmd.Parameters.AddWithValue("@EDATE", EDATE);
                cmd.Parameters.AddWithValue("@F_MONTH", F_MONTH);
                cmd.Parameters.AddWithValue("@F_OPCGST", F_OPCGST);
                cmd.Parameters.AddWithValue("@F_OPSGST", F_OPSGST);
                cmd.Parameters.AddWithValue("@F_OPIGST", F_OPIGST);
                cmd.Parameters.AddWithValue("@F_OPCESS", F_OPCESS);
                cmd.Parameters.AddWithValue("@F_CLCGST", F_CLCGST);
                cmd.Parameters.AddWithValue("@F_CLSGST", F_CLSGST);
                cmd.Parameters.AddWithValue("@F_CLIGST", F_CLIGST);
                cmd.Parameters.AddWithValue("@F_CLCESS", F_CLCESS);                
                // Closing here and again in the catch keeps a failed command from leaving the
                // connection open for the next call.
                con.Open(); RowCount = cmd.ExecuteNonQuery(); con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return RowCount;
        }

        internal int ModifyGMAIN()
        {
            int RowCount = 0;
            try
            {
                // When ID matches no row, nothing is updated and 0 is returned without any
                // message.
                SqlCommand cmd = new SqlCommand("UPDATE GMAIN SET BNAME_ID=@BNAME_ID,M_ID=@M_ID,SDATE=@SDATE,EDATE=@EDATE,F_MONTH=@F_MONTH,F_OPCGST=@F_OPCGST,F_OPSGST=@F_OPSGST,F_OPIGST=@F_OPIGST,F_OPCESS=@F_OPCESS,F_CLCGST=@F_CLCGST,F_CLSGST=@F_CLSGST,F_CLIGST=@F_CLIGST,F_CLCESS=@F_CLCESS WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@SDATE", SDATE);
                cmd.Parameters.AddWithValue("@EDATE", EDATE);
                cmd.Parameters.AddWithValue("@F_MONTH", F_MONTH);
                cmd.Parameters.AddWithValue("@F_OPCGST", F_OPCGST);
                cmd.Parameters.AddWithValue("@F_OPSGST", F_OPSGST);
                cmd.Parameters.AddWithValue("@F_OPIGST", F_OPIGST);
                cmd.Parameters.AddWithValue("@F_OPCESS", F_OPCESS);
                cmd.Parameters.AddWithValue("@F_CLCGST", F_CLCGST);
                cmd.Parameters.AddWithValue("@F_CLSGST", F_CLSGST);
                cmd.Parameters.AddWithValue("@F_CLIGST", F_CLIGST);
                cmd.Parameters.AddWithValue("@F_CLCESS", F_CLCESS);                
                con.Open(); RowCount = cmd.ExecuteNonQuery(); con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return RowCount;
        }

        internal int DeleteGMAIN()
        {
            int RowCount = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM GMAIN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID); 
                con.Open(); RowCount = cmd.ExecuteNonQuery(); con.Close();
            }
            catch 
            { 
                // Errors are swallowed with no message, so the caller sees 0, the same as when no
                // row has that ID.
                con.Close(); 
            }
            return RowCount;
        }

        internal DataTable SelectAllGMAIN()
        {
            // This table is returned even when the query fails, so callers get an empty table
            // rather than an exception.
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,SDATE,EDATE,F_MONTH,F_OPCGST,F_OPSGST,F_OPIGST,F_OPCESS,F_CLCGST,F_CLSGST,F_CLIGST,F_CLCESS FROM GMAIN", con);
                con.Open(); SqlDataReader dr = cmd.ExecuteReader(); dt.Load(dr); con.Close();
            }
            catch { con.Close(); }
            return dt;
        }

        internal void GetGMAINDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,SDATE,EDATE,F_MONTH,F_OPCGST,F_OPSGST,F_OPIGST,F_OPCESS,F_CLCGST,F_CLSGST,F_CLIGST,F_CLCESS FROM GMAIN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // Read's result is not checked: when no row has this ID, the first indexer below
                // throws, the catch shows the message and the fields keep their earlier values.
                dr.Read();
                // Columns are read by position (index 0 is ID), so these casts follow the SELECT
                // list order; a NULL column makes its cast throw, which stops the load partway
                // with earlier fields already overwritten.
                BNAME_ID = (int)dr[1];
                M_ID = (int)dr[2];
                SDATE = (DateTime)dr[3];
                EDATE = (DateTime)dr[4];
                F_MONTH = (int)dr[5];
                F_OPCGST = (decimal)dr[6];
                F_OPSGST = (decimal)dr[7];
                F_OPIGST = (decimal)dr[8];
                F_OPCESS = (decimal)dr[9];
                F_CLCGST = (decimal)dr[10];
                F_CLSGST = (decimal)dr[11];
                F_CLIGST = (decimal)dr[12];
                F_CLCESS = (decimal)dr[13];
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        internal int getIdByMonth()
        {
            // Stays 0 when no row matches, when the matching ID is NULL, or when the query fails.
            int rvalue = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM GMAIN WHERE F_MONTH=@F_MONTH AND M_ID=@M_ID AND BNAME_ID=@BNAME_ID", con);
                cmd.Parameters.AddWithValue("@F_MONTH", F_MONTH);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    // With several matching rows this takes whichever the reader returns first,
                    // since the query has no ORDER BY.
                    rvalue = dr[0] == DBNull.Value ? 0 : (int)dr[0];
                }
                con.Close();
            }
            catch { con.Close(); }
            return rvalue;
        }
    }
}
