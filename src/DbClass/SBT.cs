/*
 * Holds one SBT row as public fields and writes it to the database through SaveSBT, which builds a
 * single parameterized INSERT with an OUTPUT INSERTED.ID clause and returns the new ID. Callers
 * set the fields first and then call SaveSBT. The method reads each field named in the INSERT and
 * writes none of them back. It takes a connection from clsConMgr.GetConnecion only when
 * clsStaticMember.IS_YT_INPROCESS is true; otherwise the command runs on whatever con already
 * holds. Any exception is shown in a message box, and the caller sees 0 as the return value.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
namespace GstBilling.DbClass
{
    public partial class SBT
    {
        /// <summary>
        /// SaveSBT does not bind this field; the database generates the ID, and SaveSBT returns it
        /// instead of storing it here.
        /// </summary>
        public int ID;
       
       
        public int M_ID;
        public int BNAME_ID;
        public DateTime F_DATE;
        public string BILL_NO;
        /// <summary>
        /// Nullable: a null AMS_ID is stored as SQL NULL, and a value such as 7 is stored as 7.
        /// </summary>
        public int? AMS_ID;
        /// <summary>
        /// Bound as a one-character string. If it is never set it holds '\0', and that character is
        /// what gets written.
        /// </summary>
        public char CASH_CRDT;
        public decimal BIL_TOT_AM;
        public decimal F_CST;
        public decimal F_PDAMT;
        public char BIL_TAXABL;
        /// <summary>
        /// AddWithValue infers a bit parameter from a bool, so true is written as 1 and false as 0.
        /// </summary>
        public bool F_CANCEL;
        public char F_COMP;
        public decimal F_CRAMT;
        public decimal F_CBAMT;
        public decimal F_DBAMT;
        public decimal F_TNETP;
        public char F_BILLTYPE;
        public decimal F_SPAMT;
        public decimal F_LASPDAMT;
        public decimal F_ROUND;
        /// <summary>
        /// A null in this string, and in the other plain string fields except F_DIAGNOSIS, is
        /// written as SQL NULL through the ?? fallback.
        /// </summary>
        public string F_ORDNO;
        /// <summary>
        /// A null date here, as in the other DateTime? fields, is written as SQL NULL instead of a
        /// date.
        /// </summary>
        public DateTime? F_ORDDT;
        public string F_PVTMARK;
        public string F_CARRIER;
        public string F_GRNO;
        public DateTime? F_GRDT;
        public int F_NOOFCASE;
        public int F_PCODE2;
        public int F_DOCT;
        public int? F_NAME1;
        public decimal F_WEIGHT;
        public string F_QUOT;
        public decimal F_FRAMT;
        public string F_COMPANY;
        public int F_DUEDT;
        public int F_ACD;
        public int F_MCD;
        public int F_RCD;
        public int F_LCD;
        public decimal F_CHQAMT;
        public string F_CHQNO;
        public DateTime? F_CHQDT;
        public string F_ORDTHU;
        public int F_DBNO;
        public DateTime? F_CNDATE;
        public string F_FORM31;
        public decimal F_TQTY;
        public string F_AREA;
        public decimal F_DISC;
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
        public decimal F_IGSTAM5;
        public decimal F_IGST5;
        public decimal F_IGSTAM12;
        public decimal F_IGST12;
        public decimal F_IGSTAM18;
        public decimal F_IGST18;
        public decimal F_IGSTAM28;
        public decimal F_IGST28;
        public decimal F_CESSAMT;
        public string F_HSN;
        public string F_REMARK;
        public int F_NOPR;
        public int? AMS_ID3;
        /// <summary>
        /// Neither DBTCDT_ADDLESS nor ADD_LESS appears in the INSERT column list, so SaveSBT does
        /// not persist them.
        /// </summary>
        public char? DBTCDT_ADDLESS;
        public decimal ADD_LESS;
        public DateTime? F_TIME;
        public decimal TCS1;
        public decimal TCS75;
        public string F_DIVISION;
        public decimal TOT_DIS;
        public decimal TOT_DIS_AMT;
        /// <summary>
        /// Unlike the other string fields, a null here is saved as an empty string, not NULL.
        /// </summary>
        public string F_DIAGNOSIS;
        public decimal SHIP_VAL;
        public decimal SHIP_GST_PERC;
        public decimal SHIP_CGST;
        public decimal SHIP_SGST;
        public decimal SHIP_IGST;
        public string PETNT_NAME;
        /// <summary>
        /// ENDDT is not in the INSERT column list, so SaveSBT does not write it.
        /// </summary>
        public DateTime ENDDT;


        /// <summary>
        /// Inserts one row built from the current field values and returns the new ID, or 0 when an
        /// exception is caught.
        /// </summary>
        internal int SaveSBT()
        {
            // The connection is replaced only while this flag is true. When it is false, con keeps
            // its earlier value, which must already be usable.
            if(clsStaticMember.IS_YT_INPROCESS)
            con = clsConMgr.GetConnecion();


            // Stays 0 unless ExecuteScalar returns an ID and the cast succeeds, so 0 signals
            // failure to the caller.
            int id = 0;
            try
            {
                // OUTPUT INSERTED.ID makes the INSERT return the generated ID as a one-row result,
                // which ExecuteScalar reads. The column order here differs from the binding order
                // below, which is harmless because SqlClient binds parameters by name. Each @name
                // in VALUES needs a matching AddWithValue call, or execution throws and the method
                // returns 0.
                SqlCommand cmd = new SqlCommand("INSERT INTO SBT(PETNT_NAME,SHIP_VAL,SHIP_GST_PERC,SHIP_CGST,SHIP_SGST,SHIP_IGST,TOT_DIS,TOT_DIS_AMT,F_DIAGNOSIS,F_REMARK,F_DIVISION,TCS1,TCS75,AMS_ID3,F_TIME,F_NOPR,F_HSN,M_ID,BNAME_ID,F_DATE,BILL_NO,AMS_ID,CASH_CRDT,BIL_TOT_AM,F_CST,F_PDAMT,BIL_TAXABL,F_CANCEL,F_COMP,F_CRAMT,F_CBAMT,F_DBAMT,F_TNETP,F_BILLTYPE,F_SPAMT,F_LASPDAMT,F_ROUND,F_ORDNO,F_ORDDT,F_PVTMARK,F_CARRIER,F_GRNO,F_GRDT,F_NOOFCASE,F_PCODE2,F_DOCT,F_NAME1,F_WEIGHT,F_QUOT,F_FRAMT,F_COMPANY,F_DUEDT,F_ACD,F_MCD,F_RCD,F_LCD,F_CHQAMT,F_CHQNO,F_CHQDT,F_ORDTHU,F_DBNO,F_CNDATE,F_FORM31,F_TQTY,F_AREA,F_DISC,F_SGSTAM0,F_CGST5,F_CGST12,F_CGST18,F_CGST28,F_SGST5,F_SGST12,F_SGST18,F_SGST28,F_TCSG5,F_TCSG12,F_TCSG18,F_TCSG28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28,F_CESSAMT)" +
                    " output INSERTED.ID VALUES(@PETNT_NAME,@SHIP_VAL,@SHIP_GST_PERC,@SHIP_CGST,@SHIP_SGST,@SHIP_IGST,@TOT_DIS,@TOT_DIS_AMT,@F_DIAGNOSIS,@F_REMARK,@F_DIVISION,@TCS1,@TCS75,@AMS_ID3,@F_TIME,@F_NOPR,@F_HSN,@M_ID,@BNAME_ID,@F_DATE,@BILL_NO,@AMS_ID,@CASH_CRDT,@BIL_TOT_AM,@F_CST,@F_PDAMT,@BIL_TAXABL,@F_CANCEL,@F_COMP,@F_CRAMT,@F_CBAMT,@F_DBAMT,@F_TNETP,@F_BILLTYPE,@F_SPAMT,@F_LASPDAMT,@F_ROUND,@F_ORDNO,@F_ORDDT,@F_PVTMARK,@F_CARRIER,@F_GRNO,@F_GRDT,@F_NOOFCASE,@F_PCODE2,@F_DOCT,@F_NAME1,@F_WEIGHT,@F_QUOT,@F_FRAMT,@F_COMPANY,@F_DUEDT,@F_ACD,@F_MCD,@F_RCD,@F_LCD,@F_CHQAMT,@F_CHQNO,@F_CHQDT,@F_ORDTHU,@F_DBNO,@F_CNDATE,@F_FORM31,@F_TQTY,@F_AREA,@F_DISC,@F_SGSTAM0,@F_CGST5,@F_CGST12,@F_CGST18,@F_CGST28,@F_SGST5,@F_SGST12,@F_SGST18,@F_SGST28,@F_TCSG5,@F_TCSG12,@F_TCSG18,@F_TCSG28,@F_IGSTAM5,@F_IGST5,@F_IGSTAM12,@F_IGST12,@F_IGSTAM18,@F_IGST18,@F_IGSTAM28,@F_IGST28,@F_CESSAMT)", con);

                cmd.Parameters.AddWithValue("@F_NOPR", F_NOPR);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                // The (object) cast gives both branches a common type. A null passed directly
                // would leave the parameter without a value, and SqlClient rejects that, so
                // DBNull.Value stands in for SQL NULL.
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID == null ? (object)DBNull.Value : AMS_ID);
                // char values are bound as one-character strings. The target column
                // must accept a one-character string.
                cmd.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());
                cmd.Parameters.AddWithValue("@BIL_TOT_AM", BIL_TOT_AM);
                cmd.Parameters.AddWithValue("@F_CST", F_CST);
                cmd.Parameters.AddWithValue("@F_PDAMT", F_PDAMT);
                cmd.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                cmd.Parameters.AddWithValue("@F_CRAMT", F_CRAMT);
                cmd.Parameters.AddWithValue("@F_CBAMT", F_CBAMT);
                cmd.Parameters.AddWithValue("@F_DBAMT", F_DBAMT);
                cmd.Parameters.AddWithValue("@F_TNETP", F_TNETP);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_SPAMT", F_SPAMT);
                cmd.Parameters.AddWithValue("@F_LASPDAMT", F_LASPDAMT);
                cmd.Parameters.AddWithValue("@F_ROUND", F_ROUND);
                // ?? with an (object) cast lets a string and DBNull.Value share one expression. A
                // null F_ORDNO becomes NULL, and "A12" is written as "A12".
                cmd.Parameters.AddWithValue("@F_ORDNO", F_ORDNO ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_ORDDT", F_ORDDT == null ? (object)DBNull.Value : F_ORDDT);
                cmd.Parameters.AddWithValue("@F_PVTMARK", F_PVTMARK ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_CARRIER", F_CARRIER ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_GRNO", F_GRNO ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_GRDT", F_GRDT == null ? (object)DBNull.Value : F_GRDT);
                cmd.Parameters.AddWithValue("@F_NOOFCASE", F_NOOFCASE);
                cmd.Parameters.AddWithValue("@F_PCODE2", F_PCODE2);
                cmd.Parameters.AddWithValue("@F_DOCT", F_DOCT);
                cmd.Parameters.AddWithValue("@F_NAME1", F_NAME1 == null ? (object)DBNull.Value : F_NAME1);
                cmd.Parameters.AddWithValue("@F_WEIGHT", F_WEIGHT);
                cmd.Parameters.AddWithValue("@F_QUOT", F_QUOT ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_FRAMT", F_FRAMT);
                cmd.Parameters.AddWithValue("@F_COMPANY", F_COMPANY ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_DUEDT", F_DUEDT);
                cmd.Parameters.AddWithValue("@F_ACD", F_ACD);
                cmd.Parameters.AddWithValue("@F_MCD", F_MCD);
                cmd.Parameters.AddWithValue("@F_RCD", F_RCD);
                cmd.Parameters.AddWithValue("@F_LCD", F_LCD);
                cmd.Parameters.AddWithValue("@F_CHQAMT", F_CHQAMT);
                cmd.Parameters.AddWithValue("@F_CHQNO", F_CHQNO ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_CHQDT", F_CHQDT == null ? (object)DBNull.Value : F_CHQDT);
                cmd.Parameters.AddWithValue("@F_ORDTHU", F_ORDTHU ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_DBNO", F_DBNO);
                cmd.Parameters.AddWithValue("@F_CNDATE", F_CNDATE == null ? (object)DBNull.Value : F_CNDATE);
                cmd.Parameters.AddWithValue("@F_FORM31", F_FORM31 ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_TQTY", F_TQTY);
                cmd.Parameters.AddWithValue("@F_AREA", F_AREA ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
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
                cmd.Parameters.AddWithValue("@F_CESSAMT", F_CESSAMT);
                cmd.Parameters.AddWithValue("@F_HSN", F_HSN ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_TIME", F_TIME == null ? (object)DBNull.Value : F_TIME);
                cmd.Parameters.AddWithValue("@AMS_ID3", AMS_ID3 == null ? (object)DBNull.Value : AMS_ID3);
                cmd.Parameters.AddWithValue("@TCS1", TCS1);
                cmd.Parameters.AddWithValue("@TCS75", TCS75);
                cmd.Parameters.AddWithValue("@F_DIVISION", F_DIVISION ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK ?? (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@TOT_DIS", TOT_DIS);
                cmd.Parameters.AddWithValue("@TOT_DIS_AMT", TOT_DIS_AMT);
                // A null diagnosis is sent as "" rather than DBNull.Value, so this column gets an
                // empty string and never NULL from this method.
                cmd.Parameters.AddWithValue("@F_DIAGNOSIS", F_DIAGNOSIS == null ? "" : F_DIAGNOSIS);


                // The shipping values are non-nullable decimals and are bound unchanged, so an
                // unset value is written as 0.
                cmd.Parameters.AddWithValue("@SHIP_VAL", SHIP_VAL);
                cmd.Parameters.AddWithValue("@SHIP_GST_PERC", SHIP_GST_PERC);
                cmd.Parameters.AddWithValue("@SHIP_CGST", SHIP_CGST);
                cmd.Parameters.AddWithValue("@SHIP_SGST", SHIP_SGST);
                cmd.Parameters.AddWithValue("@SHIP_IGST", SHIP_IGST);
                cmd.Parameters.AddWithValue("@PETNT_NAME", PETNT_NAME ?? (object)DBNull.Value);


               
                // The connection is opened right before execution, so it stays open only for this
                // one statement.
                con.Open();
                // ExecuteScalar returns the first column of the first row, the inserted ID. The
                // cast needs that column to be an int; another type throws InvalidCastException
                // after the row has already been inserted, so the method returns 0 even though a
                // row exists.
                id = (int)cmd.ExecuteScalar();
                // Reached only on success; if an exception is thrown, control skips to the catch
                // block, which closes the connection itself.
                con.Close();
            }
            catch (Exception ex)
            {
                // This closes the connection when the exception was thrown after Open;
                // SqlConnection.Close on an already closed connection does nothing. The call
                // assumes con is not null.
                con.Close();
                // Shows the full exception text, including the stack trace, and does not rethrow,
                // so execution continues to the return with id still 0.
                MessageBox.Show(ex.ToString());
            }
            // The caller gets the new ID, or 0 after any caught failure. Callers that need the ID
            // must take it from here, since the ID field is not updated.
            return id;
        }
    }
}
