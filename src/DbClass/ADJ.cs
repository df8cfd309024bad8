/*
 * Maps one row of the ADJ table to public fields and reads or writes it with parameterized SQL. It
 * uses a single SqlConnection taken from clsConMgr when the object is created. Each method opens
 * that connection, runs one command and closes it again, also in its catch block, so calls on the
 * same instance must not overlap. Rows are addressed either by ID or by the pair F_ENTRY and
 * PARENT_ID, which groups rows so they can be listed, joined to their SBT bills or deleted
 * together. Failures return 0 or an empty table. Some methods show the exception text in a message
 * box, while ModifyADJ and DeleteADJ show nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GstBilling.DbClass;

namespace GstBilling.DbClass
{
    public class ADJ
    {
        /// <summary>
        /// This connection is opened and closed by every method and is shared by all calls on this
        /// instance.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID, BILL_ID;
        public decimal ADJ_AMT;
        public string F_ENTRY;
        public int PARENT_ID;

        /// <summary>
        /// Returns the number of inserted rows: 1 on success and 0 when the insert throws. ID is
        /// not filled in, and BILL_ID, ADJ_AMT, F_ENTRY and PARENT_ID are written as they stand.
        /// F_ENTRY must not be null, because a parameter whose value is null is sent without a
        /// value and the command then fails.
        /// </summary>
        internal int SaveADJ()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO ADJ(BILL_ID,ADJ_AMT,F_ENTRY,PARENT_ID) VALUES(@BILL_ID,@ADJ_AMT,@F_ENTRY,@PARENT_ID)", con);
                cmd.Parameters.AddWithValue("@BILL_ID", BILL_ID);
                cmd.Parameters.AddWithValue("@ADJ_AMT", ADJ_AMT);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@PARENT_ID", PARENT_ID);

                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();

            }
            catch (Exception exp)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(exp.ToString());
            }
            return i;
        }

        /// <summary>
        /// Overwrites every column of the row whose ID matches. It returns 0 both when no row
        /// matches and when the command throws, with no message in either case.
        /// </summary>
        internal int ModifyADJ()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE ADJ SET BILL_ID=@BILL_ID,ADJ_AMT=@ADJ_AMT,F_ENTRY=@F_ENTRY,PARENT_ID=@PARENT_ID WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@BILL_ID", BILL_ID);
                cmd.Parameters.AddWithValue("@ADJ_AMT", ADJ_AMT);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@PARENT_ID", PARENT_ID);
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

        internal int DeleteADJ()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM ADJ WHERE ID=@ID", con);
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
        /// Removes every row of one F_ENTRY and PARENT_ID pair and returns how many went, for
        /// example 3 when the pair had three rows.
        /// </summary>
        internal int DeleteADJ_byEntry()
        {
            int i = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM ADJ WHERE F_ENTRY=@F_ENTRY AND PARENT_ID=@PARENT_ID", con);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@PARENT_ID", PARENT_ID);
                con.Open();
                i = cmd.ExecuteNonQuery();
                con.Close();

            }
            catch (Exception er)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(er.ToString());
            }
            return i;
        }

        internal DataTable SelectAllADJ_ByEntry()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,BILL_ID,ADJ_AMT,F_ENTRY,PARENT_ID FROM ADJ WHERE F_ENTRY=@F_ENTRY AND PARENT_ID=@PARENT_ID", con);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@PARENT_ID", PARENT_ID);

                con.Open();
                SqlDataReader sqldr = cmd.ExecuteReader();
                dt.Load(sqldr);
                con.Close();
            }
            catch (Exception er)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(er.ToString());
            }
            return dt;

        }

        /// <summary>
        /// Fills BILL_ID, ADJ_AMT, F_ENTRY and PARENT_ID from the row with this ID; the casts need
        /// int and decimal columns that are not NULL. When no row matches, Read returns false and
        /// reading a column throws. The catch then shows the error, and the fields keep their
        /// earlier values.
        /// </summary>
        internal void GetADJDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,BILL_ID,ADJ_AMT,F_ENTRY,PARENT_ID FROM ADJ WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);

                con.Open();
                SqlDataReader sqldr = cmd.ExecuteReader();
                sqldr.Read();
                BILL_ID = (int)sqldr[1];
                ADJ_AMT = (decimal)sqldr[2];
                F_ENTRY = sqldr[3].ToString();
                PARENT_ID = (int)sqldr[4];

                con.Close();
            }
            catch (Exception er)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(er.ToString());
            }


        }

        /// <summary>
        /// Lists the SBT bills tied to one F_ENTRY and PARENT_ID pair, ordered by BILL_NO, with
        /// F_DATE as dd/mm/yyyy text from style 103. Each row's ADJ_AMT appears as FAT_AMT. BAL is
        /// BIL_TOT_AM minus F_PDAMT minus F_DISC, so 1000, 600 and 50 give 350.
        /// </summary>
        internal DataTable getBillListPlainCreditNoteAdj()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SBT.BILL_NO, CONVERT(VARCHAR(10), SBT.F_DATE, 103) AS F_DATE, SBT.BIL_TOT_AM, SBT.BIL_TOT_AM - SBT.F_PDAMT - SBT.F_DISC AS BAL, SBT.ID,ADJ.ADJ_AMT AS FAT_AMT FROM SBT INNER JOIN ADJ ON SBT.ID = ADJ.BILL_ID " +
                " WHERE ADJ.F_ENTRY=@F_ENTRY AND ADJ.PARENT_ID=@PARENT_ID " +
                " ORDER BY SBT.BILL_NO", con);

                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@PARENT_ID", PARENT_ID);


                con.Open();
                SqlDataReader sqldr = cmd.ExecuteReader();
                dt.Load(sqldr);
                con.Close();
            }
            catch (Exception er)
            {
                con.Close();
                System.Windows.Forms.MessageBox.Show(er.ToString());
            }
            return dt;
        }
    }
}
