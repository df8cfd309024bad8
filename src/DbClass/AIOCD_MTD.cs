/*
 * Keeps one row of the AIOCD_MTD table in public fields and copies it to and from SQL Server with
 * parameterized insert, update, delete and select commands. Every method opens the shared
 * connection, runs one command and closes it again, including on the error path. ID must be set
 * before the update, delete and detail-load calls, and BNAME_ID before the two lookups by
 * BNAME_ID. getIdOfFirm can fill ID from BNAME_ID so those ID-based calls can follow. Failures
 * come back as 0, an empty table, true or unchanged fields rather than as exceptions.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class AIOCD_MTD
    {
        /// <summary>
        /// Obtained once per instance and shared by every method, so two calls on the same instance
        /// must not overlap while the connection is open.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
        public String STOCKIST_CODE;
        public int? BNAME_ID;
        public String F_MFD;
        public String MODE;
        public bool IS_SAS;
        public bool IS_AMS;
        public bool IS_SALE;
        public bool IS_PIN;
        public String F_MFD_PC;
        public String AMS_IDS;

        /// <summary>
        /// Inserts the field values as a new row and returns the rows affected, which is 1 on
        /// success and 0 when an exception was caught and shown in a message box; ID is neither
        /// sent nor read back.
        /// </summary>
        internal Int32 SaveAIOCD_MTD()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO AIOCD_MTD(IS_SAS,IS_AMS,IS_SALE,IS_PIN,F_MFD_PC,AMS_IDS,MODE,STOCKIST_CODE,BNAME_ID,F_MFD) " +
                                                "VALUES(@IS_SAS,@IS_AMS,@IS_SALE,@IS_PIN,@F_MFD_PC,@AMS_IDS,@MODE,@STOCKIST_CODE,@BNAME_ID,@F_MFD)", con);
                cmd.Parameters.AddWithValue("@STOCKIST_CODE", STOCKIST_CODE);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_MFD", F_MFD);
                cmd.Parameters.AddWithValue("@MODE", MODE);
                cmd.Parameters.AddWithValue("@IS_SAS", IS_SAS);
                cmd.Parameters.AddWithValue("@IS_AMS", IS_AMS);
                cmd.Parameters.AddWithValue("@IS_SALE", IS_SALE);
                cmd.Parameters.AddWithValue("@IS_PIN", IS_PIN);
                cmd.Parameters.AddWithValue("@F_MFD_PC", F_MFD_PC);
                // Only AMS_IDS is turned into DBNull here; the other fields are passed as they
                // are.
                cmd.Parameters.AddWithValue("@AMS_IDS", (AMS_IDS == null) ? (object)DBNull.Value : AMS_IDS);
                con.Open();
                // The connection is closed right after execution so the next method can open it
                // again.
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;


        }
        /// <summary>
        /// Overwrites every stored column of the row whose ID matches; the return is 0 when no row
        /// has that ID or when an error was shown.
        /// </summary>
        internal Int32 ModifyAIOCD_MTD()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE AIOCD_MTD SET IS_SAS=@IS_SAS,IS_AMS=@IS_AMS,IS_SALE=@IS_SALE,IS_PIN=@IS_PIN,F_MFD_PC=@F_MFD_PC,AMS_IDS=@AMS_IDS," +
                        "MODE=@MODE,STOCKIST_CODE=@STOCKIST_CODE,BNAME_ID=@BNAME_ID,F_MFD=@F_MFD WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@STOCKIST_CODE", STOCKIST_CODE);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_MFD", F_MFD);
                cmd.Parameters.AddWithValue("@MODE", MODE);
                cmd.Parameters.AddWithValue("@IS_SAS", IS_SAS);
                cmd.Parameters.AddWithValue("@IS_AMS", IS_AMS);
                cmd.Parameters.AddWithValue("@IS_SALE", IS_SALE);
                cmd.Parameters.AddWithValue("@IS_PIN", IS_PIN);
                cmd.Parameters.AddWithValue("@F_MFD_PC", F_MFD_PC);
                cmd.Parameters.AddWithValue("@AMS_IDS", (AMS_IDS == null) ? (object)DBNull.Value : AMS_IDS);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }
        /// <summary>
        /// Unlike insert and update, errors here are swallowed without a message, so a return of 0
        /// can mean either no matching ID or a failed command.
        /// </summary>
        internal Int32 DeleteAIOCD_MTD()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM AIOCD_MTD WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();

            }
            return i;

        }
        /// <summary>
        /// Returns all rows and columns, or an empty table if the query failed, with no message
        /// shown.
        /// </summary>
        internal DataTable SelectAllAIOCD_MTD()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM AIOCD_MTD", con);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                // Load reads the whole result before the connection is closed on the next line.
                dt.Load(sdr);
                con.Close();
            }
            catch
            {
                con.Close();

            }
            return dt;

        }
        /// <summary>
        /// Fills the fields from the row with the current ID, reading by position, so the column
        /// order in the SELECT must stay in step with the indexes below.
        /// </summary>
        internal void GetAIOCD_MTDDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,STOCKIST_CODE,BNAME_ID,F_MFD,MODE, " +
                                                "IS_SAS,IS_AMS,IS_SALE,IS_PIN,F_MFD_PC,AMS_IDS " +
                                                "FROM AIOCD_MTD WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader sdr = cmd.ExecuteReader();
                // When no row matches, Read returns false, the first index access throws, and the
                // catch shows the error, leaving the fields unchanged.
                sdr.Read();
                STOCKIST_CODE = sdr[1].ToString();
                BNAME_ID = (int)sdr[2];
                F_MFD = sdr[3].ToString();
                MODE = sdr[4].ToString();
                // A NULL flag column loads as false; for example, a row with IS_AMS NULL and
                // IS_SALE 1 gives IS_AMS false and IS_SALE true.
                IS_SAS = (sdr[5] == DBNull.Value) ? false : (bool)sdr[5];
                IS_AMS = (sdr[6] == DBNull.Value) ? false : (bool)sdr[6];
                IS_SALE = (sdr[7] == DBNull.Value) ? false : (bool)sdr[7];
                IS_PIN = (sdr[8] == DBNull.Value) ? false : (bool)sdr[8];
                // NULL text in these two columns becomes an empty string, not null.
                F_MFD_PC = (sdr[9] == DBNull.Value) ? "" : sdr[9].ToString();
                AMS_IDS = (sdr[10] == DBNull.Value) ? "" : sdr[10].ToString();

                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

        }


        /// <summary>
        /// Returns false once any row exists for BNAME_ID; for example, a count of 2 gives false
        /// and a count of 0 gives true.
        /// </summary>
        internal bool IsFirstEntryOfFirm()
        {
            // Starts as true, so a failed query also reports a first entry.
            bool returnVal = true;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM AIOCD_MTD WHERE BNAME_ID=@BNAME_ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                if(((int)cmd.ExecuteScalar())>0)
                {
                    returnVal = false;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return returnVal;
        }


        /// <summary>
        /// Copies the ID of a row with the current BNAME_ID into ID for the ID-based methods.
        /// </summary>
        internal void getIdOfFirm()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM AIOCD_MTD WHERE BNAME_ID=@BNAME_ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                // ExecuteScalar takes the first column of the first row; with no matching row the
                // cast throws and ID keeps its old value.
                ID = ((int)cmd.ExecuteScalar());
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

        }
      
    }
}
