/*
 * Reads and writes rows of the SMART_RETAILO_APPSET table through the public fields of one
 * instance. Callers set ID and the other fields and then call the save, modify or delete method,
 * or they set ID and call GetSMART_RETAILO_APPSETDetailByID to copy the stored row into the
 * fields. Every method opens the connection held in con just before its single command and closes
 * it right after, and it also closes it in the catch, so the connection is closed between calls.
 * Most methods show the exception text in a message box and return a default value. The delete and
 * select-all methods instead return 0 or the table without any message.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class SMART_RETAILO_APPSET
    {
        /// <summary>
        /// Taken once when the instance is created and shared by every method below. If it were
        /// already open when a method runs, Open would throw and that method would take its catch
        /// path.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        /// <summary>
        /// Key used by modify, delete and the by-ID read. The insert leaves it out of its column
        /// list, so after a save this field does not hold the new row's key.
        /// </summary>
        public int ID;
        public string TOKEN;
        /// <summary>
        /// The five *_FQ values are read back with a direct cast to int, so their columns must be
        /// SQL int or the read fails into its catch.
        /// </summary>
        public int PRD_FQ;
        public int ORD_FQ;
        public int PRTY_FQ;
        public int ORD_STAT_FQ;
        public int OUT_BAL_FQ;
        public string URL_PRD;
        public string URL_PARTY;
        public string URL_ORD_NMAN;
        public string URL_ORD_MAN;
        public string URL_ORD_STAT;
        public string URL_OUTBAL;

        internal int SaveSMART_RETAILO_APPSET()
        {
            int i = 0;
            try
            {
                // Every field is sent, and AddWithValue infers each SQL type from the field's .NET
                // type. A string field left null counts as a parameter that was not supplied, so
                // the command fails and 0 is returned.
                SqlCommand cmd = new SqlCommand("INSERT INTO SMART_RETAILO_APPSET(TOKEN,PRD_FQ,ORD_FQ,PRTY_FQ,ORD_STAT_FQ,OUT_BAL_FQ,URL_PRD,URL_PARTY,URL_ORD_NMAN,URL_ORD_MAN,URL_ORD_STAT,URL_OUTBAL) VALUES(@TOKEN,@PRD_FQ,@ORD_FQ,@PRTY_FQ,@ORD_STAT_FQ,@OUT_BAL_FQ,@URL_PRD,@URL_PARTY,@URL_ORD_NMAN,@URL_ORD_MAN,@URL_ORD_STAT,@URL_OUTBAL)",con);

                cmd.Parameters.AddWithValue("@TOKEN", TOKEN);
                cmd.Parameters.AddWithValue("@PRD_FQ", PRD_FQ);
                cmd.Parameters.AddWithValue("@ORD_FQ", ORD_FQ);
                cmd.Parameters.AddWithValue("@PRTY_FQ", PRTY_FQ);
                cmd.Parameters.AddWithValue("@ORD_STAT_FQ", ORD_STAT_FQ);
                cmd.Parameters.AddWithValue("@OUT_BAL_FQ", OUT_BAL_FQ);
                cmd.Parameters.AddWithValue("@URL_PRD", URL_PRD);
                cmd.Parameters.AddWithValue("@URL_PARTY", URL_PARTY);
                cmd.Parameters.AddWithValue("@URL_ORD_NMAN", URL_ORD_NMAN);
                cmd.Parameters.AddWithValue("@URL_ORD_MAN", URL_ORD_MAN);
                cmd.Parameters.AddWithValue("@URL_ORD_STAT", URL_ORD_STAT);
                cmd.Parameters.AddWithValue("@URL_OUTBAL", URL_OUTBAL);

                con.Open();
                // ExecuteNonQuery returns the rows affected, 1 for a successful insert. A result
                // of 0 means the catch ran.
                i= cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing a connection that never opened does nothing, so this handles failures
                // both before and after Open.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        internal int ModifySMART_RETAILO_APPSET()
        {
            int i = 0;
            try
            {

                // Overwrites every column of the row whose key is ID. The result is 0 both when no
                // row has that ID and on an error.
                SqlCommand cmd = new SqlCommand("UPDATE SMART_RETAILO_APPSET SET TOKEN=@TOKEN,PRD_FQ=@PRD_FQ,ORD_FQ=@ORD_FQ,PRTY_FQ=@PRTY_FQ,ORD_STAT_FQ=@ORD_STAT_FQ,OUT_BAL_FQ=@OUT_BAL_FQ,URL_PRD=@URL_PRD,URL_PARTY=@URL_PARTY,URL_ORD_NMAN=@URL_ORD_NMAN,URL_ORD_MAN=@URL_ORD_MAN,URL_ORD_STAT=@URL_ORD_STAT,URL_OUTBAL=@URL_OUTBAL WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@TOKEN", TOKEN);
                cmd.Parameters.AddWithValue("@PRD_FQ", PRD_FQ);
                cmd.Parameters.AddWithValue("@ORD_FQ", ORD_FQ);
                cmd.Parameters.AddWithValue("@PRTY_FQ", PRTY_FQ);
                cmd.Parameters.AddWithValue("@ORD_STAT_FQ", ORD_STAT_FQ);
                cmd.Parameters.AddWithValue("@OUT_BAL_FQ", OUT_BAL_FQ);
                cmd.Parameters.AddWithValue("@URL_PRD", URL_PRD);
                cmd.Parameters.AddWithValue("@URL_PARTY", URL_PARTY);
                cmd.Parameters.AddWithValue("@URL_ORD_NMAN", URL_ORD_NMAN);
                cmd.Parameters.AddWithValue("@URL_ORD_MAN", URL_ORD_MAN);
                cmd.Parameters.AddWithValue("@URL_ORD_STAT", URL_ORD_STAT);
                cmd.Parameters.AddWithValue("@URL_OUTBAL", URL_OUTBAL);
                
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

        internal int DeleteSMART_RETAILO_APPSET()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM SMART_RETAILO_APPSET WHERE ID=@ID", con);
                // The result is the number of rows removed. It is 0 when ID matches no row or when
                // the command fails, and errors are swallowed without a message.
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


        internal DataTable SelectAllSMART_RETAILO_APPSET()
        {
            DataTable dt = new DataTable();
            try
            {
                // The column order is the same as in the by-ID read. Errors are swallowed without
                // a message.
                SqlCommand cmd = new SqlCommand("SELECT ID,TOKEN,PRD_FQ,ORD_FQ,PRTY_FQ,ORD_STAT_FQ,OUT_BAL_FQ,URL_PRD,URL_PARTY,URL_ORD_NMAN,URL_ORD_MAN,URL_ORD_STAT,URL_OUTBAL FROM SMART_RETAILO_APPSET" , con);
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

        
        internal void GetSMART_RETAILO_APPSETDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,TOKEN,PRD_FQ,ORD_FQ,PRTY_FQ,ORD_STAT_FQ,OUT_BAL_FQ,URL_PRD,URL_PARTY,URL_ORD_NMAN,URL_ORD_MAN,URL_ORD_STAT,URL_OUTBAL FROM SMART_RETAILO_APPSET WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // When no row has this ID, Read returns false and the first column access below
                // throws. The catch then shows the error, and every field keeps its old value.
                dr.Read();
                // Columns are read by position to match the SELECT list. Position 0 is ID, which
                // is not copied back. NULL becomes an empty string for text columns and 0 for int
                // columns.
                TOKEN = dr[1] == DBNull.Value ? "" : dr[1].ToString();
                PRD_FQ = dr[2] == DBNull.Value ? 0 : (int)dr[2];
                ORD_FQ = dr[3] == DBNull.Value ? 0 : (int)dr[3];
                PRTY_FQ = dr[4] == DBNull.Value ? 0 : (int)dr[4];
                ORD_STAT_FQ = dr[5] == DBNull.Value ? 0 : (int)dr[5];
                OUT_BAL_FQ = dr[6] == DBNull.Value ? 0 : (int)dr[6];
                URL_PRD = dr[7] == DBNull.Value ? "" : dr[7].ToString();
                URL_PARTY =dr[8] == DBNull.Value ? "" : dr[8].ToString();
                URL_ORD_NMAN = dr[9] == DBNull.Value ? "" : dr[9].ToString();
                URL_ORD_MAN = dr[10] == DBNull.Value ? "" : dr[10].ToString();
                URL_ORD_STAT =dr[11] == DBNull.Value ? "" : dr[11].ToString();
                URL_OUTBAL = dr[12] == DBNull.Value ? "" : dr[12].ToString();
                con.Close();

            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        internal int getRecoredCount()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM SMART_RETAILO_APPSET", con);
                con.Open();
                // COUNT yields an int, so the cast from the scalar object holds, and an empty
                // table gives 0.
                i = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        internal int getFirstId()
        {
            int Id = 0;
            try
            {
                // With no ORDER BY, the server decides which row's ID comes back. When the table
                // holds a single row, that row's ID is returned.
                SqlCommand cmd = new SqlCommand("SELECT TOP(1) ID FROM SMART_RETAILO_APPSET", con);
                con.Open();
                object o = cmd.ExecuteScalar();
                con.Close();
                // ExecuteScalar gives null when the table is empty, so Id stays 0 in that case as
                // well as on error.
                if (o != null && o != DBNull.Value)
                {
                    Id = (int)o;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return Id;
        }


        
    }
}
