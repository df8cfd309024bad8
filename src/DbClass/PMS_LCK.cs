/*
 * Stores per-product records in the PMS_LCK table, each holding a lock flag and grouped by a
 * PROVIDER value. It uses the same pattern as the other table classes: set the public fields, then
 * call a method that opens the instance's connection, runs one command and closes it again.
 * Lookups by provider return DataTables, and one of them joins the PMS table to add product name
 * and packing. IsAlreadyExistByPmsIdAndProvider lets a caller check for an existing product and
 * provider pair before saving or modifying.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class PMS_LCK
    {
        SqlConnection con = clsConMgr.GetConnecion();

        public int ID;
        /// <summary>
        /// Nullable so the row can be saved without a product; a null is stored as a database
        /// null.
        /// </summary>
        public int? PMS_ID;
        public bool IS_LCK;
        public string F_TYPE;
        public string A_RESON;
        public string PROVIDER;


        /// <summary>
        /// Inserts one row from the fields and returns the affected row count, or 0 if an exception
        /// was caught.
        /// </summary>
        internal int SavePMS_LCK()
        {
            int rows = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO PMS_LCK(PMS_ID,IS_LCK,F_TYPE,A_RESON,PROVIDER) " +
                "VALUES(@PMS_ID,@IS_LCK,@F_TYPE,@A_RESON,@PROVIDER)", con);
                cmd.Parameters.AddWithValue("@PMS_ID", (object)PMS_ID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@IS_LCK", IS_LCK);
                cmd.Parameters.AddWithValue("@F_TYPE",F_TYPE );
                cmd.Parameters.AddWithValue("@A_RESON",A_RESON );
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);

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

        /// <summary>
        /// Rewrites all columns of the row whose key equals ID, including PROVIDER.
        /// </summary>
        internal int ModifyPMS_LCK()
        {
            int rows = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE PMS_LCK SET PMS_ID=@PMS_ID,IS_LCK=@IS_LCK,F_TYPE=@F_TYPE" +
                                                ",A_RESON=@A_RESON,PROVIDER=@PROVIDER WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@PMS_ID", (object)PMS_ID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@IS_LCK", IS_LCK);
                cmd.Parameters.AddWithValue("@F_TYPE", F_TYPE);
                cmd.Parameters.AddWithValue("@A_RESON", A_RESON);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);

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

        /// <summary>
        /// Unlike the other methods, a failure here is caught with no message. The connection is
        /// closed and 0 is returned.
        /// </summary>
        internal int DeletePMS_LCK()
        {
            int rows = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM PMS_LCK WHERE ID=@ID",con);
                cmd.Parameters.AddWithValue("@ID",ID);

                con.Open();
                rows = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return rows;
        }

        /// <summary>
        /// Returns the rows for one provider without the PROVIDER column itself, since every row in
        /// the result shares the value passed in.
        /// </summary>
        internal DataTable SelectAllPMS_LCKbyProvider()
        {
            DataTable dt = new DataTable();

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,PMS_ID,IS_LCK,F_TYPE,A_RESON FROM PMS_LCK WHERE PROVIDER=@PROVIDER",con);
                cmd.Parameters.AddWithValue("@PROVIDER",PROVIDER);

                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal DataTable getProductListDetailByProvider()
        {
            DataTable dt = new DataTable();

            try
            {
                // The inner join drops any PMS_LCK row whose PMS_ID is null or has no matching PMS
                // row. Such rows appear in SelectAllPMS_LCKbyProvider but not here.
                SqlCommand cmd = new SqlCommand("SELECT PMS_LCK.ID, PMS_LCK.PMS_ID, PMS_LCK.IS_LCK, PMS_LCK.F_TYPE, PMS_LCK.A_RESON, PMS.P_NAME, PMS.P_PACKING " +
                                                "FROM PMS_LCK INNER JOIN PMS ON PMS_LCK.PMS_ID = PMS.ID WHERE PROVIDER=@PROVIDER", con);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);

                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal void GetPMS_LCKDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,PMS_ID,IS_LCK,F_TYPE,A_RESON,PROVIDER" +
                " FROM PMS_LCK WHERE ID=@ID",con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                con.Close();
            }
            catch
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns the ID of a row matching both PMS_ID and PROVIDER, or 0 if none exists. If
        /// several rows match, only the first row the reader returns is used.
        /// </summary>
        internal int IsAlreadyExistByPmsIdAndProvider()
        {
            int id = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM PMS_LCK WHERE PMS_ID=@PMS_ID AND PROVIDER=@PROVIDER",con);
                cmd.Parameters.AddWithValue("@PMS_ID",PMS_ID);
                cmd.Parameters.AddWithValue("@PROVIDER",PROVIDER);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // HasRows is true whenever the query produced any row, so it stands in for
                // checking the result of the Read call above.
                if (dr.HasRows)
                {
                    id = (int)dr[0];
                }
                else
                {
                    id = 0;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return id;
    }
}
}
