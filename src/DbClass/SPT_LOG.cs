/*
 * Reads and counts rows of the SPT_LOG table through one SqlConnection held by the instance. The
 * public fields mirror the table's columns. The Get methods fill those fields from a single row,
 * and the other methods return a DataTable or a count. Before calling, the caller sets the key
 * fields each query uses: ID, SBT_ID, MOD_NRR, or F_DATE with F_SERIAL. Each method opens and
 * closes the shared connection itself. On an exception it closes the connection and, except in
 * getTotalItemInBill, shows the error in a MessageBox, then returns an empty table, zero, or
 * fields left partly filled.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    class SPT_LOG
    {
        /// <summary>
        /// The connection is taken from clsConMgr once, when the object is created, and every
        /// method reuses it. Two calls on one instance must therefore not overlap, since each call
        /// opens and closes the same connection.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        public int ID;
        public DateTime F_DATE;
        /// <summary>
        /// SBT_ID is the filter key for most queries. GetSPT_LOGDetailByID stores 0 here when the
        /// column is NULL, not null.
        /// </summary>
        public int? SBT_ID;
        public int PMS_ID;
        public string BAT_NO;
        public decimal S_QNT;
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
        /// <summary>
        /// MOD_NRR is only used as a filter in SelectAllSPT_LOG_by_SbtId_ModNarr. Neither Get
        /// method loads it.
        /// </summary>
        public string MOD_NRR;
        /// <summary>
        /// Needs ID set first. While clsStaticMember.IS_YT_INPROCESS is true, con is replaced with
        /// a new connection from clsConMgr before the query. Columns are read by position, so the
        /// indexes below must keep matching the SELECT list; index 0 (ID) is not read back. If no
        /// row matches, Read returns false and the first column access throws, which lands in the
        /// catch.
        /// </summary>
        internal void GetSPT_LOGDetailByID()
        {
            if (GstBilling.AppClass.clsStaticMember.IS_YT_INPROCESS)
            {
                con = GstBilling.DbClass.clsConMgr.GetConnecion();
            }
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT ID,F_DATE,SBT_ID,PMS_ID,BAT_NO,S_QNT,F_QNT,AMOUNT,F_DISC,F_DISC2,F_DISC3,F_RATE,F_MRP,F_SERIAL,F_STTYPE,CASH_CRDT,F_EXPDT,F_RECSTO,F_WHATTODO,F_NETP,F_BILLTYPE,F_BOX,F_PTR,F_ACD,F_RCD,S_QNT1,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST,F_CESSAMT,F_CESSRATE,BILL_NO,AMS_ID FROM SPT_LOG WHERE ID=@ID", con);
                myCommand.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = myCommand.ExecuteReader();
                dr.Read();
                this.F_DATE = (DateTime)dr[1];
                this.SBT_ID = dr[2] == DBNull.Value ? 0 : (int)dr[2] ;
                this.PMS_ID = (int)dr[3];
                this.BAT_NO = dr[4].ToString();
                this.S_QNT = (decimal)dr[5];
                this.F_QNT = dr[6].ToString();
                this.AMOUNT = (decimal)dr[7];
                this.F_DISC = (decimal)dr[8];
                this.F_DISC2 = (decimal)dr[9];
                this.F_DISC3 = (decimal)dr[10];
                this.F_RATE = (decimal)dr[11];
                this.F_MRP = (decimal)dr[12];
                this.F_SERIAL = (int)dr[13];
                // Single-character fields take the first character of the column text.
                this.F_STTYPE = dr[14].ToString()[0];
                this.CASH_CRDT = dr[15].ToString()[0];
                this.F_EXPDT = dr[16].ToString();
                this.F_RECSTO = (int)dr[17];
                // F_WHATTODO and F_BILLTYPE are nullable, and a NULL column leaves them null.
                this.F_WHATTODO = dr[18] == DBNull.Value ? (char?)null : dr[18].ToString()[0];
                this.F_NETP = (decimal)dr[19];
                this.F_BILLTYPE = dr[20] == DBNull.Value ? (char?)null : dr[20].ToString()[0];
                this.F_BOX = dr[21].ToString();
                this.F_PTR = (decimal)dr[22];
                this.F_ACD = (int)dr[23];
                this.F_RCD = (int)dr[24];
                this.S_QNT1 = (decimal)dr[25];
                this.F_HSN = dr[26].ToString();
                this.F_CGSTRATE = (decimal)dr[27];
                this.F_CGSTAMT = (decimal)dr[28];
                this.F_CGST = (decimal)dr[29];
                this.F_SGSTRATE = (decimal)dr[30];
                this.F_SGSTAMT = (decimal)dr[31];
                this.F_SGST = (decimal)dr[32];
                this.F_IGSTRATE = (decimal)dr[33];
                this.F_IGSTAMT = (decimal)dr[34];
                this.F_IGST = (decimal)dr[35];
                this.F_CESSAMT = (decimal)dr[36];
                this.F_CESSRATE = (decimal)dr[37];
                // A NULL BILL_NO becomes an empty string, and a NULL AMS_ID stays null.
                this.BILL_NO = dr[38] ==DBNull.Value ? "": dr[38].ToString();
                this.AMS_ID = dr[39] != DBNull.Value ? (int?)dr[39] : null;
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Needs SBT_ID set. TOP(1) without ORDER BY loads whichever matching row the server
        /// returns first. BILL_NO and AMS_ID are not selected, so those fields keep their earlier
        /// values. This method does not replace con when IS_YT_INPROCESS is set.
        /// </summary>
        internal void GetSPT_LOGDetailBySBT_ID()
        {
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT TOP(1) ID,F_DATE,SBT_ID,PMS_ID,BAT_NO,S_QNT,F_QNT,AMOUNT,F_DISC,F_DISC2,F_DISC3,F_RATE,F_MRP,F_SERIAL,F_STTYPE,CASH_CRDT,F_EXPDT,F_RECSTO,F_WHATTODO,F_NETP,F_BILLTYPE,F_BOX,F_PTR,F_ACD,F_RCD,S_QNT1,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST,F_CESSAMT,F_CESSRATE FROM SPT_LOG WHERE SBT_ID=@SBT_ID", con);
                myCommand.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                con.Open();
                SqlDataReader dr = myCommand.ExecuteReader();
                dr.Read();
                this.F_DATE = (DateTime)dr[1];
                this.SBT_ID = (int)dr[2];
                this.PMS_ID = (int)dr[3];
                this.BAT_NO = dr[4].ToString();
                this.S_QNT = (decimal)dr[5];
                this.F_QNT = dr[6].ToString();
                this.AMOUNT = (decimal)dr[7];
                this.F_DISC = (decimal)dr[8];
                this.F_DISC2 = (decimal)dr[9];
                this.F_DISC3 = (decimal)dr[10];
                this.F_RATE = (decimal)dr[11];
                this.F_MRP = (decimal)dr[12];
                this.F_SERIAL = (int)dr[13];
                this.F_STTYPE = dr[14].ToString()[0];
                this.CASH_CRDT = dr[15].ToString()[0];
                this.F_EXPDT = dr[16].ToString();
                this.F_RECSTO = (int)dr[17];
                this.F_WHATTODO = dr[18].ToString()[0];
                this.F_NETP = (decimal)dr[19];
                this.F_BILLTYPE = dr[20].ToString()[0];
                this.F_BOX = dr[21].ToString();
                this.F_PTR = (decimal)dr[22];
                this.F_ACD = (int)dr[23];
                this.F_RCD = (int)dr[24];
                this.S_QNT1 = (decimal)dr[25];
                this.F_HSN = dr[26].ToString();
                this.F_CGSTRATE = (decimal)dr[27];
                this.F_CGSTAMT = (decimal)dr[28];
                this.F_CGST = (decimal)dr[29];
                this.F_SGSTRATE = (decimal)dr[30];
                this.F_SGSTAMT = (decimal)dr[31];
                this.F_SGST = (decimal)dr[32];
                this.F_IGSTRATE = (decimal)dr[33];
                this.F_IGSTAMT = (decimal)dr[34];
                this.F_IGST = (decimal)dr[35];
                this.F_CESSAMT = (decimal)dr[36];
                this.F_CESSRATE = (decimal)dr[37];
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Returns every log line of one bill that also carries the given MOD_NRR, ordered by ID.
        /// Each line is joined to PPT by F_RECSTO, to SBT by SBT_ID and to PMS through PPT.PMS_ID;
        /// inner joins drop any line missing one of these matches. S_QNT is cast to INT and F_RATE
        /// to NUMERIC(10,2). PPT.F_QNT is renamed PPT_F_QNT so it does not clash with
        /// SPT_LOG.F_QNT. On error the returned table is empty.
        /// </summary>
        internal System.Data.DataTable SelectAllSPT_LOG_by_SbtId_ModNarr()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // Stock is P_QNT - F_QNT13 + F_BQNT13. S_QNT is split into whole cases and loose
                // units, e.g. S_QNT 25 with F_CASE 12 gives CASE_QNT 2 and UNIT_QNT 1. NETRATE is
                // AMOUNT / S_QNT, e.g. 250.00 / 4 = 62.50. A zero S_QNT or F_CASE leaves these
                // NULL.
                SqlCommand myCommand = new SqlCommand("SELECT SPT_LOG.ID, SPT_LOG.F_DATE, SPT_LOG.SBT_ID, SPT_LOG.PMS_ID, SPT_LOG.BAT_NO, CAST(SPT_LOG.S_QNT AS INT) AS S_QNT, SPT_LOG.F_QNT, SPT_LOG.AMOUNT, SPT_LOG.F_DISC, SPT_LOG.F_DISC2,SPT_LOG.F_DISC3, CAST(SPT_LOG.F_RATE AS NUMERIC(10, 2)) AS F_RATE, SPT_LOG.F_MRP, SPT_LOG.F_SERIAL, SPT_LOG.F_STTYPE, SPT_LOG.CASH_CRDT, SPT_LOG.F_EXPDT, SPT_LOG.F_RECSTO,SPT_LOG.F_WHATTODO, SPT_LOG.F_NETP, SPT_LOG.F_BILLTYPE, SPT_LOG.F_BOX, SPT_LOG.F_PTR, SPT_LOG.F_ACD, SPT_LOG.F_RCD, SPT_LOG.S_QNT1, SPT_LOG.F_HSN, SPT_LOG.F_CGSTRATE,SPT_LOG.F_CGSTAMT, SPT_LOG.F_CGST, SPT_LOG.F_SGSTRATE, SPT_LOG.F_SGSTAMT, SPT_LOG.F_SGST, SPT_LOG.F_IGSTRATE, SPT_LOG.F_IGSTAMT, SPT_LOG.F_IGST, SPT_LOG.F_CESSAMT,SPT_LOG.F_CESSRATE, PPT.P_NAME, PPT.P_PACKING, SBT.BILL_NO, PPT.F_MFD, PPT.F_ORMFD, PPT.P_QNT - PPT.F_QNT13 + PPT.F_BQNT13 AS Stock,PPT.F_QNT AS PPT_F_QNT, PPT.F_TRADE, CAST(SPT_LOG.S_QNT / NULLIF(PPT.F_CASE, 0) AS INT) AS CASE_QNT, CAST(SPT_LOG.S_QNT % NULLIF(PPT.F_CASE, 0) AS INT) AS UNIT_QNT,CAST(SPT_LOG.AMOUNT / NULLIF(SPT_LOG.S_QNT, 0) AS NUMERIC(10, 2)) AS NETRATE, PPT.F_DIVISION, PPT.F_MFDDT, PMS.F_UNQCODE FROM SPT_LOG INNER JOIN PPT ON SPT_LOG.F_RECSTO = PPT.F_RECSTO INNER JOIN SBT ON SPT_LOG.SBT_ID = SBT.ID INNER JOIN PMS ON PPT.PMS_ID = PMS.ID WHERE (SPT_LOG.SBT_ID = @SBT_ID)  AND SPT_LOG.MOD_NRR=@MOD_NRR ORDER BY SPT_LOG.ID", con);
                myCommand.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                myCommand.Parameters.AddWithValue("@MOD_NRR", MOD_NRR);
                con.Open();
                SqlDataReader rdr = myCommand.ExecuteReader();
                dt.Load(rdr);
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
        /// Counts every line of the bill in SBT_ID, whatever its MOD_NRR. Any exception is
        /// swallowed without a message and returns 0, so a failure cannot be told apart from an
        /// empty bill.
        /// </summary>
        internal int getTotalItemInBill()
        {
            int totalItem = 0;
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT COUNT(*) FROM SPT_LOG WHERE SBT_ID=@SBT_ID", con);
                myCommand.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                con.Open();
                totalItem = (int)myCommand.ExecuteScalar();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return totalItem;
        }
        /// <summary>
        /// Counts lines whose F_DATE and F_SERIAL both equal the fields set on this object. On
        /// error it shows the message and returns 0.
        /// </summary>
        internal int getTotalItemInBillBySerial()
        {
            int totalItem = 0;
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT COUNT(*) FROM SPT_LOG WHERE F_DATE=@F_DATE AND F_SERIAL=@F_SERIAL", con);
                myCommand.Parameters.AddWithValue("@F_DATE", F_DATE);
                myCommand.Parameters.AddWithValue("@F_SERIAL", F_SERIAL);
                con.Open();
                totalItem = (int)myCommand.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return totalItem;
        }
        /// <summary>
        /// Returns one row per log line of the bill in SBT_ID, joined to PPT by F_RECSTO, with
        /// captions such as [Product Name] and [Dis.1] as column names. The row order is not
        /// specified.
        /// </summary>
        internal System.Data.DataTable getProductList_By_SbtId()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT " +
                                                         "PPT.P_NAME AS [Product Name], " +
                                                         "PPT.P_PACKING  AS [Packing], " +
                                                         "SPT_LOG.S_QNT  AS [Quantity], " +
                                                         "SPT_LOG.F_QNT  AS [Deal], " +
                                                         "SPT_LOG.F_RATE AS [Rate], " +
                                                         "SPT_LOG.F_DISC AS [Dis.1], " +
                                                         "SPT_LOG.F_DISC2 AS [Dis.2], " +
                                                         "SPT_LOG.AMOUNT  AS [Amount], " +
                                                         "SPT_LOG.F_MRP AS [M.R.P.], " +

                                                         "SPT_LOG.BAT_NO AS [Batch No.], " +
                                                         "SPT_LOG.F_SGSTRATE AS [SGST Rate], " +
                                                         "SPT_LOG.F_CGSTRATE  AS [CGST Rate], " +
                                                         "SPT_LOG.F_IGSTRATE  AS [IGST Rate] " +
                                                     "FROM PPT  " +
                                                         "INNER JOIN SPT_LOG ON PPT.F_RECSTO = SPT_LOG.F_RECSTO " +
                                                     "WHERE SBT_ID=@SBT_ID", con);
                myCommand.Parameters.AddWithValue("@SBT_ID", SBT_ID);
                con.Open();
                SqlDataReader rdr = myCommand.ExecuteReader();
                dt.Load(rdr);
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
        /// Loads every column of every SPT_LOG row with no filter, so the table grows with the
        /// whole log. On error it returns an empty table.
        /// </summary>
        internal System.Data.DataTable selectAll()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                SqlCommand myCommand = new SqlCommand("SELECT * FROM SPT_LOG ", con);
                con.Open();
                SqlDataReader rdr = myCommand.ExecuteReader();
                dt.Load(rdr);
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
