/*
 * Reads and writes rows of the DPT table through a shared SQL Server connection, with one object's
 * public fields holding one row's columns. Callers fill the fields and then call a method that
 * binds them as named parameters. The same fields also supply the filters for the query methods:
 * M_ID, F_CANCEL, F_DATE, ENDDT and BNAME_ID. Every method opens the connection, runs one command
 * and closes it. On an exception it closes the connection, shows the exception text in a message
 * box and returns 0 or an empty DataTable. GetDPTDetailByID works the other way round: it fills
 * the fields from the row whose key is in ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace GstBilling
{
    namespace DbClass
    {
        /// <summary>
        /// One instance carries one row's values and also the filter values for the queries below,
        /// so set fields before calling and expect GetDPTDetailByID to overwrite them.
        /// </summary>
        public class DPT
        {
            /// <summary>
            /// Obtained once when the object is created and reused by every method of this
            /// instance. Each method opens and closes it, so calls on one instance must not
            /// overlap.
            /// </summary>
            SqlConnection con = clsConMgr.GetConnecion();
            /// <summary>
            /// Key used by ModifyDPT, DeleteDPT and GetDPTDetailByID. SaveDPT does not send it,
            /// because its INSERT lists no ID column.
            /// </summary>
            public int ID;
            public int? BNAME_ID;
            public int? M_ID;
            public DateTime? F_DATE;
            public string BILL_NO;
            public int? PMS_ID;
            public decimal F_MRP;
            public decimal F_TRADE;
            public string F_EXPDT;
            public decimal P_QNT;
            public decimal F_STRATE;
            public string F_PDEAL;
            public decimal F_HANDCH;
            public string BAT_NO;
            public int? AMS_ID;
            public DateTime? F_RECDT;
            public decimal F_ADD;
            public decimal F_DIS_BEF;
            public decimal F_DIS_AFT;
            public decimal F_EXDPER;
            public decimal AMOUNT;
            public char? F_CACR;
            public decimal F_TAXPER;
            public char? F_BILLWHAT;
            public char? F_STHCHAR;
            public decimal F_QNT;
            public int? F_RECSTO;
            public string F_INVOICE;
            public DateTime? F_INVDT;
            public bool F_CANCEL;
            public string F_SDEAL;
            public decimal F_CSTRATE;
            public char? F_WHATREP;
            public char? F_NORMAL;
            public char? F_BILLTYPE;
            public int F_REC_PIT;
            public int F_ADJQTY;
            public int F_ADJNO;
            public DateTime? F_ADJDT;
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
            public DateTime ENDDT;

            /// <summary>
            /// Inserts the fields as a new row and returns ExecuteNonQuery's affected-row count. It
            /// returns 0 when the catch block ran.
            /// </summary>
            internal int SaveDPT()
            {
                int result = 0;
                try
                {
                    SqlCommand cmd = new SqlCommand("INSERT INTO DPT(BNAME_ID,M_ID,F_DATE,BILL_NO,PMS_ID,F_MRP,F_TRADE,F_EXPDT,P_QNT,F_STRATE,F_PDEAL,F_HANDCH,BAT_NO,AMS_ID,F_RECDT,F_ADD,F_DIS_BEF,F_DIS_AFT,F_EXDPER,AMOUNT,F_CACR,F_TAXPER,F_BILLWHAT,F_STHCHAR,F_QNT,F_RECSTO,F_INVOICE,F_INVDT,F_CANCEL,F_SDEAL,F_CSTRATE,F_WHATREP,F_NORMAL,F_BILLTYPE,F_REC_PIT,F_ADJQTY,F_ADJNO,F_ADJDT,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST,F_CESSAMT,F_CESSRATE) VALUES(@BNAME_ID,@M_ID,@F_DATE,@BILL_NO,@PMS_ID,@F_MRP,@F_TRADE,@F_EXPDT,@P_QNT,@F_STRATE,@F_PDEAL,@F_HANDCH,@BAT_NO,@AMS_ID,@F_RECDT,@F_ADD,@F_DIS_BEF,@F_DIS_AFT,@F_EXDPER,@AMOUNT,@F_CACR,@F_TAXPER,@F_BILLWHAT,@F_STHCHAR,@F_QNT,@F_RECSTO,@F_INVOICE,@F_INVDT,@F_CANCEL,@F_SDEAL,@F_CSTRATE,@F_WHATREP,@F_NORMAL,@F_BILLTYPE,@F_REC_PIT,@F_ADJQTY,@F_ADJNO,@F_ADJDT,@F_HSN,@F_CGSTRATE,@F_CGSTAMT,@F_CGST,@F_SGSTRATE,@F_SGSTAMT,@F_SGST,@F_IGSTRATE,@F_IGSTAMT,@F_IGST,@F_CESSAMT,@F_CESSRATE)", con);
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                    cmd.Parameters.AddWithValue("@M_ID", M_ID);
                    cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                    cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                    cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                    cmd.Parameters.AddWithValue("@F_MRP", F_MRP);
                    cmd.Parameters.AddWithValue("@F_TRADE", F_TRADE);
                    cmd.Parameters.AddWithValue("@F_EXPDT", F_EXPDT);
                    cmd.Parameters.AddWithValue("@P_QNT", P_QNT);
                    cmd.Parameters.AddWithValue("@F_STRATE", F_STRATE);
                    cmd.Parameters.AddWithValue("@F_PDEAL", F_PDEAL);
                    cmd.Parameters.AddWithValue("@F_HANDCH", F_HANDCH);
                    cmd.Parameters.AddWithValue("@BAT_NO", BAT_NO);
                    cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                    // A parameter whose Value is null is not sent by SqlClient, so nullable dates
                    // are mapped to DBNull.Value to store SQL NULL.
                    cmd.Parameters.AddWithValue("@F_RECDT", (F_RECDT == null) ? (object)System.DBNull.Value : F_RECDT);
                    cmd.Parameters.AddWithValue("@F_ADD", F_ADD);
                    cmd.Parameters.AddWithValue("@F_DIS_BEF", F_DIS_BEF);
                    cmd.Parameters.AddWithValue("@F_DIS_AFT", F_DIS_AFT);
                    cmd.Parameters.AddWithValue("@F_EXDPER", F_EXDPER);
                    cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                    // The char? is sent as a one-character string, or as NULL when unset.
                    cmd.Parameters.AddWithValue("@F_CACR", (F_CACR==null)? (object)System.DBNull.Value : F_CACR.ToString());
                    cmd.Parameters.AddWithValue("@F_TAXPER", F_TAXPER);
                    cmd.Parameters.AddWithValue("@F_BILLWHAT", (F_BILLWHAT == null) ? (object)System.DBNull.Value : F_BILLWHAT.ToString());
                    cmd.Parameters.AddWithValue("@F_STHCHAR", (F_STHCHAR == null) ? (object)System.DBNull.Value : F_STHCHAR.ToString());
                    cmd.Parameters.AddWithValue("@F_QNT", F_QNT);
                    cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
                    cmd.Parameters.AddWithValue("@F_INVOICE", F_INVOICE);
                    cmd.Parameters.AddWithValue("@F_INVDT", (F_INVDT == null) ? (object)System.DBNull.Value : F_INVDT);
                    cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                    // A null string becomes SQL NULL here. GetDPTDetailByID reads NULL back as an
                    // empty string, so a read followed by ModifyDPT stores an empty string instead
                    // of NULL.
                    cmd.Parameters.AddWithValue("@F_SDEAL", (F_SDEAL != null) ? F_SDEAL : (object)System.DBNull.Value);
                    cmd.Parameters.AddWithValue("@F_CSTRATE", F_CSTRATE);
                    cmd.Parameters.AddWithValue("@F_WHATREP", (F_WHATREP == null) ? (object)System.DBNull.Value : F_WHATREP.ToString());
                    cmd.Parameters.AddWithValue("@F_NORMAL", (F_NORMAL == null) ? (object)System.DBNull.Value : F_NORMAL.ToString());
                    cmd.Parameters.AddWithValue("@F_BILLTYPE", (F_BILLTYPE == null) ? (object)System.DBNull.Value : F_BILLTYPE.ToString());
                    cmd.Parameters.AddWithValue("@F_REC_PIT", F_REC_PIT);
                    cmd.Parameters.AddWithValue("@F_ADJQTY", F_ADJQTY);
                    cmd.Parameters.AddWithValue("@F_ADJNO", F_ADJNO);
                    cmd.Parameters.AddWithValue("@F_ADJDT", (F_ADJDT == null) ? (object)System.DBNull.Value : F_ADJDT);
                    cmd.Parameters.AddWithValue("@F_HSN", (F_HSN != null) ? F_HSN : (object)System.DBNull.Value);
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
                    // The connection is opened only after all parameters are bound and is closed
                    // straight after the single statement.
                    con.Open();
                    result = cmd.ExecuteNonQuery();
                    con.Close();
                }
                catch (Exception ex)
                {
                    // Reached for SQL errors as well as open failures. Closing an already closed
                    // SqlConnection does nothing, so this is harmless when Open itself threw.
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                // Callers can tell failure from success only by this count, because the exception
                // is not rethrown.
                return result;
            }
            /// <summary>
            /// Overwrites every listed column of the row whose ID matches, using the current field
            /// values. It returns 1 when that row exists and 0 when there is no match or the catch
            /// ran.
            /// </summary>
            internal int ModifyDPT()
            {
                int result = 0;
                try
                {
                    // Every column is rewritten, so fields left at their defaults overwrite stored
                    // values. Load the row with GetDPTDetailByID first when changing only some
                    // columns.
                    SqlCommand cmd = new SqlCommand("UPDATE DPT SET BNAME_ID=@BNAME_ID,M_ID=@M_ID,F_DATE=@F_DATE,BILL_NO=@BILL_NO,PMS_ID=@PMS_ID,F_MRP=@F_MRP,F_TRADE=@F_TRADE,F_EXPDT=@F_EXPDT,P_QNT=@P_QNT,F_STRATE=@F_STRATE,F_PDEAL=@F_PDEAL,F_HANDCH=@F_HANDCH,BAT_NO=@BAT_NO,AMS_ID=@AMS_ID,F_RECDT=@F_RECDT,F_ADD=@F_ADD,F_DIS_BEF=@F_DIS_BEF,F_DIS_AFT=@F_DIS_AFT,F_EXDPER=@F_EXDPER,AMOUNT=@AMOUNT,F_CACR=@F_CACR,F_TAXPER=@F_TAXPER,F_BILLWHAT=@F_BILLWHAT,F_STHCHAR=@F_STHCHAR,F_QNT=@F_QNT,F_RECSTO=@F_RECSTO,F_INVOICE=@F_INVOICE,F_INVDT=@F_INVDT,F_CANCEL=@F_CANCEL,F_SDEAL=@F_SDEAL,F_CSTRATE=@F_CSTRATE,F_WHATREP=@F_WHATREP,F_NORMAL=@F_NORMAL,F_BILLTYPE=@F_BILLTYPE,F_REC_PIT=@F_REC_PIT,F_ADJQTY=@F_ADJQTY,F_ADJNO=@F_ADJNO,F_ADJDT=@F_ADJDT,F_HSN=@F_HSN,F_CGSTRATE=@F_CGSTRATE,F_CGSTAMT=@F_CGSTAMT,F_CGST=@F_CGST,F_SGSTRATE=@F_SGSTRATE,F_SGSTAMT=@F_SGSTAMT,F_SGST=@F_SGST,F_IGSTRATE=@F_IGSTRATE,F_IGSTAMT=@F_IGSTAMT,F_IGST=@F_IGST,F_CESSAMT=@F_CESSAMT,F_CESSRATE=@F_CESSRATE WHERE ID=@ID", con);
                    // SqlClient binds parameters by name, so adding @ID before the others does not
                    // have to match its position in the SQL text.
                    cmd.Parameters.AddWithValue("@ID", ID);
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                    cmd.Parameters.AddWithValue("@M_ID", M_ID);
                    cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                    cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                    cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                    cmd.Parameters.AddWithValue("@F_MRP", F_MRP);
                    cmd.Parameters.AddWithValue("@F_TRADE", F_TRADE);
                    cmd.Parameters.AddWithValue("@F_EXPDT", F_EXPDT);
                    cmd.Parameters.AddWithValue("@P_QNT", P_QNT);
                    cmd.Parameters.AddWithValue("@F_STRATE", F_STRATE);
                    cmd.Parameters.AddWithValue("@F_PDEAL", F_PDEAL);
                    cmd.Parameters.AddWithValue("@F_HANDCH", F_HANDCH);
                    cmd.Parameters.AddWithValue("@BAT_NO", BAT_NO);
                    cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                    cmd.Parameters.AddWithValue("@F_RECDT", (F_RECDT == null) ? (object)System.DBNull.Value : F_RECDT);
                    cmd.Parameters.AddWithValue("@F_ADD", F_ADD);
                    cmd.Parameters.AddWithValue("@F_DIS_BEF", F_DIS_BEF);
                    cmd.Parameters.AddWithValue("@F_DIS_AFT", F_DIS_AFT);
                    cmd.Parameters.AddWithValue("@F_EXDPER", F_EXDPER);
                    cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                    // Same mapping as in SaveDPT. A value read as the default 'C' for a NULL
                    // column is written back here as "C".
                    cmd.Parameters.AddWithValue("@F_CACR",(F_CACR==null)? (object)System.DBNull.Value :F_CACR.ToString());
                    cmd.Parameters.AddWithValue("@F_TAXPER", F_TAXPER);
                    cmd.Parameters.AddWithValue("@F_BILLWHAT", (F_BILLWHAT == null) ? (object)System.DBNull.Value : F_BILLWHAT.ToString());
                    cmd.Parameters.AddWithValue("@F_STHCHAR", (F_STHCHAR == null) ? (object)System.DBNull.Value : F_STHCHAR.ToString());
                    cmd.Parameters.AddWithValue("@F_QNT", F_QNT);
                    cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
                    cmd.Parameters.AddWithValue("@F_INVOICE", F_INVOICE);
                    cmd.Parameters.AddWithValue("@F_INVDT", (F_INVDT == null) ? (object)System.DBNull.Value : F_INVDT);
                    cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                    cmd.Parameters.AddWithValue("@F_SDEAL", (F_SDEAL != null) ? F_SDEAL : (object)System.DBNull.Value);
                    cmd.Parameters.AddWithValue("@F_CSTRATE", F_CSTRATE);
                    cmd.Parameters.AddWithValue("@F_WHATREP", (F_WHATREP==null)? (object)System.DBNull.Value :F_WHATREP.ToString());
                    cmd.Parameters.AddWithValue("@F_NORMAL", (F_NORMAL == null) ? (object)System.DBNull.Value : F_NORMAL.ToString());
                    cmd.Parameters.AddWithValue("@F_BILLTYPE", (F_BILLTYPE == null) ? (object)System.DBNull.Value : F_BILLTYPE.ToString());
                    cmd.Parameters.AddWithValue("@F_REC_PIT", F_REC_PIT);
                    cmd.Parameters.AddWithValue("@F_ADJQTY", F_ADJQTY);
                    cmd.Parameters.AddWithValue("@F_ADJNO", F_ADJNO);
                    cmd.Parameters.AddWithValue("@F_ADJDT", (F_ADJDT == null) ? (object)System.DBNull.Value : F_ADJDT);
                    cmd.Parameters.AddWithValue("@F_HSN", (F_HSN!=null)? F_HSN :(object)System.DBNull.Value);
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
                    con.Open();
                    result = cmd.ExecuteNonQuery();
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                return result;
            }
            /// <summary>
            /// Removes the row whose key is in ID and returns the number of rows deleted: 1 on a
            /// match, 0 when no row matched or the catch ran.
            /// </summary>
            internal int DeleteDPT()
            {
                int result = 0;
                try
                {
                    SqlCommand cmd = new SqlCommand("DELETE FROM DPT WHERE ID=@ID", con);
                    cmd.Parameters.AddWithValue("@ID", ID);
                    con.Open();
                    result = cmd.ExecuteNonQuery();
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                return result;
            }
            /// <summary>
            /// Returns every DPT row with the same columns, in the same order, as GetDPTDetailByID
            /// reads. The table is empty when the table has no rows or the query failed.
            /// </summary>
            internal DataTable SelectAllDPT()
            {
                DataTable result = new DataTable();
                try
                {
                    SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,F_DATE,BILL_NO,PMS_ID,F_MRP,F_TRADE,F_EXPDT,P_QNT,F_STRATE,F_PDEAL,F_HANDCH,BAT_NO,AMS_ID,F_RECDT,F_ADD,F_DIS_BEF,F_DIS_AFT,F_EXDPER,AMOUNT,F_CACR,F_TAXPER,F_BILLWHAT,F_STHCHAR,F_QNT,F_RECSTO,F_INVOICE,F_INVDT,F_CANCEL,F_SDEAL,F_CSTRATE,F_WHATREP,F_NORMAL,F_BILLTYPE,F_REC_PIT,F_ADJQTY,F_ADJNO,F_ADJDT,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST,F_CESSAMT,F_CESSRATE FROM DPT", con);
                    con.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    // DataTable.Load consumes the whole reader and builds its columns from the
                    // reader's schema.
                    result.Load(rdr);
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                return result;
            }
            /// <summary>
            /// Fills the fields from the row whose key is in ID. If the query fails partway, the
            /// fields already assigned keep their new values and the rest keep their old ones.
            /// </summary>
            internal void GetDPTDetailByID()
            {
                try
                {
                    // Values below are read by ordinal, so the column order in this SELECT must
                    // stay in step with the indexes used. Inserting a column anywhere shifts every
                    // later index.
                    SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,F_DATE,BILL_NO,PMS_ID,F_MRP,F_TRADE,F_EXPDT,P_QNT,F_STRATE,F_PDEAL,F_HANDCH,BAT_NO,AMS_ID,F_RECDT,F_ADD,F_DIS_BEF,F_DIS_AFT,F_EXDPER,AMOUNT,F_CACR,F_TAXPER,F_BILLWHAT,F_STHCHAR,F_QNT,F_RECSTO,F_INVOICE,F_INVDT,F_CANCEL,F_SDEAL,F_CSTRATE,F_WHATREP,F_NORMAL,F_BILLTYPE,F_REC_PIT,F_ADJQTY,F_ADJNO,F_ADJDT,F_HSN,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST,F_CESSAMT,F_CESSRATE FROM DPT WHERE ID=@ID", con);
                    cmd.Parameters.AddWithValue("@ID", ID);
                    con.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    // The return value of Read is not checked. When no row matches, the first
                    // indexer access throws, which lands in the catch and leaves every field
                    // unchanged.
                    rdr.Read();
                    // Convert.ToInt32 and Convert.ToDecimal throw on DBNull.Value, so a NULL in
                    // any column converted this way also ends in the catch.
                    BNAME_ID = Convert.ToInt32(rdr[1]);
                    M_ID = Convert.ToInt32(rdr[2]);
                    F_DATE = Convert.ToDateTime(rdr[3]);
                    BILL_NO = rdr[4].ToString();
                    PMS_ID = Convert.ToInt32(rdr[5]);
                    F_MRP = Convert.ToDecimal(rdr[6]);
                    F_TRADE = Convert.ToDecimal(rdr[7]);
                    F_EXPDT = rdr[8].ToString();
                    P_QNT = Convert.ToDecimal(rdr[9]);
                    F_STRATE = Convert.ToDecimal(rdr[10]);
                    F_PDEAL = rdr[11].ToString();
                    F_HANDCH = Convert.ToDecimal(rdr[12]);
                    BAT_NO = rdr[13].ToString();
                    AMS_ID = Convert.ToInt32(rdr[14]);
                    // This date and those at ordinals 28 and 38 keep NULL as null. The other dates
                    // are converted directly.
                    F_RECDT = (rdr[15] != System.DBNull.Value) ? (DateTime?)Convert.ToDateTime(rdr[15]) : null;
                    F_ADD = Convert.ToDecimal(rdr[16]);
                    F_DIS_BEF = Convert.ToDecimal(rdr[17]);
                    F_DIS_AFT = Convert.ToDecimal(rdr[18]);
                    F_EXDPER = Convert.ToDecimal(rdr[19]);
                    AMOUNT = Convert.ToDecimal(rdr[20]);
                    // NULL becomes the default 'C'. Otherwise only the first character of the
                    // stored text is kept, so "CR" would be read as 'C'.
                    F_CACR = (rdr[21] == System.DBNull.Value) ? 'C' : rdr[21].ToString()[0];
                    F_TAXPER = Convert.ToDecimal(rdr[22]);
                    // Unlike its neighbours, this column has no NULL check. DBNull converts to an
                    // empty string, and indexing [0] on it throws into the catch.
                    F_BILLWHAT = rdr[23].ToString()[0];
                    F_STHCHAR = (rdr[24] == System.DBNull.Value) ? 'C' : rdr[24].ToString()[0];
                    F_QNT = Convert.ToDecimal(rdr[25]);
                    F_RECSTO = Convert.ToInt32(rdr[26]);
                    F_INVOICE = rdr[27].ToString();
                    F_INVDT = (rdr[28] != System.DBNull.Value) ? (DateTime?)Convert.ToDateTime(rdr[28]) : null;
                    F_CANCEL = Convert.ToBoolean(rdr[29]);
                    // NULL is turned into an empty string rather than null, and the same holds for
                    // F_HSN below.
                    F_SDEAL = rdr[30] == System.DBNull.Value ? "" : rdr[30].ToString();
                    F_CSTRATE = Convert.ToDecimal(rdr[31]);
                    // NULL here defaults to 'N', unlike F_CACR and F_STHCHAR, which default to
                    // 'C'.
                    F_WHATREP = (rdr[32] == System.DBNull.Value) ? 'N' : rdr[32].ToString()[0];
                    // F_NORMAL and F_BILLTYPE keep NULL as null instead of taking a default
                    // character.
                    F_NORMAL = (rdr[33] == System.DBNull.Value) ? (char?)null : rdr[33].ToString()[0];
                    F_BILLTYPE = (rdr[34] == System.DBNull.Value) ? (char?)null : rdr[34].ToString()[0];
                    F_REC_PIT = Convert.ToInt32(rdr[35]);
                    F_ADJQTY = Convert.ToInt32(rdr[36]);
                    F_ADJNO = Convert.ToInt32(rdr[37]);
                    F_ADJDT = (rdr[38] != System.DBNull.Value) ? (DateTime?)Convert.ToDateTime(rdr[38]) : null;
                    F_HSN = rdr[39] == System.DBNull.Value ? "" : rdr[39].ToString();
                    F_CGSTRATE = Convert.ToDecimal(rdr[40]);
                    F_CGSTAMT = Convert.ToDecimal(rdr[41]);
                    F_CGST = Convert.ToDecimal(rdr[42]);
                    F_SGSTRATE = Convert.ToDecimal(rdr[43]);
                    F_SGSTAMT = Convert.ToDecimal(rdr[44]);
                    F_SGST = Convert.ToDecimal(rdr[45]);
                    F_IGSTRATE = Convert.ToDecimal(rdr[46]);
                    F_IGSTAMT = Convert.ToDecimal(rdr[47]);
                    F_IGST = Convert.ToDecimal(rdr[48]);
                    F_CESSAMT = Convert.ToDecimal(rdr[49]);
                    F_CESSRATE = Convert.ToDecimal(rdr[50]);
                    // The reader is left as it is here. Closing the connection ends its use, and
                    // the next method reopens the connection.
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }
            /// <summary>
            /// Sums P_QNT per PMS_ID and BNAME_ID pair for one M_ID and F_CANCEL value, counting
            /// rows dated on or before F_DATE. For example, rows of 5, 3 and 2 for one pair, with
            /// the 2 dated exactly F_DATE, give 10.
            /// </summary>
            internal DataTable getAllPQNT_ByDate()
            {
                DataTable result = new DataTable();
                try
                {
                    // Only pairs with at least one matching row appear. With no matches the
                    // DataTable has its columns but no rows.
                    SqlCommand cmd = new SqlCommand("SELECT SUM(P_QNT) AS P_QNT,PMS_ID,BNAME_ID FROM DPT WHERE M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND F_DATE<=@F_DATE GROUP BY PMS_ID,BNAME_ID ", con);
                    cmd.Parameters.AddWithValue("@M_ID", M_ID);
                    cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                    cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                    con.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    result.Load(rdr);
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                return result;
            }
            /// <summary>
            /// Same as getAllPQNT_ByDate but with a strict less-than. In the example of rows 5, 3
            /// and 2 with the 2 dated on F_DATE, this gives 8 because the row on that day is left
            /// out.
            /// </summary>
            internal DataTable getAllPQNT_BeforeDate()
            {
                DataTable result = new DataTable();
                try
                {
                    SqlCommand cmd = new SqlCommand("SELECT SUM(P_QNT) AS P_QNT,PMS_ID,BNAME_ID FROM DPT WHERE M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND F_DATE<@F_DATE GROUP BY PMS_ID,BNAME_ID ", con);
                    cmd.Parameters.AddWithValue("@M_ID", M_ID);
                    cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                    cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                    con.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    result.Load(rdr);
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                return result;
            }
            /// <summary>
            /// Like getAllPQNT_BeforeDate, but the sum is also split by F_RECSTO. Rows of 4 and 6
            /// for one product under two F_RECSTO values give two result rows, 4 and 6, instead of
            /// one row of 10.
            /// </summary>
            internal DataTable getAllPQNT_BeforeDate_Recsto()
            {
                DataTable result = new DataTable();
                try
                {
                    SqlCommand cmd = new SqlCommand("SELECT SUM(P_QNT) AS P_QNT,F_RECSTO,BNAME_ID,PMS_ID FROM DPT WHERE M_ID=@M_ID AND F_CANCEL=@F_CANCEL AND F_DATE<@F_DATE GROUP BY F_RECSTO,BNAME_ID,PMS_ID", con);
                    cmd.Parameters.AddWithValue("@M_ID", M_ID);
                    cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                    cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                    con.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    result.Load(rdr);
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                return result;
            }
            /// <summary>
            /// Returns the individual rows, not sums, for one M_ID between F_DATE and ENDDT.
            /// F_CANCEL is not filtered, so cancelled rows are included.
            /// </summary>
            internal DataTable getAllPQNT_DEAL_BetweenDate()
            {
                DataTable result = new DataTable();
                try
                {
                    SqlCommand cmd;
                    // BNAME_ID equal to 0 means all BNAME_ID values, and the query text then has
                    // no @BNAME_ID.
                    if (BNAME_ID == 0)
                    {
                        cmd = new SqlCommand("SELECT P_QNT,F_PDEAL,PMS_ID FROM DPT WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) ", con);
                    }
                    else {
                        cmd = new SqlCommand("SELECT P_QNT,F_PDEAL,PMS_ID FROM DPT WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID", con);
                    }
                    cmd.Parameters.AddWithValue("@M_ID", M_ID);
                    // BETWEEN includes both ends. A stored F_DATE with a time of day later than
                    // ENDDT's time on the last day falls outside the range.
                    cmd.Parameters.AddWithValue("@STDT", F_DATE);
                    cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                    // The parameter is added under the same condition that put @BNAME_ID into the
                    // SQL text, so text and parameters stay matched.
                    if (BNAME_ID != 0)
                        cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);

                    con.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    result.Load(rdr);
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                return result;
            }
            /// <summary>
            /// Same selection as getAllPQNT_DEAL_BetweenDate, also returning F_RECSTO so callers
            /// can tell the stock records apart. BNAME_ID equal to 0 again means no BNAME_ID
            /// filter.
            /// </summary>
            internal DataTable getAllPQNT_DEAL_BetweenDate_Recsto()
            {
                DataTable result = new DataTable();
                try
                {
                    SqlCommand cmd;
                    if (BNAME_ID == 0)
                    {
                        cmd = new SqlCommand("SELECT P_QNT,F_PDEAL,F_RECSTO,PMS_ID FROM DPT WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) ", con);
                        
                    }
                    else
                    {
                        cmd = new SqlCommand("SELECT P_QNT,F_PDEAL,F_RECSTO,PMS_ID FROM DPT WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND BNAME_ID=@BNAME_ID", con);
                    }
                    cmd.Parameters.AddWithValue("@M_ID", M_ID);
                    cmd.Parameters.AddWithValue("@STDT", F_DATE);
                    cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                    if (BNAME_ID != 0)
                        cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                    con.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    result.Load(rdr);
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                return result;
            }
            /// <summary>
            /// Returns one bill's lines: rows that match F_DATE, BILL_NO, BNAME_ID, M_ID and AMS_ID
            /// together, in ID order, each with P_NAME and P_PACKING from PPT. All five fields must
            /// be set before the call.
            /// </summary>
            internal DataTable SelectAllDPTByBillNo()
            {
                DataTable result = new DataTable();
                try
                {
                    // The inner join drops DPT rows that have no PPT row with the same F_RECSTO. A
                    // DPT row whose F_RECSTO matches two PPT rows appears twice.
                    SqlCommand cmd = new SqlCommand("SELECT DPT.*, PPT.P_NAME, PPT.P_PACKING FROM PPT INNER JOIN DPT ON PPT.F_RECSTO = DPT.F_RECSTO WHERE DPT.F_DATE=@F_DATE AND DPT.BILL_NO=@BILL_NO AND DPT.BNAME_ID=@BNAME_ID AND DPT.M_ID=@M_ID AND DPT.AMS_ID=@AMS_ID ORDER BY DPT.ID", con);
                    // F_DATE is compared for equality, so the time part stored with the bill must
                    // match the value set here exactly.
                    cmd.Parameters.AddWithValue("@F_DATE",F_DATE);
                    cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                    cmd.Parameters.AddWithValue("@M_ID", M_ID);
                    cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                    con.Open();
                    SqlDataReader rdr = cmd.ExecuteReader();
                    result.Load(rdr);
                    con.Close();
                }
                catch (Exception ex)
                {
                    con.Close();
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                return result;
            }
        }
    }
   }
