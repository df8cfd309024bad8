/*
 * Maps one row of the GSTST table onto public fields and runs insert, update, delete and select
 * commands against it. Callers fill the fields first and then call a method. Each method opens the
 * instance's connection, runs one parameterized command and closes the connection again. On
 * failure the catch closes the connection and shows the exception text in a message box, so
 * callers get 0 rows or an empty table instead of an exception. A bulk method also fills this
 * table from PMS rows that no GSTST row points to yet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class GSTST
    {
        #region Variable

        /// <summary>
        /// Every method of this instance reuses this one connection and closes it at the end, in
        /// either the try or the catch, so the next method's Open does not meet a connection that
        /// is already open.
        /// </summary>
        SqlConnection con = GstBilling.DbClass.clsConMgr.GetConnecion();

        public int ID;
        /// <summary>
        /// Nullable so that a row need not point at a PMS record; the save and modify methods write
        /// a null here as SQL NULL.
        /// </summary>
        public int? PMS_ID;
        public string P_NAME;
        public string P_PACKING;
        public decimal F_CGST;
        public decimal F_SGST;
        public decimal F_IGST;
        /// <summary>
        /// Nullable like PMS_ID; a null date is stored as SQL NULL.
        /// </summary>
        public Nullable<System.DateTime> F_STDT;
        public string F_HSN;
        public decimal F_CESSRATE; 

        #endregion

        #region Method

        internal int SaveGSTST()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO GSTST(PMS_ID,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_STDT,F_HSN,F_CESSRATE) VALUES(@PMS_ID,@P_NAME,@P_PACKING,@F_CGST,@F_SGST,@F_IGST,@F_STDT,@F_HSN,@F_CESSRATE)", con);
                // The cast to object lets ?? substitute DBNull.Value, so a null PMS_ID is sent as
                // SQL NULL.
                cmd.Parameters.AddWithValue("@PMS_ID", (object)this.PMS_ID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@P_NAME", this.P_NAME);
                cmd.Parameters.AddWithValue("@P_PACKING", this.P_PACKING);
                cmd.Parameters.AddWithValue("@F_CGST", this.F_CGST);
                cmd.Parameters.AddWithValue("@F_SGST", this.F_SGST);
                cmd.Parameters.AddWithValue("@F_IGST", this.F_IGST);
                cmd.Parameters.AddWithValue("@F_STDT", (object)this.F_STDT ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@F_HSN", this.F_HSN);
                cmd.Parameters.AddWithValue("@F_CESSRATE", this.F_CESSRATE);
                con.Open();
                // This is the number of rows affected: 1 when the insert succeeds, and the initial
                // 0 when the catch runs.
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

        internal int ModifyGSTST()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE GSTST SET PMS_ID=@PMS_ID,P_NAME=@P_NAME,P_PACKING=@P_PACKING,F_CGST=@F_CGST,F_SGST=@F_SGST,F_IGST=@F_IGST,F_STDT=@F_STDT,F_HSN=@F_HSN,F_CESSRATE=@F_CESSRATE WHERE ID=@ID", con);
                // Only the row with a matching ID changes; an ID that is not in the table updates
                // nothing and returns 0.
                cmd.Parameters.AddWithValue("@ID", this.ID);
                cmd.Parameters.AddWithValue("@PMS_ID", (object)this.PMS_ID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@P_NAME", this.P_NAME);
                cmd.Parameters.AddWithValue("@P_PACKING", this.P_PACKING);
                cmd.Parameters.AddWithValue("@F_CGST", this.F_CGST);
                cmd.Parameters.AddWithValue("@F_SGST", this.F_SGST);
                cmd.Parameters.AddWithValue("@F_IGST", this.F_IGST);
                cmd.Parameters.AddWithValue("@F_STDT", (object)this.F_STDT ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@F_HSN", this.F_HSN);
                cmd.Parameters.AddWithValue("@F_CESSRATE", this.F_CESSRATE);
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

        internal int DeleteGSTST()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM GSTST WHERE ID=@ID", con);
                // Deletes by ID only; the method returns 0 if no row matches.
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

        internal DataTable SelectAllGSTST()
        {
            DataTable dt = new DataTable();
            try
            {
                // The rows come back sorted by product name, and the table is left empty if the
                // query fails.
                SqlCommand cmd = new SqlCommand("SELECT ID,PMS_ID,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_STDT,F_HSN,F_CESSRATE FROM GSTST ORDER BY P_NAME", con);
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

        internal DataTable selectAllGstStByPname()
        {
            DataTable dt = new DataTable();

            try
            {
                // This is a prefix search. A P_NAME of "PARA" becomes the pattern PARA%, which
                // matches PARACETAMOL. A null P_NAME becomes "", giving the pattern %, which
                // matches every row whose name is not null.
                SqlCommand cmd = new SqlCommand("SELECT ID,PMS_ID,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_STDT,F_HSN,F_CESSRATE FROM GSTST WHERE P_NAME LIKE @P_NAME+'%'  ORDER BY P_NAME", con);
                cmd.Parameters.AddWithValue("@P_NAME", this.P_NAME ?? "");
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

        internal void GetGSTSTDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,PMS_ID,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_STDT,F_HSN,F_CESSRATE FROM GSTST WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        internal int CopyPmsToGstSt()
        {
            int iRecordChg = 0;
            try
            {
                // Inserts one GSTST row for each PMS ID that no GSTST row references through
                // PMS_ID. It copies the name, packing and the three tax rates, sets HSN to empty
                // and cess to 0, and leaves F_STDT out of the column list. Because EXCEPT leaves
                // only unlinked IDs, a second run straight after the first inserts 0 rows. The
                // method returns the number of rows inserted.
                SqlCommand cmd = new SqlCommand("INSERT INTO GSTST (PMS_ID,P_NAME,P_PACKING,F_CGST,F_SGST,F_IGST,F_HSN,F_CESSRATE) SELECT PMS.ID, PMS.P_NAME ,PMS.P_PACKING,PMS.F_CGST, PMS.F_SGST, PMS.F_IGST, '','0' FROM PMS  WHERE ID IN (SELECT ID FROM PMS EXCEPT SELECT PMS_ID FROM GSTST)", con);
                con.Open();
                iRecordChg = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return iRecordChg;
        }
        #endregion
    }
}
