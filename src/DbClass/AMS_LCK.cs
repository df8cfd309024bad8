/*
 * Maps one AMS_LCK table row onto public fields and runs parameterized SQL for it over con. Each
 * command takes its parameters from the fields, so callers set them first: ID for modify and
 * delete, PROVIDER for the list queries, AMS_ID and PROVIDER for the existence check. Each method
 * opens con, runs one command and closes it on both the normal and the exception path, so con must
 * be closed on entry.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class AMS_LCK
    {
        /// <summary>
        /// Got once per instance and shared by all methods; opening it while it is already open
        /// throws.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
         public int ID;
         public int AMS_ID;
         public bool IS_LCK;
         public string F_TYPE;
         public string A_RESON;
         public string PROVIDER;
        /// <summary>
        /// Returns 1 from ExecuteNonQuery on success and 0 after any failure. A null string field
        /// leaves its parameter without a value, so the insert fails into the catch.
        /// </summary>
        internal int SaveAMS_LCK()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO AMS_LCK(AMS_ID,IS_LCK,F_TYPE,A_RESON,PROVIDER) VALUES(@AMS_ID,@IS_LCK,@F_TYPE,@A_RESON,@PROVIDER)", con);
                cmd.Parameters.AddWithValue("@AMS_ID", this.AMS_ID);
                cmd.Parameters.AddWithValue("@IS_LCK", this.IS_LCK);
                cmd.Parameters.AddWithValue("@F_TYPE", this.F_TYPE);
                cmd.Parameters.AddWithValue("@A_RESON", this.A_RESON);
                cmd.Parameters.AddWithValue("@PROVIDER", this.PROVIDER);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());  
            }
            return result;
        }

        /// <summary>
        /// An ID matching no row returns 0, the same as a failure, so 0 alone does not tell the two
        /// apart.
        /// </summary>
        internal int ModifyAMS_LCK()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE AMS_LCK SET AMS_ID=@AMS_ID,IS_LCK=@IS_LCK,F_TYPE=@F_TYPE,A_RESON=@A_RESON,PROVIDER=@PROVIDER WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@AMS_ID", this.AMS_ID);
                cmd.Parameters.AddWithValue("@IS_LCK", this.IS_LCK);
                cmd.Parameters.AddWithValue("@F_TYPE", this.F_TYPE);
                cmd.Parameters.AddWithValue("@A_RESON", this.A_RESON);
                cmd.Parameters.AddWithValue("@PROVIDER", this.PROVIDER);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());  
            }
            return result;
        }

        /// <summary>
        /// Returns the number of rows removed: 0 means no row had that ID or the command failed.
        /// </summary>
        internal int DeleteAMS_LCK()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM AMS_LCK WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());  
            }
            return result;
        }

        /// <summary>
        /// PROVIDER is the filter, so it is not selected. On an exception the table is returned as
        /// loaded so far, with no message.
        /// </summary>
        internal DataTable SelectAllAMS_LCKbyProvider()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,AMS_ID,IS_LCK,F_TYPE,A_RESON FROM AMS_LCK WHERE PROVIDER=@PROVIDER", con);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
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

        /// <summary>
        /// Adds name, address, mobile and GSTIN from AMS; the inner join drops lock rows whose
        /// AMS_ID has no AMS.ID match, so this list can be shorter than the one from
        /// SelectAllAMS_LCKbyProvider.
        /// </summary>
        internal DataTable getPartyListByProvider()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT AMS_LCK.ID, AMS_LCK.AMS_ID, AMS_LCK.IS_LCK, AMS_LCK.F_TYPE, AMS_LCK.A_RESON, AMS.A_NAME, AMS.A_ADR, AMS.A_MOBILE, AMS.A_GSTIN FROM   AMS_LCK INNER JOIN AMS ON AMS_LCK.AMS_ID = AMS.ID WHERE (AMS_LCK.PROVIDER = @PROVIDER)", con);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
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

        internal void GetAMS_LCKDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,AMS_ID,IS_LCK,F_TYPE,A_RESON,PROVIDER FROM AMS_LCK WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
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
        /// Returns the ID of a row for this AMS_ID and PROVIDER pair, or 0 when none exists or the
        /// query fails; a nonzero result can go into ID for ModifyAMS_LCK or DeleteAMS_LCK.
        /// </summary>
        internal int IsAlreadyExistByAmsIdAndProvider()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM AMS_LCK WHERE AMS_ID=@AMS_ID AND PROVIDER=@PROVIDER", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@PROVIDER", PROVIDER);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // Read moves to the first row if there is one; with several matching rows only
                // that first ID is kept.
                if (dr.HasRows)
                {
                    result = (int)dr[0];
                }
                else
                {
                    result = 0;
                }
                con.Close();
              
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());   
            
            }
            return result;
        }

    }
}
