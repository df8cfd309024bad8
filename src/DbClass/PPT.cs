/*
 * Reads and writes batches of purchased stock in the PPT table, and answers the stock, rate and
 * valuation queries of the purchase, sale, return and report screens. A caller sets the public
 * fields that a method uses as keys and values, then calls the method. The private helpers
 * getTable and execute open the instance's connection around one command, close it again, and turn
 * any exception into a message box plus an empty table or 0. A batch's stock is always computed as
 * P_QNT-F_QNT13+F_BQNT13, and updateStockNF and updateStockR move the two counters by deltas
 * rather than overwriting them. Rows are found by ID, by stock number F_RECSTO, by purchase PIT_ID
 * or by product PMS_ID, and most lists are limited to the working M_ID taken from clsStaticMember.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.EntryExupStaticMember;

namespace GstBilling.DbClass
{
    /// <summary>
    /// One row of the PPT table: a purchased batch of a product, the stock it holds (P_QNT less
    /// the F_QNT13 taken, plus the F_BQNT13 returned) and its rates.
    /// F_RECSTO is the stock number that sale and return rows point at.
    /// Set the public fields before calling a method.
    /// </summary>
    public class PPT
    {
        /// <summary>
        /// SavePPT_DyncCon reassigns this field, and so do SavePPT and GetPPTDetailByID during a
        /// year transfer. Every other method uses whatever connection the field holds at the moment
        /// it runs.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// SavePPT sets this from the inserted row. GetPPTDetailByID, SelectPpt_Stock_By_ID and the
        /// single-column Modify methods read it as their key.
        /// </summary>
        public int ID;
        public int M_ID;
        /// <summary>
        /// PIT_ID, AMS_ID, F_DATE and F_EXUP are nullable: null is written as SQL NULL, and fill
        /// turns a NULL column back into null.
        /// </summary>
        public int? PIT_ID;
        public string INVOICE_NO;
        public int? AMS_ID;
        public int PMS_ID;
        public decimal PUR_QNT;
        public int S_NO;
        public string P_NAME;
        public string P_PACKING;
        public string BAT_NO;
        /// <summary>
        /// This is the quantity received. Every stock figure in this class subtracts F_QNT13 from
        /// it and adds F_BQNT13.
        /// </summary>
        public decimal P_QNT;
        public string F_CHALAN;
        public string F_EXPDT;
        public decimal F_MRP;
        public decimal F_STRATE;
        public string F_PDEAL;
        public string F_SDEAL;
        public decimal F_CTRADE;
        public decimal F_TRADE;
        public decimal F_DISC_BEF;
        public decimal F_DISC_AFT;
        public decimal F_DISC_3;
        /// <summary>
        /// This is the key of ModifyPPT, the stock updates, the stock queries and
        /// DeletePPT_By_Recsto. Each of them acts on every row that carries the number.
        /// </summary>
        public int F_RECSTO;
        public char F_WHATREP;
        public int F_BOX;
        public int F_CASE;
        public int F_UNIT;
        public decimal F_BOXRT;
        public decimal F_CASERT;
        public string F_RACKNO;
        public string F_ORMFD;
        public string F_MFD;
        public string F_MFDDT;
        public string F_REMARK;
        /// <summary>
        /// updateStockNF reads this as an amount to add, while SavePPT and ModifyPPT write it as
        /// the column's full value.
        /// </summary>
        public decimal F_QNT13;
        public decimal F_BQNT13;
        public decimal F_GQNT1;
        public decimal F_GQNT2;
        public decimal F_GQNT3;
        public DateTime? F_DATE;
        public DateTime F_RECDT;
        /// <summary>
        /// In the queries built with sttypeFilter, the char default '\0' means every firm type. All
        /// other methods compare this value directly with the column.
        /// </summary>
        public char F_STTYPE;
        public char F_CACR;
        public char F_NORMAL;
        public char? F_EXUP;
        public decimal F_CGSTRATE;
        public decimal F_CGSTAMT;
        public decimal F_CGST;
        public decimal F_SGSTRATE;
        public decimal F_SGSTAMT;
        public decimal F_SGST;
        public decimal F_IGSTRATE;
        public decimal F_IGSTAMT;
        public decimal F_IGST;
        public decimal F_GSTAMT;
        public string F_HSN;
        public decimal F_CESSRATE;
        public decimal F_CESSAMT;
        public decimal F_TOTCESS;
        public string F_DIVISION;
        /// <summary>
        /// This is the per-unit net rate. The expiry list multiplies stock by it to get AMOUNT, and
        /// the valuation lists report it as the landing rate.
        /// </summary>
        public decimal F_QNT;
        public decimal AMOUNT;
        /// <summary>
        /// Only the end of the date ranges in getAllPQNT_DEAL_BetweenRecDt and getHsnGstr2. It is
        /// never saved or read back.
        /// </summary>
        public DateTime ENDDT;
        /// <summary>
        /// Only getTopRowByOrderQnt reads this, as the least stock a batch must hold.
        /// </summary>
        public decimal ORD_QNT;

        /// <summary>
        /// On any exception the connection is closed, the error is shown, and the table is returned
        /// as it stands, so a failed query reads like one that found no rows.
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
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns the rows affected, which is 0 both when no row matched and when the command
        /// failed.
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

        /// <summary>
        /// SavePPT and ModifyPPT share this list, so a column added to both statements needs
        /// exactly one line here. A parameter whose value is null is not sent at all, so each
        /// reference or nullable field maps null to DBNull.Value to store SQL NULL. Char fields go
        /// as one-character strings.
        /// </summary>
        private void addParameters(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("@M_ID", M_ID);
            cmd.Parameters.AddWithValue("@PIT_ID", (object)PIT_ID ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@INVOICE_NO", (object)INVOICE_NO ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@AMS_ID", (object)AMS_ID ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            cmd.Parameters.AddWithValue("@PUR_QNT", PUR_QNT);
            cmd.Parameters.AddWithValue("@S_NO", S_NO);
            cmd.Parameters.AddWithValue("@P_NAME", (object)P_NAME ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@P_PACKING", (object)P_PACKING ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@BAT_NO", (object)BAT_NO ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@P_QNT", P_QNT);
            cmd.Parameters.AddWithValue("@F_CHALAN", (object)F_CHALAN ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_EXPDT", (object)F_EXPDT ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_MRP", F_MRP);
            cmd.Parameters.AddWithValue("@F_STRATE", F_STRATE);
            cmd.Parameters.AddWithValue("@F_PDEAL", (object)F_PDEAL ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_SDEAL", (object)F_SDEAL ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_CTRADE", F_CTRADE);
            cmd.Parameters.AddWithValue("@F_TRADE", F_TRADE);
            cmd.Parameters.AddWithValue("@F_DISC_BEF", F_DISC_BEF);
            cmd.Parameters.AddWithValue("@F_DISC_AFT", F_DISC_AFT);
            cmd.Parameters.AddWithValue("@F_DISC_3", F_DISC_3);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            cmd.Parameters.AddWithValue("@F_WHATREP", F_WHATREP.ToString());
            cmd.Parameters.AddWithValue("@F_BOX", F_BOX);
            cmd.Parameters.AddWithValue("@F_CASE", F_CASE);
            cmd.Parameters.AddWithValue("@F_UNIT", F_UNIT);
            cmd.Parameters.AddWithValue("@F_BOXRT", F_BOXRT);
            cmd.Parameters.AddWithValue("@F_CASERT", F_CASERT);
            cmd.Parameters.AddWithValue("@F_RACKNO", (object)F_RACKNO ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_ORMFD", (object)F_ORMFD ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_MFD", (object)F_MFD ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_MFDDT", (object)F_MFDDT ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_REMARK", (object)F_REMARK ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_QNT13", F_QNT13);
            cmd.Parameters.AddWithValue("@F_BQNT13", F_BQNT13);
            cmd.Parameters.AddWithValue("@F_GQNT1", F_GQNT1);
            cmd.Parameters.AddWithValue("@F_GQNT2", F_GQNT2);
            cmd.Parameters.AddWithValue("@F_GQNT3", F_GQNT3);
            cmd.Parameters.AddWithValue("@F_DATE", (object)F_DATE ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT);
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
            cmd.Parameters.AddWithValue("@F_CACR", F_CACR.ToString());
            cmd.Parameters.AddWithValue("@F_NORMAL", F_NORMAL.ToString());
            // When F_EXUP has no value, ?. yields a null string, which then becomes DBNull.
            cmd.Parameters.AddWithValue("@F_EXUP", (object)F_EXUP?.ToString() ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_CGSTRATE", F_CGSTRATE);
            cmd.Parameters.AddWithValue("@F_CGSTAMT", F_CGSTAMT);
            cmd.Parameters.AddWithValue("@F_CGST", F_CGST);
            cmd.Parameters.AddWithValue("@F_SGSTRATE", F_SGSTRATE);
            cmd.Parameters.AddWithValue("@F_SGSTAMT", F_SGSTAMT);
            cmd.Parameters.AddWithValue("@F_SGST", F_SGST);
            cmd.Parameters.AddWithValue("@F_IGSTRATE", F_IGSTRATE);
            cmd.Parameters.AddWithValue("@F_IGSTAMT", F_IGSTAMT);
            cmd.Parameters.AddWithValue("@F_IGST", F_IGST);
            cmd.Parameters.AddWithValue("@F_GSTAMT", F_GSTAMT);
            cmd.Parameters.AddWithValue("@F_HSN", (object)F_HSN ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_CESSRATE", F_CESSRATE);
            cmd.Parameters.AddWithValue("@F_CESSAMT", F_CESSAMT);
            cmd.Parameters.AddWithValue("@F_TOTCESS", F_TOTCESS);
            cmd.Parameters.AddWithValue("@F_DIVISION", (object)F_DIVISION ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_QNT", F_QNT);
            cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
        }

        /// <summary>
        /// This reverses addParameters, but only the nullable fields get null back. Other NULL
        /// columns become 0, "", a space or DateTime.MinValue. For example, a NULL BAT_NO becomes
        /// "", and saving the row again writes "" instead of NULL. ENDDT and ORD_QNT are not
        /// touched.
        /// </summary>
        private void fill(DataRow r)
        {
            object v;
            // ID is the only column read without a DBNull check.
            ID = Convert.ToInt32(r["ID"]);
            v = r["M_ID"]; M_ID = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["PIT_ID"]; PIT_ID = v == DBNull.Value ? null : (int?)Convert.ToInt32(v);
            v = r["INVOICE_NO"]; INVOICE_NO = v == DBNull.Value ? "" : v.ToString();
            v = r["AMS_ID"]; AMS_ID = v == DBNull.Value ? null : (int?)Convert.ToInt32(v);
            v = r["PMS_ID"]; PMS_ID = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["PUR_QNT"]; PUR_QNT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["S_NO"]; S_NO = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["P_NAME"]; P_NAME = v == DBNull.Value ? "" : v.ToString();
            v = r["P_PACKING"]; P_PACKING = v == DBNull.Value ? "" : v.ToString();
            v = r["BAT_NO"]; BAT_NO = v == DBNull.Value ? "" : v.ToString();
            v = r["P_QNT"]; P_QNT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CHALAN"]; F_CHALAN = v == DBNull.Value ? "" : v.ToString();
            v = r["F_EXPDT"]; F_EXPDT = v == DBNull.Value ? "" : v.ToString();
            v = r["F_MRP"]; F_MRP = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_STRATE"]; F_STRATE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_PDEAL"]; F_PDEAL = v == DBNull.Value ? "" : v.ToString();
            v = r["F_SDEAL"]; F_SDEAL = v == DBNull.Value ? "" : v.ToString();
            v = r["F_CTRADE"]; F_CTRADE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_TRADE"]; F_TRADE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_DISC_BEF"]; F_DISC_BEF = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_DISC_AFT"]; F_DISC_AFT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_DISC_3"]; F_DISC_3 = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_RECSTO"]; F_RECSTO = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["F_WHATREP"]; F_WHATREP = v == DBNull.Value ? ' ' : Convert.ToString(v)[0];
            v = r["F_BOX"]; F_BOX = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["F_CASE"]; F_CASE = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["F_UNIT"]; F_UNIT = v == DBNull.Value ? 0 : Convert.ToInt32(v);
            v = r["F_BOXRT"]; F_BOXRT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CASERT"]; F_CASERT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_RACKNO"]; F_RACKNO = v == DBNull.Value ? "" : v.ToString();
            v = r["F_ORMFD"]; F_ORMFD = v == DBNull.Value ? "" : v.ToString();
            v = r["F_MFD"]; F_MFD = v == DBNull.Value ? "" : v.ToString();
            v = r["F_MFDDT"]; F_MFDDT = v == DBNull.Value ? "" : v.ToString();
            v = r["F_REMARK"]; F_REMARK = v == DBNull.Value ? "" : v.ToString();
            v = r["F_QNT13"]; F_QNT13 = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_BQNT13"]; F_BQNT13 = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_GQNT1"]; F_GQNT1 = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_GQNT2"]; F_GQNT2 = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_GQNT3"]; F_GQNT3 = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_DATE"]; F_DATE = v == DBNull.Value ? null : (DateTime?)Convert.ToDateTime(v);
            // A NULL receipt date becomes DateTime.MinValue rather than null, because F_RECDT is
            // not nullable.
            v = r["F_RECDT"]; F_RECDT = v == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(v);
            v = r["F_STTYPE"]; F_STTYPE = v == DBNull.Value ? ' ' : Convert.ToString(v)[0];
            v = r["F_CACR"]; F_CACR = v == DBNull.Value ? ' ' : Convert.ToString(v)[0];
            v = r["F_NORMAL"]; F_NORMAL = v == DBNull.Value ? ' ' : Convert.ToString(v)[0];
            v = r["F_EXUP"]; F_EXUP = v == DBNull.Value ? null : (char?)Convert.ToString(v)[0];
            v = r["F_CGSTRATE"]; F_CGSTRATE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CGSTAMT"]; F_CGSTAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CGST"]; F_CGST = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_SGSTRATE"]; F_SGSTRATE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_SGSTAMT"]; F_SGSTAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_SGST"]; F_SGST = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_IGSTRATE"]; F_IGSTRATE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_IGSTAMT"]; F_IGSTAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_IGST"]; F_IGST = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_GSTAMT"]; F_GSTAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_HSN"]; F_HSN = v == DBNull.Value ? "" : v.ToString();
            v = r["F_CESSRATE"]; F_CESSRATE = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_CESSAMT"]; F_CESSAMT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_TOTCESS"]; F_TOTCESS = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["F_DIVISION"]; F_DIVISION = v == DBNull.Value ? "" : v.ToString();
            v = r["F_QNT"]; F_QNT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
            v = r["AMOUNT"]; AMOUNT = v == DBNull.Value ? 0 : Convert.ToDecimal(v);
        }

        /// <summary>
        /// Inserts the row and returns its new ID, 0 on failure.
        /// </summary>
        internal int SavePPT()
        {
            // In a year transfer each call takes the database clsConMember names at that moment.
            if (AppClass.clsStaticMember.IS_YT_INPROCESS)
                con = clsConMgr.GetConnecion();
            int id = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO PPT(M_ID,PIT_ID,INVOICE_NO,AMS_ID,PMS_ID,PUR_QNT,S_NO,P_NAME,P_PACKING,BAT_NO,P_QNT,F_CHALAN,F_EXPDT,F_MRP,F_STRATE,F_PDEAL,F_SDEAL,F_CTRADE,F_TRADE,F_DISC_BEF,F_DISC_AFT,F_DISC_3,F_RECSTO,F_WHATREP,F_BOX,F_CASE,F_UNIT,F_BOXRT,F_CASERT,F_RACKNO,F_ORMFD,F_MFD,F_MFDDT,F_REMARK,F_QNT13,F_BQNT13,F_GQNT1,F_GQNT2,F_GQNT3,F_DATE,F_RECDT,F_STTYPE,F_CACR,F_NORMAL,F_EXUP,F_CGSTRATE,F_CGSTAMT,F_CGST,F_SGSTRATE,F_SGSTAMT,F_SGST,F_IGSTRATE,F_IGSTAMT,F_IGST,F_GSTAMT,F_HSN,F_CESSRATE,F_CESSAMT,F_TOTCESS,F_DIVISION,F_QNT,AMOUNT) OUTPUT INSERTED.ID VALUES(@M_ID,@PIT_ID,@INVOICE_NO,@AMS_ID,@PMS_ID,@PUR_QNT,@S_NO,@P_NAME,@P_PACKING,@BAT_NO,@P_QNT,@F_CHALAN,@F_EXPDT,@F_MRP,@F_STRATE,@F_PDEAL,@F_SDEAL,@F_CTRADE,@F_TRADE,@F_DISC_BEF,@F_DISC_AFT,@F_DISC_3,@F_RECSTO,@F_WHATREP,@F_BOX,@F_CASE,@F_UNIT,@F_BOXRT,@F_CASERT,@F_RACKNO,@F_ORMFD,@F_MFD,@F_MFDDT,@F_REMARK,@F_QNT13,@F_BQNT13,@F_GQNT1,@F_GQNT2,@F_GQNT3,@F_DATE,@F_RECDT,@F_STTYPE,@F_CACR,@F_NORMAL,@F_EXUP,@F_CGSTRATE,@F_CGSTAMT,@F_CGST,@F_SGSTRATE,@F_SGSTAMT,@F_SGST,@F_IGSTRATE,@F_IGSTAMT,@F_IGST,@F_GSTAMT,@F_HSN,@F_CESSRATE,@F_CESSAMT,@F_TOTCESS,@F_DIVISION,@F_QNT,@AMOUNT)", con);
                addParameters(cmd);
                con.Open();
                // OUTPUT INSERTED.ID returns the new identity, and Convert turns it into the int
                // that SavePPT stores in ID.
                id = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            // This is also reached after a failure, so ID becomes 0 when the insert fails.
            ID = id;
            return id;
        }

        /// <summary>
        /// Saves the row through the connection of another database (year transfer).
        /// </summary>
        internal int SavePPT_DyncCon(SqlConnection dynCon)
        {
            // The instance's own connection is restored after the save, so later calls on this
            // object go back to their usual database.
            SqlConnection old = con;
            con = dynCon;
            int id = SavePPT();
            con = old;
            return id;
        }

        internal int ModifyPPT()
        {
            // The key is F_RECSTO, not ID, so every row sharing the stock number is overwritten
            // with these values. F_QNT13 and F_BQNT13 are also overwritten from the fields. The
            // movements recorded by updateStockNF and updateStockR therefore survive only if the
            // fields hold the current values, for example after GetPPTDetailBy_Recsto.
            SqlCommand cmd = new SqlCommand("UPDATE PPT SET M_ID=@M_ID,PIT_ID=@PIT_ID,INVOICE_NO=@INVOICE_NO,AMS_ID=@AMS_ID,PMS_ID=@PMS_ID,PUR_QNT=@PUR_QNT,S_NO=@S_NO,P_NAME=@P_NAME,P_PACKING=@P_PACKING,BAT_NO=@BAT_NO,P_QNT=@P_QNT,F_CHALAN=@F_CHALAN,F_EXPDT=@F_EXPDT,F_MRP=@F_MRP,F_STRATE=@F_STRATE,F_PDEAL=@F_PDEAL,F_SDEAL=@F_SDEAL,F_CTRADE=@F_CTRADE,F_TRADE=@F_TRADE,F_DISC_BEF=@F_DISC_BEF,F_DISC_AFT=@F_DISC_AFT,F_DISC_3=@F_DISC_3,F_RECSTO=@F_RECSTO,F_WHATREP=@F_WHATREP,F_BOX=@F_BOX,F_CASE=@F_CASE,F_UNIT=@F_UNIT,F_BOXRT=@F_BOXRT,F_CASERT=@F_CASERT,F_RACKNO=@F_RACKNO,F_ORMFD=@F_ORMFD,F_MFD=@F_MFD,F_MFDDT=@F_MFDDT,F_REMARK=@F_REMARK,F_QNT13=@F_QNT13,F_BQNT13=@F_BQNT13,F_GQNT1=@F_GQNT1,F_GQNT2=@F_GQNT2,F_GQNT3=@F_GQNT3,F_DATE=@F_DATE,F_RECDT=@F_RECDT,F_STTYPE=@F_STTYPE,F_CACR=@F_CACR,F_NORMAL=@F_NORMAL,F_EXUP=@F_EXUP,F_CGSTRATE=@F_CGSTRATE,F_CGSTAMT=@F_CGSTAMT,F_CGST=@F_CGST,F_SGSTRATE=@F_SGSTRATE,F_SGSTAMT=@F_SGSTAMT,F_SGST=@F_SGST,F_IGSTRATE=@F_IGSTRATE,F_IGSTAMT=@F_IGSTAMT,F_IGST=@F_IGST,F_GSTAMT=@F_GSTAMT,F_HSN=@F_HSN,F_CESSRATE=@F_CESSRATE,F_CESSAMT=@F_CESSAMT,F_TOTCESS=@F_TOTCESS,F_DIVISION=@F_DIVISION,F_QNT=@F_QNT,AMOUNT=@AMOUNT WHERE F_RECSTO=@RECSTO_KEY", con);
            addParameters(cmd);
            // The WHERE clause uses its own parameter name, separate from the @F_RECSTO of the SET
            // list, but both carry the same value.
            cmd.Parameters.AddWithValue("@RECSTO_KEY", F_RECSTO);
            return execute(cmd);
        }

        internal int DeletePPT_By_Recsto()
        {
            // Removes every row that carries the stock number, and returns how many there were.
            SqlCommand cmd = new SqlCommand("DELETE FROM PPT WHERE F_RECSTO=@F_RECSTO", con);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            return execute(cmd);
        }

        internal int DeletePPT_By_PitId()
        {
            // With a null PIT_ID, the comparison with NULL matches no row under the default
            // ANSI_NULLS setting, so nothing is deleted.
            SqlCommand cmd = new SqlCommand("DELETE FROM PPT WHERE PIT_ID=@PIT_ID", con);
            cmd.Parameters.AddWithValue("@PIT_ID", (object)PIT_ID ?? DBNull.Value);
            return execute(cmd);
        }

        internal void GetPPTDetailByID()
        {
            // In a year transfer each call takes the database clsConMember names at that moment.
            if (AppClass.clsStaticMember.IS_YT_INPROCESS)
                con = clsConMgr.GetConnecion();
            SqlCommand cmd = new SqlCommand("SELECT * FROM PPT WHERE ID=@ID", con);
            cmd.Parameters.AddWithValue("@ID", ID);
            // When no row has this ID, or the query fails, fill is skipped and every field keeps
            // its previous value.
            DataTable dt = getTable(cmd);
            if (dt.Rows.Count > 0)
                fill(dt.Rows[0]);
        }

        internal void GetPPTDetailBy_Recsto()
        {
            // If several rows share the stock number, the fields come from the first row returned,
            // in no set order.
            SqlCommand cmd = new SqlCommand("SELECT * FROM PPT WHERE F_RECSTO=@F_RECSTO", con);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            DataTable dt = getTable(cmd);
            if (dt.Rows.Count > 0)
                fill(dt.Rows[0]);
        }

        /// <summary>
        /// The next free stock number: one more than the highest F_RECSTO.
        /// </summary>
        internal int getNextRecsto()
        {
            // For example, if the highest stock number is 57 the result is 58. On an empty table,
            // MAX is NULL, ISNULL gives 0, and the result is 1.
            SqlCommand cmd = new SqlCommand("SELECT ISNULL(MAX(F_RECSTO),0)+1 FROM PPT", con);
            DataTable dt = getTable(cmd);
            // The fallback of 1 is reached only when getTable returned no row, that is, on
            // failure.
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 1;
        }

        /// <summary>
        /// Adds F_QNT13 to the quantity taken from the batch F_RECSTO (negative gives it back).
        /// </summary>
        internal int updateStockNF()
        {
            // For example, F_QNT13 = 5 records five more units sold from the batch, and -5
            // reverses it. Every row with this stock number is changed.
            SqlCommand cmd = new SqlCommand("UPDATE PPT SET F_QNT13=F_QNT13+@F_QNT13 WHERE F_RECSTO=@F_RECSTO", con);
            cmd.Parameters.AddWithValue("@F_QNT13", F_QNT13);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            return execute(cmd);
        }

        /// <summary>
        /// Adds F_BQNT13 to the quantity returned into the batch F_RECSTO (negative takes it away).
        /// </summary>
        internal int updateStockR()
        {
            // For example, F_BQNT13 = 2 records two units returned to the batch, which raises its
            // computed stock by 2.
            SqlCommand cmd = new SqlCommand("UPDATE PPT SET F_BQNT13=F_BQNT13+@F_BQNT13 WHERE F_RECSTO=@F_RECSTO", con);
            cmd.Parameters.AddWithValue("@F_BQNT13", F_BQNT13);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            return execute(cmd);
        }

        internal decimal getCurrentStcokByRecsto()
        {
            // For example, P_QNT 100, F_QNT13 30 and F_BQNT13 4 give 74. SUM adds every row with
            // the number, and ISNULL turns an unknown stock number into 0.
            SqlCommand cmd = new SqlCommand("SELECT ISNULL(SUM(P_QNT-F_QNT13+F_BQNT13),0) FROM PPT WHERE F_RECSTO=@F_RECSTO", con);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            DataTable dt = getTable(cmd);
            return dt.Rows.Count > 0 ? Convert.ToDecimal(dt.Rows[0][0]) : 0;
        }

        private const string EXPIRY_QRY = "SELECT PPT.ID, PPT.P_NAME, PPT.P_PACKING, PPT.BAT_NO, PPT.F_EXPDT, (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13) AS STOCK, (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13)*PPT.F_QNT AS AMOUNT, " +
            "(AMS.A_NAME+', '+AMS.A_ADR) AS ADR FROM PPT INNER JOIN AMS ON PPT.AMS_ID=AMS.ID WHERE PPT.M_ID=@M_ID AND (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13)>0 AND PPT.F_EXPDT IS NOT NULL AND PPT.F_NORMAL<>@F_NORMAL_GODOWN";

        /// <summary>
        /// Batches in stock with an expiry date, of the firm type F_STTYPE.
        /// </summary>
        internal DataTable getListOfExpiryItems()
        {
            SqlCommand cmd = new SqlCommand(EXPIRY_QRY + " AND PPT.F_STTYPE=@F_STTYPE ORDER BY PPT.P_NAME", con);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_NORMAL_GODOWN", clsPptEntryMember.F_NORMAL_GODOWN.ToString());
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
            return getTable(cmd);
        }

        internal DataTable getListOfExpiryItemsAllFirms()
        {
            // This is getListOfExpiryItems without the F_STTYPE condition, so batches of every
            // firm type are listed.
            SqlCommand cmd = new SqlCommand(EXPIRY_QRY + " ORDER BY PPT.P_NAME", con);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_NORMAL_GODOWN", clsPptEntryMember.F_NORMAL_GODOWN.ToString());
            return getTable(cmd);
        }

        /// <summary>
        /// Batches in stock of the firm type F_STTYPE received on or before F_RECDT.
        /// </summary>
        internal DataTable getListOfExpiryItems_ByRecDate()
        {
            // F_RECDT is compared with its time part, unlike the valuation queries, which use
            // F_RECDT.Date.
            SqlCommand cmd = new SqlCommand(EXPIRY_QRY + " AND PPT.F_STTYPE=@F_STTYPE AND PPT.F_RECDT<=@F_RECDT ORDER BY PPT.P_NAME", con);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_NORMAL_GODOWN", clsPptEntryMember.F_NORMAL_GODOWN.ToString());
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT);
            return getTable(cmd);
        }

        internal DataTable getAllDistinctCompany()
        {
            // Every M_ID is searched, and NULL companies are left out.
            return getTable(new SqlCommand("SELECT DISTINCT F_MFD FROM PPT WHERE F_MFD IS NOT NULL ORDER BY F_MFD", con));
        }

        internal DataTable getBatchList()
        {
            return getTable(new SqlCommand("SELECT DISTINCT BAT_NO FROM PPT WHERE BAT_NO IS NOT NULL ORDER BY BAT_NO", con));
        }

        internal DataTable getBatchListByProduct()
        {
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT BAT_NO FROM PPT WHERE PMS_ID=@PMS_ID AND BAT_NO IS NOT NULL ORDER BY BAT_NO", con);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            return getTable(cmd);
        }

        /// <summary>
        /// The selling, trade and cash-trade rates of the product's last purchase with an MRP, as
        /// percentages of that MRP.
        /// </summary>
        internal DataTable getRatioStrateTradeCtrade()
        {
            // For example, F_MRP 50 and F_STRATE 40 give RATIO_STRATE 80. Leaving out F_MRP = 0
            // avoids division by zero. Only the row with the highest ID is read.
            SqlCommand cmd = new SqlCommand("SELECT TOP 1 F_STRATE*100/F_MRP AS RATIO_STRATE, F_TRADE*100/F_MRP AS RATIO_TRADE, F_CTRADE*100/F_MRP AS RATIO_CTRADE FROM PPT WHERE PMS_ID=@PMS_ID AND F_MRP<>0 ORDER BY ID DESC", con);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            return getTable(cmd);
        }
        /// <summary>
        /// The aliases are the grid's column headers, and the key columns after [Phone Office] give
        /// callers the IDs and flags of the chosen batch. The inner join to PMS drops batches with
        /// no product row, while the left join to AMS keeps batches with no party and leaves their
        /// phone NULL. Style 103 prints the invoice date as dd/mm/yyyy.
        /// </summary>
        private const string STOCK_LIST_QRY = "SELECT PPT.P_NAME AS [Product Name], PPT.P_PACKING AS [Packing], PPT.BAT_NO AS [Batch], PPT.F_EXPDT AS [Expiry], (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13) AS [Stock], " +
            "PPT.F_MRP AS [M.R.P.], PPT.F_STRATE AS [St.Rate], PPT.F_TRADE AS [Trade], PPT.F_CTRADE AS [Dist.Rate], PPT.F_BOX AS [Box], PPT.F_CASE AS [Case], PPT.F_QNT AS [Net.Rate], " +
            "PPT.F_DISC_BEF AS [Discount], PPT.F_DISC_AFT AS [Discount 2], PPT.F_CGSTRATE AS [CGST], PPT.F_SGSTRATE AS [SGST], PPT.F_IGSTRATE AS [IGST], PPT.F_MFD AS [Company], " +
            "PMS.P_DIVISION AS [Division], PPT.F_HSN AS [HSN], PPT.F_SDEAL AS [Sale-Deal], PPT.F_PDEAL AS [Purchase-Deal], PPT.INVOICE_NO AS [Inv.No.], CONVERT(VARCHAR(10),PPT.F_DATE,103) AS [Inv.Date], " +
            "AMS.A_PH_OFF AS [Phone Office], PPT.PMS_ID, PPT.AMS_ID, PPT.ID, PPT.F_RECSTO, PPT.PUR_QNT, PPT.F_UNIT, PMS.IS_ORD, PMS.DEF_SALE_OPT, PMS.F_CESSRATE AS [CESS%], " +
            "PMS.F_CESSAMT AS [CES.UNIT.FACT.], PMS.P_CODE, PPT.F_STTYPE AS [COMP] FROM PPT INNER JOIN PMS ON PPT.PMS_ID=PMS.ID LEFT JOIN AMS ON PPT.AMS_ID=AMS.ID ";
        /// <summary>
        /// This text ends in a space so that a caller's "AND ..." can follow directly. A % or _
        /// typed into P_NAME acts as a LIKE wildcard.
        /// </summary>
        private const string STOCK_LIST_WHERE = "WHERE PPT.M_ID=@M_ID AND PPT.F_NORMAL<>@F_NORMAL_GODOWN AND PPT.P_NAME LIKE @P_NAME ";

        /// <summary>
        /// The batches in stock whose product name starts with P_NAME, with the columns of the
        /// sale product list.
        /// </summary>
        internal DataTable SelectAllPpt_Stock_By_Pname(string nrf, char retwho)
        {
            // Only batches with stock above 0 are listed. Within a product, rows come in
            // stock-number order.
            SqlCommand cmd = new SqlCommand(STOCK_LIST_QRY + STOCK_LIST_WHERE + "AND (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13)>0 ORDER BY PPT.P_NAME, PPT.F_RECSTO", con);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_NORMAL_GODOWN", clsPptEntryMember.F_NORMAL_GODOWN.ToString());
            // This is a prefix match: a P_NAME of "PARA" becomes "PARA%".
            cmd.Parameters.AddWithValue("@P_NAME", P_NAME + "%");
            return getTable(cmd);
        }

        /// <summary>
        /// The batches holding at least qnt whose product name contains P_NAME; the list used
        /// when no name starts with it.
        /// </summary>
        internal DataTable SelectAllPpt_Stock_All_Qnt(string nrf, char retwho, decimal qnt)
        {
            // The quantity test is >= qnt, so a qnt of 0 also lists batches whose stock is exactly
            // 0.
            SqlCommand cmd = new SqlCommand(STOCK_LIST_QRY + STOCK_LIST_WHERE + "AND (PPT.P_QNT-PPT.F_QNT13+PPT.F_BQNT13)>=@QNT ORDER BY PPT.P_NAME, PPT.F_RECSTO", con);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_NORMAL_GODOWN", clsPptEntryMember.F_NORMAL_GODOWN.ToString());
            // This is a contains match: a P_NAME of "PARA" becomes "%PARA%".
            cmd.Parameters.AddWithValue("@P_NAME", "%" + P_NAME + "%");
            cmd.Parameters.AddWithValue("@QNT", qnt);
            return getTable(cmd);
        }

        /// <summary>
        /// column and where are pasted into the SQL text, so callers pass only fixed strings. All
        /// four key parameters are always added, whichever ones the where clause names. A null
        /// value is written as SQL NULL.
        /// </summary>
        private int modifyColumn(string column, object value, string where)
        {
            SqlCommand cmd = new SqlCommand("UPDATE PPT SET " + column + "=@VALUE WHERE " + where, con);
            cmd.Parameters.AddWithValue("@VALUE", value ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@ID", ID);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            cmd.Parameters.AddWithValue("@BAT_NO", (object)BAT_NO ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            return execute(cmd);
        }

        /// <summary>
        /// These five update the one row with this ID and return 1, or 0 when no row matched or the
        /// command failed.
        /// </summary>
        internal int ModifyTrade() { return modifyColumn("F_TRADE", F_TRADE, "ID=@ID"); }
        internal int ModifyMrp() { return modifyColumn("F_MRP", F_MRP, "ID=@ID"); }
        internal int ModifyBatch() { return modifyColumn("BAT_NO", BAT_NO, "ID=@ID"); }
        internal int ModifyExpiry() { return modifyColumn("F_EXPDT", F_EXPDT, "ID=@ID"); }
        internal int ModifyMfd() { return modifyColumn("F_MFD", F_MFD, "ID=@ID"); }
        /// <summary>
        /// The HSN code of every batch of the product PMS_ID.
        /// </summary>
        internal int ModifyHsn() { return modifyColumn("F_HSN", F_HSN, "PMS_ID=@PMS_ID"); }
        /// <summary>
        /// The sale deal of the batch BAT_NO of the product PMS_ID.
        /// </summary>
        internal int ModifySaleDeal() { return modifyColumn("F_SDEAL", F_SDEAL, "PMS_ID=@PMS_ID AND BAT_NO=@BAT_NO"); }
        /// <summary>
        /// Marks the batch F_RECSTO with F_CHALAN (a stock correction row).
        /// </summary>
        internal int updateNoStockCheck() { return modifyColumn("F_CHALAN", F_CHALAN, "F_RECSTO=@F_RECSTO"); }
        /// <summary>
        /// The batch ID with the columns of the sale product list.
        /// </summary>
        internal DataTable SelectPpt_Stock_By_ID(char retwho)
        {
            // There is no stock, name or kind filter, so an empty or F_NORMAL_GODOWN batch is
            // still returned.
            SqlCommand cmd = new SqlCommand(STOCK_LIST_QRY + "WHERE PPT.ID=@ID", con);
            cmd.Parameters.AddWithValue("@ID", ID);
            return getTable(cmd);
        }

        /// <summary>
        /// ID becomes the product PMS_ID's last purchased batch, 0 when it has none.
        /// </summary>
        internal void get_last_purchased_item_Id_by_ProductCode()
        {
            // "Last" means the highest ID for the product, across every M_ID.
            SqlCommand cmd = new SqlCommand("SELECT TOP 1 ID FROM PPT WHERE PMS_ID=@PMS_ID ORDER BY ID DESC", con);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            DataTable dt = getTable(cmd);
            ID = dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        internal void getLastPurchasedItemDetailById()
        {
            // This needs ID set first, usually by get_last_purchased_item_Id_by_ProductCode. With
            // ID 0 no row is found and the fields stay unchanged.
            GetPPTDetailByID();
        }

        internal DataTable getProductList_By_PIT_Id()
        {
            // Returns the purchase's lines in entry (ID) order, with display headers. This is not
            // limited to one M_ID.
            SqlCommand cmd = new SqlCommand("SELECT P_NAME AS [Product Name], P_PACKING AS [Packing], P_QNT AS [Quantity], F_PDEAL AS [Deal], F_STRATE AS [St.Rate], F_TRADE AS [Trade], " +
                "F_DISC_BEF AS [Dis.1], F_DISC_AFT AS [Dis.2], AMOUNT AS [Amount], F_MRP AS [M.R.P.], BAT_NO AS [Batch No.], F_CGSTRATE AS [CGST Rate], F_SGSTRATE AS [SGST Rate], " +
                "F_IGSTRATE AS [IGST Rate] FROM PPT WHERE PIT_ID=@PIT_ID ORDER BY ID", con);
            cmd.Parameters.AddWithValue("@PIT_ID", (object)PIT_ID ?? DBNull.Value);
            return getTable(cmd);
        }

        /// <summary>
        /// The purchases of the product PMS_ID for the firm type F_STTYPE, newest first, to pick
        /// the one goods go back against.
        /// </summary>
        internal DataTable getPptListForGoodsReturn()
        {
            // The inner join drops purchases with no AMS party. Rows sort by receipt date, newest
            // first, and by ID within the same date.
            SqlCommand cmd = new SqlCommand("SELECT PPT.ID, PPT.AMS_ID, (AMS.A_NAME+', '+AMS.A_ADR) AS [Party/Address], PPT.INVOICE_NO AS [Inv.No.], CONVERT(VARCHAR(10),PPT.F_DATE,103) AS [Inv.Date], " +
                "CONVERT(VARCHAR(10),PPT.F_RECDT,103) AS [Rec.Date], PPT.BAT_NO AS [Batch No.], PPT.F_EXPDT AS [Expiry], PPT.F_MRP AS [M.R.P.], PPT.F_PDEAL AS [Deal] " +
                "FROM PPT INNER JOIN AMS ON PPT.AMS_ID=AMS.ID WHERE PPT.PMS_ID=@PMS_ID AND PPT.F_STTYPE=@F_STTYPE ORDER BY PPT.F_RECDT DESC, PPT.ID DESC", con);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
            return getTable(cmd);
        }

        /// <summary>
        /// The oldest batch of the product PMS_ID holding ORD_QNT, to sell an order from.
        /// </summary>
        internal DataTable getTopRowByOrderQnt()
        {
            // The lowest stock number wins. For example, with batch 12 holding 3 and batch 15
            // holding 10, an ORD_QNT of 5 returns batch 15. SELECT * returns every column, so the
            // row can be read like a full batch.
            SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM PPT WHERE PMS_ID=@PMS_ID AND M_ID=@M_ID AND F_NORMAL<>@F_NORMAL_GODOWN AND (P_QNT-F_QNT13+F_BQNT13)>=@ORD_QNT ORDER BY F_RECSTO", con);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_NORMAL_GODOWN", clsPptEntryMember.F_NORMAL_GODOWN.ToString());
            cmd.Parameters.AddWithValue("@ORD_QNT", ORD_QNT);
            return getTable(cmd);
        }

        /// <summary>
        /// The quantity sold (SPT) from the batch F_RECSTO.
        /// </summary>
        internal decimal getSaleQntByRecsto()
        {
            // Sums S_QNT over SPT rows that point at this stock number. The result is 0 when there
            // are none.
            SqlCommand cmd = new SqlCommand("SELECT ISNULL(SUM(S_QNT),0) FROM SPT WHERE F_RECSTO=@F_RECSTO", con);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            DataTable dt = getTable(cmd);
            return dt.Rows.Count > 0 ? Convert.ToDecimal(dt.Rows[0][0]) : 0;
        }

        /// <summary>
        /// The stock of the batch F_RECSTO in loose units (stock times units per pack), as retail
        /// sells it.
        /// </summary>
        internal decimal getCurrentStcokByRecsto_Retail()
        {
            // For example, a stock of 4 with F_UNIT 10 gives 40. A NULL F_UNIT counts as 1, but a
            // stored 0 is kept and gives 0.
            SqlCommand cmd = new SqlCommand("SELECT ISNULL(SUM((P_QNT-F_QNT13+F_BQNT13)*ISNULL(F_UNIT,1)),0) FROM PPT WHERE F_RECSTO=@F_RECSTO", con);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            DataTable dt = getTable(cmd);
            return dt.Rows.Count > 0 ? Convert.ToDecimal(dt.Rows[0][0]) : 0;
        }

        internal int getIdCoutByRecsto()
        {
            // A result of 0 means no row uses this stock number (or the query failed). Above 1
            // means several rows share it.
            SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM PPT WHERE F_RECSTO=@F_RECSTO", con);
            cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
            DataTable dt = getTable(cmd);
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        internal DataTable SelectAllPPT_F_RECSTO()
        {
            // Returns the stock number of every row, of every M_ID, in no set order.
            return getTable(new SqlCommand("SELECT F_RECSTO FROM PPT", con));
        }

        /// <summary>
        /// The batches of the working year still holding stock, carried to the next year.
        /// </summary>
        internal DataTable SelectAllPptByMid()
        {
            // The test is <>0 rather than >0, so batches with negative stock are carried too. For
            // example, P_QNT 10 with F_QNT13 12 gives -2, and the row is included.
            SqlCommand cmd = new SqlCommand("SELECT * FROM PPT WHERE M_ID=@M_ID AND (P_QNT-F_QNT13+F_BQNT13)<>0 ORDER BY F_RECSTO", con);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            return getTable(cmd);
        }

        internal DataTable SelectAll_Only_Mfd()
        {
            // Like getAllDistinctCompany, but without ORDER BY, so the rows come in no set order.
            return getTable(new SqlCommand("SELECT DISTINCT F_MFD FROM PPT WHERE F_MFD IS NOT NULL", con));
        }

        /// <summary>
        /// Another batch (F_RECSTO) of the product PMS_ID holding at least P_QNT, 0 when none.
        /// </summary>
        internal int getRecstoOfGivenStockQnt()
        {
            // F_STTYPE must match, and the lowest stock number wins. Every M_ID is searched, and
            // the batch holding the current F_RECSTO is not excluded.
            SqlCommand cmd = new SqlCommand("SELECT TOP 1 F_RECSTO FROM PPT WHERE PMS_ID=@PMS_ID AND F_STTYPE=@F_STTYPE AND (P_QNT-F_QNT13+F_BQNT13)>=@P_QNT ORDER BY F_RECSTO", con);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
            cmd.Parameters.AddWithValue("@P_QNT", P_QNT);
            DataTable dt = getTable(cmd);
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        /// <summary>
        /// The MRPs of the product PMS_ID among its batches in stock; more than one row means the
        /// product sells at two prices.
        /// </summary>
        internal DataTable getDoubleMrp()
        {
            // Every M_ID is searched, so stock carried into several years can show the same
            // product under several MRPs.
            SqlCommand cmd = new SqlCommand("SELECT DISTINCT F_MRP FROM PPT WHERE PMS_ID=@PMS_ID AND (P_QNT-F_QNT13+F_BQNT13)>0", con);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            return getTable(cmd);
        }

        /// <summary>
        /// The normal (not godown, replacement or returned) lines of the purchase PIT_ID in their
        /// order.
        /// </summary>
        internal DataTable SelectAllPPT_By_PitId_F_NORMAL()
        {
            // The F_NORMAL_NORMAL value from clsPptEntryMember selects the normal lines, and
            // ordering by ID keeps entry order.
            SqlCommand cmd = new SqlCommand("SELECT * FROM PPT WHERE PIT_ID=@PIT_ID AND F_NORMAL=@F_NORMAL ORDER BY ID", con);
            cmd.Parameters.AddWithValue("@PIT_ID", (object)PIT_ID ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@F_NORMAL", EntryExupStaticMember.clsPptEntryMember.F_NORMAL_NORMAL);
            return getTable(cmd);
        }

        /// <summary>
        /// The rates of the last batch bought of each product.
        /// </summary>
        internal DataTable get_StRate_Trade_Mrp_LastRecord()
        {
            // For example, if product 7 has rows with IDs 10 and 14, only row 14's rates are
            // returned. This covers every M_ID.
            return getTable(new SqlCommand("SELECT PMS_ID, F_STRATE, F_TRADE, F_CTRADE, F_MRP FROM PPT WHERE ID IN (SELECT MAX(ID) FROM PPT GROUP BY PMS_ID)", con));
        }

        // The stock and valuation lists of PPT that the inventory screens read: received
        // quantities, rates and product lists up to F_RECDT. A null F_STTYPE ('\0') means every firm.
        string sttypeFilter(SqlCommand cmd)
        {
            // '\0' is the default of a char field, so a PPT object whose F_STTYPE was never set
            // lists every firm type.
            if (F_STTYPE == '\0')
            {
                return "";
            }
            // The parameter is added only when the clause is returned. Callers must therefore use
            // the returned text on the same command.
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
            return " AND PPT.F_STTYPE=@F_STTYPE";
        }

        /// <summary>
        /// Received quantity of each product and firm type on or before F_RECDT.
        /// </summary>
        internal DataTable getAllPQNT_ByRecDt()
        {
            // F_RECDT.Date is midnight of the chosen day, so a stored receipt time later that same
            // day falls outside the range. Firm types are grouped here, not filtered.
            SqlCommand cmd = new SqlCommand("SELECT SUM(P_QNT) AS P_QNT, PMS_ID, F_STTYPE FROM PPT WHERE M_ID=@M_ID AND F_RECDT<=@F_RECDT GROUP BY PMS_ID, F_STTYPE", con);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// Landing rate (the net rate F_QNT, its GST included) of each batch received on or before
        /// F_RECDT.
        /// </summary>
        internal DataTable getLanding_ByDate()
        {
            SqlCommand cmd = new SqlCommand();
            // Only rows with P_QNT above 0 are listed. A product has one row per qualifying batch,
            // not one row per product.
            cmd.CommandText = "SELECT PMS_ID, F_STTYPE, F_QNT AS LANDING FROM PPT WHERE M_ID=@M_ID AND F_RECDT<=@F_RECDT AND P_QNT>0" + sttypeFilter(cmd);
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// Rate without tax (the net rate F_QNT less its own GST) of each batch received on or
        /// before F_RECDT.
        /// </summary>
        internal DataTable getWithoutTax_ByDate()
        {
            SqlCommand cmd = new SqlCommand();
            // For example, F_QNT 118 with CGST 9 and SGST 9 gives 118*100/118 = 100. A non-zero
            // IGST rate replaces the CGST+SGST pair, and a rate of 0 leaves F_QNT unchanged.
            cmd.CommandText = "SELECT PMS_ID, F_STTYPE, (F_QNT*100/(100+CASE WHEN F_IGSTRATE<>0 THEN F_IGSTRATE ELSE F_CGSTRATE+F_SGSTRATE END)) AS WTX FROM PPT WHERE M_ID=@M_ID AND F_RECDT<=@F_RECDT AND P_QNT>0" + sttypeFilter(cmd);
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// The GST rate of each product's batches received on or before F_RECDT, each rate once.
        /// </summary>
        internal DataTable getAllGstRateDistinctByDate()
        {
            SqlCommand cmd = new SqlCommand();
            // A product bought at two rates, say 5 and 12, returns two rows.
            cmd.CommandText = "SELECT DISTINCT PMS_ID, (CASE WHEN F_IGSTRATE<>0 THEN F_IGSTRATE ELSE F_CGSTRATE+F_SGSTRATE END) AS GSTRATE FROM PPT WHERE M_ID=@M_ID AND F_RECDT<=@F_RECDT" + sttypeFilter(cmd);
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        string productFilter(SqlCommand cmd)
        {
            // Each condition is added only when its field is set: F_STTYPE not '\0', F_MFD not
            // empty, and F_EXUP not null. Unset fields leave the list unfiltered on that column.
            string where = sttypeFilter(cmd);
            if (!string.IsNullOrEmpty(F_MFD))
            {
                where += " AND PPT.F_MFD=@F_MFD";
                cmd.Parameters.AddWithValue("@F_MFD", F_MFD);
            }
            if (F_EXUP != null)
            {
                where += " AND PPT.F_EXUP=@F_EXUP";
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP.Value.ToString());
            }
            return where;
        }

        /// <summary>
        /// Products received on or before F_RECDT (of company F_MFD and kind F_EXUP when set), with
        /// their GST rate, ordered by rate so that each rate forms one group.
        /// </summary>
        internal DataTable getAllProduct_StockValuation(string division)
        {
            SqlCommand cmd = new SqlCommand();
            string where = productFilter(cmd);
            // A null or empty division leaves divisions unfiltered.
            if (!string.IsNullOrEmpty(division))
            {
                where += " AND PPT.F_DIVISION=@F_DIVISION";
                cmd.Parameters.AddWithValue("@F_DIVISION", division);
            }
            // MAX gives each product a single rate. A product whose batches carry 5 and 12 is
            // placed once, in the 12 group.
            cmd.CommandText = "SELECT PPT.PMS_ID, PMS.P_NAME, PMS.P_PACKING, MAX(CASE WHEN PPT.F_IGSTRATE<>0 THEN PPT.F_IGSTRATE ELSE PPT.F_CGSTRATE+PPT.F_SGSTRATE END) AS GSTRATE FROM PPT INNER JOIN PMS ON PPT.PMS_ID=PMS.ID " +
                "WHERE PPT.M_ID=@M_ID AND PPT.F_RECDT<=@F_RECDT" + where + " GROUP BY PPT.PMS_ID, PMS.P_NAME, PMS.P_PACKING ORDER BY GSTRATE, PMS.P_NAME";
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// Products received on or before F_RECDT with their company, ordered by company.
        /// </summary>
        internal DataTable getAllProduct_StockValuation_CompanyWiseSummary()
        {
            SqlCommand cmd = new SqlCommand();
            // When a product's batches name different companies, MAX keeps the alphabetically last
            // one, so the product is listed under that company only.
            cmd.CommandText = "SELECT PPT.PMS_ID, MAX(PPT.F_MFD) AS F_MFD FROM PPT WHERE PPT.M_ID=@M_ID AND PPT.F_RECDT<=@F_RECDT" + productFilter(cmd) +
                " GROUP BY PPT.PMS_ID ORDER BY F_MFD";
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// Every product received on or before F_RECDT (of company F_MFD when set).
        /// </summary>
        internal DataTable getAllProduct_SpcialValuation()
        {
            SqlCommand cmd = new SqlCommand();
            // The firm type F_STTYPE and the kind F_EXUP filter this list too, when set. Grouping
            // gives each product once, however many batches it has.
            cmd.CommandText = "SELECT PPT.PMS_ID, PMS.P_NAME, PMS.P_PACKING FROM PPT INNER JOIN PMS ON PPT.PMS_ID=PMS.ID WHERE PPT.M_ID=@M_ID AND PPT.F_RECDT<=@F_RECDT" + productFilter(cmd) +
                " GROUP BY PPT.PMS_ID, PMS.P_NAME, PMS.P_PACKING ORDER BY PMS.P_NAME";
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// The rate (F_QNT) and deal of each product's last purchase on or before F_RECDT.
        /// </summary>
        internal DataTable getLastOne_FQNT_And_Deal_of_All_Product()
        {
            // "Last" means the highest ID among rows of the working year received by the date with
            // P_QNT above 0. The firm type is not considered.
            SqlCommand cmd = new SqlCommand("SELECT PPT.PMS_ID, PPT.F_QNT, PPT.F_PDEAL FROM PPT INNER JOIN (SELECT PMS_ID, MAX(ID) AS ID FROM PPT WHERE M_ID=@M_ID AND F_RECDT<=@F_RECDT AND P_QNT>0 GROUP BY PMS_ID) L ON PPT.ID=L.ID", con);
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT.Date);
            return getTable(cmd);
        }

        /// <summary>
        /// The products of the companies in F_MFD (a list joined by ',' as the order screen makes
        /// it) bought from the party AMS_ID.
        /// </summary>
        internal DataTable getProductListAll_By_CompnayMultiple()
        {
            SqlCommand cmd = new SqlCommand("", con);
            // For example, an F_MFD of A','B splits into A and B, and the query gets IN
            // (@F_MFD0,@F_MFD1). A null F_MFD gives one empty value.
            string[] values = (F_MFD ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            string[] names = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                names[i] = "@F_MFD" + i;
                cmd.Parameters.AddWithValue(names[i], values[i]);
            }
            // The company is matched against PMS.F_MFD, the product master, not the batch's own
            // F_MFD.
            cmd.CommandText = "SELECT DISTINCT PMS.P_NAME, PMS.P_PACKING, PMS.ID FROM PMS INNER JOIN PPT ON PMS.ID=PPT.PMS_ID WHERE PPT.AMS_ID=@AMS_ID AND PMS.F_MFD IN (" + string.Join(",", names) + ") ORDER BY PMS.P_NAME";
            cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
            return getTable(cmd);
        }

        /// <summary>
        /// Each receipt of the firm type from F_RECDT to ENDDT with its deal, less the kind
        /// F_NORMAL (the replacements, which the statement counts from the sale side).
        /// </summary>
        internal DataTable getAllPQNT_DEAL_BetweenRecDt()
        {
            SqlCommand cmd = new SqlCommand();
            // BETWEEN includes both ends, but both dates are cut to midnight, so receipts later on
            // the ENDDT day are left out. Rows of the kind F_NORMAL are excluded.
            cmd.CommandText = "SELECT PPT.P_QNT, PPT.F_PDEAL, PPT.PMS_ID FROM PPT WHERE PPT.M_ID=@M_ID AND PPT.F_RECDT BETWEEN @STDT AND @ENDDT AND PPT.F_NORMAL<>@F_NORMAL" + sttypeFilter(cmd);
            cmd.Connection = con;
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@STDT", F_RECDT.Date);
            cmd.Parameters.AddWithValue("@ENDDT", ENDDT.Date);
            cmd.Parameters.AddWithValue("@F_NORMAL", F_NORMAL.ToString());
            return getTable(cmd);
        }

        // The purchase lines of the GSTR-2 HSN summary: normal (F_NORMAL) lines of the firm type
        // F_STTYPE received F_RECDT to ENDDT, summed by HSN code. The taxable value is F_CGSTAMT on a
        // local line and F_IGSTAMT on an IGST line (the other is 0).
        internal DataTable getHsnGstr2()
        {
            // Every M_ID inside the date range is included, and lines with the same HSN code add
            // into one row. For example, two lines of one HSN worth 1000 and 500 in F_CGSTAMT give
            // a taxable value of 1500. Only the cess total is wrapped in ISNULL.
            SqlCommand cmd = new SqlCommand("SELECT F_HSN AS HSN, SUM(PUR_QNT) AS [Total Quantity], SUM(AMOUNT) AS [Total Value], SUM(F_CGSTAMT+F_IGSTAMT) AS [Taxable Value], " +
                "SUM(F_IGST) AS [Integrated Tax Amount], SUM(F_CGST) AS [Central Tax Amount], SUM(F_SGST) AS [State/UT Tax Amount], ISNULL(SUM(F_TOTCESS),0) AS [Cess Amount] " +
                "FROM PPT WHERE F_STTYPE=@F_STTYPE AND F_NORMAL=@F_NORMAL AND (F_RECDT BETWEEN @STDT AND @ENDDT) GROUP BY F_HSN ORDER BY HSN", con);
            cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
            cmd.Parameters.AddWithValue("@F_NORMAL", F_NORMAL.ToString());
            // Both ends are passed with their time part, unlike the valuation queries, which cut
            // the dates to midnight.
            cmd.Parameters.AddWithValue("@STDT", F_RECDT);
            cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
            return getTable(cmd);
        }
    }
}
