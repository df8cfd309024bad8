/*
 * Reads and writes rows of the GSTMAIN table, each holding three decimal tax rates and a start
 * date. Callers set the public fields and then call one method. That method builds a parameterized
 * command from those fields, opens the shared connection, runs the command and closes the
 * connection. ID must be set before a modify, delete or detail lookup. Errors are swallowed except
 * in getCountId, so failures surface as a zero count, an empty table or unchanged fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GstBilling.DbClass
{
    public class GSTMAIN
    {
        /// <summary>
        /// Each method opens this one connection and closes it again, so calls on the same instance
        /// must not overlap, because opening an already open SqlConnection throws.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID; public decimal F_CGST; public decimal F_SGST; public decimal F_IGST; public DateTime F_STDATE;

        internal int SaveGSTMAIN()
        {
            int cnt = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO GSTMAIN(F_CGST,F_SGST,F_IGST,F_STDATE) VALUES(@F_CGST,@F_SGST,@F_IGST,@F_STDATE)", con);
                cmd.Parameters.AddWithValue("@F_CGST",F_CGST); cmd.Parameters.AddWithValue("@F_SGST",F_SGST); cmd.Parameters.AddWithValue("@F_IGST",F_IGST); cmd.Parameters.AddWithValue("@F_STDATE",F_STDATE);
                con.Open();
                // The result is the number of rows inserted, normally 1. It stays 0 if the insert
                // throws, since the catch only closes the connection.
                cnt = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return cnt;
        }

        internal int ModifyGSTMAIN()
        {
            int cnt = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE GSTMAIN SET F_CGST=@F_CGST,F_SGST=@F_SGST,F_IGST=@F_IGST,F_STDATE=@F_STDATE WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);cmd.Parameters.AddWithValue("@F_CGST",F_CGST); cmd.Parameters.AddWithValue("@F_SGST",F_SGST); cmd.Parameters.AddWithValue("@F_IGST",F_IGST); cmd.Parameters.AddWithValue("@F_STDATE",F_STDATE);
                con.Open();
                // A result of 0 means either that no row has this ID or that the update failed.
                cnt = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return cnt;
        }

        internal int DeleteGSTMAIN()
        {
            int cnt = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM GSTMAIN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                cnt = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return cnt;
        }

        internal DataTable SelectAllGSTMAIN()
        {
            DataTable dt = new DataTable();

            try
            {
                // Style 103 formats the date as dd/mm/yyyy text in column DT, so 5 March 2024
                // shows as 05/03/2024. With no ORDER BY, the row order is not fixed.
                SqlCommand cmd = new SqlCommand("SELECT ID,F_CGST,F_SGST,F_IGST,CONVERT(VARCHAR(10),F_STDATE,103) AS DT FROM GSTMAIN", con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }

        internal void GetGSTMAINDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT F_CGST,F_SGST,F_IGST,F_STDATE FROM GSTMAIN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // When no row matches, Read returns false and the next line's indexer throws. The
                // catch then leaves the fields holding their previous values.
                dr.Read();
                F_CGST = (Decimal)dr[0]; F_SGST = (Decimal)dr[1]; F_IGST = (Decimal)dr[2]; F_STDATE = (DateTime)dr[3];
                con.Close();
            }
            catch
            {
                con.Close();
            }
        }

        internal int getCountId()
        {
            int g = 0;
            try
            {
                // Any result above zero means a row with exactly these rates and date already
                // exists.
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM GSTMAIN WHERE F_CGST=@F_CGST AND F_SGST=@F_SGST AND F_IGST=@F_IGST AND F_STDATE=@F_STDATE", con);
                cmd.Parameters.AddWithValue("@F_CGST", F_CGST); cmd.Parameters.AddWithValue("@F_SGST", F_SGST); cmd.Parameters.AddWithValue("@F_IGST", F_IGST); cmd.Parameters.AddWithValue("@F_STDATE", F_STDATE);
                con.Open();
                g = (int)cmd.ExecuteScalar();
                con.Close();

            }
            catch (Exception e)
            {
                con.Close();
                // Unlike the other methods, a failure here is shown to the user, and the method
                // still returns 0.
                MessageBox.Show(e.ToString());
            }
            return g;
        }
    }
}
