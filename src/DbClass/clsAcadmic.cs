/*
 * Reads and writes rows of the MIC table. Callers set the public M_ fields, call one method, and
 * read the result from its return value, from the fields, or from dtAcadmic. Most methods open the
 * connection themselves and close it on success or in their catch, so it must be closed when a
 * method is called; GetAcadmicList leaves opening to SqlDataAdapter.Fill. On failure the methods
 * return 0 or an empty table, and some also show the exception text in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace GstBilling.DbClass
{
    class clsAcadmic
    {
        /// <summary>
        /// Taken once per instance from clsConMgr; every method here runs its command on this one
        /// connection.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public int M_ID;
        public string M_MIC;
        public DateTime M_STDT;
        public DateTime M_ENDDT;
        public bool M_ISCLOSE;
        /// <summary>
        /// Filled by GetAcadmicList and kept between calls, so a bound grid can keep the same
        /// table.
        /// </summary>
        internal DataTable dtAcadmic = new DataTable();
        internal int AddAcadmic()
        {
            int i = 0;
            try
            {
                // OUTPUT INSERTED.M_ID returns the M_ID of the new row as the scalar result, and
                // that value is returned; 0 means the insert failed.
                SqlCommand cmdsave = new SqlCommand("INSERT INTO [MIC]([M_MIC],[M_STDT],[M_ENDDT],[M_ISCLOSE]) output INSERTED.M_ID VALUES(@M_MIC,@M_STDT,@M_ENDDT,@M_ISCLOSE)", con);
                cmdsave.Parameters.AddWithValue("@M_MIC", M_MIC);
                cmdsave.Parameters.AddWithValue("@M_STDT", M_STDT);
                cmdsave.Parameters.AddWithValue("@M_ENDDT", M_ENDDT);
                cmdsave.Parameters.AddWithValue("@M_ISCLOSE", M_ISCLOSE);
                con.Open();
                i =(int)cmdsave.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing in the catch lets the next call open the connection again.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        internal int ModifyAcadmic()
        {
            int i = 0;
            try
            {
                SqlCommand cmdmodify = new SqlCommand("UPDATE [MIC] SET [M_MIC] = @M_MIC,[M_STDT] = @M_STDT,[M_ENDDT] = @M_ENDDT,[M_ISCLOSE]=@M_ISCLOSE WHERE [M_ID]=@M_ID", con);
                cmdmodify.Parameters.AddWithValue("@M_MIC", M_MIC);
                cmdmodify.Parameters.AddWithValue("@M_STDT", M_STDT);
                cmdmodify.Parameters.AddWithValue("@M_ENDDT", M_ENDDT);
                cmdmodify.Parameters.AddWithValue("@M_ISCLOSE", M_ISCLOSE);
                cmdmodify.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                // ExecuteNonQuery returns the number of updated rows, so 0 means no row has this
                // M_ID or the update failed; errors here are not shown.
                i = cmdmodify.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return i;
        }

      
        internal void GetAcdmicById()
        {
            try
            {
                // Columns are read by position, so this relies on SELECT * returning M_ID, M_MIC,
                // M_STDT, M_ENDDT, M_ISCLOSE in that order.
                SqlCommand cmdacadmic = new SqlCommand("SELECT * FROM [MIC] WHERE [M_ID]=@M_ID", con);
                cmdacadmic.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                SqlDataReader sdracadmic = cmdacadmic.ExecuteReader();
                // If no row matches, the reads below throw, the catch shows the error, and the
                // fields keep their old values.
                sdracadmic.Read();
                M_MIC = sdracadmic[1].ToString();
                M_STDT =(DateTime) sdracadmic[2];
                M_ENDDT = (DateTime)sdracadmic[3];
                M_ISCLOSE = (bool)sdracadmic[4];
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        internal void GetAcadmicList()
        {
            try
            {
                // Clear removes the rows but keeps the columns, so a refill does not add rows on
                // top of the old ones.
                dtAcadmic.Clear();
                // Style 103 turns the dates into dd/mm/yyyy text, so sorting is done in SQL on the
                // real M_STDT, newest first; this method shows no message on errors.
                SqlDataAdapter sdaacadmiclist = new SqlDataAdapter("SELECT M_ID,M_MIC,CONVERT(NVARCHAR(10),M_STDT,103),CONVERT(NVARCHAR(10),M_ENDDT,103),M_ISCLOSE FROM MIC ORDER BY M_STDT DESC", con);
                sdaacadmiclist.Fill(dtAcadmic);
            }
            catch
            {
            }
        }
        internal DataTable GetAllActiveAcdmicList()
        {
            DataTable dt = new DataTable();
            try
            {
                // The filter uses the current M_ISCLOSE field, so callers set it to false for open
                // periods or to true for closed ones.
                SqlCommand cmdacdmiclist = new SqlCommand("SELECT M_ID,M_MIC FROM MIC WHERE M_ISCLOSE=@M_ISCLOSE ORDER BY M_STDT DESC", con);
                cmdacdmiclist.Parameters.AddWithValue("@M_ISCLOSE", M_ISCLOSE);
                con.Open();
                SqlDataReader sdracdmic = cmdacdmiclist.ExecuteReader();
                // Load reads the whole result, so the table holds the M_ID and M_MIC columns named
                // by the query.
                dt.Load(sdracdmic);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }
        internal DataTable GetAllActiveAcdmicListOriginalDate()
        {
            DataTable dt = new DataTable();
            try
            {
                // This query always filters on M_ISCLOSE = false and returns every column with the
                // dates still as DateTime values; it has no ORDER BY.
                SqlCommand cmdacdmiclist = new SqlCommand("SELECT * FROM MIC WHERE M_ISCLOSE=@M_ISCLOSE", con);
                cmdacdmiclist.Parameters.AddWithValue("@M_ISCLOSE", false);
                con.Open();
                SqlDataReader sdracdmic = cmdacdmiclist.ExecuteReader();
                dt.Load(sdracdmic);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }
        internal int getIdByDate()
        {
            int id = 0;
            try
            {
                SqlCommand cmdmonth = new SqlCommand("SELECT M_ID FROM MIC WHERE M_STDT=@M_STDT AND M_ENDDT=@M_ENDDT", con);
                cmdmonth.Parameters.AddWithValue("@M_STDT", M_STDT);
                cmdmonth.Parameters.AddWithValue("@M_ENDDT", M_ENDDT);

                con.Open();
                SqlDataReader sdrmonth = cmdmonth.ExecuteReader();
                sdrmonth.Read();
                // Read is called before the HasRows check, so when no period has these exact
                // dates, id stays 0; when several match, the first row read gives the id.
                if (sdrmonth.HasRows)
                {
                    id = (int)sdrmonth[0];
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
        internal int getIdByTxt()
        {
            int id = 0;
            try
            {
                SqlCommand cmdmonth = new SqlCommand("SELECT M_ID FROM MIC WHERE M_MIC=@M_MIC", con);
                cmdmonth.Parameters.AddWithValue("@M_MIC", M_MIC);             
                con.Open();
                SqlDataReader sdrmonth = cmdmonth.ExecuteReader();
                sdrmonth.Read();
                // Matching is on the exact M_MIC text; 0 is returned when no row has it.
                if (sdrmonth.HasRows)
                {
                    id =(int) sdrmonth[0];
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
        internal int getCountId()
        {
            int id = 0;
            try
            {
                SqlCommand cmdmonth = new SqlCommand("SELECT COUNT(M_ID) FROM MIC WHERE M_MIC=@M_MIC AND M_STDT=@M_STDT AND M_ENDDT=@M_ENDDT", con);
                cmdmonth.Parameters.AddWithValue("@M_MIC", M_MIC);
                cmdmonth.Parameters.AddWithValue("@M_STDT", M_STDT);
                cmdmonth.Parameters.AddWithValue("@M_ENDDT", M_ENDDT);
                con.Open();
                // COUNT always returns one row, so ExecuteScalar gives an int; a value above 0
                // means a row with the same text and both dates exists.
                id = (int)cmdmonth.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return id;
        }
        internal int getMaxId()
        {
            int id = 0;
            try
            {
                SqlCommand cmdmonth = new SqlCommand("SELECT MAX(M_ID) FROM MIC ", con);
                con.Open();
                SqlDataReader sdrmonth = cmdmonth.ExecuteReader();
                sdrmonth.Read();
                // MAX over an empty table returns one NULL row, so the DBNull check keeps id at 0
                // and avoids a failed cast.
                if (sdrmonth.HasRows && sdrmonth[0] != DBNull.Value)
                {
                    id = (int)sdrmonth[0];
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
