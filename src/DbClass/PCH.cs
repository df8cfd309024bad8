/*
 * Maps one PCH row to public fields and runs its SQL through a connection taken from clsConMgr
 * when the object is created. Callers set the fields a method reads, such as ID for update, delete
 * and lookup, or BNAME_ID, F_DATE, F_CHQNO, M_ID and BANK_ID for the queries, and then call it.
 * Each method opens the connection, runs one command and closes it again, also in its catch.
 * Failures show as 0, an empty table or unchanged fields, and a message box appears only from
 * SavePCH, ModifyPCH and getAllCheque.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using GstBilling;


namespace GstBilling.DbClass
{
    public class PCH
    {
        /// <summary>
        /// Shared by every method of this instance, each of which opens it just before its command
        /// and closes it afterwards.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        public int ID;
        public int M_ID;
        public int BNAME_ID;
        public DateTime F_DATE;
        public int PIT_ID;
        public string ENTRY;
        /// <summary>
        /// Written as a one-character string and read back as the first character of the column
        /// text.
        /// </summary>
        public char DBT_CDT;
        public decimal F_AMOUNT;
        public string F_CHQNO;
        /// <summary>
        /// Null is sent to the database as DBNull, and the lookup by ID maps DBNull back to null.
        /// </summary>
        public int? BANK_ID;
        public decimal F_DISC;
        public decimal F_INTE;
        public decimal F_BPL;

        // INSERT NEW RECORD
        internal int SavePCH()
        {
            int retVal = 0;
            try
            {
                // The OUTPUT INSERTED.ID clause makes the insert return the new row's ID as a
                // single value, which ExecuteScalar reads.
                SqlCommand cmd = new SqlCommand("INSERT INTO PCH(M_ID,BNAME_ID,F_DATE,PIT_ID,ENTRY,DBT_CDT,F_AMOUNT,F_CHQNO,BANK_ID,F_DISC,F_INTE,F_BPL) output INSERTED.ID   VALUES(@M_ID,@BNAME_ID,@F_DATE,@PIT_ID,@ENTRY,@DBT_CDT,@F_AMOUNT,@F_CHQNO,@BANK_ID,@F_DISC,@F_INTE,@F_BPL)", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@PIT_ID", PIT_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT.ToString());
                cmd.Parameters.AddWithValue("@F_AMOUNT", F_AMOUNT);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                // A null must go in as DBNull.Value, because a parameter added with a plain null
                // value is treated as not supplied.
                cmd.Parameters.AddWithValue("@BANK_ID", (BANK_ID == null ? (object)DBNull.Value : BANK_ID));
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_INTE", F_INTE);
                cmd.Parameters.AddWithValue("@F_BPL", F_BPL);
                con.Open();
                // The cast expects an int ID; if anything in the try fails, retVal stays 0.
                retVal = (Int32)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here leaves the connection ready to be opened by the next call on this
                // instance.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        // UPDATE SPECIFIC RECORD
        internal int ModifyPCH()
        {
            int retVal = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE PCH SET M_ID=@M_ID,BNAME_ID=@BNAME_ID,F_DATE=@F_DATE,PIT_ID=@PIT_ID,ENTRY=@ENTRY,DBT_CDT=@DBT_CDT,F_AMOUNT=@F_AMOUNT,F_CHQNO=@F_CHQNO,BANK_ID=@BANK_ID,F_DISC=@F_DISC,F_INTE=@F_INTE,F_BPL=@F_BPL WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@PIT_ID", PIT_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@DBT_CDT", DBT_CDT.ToString());
                cmd.Parameters.AddWithValue("@F_AMOUNT", F_AMOUNT);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@BANK_ID", (BANK_ID == null ? (object)DBNull.Value : BANK_ID));
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_INTE", F_INTE);
                cmd.Parameters.AddWithValue("@F_BPL", F_BPL);
                con.Open();
                // Rows affected: 1 when a row with this ID exists, 0 when none does or the update
                // failed.
                retVal = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retVal;
        }

        // DELETE SPECIFIC RECORD
        internal int DeletePCH()
        {
            int retVal = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM PCH WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                // As with the update, 0 means no row had this ID or the delete failed; this catch
                // shows no message.
                retVal = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return retVal;
        }

        // RETRIVE ALL RECORDS
        internal DataTable SelectAllPCH()
        {
            DataTable table = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,BNAME_ID,F_DATE,PIT_ID,ENTRY,DBT_CDT,F_AMOUNT,F_CHQNO,BANK_ID,F_DISC,F_INTE,F_BPL FROM PCH", con);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                // DataTable.Load takes column names and types from the reader, so callers get the
                // thirteen selected columns by name.
                table.Load(rdr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return table;
        }

        //RETRIVE RECORD BY ID
        internal void GetPCHDetailByID()
        {
            try
            {
                // Columns are read below by position, so indexes 1 to 12 follow the order of this
                // SELECT list and must change with it.
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,BNAME_ID,F_DATE,PIT_ID,ENTRY,DBT_CDT,F_AMOUNT,F_CHQNO,BANK_ID,F_DISC,F_INTE,F_BPL FROM PCH WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // When no row matches, Read returns false, the first column access throws, and the
                // catch leaves every field unchanged.
                dr.Read();
                M_ID = (Int32)dr[1];
                BNAME_ID = (Int32)dr[2];
                F_DATE = (DateTime)dr[3];
                PIT_ID = (Int32)dr[4];
                ENTRY = dr[5].ToString();
                // An empty DBT_CDT text would throw here, leaving the fields after ENTRY not
                // updated.
                DBT_CDT = dr[6].ToString()[0];
                F_AMOUNT = (decimal)dr[7];
                F_CHQNO = dr[8].ToString();
                // BANK_ID is set from the column when it has a value and cleared to null for a
                // cash row.
                if (dr[9] != DBNull.Value)
                {
                    BANK_ID = (Int32)dr[9];
                }
                else
                {
                    BANK_ID = null;
                }
                F_DISC = (decimal)dr[10];
                F_INTE = (decimal)dr[11];
                F_BPL = (decimal)dr[12];
                con.Close();
            }
            catch
            {
                con.Close();
            }
        }

        internal DataTable getAllPchForCashPaidToSupplier()
        {
            DataTable table = new DataTable();
            try
            {
                // Returns the PCH rows matching BNAME_ID, F_DATE and F_CHQNO, each joined to its
                // PIT row and that row's AMS row, ordered by PCH.ID. NDR joins the AMS name and
                // address with a comma, and BALAMT is INV_TOT_AM minus F_PDAMT, so 1000 and 400
                // give 600. The inner joins drop PCH rows that have no matching PIT or AMS row.
                SqlCommand cmd = new SqlCommand("SELECT  (AMS.A_NAME+', '+AMS.A_ADR) AS NDR, PIT.INVOICE_NO, PIT.INV_TOT_AM, (PIT.INV_TOT_AM- PIT.F_PDAMT) AS BALAMT , PCH.F_AMOUNT, PCH.F_DISC, PCH.ID AS [PCH_ID], PIT.ID AS [PIT_ID],AMS.ID AS [AMS_ID] FROM  PCH INNER JOIN PIT ON PCH.PIT_ID = PIT.ID INNER JOIN AMS ON PIT.AMS_ID = AMS.ID WHERE PCH.BNAME_ID=@BNAME_ID AND PCH.F_DATE=@F_DATE AND PCH.F_CHQNO=@F_CHQNO ORDER BY PCH.ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                table.Load(rdr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return table;
        }

        internal DataTable getAllPchForChequeIssueToSupplier()
        {
            DataTable table = new DataTable();
            try
            {
                // Same as getAllPchForCashPaidToSupplier, with an extra BANK_ID filter and the
                // F_INTE and F_BPL columns.
                SqlCommand cmd = new SqlCommand("SELECT  (AMS.A_NAME+', '+AMS.A_ADR) AS NDR, PIT.INVOICE_NO, PIT.INV_TOT_AM, (PIT.INV_TOT_AM- PIT.F_PDAMT) AS BALAMT , PCH.F_AMOUNT, PCH.F_DISC, PCH.ID AS [PCH_ID], PIT.ID AS [PIT_ID],AMS.ID AS [AMS_ID],PCH.F_INTE,PCH.F_BPL FROM  PCH INNER JOIN PIT ON PCH.PIT_ID = PIT.ID INNER JOIN AMS ON PIT.AMS_ID = AMS.ID WHERE PCH.BNAME_ID=@BNAME_ID AND PCH.F_DATE=@F_DATE AND PCH.F_CHQNO=@F_CHQNO AND PCH.BANK_ID=@BANK_ID ORDER BY PCH.ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                cmd.Parameters.AddWithValue("@BANK_ID", BANK_ID);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                table.Load(rdr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return table;
        }


        // RETRIVE ALL RECORDS
        internal DataTable SelectAllPCH_QuestionMark_ChqIssueToParty()
        {
            DataTable table = new DataTable();
            try
            {
                // Groups the PCH rows of one M_ID and BNAME_ID into one row per date, F_CHQNO and
                // pair of AMS rows, summing the four amount columns. AMS is joined twice, through
                // PIT for PADR and through BANK_ID for BADR, so rows with a null BANK_ID drop out.
                // F_DATE comes back as dd/mm/yyyy text from style 103, while ordering uses the
                // date value, newest first.
                SqlCommand cmd = new SqlCommand("SELECT CONVERT(VARCHAR(10),PCH.F_DATE,103) AS F_DATE,(AMS.A_NAME) AS PADR,AMS.ID AS AMS_ID, (AMS_1.A_NAME) AS BADR,AMS_1.ID AS BNK_ID, PCH.F_CHQNO, SUM(PCH.F_AMOUNT) AS F_AMOUNT, SUM(PCH.F_DISC) AS F_DISC, SUM(PCH.F_INTE) AS F_INTE, SUM(PCH.F_BPL) AS F_BPL FROM PCH INNER JOIN PIT ON PCH.PIT_ID = PIT.ID INNER JOIN AMS ON PIT.AMS_ID = AMS.ID INNER JOIN AMS AS AMS_1 ON PCH.BANK_ID = AMS_1.ID  WHERE PCH.M_ID=@M_ID AND PCH.BNAME_ID=@BNAME_ID GROUP BY PCH.F_DATE,AMS.A_NAME,AMS.ID,AMS_1.ID,AMS_1.A_NAME,PCH.F_CHQNO ORDER BY CONVERT(DATETIME,PCH.F_DATE) DESC ", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                table.Load(rdr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return table;
        }

        internal DataTable getAllCheque()
        {
            DataTable table = new DataTable();
            try
            {
                // One row comes back for each PCH row with this F_CHQNO under the same M_ID and
                // BNAME_ID, so an empty table means none exists yet.
                SqlCommand cmd = new SqlCommand("SELECT F_CHQNO FROM PCH WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_CHQNO=@F_CHQNO", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                table.Load(rdr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return table;
        }

    }
}
