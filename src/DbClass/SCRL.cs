/*
 * Reads and writes SCRL rows through one object whose public fields carry the values in and out.
 * Every method opens the connection held by the instance, runs one parameterised command and
 * closes it, so calls on one instance must not overlap. Errors are caught and the method returns 0
 * or an empty table. Most methods show the exception text; DeleteSCRL and GetSCRLDetailByID only
 * close the connection.
 */
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System;

namespace GstBilling.DbClass
{
    public class SCRL
    {
        /// <summary>
        /// ID picks the row for update, delete and lookup. CNAME, TYP, INDX and VSBLE are the
        /// column values written, and TYP alone filters the by-type methods.
        /// </summary>
        public int ID;
        public string CNAME;
        public string TYP;
        public int INDX;
        public bool VSBLE;

        /// <summary>
        /// Taken once when the object is created and shared by every method below.
        /// </summary>
        private SqlConnection con = clsConMgr.GetConnecion();

        internal int SaveSCRL()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO SCRL(CNAME,TYP,INDX,VSBLE) " +
                     "VALUES(@CNAME,@TYP,@INDX,@VSBLE)", con);

                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@CNAME", CNAME);
                cmd.Parameters.AddWithValue("@TYP", TYP);
                cmd.Parameters.AddWithValue("@INDX", INDX);
                cmd.Parameters.AddWithValue("@VSBLE", VSBLE);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex) { con.Close(); MessageBox.Show(ex.ToString()); }
            return i;
        }
        /// <summary>
        /// Overwrites all four value columns of the row with this ID. It returns 0 both when no row
        /// matches and when the command fails.
        /// </summary>
        internal int ModifySCRL()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE SCRL SET CNAME=@CNAME,TYP=@TYP,INDX=@INDX,VSBLE=@VSBLE WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@CNAME", CNAME);
                cmd.Parameters.AddWithValue("@TYP", TYP);
                cmd.Parameters.AddWithValue("@INDX", INDX);
                cmd.Parameters.AddWithValue("@VSBLE", VSBLE);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex) { con.Close(); MessageBox.Show(ex.ToString()); }
            return i;
        }
        /// <summary>
        /// Returns 1 when the row existed and 0 when it did not or on any error, which is not
        /// reported.
        /// </summary>
        internal int DeleteSCRL()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM SCRL WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch { con.Close(); }
            return i;
            
        }
        /// <summary>
        /// Removes every row of this TYP and returns how many rows went. For example, three rows of
        /// the type give 3.
        /// </summary>
        internal int DeleteSCRLbyType()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM SCRL WHERE TYP=@TYP", con);
                cmd.Parameters.AddWithValue("@TYP", TYP);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex) { con.Close(); MessageBox.Show(ex.ToString()); }
            return i;

        }
        /// <summary>
        /// Returns ID, CNAME, INDX and VSBLE for one type, without the TYP column. There is no
        /// ORDER BY, so the row order is whatever the server returns.
        /// </summary>
        internal DataTable SelectAllSCRLbyType()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,CNAME,INDX,VSBLE FROM SCRL WHERE TYP=@TYP", con);
                cmd.Parameters.AddWithValue("@TYP", TYP);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                // Load drains the reader while the connection is still open. Closing first would
                // leave nothing to read.
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception ex) { con.Close(); MessageBox.Show(ex.ToString()); }
            return dt;
        }
        internal DataTable SelectAllSCRL()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM SCRL", con);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                dt.Load(rdr);
                con.Close();
            }
            catch (Exception ex) { con.Close(); MessageBox.Show(ex.ToString()); }
            return dt;
        }
        internal void GetSCRLDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,CNAME,TYP,INDX,VSBLE FROM SCRL WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                con.Close();
            }
            catch { con.Close(); }
        }
    }
}
