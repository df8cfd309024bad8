/*
 * Reads and writes rows of the RPT table on SQL Server through ADO.NET. An RPT instance is both
 * the filter and the record buffer. Callers set public fields such as ID, BNAME_ID, M_ID, F_ENTRY
 * or F_RPTNO, then call a method that binds those fields as named parameters. The method then
 * returns a DataTable or a count, or writes what it read back into the same fields. Each database
 * method opens the shared connection in con, runs one command and closes it again, so calls on one
 * instance must not overlap. Most methods catch failures, show the exception text in a message box
 * and return their default value; a few return it silently. Some queries take their date window
 * from clsStaticMember.STDT and ENDDT, others from this object's F_DATE and ENDDT.
 */
using GstBilling.AppClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace GstBilling.DbClass
{
    /// <summary>
    /// Public fields mirror RPT columns one to one, except ENDDT, which only bounds date ranges.
    /// SaveRPT and ModifyRPT send non-nullable fields as they stand, so a field left at its default
    /// (0, false) is written into the row.
    /// </summary>
    public class RPT
    {
        /// <summary>
        /// Obtained once when the object is constructed and reused by every method. Each method
        /// opens it before its command and closes it afterwards, in the catch block too, so it is
        /// left closed between calls.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        /// <summary>
        /// Key of a single row. SaveRPT fills it from OUTPUT INSERTED.ID, while ModifyRPT,
        /// ModifyRPT_DirectCN, DeleteRPT and GetRPTDetailByID use it as their WHERE key.
        /// </summary>
        public int ID;
        /// <summary>
        /// Together with F_CRNOTE it identifies the set of lines that modifyRptOnCreditNoteDelete,
        /// modifyRptOnCreditNoteCancel and getGdrProductListForCreditNote_ModifyMode act on.
        /// getHSNGstr1 filters its date window on this column rather than on F_DATE.
        /// </summary>
        public DateTime? F_CRDATE;

        /// <summary>
        /// Row date. It is also the start of the range in getAllSQNT_FQNT_BetweenDate,
        /// getAllSQNT_FQNT_BetweenDate_Recsto and getHSNGstr1, and the cut-off in getAllSQNT_ByDate
        /// and the two BeforeDate queries.
        /// </summary>
        public DateTime F_DATE;
        /// <summary>
        /// Most queries match it exactly. getMaxBillNo treats it as a prefix, and
        /// getGdrProductListForCreditNote_ByRpt and UpdateRptOnCreditNoteDelete treat it as a
        /// comma-separated list expanded by AddInParameters.
        /// </summary>
        public string F_RPTNO;
        /// <summary>
        /// Joined to PMS.ID by the list queries to return the product name and packing.
        /// </summary>
        public int? PMS_ID;
        public string BAT_NO;
        /// <summary>
        /// Summed per product by the getAllSQNT queries and returned per line, renamed QNT, by
        /// getResctoQnt_RptNo.
        /// </summary>
        public decimal S_QNT;
        public string F_QNT;
        public decimal AMOUNT;
        public decimal F_DISC;
        public decimal F_REATE;
        public decimal F_MRP;
        public string F_EXP;
        /// <summary>
        /// Stored as text. Queries send it with ToString, and GetRPTDetailByID keeps only the first
        /// character of the column.
        /// </summary>
        public char? F_STAT;
        public bool F_TAX;
        /// <summary>
        /// Party of the line; the goods-return, credit-note and GSTIN-based HSN queries join it to
        /// AMS.ID.
        /// </summary>
        public int? AMS_ID;
        public decimal F_PDISC;
        public string F_INVNO;
        /// <summary>
        /// Join key to PPT.F_RECSTO in getAllRpt_SelfBreakage_By_RptNo and getFreshSoldItemStk.
        /// </summary>
        public int? F_RECSTO;
        public decimal F_TRADE;
        /// <summary>
        /// Not nullable, and sent as a one-character string. getGdrListOfParty and
        /// getGdrProductListForCreditNote_All filter on it.
        /// </summary>
        public char F_STHCHAR;
        /// <summary>
        /// NULL means the line is on no credit note. The credit-note lists select only such lines,
        /// and modifyRptOnCreditNoteDelete sets it back to NULL.
        /// </summary>
        public int? F_CRNOTE;
        public string F_REMARK;
        /// <summary>
        /// Nearly every query filters on it, which keeps the different kinds of entry stored in the
        /// one table apart.
        /// </summary>
        public string F_ENTRY;
        public string F_PINVNO;
        public DateTime? F_PINVDT;
        public decimal F_PRATE;
        /// <summary>
        /// NULL marks a line that is on no debit note. DeleteRPT_GoodsReturnToSpplirRest clears it
        /// together with F_DBDATE, F_DBISSUE and F_DBCOMP.
        /// </summary>
        public int? F_DBNOTE;
        public DateTime? F_DBDATE;
        /// <summary>
        /// getProductList_Gdr_To_SupplierWithoutFresh adds an F_DBCODE condition only when this has
        /// a value; when it is null, lines of every F_DBCODE are listed.
        /// </summary>
        public int? F_DBCODE;
        public decimal F_TDIS;
        public string F_PDEAL;
        /// <summary>
        /// Appears in almost every WHERE clause. In the two getAllSQNT_FQNT_BetweenDate queries the
        /// value 0 drops the condition instead of matching 0.
        /// </summary>
        public int BNAME_ID;
        public decimal F_STRATE;
        /// <summary>
        /// modifyRptOnCreditNoteCancel sets it to 1. Lines marked this way are left out of the
        /// between-date quantity lists, getHSNGstr1 and selectAllYearTransfer, and counted by
        /// getCancelItemCount.
        /// </summary>
        public bool F_CANCEL;
        public decimal F_CTRADE;
        public decimal F_TOT_AMT;
        /// <summary>
        /// getHSNGstr1 reports F_CGSTRATE + F_SGSTRATE as its Rate column, e.g. 9 + 9 = 18.
        /// </summary>
        public decimal F_CGSTRATE;
        public decimal F_SGSTRATE;
        public decimal F_IGSTRATE;
        public decimal F_GSTAMT;
        public decimal F_CGST;
        public decimal F_SGST;
        public decimal F_IGST;
        /// <summary>
        /// Filter used alongside BNAME_ID in nearly every query.
        /// </summary>
        public int M_ID;
        public DateTime? F_INVDT;

        #region "For Goods Return From Party"
        /// <summary>
        /// DeleteRPT_GoodsReturnToSpplirRest clears these two to NULL together with F_DBNOTE and
        /// F_DBDATE.
        /// </summary>
        public int? F_DBISSUE;
        public int? F_DBCOMP;
        public decimal F_DBQNT;
        public string F_HSN;
        #endregion

        /// <summary>
        /// Not a column. It is the end of an inclusive date range whose start is F_DATE, used by
        /// the between-date queries and getHSNGstr1.
        /// </summary>
        public DateTime ENDDT;

        internal static string AddInParameters(SqlCommand cmd, string prefix, string list)
        {
            List<string> names = new List<string>();
            // A null list is treated as empty, and splitting still yields one item, so at least
            // one parameter is always added and the IN clause is never empty.
            string[] items = (list ?? "").Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string value = items[i].Trim().Trim('\'');
                // The item index makes each name unique within one call, and the prefix keeps
                // these names apart from the command's fixed parameters.
                string name = "@" + prefix + i;
                cmd.Parameters.AddWithValue(name, value);
                names.Add(name);
            }
            // The returned names are in list order, matching the parameters just added to cmd.
            return string.Join(",", names);
        }

        #region "RPT Master Function"
        /// <summary>
        /// Inserts the current field values as a new row. The OUTPUT INSERTED.ID clause makes the
        /// INSERT return the new identity as a single value. ExecuteScalar reads that value into
        /// ID, so later ModifyRPT or DeleteRPT calls on the same object target this row.
        /// </summary>
        internal int SaveRPT()
        {
            // When IS_YT_INPROCESS is set, a fresh connection is fetched from clsConMgr at call
            // time, replacing the one taken at construction. Every later method on this object
            // then uses the new connection.
            if (clsStaticMember.IS_YT_INPROCESS)
            {
                con = clsConMgr.GetConnecion();
            }

            int RowAffected = 0;

            try
            {
                // Parameters are bound by name, so the AddWithValue calls below need not follow
                // this column order, but every @name here needs a matching AddWithValue.
                SqlCommand cmd = new SqlCommand("INSERT INTO RPT" +
                                                    "(F_HSN,F_DBQNT,F_DBISSUE,F_DBCOMP,F_CRDATE,F_INVDT,M_ID,F_DATE,F_RPTNO,PMS_ID,BAT_NO,S_QNT,F_QNT,AMOUNT,F_DISC,F_REATE,F_MRP,F_EXP,F_STAT,F_TAX,AMS_ID,F_PDISC,F_INVNO,F_RECSTO,F_TRADE,F_STHCHAR,F_CRNOTE,F_REMARK,F_ENTRY,F_PINVNO,F_PINVDT,F_PRATE,F_DBNOTE,F_DBDATE,F_DBCODE,F_TDIS,F_PDEAL,BNAME_ID,F_STRATE,F_CANCEL,F_CTRADE,F_TOT_AMT,F_CGSTRATE,F_SGSTRATE,F_IGSTRATE,F_GSTAMT,F_CGST,F_SGST,F_IGST) " +
                                            "output INSERTED.ID  VALUES" +
                                                    "(@F_HSN,@F_DBQNT,@F_DBISSUE,@F_DBCOMP,@F_CRDATE,@F_INVDT,@M_ID,@F_DATE,@F_RPTNO,@PMS_ID,@BAT_NO,@S_QNT,@F_QNT,@AMOUNT,@F_DISC,@F_REATE,@F_MRP,@F_EXP,@F_STAT,@F_TAX,@AMS_ID,@F_PDISC,@F_INVNO,@F_RECSTO,@F_TRADE,@F_STHCHAR,@F_CRNOTE,@F_REMARK,@F_ENTRY,@F_PINVNO,@F_PINVDT,@F_PRATE,@F_DBNOTE,@F_DBDATE,@F_DBCODE,@F_TDIS,@F_PDEAL,@BNAME_ID,@F_STRATE,@F_CANCEL,@F_CTRADE,@F_TOT_AMT,@F_CGSTRATE,@F_SGSTRATE,@F_IGSTRATE,@F_GSTAMT,@F_CGST,@F_SGST,@F_IGST)", con);

                #region "For Goods Return From Party"
                // Nullable fields go through this null-to-DBNull.Value mapping so that an unset
                // value is written as SQL NULL.
                cmd.Parameters.AddWithValue("@F_DBISSUE", F_DBISSUE == null ? (object)DBNull.Value : F_DBISSUE);
                cmd.Parameters.AddWithValue("@F_DBCOMP", F_DBCOMP == null ? (object)DBNull.Value : F_DBCOMP);
                #endregion

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@F_CRDATE", F_CRDATE == null ? (object)DBNull.Value : F_CRDATE);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                cmd.Parameters.AddWithValue("@BAT_NO", BAT_NO);
                cmd.Parameters.AddWithValue("@S_QNT", S_QNT);

                cmd.Parameters.AddWithValue("@F_QNT", F_QNT == null ? (object)DBNull.Value : F_QNT);

                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_REATE", F_REATE);
                cmd.Parameters.AddWithValue("@F_MRP", F_MRP);

                cmd.Parameters.AddWithValue("@F_EXP", F_EXP == null ? (object)DBNull.Value : F_EXP);

                // The nullable char is sent as a one-character string.
                cmd.Parameters.AddWithValue("@F_STAT", F_STAT?.ToString());
                cmd.Parameters.AddWithValue("@F_TAX", F_TAX);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID == null ? (object)DBNull.Value : AMS_ID);
                cmd.Parameters.AddWithValue("@F_PDISC", F_PDISC);

                cmd.Parameters.AddWithValue("@F_INVNO", F_INVNO == null ? (object)DBNull.Value : F_INVNO);

                cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
                cmd.Parameters.AddWithValue("@F_TRADE", F_TRADE);
                // A char field is sent as a one-character string for the text column.
                cmd.Parameters.AddWithValue("@F_STHCHAR", F_STHCHAR.ToString());
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE == null ? (object)DBNull.Value : F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);

                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_PINVNO", F_PINVNO);
                cmd.Parameters.AddWithValue("@F_PINVDT", F_PINVDT == null ? (object)DBNull.Value : F_PINVDT);
                cmd.Parameters.AddWithValue("@F_PRATE", F_PRATE);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE == null ? (object)DBNull.Value : F_DBNOTE);
                cmd.Parameters.AddWithValue("@F_DBDATE", F_DBDATE == null ? (object)DBNull.Value : F_DBDATE);
                cmd.Parameters.AddWithValue("@F_DBCODE", F_DBCODE == null ? (object)DBNull.Value : F_DBCODE);
                cmd.Parameters.AddWithValue("@F_TDIS", F_TDIS);

                cmd.Parameters.AddWithValue("@F_PDEAL", F_PDEAL == null ? (object)DBNull.Value : F_PDEAL);

                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_STRATE", F_STRATE);
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);

                cmd.Parameters.AddWithValue("@F_CTRADE", F_CTRADE);
                cmd.Parameters.AddWithValue("@F_TOT_AMT", F_TOT_AMT);
                cmd.Parameters.AddWithValue("@F_CGSTRATE", F_CGSTRATE);
                cmd.Parameters.AddWithValue("@F_SGSTRATE", F_SGSTRATE);
                cmd.Parameters.AddWithValue("@F_IGSTRATE", F_IGSTRATE);
                cmd.Parameters.AddWithValue("@F_GSTAMT", F_GSTAMT);
                cmd.Parameters.AddWithValue("@F_CGST", F_CGST);
                cmd.Parameters.AddWithValue("@F_SGST", F_SGST);
                cmd.Parameters.AddWithValue("@F_IGST", F_IGST);

                cmd.Parameters.AddWithValue("@F_INVDT", F_INVDT == null ? (object)DBNull.Value : F_INVDT);

                #region "For Goods Return From Party"
                cmd.Parameters.AddWithValue("@F_DBQNT", F_DBQNT);

                cmd.Parameters.AddWithValue("@F_HSN", F_HSN == null ? (object)DBNull.Value : F_HSN);
                #endregion


                // On an exception, the catch closes the connection and shows the full exception
                // text, and ID keeps its previous value.
                con.Open();
                ID = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return RowAffected;
        }
        /// <summary>
        /// Overwrites every stored column of the row whose key is ID with the current fields. Load
        /// the object first, for example with GetRPTDetailByID, or set every field, or unset fields
        /// replace the stored values with their defaults. Returns the number of rows matched by ID,
        /// or 0 when the update fails.
        /// </summary>
        internal int ModifyRPT()
        {
            int RowAffected = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE RPT SET F_HSN=@F_HSN,F_DBQNT=@F_DBQNT,F_DBISSUE=@F_DBISSUE,F_DBCOMP=@F_DBCOMP,F_CRDATE=@F_CRDATE,F_INVDT=@F_INVDT,M_ID=@M_ID,F_DATE=@F_DATE,F_RPTNO=@F_RPTNO,PMS_ID=@PMS_ID,BAT_NO=@BAT_NO,S_QNT=@S_QNT,F_QNT=@F_QNT,AMOUNT=@AMOUNT,F_DISC=@F_DISC,F_REATE=@F_REATE,F_MRP=@F_MRP,F_EXP=@F_EXP,F_STAT=@F_STAT,F_TAX=@F_TAX,AMS_ID=@AMS_ID,F_PDISC=@F_PDISC,F_INVNO=@F_INVNO,F_RECSTO=@F_RECSTO,F_TRADE=@F_TRADE,F_STHCHAR=@F_STHCHAR,F_CRNOTE=@F_CRNOTE,F_REMARK=@F_REMARK,F_ENTRY=@F_ENTRY,F_PINVNO=@F_PINVNO,F_PINVDT=@F_PINVDT,F_PRATE=@F_PRATE,F_DBNOTE=@F_DBNOTE,F_DBDATE=@F_DBDATE,F_DBCODE=@F_DBCODE,F_TDIS=@F_TDIS,F_PDEAL=@F_PDEAL,BNAME_ID=@BNAME_ID,F_STRATE=@F_STRATE,F_CANCEL=@F_CANCEL,F_CTRADE=@F_CTRADE,F_TOT_AMT=@F_TOT_AMT,F_CGSTRATE=@F_CGSTRATE,F_SGSTRATE=@F_SGSTRATE,F_IGSTRATE=@F_IGSTRATE,F_GSTAMT=@F_GSTAMT,F_CGST=@F_CGST,F_SGST=@F_SGST,F_IGST=@F_IGST " +
                                                "WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                #region "For Goods Return From Party"
                cmd.Parameters.AddWithValue("@F_DBISSUE", F_DBISSUE == null ? (object)DBNull.Value : F_DBISSUE);
                cmd.Parameters.AddWithValue("@F_DBCOMP", F_DBCOMP == null ? (object)DBNull.Value : F_DBCOMP);
                #endregion

                cmd.Parameters.AddWithValue("@F_CRDATE", F_CRDATE == null ? (object)DBNull.Value : F_CRDATE);

                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                cmd.Parameters.AddWithValue("@BAT_NO", BAT_NO);
                cmd.Parameters.AddWithValue("@S_QNT", S_QNT);

                cmd.Parameters.AddWithValue("@F_QNT", F_QNT == null ? (object)DBNull.Value : F_QNT);

                cmd.Parameters.AddWithValue("@AMOUNT", AMOUNT);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_REATE", F_REATE);
                cmd.Parameters.AddWithValue("@F_MRP", F_MRP);

                cmd.Parameters.AddWithValue("@F_EXP", F_EXP == null ? (object)DBNull.Value : F_EXP);

                cmd.Parameters.AddWithValue("@F_STAT", F_STAT?.ToString());
                cmd.Parameters.AddWithValue("@F_TAX", F_TAX);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID == null ? (object)DBNull.Value : AMS_ID);
                cmd.Parameters.AddWithValue("@F_PDISC", F_PDISC);
                cmd.Parameters.AddWithValue("@F_INVNO", F_INVNO == null ? (object)DBNull.Value : F_INVNO);
                cmd.Parameters.AddWithValue("@F_RECSTO", F_RECSTO);
                cmd.Parameters.AddWithValue("@F_TRADE", F_TRADE);
                cmd.Parameters.AddWithValue("@F_STHCHAR", F_STHCHAR.ToString());
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE == null ? (object)DBNull.Value : F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);

                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_PINVNO", F_PINVNO);
                cmd.Parameters.AddWithValue("@F_PINVDT", F_PINVDT == null ? (object)DBNull.Value : F_PINVDT);
                cmd.Parameters.AddWithValue("@F_PRATE", F_PRATE);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE == null ? (object)DBNull.Value : F_DBNOTE);
                cmd.Parameters.AddWithValue("@F_DBDATE", F_DBDATE == null ? (object)DBNull.Value : F_DBDATE);
                cmd.Parameters.AddWithValue("@F_DBCODE", F_DBCODE == null ? (object)DBNull.Value : F_DBCODE);
                cmd.Parameters.AddWithValue("@F_TDIS", F_TDIS);

                cmd.Parameters.AddWithValue("@F_PDEAL", F_PDEAL == null ? (object)DBNull.Value : F_PDEAL);

                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_STRATE", F_STRATE);
                cmd.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);

                cmd.Parameters.AddWithValue("@F_CTRADE", F_CTRADE);
                cmd.Parameters.AddWithValue("@F_TOT_AMT", F_TOT_AMT);
                cmd.Parameters.AddWithValue("@F_CGSTRATE", F_CGSTRATE);
                cmd.Parameters.AddWithValue("@F_SGSTRATE", F_SGSTRATE);
                cmd.Parameters.AddWithValue("@F_IGSTRATE", F_IGSTRATE);
                cmd.Parameters.AddWithValue("@F_GSTAMT", F_GSTAMT);
                cmd.Parameters.AddWithValue("@F_CGST", F_CGST);
                cmd.Parameters.AddWithValue("@F_SGST", F_SGST);
                cmd.Parameters.AddWithValue("@F_IGST", F_IGST);

                cmd.Parameters.AddWithValue("@F_INVDT", F_INVDT == null ? (object)DBNull.Value : F_INVDT);

                #region "For Goods Return From Party"
                cmd.Parameters.AddWithValue("@F_DBQNT", F_DBQNT);
                cmd.Parameters.AddWithValue("@F_HSN", F_HSN == null ? (object)DBNull.Value : F_HSN);
                #endregion

                con.Open();
                RowAffected = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return RowAffected;
        }
        /// <summary>
        /// Writes only F_CRNOTE and F_CRDATE for the row with key ID and leaves every other column
        /// as stored. A line can thus be attached to a credit note without loading or rewriting the
        /// rest of it.
        /// </summary>
        internal int ModifyRPT_DirectCN()
        {
            int RowAffected = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE RPT SET F_CRNOTE=@F_CRNOTE,F_CRDATE=@F_CRDATE WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_CRDATE",F_CRDATE);
                con.Open();
                RowAffected = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return RowAffected;
        }

        /// <summary>
        /// Deletes the single row with key ID and returns the affected count. The catch only closes
        /// the connection, so a failure shows no message and returns 0, the same result as an ID
        /// that matched nothing.
        /// </summary>
        internal int DeleteRPT()
        {
            int RowAffected = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM RPT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                RowAffected = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return RowAffected;
        }
        /// <summary>
        /// Loads every row of RPT into a DataTable with no filter. On failure it returns the empty
        /// table created at the start, without a message.
        /// </summary>
        internal DataTable SelectAllRPT()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,F_DATE,F_RPTNO,PMS_ID,BAT_NO,S_QNT,F_QNT,AMOUNT,F_DISC,F_REATE,F_MRP,F_EXP,F_STAT,F_TAX,AMS_ID,F_PDISC,F_INVNO,F_RECSTO,F_TRADE,F_STHCHAR,F_CRNOTE,F_REMARK,F_ENTRY,F_PINVNO,F_PINVDT,F_PRATE,F_DBNOTE,F_DBDATE,F_DBCODE,F_TDIS,F_PDEAL,BNAME_ID,F_STRATE,F_CANCEL,F_CTRADE,F_TOT_AMT,F_CGSTRATE,F_SGSTRATE,F_IGSTRATE,F_GSTAMT,F_CGST,F_SGST,F_IGST,F_INVDT,F_HSN FROM RPT", con);
                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }
        /// <summary>
        /// Fills this object's fields from the row whose key is ID. Values are read by ordinal, so
        /// the indexes below must stay in step with the SELECT's column order; inserting a column
        /// in the middle shifts every later index. If no row matches, the first value access
        /// throws, the catch shows the exception, and the fields keep what they held.
        /// </summary>
        internal void GetRPTDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_RPTNO,PMS_ID,BAT_NO,S_QNT,F_QNT,AMOUNT,F_DISC,F_REATE,F_MRP,F_EXP,F_STAT,F_TAX,AMS_ID,F_PDISC,F_INVNO,F_RECSTO,F_TRADE,F_STHCHAR,F_CRNOTE,F_REMARK,F_ENTRY,F_PINVNO,F_PINVDT,F_PRATE,F_DBNOTE,F_DBDATE,F_DBCODE,F_TDIS,F_PDEAL,BNAME_ID,F_STRATE,F_CANCEL,F_CTRADE,F_TOT_AMT,F_CGSTRATE,F_SGSTRATE,F_IGSTRATE,F_GSTAMT,F_CGST,F_SGST,F_IGST,F_DATE,M_ID,F_INVDT,F_CRDATE,F_DBISSUE,F_DBCOMP,F_DBQNT,F_HSN FROM RPT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);

                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();

                // The direct (int), (decimal) and (bool) casts need a non-NULL column. Only the
                // reads that compare with DBNull.Value accept NULL.
                F_RPTNO = dr[1].ToString();
                PMS_ID = (int)dr[2];
                BAT_NO = dr[3].ToString();
                S_QNT = (decimal)dr[4];
                F_QNT = dr[5].ToString();
                AMOUNT = (decimal)dr[6];
                // F_DISC becomes 0 when the column is NULL rather than throwing.
                F_DISC = (dr[7] == DBNull.Value) ? 0 : (decimal)dr[7];
                F_REATE = (decimal)dr[8];
                F_MRP = (decimal)dr[9];
                F_EXP = dr[10].ToString();
                // Only the first character of the stored text is kept, to fit the char field.
                F_STAT = dr[11].ToString()[0];
                F_TAX = (bool)dr[12];
                AMS_ID = (dr[13] != DBNull.Value) ? Convert.ToInt32(dr[13]) : (int?)null;
                F_PDISC = (decimal)dr[14];
                F_INVNO = dr[15].ToString();
                F_RECSTO = (int)dr[16];
                F_TRADE = (decimal)dr[17];
                F_STHCHAR = dr[18].ToString()[0];
                F_CRNOTE = (dr[19] != DBNull.Value) ? Convert.ToInt32(dr[19]) : (int?)null;
                F_REMARK = dr[20].ToString();

                F_ENTRY = dr[21].ToString();
                F_PINVNO = dr[22].ToString();
                F_PINVDT = (dr[23] != DBNull.Value) ? (DateTime)dr[23] : (DateTime?)null;
                F_PRATE = (decimal)dr[24];
                F_DBNOTE = (dr[25] != DBNull.Value) ? Convert.ToInt32(dr[25]) : (int?)null;
                // F_DBDATE, F_INVDT and F_CRDATE are assigned only when the column holds a value.
                // When it is NULL, the field keeps its earlier value instead of being reset to
                // null.
                if (dr[26] != DBNull.Value)
                {
                    F_DBDATE = (DateTime)dr[26];
                }
                F_DBCODE = (dr[27] != DBNull.Value) ? Convert.ToInt32(dr[27]) : (int?)null;

                F_TDIS = (decimal)dr[28];
                F_PDEAL = dr[29].ToString();
                BNAME_ID = (int)dr[30];
                F_STRATE = (decimal)dr[31];
                F_CANCEL = (bool)dr[32];

                F_CTRADE = (decimal)dr[33];
                F_TOT_AMT = (decimal)dr[34];
                F_CGSTRATE = (decimal)dr[35];
                F_SGSTRATE = (decimal)dr[36];
                F_IGSTRATE = (decimal)dr[37];
                F_GSTAMT = (decimal)dr[38];
                F_CGST = (decimal)dr[39];
                F_SGST = (decimal)dr[40];
                F_IGST = (decimal)dr[41];

                F_DATE = (DateTime)dr[42];
                M_ID = (int)dr[43];

                if (dr[44] != DBNull.Value)
                {
                    F_INVDT = (DateTime)dr[44];
                }
                if (dr[45] != DBNull.Value)
                {
                    F_CRDATE = (DateTime)dr[45];
                }

                #region "For Goods Return From Party"
                // The two ids become null on NULL, and F_HSN becomes an empty string. F_DBQNT is
                // cast directly and needs a value.
                F_DBISSUE = (dr[46] != DBNull.Value) ? Convert.ToInt32(dr[46]) : (int?)null;
                F_DBCOMP = (dr[47] != DBNull.Value) ? Convert.ToInt32(dr[47]) : (int?)null;
                F_DBQNT = (decimal)dr[48];
                F_HSN = (dr[49] != DBNull.Value) ? dr[49].ToString() : "";
                #endregion

                con.Close();

            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Lists one summary row per date, report number and remark for the given BNAME_ID, M_ID
        /// and F_ENTRY, with AMOUNT summed. For example, three lines of report R1 worth 100, 50 and
        /// 25 give one row with Amount 175. Lines of one report that differ in date or remark
        /// appear as separate rows. Date is formatted with style 103 (dd/mm/yyyy), and no date
        /// window is applied.
        /// </summary>
        internal DataTable getAllRpt_SelfBreakage_QuestionMark()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT CONVERT(VARCHAR(10),F_DATE,103) AS [Date],F_RPTNO AS [RPT No.],SUM(AMOUNT) AS [Amount],F_REMARK AS [Remark] FROM RPT WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY GROUP BY F_DATE,F_RPTNO,F_REMARK", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// Uses the same grouping as the self-breakage list but joins AMS to show the party name
        /// and address joined by a comma. It is limited to clsStaticMember.STDT..ENDDT, with
        /// BETWEEN including both ends. Because the join is inner, lines whose AMS_ID is NULL or
        /// has no AMS row do not appear. The descending order compares report numbers as text.
        /// </summary>
        internal DataTable getAllRpt_GoodsReturnFromParty_QuestionMark()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT CONVERT(VARCHAR(10), RPT.F_DATE, 103) AS Date, RPT.F_RPTNO AS [RPT No.], SUM(RPT.AMOUNT) AS Amount,(AMS.A_NAME+', '+AMS.A_ADR) AS [Party/Address], RPT.F_REMARK AS Remark FROM RPT INNER JOIN AMS ON RPT.AMS_ID = AMS.ID WHERE BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT)GROUP BY RPT.F_DATE, RPT.F_RPTNO, RPT.F_REMARK, AMS.A_NAME, AMS.A_ADR ORDER BY RPT.F_RPTNO DESC", con);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return dt;
        }
        #endregion

        #region "For Self Breakage"
        /// <summary>
        /// Returns every line of one report with product name and packing from PMS, plus a Stock
        /// figure from PPT computed as P_QNT - F_QNT13 + F_BQNT13, e.g. 100 - 10 + 3 = 93. Both
        /// joins are inner, so a line with no matching PMS or PPT row (matched on F_RECSTO) is
        /// dropped, and a line matching several PPT rows repeats. F_DATE and F_PINVDT come back as
        /// dd/mm/yyyy strings, not DateTime values.
        /// </summary>
        internal DataTable getAllRpt_SelfBreakage_By_RptNo()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT RPT.ID, RPT.M_ID, CONVERT(VARCHAR(103), RPT.F_DATE, 103) AS F_DATE, RPT.F_RPTNO, RPT.PMS_ID, RPT.BAT_NO, RPT.S_QNT, RPT.F_QNT, RPT.AMOUNT, RPT.F_DISC, RPT.F_REATE, RPT.F_MRP, RPT.F_EXP, RPT.F_STAT, RPT.F_TAX, RPT.AMS_ID, RPT.F_PDISC, RPT.F_INVNO, RPT.F_RECSTO, RPT.F_TRADE, RPT.F_STHCHAR, RPT.F_CRNOTE, RPT.F_REMARK, RPT.F_ENTRY, RPT.F_PINVNO, CONVERT(VARCHAR(103), RPT.F_PINVDT, 103) AS F_PINVDT, RPT.F_PRATE, RPT.F_DBNOTE, RPT.F_DBDATE, RPT.F_DBCODE, RPT.F_TDIS, RPT.F_PDEAL, RPT.BNAME_ID, RPT.F_STRATE, RPT.F_CANCEL, RPT.F_CTRADE, RPT.F_TOT_AMT, RPT.F_CGSTRATE, RPT.F_SGSTRATE, RPT.F_IGSTRATE, RPT.F_GSTAMT, RPT.F_CGST, RPT.F_SGST, RPT.F_IGST, PMS.P_NAME, PMS.P_PACKING, (PPT.P_QNT - PPT.F_QNT13 + PPT.F_BQNT13) AS Stock,RPT.F_HSN FROM RPT INNER JOIN PMS ON RPT.PMS_ID = PMS.ID INNER JOIN PPT ON RPT.F_RECSTO = PPT.F_RECSTO WHERE RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.F_RPTNO=@F_RPTNO ORDER BY RPT.ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// Lines of one report within the clsStaticMember date window, with product name and
        /// packing. There is no PPT join and no Stock column. Instead it includes the credit-note
        /// number, the credit-note date as dd/mm/yyyy text, the cancel flag and the invoice date,
        /// which show which lines are already credited or cancelled.
        /// </summary>
        internal DataTable getAllRpt_GdrFromPartySaleBase_By_RptNo()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT RPT.ID, CONVERT(VARCHAR(103), RPT.F_DATE, 103) AS F_DATE, RPT.F_RPTNO, RPT.PMS_ID, RPT.BAT_NO, RPT.S_QNT, RPT.AMOUNT, RPT.F_DISC,RPT.F_REATE, RPT.F_MRP, RPT.F_EXP, RPT.F_STAT, RPT.F_TAX, RPT.AMS_ID, RPT.F_PDISC, RPT.F_INVNO, RPT.F_RECSTO, RPT.F_TRADE, RPT.F_PINVNO,RPT.F_PINVDT, RPT.F_PRATE, RPT.F_DBCODE, RPT.F_PDEAL, RPT.BNAME_ID, RPT.F_STRATE, RPT.F_CTRADE, RPT.F_TOT_AMT, RPT.F_CGSTRATE, RPT.F_SGSTRATE, RPT.F_IGSTRATE, RPT.F_GSTAMT, RPT.F_CGST, RPT.F_SGST, RPT.F_IGST, PMS.P_NAME, PMS.P_PACKING, RPT.F_INVDT,RPT.F_QNT,RPT.F_CRNOTE,CONVERT(VARCHAR(10),RPT.F_CRDATE,103) AS F_CRDATE,RPT.F_CANCEL,RPT.F_HSN FROM RPT INNER JOIN PMS ON RPT.PMS_ID = PMS.ID WHERE RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.F_RPTNO=@F_RPTNO AND (RPT.F_DATE BETWEEN @STDT AND @ENDDT) ORDER BY RPT.ID", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);

                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// True when at least one row has this BNAME_ID, M_ID, F_ENTRY and F_RPTNO, across all
        /// dates. Returns false both when no such row exists and when the query fails.
        /// </summary>
        internal bool IsSelfBrkgeAlreadyExits()
        {
            bool exists = false;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM RPT WHERE BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND F_RPTNO=@F_RPTNO", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);

                con.Open();
                int count = (int)cmd.ExecuteScalar();
                if (count > 0)
                {
                    exists = true;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return exists;
        }
        /// <summary>
        /// Removes every line of a report number for the given BNAME_ID, M_ID and F_ENTRY, with no
        /// date restriction, and returns how many rows went. Failures are caught without a message
        /// and return 0.
        /// </summary>
        internal int DeleteRPT_RptNo()
        {
            int rowffaccted = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM RPT WHERE BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND F_RPTNO=@F_RPTNO", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                con.Open();
                rowffaccted = cmd.ExecuteNonQuery();
                con.Close();                
            }
            catch
            {
                con.Close();
            }
            return rowffaccted;
        }
        /// <summary>
        /// Returns each line's F_RECSTO with its S_QNT, renamed QNT, for one report number. It uses
        /// the same filter as DeleteRPT_RptNo, so calling it first gives the per-record quantities
        /// of exactly the lines that delete removes.
        /// </summary>
        internal DataTable getResctoQnt_RptNo()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT F_RECSTO,S_QNT AS QNT FROM RPT WHERE BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND F_RPTNO=@F_RPTNO", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return dt;
        }
        internal string getMaxBillNo()
        {
            string retVal = null;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(F_RPTNO) FROM RPT WHERE F_RPTNO LIKE @F_RPTNO+'%' AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                con.Open();
                object obj = cmd.ExecuteScalar();
                con.Close();
                // With no match, MAX gives one row holding NULL, which ExecuteScalar returns as
                // DBNull.Value, and the method returns null. A failure also returns null, with no
                // message.
                if (obj.GetType() != typeof(DBNull))
                {
                    retVal = (string)obj;
                }
            }
            catch
            {
                con.Close();
            }
            return retVal;
        }
        /// <summary>
        /// True when no row exists for this BNAME_ID, M_ID and F_ENTRY inside the clsStaticMember
        /// window. The flag starts true and only a count above 0 clears it, so a failed query also
        /// reports a first entry.
        /// </summary>
        internal bool IsSelfBrkgeFirstEntry()
        {
            bool isFirst = true;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM RPT WHERE BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);

                con.Open();
                int count = (int)cmd.ExecuteScalar();
                if (count > 0)
                {
                    isFirst = false;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return isFirst;
        }
        /// <summary>
        /// Returns the first character of the report numbers used in the window.
        /// </summary>
        internal string getSelfBrkgSerial()
        {
            string RPTNO = "";
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT SUBSTRING(F_RPTNO,1,1) AS F_RPTNO FROM RPT WHERE BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND (F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                con.Open();
                // DISTINCT can produce several rows, but ExecuteScalar reads only the first row's
                // first column, so with mixed prefixes one of them is returned. With no rows the
                // result is null.
                RPTNO = (string)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return RPTNO;
        }
        /// <summary>
        /// Loads AMS_ID from one line of the given report in the window. TOP(1) has no ORDER BY, so
        /// if the lines differ, which row is chosen is not defined.
        /// </summary>
        internal void get_AmsId_By_RptNo()
        {

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TOP(1) RPT.AMS_ID FROM RPT WHERE RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.F_RPTNO=@F_RPTNO AND (RPT.F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                con.Open();
                // With no matching line, ExecuteScalar gives null; a stored NULL gives DBNull. In
                // both cases the int cast throws, the message box appears and AMS_ID keeps its old
                // value.
                AMS_ID = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Same single-line lookup as get_AmsId_By_RptNo, writing F_DATE. When no line matches, the
        /// cast throws and F_DATE keeps its old value after the message.
        /// </summary>
        internal void get_Date_By_RptNo()
        {

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TOP(1) RPT.F_DATE FROM RPT WHERE RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.F_RPTNO=@F_RPTNO AND (RPT.F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                con.Open();
                F_DATE = (DateTime)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Same lookup, writing F_REMARK. No match gives null without an exception, but a stored
        /// NULL remark comes back as DBNull and the string cast throws.
        /// </summary>
        internal void get_Remark_By_RptNo()
        {

            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TOP(1) RPT.F_REMARK FROM RPT WHERE RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.F_RPTNO=@F_RPTNO  AND (RPT.F_DATE BETWEEN @STDT AND @ENDDT)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                con.Open();
                F_REMARK = (string)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region Credit Note
        /// <summary>
        /// For one party (AMS_ID) and the given F_STHCHAR, lists reports that still have lines with
        /// no credit note. There is one row per date, report number and remark, with AMOUNT summed
        /// over only those lines. Lines that modifyRptOnCreditNoteDelete releases show up here
        /// again.
        /// </summary>
        internal DataTable getGdrListOfParty()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT CONVERT(VARCHAR(10), RPT.F_DATE, 103) AS Date, RPT.F_RPTNO AS [RPT No.], SUM(RPT.AMOUNT) AS Amount, RPT.F_REMARK AS Remark FROM RPT INNER JOIN AMS ON RPT.AMS_ID = AMS.ID WHERE (BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND AMS_ID=@AMS_ID AND RPT.F_CRNOTE IS NULL AND RPT.F_STHCHAR=@F_STHCHAR) GROUP BY RPT.F_DATE, RPT.F_RPTNO, RPT.F_REMARK", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_STHCHAR", F_STHCHAR.ToString());

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// Product-level list of every line for the party and F_STHCHAR that has no credit note,
        /// with the invoice date formatted dd/mm/yyyy.
        /// </summary>
        internal DataTable getGdrProductListForCreditNote_All()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT RPT.ID, PMS.P_NAME, PMS.P_PACKING, RPT.BAT_NO, RPT.F_MRP, RPT.F_EXP, RPT.F_INVNO,CONVERT(VARCHAR(10),RPT.F_INVDT,103) AS F_INVDT, RPT.S_QNT, RPT.F_QNT, RPT.F_STAT, RPT.F_TAX, RPT.F_REATE, RPT.F_CGSTRATE, RPT.F_SGSTRATE, RPT.F_IGSTRATE, RPT.F_DISC, RPT.AMOUNT FROM RPT INNER JOIN PMS ON RPT.PMS_ID = PMS.ID WHERE RPT.AMS_ID=@AMS_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_CRNOTE IS NULL AND RPT.F_STHCHAR=@F_STHCHAR", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_STHCHAR", F_STHCHAR.ToString());

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return dt;
        }
        internal DataTable getGdrProductListForCreditNote_ByRpt()
        {
            DataTable dt = new DataTable();
            try
            {
                // The command is created with empty text so that AddInParameters can attach the
                // list parameters to this same cmd; the text that refers to them is assigned
                // afterwards.
                SqlCommand cmd = new SqlCommand("", con);
                cmd.CommandText = "SELECT RPT.ID, PMS.P_NAME, PMS.P_PACKING, RPT.BAT_NO, RPT.F_MRP, RPT.F_EXP, RPT.F_INVNO,CONVERT(VARCHAR(10),RPT.F_INVDT,103) AS F_INVDT, RPT.S_QNT, RPT.F_QNT, RPT.F_STAT, RPT.F_TAX, RPT.F_REATE, RPT.F_CGSTRATE, RPT.F_SGSTRATE, RPT.F_IGSTRATE, RPT.F_DISC, RPT.AMOUNT FROM RPT INNER JOIN PMS ON RPT.PMS_ID = PMS.ID WHERE F_RPTNO IN (" + AddInParameters(cmd, "RPTNO", F_RPTNO) + ") AND RPT.AMS_ID=@AMS_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_CRNOTE IS NULL";
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// Counts lines of one report for the party that already carry a credit-note number. 0
        /// means none of them is credited, and 0 is also returned on failure.
        /// </summary>
        internal int coutCnOfRpt()
        {
            int count = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM RPT WHERE AMS_ID=@AMS_ID AND F_ENTRY=@F_ENTRY AND BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_RPTNO=@F_RPTNO AND F_CRNOTE IS NOT NULL",con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);

                con.Open();
                count = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch(Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return count;
        }
        /// <summary>
        /// Loads the lines already on one credit note, matched on both F_CRNOTE and F_CRDATE. It
        /// adds the report number, HSN and tax amounts that the lists of uncredited lines do not
        /// return.
        /// </summary>
        internal DataTable getGdrProductListForCreditNote_ModifyMode()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT RPT.ID, PMS.P_NAME, PMS.P_PACKING, RPT.BAT_NO, RPT.F_MRP, RPT.F_EXP, RPT.F_INVNO,CONVERT(VARCHAR(10),RPT.F_INVDT,103) AS F_INVDT, RPT.S_QNT, RPT.F_QNT, RPT.F_STAT, RPT.F_TAX, RPT.F_REATE, RPT.F_CGSTRATE, RPT.F_SGSTRATE, RPT.F_IGSTRATE, RPT.F_DISC, RPT.AMOUNT,RPT.F_RPTNO,RPT.F_GSTAMT,RPT.F_HSN,RPT.F_SGST,RPT.F_CGST,RPT.F_IGST  FROM RPT INNER JOIN PMS ON RPT.PMS_ID = PMS.ID WHERE RPT.AMS_ID=@AMS_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_CRNOTE=@F_CRNOTE AND F_CRDATE=@F_CRDATE", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE);                
                cmd.Parameters.AddWithValue("@F_CRDATE", F_CRDATE);

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// Runs the query for uncredited lines of the comma-separated F_RPTNO list into a local
        /// table, as getGdrProductListForCreditNote_ByRpt does but without F_INVDT. It issues no
        /// UPDATE against RPT.
        /// </summary>
        internal void UpdateRptOnCreditNoteDelete()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("", con);
                cmd.CommandText = "SELECT RPT.ID, PMS.P_NAME, PMS.P_PACKING, RPT.BAT_NO, RPT.F_MRP, RPT.F_EXP, RPT.F_INVNO, RPT.S_QNT, RPT.F_QNT, RPT.F_STAT, RPT.F_TAX, RPT.F_REATE, RPT.F_CGSTRATE, RPT.F_SGSTRATE, RPT.F_IGSTRATE, RPT.F_DISC, RPT.AMOUNT FROM RPT INNER JOIN PMS ON RPT.PMS_ID = PMS.ID WHERE F_RPTNO IN (" + AddInParameters(cmd, "RPTNO", F_RPTNO) + ") AND RPT.AMS_ID=@AMS_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_CRNOTE IS NULL";
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Lists lines for BNAME_ID and M_ID that are either on no debit note or on the debit note
        /// F_DBNOTE, excluding lines whose F_STAT equals the given status. The result therefore
        /// holds both unassigned lines and the lines of that note. AMS_ID is returned as SALE AMS
        /// ID and F_DBCODE as PUR AMS ID, alongside the purchase and debit-note columns.
        /// </summary>
        internal DataTable getProductList_Gdr_To_SupplierWithoutFresh()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT RPT.PMS_ID, PMS.P_NAME, PMS.P_PACKING, RPT.BAT_NO, RPT.F_MRP, RPT.F_EXP, RPT.F_PINVNO,CONVERT(VARCHAR(10),RPT.F_PINVDT,103) AS F_PINVDT, RPT.S_QNT, RPT.F_REATE,RPT.F_STAT, RPT.F_PDEAL, RPT.F_TRADE, RPT.F_STRATE, RPT.AMS_ID AS [SALE AMS ID], RPT.F_PRATE,RPT.AMOUNT, RPT.ID, RPT.F_DBCODE AS [PUR AMS ID],RPT.F_PDEAL,RPT.F_PDISC,RPT.F_CGSTRATE,RPT.F_SGSTRATE,RPT.F_IGSTRATE,RPT.F_DBQNT,RPT.F_DBNOTE  FROM RPT INNER JOIN PMS ON RPT.PMS_ID = PMS.ID WHERE RPT.M_ID=@M_ID AND RPT.BNAME_ID=@BNAME_ID AND (RPT.F_DBNOTE IS NULL OR RPT.F_DBNOTE=@F_DBNOTE) AND (RPT.F_STAT<>@F_STAT)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_STAT", F_STAT?.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE);

                // The extra condition is appended to the text before execution, and its parameter
                // is added in the same branch, so the two stay in step.
                if (F_DBCODE.HasValue)
                {
                    cmd.CommandText += " AND F_DBCODE=@F_DBCODE";
                    cmd.Parameters.AddWithValue("@F_DBCODE", F_DBCODE);
                }

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// Lists the lines on one debit note, matched on F_DBNOTE and F_DBDATE together, with the
        /// purchase, tax and batch columns.
        /// </summary>
        internal DataTable getProductList_Gdr_To_SupplierChecked()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT '    ' AS F_HSN,PMS.P_NAME, PMS.P_PACKING, RPT.F_PINVNO, RPT.F_PINVDT, RPT.F_DBQNT, RPT.F_PDEAL, RPT.F_PDISC, RPT.F_STRATE, RPT.F_CGSTRATE,RPT.F_SGSTRATE, RPT.F_IGSTRATE, RPT.F_CGST, RPT.F_IGST, RPT.BAT_NO, RPT.F_EXP,RPT.F_GSTAMT FROM PMS INNER JOIN RPT ON PMS.ID = RPT.PMS_ID WHERE RPT.M_ID=@M_ID AND RPT.BNAME_ID=@BNAME_ID AND (RPT.F_DBNOTE=@F_DBNOTE) AND (F_DBDATE=@F_DBDATE)", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE);
                cmd.Parameters.AddWithValue("@F_DBDATE", F_DBDATE);

                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return dt;
        }

        #region "From Year Database"
        /// <summary>
        /// Totals S_QNT per product and BNAME_ID for rows of this F_ENTRY dated up to and including
        /// F_DATE. For example, lines of 5 and 3 for one product on or before that date give one
        /// row with S_QNT 8. The comparison uses the full datetime, so rows later on the same day
        /// than F_DATE's time are excluded.
        /// </summary>
        internal DataTable getAllSQNT_ByDate()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(S_QNT) AS S_QNT,PMS_ID,BNAME_ID FROM RPT WHERE M_ID=@M_ID AND F_DATE<=@F_DATE AND F_ENTRY=@F_ENTRY  GROUP BY PMS_ID,BNAME_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// Same totals with a strict F_DATE &lt; comparison, so rows at F_DATE itself are left out.
        /// </summary>
        internal DataTable getAllSQNT_BeforeDate()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(S_QNT) AS S_QNT,PMS_ID,BNAME_ID FROM RPT WHERE M_ID=@M_ID AND F_DATE<@F_DATE AND F_ENTRY=@F_ENTRY  GROUP BY PMS_ID,BNAME_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// Like getAllSQNT_BeforeDate but also grouped by F_RECSTO, giving one total per stock
        /// record, product and BNAME_ID.
        /// </summary>
        internal DataTable getAllSQNT_BeforeDate_Recsto()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(S_QNT) AS S_QNT,F_RECSTO,BNAME_ID,PMS_ID FROM RPT WHERE M_ID=@M_ID AND F_DATE<@F_DATE AND F_ENTRY=@F_ENTRY  GROUP BY F_RECSTO,BNAME_ID,PMS_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// Returns individual S_QNT, F_QNT and PMS_ID values for non-cancelled rows of this F_ENTRY
        /// dated between F_DATE and ENDDT inclusive. A BNAME_ID of 0 picks the text without the
        /// BNAME_ID condition, so every BNAME_ID is included; any other value keeps only that one.
        /// </summary>
        internal DataTable getAllSQNT_FQNT_BetweenDate()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd;
                // The text choice here and the conditional parameter below must agree: @BNAME_ID
                // is added only when the text refers to it.
                if (this.BNAME_ID != 0)
                {
                    // SQL Server converts the literal '0' to the bit value false, so only rows
                    // with F_CANCEL = 0 are kept.
                    cmd = new SqlCommand("SELECT S_QNT,F_QNT,PMS_ID FROM RPT  WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND F_ENTRY=@F_ENTRY AND BNAME_ID=@BNAME_ID AND F_CANCEL='0'", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT S_QNT,F_QNT,PMS_ID FROM RPT  WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND F_ENTRY=@F_ENTRY AND F_CANCEL='0'", con);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                // @STDT is bound from F_DATE, so callers set F_DATE to the range start and ENDDT
                // to the range end.
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                if (this.BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// Same as getAllSQNT_FQNT_BetweenDate, with F_RECSTO added to each row.
        /// </summary>
        internal DataTable getAllSQNT_FQNT_BetweenDate_Recsto()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd;

                if (this.BNAME_ID != 0)
                {
                    cmd = new SqlCommand("SELECT S_QNT,F_QNT,F_RECSTO,PMS_ID FROM RPT  WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND F_ENTRY=@F_ENTRY AND BNAME_ID=@BNAME_ID AND F_CANCEL='0'", con);
                }
                else
                {
                    cmd = new SqlCommand("SELECT S_QNT,F_QNT,F_RECSTO,PMS_ID FROM RPT  WHERE M_ID=@M_ID AND (F_DATE BETWEEN @STDT AND @ENDDT) AND F_ENTRY=@F_ENTRY AND F_CANCEL='0'", con);
                }
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@STDT", F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", ENDDT);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                if (this.BNAME_ID != 0)
                {
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                }
                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }
        #endregion


        /// <summary>
        /// Releases every line of one credit note, identified by AMS_ID, F_ENTRY, BNAME_ID, M_ID,
        /// F_CRNOTE and F_CRDATE, by setting both credit-note columns back to NULL. Those lines
        /// then match the F_CRNOTE IS NULL lists again. Returns the number of lines released.
        /// </summary>
        internal int modifyRptOnCreditNoteDelete()
        {
            int rowffeacted = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE RPT SET F_CRNOTE = NULL,F_CRDATE=NULL WHERE RPT.AMS_ID=@AMS_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_CRNOTE=@F_CRNOTE AND F_CRDATE=@F_CRDATE", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_CRDATE", F_CRDATE);
                con.Open();
                rowffeacted = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return rowffeacted;
        }
        /// <summary>
        /// Sets F_CANCEL = 1 on every line of one credit note and keeps the credit-note number and
        /// date. getGdrProductListForCreditNote_ModifyMode still finds these lines, while the
        /// queries that filter on F_CANCEL leave them out.
        /// </summary>
        internal int modifyRptOnCreditNoteCancel()
        {
            int rowffaceted = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE RPT SET F_CANCEL=1 WHERE RPT.AMS_ID=@AMS_ID AND RPT.F_ENTRY=@F_ENTRY AND RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_CRNOTE=@F_CRNOTE AND F_CRDATE=@F_CRDATE", con);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_CRDATE", F_CRDATE);
                con.Open();
                rowffaceted = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return rowffaceted;
        }
        /// <summary>
        /// Counts the cancelled lines of one report number; the boolean true parameter matches
        /// F_CANCEL = 1.
        /// </summary>
        internal int getCancelItemCount()
        {
            int count = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM RPT WHERE RPT.F_CANCEL=@F_CANCEL AND RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND F_RPTNO=@F_RPTNO", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                cmd.Parameters.AddWithValue("@F_CANCEL", true);
                con.Open();
                count = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return count;
        }
        /// <summary>
        /// Counts lines of one report that carry any credit-note number, for every party;
        /// coutCnOfRpt also filters by AMS_ID.
        /// </summary>
        internal int getCreidtNoteItemCount()
        {
            int count = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM RPT WHERE RPT.F_CRNOTE IS NOT NULL AND RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND F_RPTNO=@F_RPTNO", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                con.Open();
                count = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }

            return count;
        }

        /// <summary>
        /// For the lines of one report with the given F_STAT, joins PPT on F_RECSTO and returns
        /// SUM(F_QNT13) - SUM(F_BQNT13), e.g. 10 - 3 = 7. A PPT row matched by several lines is
        /// counted once per matching line.
        /// </summary>
        internal decimal getFreshSoldItemStk()
        {
            decimal stkvalue = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(PPT.F_QNT13)-SUM(PPT.F_BQNT13) FROM  PPT INNER JOIN RPT ON PPT.F_RECSTO = RPT.F_RECSTO WHERE RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND F_ENTRY=@F_ENTRY AND F_RPTNO=@F_RPTNO AND F_STAT=@F_STAT", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_RPTNO", F_RPTNO);
                cmd.Parameters.AddWithValue("@F_STAT", F_STAT?.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // An aggregate without GROUP BY always yields one row, so this branch runs
                // whenever the query succeeds.
                if (dr.HasRows)
                {
                    // When nothing matches, or either sum is NULL, the difference is NULL and
                    // becomes 0.
                    stkvalue = (dr[0] == DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return stkvalue;
        }

        /// <summary>
        /// Returns the IDs of rows for BNAME_ID and M_ID whose F_ENTRY differs from the given
        /// value, that have no credit note and are not cancelled. Here F_ENTRY names the kind to
        /// leave out.
        /// </summary>
        internal DataTable selectAllYearTransfer()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM RPT WHERE F_CRNOTE IS NULL AND M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_ENTRY!=@F_ENTRY AND F_CANCEL=@F_CANCEL", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_ENTRY", F_ENTRY);
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
        /// The rows stay in the table. Every line on the debit note given by F_DBNOTE and F_DBDATE
        /// gets F_DBNOTE, F_DBDATE, F_DBISSUE and F_DBCOMP set to NULL, which returns it to the
        /// unassigned set read by getProductList_Gdr_To_SupplierWithoutFresh. Returns the number of
        /// lines released.
        /// </summary>
        internal int DeleteRPT_GoodsReturnToSpplirRest()
        {
            int rowffaccted = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE RPT SET F_DBNOTE=NULL,F_DBDATE=NULL,F_DBISSUE=NULL,F_DBCOMP=NULL WHERE BNAME_ID=@BNAME_ID AND M_ID=@M_ID AND F_DBNOTE=@F_DBNOTE AND F_DBDATE=@F_DBDATE", con);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE);
                cmd.Parameters.AddWithValue("@F_DBDATE", F_DBDATE);
                con.Open();
                rowffaccted = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return rowffaccted;
        }


        /// <summary>
        /// Builds an HSN-wise summary of non-cancelled rows whose F_CRDATE lies in the window,
        /// grouped by HSN and the two rates, with quantity, value, taxable value and each tax
        /// summed; Cess is always 0. The F_ENTRY parameter, not the field of the same name, is a
        /// comma-separated list. enumInvType picks the variant: BOTH reads RPT alone, TAX_INV keeps
        /// parties with a non-empty AMS.A_GSTIN, and any other value keeps parties with a NULL or
        /// empty A_GSTIN.
        /// </summary>
        internal DataTable getHSNGstr1(string F_ENTRY, clsSbtEntryMember.InvType enumInvType)
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("", con);
                // The F_ENTRY list parameters are added before CommandText is chosen; they stay on
                // cmd, and all three texts use the returned placeholder list.
                string entryList = AddInParameters(cmd, "F_ENTRY", F_ENTRY);
                // BOTH has no AMS join, so it also includes rows whose AMS_ID is NULL or has no
                // AMS match, which neither GSTIN variant returns. The two GSTIN variants together
                // can therefore be smaller than BOTH.
                if (enumInvType == clsSbtEntryMember.InvType.BOTH)
                {
                    // Rate is F_CGSTRATE + F_SGSTRATE, e.g. 9 + 9 = 18. Groups split by the two
                    // rates separately, so pairs 9/9 and 6/12 give two rows that both show 18.
                    cmd.CommandText = "SELECT F_HSN AS [HSN],SUM(S_QNT) AS [Total Quantity], SUM(AMOUNT) AS [Total Value], F_CGSTRATE + F_SGSTRATE AS Rate, SUM(F_GSTAMT) AS [Taxable Value], SUM(F_IGST) AS [Integrated Tax Amount], SUM(F_CGST) AS [Central Tax Amount], SUM(F_SGST) AS [State/UT Tax Amount], '0' AS [Cess Amount] FROM RPT WHERE (RPT.F_CRDATE BETWEEN @STDT AND @ENDDT) AND RPT.BNAME_ID=@BNAME_ID AND RPT.M_ID=@M_ID AND RPT.F_CANCEL=@F_CANCEL AND (RPT.F_ENTRY IN (" + entryList + ")) GROUP BY F_HSN,F_CGSTRATE,F_SGSTRATE ORDER BY HSN,RATE";
                }
                else if (enumInvType == clsSbtEntryMember.InvType.TAX_INV)
                {
                    cmd.CommandText = "SELECT RPT.F_HSN AS HSN, SUM(RPT.S_QNT) AS [Total Quantity], SUM(RPT.AMOUNT) AS [Total Value], RPT.F_CGSTRATE + RPT.F_SGSTRATE AS Rate, SUM(RPT.F_GSTAMT) AS [Taxable Value], SUM(RPT.F_IGST) AS [Integrated Tax Amount], SUM(RPT.F_CGST) AS [Central Tax Amount], SUM(RPT.F_SGST) AS [State/UT Tax Amount], '0' AS [Cess Amount] FROM RPT INNER JOIN AMS ON RPT.AMS_ID = AMS.ID WHERE (RPT.F_CRDATE BETWEEN @STDT AND @ENDDT) AND (RPT.BNAME_ID = @BNAME_ID) AND (RPT.M_ID = @M_ID) AND (RPT.F_CANCEL = @F_CANCEL) AND (RPT.F_ENTRY IN (" + entryList + ")) AND (AMS.A_GSTIN IS NOT NULL) AND (AMS.A_GSTIN!='') GROUP BY RPT.F_HSN, RPT.F_CGSTRATE, RPT.F_SGSTRATE ORDER BY HSN, RATE";
                }
                else
                {
                    cmd.CommandText = "SELECT RPT.F_HSN AS HSN, SUM(RPT.S_QNT) AS [Total Quantity], SUM(RPT.AMOUNT) AS [Total Value], RPT.F_CGSTRATE + RPT.F_SGSTRATE AS Rate, SUM(RPT.F_GSTAMT) AS [Taxable Value], SUM(RPT.F_IGST) AS [Integrated Tax Amount], SUM(RPT.F_CGST) AS [Central Tax Amount], SUM(RPT.F_SGST) AS [State/UT Tax Amount], '0' AS [Cess Amount] FROM RPT INNER JOIN AMS ON RPT.AMS_ID = AMS.ID WHERE (RPT.F_CRDATE BETWEEN @STDT AND @ENDDT) AND (RPT.BNAME_ID = @BNAME_ID) AND (RPT.M_ID = @M_ID) AND (RPT.F_CANCEL = @F_CANCEL) AND (RPT.F_ENTRY IN (" + entryList + ")) AND (AMS.A_GSTIN IS NULL OR AMS.A_GSTIN='') GROUP BY RPT.F_HSN, RPT.F_CGSTRATE, RPT.F_SGSTRATE ORDER BY HSN, RATE";
                }

                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                // The window comes from this object's F_DATE and ENDDT, not from clsStaticMember,
                // and is applied to F_CRDATE.
                cmd.Parameters.AddWithValue("@STDT", this.F_DATE);
                cmd.Parameters.AddWithValue("@ENDDT", this.ENDDT);
                cmd.Parameters.AddWithValue("@F_CANCEL", false);
                SqlDataReader dr;
                con.Open();
                dr = cmd.ExecuteReader();
                dt.Load(dr);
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
