/*
 * Holds one ORDTEMP row in public fields and runs insert, delete, list and count commands against
 * that table, filtered by M_ID and optionally BNAME_ID. A BNAME_ID of 0 or null is treated as no
 * value: delete and count then act on rows whose BNAME_ID is NULL, while the list returns every
 * row for the M_ID. Callers set M_ID, and BNAME_ID where it applies, before calling. Each method
 * opens and closes the instance's connection around a single command. Errors close the connection
 * and are shown in a message box, except in delete, which drops them silently.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;


namespace GstBilling.DbClass
{
    public class ORDTEMP
    {
        /// <summary>
        /// One connection per instance, opened and closed around every command, so calls on the
        /// same instance must not overlap.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();


        public int ID;
        /// <summary>
        /// BNAME_ID and AMS_ID are written as database NULL when unset. The filtering methods treat
        /// a BNAME_ID of 0 like null, but SaveORDTEMP stores 0 as 0, so such rows are not matched
        /// by the IS NULL filters.
        /// </summary>
        public int? BNAME_ID;
        public int? M_ID;
        public int? AMS_ID;
        public string P_NAME;
        public string P_PACKING;
        public decimal F_CLBAL;
        public decimal F_INDENT;
        public string F_PDEAL;
        public decimal F_DISC;
        public decimal F_MRP;
        public decimal F_STRATE;
        public decimal F_NETPUR;
        public bool F_ORDER;
        public decimal F_ESTAMT;

        /// <summary>
        /// Returns 1 when the row is inserted and 0 after a caught error. The generated ID is not
        /// copied into ID.
        /// </summary>
        internal int SaveORDTEMP()
        {
            int result = 0;
            try
            {
                string strCommand = "INSERT INTO ORDTEMP(BNAME_ID,M_ID,AMS_ID,P_NAME,P_PACKING,F_CLBAL,F_INDENT,F_PDEAL,F_DISC,F_MRP,F_STRATE,F_NETPUR,F_ORDER,F_ESTAMT) VALUES(@BNAME_ID,@M_ID,@AMS_ID,@P_NAME,@P_PACKING,@F_CLBAL,@F_INDENT,@F_PDEAL,@F_DISC,@F_MRP,@F_STRATE,@F_NETPUR,@F_ORDER,@F_ESTAMT)";
                SqlCommand cmd = new SqlCommand(strCommand, con);
                // The cast to object lets the conditional mix DBNull.Value with the nullable int,
                // so AddWithValue sends SQL NULL when there is no value.
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID == null ? (object)DBNull.Value : BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID == null ? (object)DBNull.Value : AMS_ID);
                cmd.Parameters.AddWithValue("@P_NAME", P_NAME);
                cmd.Parameters.AddWithValue("@P_PACKING", P_PACKING);
                cmd.Parameters.AddWithValue("@F_CLBAL", F_CLBAL);
                cmd.Parameters.AddWithValue("@F_INDENT", F_INDENT);
                cmd.Parameters.AddWithValue("@F_PDEAL", F_PDEAL);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_MRP", F_MRP);
                cmd.Parameters.AddWithValue("@F_STRATE", F_STRATE);
                cmd.Parameters.AddWithValue("@F_NETPUR", F_NETPUR);
                cmd.Parameters.AddWithValue("@F_ORDER", F_ORDER);
                cmd.Parameters.AddWithValue("@F_ESTAMT", F_ESTAMT);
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
        /// Example: with M_ID 4 and BNAME_ID null or 0, only rows for M_ID 4 whose BNAME_ID is NULL
        /// are deleted; with BNAME_ID 9, only rows for M_ID 4 and BNAME_ID 9 are deleted. Returns
        /// the number of rows removed.
        /// </summary>
        internal int DeleteORDTEMP()
        {
            int result = 0;
            try
            {
                string strCommand;
                SqlCommand cmd;
                if (BNAME_ID == 0 || BNAME_ID == null)
                {
                    strCommand = "DELETE FROM ORDTEMP WHERE M_ID=@M_ID AND BNAME_ID IS NULL";                                        
                    cmd = new SqlCommand(strCommand, con);                    
                }
                else
                {
                    strCommand = "DELETE FROM ORDTEMP WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID";
                    cmd = new SqlCommand(strCommand, con);
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);               
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                // Any error is swallowed here: the connection is closed and 0 is returned with no
                // message, so a caller cannot tell a failure from a filter that matched nothing.
                con.Close();
            }
            return result;
        }


        internal DataTable SelectAllORDTEMP()
        {
            DataTable dt = new DataTable();
            try
            {
                string strCommand;
                SqlCommand cmd;
                // Unlike delete and count, the 0-or-null case here filters on M_ID alone, so rows
                // for every BNAME_ID come back. Example: if M_ID 4 has rows with BNAME_ID NULL, 5
                // and 7, this returns all 3, getRowsInTable returns 1 and DeleteORDTEMP removes 1.
                if (BNAME_ID == 0 || BNAME_ID == null)
                {
                    strCommand = "SELECT ID,BNAME_ID,M_ID,AMS_ID,P_NAME,P_PACKING,F_CLBAL,F_INDENT,F_PDEAL,F_DISC,F_MRP,F_STRATE,F_NETPUR,F_ORDER,F_ESTAMT FROM ORDTEMP WHERE M_ID=@M_ID";
                    cmd = new SqlCommand(strCommand, con);
                }
                else
                {
                    strCommand = "SELECT ID,BNAME_ID,M_ID,AMS_ID,P_NAME,P_PACKING,F_CLBAL,F_INDENT,F_PDEAL,F_DISC,F_MRP,F_STRATE,F_NETPUR,F_ORDER,F_ESTAMT FROM ORDTEMP WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID";
                    cmd = new SqlCommand(strCommand, con);
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                dt.Load(sdr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        internal void GetORDTEMPDetailByID()
        {
            try
            {
                string strCommand = "SELECT ID,BNAME_ID,M_ID,AMS_ID,P_NAME,P_PACKING,F_CLBAL,F_INDENT,F_PDEAL,F_DISC,F_MRP,F_STRATE,F_NETPUR,F_ORDER,F_ESTAMT FROM ORDTEMP WHERE ID=@ID";
                SqlCommand cmd = new SqlCommand(strCommand, con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                sdr.Read();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same filter as DeleteORDTEMP, so it counts exactly the rows that a delete with
        /// the same fields would remove. Returns 0 after a caught error.
        /// </summary>
        internal int getRowsInTable()
        {
            int result = 0;
            try
            {
                string strCommand;
                SqlCommand cmd;
                if (BNAME_ID == 0 || BNAME_ID == null)
                {
                    strCommand = "SELECT COUNT(ID) FROM ORDTEMP WHERE M_ID=@M_ID AND BNAME_ID IS NULL";                    
                    cmd = new SqlCommand(strCommand, con);                    
                }
                else
                {
                    strCommand = "SELECT COUNT(ID) FROM ORDTEMP WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID";
                    cmd = new SqlCommand(strCommand, con);
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                object count = cmd.ExecuteScalar();
                con.Close();
                // COUNT yields an int, hence the direct cast. If no scalar comes back, result
                // stays 0.
                if (count != null && count != DBNull.Value)
                {
                    result = (int)count;
                }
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
