/*
 * Reads and writes rows of the IMPORT table, which links a company code and an imported product or
 * party code to nullable product and party ids. Callers first set the public fields on an
 * instance, then call one method. That method reads the fields as SQL parameters and runs a single
 * command on the instance's connection. GetIMPORTDetailByID works the other way and writes a row's
 * values back into the fields. Every method opens and closes the same connection, and it reports a
 * failure in a message box instead of throwing, so the caller only sees 0 or an empty table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class IMPORT
    {
        /// <summary>
        /// Each instance creates one connection when it is built and reuses it for every call, so
        /// calls on one instance must not overlap. Opening a connection that is already open
        /// throws.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// This key is read by ModifyIMPORT, DeleteIMPORT and GetIMPORTDetailByID. SaveIMPORT does
        /// not fill it in after an insert.
        /// </summary>
        public int ID;
        public string COMP_CODE;
        public string IMP_PROD_CODE;
        public int? PMS_ID;
        public string IMP_PARTY_CODE;
        public int? AMS_ID;



        /// <summary>
        /// Inserts one row built from the fields, leaving ID to the database. It returns the number
        /// of rows affected, which is 1 on success and 0 if an exception was caught.
        /// </summary>
        internal int SaveIMPORT()
        {
            int rows = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO IMPORT" +
                "(COMP_CODE,IMP_PROD_CODE,PMS_ID,IMP_PARTY_CODE,AMS_ID) " +
                "VALUES(@COMP_CODE,@IMP_PROD_CODE,@PMS_ID,@IMP_PARTY_CODE,@AMS_ID)",con);
                cmd.Parameters.AddWithValue("@COMP_CODE",COMP_CODE);
                cmd.Parameters.AddWithValue("@IMP_PROD_CODE",IMP_PROD_CODE);
                // Casting the nullable to object gives null when it has no value, and the ?? then
                // swaps in DBNull.Value so the column is stored as a database null. For example,
                // PMS_ID = null is sent as NULL, while PMS_ID = 5 is sent as 5.
                cmd.Parameters.AddWithValue("@PMS_ID",(object)PMS_ID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@IMP_PARTY_CODE",IMP_PARTY_CODE);
                cmd.Parameters.AddWithValue("@AMS_ID",(object)AMS_ID ?? DBNull.Value);

                // The connection is opened only after the command is fully built, so building the
                // command cannot leave the connection open.
                con.Open();
                rows = cmd.ExecuteNonQuery();
                con.Close(); 
            }
            catch (Exception ex)
            {
                // Closing here returns the shared connection to the closed state, so the next call
                // on the same instance can open it again.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return rows;
        }

        /// <summary>
        /// Overwrites every column of the row whose key equals ID. It returns 0 when no row has
        /// that ID or when an error was caught.
        /// </summary>
        internal int ModifyIMPORT()
        {
            int rows = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE IMPORT SET COMP_CODE=@COMP_CODE,IMP_PROD_CODE=@IMP_PROD_CODE" +
                                                ",PMS_ID=@PMS_ID,IMP_PARTY_CODE=@IMP_PARTY_CODE,AMS_ID=@AMS_ID WHERE ID=@ID",con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@COMP_CODE", COMP_CODE);
                cmd.Parameters.AddWithValue("@IMP_PROD_CODE", IMP_PROD_CODE);
                cmd.Parameters.AddWithValue("@PMS_ID", (object)PMS_ID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@IMP_PARTY_CODE", IMP_PARTY_CODE);
                cmd.Parameters.AddWithValue("@AMS_ID",(object)AMS_ID ?? DBNull.Value);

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

        internal int DeleteIMPORT()
        {
            int rows = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM IMPORT WHERE ID=@ID",con);
                cmd.Parameters.AddWithValue("@ID", ID);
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
        /// Loads every row of the table, unfiltered. On error the table is returned empty.
        /// </summary>
        internal DataTable SelectAllIMPORT()
        {
            DataTable dt = new DataTable();

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,COMP_CODE,IMP_PROD_CODE,PMS_ID,IMP_PARTY_CODE,AMS_ID" +
                " FROM IMPORT",con);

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

        /// <summary>
        /// Fills the fields from the row whose key equals ID and returns nothing. If no row
        /// matches, reading a column throws. The catch then shows the exception, and the fields
        /// keep the values they had before.
        /// </summary>
        internal void GetIMPORTDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,COMP_CODE,IMP_PROD_CODE,PMS_ID,IMP_PARTY_CODE,AMS_ID" +
                " FROM IMPORT WHERE ID=@ID",con);
                cmd.Parameters.AddWithValue("@ID",ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                COMP_CODE = dr[1].ToString();
                IMP_PROD_CODE = dr[2].ToString();
                // A database null maps to a null int?, and any other value is cast straight to
                // int. The column must therefore hold an integer type.
                PMS_ID = (dr[3] != DBNull.Value) ? (int)dr[3] : (int?)null;
                IMP_PARTY_CODE = dr[4].ToString();
                AMS_ID = (dr[5] != DBNull.Value) ? (int)dr[5] : (int?)null;
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the rows whose company code equals COMP_CODE.
        /// </summary>
        internal DataTable SelectAllIMPORT_ByCompanyCode()
        {
            DataTable dt = new DataTable();

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,COMP_CODE,IMP_PROD_CODE,PMS_ID,IMP_PARTY_CODE,AMS_ID" +
                " FROM IMPORT WHERE COMP_CODE=@COMP_CODE",con);
                cmd.Parameters.AddWithValue("@COMP_CODE",COMP_CODE);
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

        /// <summary>
        /// Filters on COMP_CODE and IMP_PROD_CODE together, so it returns the rows for one imported
        /// product within one company.
        /// </summary>
        internal DataTable selectAll_ByImpCode_ComCode()
        {
            DataTable dt = new DataTable();

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,COMP_CODE,IMP_PROD_CODE,PMS_ID,IMP_PARTY_CODE,AMS_ID" +
                " FROM IMPORT WHERE COMP_CODE=@COMP_CODE AND IMP_PROD_CODE=@IMP_PROD_CODE",con);
                cmd.Parameters.AddWithValue("@COMP_CODE", COMP_CODE);
                cmd.Parameters.AddWithValue("@IMP_PROD_CODE", IMP_PROD_CODE);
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

        /// <summary>
        /// Sets AMS_ID on every row that matches both COMP_CODE and IMP_PARTY_CODE, not on a single
        /// ID. For example, if three rows share that company and party code, all three get the new
        /// id and the method returns 3.
        /// </summary>
        internal int updatePartyCode()
        {
            int rows = 0;

            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE IMPORT SET AMS_ID=@AMS_ID WHERE COMP_CODE=@COMP_CODE AND IMP_PARTY_CODE=@IMP_PARTY_CODE",con);
                cmd.Parameters.AddWithValue("@COMP_CODE", COMP_CODE);
                cmd.Parameters.AddWithValue("@IMP_PARTY_CODE", IMP_PARTY_CODE);
                cmd.Parameters.AddWithValue("@AMS_ID", (object)AMS_ID ?? DBNull.Value);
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

    }
}
