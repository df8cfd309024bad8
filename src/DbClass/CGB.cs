/*
 * Maps rows of the CGB table to public fields on one object and runs insert, update, delete and
 * select commands against them through the connection held in con. Callers fill the fields first
 * and then call a method, which opens the connection, runs one command and closes it again. On any
 * exception a method closes the connection, shows the exception text in a message box and returns
 * instead of throwing. A group of rows is picked by voucher number, voucher date, bill number and
 * bill date: DeleteCGB and the two join queries act on a whole group, while ModifyCGB and
 * GetCGBDetailByID act on one ID.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using GstBilling.DbClass;
namespace GstBilling.DbClass
{
    public class CGB
    {
        /// <summary>
        /// Created once per CGB instance and shared by every method; each method opens and closes
        /// it itself, so calls on one instance must not overlap, since Open on an already open
        /// SqlConnection throws and the catch turns that into a message box.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        /// <summary>
        /// Key for ModifyCGB and GetCGBDetailByID; SaveCGB leaves ID out of its column list and
        /// never sets this field, so after a save it still holds whatever the caller put there.
        /// </summary>
        public int ID;
        public string VOUCHER_NO;
        public DateTime? VOUCHER_DATE;
        public string BILL_NO;
        public DateTime? BILL_DATE;
        public DateTime? ST_DT;
        public DateTime? ENDDT;
        public decimal AMOUNT;
        public int? SBT_ID;
        public int? AMS_ID;
        public string STATION;

        /// <summary>
        /// Inserts one row built from the current fields and returns the rows-affected count: 1
        /// when the insert succeeds, 0 when it fails and the error has been shown.
        /// </summary>
        internal int SaveCGB()
        {
            int count = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO CGB(STATION,VOUCHER_NO,VOUCHER_DATE,BILL_NO,BILL_DATE,ST_DT,ENDDT,AMOUNT,SBT_ID,AMS_ID) VALUES(@STATION,@VOUCHER_NO,@VOUCHER_DATE,@BILL_NO,@BILL_DATE,@ST_DT,@ENDDT,@AMOUNT,@SBT_ID,@AMS_ID)", con);
                cmd.Parameters.AddWithValue("@VOUCHER_NO", VOUCHER_NO);
                cmd.Parameters.AddWithValue("@VOUCHER_DATE", VOUCHER_DATE);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                cmd.Parameters.AddWithValue("@BILL_DATE", BILL_DATE);
                cmd.Parameters.AddWithValue("@ST_DT", ST_DT);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                // An empty AMS_ID is sent as DBNull.Value so the column is written as SQL NULL.
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID.HasValue ? (object)AMS_ID : DBNull.Value);
                cmd.Parameters.AddWithValue("@STATION", STATION);

                // The connection stays open only around the command; the catch closes it again,
                // and SqlConnection.Close on a closed connection is allowed, so the catch can call
                // it whether or not Open succeeded.
                con.Open();
                count = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return (count);
        }

        /// <summary>
        /// Overwrites every column except ID of the row whose ID matches the ID field; returns 0
        /// when no row has that ID or when the command fails.
        /// </summary>
        internal int ModifyCGB()
        {
            int count = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE CGB SET STATION=@STATION,VOUCHER_NO=@VOUCHER_NO,VOUCHER_DATE=@VOUCHER_DATE,BILL_NO=@BILL_NO,BILL_DATE=@BILL_DATE,ST_DT=@ST_DT,ENDDT=@ENDDT,AMOUNT=@AMOUNT,SBT_ID=@SBT_ID,AMS_ID=@AMS_ID WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@VOUCHER_NO", VOUCHER_NO);
                cmd.Parameters.AddWithValue("@VOUCHER_DATE", VOUCHER_DATE);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                cmd.Parameters.AddWithValue("@BILL_DATE", BILL_DATE);
                cmd.Parameters.AddWithValue("@ST_DT", ST_DT);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID.HasValue ? (object)AMS_ID : DBNull.Value);
                cmd.Parameters.AddWithValue("@STATION", STATION);

                con.Open();
                count = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return (count);
        }

        /// <summary>
        /// Removes every row that shares all four group values, not only one; for example, a group
        /// holding three bills returns 3.
        /// </summary>
        internal int DeleteCGB()
        {
            int count = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM CGB WHERE VOUCHER_NO=@VOUCHER_NO AND VOUCHER_DATE=@VOUCHER_DATE AND BILL_NO=@BILL_NO AND BILL_DATE=@BILL_DATE", con);
                cmd.Parameters.AddWithValue("@VOUCHER_NO", VOUCHER_NO);
                cmd.Parameters.AddWithValue("@VOUCHER_DATE", VOUCHER_DATE);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                cmd.Parameters.AddWithValue("@BILL_DATE", BILL_DATE);
                con.Open();
                count = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return (count);
        }

        /// <summary>
        /// DataTable.Load keeps the SQL column types, so the dates here stay DateTime values,
        /// unlike the text dates from getQuestionMark.
        /// </summary>
        internal DataTable SelectAllCGB()
        {
            DataTable dtbl = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,VOUCHER_NO,VOUCHER_DATE,BILL_NO,BILL_DATE,ST_DT,ENDDT,AMOUNT,SBT_ID,AMS_ID,STATION FROM CGB", con);
                
                con.Open();
                SqlDataReader sqlReader = cmd.ExecuteReader();
                dtbl.Load(sqlReader);
                con.Close();
            }
            catch(Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dtbl;
        }
        /// <summary>
        /// Returns the SBT bills of one group with the person data from AMS, numbered 1, 2, 3 in
        /// BILL_NO order in column sl, with style 103 turning F_DATE into dd/mm/yyyy text. The
        /// inner joins drop any CGB row whose SBT_ID has no SBT row, or whose SBT row has no
        /// matching AMS row.
        /// </summary>
        internal DataTable getSelected()
        {
            DataTable dtbl = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT "
         + " ROW_NUMBER() Over (Order by SBT.BILL_NO) As [sl], SBT.BILL_NO AS [billNo], CONVERT(VARCHAR(10),SBT.F_DATE,103) AS [date], AMS.A_NAME AS [pname], AMS.A_OTHRID AS [cardNo], "
         + " SBT.F_DIAGNOSIS AS [digno], SBT.BIL_TOT_AM AS [amt] FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID  "
         + " INNER JOIN CGB ON SBT.ID = CGB.SBT_ID WHERE CGB.VOUCHER_NO=@VOUCHER_NO AND CGB.VOUCHER_DATE=@VOUCHER_DATE AND CGB.BILL_NO=@BILL_NO AND CGB.BILL_DATE=@BILL_DATE", con);

                    cmd.Parameters.AddWithValue("@VOUCHER_NO", VOUCHER_NO);
                    cmd.Parameters.AddWithValue("@VOUCHER_DATE", VOUCHER_DATE);
                    cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                    cmd.Parameters.AddWithValue("@BILL_DATE", BILL_DATE);
                    con.Open();
                    SqlDataReader sqlReader = cmd.ExecuteReader();
                dtbl.Load(sqlReader);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dtbl;
        }

        /// <summary>
        /// Same joins and group filter as getSelected, but adds SBT.ID, keeps the source column
        /// names and has no row number.
        /// </summary>
        internal DataTable getBillsQuestion()
        {
            DataTable dtbl = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT "
         + " SBT.ID, SBT.BILL_NO, CONVERT(VARCHAR(10),SBT.F_DATE,103) AS [F_DATE], AMS.A_NAME, AMS.A_OTHRID, "
         + " SBT.F_DIAGNOSIS, SBT.BIL_TOT_AM FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID  "
         + " INNER JOIN CGB ON SBT.ID = CGB.SBT_ID  WHERE CGB.VOUCHER_NO=@VOUCHER_NO AND CGB.VOUCHER_DATE=@VOUCHER_DATE AND CGB.BILL_NO=@BILL_NO AND CGB.BILL_DATE=@BILL_DATE", con);

                    cmd.Parameters.AddWithValue("@VOUCHER_NO", VOUCHER_NO);
                    cmd.Parameters.AddWithValue("@VOUCHER_DATE", VOUCHER_DATE);
                    cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                    cmd.Parameters.AddWithValue("@BILL_DATE", BILL_DATE);
                    con.Open();
                SqlDataReader sqlReader = cmd.ExecuteReader();
                dtbl.Load(sqlReader);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dtbl;
        }
        /// <summary>
        /// Runs over the whole table with no filter; all four dates come back as dd/mm/yyyy
        /// strings, so sorting on those columns in the returned table compares text, not dates.
        /// </summary>
        internal DataTable getQuestionMark()
        {
            DataTable dtbl = new DataTable();
            try
            {
                // DISTINCT collapses the per-bill rows into one line per claim. AMOUNT, STATION and
                // the period are part of the DISTINCT, so rows in one group that differ in any of
                // them show as separate lines.
                SqlCommand cmd = new SqlCommand("SELECT "
         + " DISTINCT VOUCHER_NO,CONVERT(VARCHAR(10),VOUCHER_DATE,103) AS VOUCHER_DATE,BILL_NO,CONVERT(VARCHAR(10),BILL_DATE,103) AS BILL_DATE, AMOUNT, STATION, CONVERT(VARCHAR(10),ST_DT,103) AS ST_DT, CONVERT(VARCHAR(10),ENDDT,103) AS ENDDT FROM CGB", con);

                con.Open();
                SqlDataReader sqlReader = cmd.ExecuteReader();
                dtbl.Load(sqlReader);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dtbl;
        }

        /// <summary>
        /// Loads the fields from the row whose ID matches the ID field; callers learn of failure
        /// only through the message box, since nothing is returned.
        /// </summary>
        internal void GetCGBDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,VOUCHER_NO,VOUCHER_DATE,BILL_NO,BILL_DATE,ST_DT,ENDDT,AMOUNT,SBT_ID,AMS_ID,STATION FROM CGB WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader sqlReader = cmd.ExecuteReader();
                // The result of Read is not checked: when no row has this ID, the first column
                // access throws, the catch shows it, and every field keeps its earlier value.
                sqlReader.Read();
                VOUCHER_NO = sqlReader["VOUCHER_NO"].ToString();
                // These direct casts need non-NULL values; a NULL date or amount throws
                // InvalidCastException, so fields assigned before it hold the new row's values
                // while later ones keep their old values.
                VOUCHER_DATE = (DateTime)sqlReader["VOUCHER_DATE"];
                BILL_NO = sqlReader["BILL_NO"].ToString();
                BILL_DATE = (DateTime)sqlReader["BILL_DATE"];
                ST_DT = (DateTime)sqlReader["ST_DT"];
                ENDDT = (DateTime)sqlReader["ENDDT"];
                AMOUNT = (decimal)sqlReader["AMOUNT"];
                SBT_ID = sqlReader["SBT_ID"] != DBNull.Value ? (int?)sqlReader["SBT_ID"] : null;
                AMS_ID = sqlReader["AMS_ID"] != DBNull.Value ? (int?)sqlReader["AMS_ID"] : null;
                // A NULL station becomes an empty string, not null, so callers can use STATION
                // without a null check after this method.
                STATION = sqlReader["STATION"] != DBNull.Value ? sqlReader["STATION"].ToString() : "";
                con.Close();
            }
            catch(Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
