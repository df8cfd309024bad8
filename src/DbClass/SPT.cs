/*
 * Reads and writes the lines of sale bills in the SPT table, one line per instance: callers set
 * the public fields, then call a method that turns those fields into SQL parameters or, for
 * single-row reads, refills them from the row found. Every query goes through one SqlConnection
 * held by the instance, and the shared helpers getTable and execute open and close it around each
 * command. On any database error those helpers show the exception in a message box and hand back
 * an empty table or 0 rather than throwing. Beside plain insert, update, delete and lookups by
 * bill (SBT_ID), by packing slip (F_DATE plus F_SERIAL) or by batch (F_RECSTO), the class sums
 * lines joined to SBT, PMS, PPT and AMS for stock totals, the e-way bill and the GST return
 * reports.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.DbClass
{
    /// <summary>
    /// One row of the SPT table: a line of a sale bill (SBT_ID), taking S_QNT and the free
    /// quantity F_QNT from the stock batch F_RECSTO of PPT. Set the public fields before calling a
    /// method.
    /// </summary>
    public class SPT
    {
        /// <summary>
        /// Made once per instance and shared by every method; only SaveSPT and GetSPTDetailByID
        /// replace it during a year transfer, so the other methods keep the connection taken at
        /// construction.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Primary key, filled by SaveSPT from OUTPUT INSERTED.ID or by fill; ModifySPT, DeleteSPT
        /// and GetSPTDetailByID use it to pick the row.
        /// </summary>
        public int ID;
        /// <summary>
        /// Written only by SaveSPT, since addParameters leaves it out, so ModifySPT never changes
        /// it; the report queries filter SBT.M_ID (and getLastProductDetail_OfParty SPT.M_ID) by
        /// it, and fill does not read it back.
        /// </summary>
        public int M_ID;
        public DateTime F_DATE;
        public int? SBT_ID;
        public int PMS_ID;
        public string BAT_NO;
        public decimal S_QNT;
        /// <summary>
        /// Kept as text, so a deal like "2+1" fits; only the FREE_QNT filter below turns it into a
        /// number, and only when it holds digits alone.
        /// </summary>
        public string F_QNT;
        public decimal AMOUNT;
        public decimal F_DISC;
        public decimal F_DISC2;
        public decimal F_DISC3;
        public decimal F_RATE;
        public decimal F_MRP;
        public int F_SERIAL;
        public char F_STTYPE;
        public char CASH_CRDT;
        public string F_EXPDT;
        public int F_RECSTO;
        /// <summary>
        /// Sent to SQL as a one-character string or NULL; the stock and GST queries compare it with
        /// = or &lt;&gt;, and under SQL Server's default ANSI_NULLS setting a NULL here makes both
        /// comparisons match no line.
        /// </summary>
        public char? F_WHATTODO;
        public decimal F_NETP;
        public char? F_BILLTYPE;
        public string F_BOX;
        public decimal F_PTR;
        public int F_ACD;
        public int F_RCD;
        public decimal S_QNT1;
        public string F_HSN;
        public decimal F_CGSTRATE;
        public decimal F_CGSTAMT;
        public decimal F_CGST;
        public decimal F_SGSTRATE;
        public decimal F_SGSTAMT;
        public decimal F_SGST;
        public decimal F_IGSTRATE;
        public decimal F_IGSTAMT;
        public decimal F_IGST;
        public decimal F_CESSAMT;
        public decimal F_CESSRATE;
        public int? AMS_ID;
        public string BILL_NO;
        public bool IS_BILMK;
        public decimal F_TOTCESS;
        public decimal F_CESSPERCAMT;
        public decimal F_CESSAMTAMT;
        public decimal DIS_AMT;
        /// <summary>
        /// Not a column: only updateNewRecsto reads it, as the batch the lines are moved to.
        /// </summary>
        public int NEW_RECSTO;
        /// <summary>
        /// Not a column: getLines adds the SBT.BNAME_ID filter only when this is not 0.
        /// </summary>
        public int BNAME_ID_SBT;
        /// <summary>
        /// Not a column: the end of the date range that starts at F_DATE in getLines and
        /// gstCommand.
        /// </summary>
        public DateTime ENDDT;

        /// <summary>
        /// Runs a query on con and returns its rows; on failure the table comes back empty, which
        /// is why the scalar readers below test Rows.Count before reading [0][0].
        /// </summary>
        private DataTable getTable(SqlCommand cmd)
        {
            DataTable dt = new DataTable();
            try
            {
                con.Open();
                dt.Load(cmd.ExecuteReader());
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here as well keeps con reusable for the next call after a failed
                // command.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Runs a non-query and returns the rows it touched, 0 on failure, so a caller cannot tell
        /// an error from a WHERE that matched nothing.
        /// </summary>
        private int execute(SqlCommand cmd)
        {
            int retValue = 0;
            try
            {
                con.Open();
                retValue = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return retValue;
        }

        private void addParameters(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
            // Null references and empty nullables become DBNull, because AddWithValue with a null
            // value leaves the parameter without a value and the command fails.
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            cmd.Parameters.AddWithValue("@BAT_NO", (object)BAT_NO ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@S_QNT", S_QNT);
            cmd.Parameters.AddWithValue("@F_QNT", (object)F_QNT ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
            cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
            cmd.Parameters.AddWithValue("@F_DISC2", F_DISC2);
            cmd.Parameters.AddWithValue("@F_DISC3", F_DISC3);
            cmd.Parameters.AddWithValue("@F_RATE", F_RATE);
            cmd.Parameters.AddWithValue("@F_MRP", F_MRP);
            cmd.Parameters.AddWithValue("@F_SERIAL", F_SERIAL);
            // The char fields go as one-character strings; a default char field goes out as "\0",
            // not as NULL.
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
            cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());
            cmd.Parameters.AddWithValue("@F_EXPDT", (object)F_EXPDT ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            cmd.Parameters.AddWithValue("@F_WHATTODO", (object)F_WHATTODO?.ToString() ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_NETP", F_NETP);
            cmd.Parameters.AddWithValue("@F_BILLTYPE", (object)F_BILLTYPE?.ToString() ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_BOX", (object)F_BOX ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_PTR", F_PTR);
            cmd.Parameters.AddWithValue("@F_ACD", F_ACD);
            cmd.Parameters.AddWithValue("@F_RCD", F_RCD);
            cmd.Parameters.AddWithValue("@S_QNT1", S_QNT1);
            cmd.Parameters.AddWithValue("@F_HSN", (object)F_HSN ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_CGSTRATE", F_CGSTRATE);
            cmd.Parameters.AddWithValue("@F_CGSTAMT", F_CGSTAMT);
            cmd.Parameters.AddWithValue("@F_CGST", F_CGST);
            cmd.Parameters.AddWithValue("@F_SGSTRATE", F_SGSTRATE);
            cmd.Parameters.AddWithValue("@F_SGSTAMT", F_SGSTAMT);
            cmd.Parameters.AddWithValue("@F_SGST", F_SGST);
            cmd.Parameters.AddWithValue("@F_IGSTRATE", F_IGSTRATE);
            cmd.Parameters.AddWithValue("@F_IGSTAMT", F_IGSTAMT);
            cmd.Parameters.AddWithValue("@F_IGST", F_IGST);
            cmd.Parameters.AddWithValue("@F_CESSAMT", F_CESSAMT);
            cmd.Parameters.AddWithValue("@F_CESSRATE", F_CESSRATE);
            cmd.Parameters.AddWithValue("@AMS_ID", (object)AMS_ID ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@BILL_NO", (object)BILL_NO ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@IS_BILMK", IS_BILMK);
            cmd.Parameters.AddWithValue("@F_TOTCESS", F_TOTCESS);
            cmd.Parameters.AddWithValue("@F_CESSPERCAMT", F_CESSPERCAMT);
            cmd.Parameters.AddWithValue("@F_CESSAMTAMT", F_CESSAMTAMT);
            cmd.Parameters.AddWithValue("@DIS_AMT", DIS_AMT);
        }

        /// <summary>
        /// Copies a row from a SELECT * into the fields; each DBNull becomes 0, "", ' ', false,
        /// null for nullable fields, or DateTime.MinValue for F_DATE, so a later save writes those
        /// defaults rather than NULL for the non-nullable fields.
        /// </summary>
        private void fill(DataRow r)
        {
            object v;
            // ID has no DBNull guard, as it is the key and is read straight.
            ID = Convert.ToInt32(r["ID"]);
            v = r["F_DATE"]; F_DATE = v == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(v);
            v = r["SBT_ID"]; SBT_ID = v == DBNull.Value ? null : (int?)Convert.ToInt32(v);
            v = r["PMS_ID"]; PMS_ID = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["BAT_NO"]; BAT_NO = v == DBNull.Value ? "" : v.ToString();
            v = r["S_QNT"]; S_QNT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_QNT"]; F_QNT = v == DBNull.Value ? "" : v.ToString();
            v = r["AMOUNT"]; AMOUNT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_DISC"]; F_DISC = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_DISC2"]; F_DISC2 = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_DISC3"]; F_DISC3 = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_RATE"]; F_RATE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_MRP"]; F_MRP = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_SERIAL"]; F_SERIAL = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            // Only the first character of the stored text is kept; an empty string in this column
            // would make [0] throw, and fill has no try block, so that exception reaches the
            // caller.
            v = r["F_STTYPE"]; F_STTYPE = v == DBNull.Value ? ' ' : Convert.ToString(v)[0];
            v = r["CASH_CRDT"]; CASH_CRDT = v == DBNull.Value ? ' ' : Convert.ToString(v)[0];
            v = r["F_EXPDT"]; F_EXPDT = v == DBNull.Value ? "" : v.ToString();
            v = r["F_RECSTO"]; F_RECSTO = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["F_WHATTODO"]; F_WHATTODO = v == DBNull.Value ? null : (char?)Convert.ToString(v)[0];
            v = r["F_NETP"]; F_NETP = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_BILLTYPE"]; F_BILLTYPE = v == DBNull.Value ? null : (char?)Convert.ToString(v)[0];
            v = r["F_BOX"]; F_BOX = v == DBNull.Value ? "" : v.ToString();
            v = r["F_PTR"]; F_PTR = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_ACD"]; F_ACD = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["F_RCD"]; F_RCD = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["S_QNT1"]; S_QNT1 = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_HSN"]; F_HSN = v == DBNull.Value ? "" : v.ToString();
            v = r["F_CGSTRATE"]; F_CGSTRATE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CGSTAMT"]; F_CGSTAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CGST"]; F_CGST = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_SGSTRATE"]; F_SGSTRATE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_SGSTAMT"]; F_SGSTAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_SGST"]; F_SGST = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_IGSTRATE"]; F_IGSTRATE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_IGSTAMT"]; F_IGSTAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_IGST"]; F_IGST = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CESSAMT"]; F_CESSAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CESSRATE"]; F_CESSRATE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["AMS_ID"]; AMS_ID = v == DBNull.Value ? null : (int?)Convert.ToInt32(v);
            v = r["BILL_NO"]; BILL_NO = v == DBNull.Value ? "" : v.ToString();
            v = r["IS_BILMK"]; IS_BILMK = v == DBNull.Value ? false : Convert.ToBoolean(v);
            v = r["F_TOTCESS"]; F_TOTCESS = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CESSPERCAMT"]; F_CESSPERCAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CESSAMTAMT"]; F_CESSAMTAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["DIS_AMT"]; DIS_AMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
        }

        /// <summary>
        /// Inserts the line and returns its new ID, 0 on failure.
        /// </summary>
        internal int SaveSPT()
        {
            // In a year transfer each call takes the database clsConMember names at that moment.
            if (AppClass.clsStaticMember.IS_YT_INPROCESS)
                con = clsConMgr.GetConnecion();
            // Stays 0 when the insert fails, and that 0 is then written into ID as well.
            int id = 0;
            try
            {
                // OUTPUT INSERTED.ID returns the new identity in the same round trip, so no second
                // query is needed to learn it.
                SqlCommand cmd = new SqlCommand("INSERT INTO SPT(M_ID,F_DATE,SBT_ID,PMS_ID,BAT_NO,S_QNT,F_QNT,AMOUNT,F_DISC,F_DISC2,F_DISC3,F_RATE,F_MRP,F_SERIAL,F_STTYPE,CASH_CRDT,F_EXPDT,F_RECSTO,F_WHATTODO,F_NETP,F_BILLTYPE,F_BOX,F_PTR,F_ACD,F_RCD,S_QNT1,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST,F_CESSAMT,F_CESSRATE,AMS_ID,BILL_NO,IS_BILMK,F_TOTCESS,F_CESSPERCAMT,F_CESSAMTAMT,DIS_AMT) OUTPUT INSERTED.ID VALUES(@M_ID,@F_DATE,@SBT_ID,@PMS_ID,@BAT_NO,@S_QNT,@F_QNT,@AMOUNT,@F_DISC,@F_DISC2,@F_DISC3,@F_RATE,@F_MRP,@F_SERIAL,@F_STTYPE,@CASH_CRDT,@F_EXPDT,@F_RECSTO,@F_WHATTODO,@F_NETP,@F_BILLTYPE,@F_BOX,@F_PTR,@F_ACD,@F_RCD,@S_QNT1,@F_HSN,@F_CGSTRATE,@F_CGSTAMT,@F_CGST,@F_SGSTRATE,@F_SGSTAMT,@F_SGST,@F_IGSTRATE,@F_IGSTAMT,@F_IGST,@F_CESSAMT,@F_CESSRATE,@AMS_ID,@BILL_NO,@IS_BILMK,@F_TOTCESS,@F_CESSPERCAMT,@F_CESSAMTAMT,@DIS_AMT)", con);
                addParameters(cmd);
                // Added after addParameters because the update shares that helper and must not get
                // @M_ID.
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                // ExecuteScalar reads the single value of the single row that OUTPUT yields for
                // one inserted line.
                id = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            // Storing the new key lets a later ModifySPT or DeleteSPT on the same instance target
            // this row.
            ID = id;
            return id;
        }

        /// <summary>
        /// Overwrites every column but M_ID of the row ID with the current fields, so a caller that
        /// changes one value should load the rest first with GetSPTDetailByID; returns rows
        /// changed, 0 when ID matches nothing or on error.
        /// </summary>
        internal int ModifySPT()
        {
            SqlCommand cmd = new SqlCommand("UPDATE SPT SET F_DATE=@F_DATE,SBT_ID=@SBT_ID,PMS_ID=@PMS_ID,BAT_NO=@BAT_NO,S_QNT=@S_QNT,F_QNT=@F_QNT,AMOUNT=@AMOUNT,F_DISC=@F_DISC,F_DISC2=@F_DISC2,F_DISC3=@F_DISC3,F_RATE=@F_RATE,F_MRP=@F_MRP,F_SERIAL=@F_SERIAL,F_STTYPE=@F_STTYPE,CASH_CRDT=@CASH_CRDT,F_EXPDT=@F_EXPDT,F_RECSTO=@F_RECSTO,F_WHATTODO=@F_WHATTODO,F_NETP=@F_NETP,F_BILLTYPE=@F_BILLTYPE,F_BOX=@F_BOX,F_PTR=@F_PTR,F_ACD=@F_ACD,F_RCD=@F_RCD,S_QNT1=@S_QNT1,F_HSN=@F_HSN,F_CGSTRATE=@F_CGSTRATE,F_CGSTAMT=@F_CGSTAMT,F_CGST=@F_CGST,F_SGSTRATE=@F_SGSTRATE,F_SGSTAMT=@F_SGSTAMT,F_SGST=@F_SGST,F_IGSTRATE=@F_IGSTRATE,F_IGSTAMT=@F_IGSTAMT,F_IGST=@F_IGST,F_CESSAMT=@F_CESSAMT,F_CESSRATE=@F_CESSRATE,AMS_ID=@AMS_ID,BILL_NO=@BILL_NO,IS_BILMK=@IS_BILMK,F_TOTCESS=@F_TOTCESS,F_CESSPERCAMT=@F_CESSPERCAMT,F_CESSAMTAMT=@F_CESSAMTAMT,DIS_AMT=@DIS_AMT WHERE ID=@ID", con);
            addParameters(cmd);
            cmd.Parameters.AddWithValue("@ID", ID);
            return execute(cmd);
        }

        /// <summary>
        /// Removes every line of the bill SBT_ID and returns how many went; with SBT_ID null,
        /// SBT_ID=NULL matches no rows under the default ANSI_NULLS setting, so nothing is deleted.
        /// </summary>
        internal int DeleteSptBySbtId()
        {
            SqlCommand cmd = new SqlCommand("DELETE FROM SPT WHERE SBT_ID=@SBT_ID", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            return execute(cmd);
        }

        /// <summary>
        /// Every line ordered by ID, read through the instance's connection.
        /// </summary>
        internal DataTable selectAll()
        {
            return getTable(new SqlCommand("SELECT * FROM SPT ORDER BY ID", con));
        }

        /// <summary>
        /// Deletes the single row ID; returns 1 when it existed, 0 otherwise or on error.
        /// </summary>
        internal int DeleteSPT()
        {
            SqlCommand cmd = new SqlCommand("DELETE FROM SPT WHERE ID=@ID", con);
            cmd.Parameters.AddWithValue("@ID", ID);
            return execute(cmd);
        }

        internal void GetSPTDetailByID()
        {
            // In a year transfer each call takes the database clsConMember names at that moment.
            if (AppClass.clsStaticMember.IS_YT_INPROCESS)
                con = clsConMgr.GetConnecion();
            SqlCommand cmd = new SqlCommand("SELECT * FROM SPT WHERE ID=@ID", con);
            cmd.Parameters.AddWithValue("@ID", ID);
            // When no row has this ID the fields keep their current values, so callers cannot tell
            // a miss from a hit by the fields alone.
            DataTable dt = getTable(cmd);
            if (dt.Rows.Count > 0)
                fill(dt.Rows[0]);
        }

        /// <summary>
        /// The lines of the bill SBT_ID in their order, with the product's name, packing, company,
        /// code, division and salt and the batch's trade rate, manufacturing date, net rate
        /// (PPT_F_QNT), stock, case and unit.
        /// </summary>
        internal DataTable SelectAllSPT_by_SbtId()
        {
            // INNER JOIN PMS drops lines whose product is not in PMS; LEFT JOIN PPT keeps lines
            // with no matching batch and leaves the PPT columns null, and each PPT row sharing the
            // F_RECSTO yields its own copy of the line. Stock example: P_QNT 100, F_QNT13 30,
            // F_BQNT13 5 gives 75.
            SqlCommand cmd = new SqlCommand("SELECT SPT.*, PMS.P_NAME, PMS.P_PACKING, PMS.F_MFD, PMS.P_CODE, PMS.P_DIVISION AS F_DIVISION, PMS.SALT_ID, PPT.F_TRADE, PPT.F_MFDDT, PPT.F_QNT AS PPT_F_QNT, " +
                "(PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13) AS Stock, PPT.F_CASE, PPT.F_UNIT FROM SPT INNER JOIN PMS ON SPT.PMS_ID=PMS.ID " +
                "LEFT JOIN PPT ON SPT.F_RECSTO=PPT.F_RECSTO WHERE SPT.SBT_ID=@SBT_ID ORDER BY SPT.ID", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            return getTable(cmd);
        }

        /// <summary>
        /// Each line's sold quantity, batch and kind (F_WHATTODO) of the bill SBT_ID, to give the
        /// stock back.
        /// </summary>
        internal DataTable getSqntRecstoBySbtId()
        {
            // No ORDER BY, so the rows come in whatever order SQL Server chooses.
            SqlCommand cmd = new SqlCommand("SELECT S_QNT,F_RECSTO,F_WHATTODO FROM SPT WHERE SBT_ID=@SBT_ID", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            return getTable(cmd);
        }

        /// <summary>
        /// Same as getSqntRecstoBySbtId with the free quantity (text) F_QNT.
        /// </summary>
        internal DataTable getFqntRecstoBySbtId()
        {
            SqlCommand cmd = new SqlCommand("SELECT F_QNT,F_RECSTO,F_WHATTODO FROM SPT WHERE SBT_ID=@SBT_ID", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            return getTable(cmd);
        }

        /// <summary>
        /// Number of lines on the bill SBT_ID; 0 both when the bill has none and when the query
        /// fails.
        /// </summary>
        internal int getTotalItemInBill()
        {
            SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM SPT WHERE SBT_ID=@SBT_ID", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            DataTable dt = getTable(cmd);
            // COUNT always returns one row, so the 0 branch is reached only through an error.
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        /// <summary>
        /// The next packing-slip serial across the whole table, not per date or bill: with a
        /// highest F_SERIAL of 7 it returns 8, and on an empty table ISNULL turns the missing MAX
        /// into 0 so it returns 1.
        /// </summary>
        internal int getNextSerial()
        {
            // The result is read, not reserved: two callers between a read and a save can both get
            // the same number.
            DataTable dt = getTable(new SqlCommand("SELECT ISNULL(MAX(F_SERIAL),0)+1 FROM SPT", con));
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 1;
        }

        /// <summary>
        /// Moves the lines that take stock from the batch F_RECSTO to the batch NEW_RECSTO.
        /// </summary>
        internal int updateNewRecsto()
        {
            // Changes every line that points at the batch F_RECSTO, on any bill, and returns how
            // many were moved.
            SqlCommand cmd = new SqlCommand("UPDATE SPT SET F_RECSTO=@NEW_RECSTO WHERE F_RECSTO=@F_RECSTO", con);
            cmd.Parameters.AddWithValue("@NEW_RECSTO", NEW_RECSTO);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            return execute(cmd);
        }

        /// <summary>
        /// The lines of the packing slip F_SERIAL of the day F_DATE, as SelectAllSPT_by_SbtId gives
        /// those of a bill.
        /// </summary>
        internal DataTable SelectAllSPT_by_Series()
        {
            // Matches on the exact F_DATE value, time part included, together with F_SERIAL.
            SqlCommand cmd = new SqlCommand("SELECT SPT.*, PMS.P_NAME, PMS.P_PACKING, PMS.F_MFD, PMS.P_CODE, PMS.P_DIVISION AS F_DIVISION, PMS.SALT_ID, PPT.F_TRADE, PPT.F_MFDDT, PPT.F_QNT AS PPT_F_QNT, " +
                "(PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13) AS Stock, PPT.F_CASE, PPT.F_UNIT FROM SPT INNER JOIN PMS ON SPT.PMS_ID=PMS.ID " +
                "LEFT JOIN PPT ON SPT.F_RECSTO=PPT.F_RECSTO WHERE SPT.F_DATE=@F_DATE AND SPT.F_SERIAL=@F_SERIAL ORDER BY SPT.ID", con);
            cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
            cmd.Parameters.AddWithValue("@F_SERIAL", F_SERIAL);
            return getTable(cmd);
        }

        /// <summary>
        /// The amount of the packing slip's lines of the kind F_WHATTODO.
        /// </summary>
        internal decimal getTotalAmountBySerialWhatToDo()
        {
            // ISNULL makes a slip with no line of that kind sum to 0 instead of NULL, so
            // Convert.ToDecimal never sees DBNull.
            SqlCommand cmd = new SqlCommand("SELECT ISNULL(SUM(AMOUNT),0) FROM SPT WHERE F_DATE=@F_DATE AND F_SERIAL=@F_SERIAL AND F_WHATTODO=@F_WHATTODO", con);
            cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
            cmd.Parameters.AddWithValue("@F_SERIAL", F_SERIAL);
            cmd.Parameters.AddWithValue("@F_WHATTODO", (object)F_WHATTODO?.ToString() ?? DBNull.Value);
            DataTable dt = getTable(cmd);
            return dt.Rows.Count > 0 ? Convert.ToDecimal(dt.Rows[0][0]) : 0;
        }

        /// <summary>
        /// Number of lines on the packing slip F_DATE plus F_SERIAL, 0 when none or on error.
        /// </summary>
        internal int getTotalItemInBillBySerial()
        {
            SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM SPT WHERE F_DATE=@F_DATE AND F_SERIAL=@F_SERIAL", con);
            cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
            cmd.Parameters.AddWithValue("@F_SERIAL", F_SERIAL);
            DataTable dt = getTable(cmd);
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        /// <summary>
        /// The bill SBT_ID summed by HSN code and GST rate, for the e-way bill: the taxable value
        /// (F_CGSTAMT on a local line, F_IGSTAMT on an IGST line; the other is 0), the tax, and
        /// the two together. F_IGSTRATE holds the whole GST rate on both kinds of line.
        /// </summary>
        internal DataTable getEwayBill()
        {
            // Worked example for one group: a local line with F_CGSTAMT 100, F_CGST 6, F_SGST 6
            // and F_IGSTAMT, F_IGST 0 gives TAXVAL 100, GSTAMT 12 and AMOUNT 112. The CAST to INT
            // drops the fraction of the summed quantity, so 2.5 plus 1 shows as 3.
            SqlCommand cmd = new SqlCommand("SELECT F_HSN, CAST(SUM(S_QNT) AS INT) AS S_QNT, F_IGSTRATE AS RATE, SUM(F_CGSTAMT+F_IGSTAMT) AS TAXVAL, " +
                "SUM(F_CGST+F_SGST+F_IGST) AS GSTAMT, SUM(F_CGSTAMT+F_IGSTAMT+F_CGST+F_SGST+F_IGST) AS AMOUNT FROM SPT WHERE SBT_ID=@SBT_ID " +
                "GROUP BY F_HSN, F_IGSTRATE ORDER BY F_HSN, F_IGSTRATE", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            return getTable(cmd);
        }

        /// <summary>
        /// Each retail line's quantity in loose units, batch and the batch's units per pack, to give
        /// the stock back.
        /// </summary>
        internal DataTable getSqntRecstoUnitBySbtId()
        {
            // ISNULL(F_UNIT,1) gives a line with no batch row or no unit a factor of 1, so
            // arithmetic on the quantity with F_UNIT leaves it unchanged.
            SqlCommand cmd = new SqlCommand("SELECT SPT.S_QNT, SPT.F_RECSTO, SPT.F_WHATTODO, ISNULL(PPT.F_UNIT,1) AS F_UNIT FROM SPT LEFT JOIN PPT ON SPT.F_RECSTO=PPT.F_RECSTO WHERE SPT.SBT_ID=@SBT_ID", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            return getTable(cmd);
        }

        /// <summary>
        /// The free-quantity twin of getSqntRecstoUnitBySbtId: F_QNT comes back as stored text,
        /// with the same unit default of 1.
        /// </summary>
        internal DataTable getFqntRecstoUnitBySbtId()
        {
            SqlCommand cmd = new SqlCommand("SELECT SPT.F_QNT, SPT.F_RECSTO, SPT.F_WHATTODO, ISNULL(PPT.F_UNIT,1) AS F_UNIT FROM SPT LEFT JOIN PPT ON SPT.F_RECSTO=PPT.F_RECSTO WHERE SPT.SBT_ID=@SBT_ID", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            return getTable(cmd);
        }

        internal DataTable getProductList_By_SbtId()
        {
            // The bracketed aliases are the column headings a grid bound to the table shows; lines
            // whose product is missing from PMS are left out by the INNER JOIN.
            SqlCommand cmd = new SqlCommand("SELECT PMS.P_NAME AS [Product Name], PMS.P_PACKING AS [Packing], SPT.S_QNT AS [Quantity], SPT.F_QNT AS [Deal], SPT.F_RATE AS [Rate], " +
                "SPT.F_DISC AS [Dis.1], SPT.F_DISC2 AS [Dis.2], SPT.AMOUNT AS [Amount], SPT.F_MRP AS [M.R.P.], SPT.BAT_NO AS [Batch No.], SPT.F_CGSTRATE AS [CGST Rate], " +
                "SPT.F_SGSTRATE AS [SGST Rate], SPT.F_IGSTRATE AS [IGST Rate] FROM SPT INNER JOIN PMS ON SPT.PMS_ID=PMS.ID WHERE SPT.SBT_ID=@SBT_ID ORDER BY SPT.ID", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            return getTable(cmd);
        }

        /// <summary>
        /// The cess of the bill SBT_ID's lines at the CGST rate F_CGSTRATE.
        /// </summary>
        internal decimal getCessAmtByGstPercent()
        {
            // Filters on the CGST rate alone, so lines of the bill with that CGST rate are summed
            // whatever their other rates.
            SqlCommand cmd = new SqlCommand("SELECT ISNULL(SUM(F_CESSAMT),0) FROM SPT WHERE SBT_ID=@SBT_ID AND F_CGSTRATE=@F_CGSTRATE", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_CGSTRATE", F_CGSTRATE);
            DataTable dt = getTable(cmd);
            return dt.Rows.Count > 0 ? Convert.ToDecimal(dt.Rows[0][0]) : 0;
        }

        /// <summary>
        /// Fills the fields from the first line of the bill SBT_ID.
        /// </summary>
        internal void GetSPTDetailBySBT_ID()
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM SPT WHERE SBT_ID=@SBT_ID ORDER BY ID", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? DBNull.Value);
            DataTable dt = getTable(cmd);
            if (dt.Rows.Count > 0)
                fill(dt.Rows[0]);
        }

        /// <summary>
        /// True when the lines saved together under F_SERIAL went into more than one bill (one
        /// bill per firm series).
        /// </summary>
        internal bool IsMultiSeries()
        {
            // COUNT(DISTINCT) skips lines whose SBT_ID is null and spans every date, so a serial
            // reused on another day counts toward the total too.
            SqlCommand cmd = new SqlCommand("SELECT COUNT(DISTINCT SBT_ID) FROM SPT WHERE F_SERIAL=@F_SERIAL", con);
            cmd.Parameters.AddWithValue("@F_SERIAL", F_SERIAL);
            DataTable dt = getTable(cmd);
            return dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0][0]) > 1;
        }

        /// <summary>
        /// The latest line of product PMS_ID sold to party AMS_ID in M_ID, so its rate and
        /// discounts can be offered again; no rows when there is none.
        /// </summary>
        internal DataTable getLastProductDetail_OfParty()
        {
            // CONVERT style 103 turns the date into dd/mm/yyyy text, while the ORDER BY names
            // SPT.F_DATE so the sort uses the real date, not that text; ID DESC picks the
            // last-saved line among those of the same date.
            SqlCommand cmd = new SqlCommand("SELECT TOP (1) CONVERT(VARCHAR(10),F_DATE,103) AS F_DATE,F_MRP,F_RATE,F_QNT,F_DISC,F_DISC2,F_SGSTRATE,F_CGSTRATE,BILL_NO FROM SPT WHERE PMS_ID=@PMS_ID AND AMS_ID=@AMS_ID AND M_ID=@M_ID ORDER BY SPT.F_DATE DESC,ID DESC", con);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            cmd.Parameters.AddWithValue("@AMS_ID", (object)AMS_ID ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@M_ID", M_ID);
            return getTable(cmd);
        }

        // The sold quantities of each product and firm type on or before F_DATE that the stock
        // screens read, from bills that are not cancelled. F_QNT (the free quantity) is text: only
        // plain numbers in it are summed.
        const string FREE_QNT = "(NOT SPT.F_QNT LIKE '%[^0-9]%') AND (SPT.F_QNT LIKE '%[^a-z]%')";

        /// <summary>
        /// Shared body of the six stock totals: sum is the aggregate with its alias and where the
        /// extra filter, joined into one statement grouped by product and firm type, so each result
        /// row is one PMS_ID and F_STTYPE pair.
        /// </summary>
        DataTable getQnt(string sum, string where)
        {
            // Only lines whose bill exists in SBT, belongs to M_ID and has F_CANCEL '0' are
            // counted.
            SqlCommand cmd = new SqlCommand("SELECT " + sum + ", SPT.PMS_ID, SPT.F_STTYPE FROM SPT INNER JOIN SBT ON SPT.SBT_ID=SBT.ID WHERE SBT.M_ID=@M_ID AND SBT.F_CANCEL='0' AND " + where +
                " GROUP BY SPT.PMS_ID, SPT.F_STTYPE", con);
            cmd.Parameters.AddWithValue("@M_ID", M_ID);
            // .Date drops the time, so on-or-before includes a line stamped at midnight of that
            // day, and from-date starts at that midnight.
            cmd.Parameters.AddWithValue("@F_DATE", F_DATE.Date);
            cmd.Parameters.AddWithValue("@F_WHATTODO", (object)F_WHATTODO?.ToString() ?? System.DBNull.Value);
            return getTable(cmd);
        }

        internal DataTable getAllSQNT_Repacement_ByDate()
        {
            // Replacement sales only: lines whose F_WHATTODO equals the field, dated on or before
            // F_DATE.
            return getQnt("SUM(SPT.S_QNT) AS S_QNT", "SPT.F_DATE<=@F_DATE AND SPT.F_WHATTODO=@F_WHATTODO");
        }

        internal DataTable getAllFQNT_Repacement_ByDate()
        {
            // The inner CAST turns each digits-only F_QNT into a number before summing: lines "5"
            // and "3" sum to 8, while "2+1" is left out by FREE_QNT.
            return getQnt("CAST(SUM(CAST(SPT.F_QNT AS INT)) AS INT) AS F_QNT", "SPT.F_DATE<=@F_DATE AND SPT.F_WHATTODO=@F_WHATTODO AND " + FREE_QNT);
        }

        /// <summary>
        /// Normal and free sales (every line that is not a replacement).
        /// </summary>
        internal DataTable getAllSQNT_NormalFree_ByDate()
        {
            // Every line whose kind differs from F_WHATTODO, on or before F_DATE.
            return getQnt("SUM(SPT.S_QNT) AS S_QNT", "SPT.F_DATE<=@F_DATE AND SPT.F_WHATTODO<>@F_WHATTODO");
        }

        /// <summary>
        /// Free quantities of those same lines, summed only where F_QNT is digits alone.
        /// </summary>
        internal DataTable getAllFQNT_NormalFree_ByDate()
        {
            return getQnt("CAST(SUM(CAST(SPT.F_QNT AS INT)) AS INT) AS F_QNT", "SPT.F_DATE<=@F_DATE AND SPT.F_WHATTODO<>@F_WHATTODO AND " + FREE_QNT);
        }

        /// <summary>
        /// Normal and free sales from F_DATE on.
        /// </summary>
        internal DataTable getAllSQNT_NormalFree_FromDate()
        {
            // The same kinds as getAllSQNT_NormalFree_ByDate, but dated on or after F_DATE.
            return getQnt("SUM(SPT.S_QNT) AS S_QNT", "SPT.F_DATE>=@F_DATE AND SPT.F_WHATTODO<>@F_WHATTODO");
        }

        /// <summary>
        /// Free quantities from F_DATE on, with the same digits-only rule for F_QNT.
        /// </summary>
        internal DataTable getAllFQNT_NormalFree_FromDate()
        {
            return getQnt("CAST(SUM(CAST(SPT.F_QNT AS INT)) AS INT) AS F_QNT", "SPT.F_DATE>=@F_DATE AND SPT.F_WHATTODO<>@F_WHATTODO AND " + FREE_QNT);
        }

        /// <summary>
        /// Each sale line from F_DATE to ENDDT (of the firm BNAME_ID_SBT when set) that is or is
        /// not of the kind F_WHATTODO, with its deal or free quantity (F_QNT).
        /// </summary>
        DataTable getLines(string whatToDo)
        {
            // whatToDo is the comparison operator written into the SQL text ("=" or "<>"); BETWEEN
            // takes both end dates in, and lines come back one per row, not summed.
            SqlCommand cmd = new SqlCommand("SELECT SPT.S_QNT, SPT.F_QNT, SPT.F_WHATTODO, SPT.PMS_ID FROM SPT INNER JOIN SBT ON SPT.SBT_ID=SBT.ID WHERE SBT.M_ID=@M_ID AND SBT.F_CANCEL='0' " +
                "AND SPT.F_DATE BETWEEN @STDT AND @ENDDT AND SPT.F_WHATTODO" + whatToDo + "@F_WHATTODO" + (BNAME_ID_SBT != 0 ? " AND SBT.BNAME_ID=@BNAME_ID" : ""), con);
            cmd.Parameters.AddWithValue("@M_ID", M_ID);
            cmd.Parameters.AddWithValue("@STDT", F_DATE.Date);
            cmd.Parameters.AddWithValue("@ENDDT", ENDDT.Date);
            cmd.Parameters.AddWithValue("@F_WHATTODO", (object)F_WHATTODO?.ToString() ?? System.DBNull.Value);
            // Always bound, even when BNAME_ID_SBT is 0 and the SQL does not name it; SQL Server
            // accepts the unused parameter.
            cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID_SBT);
            return getTable(cmd);
        }

        /// <summary>
        /// Lines from F_DATE to ENDDT whose kind equals F_WHATTODO.
        /// </summary>
        internal DataTable getAllFQNT_DEAL_BetweenDateReplacemnt()
        {
            return getLines("=");
        }

        /// <summary>
        /// Lines from F_DATE to ENDDT whose kind differs from F_WHATTODO.
        /// </summary>
        internal DataTable getAllFQNT_DEAL_BetweenDateNormalFree()
        {
            return getLines("<>");
        }

        /// <summary>
        /// Builds the same command as getAllFQNT_DEAL_BetweenDateNormalFree, so both return the
        /// same rows.
        /// </summary>
        internal DataTable getAll_DEAL_BetweenDateNormalFree()
        {
            return getLines("<>");
        }

        // The sale lines summed for the GST returns (GSTR-1 B2CS and HSN, the HSN sale summaries) and
        // the e-way bill. A line's taxable value is F_CGSTAMT on a local line and F_IGSTAMT on an IGST
        // line (the other is 0); F_IGSTRATE holds the whole GST rate on both. Uncancelled bills of
        // the firm type F_STTYPE, kind F_WHATTODO, dated F_DATE to ENDDT; billType is a list such as
        // 'A','B'.
        const string GST_FROM = " FROM SPT INNER JOIN SBT ON SPT.SBT_ID=SBT.ID WHERE SBT.M_ID=@M_ID AND SBT.F_CANCEL=@F_CANCEL AND SPT.F_STTYPE=@F_STTYPE AND SPT.F_WHATTODO=@F_WHATTODO AND (SBT.F_DATE BETWEEN @STDT AND @ENDDT) AND SBT.F_BILLTYPE IN (";

        /// <summary>
        /// Builds a GST report command on con: select is the column list, and tail carries the
        /// extra filters and the GROUP BY; the date range is tested on the bill's SBT.F_DATE, not
        /// the line's date.
        /// </summary>
        SqlCommand gstCommand(string select, string billType, string tail)
        {
            SqlCommand cmd = new SqlCommand("", con);
            // GST_FROM ends with "IN (", so the text that RPT.AddInParameters returns for billType
            // has to sit between it and the ")" added here, ahead of tail.
            cmd.CommandText = select + GST_FROM + RPT.AddInParameters(cmd, "BILLTYPE", billType) + ")" + tail;
            cmd.Parameters.AddWithValue("@M_ID", M_ID);
            // false is sent as a bit 0, so only bills that are not cancelled are read.
            cmd.Parameters.AddWithValue("@F_CANCEL", false);
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
            cmd.Parameters.AddWithValue("@F_WHATTODO", (object)F_WHATTODO?.ToString() ?? System.DBNull.Value);
            // Unlike getQnt and getLines, the dates go in with their time part, as set by the
            // caller.
            cmd.Parameters.AddWithValue("@STDT", F_DATE);
            cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
            return cmd;
        }

        /// <summary>
        /// B2C (sale invoice) lines of local bills summed by rate.
        /// </summary>
        internal DataTable getB2CSGstr1(string billType)
        {
            // Taxable value is the F_CGSTAMT sum alone, since IGST lines carry 0 there; cess sums
            // F_TOTCESS, and ISNULL gives 0 when every value in the group is null.
            SqlCommand cmd = gstCommand("SELECT SPT.F_IGSTRATE AS Rate, SUM(SPT.F_CGSTAMT) AS [Taxable Value], ISNULL(SUM(SPT.F_TOTCESS),0) AS [Cess Amount]",
                billType, " AND SBT.BIL_TAXABL=@BIL_TAXABL GROUP BY SPT.F_IGSTRATE");
            cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_SALE_INV.ToString());
            return getTable(cmd);
        }

        /// <summary>
        /// B2C (sale invoice) lines of IGST bills summed by the party's state (its STATLST id, as
        /// text) and rate.
        /// </summary>
        internal DataTable getB2CSGstr1_Igst(string billType)
        {
            SqlCommand cmd = gstCommand("SELECT CAST(AMS.STATE_CD AS NVARCHAR(32)) AS [Place Of Supply], SPT.F_IGSTRATE AS Rate, SUM(SPT.F_IGSTAMT) AS [Taxable Value], ISNULL(SUM(SPT.F_TOTCESS),0) AS [Cess Amount]",
                billType, " AND SBT.BIL_TAXABL=@BIL_TAXABL GROUP BY AMS.STATE_CD, SPT.F_IGSTRATE");
            // Inserts the AMS join ahead of the filters so AMS.STATE_CD can be grouped; Replace
            // acts on every " WHERE " in the text, so this relies on GST_FROM being the only part
            // that contains one.
            cmd.CommandText = cmd.CommandText.Replace(" WHERE ", " INNER JOIN AMS ON SBT.AMS_ID=AMS.ID WHERE ");
            cmd.Parameters.AddWithValue("@BIL_TAXABL", clsSbtEntryMember.BIL_TAXABL_SALE_INV.ToString());
            return getTable(cmd);
        }

        /// <summary>
        /// Lines summed by HSN code and rate, for tax invoices, sale invoices or both, of the party
        /// AMS_ID (all parties when it is null or 0).
        /// </summary>
        internal DataTable getHSNGstr1(string billType, clsSbtEntryMember.InvType enumInvType)
        {
            // Built from the back: each filter is put in front of the GROUP BY, so with a
            // tax-invoice type and AMS_ID 5 the tail becomes " AND SBT.AMS_ID=@AMS_ID AND
            // SBT.BIL_TAXABL=@BIL_TAXABL GROUP BY ...". ORDER BY can use the aliases HSN and Rate,
            // which SQL Server allows there.
            string tail = " GROUP BY SPT.F_HSN, SPT.F_IGSTRATE ORDER BY HSN, Rate";
            if (enumInvType != clsSbtEntryMember.InvType.BOTH)
            {
                tail = " AND SBT.BIL_TAXABL=@BIL_TAXABL" + tail;
            }
            // AMS_ID of null or 0 leaves the party filter out, so every party's lines are summed.
            if (AMS_ID != null && AMS_ID != 0)
            {
                tail = " AND SBT.AMS_ID=@AMS_ID" + tail;
            }
            SqlCommand cmd = gstCommand("SELECT SPT.F_HSN AS HSN, SUM(SPT.S_QNT) AS [Total Quantity], SUM(SPT.AMOUNT) AS [Total Value], SPT.F_IGSTRATE AS Rate, " +
                "SUM(SPT.F_CGSTAMT+SPT.F_IGSTAMT) AS [Taxable Value], SUM(SPT.F_IGST) AS [Integrated Tax Amount], SUM(SPT.F_CGST) AS [Central Tax Amount], " +
                "SUM(SPT.F_SGST) AS [State/UT Tax Amount], ISNULL(SUM(SPT.F_TOTCESS),0) AS [Cess Amount]", billType, tail);
            // Bound even for BOTH, when the SQL does not name it; TAX_INV takes the tax-invoice
            // value and any other type the sale-invoice value.
            cmd.Parameters.AddWithValue("@BIL_TAXABL", (enumInvType == clsSbtEntryMember.InvType.TAX_INV ? clsSbtEntryMember.BIL_TAXABL_TAX_INV : clsSbtEntryMember.BIL_TAXABL_SALE_INV).ToString());
            cmd.Parameters.AddWithValue("@AMS_ID", (object)AMS_ID ?? System.DBNull.Value);
            return getTable(cmd);
        }

        /// <summary>
        /// The bill SBT_ID summed by HSN code: its value, to find the bill's main HSN.
        /// </summary>
        internal DataTable getHsnWithValue()
        {
            // Groups are returned unordered; the taxable value of each HSN adds F_CGSTAMT and
            // F_IGSTAMT, one of which is 0 on any line.
            SqlCommand cmd = new SqlCommand("SELECT F_HSN AS HSN, SUM(F_CGSTAMT+F_IGSTAMT) AS [Total Value] FROM SPT WHERE SBT_ID=@SBT_ID GROUP BY F_HSN", con);
            cmd.Parameters.AddWithValue("@SBT_ID", (object)SBT_ID ?? System.DBNull.Value);
            return getTable(cmd);
        }
    }
}
