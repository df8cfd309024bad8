/*
 * Maps rows of the TPT table to the public fields of one object and moves them to and from SQL
 * Server over a single connection taken from clsConMgr.GetConnecion when the object is built. A
 * caller fills the fields, then calls the save, modify or delete method. That method binds the
 * fields as named parameters and returns the affected row count, or 0 after showing any exception
 * in a message box. The two GetTPTDetail methods work the other way, copying one matching row back
 * into the fields by column position. The other methods return DataTables: the lines for a TBT_ID,
 * the latest line for a PMS_ID and AMS_ID pair, or the whole table. Every method opens the shared
 * connection itself and closes it on both the success and the catch path, so calls on one instance
 * have to run one at a time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    public class TPT
    {
        /// <summary>
        /// Obtained once per instance and shared by every method. Each method opens it just before
        /// executing and closes it afterwards. Opening it again while it is still open would throw,
        /// so no call may overlap another on the same instance.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Key of the row. ModifyTPT, DeleteTPT and GetTPTDetailByID select on it. SaveTPT does not
        /// send it, and GetTPTDetailBy_TBT_ID overwrites it.
        /// </summary>
        public int ID;
        /// <summary>
        /// The nullable fields TBT_ID, F_DATE and PMS_ID are written as SQL NULL when unset. TBT_ID
        /// also picks the rows for the delete and select methods that filter on it.
        /// </summary>
        public Nullable<int> TBT_ID;
        public Nullable<DateTime> F_DATE;
        public string BILL_NO;
        public Nullable<int> PMS_ID;
        public string BAT_NO;
        public decimal S_QNT;
        /// <summary>
        /// Quantity held as text, unlike the decimal S_QNT. Both are stored exactly as given.
        /// </summary>
        public string F_QNT;
        public decimal AMOUNT;
        public decimal F_DISC;
        public decimal F_DISC_2;
        public decimal F_RATE;
        public decimal F_STRATE;
        public decimal F_TRADE;
        public decimal F_MRP;
        /// <summary>
        /// The char fields F_STTYPE, F_WHATTODO and F_BILLTYPE are sent as one-character strings
        /// through ToString and read back with Convert.ToChar.
        /// </summary>
        public char F_STTYPE;
        public string F_PDEAL;
        public int AMS_ID;
        public string F_EXPDT;
        public Boolean F_CANCEL;
        public int F_RECSTO;
        public char F_WHATTODO;
        public char F_BILLTYPE;
        public string P_DEAL;
        public decimal F_CGSTRATE;
        public decimal F_SGSTRATE;
        public decimal F_CGSTAMT;
        public decimal F_SGSTAMT;
        public string F_HSN;
        public int M_ID;
        public decimal F_CGST;
        public decimal F_SGST;

        /// <summary>
        /// Inserts the fields as a new row and leaves ID for the database to assign. M_ID, F_CGST
        /// and F_SGST lead the column list, but parameters bind by name, so the order of the
        /// AddWithValue calls need not match it. Returns the rows affected, which is 1 for a normal
        /// insert, or 0 if anything throws.
        /// </summary>
        internal int SaveTPT()
        {
            int i = 0;
            try
            {
                SqlCommand scmd = new SqlCommand("INSERT INTO TPT(F_CGST,F_SGST,M_ID,TBT_ID,F_DATE,BILL_NO,PMS_ID,BAT_NO,S_QNT,F_QNT,AMOUNT,F_DISC,F_DISC_2,F_RATE,F_STRATE,F_TRADE,F_MRP,F_STTYPE,F_PDEAL,AMS_ID,F_EXPDT,F_CANCEL,F_RECSTO,F_WHATTODO,F_BILLTYPE,P_DEAL,F_CGSTRATE,F_SGSTRATE,F_CGSTAMT,F_SGSTAMT,F_HSN) VALUES(" + "@F_CGST,@F_SGST,@M_ID,@TBT_ID,@F_DATE,@BILL_NO,@PMS_ID,@BAT_NO,@S_QNT,@F_QNT,@AMOUNT,@F_DISC,@F_DISC_2,@F_RATE,@F_STRATE,@F_TRADE,@F_MRP,@F_STTYPE,@F_PDEAL,@AMS_ID,@F_EXPDT,@F_CANCEL,@F_RECSTO,@F_WHATTODO,@F_BILLTYPE,@P_DEAL,@F_CGSTRATE,@F_SGSTRATE,@F_CGSTAMT,@F_SGSTAMT,@F_HSN)", con);
                // A nullable field left null is passed as DBNull.
                scmd.Parameters.AddWithValue("@TBT_ID", (object)TBT_ID ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@F_DATE", (object)F_DATE ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@BILL_NO", (object)BILL_NO ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@PMS_ID", (object)PMS_ID ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@BAT_NO", (object)BAT_NO ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@S_QNT", S_QNT);
                scmd.Parameters.AddWithValue("@F_QNT", F_QNT);
                scmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                scmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                scmd.Parameters.AddWithValue("@F_DISC_2", F_DISC_2);
                scmd.Parameters.AddWithValue("@F_RATE", F_RATE);
                scmd.Parameters.AddWithValue("@F_STRATE", F_STRATE);
                scmd.Parameters.AddWithValue("@F_TRADE", F_TRADE);
                scmd.Parameters.AddWithValue("@F_MRP", F_MRP);
                scmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
                scmd.Parameters.AddWithValue("@F_PDEAL", F_PDEAL);
                scmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                scmd.Parameters.AddWithValue("@F_EXPDT", F_EXPDT);
                scmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                scmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
                scmd.Parameters.AddWithValue("@F_WHATTODO", F_WHATTODO.ToString());
                scmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                scmd.Parameters.AddWithValue("@P_DEAL", P_DEAL);
                scmd.Parameters.AddWithValue("@F_CGSTRATE", F_CGSTRATE);
                scmd.Parameters.AddWithValue("@F_SGSTRATE", F_SGSTRATE);
                scmd.Parameters.AddWithValue("@F_CGSTAMT", F_CGSTAMT);
                scmd.Parameters.AddWithValue("@F_SGSTAMT", F_SGSTAMT);
                scmd.Parameters.AddWithValue("@F_HSN", F_HSN);
                scmd.Parameters.AddWithValue("@M_ID", M_ID);
                scmd.Parameters.AddWithValue("@F_CGST", F_CGST);
                scmd.Parameters.AddWithValue("@F_SGST", F_SGST);

                // The connection is opened only after every parameter is bound, so it stays open
                // just for the execute.
                con.Open();
                i = scmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here keeps the shared connection usable by the next call. The exception
                // text goes to the user and is not rethrown, so callers see only the 0 result.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return i;
        }

        /// <summary>
        /// Overwrites every column except ID in the row whose ID equals the ID field, using the
        /// same bindings as SaveTPT. Returns 0 when no row has that ID or when an exception is
        /// caught, otherwise 1.
        /// </summary>
        internal int ModifyTPT()
        {
            int i = 0;
            try
            {
                SqlCommand scmd = new SqlCommand("UPDATE TPT SET F_CGST=@F_CGST,F_SGST=@F_SGST,M_ID=@M_ID,TBT_ID=@TBT_ID,F_DATE=@F_DATE,BILL_NO=@BILL_NO,PMS_ID=@PMS_ID,BAT_NO=@BAT_NO,S_QNT=@S_QNT,F_QNT=@F_QNT,AMOUNT=@AMOUNT,F_DISC=@F_DISC,F_DISC_2=@F_DISC_2,F_RATE=@F_RATE,F_STRATE=@F_STRATE,F_TRADE=@F_TRADE,F_MRP=@F_MRP,F_STTYPE=@F_STTYPE,F_PDEAL=@F_PDEAL,AMS_ID=@AMS_ID,F_EXPDT=@F_EXPDT,F_CANCEL=@F_CANCEL,F_RECSTO=@F_RECSTO,F_WHATTODO=@F_WHATTODO,F_BILLTYPE=@F_BILLTYPE,P_DEAL=@P_DEAL,F_CGSTRATE=@F_CGSTRATE,F_SGSTRATE=@F_SGSTRATE,F_CGSTAMT=@F_CGSTAMT,F_SGSTAMT=@F_SGSTAMT,F_HSN=@F_HSN WHERE ID=@ID", con);
                scmd.Parameters.AddWithValue("@ID", ID);
                scmd.Parameters.AddWithValue("@TBT_ID", (object)TBT_ID ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@F_DATE", (object)F_DATE ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@BILL_NO", (object)BILL_NO ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@PMS_ID", (object)PMS_ID ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@BAT_NO", (object)BAT_NO ?? DBNull.Value);
                scmd.Parameters.AddWithValue("@S_QNT", S_QNT);
                scmd.Parameters.AddWithValue("@F_QNT", F_QNT);
                scmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                scmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                scmd.Parameters.AddWithValue("@F_DISC_2", F_DISC_2);
                scmd.Parameters.AddWithValue("@F_RATE", F_RATE);
                scmd.Parameters.AddWithValue("@F_STRATE", F_STRATE);
                scmd.Parameters.AddWithValue("@F_TRADE", F_TRADE);
                scmd.Parameters.AddWithValue("@F_MRP", F_MRP);
                scmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
                scmd.Parameters.AddWithValue("@F_PDEAL", F_PDEAL);
                scmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                scmd.Parameters.AddWithValue("@F_EXPDT", F_EXPDT);
                scmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                scmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
                scmd.Parameters.AddWithValue("@F_WHATTODO", F_WHATTODO.ToString());
                scmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                scmd.Parameters.AddWithValue("@P_DEAL", P_DEAL);
                scmd.Parameters.AddWithValue("@F_CGSTRATE", F_CGSTRATE);
                scmd.Parameters.AddWithValue("@F_SGSTRATE", F_SGSTRATE);
                scmd.Parameters.AddWithValue("@F_CGSTAMT", F_CGSTAMT);
                scmd.Parameters.AddWithValue("@F_SGSTAMT", F_SGSTAMT);
                scmd.Parameters.AddWithValue("@F_HSN", F_HSN);
                scmd.Parameters.AddWithValue("@M_ID", M_ID);
                scmd.Parameters.AddWithValue("@F_CGST", F_CGST);
                scmd.Parameters.AddWithValue("@F_SGST", F_SGST);

                con.Open();
                i = scmd.ExecuteNonQuery();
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
        /// Removes the single row keyed by the ID field. Returns 1 when it existed, and 0 when it
        /// did not or on error.
        /// </summary>
        internal int DeleteTPT()
        {
            int i = 0;
            try
            {
                SqlCommand scmd = new SqlCommand("DELETE FROM TPT WHERE ID=@ID", con);
                scmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                i = scmd.ExecuteNonQuery();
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
        /// Removes every line whose TBT_ID equals the field and returns how many were deleted, for
        /// example 3 for a bill of three lines.
        /// </summary>
        internal int DeleteTPT_By_TBT_id()
        {
            int i = 0;
            try
            {
                SqlCommand scmd = new SqlCommand("DELETE FROM TPT WHERE TBT_ID=@TBT_ID", con);
                scmd.Parameters.AddWithValue("@TBT_ID", TBT_ID);
                con.Open();
                i = scmd.ExecuteNonQuery();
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
        /// Loads the whole table into a DataTable without the M_ID, F_CGST and F_SGST columns. On
        /// error the DataTable is still returned rather than null.
        /// </summary>
        internal DataTable SelectAllTPT()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT ID,TBT_ID,F_DATE,BILL_NO,PMS_ID,BAT_NO,S_QNT,F_QNT,AMOUNT,F_DISC,F_DISC_2,F_RATE,F_STRATE,F_TRADE,F_MRP,F_STTYPE,F_PDEAL,AMS_ID,F_EXPDT,F_CANCEL,F_RECSTO,F_WHATTODO,F_BILLTYPE,P_DEAL,F_CGSTRATE,F_SGSTRATE,F_CGSTAMT,F_SGSTAMT,F_HSN FROM TPT", con);
                con.Open();
                SqlDataReader sdr = scmd.ExecuteReader();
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

        /// <summary>
        /// Returns the most recent line for the PMS_ID and AMS_ID pair: rows are ordered by F_DATE
        /// descending and cut to one. The result has zero rows when nothing matches. F_DATE comes
        /// back as dd/mm/yyyy text through style 103, so readers get a string, not a DateTime.
        /// </summary>
        internal DataTable getLastProductDetail_OfParty()
        {

            DataTable Table = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand(" SELECT TOP (1) CONVERT(VARCHAR(10),F_DATE,103) AS F_DATE,F_MRP, F_RATE, F_QNT, F_DISC, F_DISC_2, F_SGSTRATE, F_CGSTRATE,  BILL_NO FROM TPT WHERE PMS_ID=@PMS_ID AND AMS_ID=@AMS_ID ORDER BY TPT.F_DATE DESC", con);
                scmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                scmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                con.Open();
                SqlDataReader SDR = scmd.ExecuteReader();
                Table.Load(SDR);
                con.Close();

            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return Table;
        }

        /// <summary>
        /// Copies the first line of the bill named by TBT_ID into the fields, ID included, and
        /// ignores any other lines of that bill. Values are read by ordinal, so each read must
        /// follow the order of the SELECT list.
        /// </summary>
        internal void GetTPTDetailBy_TBT_ID()
        {
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT ID,TBT_ID,F_DATE,BILL_NO,PMS_ID,BAT_NO,S_QNT,F_QNT,AMOUNT,F_DISC,F_DISC_2,F_RATE,F_STRATE,F_TRADE,F_MRP,F_STTYPE,F_PDEAL,AMS_ID,F_EXPDT,F_CANCEL,F_RECSTO,F_WHATTODO,F_BILLTYPE,P_DEAL,F_CGSTRATE,F_SGSTRATE,F_CGSTAMT,F_SGSTAMT,F_HSN,M_ID,F_CGST,F_SGST FROM TPT WHERE TBT_ID=@TBT_ID", con);
                scmd.Parameters.AddWithValue("@TBT_ID", TBT_ID);
                con.Open();
                SqlDataReader sdr = scmd.ExecuteReader();
                // When no row matches, Read returns false and the first indexer access throws. The
                // catch then shows the error, and the fields keep their earlier values.
                sdr.Read();
                // A direct cast throws on a NULL column. Fields assigned before that column
                // already hold the new row's values when the catch runs.
                ID = (int)sdr[0];
                TBT_ID = (int)sdr[1];
                F_DATE = (DateTime)sdr[2];
                BILL_NO = (string)sdr[3];
                PMS_ID = (int)sdr[4];
                BAT_NO = (string)sdr[5];
                S_QNT = (decimal)sdr[6];
                F_QNT = (string)sdr[7];
                AMOUNT = (decimal)sdr[8];
                F_DISC = (decimal)sdr[9];
                F_DISC_2 = (decimal)sdr[10];
                F_RATE = (decimal)sdr[11];
                F_STRATE = (decimal)sdr[12];
                F_TRADE = (decimal)sdr[13];
                F_MRP = (decimal)sdr[14];
                // Convert.ToChar needs a string of exactly one character, which matches how
                // SaveTPT stores these columns through ToString.
                F_STTYPE = Convert.ToChar(sdr[15]);
                F_PDEAL = (string)sdr[16];
                AMS_ID = (int)sdr[17];
                F_EXPDT = (string)sdr[18];
                F_CANCEL = (Boolean)sdr[19];
                F_RECSTO = (int)sdr[20];
                F_WHATTODO = Convert.ToChar(sdr[21]);
                F_BILLTYPE = Convert.ToChar(sdr[22]);
                P_DEAL = (string)sdr[23];
                F_CGSTRATE = (decimal)sdr[24];
                F_SGSTRATE = (decimal)sdr[25];
                F_CGSTAMT = (decimal)sdr[26];
                F_SGSTAMT = (decimal)sdr[27];
                F_HSN = (string)sdr[28];
                M_ID = (int)sdr[29];
                F_CGST = (decimal)sdr[30];
                F_SGST = (decimal)sdr[31];
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Makes the same reads as GetTPTDetailBy_TBT_ID but is keyed by ID. ID is therefore not
        /// reassigned, and the reads start at ordinal 1.
        /// </summary>
        internal void GetTPTDetailByID()
        {
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT ID,TBT_ID,F_DATE,BILL_NO,PMS_ID,BAT_NO,S_QNT,F_QNT,AMOUNT,F_DISC,F_DISC_2,F_RATE,F_STRATE,F_TRADE,F_MRP,F_STTYPE,F_PDEAL,AMS_ID,F_EXPDT,F_CANCEL,F_RECSTO,F_WHATTODO,F_BILLTYPE,P_DEAL,F_CGSTRATE,F_SGSTRATE,F_CGSTAMT,F_SGSTAMT,F_HSN,M_ID,F_CGST,F_SGST FROM TPT WHERE ID=@ID", con);
                scmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader sdr = scmd.ExecuteReader();
                sdr.Read();
                TBT_ID = (int)sdr[1];
                F_DATE = (DateTime)sdr[2];
                BILL_NO = (string)sdr[3];
                PMS_ID = (int)sdr[4];
                BAT_NO = (string)sdr[5];
                S_QNT = (decimal)sdr[6];
                F_QNT = (string)sdr[7];
                AMOUNT = (decimal)sdr[8];
                F_DISC = (decimal)sdr[9];
                F_DISC_2 = (decimal)sdr[10];
                F_RATE = (decimal)sdr[11];
                F_STRATE = (decimal)sdr[12];
                F_TRADE = (decimal)sdr[13];
                F_MRP = (decimal)sdr[14];
                F_STTYPE = Convert.ToChar(sdr[15]);
                F_PDEAL = (string)sdr[16];
                AMS_ID = (int)sdr[17];
                F_EXPDT = (string)sdr[18];
                F_CANCEL = (Boolean)sdr[19];
                F_RECSTO = (int)sdr[20];
                F_WHATTODO = Convert.ToChar(sdr[21]);
                F_BILLTYPE = Convert.ToChar(sdr[22]);
                P_DEAL = (string)sdr[23];
                F_CGSTRATE = (decimal)sdr[24];
                F_SGSTRATE = (decimal)sdr[25];
                F_CGSTAMT = (decimal)sdr[26];
                F_SGSTAMT = (decimal)sdr[27];
                F_HSN = (string)sdr[28];
                M_ID = (int)sdr[29];
                F_CGST = (decimal)sdr[30];
                F_SGST = (decimal)sdr[31];
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the bill's lines in ID order, joined to PPT on F_RECSTO and to TBT on TBT_ID.
        /// The inner joins drop any line that has no match in either table, and BILL_NO here comes
        /// from TBT.
        /// </summary>
        internal DataTable SelectAllTPT_by_TbtId()
        {
            DataTable dt = new DataTable();
            try
            {
                // Stock is P_QNT - F_QNT13 + F_BQNT13 from PPT. CASE_QNT and UNIT_QNT split S_QNT
                // by F_CASE: 25 with F_CASE 12 gives 2 and 1. NULLIF turns a zero divisor into
                // NULL, so F_CASE 0 or S_QNT 0 yields NULL instead of a divide error. NETRATE is
                // AMOUNT/S_QNT to two decimals, for example 250/25 = 10.00.
                SqlCommand scmd = new SqlCommand("SELECT TPT.ID, TPT.F_DATE, TPT.TBT_ID, TPT.PMS_ID, TPT.BAT_NO, TPT.S_QNT, TPT.F_QNT, TPT.AMOUNT, TPT.F_DISC, TPT.F_DISC_2, TPT.F_RATE, TPT.F_MRP, TPT.F_STTYPE, TPT.F_EXPDT, TPT.F_RECSTO, TPT.F_WHATTODO, TPT.F_BILLTYPE, TPT.F_HSN, TPT.F_CGSTRATE, TPT.F_CGSTAMT, TPT.F_CGST, TPT.F_SGSTRATE, TPT.F_SGSTAMT, TPT.F_SGST, PPT.P_NAME, PPT.P_PACKING, TBT.BILL_NO,PPT.F_MFD,PPT.F_ORMFD,(PPT.P_QNT - PPT.F_QNT13 + PPT.F_BQNT13) AS Stock,PPT.F_QNT AS PPT_F_QNT,PPT.F_TRADE,CAST(TPT.S_QNT/NULLIF(PPT.F_CASE,0) AS INT)  AS [CASE_QNT] ,CAST( TPT.S_QNT%NULLIF(PPT.F_CASE,0) AS INT) AS [UNIT_QNT],CAST((TPT.AMOUNT/NULLIF(TPT.S_QNT,0)) AS NUMERIC(10,2)) AS NETRATE  FROM TPT INNER JOIN PPT ON TPT.F_RECSTO = PPT.F_RECSTO INNER JOIN TBT ON TPT.TBT_ID = TBT.ID  WHERE TPT.TBT_ID=@TBT_ID ORDER BY TPT.ID", con);
                scmd.Parameters.AddWithValue("@TBT_ID", TBT_ID);
                con.Open();
                SqlDataReader sdr = scmd.ExecuteReader();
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

        /// <summary>
        /// Returns S_QNT and F_RECSTO for each line of the bill in TBT_ID, one row per line, in no
        /// set order.
        /// </summary>
        internal DataTable getSqntRecstoByTbtId()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT S_QNT ,F_RECSTO FROM TPT WHERE TBT_ID=@TBT_ID", con);
                scmd.Parameters.AddWithValue("@TBT_ID", TBT_ID);
                con.Open();
                SqlDataReader sdr = scmd.ExecuteReader();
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

        /// <summary>
        /// Same as getSqntRecstoByTbtId but with the text F_QNT column. It also filters on the
        /// TBT_ID field.
        /// </summary>
        internal DataTable getFqntRecstoBySbtId()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand scmd = new SqlCommand("SELECT F_QNT ,F_RECSTO FROM TPT WHERE TBT_ID=@TBT_ID", con);
                scmd.Parameters.AddWithValue("@TBT_ID", TBT_ID);
                con.Open();
                SqlDataReader sdr = scmd.ExecuteReader();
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
    }
}
