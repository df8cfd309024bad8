/*
 * Maps one RBT row onto public fields and runs the reads and writes on that table through one
 * SqlConnection, taken from clsConMgr when the instance is created. Callers set the fields a
 * method filters on, such as ID, BNAME_ID, M_ID and F_ENTRY, call the method, then read its return
 * value or the fields it writes back, such as ID or F_ACRNOTE. Each method opens the connection,
 * runs one command and closes it again, so calls on one instance must run one at a time. On an
 * exception a method closes the connection, shows the exception text in a MessageBox and returns
 * the value it started with. Several lookups limit rows to the period in clsStaticMember.STDT and
 * ENDDT, while the two report queries take their range from F_DATE and ENDDT instead.
 */
using GstBilling.AppClass;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    /// <summary>
    /// Each instance stands for one row and also carries the parameters for its queries. The fields
    /// are public and callers set them directly before each call.
    /// </summary>
    public class RBT
    {
        /// <summary>
        /// Created once per instance by the field initializer and shared by every method. Each
        /// method opens it just before executing and closes it both after success and in the catch.
        /// SaveRBT replaces it with a fresh connection when clsStaticMember.IS_YT_INPROCESS is set.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        /// <summary>
        /// Key of the row. ModifyRBT, DeleteRBT and GetRBTDetailByID read it as input, and
        /// getID_CreditNote and getID_DebitNote write it, setting 0 when nothing matches. SaveRBT
        /// returns the new key but does not store it here.
        /// </summary>
        public int ID;
        public int? BNAME_ID;
        public int? M_ID;
        /// <summary>
        /// Saved as the row date. getAllCreditNoteGstr1 and getAllTaxCnBetweenDateEinv also use it
        /// as the start of their date range, with ENDDT as the end.
        /// </summary>
        public DateTime F_DATE;
        public string F_RPTNO;
        public decimal AMOUNT;
        public decimal F_DISC;
        public int? AMS_ID;
        public decimal F_PDISC;
        public int? F_CRNOTE;
        public decimal F_TOTAMT;
        public decimal F_ITOT;
        public string F_ENTRY;
        /// <summary>
        /// Not saved or loaded. Only getAllCreditNoteGstr1 reads it, as a second accepted F_ENTRY
        /// value.
        /// </summary>
        public string F_ENTRY2;
        /// <summary>
        /// Held as one character but stored as text. Writes send the char's ToString(), and reads
        /// keep the first character of the stored text. The list and transfer queries select only
        /// rows where this column is NULL.
        /// </summary>
        public char? F_ACRNOTE;
        public decimal F_TDISC;
        public decimal F_UPST;
        public decimal F_ADJAMT;
        public int? F_ADJBILL;
        public DateTime? F_ADJDATE;
        public int? F_DBNOTE;
        public char? F_EXUP;
        public bool F_CANCEL;
        public string F_DBGRNO;
        public DateTime? F_DBGRDT;
        public int F_MONTH;
        public int F_YEAR;
        
        public string F_REMARK;
        public decimal F_SGSTAM0;
        public decimal F_CGST5;
        public decimal F_CGST12;
        public decimal F_CGST18;
        public decimal F_CGST28;
        public decimal F_SGST5;
        public decimal F_SGST12;
        public decimal F_SGST18;
        public decimal F_SGST28;

        public decimal F_TCSG5;
        public decimal F_TCSG12;
        public decimal F_TCSG18;
        public decimal F_TCSG28;

        /// <summary>
        /// In getAllTaxCnBetweenDateEinv the F_IGSTAM columns are summed with F_SGSTAM0 and the
        /// F_TCSG columns as the taxable amount. The F_IGST, F_CGST and F_SGST columns are summed
        /// as tax.
        /// </summary>
        public decimal F_IGSTAM5;
        public decimal F_IGST5;
        public decimal F_IGSTAM12;
        public decimal F_IGST12;
        public decimal F_IGSTAM18;
        public decimal F_IGST18;
        public decimal F_IGSTAM28;
        public decimal F_IGST28;
        public int F_NOOFCASE;
        public string F_TRANSP;
        public int AC_ID;

        /// <summary>
        /// Range end paired with F_DATE in the two report queries. No insert, update or select
        /// reads it from or writes it to the table.
        /// </summary>
        public DateTime ENDDT;

        /// <summary>
        /// Inserts every mapped field except ID, F_ENTRY2 and ENDDT. It returns the identity
        /// produced by OUTPUT INSERTED.ID, or 0 when the insert fails. The ID field is left as it
        /// was, so a caller that later uses ModifyRBT or DeleteRBT on this instance has to copy the
        /// return value into it.
        /// </summary>
        internal int SaveRBT()
        {
            // When clsStaticMember.IS_YT_INPROCESS is true, a new connection is fetched before the
            // insert instead of reusing the one created with the instance.
            if (clsStaticMember.IS_YT_INPROCESS)
            {
                con = clsConMgr.GetConnecion();
            }
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO RBT(AC_ID,F_TRANSP,F_NOOFCASE,BNAME_ID,M_ID,F_DATE,F_RPTNO,AMOUNT,F_DISC,AMS_ID,F_PDISC,F_CRNOTE,F_TOTAMT,F_ITOT,F_ENTRY,F_ACRNOTE,F_TDISC,F_UPST,F_ADJAMT,F_ADJBILL,F_ADJDATE,F_DBNOTE,F_EXUP,F_CANCEL,F_DBGRNO,F_DBGRDT,F_MONTH,F_YEAR,F_REMARK,F_SGSTAM0,F_CGST5,F_CGST12,F_CGST18,F_CGST28,F_SGST5,F_SGST12,F_SGST18,F_SGST28,F_TCSG5,F_TCSG12,F_TCSG18,F_TCSG28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28) output INSERTED.ID  VALUES(@AC_ID,@F_TRANSP,@F_NOOFCASE,@BNAME_ID,@M_ID,@F_DATE,@F_RPTNO,@AMOUNT,@F_DISC,@AMS_ID,@F_PDISC,@F_CRNOTE,@F_TOTAMT,@F_ITOT,@F_ENTRY,@F_ACRNOTE,@F_TDISC,@F_UPST,@F_ADJAMT,@F_ADJBILL,@F_ADJDATE,@F_DBNOTE,@F_EXUP,@F_CANCEL,@F_DBGRNO,@F_DBGRDT,@F_MONTH,@F_YEAR,@F_REMARK,@F_SGSTAM0,@F_CGST5,@F_CGST12,@F_CGST18,@F_CGST28,@F_SGST5,@F_SGST12,@F_SGST18,@F_SGST28,@F_TCSG5,@F_TCSG12,@F_TCSG18,@F_TCSG28,@F_IGSTAM5,@F_IGST5,@F_IGSTAM12,@F_IGST12,@F_IGSTAM18,@F_IGST18,@F_IGSTAM28,@F_IGST28)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                // Nullable fields are mapped to DBNull.Value because a parameter whose value is a
                // plain null is treated by SqlClient as not supplied, and SQL Server then rejects
                // the command.
                cmd.Parameters.AddWithValue("@M_ID", M_ID == null ? (object)DBNull.Value : M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO == null ? (object)DBNull.Value : F_RPTNO);
                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_PDISC", F_PDISC);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE == null ? (object)DBNull.Value : F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_TOTAMT", F_TOTAMT);
                cmd.Parameters.AddWithValue("@F_ITOT", F_ITOT);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                // The char is sent as a one-character string. This matches how GetRBTDetailByID
                // and getF_ACRNOTE read back its first character.
                cmd.Parameters.AddWithValue("@F_ACRNOTE", F_ACRNOTE == null ? (object)DBNull.Value : F_ACRNOTE.ToString());
                cmd.Parameters.AddWithValue("@F_TDISC", F_TDISC);
                cmd.Parameters.AddWithValue("@F_UPST", F_UPST);
                cmd.Parameters.AddWithValue("@F_ADJAMT", F_ADJAMT);
                cmd.Parameters.AddWithValue("@F_ADJBILL", F_ADJBILL == null ? (object)DBNull.Value : F_ADJBILL);
                cmd.Parameters.AddWithValue("@F_ADJDATE", F_ADJDATE == null ? (object)DBNull.Value : F_ADJDATE);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE == null ? (object)DBNull.Value : F_DBNOTE);
                // F_EXUP is a nullable char. It is passed as text, without the DBNull mapping used
                // for the other nullable fields.
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP?.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                cmd.Parameters.AddWithValue("@F_DBGRNO", F_DBGRNO == null ? (object)DBNull.Value : F_DBGRNO);
                cmd.Parameters.AddWithValue("@F_DBGRDT", F_DBGRDT == null ? (object)DBNull.Value : F_DBGRDT);
                cmd.Parameters.AddWithValue("@F_MONTH", F_MONTH);
                cmd.Parameters.AddWithValue("@F_YEAR", F_YEAR);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK == null ? (object)DBNull.Value : F_REMARK);
                cmd.Parameters.AddWithValue("@F_SGSTAM0", F_SGSTAM0);
                cmd.Parameters.AddWithValue("@F_CGST5", F_CGST5);
                cmd.Parameters.AddWithValue("@F_CGST12", F_CGST12);
                cmd.Parameters.AddWithValue("@F_CGST18", F_CGST18);
                cmd.Parameters.AddWithValue("@F_CGST28", F_CGST28);
                cmd.Parameters.AddWithValue("@F_SGST5", F_SGST5);
                cmd.Parameters.AddWithValue("@F_SGST12", F_SGST12);
                cmd.Parameters.AddWithValue("@F_SGST18", F_SGST18);
                cmd.Parameters.AddWithValue("@F_SGST28", F_SGST28);
                cmd.Parameters.AddWithValue("@F_TCSG5", F_TCSG5);
                cmd.Parameters.AddWithValue("@F_TCSG12", F_TCSG12);
                cmd.Parameters.AddWithValue("@F_TCSG18", F_TCSG18);
                cmd.Parameters.AddWithValue("@F_TCSG28", F_TCSG28);
                cmd.Parameters.AddWithValue("@F_IGSTAM5", F_IGSTAM5);
                cmd.Parameters.AddWithValue("@F_IGST5", F_IGST5);
                cmd.Parameters.AddWithValue("@F_IGSTAM12", F_IGSTAM12);
                cmd.Parameters.AddWithValue("@F_IGST12", F_IGST12);
                cmd.Parameters.AddWithValue("@F_IGSTAM18", F_IGSTAM18);
                cmd.Parameters.AddWithValue("@F_IGST18", F_IGST18);
                cmd.Parameters.AddWithValue("@F_IGSTAM28", F_IGSTAM28);
                cmd.Parameters.AddWithValue("@F_IGST28", F_IGST28);
                cmd.Parameters.AddWithValue("@F_NOOFCASE", F_NOOFCASE);
                // A null F_TRANSP is written as empty text, so neither this insert nor ModifyRBT
                // stores NULL in that column.
                cmd.Parameters.AddWithValue("@F_TRANSP", (F_TRANSP == null ? "" : F_TRANSP));
                cmd.Parameters.AddWithValue("@AC_ID", AC_ID);

                con.Open();
                // ExecuteScalar returns the single OUTPUT value, and the cast expects the ID
                // column to hold an int.
                result = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                // On failure the connection is closed, the full exception text is shown, and
                // result stays 0.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Overwrites every mapped column of the row whose key equals ID with the current field
        /// values. It returns the number of rows changed: 1 when ID exists, and 0 when it does not
        /// or when the update throws. Fields not loaded beforehand, for example through
        /// GetRBTDetailByID, are written with whatever values they currently hold.
        /// </summary>
        internal int ModifyRBT()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE RBT SET AC_ID=@AC_ID,F_TRANSP=@F_TRANSP,F_NOOFCASE=@F_NOOFCASE,BNAME_ID=@BNAME_ID,M_ID=@M_ID,F_DATE=@F_DATE,F_RPTNO=@F_RPTNO,AMOUNT=@AMOUNT,F_DISC=@F_DISC,AMS_ID=@AMS_ID,F_PDISC=@F_PDISC,F_CRNOTE=@F_CRNOTE,F_TOTAMT=@F_TOTAMT,F_ITOT=@F_ITOT,F_ENTRY=@F_ENTRY,F_ACRNOTE=@F_ACRNOTE,F_TDISC=@F_TDISC,F_UPST=@F_UPST,F_ADJAMT=@F_ADJAMT,F_ADJBILL=@F_ADJBILL,F_ADJDATE=@F_ADJDATE,F_DBNOTE=@F_DBNOTE,F_EXUP=@F_EXUP,F_CANCEL=@F_CANCEL,F_DBGRNO=@F_DBGRNO,F_DBGRDT=@F_DBGRDT,F_MONTH=@F_MONTH,F_YEAR=@F_YEAR,F_REMARK=@F_REMARK,F_SGSTAM0=@F_SGSTAM0,F_CGST5=@F_CGST5,F_CGST12=@F_CGST12,F_CGST18=@F_CGST18,F_CGST28=@F_CGST28,F_SGST5=@F_SGST5,F_SGST12=@F_SGST12,F_SGST18=@F_SGST18,F_SGST28=@F_SGST28,F_TCSG5=@F_TCSG5,F_TCSG12=@F_TCSG12,F_TCSG18=@F_TCSG18,F_TCSG28=@F_TCSG28,F_IGSTAM5=@F_IGSTAM5,F_IGST5=@F_IGST5,F_IGSTAM12=@F_IGSTAM12,F_IGST12=@F_IGST12,F_IGSTAM18=@F_IGSTAM18,F_IGST18=@F_IGST18,F_IGSTAM28=@F_IGSTAM28,F_IGST28=@F_IGST28 WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO == null ? (object)DBNull.Value : F_RPTNO);
                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_PDISC", F_PDISC);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE == null ? (object)DBNull.Value : F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_TOTAMT", F_TOTAMT);
                cmd.Parameters.AddWithValue("@F_ITOT", F_ITOT);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_ACRNOTE", F_ACRNOTE == null ? (object)DBNull.Value : F_ACRNOTE.ToString());
                cmd.Parameters.AddWithValue("@F_TDISC", F_TDISC);
                cmd.Parameters.AddWithValue("@F_UPST", F_UPST);
                cmd.Parameters.AddWithValue("@F_ADJAMT", F_ADJAMT);
                cmd.Parameters.AddWithValue("@F_ADJBILL", F_ADJBILL == null ? (object)DBNull.Value : F_ADJBILL);
                cmd.Parameters.AddWithValue("@F_ADJDATE", F_ADJDATE == null ? (object)DBNull.Value : F_ADJDATE);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE == null ? (object)DBNull.Value : F_DBNOTE);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP?.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                cmd.Parameters.AddWithValue("@F_DBGRNO", F_DBGRNO == null ? (object)DBNull.Value : F_DBGRNO);
                cmd.Parameters.AddWithValue("@F_DBGRDT", F_DBGRDT == null ? (object)DBNull.Value : F_DBGRDT);
                cmd.Parameters.AddWithValue("@F_MONTH", F_MONTH);
                cmd.Parameters.AddWithValue("@F_YEAR", F_YEAR);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK == null ? (object)DBNull.Value : F_REMARK);
                cmd.Parameters.AddWithValue("@F_SGSTAM0", F_SGSTAM0);
                cmd.Parameters.AddWithValue("@F_CGST5", F_CGST5);
                cmd.Parameters.AddWithValue("@F_CGST12", F_CGST12);
                cmd.Parameters.AddWithValue("@F_CGST18", F_CGST18);
                cmd.Parameters.AddWithValue("@F_CGST28", F_CGST28);
                cmd.Parameters.AddWithValue("@F_SGST5", F_SGST5);
                cmd.Parameters.AddWithValue("@F_SGST12", F_SGST12);
                cmd.Parameters.AddWithValue("@F_SGST18", F_SGST18);
                cmd.Parameters.AddWithValue("@F_SGST28", F_SGST28);
                cmd.Parameters.AddWithValue("@F_TCSG5", F_TCSG5);
                cmd.Parameters.AddWithValue("@F_TCSG12", F_TCSG12);
                cmd.Parameters.AddWithValue("@F_TCSG18", F_TCSG18);
                cmd.Parameters.AddWithValue("@F_TCSG28", F_TCSG28);
                cmd.Parameters.AddWithValue("@F_IGSTAM5", F_IGSTAM5);
                cmd.Parameters.AddWithValue("@F_IGST5", F_IGST5);
                cmd.Parameters.AddWithValue("@F_IGSTAM12", F_IGSTAM12);
                cmd.Parameters.AddWithValue("@F_IGST12", F_IGST12);
                cmd.Parameters.AddWithValue("@F_IGSTAM18", F_IGSTAM18);
                cmd.Parameters.AddWithValue("@F_IGST18", F_IGST18);
                cmd.Parameters.AddWithValue("@F_IGSTAM28", F_IGSTAM28);
                cmd.Parameters.AddWithValue("@F_IGST28", F_IGST28);
                cmd.Parameters.AddWithValue("@F_NOOFCASE", F_NOOFCASE);
                cmd.Parameters.AddWithValue("@F_TRANSP", (F_TRANSP == null ? "" : F_TRANSP));
                cmd.Parameters.AddWithValue("@AC_ID", AC_ID);

                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Removes the row keyed by ID and returns the affected count. The count is 0 when no row
        /// has that key or the delete fails.
        /// </summary>
        internal int DeleteRBT()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM RBT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Loads the row keyed by ID into the fields, reading columns by their position in the
        /// SELECT list, so the list and the index numbers below must change together. Column 0, ID,
        /// is selected but not read back.
        /// </summary>
        internal void GetRBTDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,M_ID,F_DATE,F_RPTNO,AMOUNT,F_DISC,AMS_ID,F_PDISC,F_CRNOTE,F_TOTAMT,F_ITOT,F_ENTRY,F_ACRNOTE,F_TDISC,F_UPST,F_ADJAMT,F_ADJBILL,F_ADJDATE,F_DBNOTE,F_EXUP,F_CANCEL,F_DBGRNO,F_DBGRDT,F_MONTH,F_YEAR,F_REMARK,F_SGSTAM0,F_CGST5,F_CGST12,F_CGST18,F_CGST28,F_SGST5,F_SGST12,F_SGST18,F_SGST28,F_TCSG5,F_TCSG12,F_TCSG18,F_TCSG28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28,F_NOOFCASE,F_TRANSP,AC_ID FROM RBT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // When no row has this ID, Read returns false and the first column access below
                // throws. The catch reports it and every field keeps its earlier value.
                dr.Read();
                // Direct casts expect non-NULL values in these columns. A NULL raises
                // InvalidCastException, leaving the fields before it updated and those after it
                // unchanged.
                BNAME_ID = (int)dr[1];
                M_ID = (int)dr[2];
                F_DATE = (DateTime)dr[3];
                F_RPTNO = dr[4].ToString();
                AMOUNT = (decimal)dr[5];
                F_DISC = (decimal)dr[6];
                AMS_ID = (int)dr[7];
                F_PDISC = (decimal)dr[8];
                // Nullable columns are assigned only when not NULL, so a NULL in the row leaves
                // the field's previous value in place rather than clearing it. For example, an
                // instance that loaded a row with F_CRNOTE 12 still holds 12 after loading a row
                // whose F_CRNOTE is NULL.
                if (dr[9] != DBNull.Value) { F_CRNOTE = (int)dr[9]; }
                F_TOTAMT = (decimal)dr[10];
                F_ITOT = (decimal)dr[11];
                F_ENTRY = dr[12].ToString();
                if (dr[13] != DBNull.Value) { F_ACRNOTE = dr[13].ToString()[0]; }
                F_TDISC = (decimal)dr[14];
                F_UPST = (decimal)dr[15];
                F_ADJAMT = (decimal)dr[16];
                if (dr[17] != DBNull.Value) { F_ADJBILL = (int)dr[17]; }
                if (dr[18] != DBNull.Value) { F_ADJDATE = (DateTime)dr[18]; }
                if (dr[19] != DBNull.Value) { F_DBNOTE = (int)dr[19]; }
                // Unlike F_ACRNOTE there is no NULL check here. The first character of the stored
                // text is taken, which needs the column to hold at least one character.
                F_EXUP = dr[20].ToString()[0];
                F_CANCEL = (bool)dr[21];
                if (dr[22] != DBNull.Value) { F_DBGRNO = dr[22].ToString(); }
                if (dr[23] != DBNull.Value) { F_DBGRDT = (DateTime)dr[23]; }
                F_MONTH = (int)dr[24];
                F_YEAR = (int)dr[25];
                if (dr[26] != DBNull.Value) { F_REMARK = dr[26].ToString(); }
                F_SGSTAM0 = (decimal)dr[27];
                F_CGST5 = (decimal)dr[28];
                F_CGST12 = (decimal)dr[29];
                F_CGST18 = (decimal)dr[30];
                F_CGST28 = (decimal)dr[31];

                F_SGST5 = (decimal)dr[32];
                F_SGST12 = (decimal)dr[33];
                F_SGST18 = (decimal)dr[34];
                F_SGST28 = (decimal)dr[35];

                F_TCSG5 = (decimal)dr[36];
                F_TCSG12 = (decimal)dr[37];
                F_TCSG18 = (decimal)dr[38];
                F_TCSG28 = (decimal)dr[39];

                F_IGSTAM5 = (decimal)dr[40];
                F_IGST5 = (decimal)dr[41];
                F_IGSTAM12 = (decimal)dr[42];
                F_IGST12 = (decimal)dr[43];
                F_IGSTAM18 = (decimal)dr[44];
                F_IGST18 = (decimal)dr[45];
                F_IGSTAM28 = (decimal)dr[46];
                F_IGST28 = (decimal)dr[47];
                F_NOOFCASE = (int)dr[48];
                if (dr[49] != DBNull.Value) F_TRANSP = dr[49].ToString();
                // AC_ID is read by column name and becomes 0 when NULL.
                AC_ID = dr["AC_ID"] == DBNull.Value ? 0 : (int)dr["AC_ID"];
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Looks up F_ACRNOTE for the row matching BNAME_ID, F_ENTRY, M_ID and F_CRNOTE and stores
        /// its first character. With several matches, ExecuteScalar uses the first row the server
        /// returns.
        /// </summary>
        internal void getF_ACRNOTE()
        {
            try
            { 
                SqlCommand cmd = new SqlCommand("SELECT F_ACRNOTE FROM RBT WHERE BNAME_ID=@BNAME_ID AND F_ENTRY=@F_ENTRY AND M_ID=@M_ID AND F_CRNOTE=@F_CRNOTE", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE);
                con.Open();
                object ObjAssmt = cmd.ExecuteScalar();
                con.Close();

                // ExecuteScalar gives null when no row matches and DBNull when the column is NULL.
                // Both cases clear the field.
                if (ObjAssmt != null)
                {
                    if (ObjAssmt.GetType() != typeof(DBNull))
                    {
                        F_ACRNOTE = ObjAssmt.ToString()[0];
                    }
                    else
                    {
                        F_ACRNOTE = null;
                    }
                }
                else
                {
                    F_ACRNOTE = null;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Finds the key of the row matching the same four fields as getF_ACRNOTE and stores it in
        /// ID, or 0 if none matches. A later GetRBTDetailByID, ModifyRBT or DeleteRBT then acts on
        /// that row. No date range is applied here.
        /// </summary>
        internal void getID_CreditNote()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM RBT WHERE BNAME_ID=@BNAME_ID AND F_ENTRY=@F_ENTRY AND M_ID=@M_ID AND F_CRNOTE=@F_CRNOTE", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE);
                con.Open();
                object ObjAssmt = cmd.ExecuteScalar();
                con.Close();

                if (ObjAssmt != null)
                {
                    if (ObjAssmt.GetType() != typeof(DBNull))
                    {
                        ID = (int)ObjAssmt;
                    }
                    else
                    {
                        ID = 0;
                    }
                }
                else
                {
                    ID = 0;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Reports whether any row with these BNAME_ID, M_ID, F_ENTRY and F_CRNOTE values has an
        /// F_DATE inside the clsStaticMember STDT to ENDDT period, both ends included. A failure
        /// returns false, the same as no match.
        /// </summary>
        internal bool IsCreditNoteExits()
        {
            bool Isexits = false;

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM RBT WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND F_CRNOTE=@F_CRNOTE AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                con.Open();
                int IsUnique = (int)cmd.ExecuteScalar();

                if (IsUnique > 0)
                {
                    Isexits = true;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return Isexits;
        }

        /// <summary>
        /// Returns the largest F_CRNOTE among rows of this BNAME_ID, M_ID and F_ENTRY dated within
        /// the clsStaticMember period, or 0 when there are none. For example, stored values 3, 7
        /// and 5 give 7. An empty period makes MAX return NULL, which arrives as DBNull and leaves
        /// the result at 0.
        /// </summary>
        internal int getLastCreditNoteNo()
        {
            int LastPlainCnNo = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(F_CRNOTE) FROM RBT WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);

                con.Open();
                object ObjMax = cmd.ExecuteScalar();
                con.Close();
                if (ObjMax != null && ObjMax != DBNull.Value)
                {
                    LastPlainCnNo = (int)ObjMax;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return LastPlainCnNo;
        }

        /// <summary>
        /// Builds a table of non-cancelled rows whose F_ACRNOTE is NULL and F_TOTAMT is positive,
        /// for the current BNAME_ID, F_EXUP, M_ID and F_ENTRY. Each row is joined to AMS for the
        /// party name and address and sorted by F_CRNOTE. Style 103 formats the date as
        /// day/month/year text, and the bracketed aliases become the DataTable column names. AMS_ID
        /// is kept as the last column.
        /// </summary>
        internal DataTable CreditNoteList_NoteAdject()
        {
            DataTable dtbl = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT RBT.F_CRNOTE AS [Cr.No.],CONVERT(varchar(10),RBT.F_DATE,103) AS  [Date],(AMS.A_NAME+', '+AMS.A_ADR) AS [Party Name/Address], RBT.F_TOTAMT AS [Amount], RBT.AMS_ID FROM RBT INNER JOIN AMS ON RBT.AMS_ID = AMS.ID WHERE F_ACRNOTE IS NULL AND F_TOTAMT>0 AND BNAME_ID=@BNAME_ID AND F_EXUP=@F_EXUP AND RBT.M_ID=@M_ID AND RBT.F_ENTRY=@F_ENTRY AND RBT.F_CANCEL=@F_CANCEL ORDER BY F_CRNOTE", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP?.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dtbl.Load(dr);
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
        /// Lists non-cancelled rows whose F_ACRNOTE is NULL for one AMS_ID, where F_TOTAMT is at
        /// most the F_TOTAMT field. For example, with the field at 500, rows of 500 and 300 are
        /// returned and a row of 600 is not. The date comes back as day/month/year text under the
        /// name F_DATE.
        /// </summary>
        internal DataTable CreditNoteList_ByPartyCreditBill()
        {
            DataTable dtbl = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_CRNOTE,CONVERT(varchar(10),F_DATE,103) AS F_DATE,F_TOTAMT FROM RBT WHERE M_ID=@M_ID AND AMS_ID=@AMS_ID AND F_ENTRY=@F_ENTRY AND F_TOTAMT<=@F_TOTAMT AND BNAME_ID=@BNAME_ID AND F_ACRNOTE IS NULL AND RBT.F_CANCEL=@F_CANCEL  ORDER BY F_CRNOTE", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_TOTAMT", F_TOTAMT);
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dtbl.Load(dr);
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
        /// Same as CreditNoteList_ByPartyCreditBill, except the amount test is strictly less than.
        /// With the field at 500, a row of exactly 500 is left out and a row of 499.99 is kept.
        /// </summary>
        internal DataTable CreditNoteList_ByPartyCashBill()
        {
            DataTable dtbl = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_CRNOTE,CONVERT(varchar(10),F_DATE,103) AS F_DATE,F_TOTAMT FROM RBT WHERE M_ID=@M_ID AND AMS_ID=@AMS_ID AND F_ENTRY=@F_ENTRY AND F_TOTAMT<@F_TOTAMT AND BNAME_ID=@BNAME_ID AND F_ACRNOTE IS NULL AND RBT.F_CANCEL=@F_CANCEL ORDER BY F_CRNOTE", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_TOTAMT", F_TOTAMT);
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dtbl.Load(dr);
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
        /// Counts rows matching BNAME_ID, M_ID, F_ENTRY and F_DBNOTE with no date limit. Unlike
        /// IsCreditNoteExits, a match in any period makes this true.
        /// </summary>
        internal bool IsDebitNoteExits()
        {
            bool Isexits = false;

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM RBT WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND F_DBNOTE=@F_DBNOTE", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE);
                con.Open();
                int IsUnique = (int)cmd.ExecuteScalar();

                if (IsUnique > 0)
                {
                    Isexits = true;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                
                MessageBox.Show(ex.ToString());
            }
            return Isexits;
        }

        /// <summary>
        /// Returns the largest F_DBNOTE for this BNAME_ID, M_ID and F_ENTRY across all dates, or 0
        /// when no row has a value. MAX skips NULL F_DBNOTE values, so rows without one do not
        /// affect the result.
        /// </summary>
        internal int getLastDebitNoteNo()
        {
            int LastPlainDbNo = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(F_DBNOTE) FROM RBT WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY); 

                con.Open();
                object ObjMax = cmd.ExecuteScalar();
                con.Close();
                if (ObjMax != null && ObjMax != DBNull.Value)
                {
                    LastPlainDbNo = (int)ObjMax;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                
                MessageBox.Show(ex.ToString());
            }
            return LastPlainDbNo;
        }

        /// <summary>
        /// Stores in ID the key of the row matching BNAME_ID, F_ENTRY, M_ID and F_DBNOTE, or 0 when
        /// nothing matches. With several matches, the first row returned wins.
        /// </summary>
        internal void getID_DebitNote()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM RBT WHERE BNAME_ID=@BNAME_ID AND F_ENTRY=@F_ENTRY AND M_ID=@M_ID AND F_DBNOTE=@F_DBNOTE", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE);
                con.Open();
                object ObjAssmt = cmd.ExecuteScalar();
                con.Close();

                if (ObjAssmt != null)
                {
                    if (ObjAssmt.GetType() != typeof(DBNull))
                    {
                        ID = (int)ObjAssmt;
                    }
                    else
                    {
                        ID = 0;
                    }
                }
                else
                {
                    ID = 0;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Lists rows whose F_ADJBILL equals the field, returning the key, F_CRNOTE, day/month/year
        /// date text and F_TOTAMT. No cancel or date filter is applied.
        /// </summary>
        internal DataTable getRbt_BySbtId()
        {
            DataTable dtbl = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_CRNOTE,CONVERT(varchar(10),F_DATE,103) AS F_DATE,F_TOTAMT FROM RBT  WHERE F_ADJBILL=@F_ADJBILL", con);
                cmd.Parameters.AddWithValue("@F_ADJBILL", F_ADJBILL);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dtbl.Load(dr);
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
        /// Returns the keys of non-cancelled rows whose F_ACRNOTE is NULL for this BNAME_ID and
        /// F_ENTRY, optionally narrowed by M_ID.
        /// </summary>
        internal DataTable selectAllCreditNoteYearTransfer()
        {
            DataTable dtbl = new DataTable();
            try
            {
                string Qur = "";
                // An M_ID of 0 selects the query without an M_ID condition, so rows of every M_ID
                // are returned. Any other value, such as 4, limits the result to that M_ID.
                if (M_ID == 0 && M_ID != null)
                {
                    Qur = "SELECT ID FROM RBT WHERE F_ACRNOTE IS NULL AND BNAME_ID=@BNAME_ID AND F_ENTRY=@F_ENTRY AND RBT.F_CANCEL=@F_CANCEL"; 
                }
                else
                {
                    Qur = "SELECT ID FROM RBT WHERE F_ACRNOTE IS NULL AND M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_ENTRY=@F_ENTRY AND RBT.F_CANCEL=@F_CANCEL"; 
                }

                SqlCommand cmd = new SqlCommand(Qur, con);
                // The @M_ID parameter is added only when M_ID is not 0, which matches the query
                // chosen above for 0.
                if (M_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@M_ID", M_ID);
                }
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dtbl.Load(dr);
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
        /// Returns non-cancelled rows dated from F_DATE to ENDDT for this BNAME_ID and M_ID whose
        /// F_ENTRY equals either F_ENTRY or F_ENTRY2. Each row is joined to AMS for name, GSTIN and
        /// STATE_CD. IsTaxable true keeps parties with a non-empty A_GSTIN, and false keeps those
        /// where it is NULL or empty, so the two calls split the rows without overlap. F_DATE comes
        /// back as a date value here, not as formatted text.
        /// </summary>
        internal DataTable getAllCreditNoteGstr1(bool IsTaxable)
        {
            DataTable dtlb = new DataTable();
            try
            {
                string qur = "SELECT AMS.A_NAME, AMS.A_GSTIN,RBT.F_RPTNO,RBT.F_CRNOTE,RBT.F_DATE, (RBT.F_TOTAMT) AS [INVVAL], RBT.F_SGSTAM0, RBT.F_TCSG5, RBT.F_TCSG12, RBT.F_TCSG18, RBT.F_TCSG28,RBT.F_IGSTAM5, RBT.F_IGSTAM12, RBT.F_IGSTAM18, RBT.F_IGSTAM28, RBT.F_EXUP, AMS.STATE_CD FROM AMS INNER JOIN RBT ON AMS.ID = RBT.AMS_ID WHERE (RBT.F_DATE BETWEEN @STDT AND @ENDDT) AND RBT.BNAME_ID=@BNAME_ID AND RBT.M_ID=@M_ID AND (F_ENTRY=@F_ENTRY OR F_ENTRY=@F_ENTRY2) AND F_CANCEL=@F_CANCEL AND (AMS.A_GSTIN IS NOT NULL) AND AMS.A_GSTIN!=''";
                if (!IsTaxable)
                {
                    qur = "SELECT AMS.A_NAME, AMS.A_GSTIN,RBT.F_RPTNO,RBT.F_CRNOTE,RBT.F_DATE, (RBT.F_TOTAMT) AS [INVVAL], RBT.F_SGSTAM0, RBT.F_TCSG5, RBT.F_TCSG12, RBT.F_TCSG18, RBT.F_TCSG28,RBT.F_IGSTAM5, RBT.F_IGSTAM12, RBT.F_IGSTAM18, RBT.F_IGSTAM28, RBT.F_EXUP, AMS.STATE_CD FROM AMS INNER JOIN RBT ON AMS.ID = RBT.AMS_ID WHERE (RBT.F_DATE BETWEEN @STDT AND @ENDDT) AND RBT.BNAME_ID=@BNAME_ID AND RBT.M_ID=@M_ID AND (F_ENTRY=@F_ENTRY OR F_ENTRY=@F_ENTRY2)  AND F_CANCEL=@F_CANCEL AND (AMS.A_GSTIN IS NULL OR AMS.A_GSTIN='')";
                }
                SqlCommand cmd = new SqlCommand(qur, con);
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_ENTRY2", F_ENTRY2);
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                con.Open();
                SqlDataReader Dr = cmd.ExecuteReader();
                dtlb.Load(Dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dtlb;
        }


        #region Gst Related for Plain CN from here

        /// <summary>
        /// Returns true when no row of this BNAME_ID, M_ID and F_ENTRY is dated inside the
        /// clsStaticMember period. It also returns true when the query fails, since IsEntry starts
        /// as true.
        /// </summary>
        internal bool IsPlainCnFirstEntry()
        {
            bool IsEntry = true;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM RBT WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                con.Open();
                int count = (int)cmd.ExecuteScalar();

                if (count > 0)
                {
                    IsEntry = false;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                
                MessageBox.Show(ex.ToString());
            }
            return IsEntry;
        }

        /// <summary>
        /// Returns the first character of F_RPTNO from rows in the current period for this
        /// BNAME_ID, M_ID and F_ENTRY; for example, A12 and A13 give A. ExecuteScalar reads only
        /// the first distinct value, so if rows start with different characters only one of them
        /// comes back. With no rows the result is null. A NULL F_RPTNO makes the string cast throw,
        /// and the method then returns its initial value.
        /// </summary>
        internal string getPlainCnSerial()
        {
            string Serial = "";
            try
            {
                SqlCommand Cmd = new SqlCommand("SELECT DISTINCT SUBSTRING(F_RPTNO,1,1) AS F_RPTNO FROM RBT WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                Cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                Cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                Cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                Cmd.Parameters.AddWithValue("@M_ID", M_ID);
                Cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                con.Open();
                Serial = (string)Cmd.ExecuteScalar();
                con.Close();

            }
            catch (Exception ex)
            {
                con.Close();
                
                MessageBox.Show(ex.ToString());
            }
            return Serial;
        }

        /// <summary>
        /// Uses F_RPTNO as a prefix and returns the largest stored F_RPTNO that starts with it in
        /// the current period, or null when none match. MAX compares text, so between A9 and A10 it
        /// returns A9. The aggregate always yields one row, so ObjMax is DBNull rather than null
        /// when nothing matches.
        /// </summary>
        internal string getMaxBillNo()
        {
            string MaxRtnNo = null;
            try
            {
                SqlCommand Cmd = new SqlCommand("SELECT MAX(F_RPTNO) FROM RBT WHERE F_RPTNO LIKE @F_RPTNO+'%' AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                Cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                Cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                Cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                Cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                Cmd.Parameters.AddWithValue("@M_ID", M_ID);
                Cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                con.Open();
                object ObjMax = Cmd.ExecuteScalar();
                con.Close();
                if (ObjMax.GetType() != typeof(DBNull))
                {
                    MaxRtnNo = (string)ObjMax;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                
                MessageBox.Show(ex.ToString());
            }
            return MaxRtnNo;
        }

        /// <summary>
        /// Returns true when any row of this BNAME_ID, M_ID and F_ENTRY already has exactly this
        /// F_RPTNO. The check covers all dates rather than only the current period.
        /// </summary>
        internal bool IsPlainCnAlreadyExits()
        {
            bool IsExits = false;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM RBT WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND F_RPTNO=@F_RPTNO", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                con.Open();
                int count = (int)cmd.ExecuteScalar();

                if (count > 0)
                {
                    IsExits = true;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                
                MessageBox.Show(ex.ToString());
            }
            return IsExits;
        }

        /// <summary>
        /// Returns the key of the row with this F_RPTNO, BNAME_ID, M_ID and F_ENTRY in the current
        /// period. When none matches, ExecuteScalar returns null and the int cast throws; the catch
        /// shows the exception and 0 is returned.
        /// </summary>
        internal int getIdOfPlainCnByRptno()
        {
            int id = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM RBT WHERE F_RPTNO=@F_RPTNO AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                con.Open();
                id = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                
                MessageBox.Show(ex.ToString());
            }
            return id;
        }

        /// <summary>
        /// Lists rows dated from F_DATE to ENDDT for this M_ID and BNAME_ID whose party has a
        /// non-empty GSTIN, sorted by F_CRNOTE. It filters on the F_CANCEL field rather than a
        /// fixed false and has no F_ENTRY condition. For example, F_TCSG18 of 100 and F_IGSTAM5 of
        /// 50 with every other amount 0 give a TAXABLEAMT of 150.
        /// </summary>
        internal DataTable getAllTaxCnBetweenDateEinv()
        {
            DataTable dtbl = new DataTable();
            try
            {
                SqlCommand Cmd = new SqlCommand("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, AMS.A_GSTIN,RBT.AMS_ID,RBT.ID, RBT.F_CRNOTE AS [BILL_NO],CONVERT(varchar(10),RBT.F_DATE,103) AS F_DATE, RBT.F_TOTAMT AS [BIL_TOT_AM],(RBT.F_SGSTAM0+ RBT.F_TCSG5+ RBT.F_TCSG12+ RBT.F_TCSG18+RBT.F_TCSG28+ RBT.F_IGSTAM5+ RBT.F_IGSTAM12+ RBT.F_IGSTAM18+ RBT.F_IGSTAM28) AS TAXABLEAMT , (RBT.F_CGST5+ RBT.F_CGST12+  RBT.F_CGST18+ RBT.F_CGST28+ RBT.F_SGST5+ RBT.F_SGST12+ RBT.F_SGST18+ RBT.F_SGST28+ RBT.F_IGST5+   RBT.F_IGST12+ RBT.F_IGST18+ RBT.F_IGST28) AS GSTAMT,RBT.AMS_ID FROM AMS INNER JOIN RBT ON AMS.ID = RBT.AMS_ID WHERE RBT.M_ID=@M_ID AND (AMS.A_GSTIN IS NOT NULL AND AMS.A_GSTIN!='') AND RBT.BNAME_ID=@BNAME_ID AND RBT.F_CANCEL=@F_CANCEL AND (RBT.F_DATE BETWEEN @STDT AND @ENDDT) ORDER BY RBT.F_CRNOTE", con);
                Cmd.Parameters.AddWithValue("@M_ID", M_ID);
                Cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                Cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                Cmd.Parameters.AddWithValue("@STDT", F_DATE);
                Cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                con.Open();
                SqlDataReader DR = Cmd.ExecuteReader();
                dtbl.Load(DR);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                
                MessageBox.Show(ex.ToString());
            }
            return dtbl;
        }

        #endregion Gst Related
    }
}
