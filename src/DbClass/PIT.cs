/*
 * Reads and writes rows of the PIT table through ADO.NET. A caller sets the public fields it needs
 * and then calls a method. For saves the fields supply the column values; for lookups and reports
 * they supply the filter values; lookups write their results back into ID or the other fields.
 * Almost every method opens the instance's connection, runs one command and closes it again. On
 * failure most of them close the connection and show the exception text in a message box instead
 * of throwing. Because one connection belongs to each instance, calls on the same object must not
 * overlap.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using GstBilling.AppClass;

namespace GstBilling.DbClass
{
    /// <summary>
    /// One instance stands for one PIT row and is reused across calls. The fields set before a call
    /// are that call's input, and the fields a lookup writes are its output, so the order of
    /// assignments and calls matters.
    /// </summary>
    public class PIT  
    {
        /// <summary>
        /// Taken from clsConMgr when the object is built and used by every method except
        /// SavePIT_DynCon. Each method opens it just before its single command and closes it
        /// afterwards, so it is closed between calls.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();
        #region PIT DbClass

        /// <summary>
        /// Key of the row. SavePIT and SavePIT_DynCon fill it from the inserted row.
        /// getIdFromPitByInvNo, its inward-services variant and getIdPitPurchaseImp fill it from a
        /// match, or set 0 when nothing matches. ModifyPIT, DeletePIT, GetPITDetailByID and the
        /// three increment updates read it to choose their row.
        /// </summary>
        public int ID;
        /// <summary>
        /// Most of the listing, lookup and report queries restrict their rows to this value, so it
        /// normally has to be set before any of them is called.
        /// </summary>
        public int M_ID;
        public string INVOICE_NO;
        public DateTime INV_DATE;
        public int AMS_ID;
        public int BNAME_ID;
        public decimal INV_CAL_AM;
        public decimal INV_DIS_AM;
        /// <summary>
        /// Shown as ROUND OFF in the invoice listings. The GSTR-2 queries subtract it from
        /// INV_TOT_AM to get the invoice value.
        /// </summary>
        public decimal INV_ADJ_AM;
        public decimal INV_TOT_AM;
        public DateTime F_RECDT;
        /// <summary>
        /// Nullable one-character code. It is sent to SQL as text through ?.ToString() and is
        /// matched by the invoice listings, the pending-bill queries and most ID lookups.
        /// </summary>
        public Nullable<char> F_CACR;
        /// <summary>
        /// Sent as a one-character string. It splits the grouped balance summary and, together with
        /// M_ID, scopes the sheet-number queries, getPitIdByPchDetails and the purchase-register
        /// query.
        /// </summary>
        public char F_STTYPE;
        /// <summary>
        /// Taxable amounts by rate. The listings alias F_TGST0 as PUR-0% and F_TCSG5 through
        /// F_TCSG28 as PUR-5% through PUR-28%, and show the matching F_CGSTn and F_SGSTn columns
        /// beside them for F_EXUP 'U' rows.
        /// </summary>
        public decimal F_TGST0;
        public decimal F_TCSG5;
        public decimal F_SGST5;
        public decimal F_CGST5;
        public decimal F_TCSG12;
        public decimal F_SGST12;
        public decimal F_CGST12;
        public decimal F_TCSG18;
        public decimal F_SGST18;
        public decimal F_CGST18;
        public decimal F_TCSG28;
        public decimal F_SGST28;
        public decimal F_CGST28;
        /// <summary>
        /// For each rate, F_IGSTAMn holds the taxable amount and F_IGSTn the tax. The listings show
        /// these instead of the CGST/SGST columns when F_EXUP is not 'U'.
        /// </summary>
        public decimal F_IGSTAM5;
        public decimal F_IGST5;
        public decimal F_IGSTAM12;
        public decimal F_IGST12;
        public decimal F_IGSTAM18;
        public decimal F_IGST18;
        public decimal F_IGSTAM28;
        public decimal F_IGST28;
        public decimal F_GSTAMT;
        public decimal F_CESSAMT;
        /// <summary>
        /// Saved as NULL when null. GetPITDetailByID assigns it only when the column is not NULL,
        /// so a reused object keeps its earlier due date after loading a row that has none.
        /// </summary>
        public Nullable<DateTime> F_DUEDT;
        public string F_REMARK;
        /// <summary>
        /// Used two ways by the queries. Some match it exactly: the credit-note selects, the
        /// invoice listings and the ID lookups. Others exclude it: the pending-bill lists, the
        /// GSTR-2 queries, selectAllPitFatCrate and getPurchaseForTally. The caller must set it to
        /// the type to include or to leave out, depending on the method.
        /// </summary>
        public Nullable<char> F_BILLTYPE;
        public decimal F_TQTY;
        public int F_REC_PIT;
        /// <summary>
        /// Chooses the column set in getAllInvoiceCashOrCredit and its inward-services variant: 'U'
        /// lists CGST/SGST splits and any other value lists IGST columns. Both inserts write it,
        /// but it is not in ModifyPIT's SET list, so an update does not store a changed value.
        /// </summary>
        public Char F_EXUP;
        /// <summary>
        /// Holds the stored paid total after a save or load, but ModifyPitPaidAmt treats it as an
        /// amount to add. F_DISC and F_INT follow the same pattern with their own increment
        /// methods.
        /// </summary>
        public decimal F_PDAMT;
        public decimal F_DISC;
        public decimal F_INT;
        /// <summary>
        /// Joined to AMS as ACCOUNT OF in getAllInvoiceCashOrCredit_InwardServices. That join is an
        /// inner join, so rows where this is NULL do not appear there.
        /// </summary>
        public Nullable<int> F_ACOF;
        public string F_HSN;
        public string F_CRNOTE;
        public Nullable<DateTime> F_CRDATE;
        public string F_DBNOTE;
        public Nullable<DateTime> F_DBDATE;
        public decimal TOT_DISC;
        public decimal F_FREIGHT;
        public decimal F_TCS;
        public decimal F_TCS75;
        public decimal F_EXPENSE;
        /// <summary>
        /// Saved as an empty string when null, so these saves never store NULL in this column.
        /// GetPITDetailByID reads it back with a direct string cast.
        /// </summary>
        public string F_EXPNARR;
        public decimal F_TDS;
        /// <summary>
        /// Counted together with F_PDAMT and F_DISC when the pending-bill queries compute a bill's
        /// balance.
        /// </summary>
        public decimal F_LASPDAMT;
        /// <summary>
        /// Shipping value and its tax. The listings show SHIP_CGST and SHIP_SGST for F_EXUP 'U'
        /// rows and SHIP_IGST otherwise.
        /// </summary>
        public decimal SHIP_VAL;
        public decimal SHIP_GST_PERC;
        public decimal SHIP_CGST;
        public decimal SHIP_SGST;
        public decimal SHIP_IGST;
        /// <summary>
        /// Not a table column. getB2bGstr2Data, getB2burGstr2Data, getNilRateGstr2,
        /// getPurchaseForTally and get2bPurchaseRegister use F_RECDT as the start and this as the
        /// end of their BETWEEN range, so both must be set before calling them.
        /// </summary>
        public DateTime F_ENDDT;

        /// <summary>
        /// Inserts the current fields as a new row and writes the key returned by the database into
        /// ID. If anything throws, the message box shows the error and ID keeps its previous value.
        /// </summary>
        internal int SavePIT()
        {
            // When clsStaticMember.IS_YT_INPROCESS is set, a fresh connection from clsConMgr
            // replaces the one taken at construction before the insert runs.
            if (AppClass.clsStaticMember.IS_YT_INPROCESS)
            {
                con = clsConMgr.GetConnecion();
            }
            int result = 0;
            try
            {
                // The OUTPUT INSERTED.ID clause returns the new key as a one-row result in the
                // same round trip, and ExecuteScalar reads it. Columns, VALUES placeholders and
                // parameters are matched by name, so a new column has to be added in all three
                // places. The order in which parameters are added does not matter to SqlClient.
                SqlCommand cmd = new SqlCommand("INSERT INTO PIT(SHIP_VAL,SHIP_GST_PERC,SHIP_CGST,SHIP_SGST,SHIP_IGST,F_LASPDAMT,F_TDS,F_TCS75,F_EXPENSE,F_EXPNARR,TOT_DISC,F_FREIGHT,F_TCS,F_CRNOTE, F_CRDATE, F_DBNOTE, F_DBDATE,F_ACOF,F_HSN,F_EXUP,M_ID,INVOICE_NO,INV_DATE,AMS_ID,BNAME_ID,INV_CAL_AM,INV_DIS_AM,INV_ADJ_AM,INV_TOT_AM,F_RECDT,F_CACR,F_STTYPE,F_TGST0,F_TCSG5,F_SGST5,F_CGST5,F_TCSG12,F_SGST12,F_CGST12,F_TCSG18,F_SGST18,F_CGST18,F_TCSG28,F_SGST28,F_CGST28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28,F_GSTAMT,F_CESSAMT,F_DUEDT,F_REMARK,F_BILLTYPE,F_TQTY,F_REC_PIT,F_PDAMT,F_DISC,F_INT) output INSERTED.ID  VALUES(@SHIP_VAL,@SHIP_GST_PERC,@SHIP_CGST,@SHIP_SGST,@SHIP_IGST,@F_LASPDAMT,@F_TDS,@F_TCS75,@F_EXPENSE,@F_EXPNARR,@TOT_DISC,@F_FREIGHT,@F_TCS,@F_CRNOTE,@F_CRDATE,@F_DBNOTE,@F_DBDATE,@F_ACOF,@F_HSN,@F_EXUP,@M_ID,@INVOICE_NO,@INV_DATE,@AMS_ID,@BNAME_ID,@INV_CAL_AM,@INV_DIS_AM,@INV_ADJ_AM,@INV_TOT_AM,@F_RECDT,@F_CACR,@F_STTYPE,@F_TGST0,@F_TCSG5,@F_SGST5,@F_CGST5,@F_TCSG12,@F_SGST12,@F_CGST12,@F_TCSG18,@F_SGST18,@F_CGST18,@F_TCSG28,@F_SGST28,@F_CGST28,@F_IGSTAM5,@F_IGST5,@F_IGSTAM12,@F_IGST12,@F_IGSTAM18,@F_IGST18,@F_IGSTAM28,@F_IGST28,@F_GSTAMT,@F_CESSAMT,@F_DUEDT,@F_REMARK,@F_BILLTYPE,@F_TQTY,@F_REC_PIT,@F_PDAMT,@F_DISC,@F_INT)", con); cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@INVOICE_NO", INVOICE_NO);
                cmd.Parameters.AddWithValue("@INV_DATE", INV_DATE);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@INV_CAL_AM", INV_CAL_AM);
                cmd.Parameters.AddWithValue("@INV_DIS_AM", INV_DIS_AM);
                cmd.Parameters.AddWithValue("@INV_ADJ_AM", INV_ADJ_AM);
                cmd.Parameters.AddWithValue("@INV_TOT_AM", INV_TOT_AM);
                cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT);
                // Char fields go to SQL as one-character strings. When the nullable F_CACR is
                // unset, ?. yields null instead of calling ToString.
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_TGST0", F_TGST0);
                cmd.Parameters.AddWithValue("@F_TCSG5", F_TCSG5);
                cmd.Parameters.AddWithValue("@F_SGST5", F_SGST5);
                cmd.Parameters.AddWithValue("@F_CGST5", F_CGST5);
                cmd.Parameters.AddWithValue("@F_TCSG12", F_TCSG12);
                cmd.Parameters.AddWithValue("@F_SGST12", F_SGST12);
                cmd.Parameters.AddWithValue("@F_CGST12", F_CGST12);
                cmd.Parameters.AddWithValue("@F_TCSG18", F_TCSG18);
                cmd.Parameters.AddWithValue("@F_SGST18", F_SGST18);
                cmd.Parameters.AddWithValue("@F_CGST18", F_CGST18);
                cmd.Parameters.AddWithValue("@F_TCSG28", F_TCSG28);
                cmd.Parameters.AddWithValue("@F_SGST28", F_SGST28);
                cmd.Parameters.AddWithValue("@F_CGST28", F_CGST28);
                cmd.Parameters.AddWithValue("@F_IGSTAM5", F_IGSTAM5);
                cmd.Parameters.AddWithValue("@F_IGST5", F_IGST5);
                cmd.Parameters.AddWithValue("@F_IGSTAM12", F_IGSTAM12);
                cmd.Parameters.AddWithValue("@F_IGST12", F_IGST12);
                cmd.Parameters.AddWithValue("@F_IGSTAM18", F_IGSTAM18);
                cmd.Parameters.AddWithValue("@F_IGST18", F_IGST18);
                cmd.Parameters.AddWithValue("@F_IGSTAM28", F_IGSTAM28);
                cmd.Parameters.AddWithValue("@F_IGST28", F_IGST28);
                cmd.Parameters.AddWithValue("@F_GSTAMT", F_GSTAMT);
                cmd.Parameters.AddWithValue("@F_CESSAMT", F_CESSAMT);
                // Nullable fields map to DBNull.Value so the column receives NULL. The cast to
                // object gives both branches of ?: a common type, which DBNull and DateTime? do
                // not share.
                cmd.Parameters.AddWithValue("@F_DUEDT", F_DUEDT == null ? (object)DBNull.Value : F_DUEDT);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE == null ? (object)DBNull.Value : F_BILLTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_TQTY", F_TQTY);
                cmd.Parameters.AddWithValue("@F_REC_PIT", F_REC_PIT);
                cmd.Parameters.AddWithValue("@F_PDAMT", F_PDAMT);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_INT", F_INT);
                cmd.Parameters.AddWithValue("@F_ACOF", F_ACOF == null ? (object)DBNull.Value : F_ACOF);
                cmd.Parameters.AddWithValue("@F_HSN", F_HSN == null ? (object)DBNull.Value : (object)F_HSN);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE == null ? (object)DBNull.Value : (object)F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_CRDATE", F_CRDATE == null ? (object)DBNull.Value : F_CRDATE);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE == null ? (object)DBNull.Value : (object)F_DBNOTE);
                cmd.Parameters.AddWithValue("@F_DBDATE", F_DBDATE == null ? (object)DBNull.Value : F_DBDATE);
                cmd.Parameters.AddWithValue("@TOT_DISC", TOT_DISC);
                cmd.Parameters.AddWithValue("@F_FREIGHT", F_FREIGHT);
                cmd.Parameters.AddWithValue("@F_TCS", F_TCS);
                cmd.Parameters.AddWithValue("@F_TCS75", F_TCS75);
                cmd.Parameters.AddWithValue("@F_EXPENSE", F_EXPENSE);
                // Unlike F_HSN, F_CRNOTE and F_DBNOTE, a null narration is stored as an empty
                // string rather than NULL.
                cmd.Parameters.AddWithValue("@F_EXPNARR",(F_EXPNARR == null ? "" :F_EXPNARR));
                cmd.Parameters.AddWithValue("@F_TDS", F_TDS);
                cmd.Parameters.AddWithValue("@F_LASPDAMT", F_LASPDAMT);
                cmd.Parameters.AddWithValue("@SHIP_VAL", SHIP_VAL);
                cmd.Parameters.AddWithValue("@SHIP_GST_PERC", SHIP_GST_PERC);
                cmd.Parameters.AddWithValue("@SHIP_CGST", SHIP_CGST);
                cmd.Parameters.AddWithValue("@SHIP_SGST", SHIP_SGST);
                cmd.Parameters.AddWithValue("@SHIP_IGST", SHIP_IGST);
                // The connection opens only after every parameter is built, so an error while
                // building never leaves it open.
                con.Open();
                // ExecuteScalar returns the first column of the first row, which is the OUTPUT
                // key; unboxing it into int replaces whatever ID held.
                this.ID = (int)cmd.ExecuteScalar();
                con.Close();

            }
            catch (Exception ex)
            {
                // Closing an already closed SqlConnection does nothing, so the catch can close
                // whether or not Open was reached.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return (result);
        }


        /// <summary>
        /// Runs the same insert as SavePIT on a connection supplied by the caller, leaving the con
        /// field alone. The method opens and closes dynCon itself, so dynCon must arrive closed.
        /// The caller keeps ownership of it.
        /// </summary>
        internal int SavePIT_DynCon(SqlConnection dynCon)
        {
            int result = 0;
            try
            {
                // Column list and parameters mirror SavePIT one for one, so a change to either
                // insert has to be repeated in the other.
                SqlCommand cmd = new SqlCommand("INSERT INTO PIT(SHIP_VAL,SHIP_GST_PERC,SHIP_CGST,SHIP_SGST,SHIP_IGST,F_LASPDAMT,F_TDS,F_TCS75,F_EXPENSE,F_EXPNARR,TOT_DISC,F_FREIGHT,F_TCS,F_CRNOTE, F_CRDATE, F_DBNOTE, F_DBDATE,F_ACOF,F_HSN,F_EXUP,M_ID,INVOICE_NO,INV_DATE,AMS_ID,BNAME_ID,INV_CAL_AM,INV_DIS_AM,INV_ADJ_AM,INV_TOT_AM,F_RECDT,F_CACR,F_STTYPE,F_TGST0,F_TCSG5,F_SGST5,F_CGST5,F_TCSG12,F_SGST12,F_CGST12,F_TCSG18,F_SGST18,F_CGST18,F_TCSG28,F_SGST28,F_CGST28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28,F_GSTAMT,F_CESSAMT,F_DUEDT,F_REMARK,F_BILLTYPE,F_TQTY,F_REC_PIT,F_PDAMT,F_DISC,F_INT) output INSERTED.ID  VALUES(@SHIP_VAL,@SHIP_GST_PERC,@SHIP_CGST,@SHIP_SGST,@SHIP_IGST,@F_LASPDAMT,@F_TDS,@F_TCS75,@F_EXPENSE,@F_EXPNARR,@TOT_DISC,@F_FREIGHT,@F_TCS,@F_CRNOTE,@F_CRDATE,@F_DBNOTE,@F_DBDATE,@F_ACOF,@F_HSN,@F_EXUP,@M_ID,@INVOICE_NO,@INV_DATE,@AMS_ID,@BNAME_ID,@INV_CAL_AM,@INV_DIS_AM,@INV_ADJ_AM,@INV_TOT_AM,@F_RECDT,@F_CACR,@F_STTYPE,@F_TGST0,@F_TCSG5,@F_SGST5,@F_CGST5,@F_TCSG12,@F_SGST12,@F_CGST12,@F_TCSG18,@F_SGST18,@F_CGST18,@F_TCSG28,@F_SGST28,@F_CGST28,@F_IGSTAM5,@F_IGST5,@F_IGSTAM12,@F_IGST12,@F_IGSTAM18,@F_IGST18,@F_IGSTAM28,@F_IGST28,@F_GSTAMT,@F_CESSAMT,@F_DUEDT,@F_REMARK,@F_BILLTYPE,@F_TQTY,@F_REC_PIT,@F_PDAMT,@F_DISC,@F_INT)", dynCon); cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@INVOICE_NO", INVOICE_NO);
                cmd.Parameters.AddWithValue("@INV_DATE", INV_DATE);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@INV_CAL_AM", INV_CAL_AM);
                cmd.Parameters.AddWithValue("@INV_DIS_AM", INV_DIS_AM);
                cmd.Parameters.AddWithValue("@INV_ADJ_AM", INV_ADJ_AM);
                cmd.Parameters.AddWithValue("@INV_TOT_AM", INV_TOT_AM);
                cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_TGST0", F_TGST0);
                cmd.Parameters.AddWithValue("@F_TCSG5", F_TCSG5);
                cmd.Parameters.AddWithValue("@F_SGST5", F_SGST5);
                cmd.Parameters.AddWithValue("@F_CGST5", F_CGST5);
                cmd.Parameters.AddWithValue("@F_TCSG12", F_TCSG12);
                cmd.Parameters.AddWithValue("@F_SGST12", F_SGST12);
                cmd.Parameters.AddWithValue("@F_CGST12", F_CGST12);
                cmd.Parameters.AddWithValue("@F_TCSG18", F_TCSG18);
                cmd.Parameters.AddWithValue("@F_SGST18", F_SGST18);
                cmd.Parameters.AddWithValue("@F_CGST18", F_CGST18);
                cmd.Parameters.AddWithValue("@F_TCSG28", F_TCSG28);
                cmd.Parameters.AddWithValue("@F_SGST28", F_SGST28);
                cmd.Parameters.AddWithValue("@F_CGST28", F_CGST28);
                cmd.Parameters.AddWithValue("@F_IGSTAM5", F_IGSTAM5);
                cmd.Parameters.AddWithValue("@F_IGST5", F_IGST5);
                cmd.Parameters.AddWithValue("@F_IGSTAM12", F_IGSTAM12);
                cmd.Parameters.AddWithValue("@F_IGST12", F_IGST12);
                cmd.Parameters.AddWithValue("@F_IGSTAM18", F_IGSTAM18);
                cmd.Parameters.AddWithValue("@F_IGST18", F_IGST18);
                cmd.Parameters.AddWithValue("@F_IGSTAM28", F_IGSTAM28);
                cmd.Parameters.AddWithValue("@F_IGST28", F_IGST28);
                cmd.Parameters.AddWithValue("@F_GSTAMT", F_GSTAMT);
                cmd.Parameters.AddWithValue("@F_CESSAMT", F_CESSAMT);
                cmd.Parameters.AddWithValue("@F_DUEDT", F_DUEDT == null ? (object)DBNull.Value : F_DUEDT);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE == null ? (object)DBNull.Value : F_BILLTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_TQTY", F_TQTY);
                cmd.Parameters.AddWithValue("@F_REC_PIT", F_REC_PIT);
                cmd.Parameters.AddWithValue("@F_PDAMT", F_PDAMT);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_INT", F_INT);
                cmd.Parameters.AddWithValue("@F_ACOF", F_ACOF == null ? (object)DBNull.Value : F_ACOF);
                cmd.Parameters.AddWithValue("@F_HSN", F_HSN == null ? (object)DBNull.Value : (object)F_HSN);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE == null ? (object)DBNull.Value : (object)F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_CRDATE", F_CRDATE == null ? (object)DBNull.Value : F_CRDATE);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE == null ? (object)DBNull.Value : (object)F_DBNOTE);
                cmd.Parameters.AddWithValue("@F_DBDATE", F_DBDATE == null ? (object)DBNull.Value : F_DBDATE);
                cmd.Parameters.AddWithValue("@TOT_DISC", TOT_DISC);
                cmd.Parameters.AddWithValue("@F_FREIGHT", F_FREIGHT);
                cmd.Parameters.AddWithValue("@F_TCS", F_TCS);
                cmd.Parameters.AddWithValue("@F_TCS75", F_TCS75);
                cmd.Parameters.AddWithValue("@F_EXPENSE", F_EXPENSE);
                cmd.Parameters.AddWithValue("@F_EXPNARR", (F_EXPNARR == null ? "" : F_EXPNARR));
                cmd.Parameters.AddWithValue("@F_TDS", F_TDS);
                cmd.Parameters.AddWithValue("@F_LASPDAMT", F_LASPDAMT);
                cmd.Parameters.AddWithValue("@SHIP_VAL", SHIP_VAL);
                cmd.Parameters.AddWithValue("@SHIP_GST_PERC", SHIP_GST_PERC);
                cmd.Parameters.AddWithValue("@SHIP_CGST", SHIP_CGST);
                cmd.Parameters.AddWithValue("@SHIP_SGST", SHIP_SGST);
                cmd.Parameters.AddWithValue("@SHIP_IGST", SHIP_IGST);
                dynCon.Open();
                // As in SavePIT, the OUTPUT key replaces ID, here read over the caller's
                // connection.
                this.ID = (int)cmd.ExecuteScalar();
                dynCon.Close();

            }
            catch (Exception ex)
            {
                dynCon.Close();
                MessageBox.Show(ex.ToString());
            }
            return (result);
        }

        /// <summary>
        /// Overwrites every listed column of the row whose key is ID with the current fields. It
        /// returns the number of rows changed: 1 for a match, and 0 when no row has that ID or the
        /// update failed and was reported.
        /// </summary>
        internal int ModifyPIT()
        {
            int result = 0;
            try
            {
                // Only ID selects the row, so every other field must hold the row's current or
                // intended value. Any field left at its default is written back as that default.
                SqlCommand cmd = new SqlCommand("UPDATE PIT SET SHIP_VAL=@SHIP_VAL,SHIP_GST_PERC=@SHIP_GST_PERC,SHIP_CGST=@SHIP_CGST,SHIP_SGST=@SHIP_SGST,SHIP_IGST=@SHIP_IGST,F_LASPDAMT=@F_LASPDAMT,F_TDS=@F_TDS,F_TCS75=@F_TCS75,F_EXPENSE=@F_EXPENSE,F_EXPNARR=@F_EXPNARR,TOT_DISC=@TOT_DISC,F_FREIGHT=@F_FREIGHT,F_TCS=@F_TCS,F_CRNOTE=@F_CRNOTE,F_CRDATE=@F_CRDATE,F_DBNOTE=@F_DBNOTE,F_DBDATE=@F_DBDATE,F_ACOF=@F_ACOF,F_HSN=@F_HSN,M_ID=@M_ID,INVOICE_NO=@INVOICE_NO,INV_DATE=@INV_DATE,AMS_ID=@AMS_ID,BNAME_ID=@BNAME_ID,INV_CAL_AM=@INV_CAL_AM,INV_DIS_AM=@INV_DIS_AM,INV_ADJ_AM=@INV_ADJ_AM,INV_TOT_AM=@INV_TOT_AM,F_RECDT=@F_RECDT,F_CACR=@F_CACR,F_STTYPE=@F_STTYPE,F_TGST0=@F_TGST0,F_TCSG5=@F_TCSG5,F_SGST5=@F_SGST5,F_CGST5=@F_CGST5,F_TCSG12=@F_TCSG12,F_SGST12=@F_SGST12,F_CGST12=@F_CGST12,F_TCSG18=@F_TCSG18,F_SGST18=@F_SGST18,F_CGST18=@F_CGST18,F_TCSG28=@F_TCSG28,F_SGST28=@F_SGST28,F_CGST28=@F_CGST28,F_IGSTAM5=@F_IGSTAM5,F_IGST5=@F_IGST5,F_IGSTAM12=@F_IGSTAM12,F_IGST12=@F_IGST12,F_IGSTAM18=@F_IGSTAM18,F_IGST18=@F_IGST18,F_IGSTAM28=@F_IGSTAM28,F_IGST28=@F_IGST28,F_GSTAMT=@F_GSTAMT,F_CESSAMT=@F_CESSAMT,F_DUEDT=@F_DUEDT,F_REMARK=@F_REMARK,F_BILLTYPE=@F_BILLTYPE,F_TQTY=@F_TQTY,F_REC_PIT=@F_REC_PIT,F_PDAMT=@F_PDAMT, F_DISC=@F_DISC,F_INT=@F_INT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@INVOICE_NO", INVOICE_NO);
                cmd.Parameters.AddWithValue("@INV_DATE", INV_DATE);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@INV_CAL_AM", INV_CAL_AM);
                cmd.Parameters.AddWithValue("@INV_DIS_AM", INV_DIS_AM);
                cmd.Parameters.AddWithValue("@INV_ADJ_AM", INV_ADJ_AM);
                cmd.Parameters.AddWithValue("@INV_TOT_AM", INV_TOT_AM);
                cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_TGST0", F_TGST0);
                cmd.Parameters.AddWithValue("@F_TCSG5", F_TCSG5);
                cmd.Parameters.AddWithValue("@F_SGST5", F_SGST5);
                cmd.Parameters.AddWithValue("@F_CGST5", F_CGST5);
                cmd.Parameters.AddWithValue("@F_TCSG12", F_TCSG12);
                cmd.Parameters.AddWithValue("@F_SGST12", F_SGST12);
                cmd.Parameters.AddWithValue("@F_CGST12", F_CGST12);
                cmd.Parameters.AddWithValue("@F_TCSG18", F_TCSG18);
                cmd.Parameters.AddWithValue("@F_SGST18", F_SGST18);
                cmd.Parameters.AddWithValue("@F_CGST18", F_CGST18);
                cmd.Parameters.AddWithValue("@F_TCSG28", F_TCSG28);
                cmd.Parameters.AddWithValue("@F_SGST28", F_SGST28);
                cmd.Parameters.AddWithValue("@F_CGST28", F_CGST28);
                cmd.Parameters.AddWithValue("@F_IGSTAM5", F_IGSTAM5);
                cmd.Parameters.AddWithValue("@F_IGST5", F_IGST5);
                cmd.Parameters.AddWithValue("@F_IGSTAM12", F_IGSTAM12);
                cmd.Parameters.AddWithValue("@F_IGST12", F_IGST12);
                cmd.Parameters.AddWithValue("@F_IGSTAM18", F_IGSTAM18);
                cmd.Parameters.AddWithValue("@F_IGST18", F_IGST18);
                cmd.Parameters.AddWithValue("@F_IGSTAM28", F_IGSTAM28);
                cmd.Parameters.AddWithValue("@F_IGST28", F_IGST28);
                cmd.Parameters.AddWithValue("@F_GSTAMT", F_GSTAMT);
                cmd.Parameters.AddWithValue("@F_CESSAMT", F_CESSAMT);
                cmd.Parameters.AddWithValue("@F_DUEDT", F_DUEDT == null ? (object)DBNull.Value : F_DUEDT);
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE == null ? (object)DBNull.Value : F_BILLTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_TQTY", F_TQTY);
                cmd.Parameters.AddWithValue("@F_REC_PIT", F_REC_PIT);
                cmd.Parameters.AddWithValue("@F_PDAMT", F_PDAMT);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd.Parameters.AddWithValue("@F_INT", F_INT);
                cmd.Parameters.AddWithValue("@F_ACOF", F_ACOF == null ? (object)DBNull.Value : F_ACOF);
                cmd.Parameters.AddWithValue("@F_HSN", F_HSN == null ? (object)DBNull.Value : (object)F_HSN);
                cmd.Parameters.AddWithValue("@F_CRNOTE", F_CRNOTE == null ? (object)DBNull.Value : (object)F_CRNOTE);
                cmd.Parameters.AddWithValue("@F_CRDATE", F_CRDATE == null ? (object)DBNull.Value : F_CRDATE);
                cmd.Parameters.AddWithValue("@F_DBNOTE", F_DBNOTE == null ? (object)DBNull.Value : (object)F_DBNOTE);
                cmd.Parameters.AddWithValue("@F_DBDATE", F_DBDATE == null ? (object)DBNull.Value : F_DBDATE);
                cmd.Parameters.AddWithValue("@TOT_DISC", TOT_DISC);
                cmd.Parameters.AddWithValue("@F_FREIGHT", F_FREIGHT);
                cmd.Parameters.AddWithValue("@F_TCS", F_TCS);
                cmd.Parameters.AddWithValue("@F_TCS75", F_TCS75);
                cmd.Parameters.AddWithValue("@F_EXPENSE", F_EXPENSE);
                cmd.Parameters.AddWithValue("@F_EXPNARR", (F_EXPNARR == null ? "" : F_EXPNARR));
                cmd.Parameters.AddWithValue("@F_TDS", F_TDS);
                cmd.Parameters.AddWithValue("@F_LASPDAMT", F_LASPDAMT);
                cmd.Parameters.AddWithValue("@SHIP_VAL", SHIP_VAL);
                cmd.Parameters.AddWithValue("@SHIP_GST_PERC", SHIP_GST_PERC);
                cmd.Parameters.AddWithValue("@SHIP_CGST", SHIP_CGST);
                cmd.Parameters.AddWithValue("@SHIP_SGST", SHIP_SGST);
                cmd.Parameters.AddWithValue("@SHIP_IGST", SHIP_IGST);
                con.Open();
                // ExecuteNonQuery returns the count of updated rows, which becomes the method's
                // result.
                result = cmd.ExecuteNonQuery();
                con.Close();

            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return (result);
        }

        /// <summary>
        /// Deletes the row keyed by ID. It returns the affected count, which is 0 when no row
        /// matched or an error was shown.
        /// </summary>
        internal int DeletePIT()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("DELETE FROM PIT WHERE ID=@ID", con);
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
            return (result);
        }

        /// <summary>
        /// Loads every PIT row with every column, with no M_ID, party or date condition.
        /// </summary>
        internal DataTable SelectAllPIT()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM PIT",con);                
                con.Open();
                // dt.Load reads all rows of the reader into the table before the connection is
                // closed.
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return (dt);
        }

        /// <summary>
        /// Returns every row whose F_RECDT is on or after the F_RECDT field and whose bill type
        /// equals F_BILLTYPE, across all M_ID values.
        /// </summary>
        internal DataTable SelectAllPIT_CreditNotePurchaseReturn()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM PIT WHERE F_RECDT>=@F_RECDT AND F_BILLTYPE=@F_BILLTYPE", con);
                cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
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
            return (dt);
        }

        /// <summary>
        /// Loads the row keyed by ID into the fields by column position, so the SELECT list order
        /// and the dr[] indexes must change together. If no row matches, Read returns false and the
        /// first dr[] access throws. The catch then closes the connection and shows the message,
        /// and no field has been changed.
        /// </summary>
        internal void GetPITDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,M_ID,INVOICE_NO,INV_DATE,AMS_ID,BNAME_ID,INV_CAL_AM,INV_DIS_AM,INV_ADJ_AM,INV_TOT_AM,F_RECDT,F_CACR,F_STTYPE,F_TGST0,F_TCSG5,F_SGST5,F_CGST5,F_TCSG12,F_SGST12,F_CGST12,F_TCSG18,F_SGST18,F_CGST18,F_TCSG28,F_SGST28,F_CGST28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28,F_GSTAMT,F_CESSAMT,F_DUEDT,F_REMARK,F_BILLTYPE,F_TQTY,F_REC_PIT,F_PDAMT,F_DISC,F_INT,F_ACOF,F_HSN,F_CRNOTE,F_CRDATE,F_DBNOTE,F_DBDATE,TOT_DISC,F_FREIGHT,F_TCS,F_TCS75,F_EXPENSE,F_EXPNARR,F_TDS,F_LASPDAMT,F_EXUP,SHIP_VAL,SHIP_GST_PERC,SHIP_CGST,SHIP_SGST,SHIP_IGST FROM PIT WHERE ID=@ID",con); cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();


                // Position 0 is ID itself and is not read back, so the reads start at position 1.
                this.M_ID = (int)dr[1];
                this.INVOICE_NO = dr[2].ToString();
                this.INV_DATE = (DateTime)dr[3];
                this.AMS_ID = (int)dr[4];
                this.BNAME_ID = (int)dr[5];
                this.INV_CAL_AM = (decimal)dr[6];
                this.INV_DIS_AM = (decimal)dr[7];
                this.INV_ADJ_AM = (decimal)dr[8];
                this.INV_TOT_AM = (decimal)dr[9];
                this.F_RECDT = (DateTime)dr[10];
                // Convert.ToChar needs the stored text to be exactly one character and returns
                // that character.
                this.F_CACR = Convert.ToChar(dr[11]);
                this.F_STTYPE = Convert.ToChar(dr[12]);
                this.F_TGST0 = (decimal)dr[13];
                this.F_TCSG5 = (decimal)dr[14];
                this.F_SGST5 = (decimal)dr[15];
                this.F_CGST5 = (decimal)dr[16];
                this.F_TCSG12 = (decimal)dr[17];
                this.F_SGST12 = (decimal)dr[18];
                this.F_CGST12 = (decimal)dr[19];
                this.F_TCSG18 = (decimal)dr[20];
                this.F_SGST18 = (decimal)dr[21];
                this.F_CGST18 = (decimal)dr[22];
                this.F_TCSG28 = (decimal)dr[23];
                this.F_SGST28 = (decimal)dr[24];
                this.F_CGST28 = (decimal)dr[25];
                this.F_IGSTAM5 = (decimal)dr[26];
                this.F_IGST5 = (decimal)dr[27];
                this.F_IGSTAM12 = (decimal)dr[28];
                this.F_IGST12 = (decimal)dr[29];
                this.F_IGSTAM18 = (decimal)dr[30];
                this.F_IGST18 = (decimal)dr[31];
                this.F_IGSTAM28 = (decimal)dr[32];
                this.F_IGST28 = (decimal)dr[33];
                this.F_GSTAMT = (decimal)dr[34];
                this.F_CESSAMT = (decimal)dr[35];
                // A due date is copied only when the column is not NULL. On NULL the field is left
                // as it was instead of becoming null.
                if (dr[36] != DBNull.Value)
                {
                    this.F_DUEDT = (DateTime)dr[36];
                }
                this.F_REMARK = dr[37].ToString();
                // Same rule as the due date: a NULL bill type leaves the F_BILLTYPE field holding
                // its earlier value.
                if (dr[38] != DBNull.Value)
                {
                    this.F_BILLTYPE = Convert.ToChar(dr[38]);
                }
                this.F_TQTY = (decimal)dr[39];
                this.F_REC_PIT = (int)dr[40];
                this.F_PDAMT = (decimal)dr[41];
                this.F_DISC = (decimal)dr[42];
                this.F_INT = (decimal)dr[43];

                // These optional columns are reset to null on NULL, so unlike F_DUEDT and
                // F_BILLTYPE they never carry over a value from an earlier row.
                this.F_ACOF = (dr[44] == DBNull.Value) ? (int?)null : (int)dr[44];
                this.F_HSN = (dr[45] == DBNull.Value) ? null : dr[45].ToString();
                this.F_CRNOTE = (dr[46] == DBNull.Value) ? null : dr[46].ToString();
                this.F_CRDATE = (dr[47] == DBNull.Value) ? (DateTime?)null : (DateTime)dr[47];
                this.F_DBNOTE = (dr[48] == DBNull.Value) ? null : dr[48].ToString();
                this.F_DBDATE = (dr[49] == DBNull.Value) ? (DateTime?)null : (DateTime)dr[49];
                this.TOT_DISC = (decimal)dr[50];
                this.F_FREIGHT = (decimal)dr[51];
                this.F_TCS = (decimal)dr[52];
                this.F_TCS75 = (decimal)dr[53];
                this.F_EXPENSE = (decimal)dr[54];
                this.F_EXPNARR = (string)dr[55];
                this.F_TDS = (decimal)dr[56];
                this.F_LASPDAMT = (decimal)dr[57];
                // Keeps only the first character of the stored text as the F_EXUP char.
                this.F_EXUP = dr[58].ToString()[0];
                this.SHIP_VAL = (decimal)dr[59];
                this.SHIP_GST_PERC = (decimal)dr[60];
                this.SHIP_CGST = (decimal)dr[61];
                this.SHIP_SGST = (decimal)dr[62];
                this.SHIP_IGST = (decimal)dr[63];

                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds an invoice listing from one of four fixed queries, chosen by IsThisPartyOnly and
        /// by F_EXUP, and joins AMS for the party name and address. Rows are filtered on M_ID,
        /// F_CACR, BNAME_ID, F_EXUP, F_BILLTYPE and a received-date range. The rows are sorted by
        /// AMS_ID and then by newest invoice date first.
        /// </summary>
        internal DataTable getAllInvoiceCashOrCredit(bool IsThisPartyOnly)
        {
            DataTable dt = new DataTable();
            try
            {
                String cmdQry = "";
                if (IsThisPartyOnly)
                {
                    // 'U' rows list the per-rate taxable amounts with their CGST and SGST columns.
                    // CONVERT style 103 turns both dates into dd/mm/yyyy text, so INV-DATE and
                    // REC-DATE come back as strings, not dates.
                    if (F_EXUP == 'U')
                    {
                        cmdQry = "SELECT PIT.AMS_ID,PIT.INVOICE_NO AS [INVOIC-NO], AMS.A_NAME+' '+AMS.A_ADR AS [PARTY NAME/ADDRESS],CONVERT(VARCHAR(10),PIT.INV_DATE,103) AS [INV-DATE], CONVERT(VARCHAR(10),PIT.F_RECDT,103) AS [REC-DATE],PIT.INV_TOT_AM AS [INV-AMOUNT], PIT.F_TGST0 AS [PUR-0%], PIT.F_TCSG5 AS [PUR-5%], PIT.F_TCSG12 AS [PUR-12%], PIT.F_TCSG18 AS [PUR-18%], PIT.F_TCSG28 AS [PUR-28%], PIT.F_CGST5 AS [CGST-5%], PIT.F_SGST5 AS [SGST-5%], PIT.F_CGST12 AS [CGST-12%], PIT.F_SGST12 AS [SGST-12%], PIT.F_CGST18 AS [CGST-18%], PIT.F_SGST18 AS [SGST-18%], PIT.F_CGST28 AS [CGST-28%], PIT.F_SGST28 AS [SGST-28%],PIT.F_CESSAMT AS [CESS],PIT.SHIP_VAL AS [SHIP.VAL],PIT.SHIP_CGST AS [SHIP.CGST],PIT.SHIP_SGST AS [SHIP.SGST],PIT.INV_ADJ_AM AS [ROUND OFF], PIT.F_REMARK,PIT.ID FROM AMS INNER JOIN PIT ON AMS.ID = PIT.AMS_ID WHERE PIT.M_ID=@M_ID AND F_CACR=@F_CACR AND BNAME_ID=@BNAME_ID AND PIT.F_EXUP=@F_EXUP AND PIT.F_BILLTYPE=@F_BILLTYPE AND (PIT.F_RECDT BETWEEN @STDT AND @ENDDT) AND (PIT.AMS_ID=@AMS_ID) ORDER BY PIT.AMS_ID,CONVERT(DATETIME,PIT.INV_DATE) DESC";
                    }
                    else
                    {
                        // Any other F_EXUP lists the IGST taxable amount and tax for each rate,
                        // plus SHIP_IGST in place of the shipping CGST/SGST pair.
                        cmdQry = "SELECT PIT.AMS_ID,PIT.INVOICE_NO AS [INVOIC-NO], AMS.A_NAME+' '+AMS.A_ADR AS [PARTY NAME/ADDRESS], CONVERT(VARCHAR(10),PIT.INV_DATE,103) AS [INV-DATE], CONVERT(VARCHAR(10),PIT.F_RECDT,103) AS [REC-DATE],PIT.INV_TOT_AM AS [INV-AMOUNT], PIT.F_TGST0 AS [PUR-0%], F_IGSTAM5 AS [AMOUNT-IGST-5%],F_IGST5 AS [IGST 5%],F_IGSTAM12 AS [AMOUNT-IGST-12%],F_IGST12 AS [IGST 12%],F_IGSTAM18 AS [AMOUNT-IGST-18%],F_IGST18 AS [IGST 18%],F_IGSTAM28 AS [AMOUNT-IGST-28%],F_IGST28 AS [IGST 28%],PIT.F_CESSAMT AS [CESS],PIT.SHIP_VAL AS [SHIP.VAL],PIT.SHIP_IGST AS [SHIP.IGST], PIT.INV_ADJ_AM AS [ROUND OFF], PIT.F_REMARK,PIT.ID FROM AMS INNER JOIN PIT ON AMS.ID = PIT.AMS_ID WHERE PIT.M_ID=@M_ID AND F_CACR=@F_CACR AND BNAME_ID=@BNAME_ID AND PIT.F_EXUP=@F_EXUP AND PIT.F_BILLTYPE=@F_BILLTYPE AND (PIT.F_RECDT BETWEEN @STDT AND @ENDDT)  AND (PIT.AMS_ID=@AMS_ID) ORDER BY PIT.AMS_ID,CONVERT(DATETIME,PIT.INV_DATE) DESC";
                    }
                }
                else
                {
                    // The same two queries without the AMS_ID condition, so every party under the
                    // other filters is listed.
                    if (F_EXUP == 'U')
                    {
                        cmdQry = "SELECT PIT.AMS_ID,PIT.INVOICE_NO AS [INVOIC-NO], AMS.A_NAME+' '+AMS.A_ADR AS [PARTY NAME/ADDRESS],CONVERT(VARCHAR(10),PIT.INV_DATE,103) AS [INV-DATE], CONVERT(VARCHAR(10),PIT.F_RECDT,103) AS [REC-DATE],PIT.INV_TOT_AM AS [INV-AMOUNT], PIT.F_TGST0 AS [PUR-0%], PIT.F_TCSG5 AS [PUR-5%], PIT.F_TCSG12 AS [PUR-12%], PIT.F_TCSG18 AS [PUR-18%], PIT.F_TCSG28 AS [PUR-28%], PIT.F_CGST5 AS [CGST-5%], PIT.F_SGST5 AS [SGST-5%], PIT.F_CGST12 AS [CGST-12%], PIT.F_SGST12 AS [SGST-12%], PIT.F_CGST18 AS [CGST-18%], PIT.F_SGST18 AS [SGST-18%], PIT.F_CGST28 AS [CGST-28%], PIT.F_SGST28 AS [SGST-28%],PIT.F_CESSAMT AS [CESS],PIT.SHIP_VAL AS [SHIP.VAL],PIT.SHIP_CGST AS [SHIP.CGST],PIT.SHIP_SGST AS [SHIP.SGST], PIT.INV_ADJ_AM AS [ROUND OFF], PIT.F_REMARK,PIT.ID FROM AMS INNER JOIN PIT ON AMS.ID = PIT.AMS_ID WHERE PIT.M_ID=@M_ID AND F_CACR=@F_CACR AND BNAME_ID=@BNAME_ID AND PIT.F_EXUP=@F_EXUP AND PIT.F_BILLTYPE=@F_BILLTYPE AND (PIT.F_RECDT BETWEEN @STDT AND @ENDDT) ORDER BY PIT.AMS_ID,CONVERT(DATETIME,PIT.INV_DATE) DESC";
                    }
                    else
                    {
                        cmdQry = "SELECT PIT.AMS_ID,PIT.INVOICE_NO AS [INVOIC-NO], AMS.A_NAME+' '+AMS.A_ADR AS [PARTY NAME/ADDRESS], CONVERT(VARCHAR(10),PIT.INV_DATE,103) AS [INV-DATE], CONVERT(VARCHAR(10),PIT.F_RECDT,103) AS [REC-DATE],PIT.INV_TOT_AM AS [INV-AMOUNT], PIT.F_TGST0 AS [PUR-0%], F_IGSTAM5 AS [AMOUNT-IGST-5%],F_IGST5 AS [IGST 5%],F_IGSTAM12 AS [AMOUNT-IGST-12%],F_IGST12 AS [IGST 12%],F_IGSTAM18 AS [AMOUNT-IGST-18%],F_IGST18 AS [IGST 18%],F_IGSTAM28 AS [AMOUNT-IGST-28%],F_IGST28 AS [IGST 28%],PIT.F_CESSAMT AS [CESS],PIT.SHIP_VAL AS [SHIP.VAL],PIT.SHIP_IGST AS [SHIP.IGST], PIT.INV_ADJ_AM AS [ROUND OFF], PIT.F_REMARK,PIT.ID FROM AMS INNER JOIN PIT ON AMS.ID = PIT.AMS_ID WHERE PIT.M_ID=@M_ID AND F_CACR=@F_CACR AND BNAME_ID=@BNAME_ID AND PIT.F_EXUP=@F_EXUP AND PIT.F_BILLTYPE=@F_BILLTYPE AND (PIT.F_RECDT BETWEEN @STDT AND @ENDDT) ORDER BY PIT.AMS_ID,CONVERT(DATETIME,PIT.INV_DATE) DESC";
                    }
                }
                // The same parameters are bound whichever of the four queries was chosen.
                SqlCommand cmd = new SqlCommand(cmdQry, con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
                // The date range comes from clsStaticMember.STDT and ENDDT, not from F_RECDT and
                // F_ENDDT, so setting those fields has no effect on this listing.
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                // @AMS_ID is added only when the chosen query contains it.
                if (IsThisPartyOnly)
                {
                    cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                }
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

        /// <summary>
        /// Works like getAllInvoiceCashOrCredit but joins AMS a second time as AMS_1 through F_ACOF
        /// to add an ACCOUNT OF column. It has no date range and returns INV_DATE and F_RECDT as
        /// dates instead of formatted text. The inner join on F_ACOF leaves out rows where that
        /// column is NULL.
        /// </summary>
        internal DataTable getAllInvoiceCashOrCredit_InwardServices()
        {
            DataTable dt = new DataTable();
            try
            {
                String cmdQry = "";
                if (F_EXUP == 'U')
                {
                    cmdQry = "SELECT PIT.INVOICE_NO AS [INVOIC-NO], AMS.A_NAME + ' ' + AMS.A_ADR AS [PARTY NAME/ADDRESS], AMS_1.A_NAME AS [ACCOUNT OF], PIT.INV_DATE AS [INV-DATE], PIT.F_RECDT AS [REC-DATE], PIT.INV_TOT_AM AS [INV-AMOUNT], PIT.F_TGST0 AS [PUR-0%], PIT.F_TCSG5 AS [PUR-5%], PIT.F_TCSG12 AS [PUR-12%], PIT.F_TCSG18 AS [PUR-18%], PIT.F_TCSG28 AS [PUR-28%], PIT.F_CGST5 AS [CGST-5%], PIT.F_SGST5 AS [SGST-5%], PIT.F_CGST12 AS [CGST-12%], PIT.F_SGST12 AS [SGST-12%], PIT.F_CGST18 AS [CGST-18%], PIT.F_SGST18 AS [SGST-18%], PIT.F_CGST28 AS [CGST-28%], PIT.F_SGST28 AS [SGST-28%], PIT.INV_ADJ_AM AS [ROUND OFF], PIT.F_REMARK, PIT.ID FROM AMS INNER JOIN PIT ON AMS.ID = PIT.AMS_ID INNER JOIN AMS AS AMS_1 ON PIT.F_ACOF = AMS_1.ID WHERE PIT.M_ID=@M_ID AND F_CACR=@F_CACR AND BNAME_ID=@BNAME_ID AND PIT.F_EXUP=@F_EXUP AND PIT.F_BILLTYPE=@F_BILLTYPE ORDER BY PIT.AMS_ID,CONVERT(DATETIME,PIT.INV_DATE) DESC";
                }
                else
                {
                    cmdQry = "SELECT PIT.INVOICE_NO AS [INVOIC-NO], AMS.A_NAME + ' ' + AMS.A_ADR AS [PARTY NAME/ADDRESS], AMS_1.A_NAME AS [ACCOUNT OF], PIT.INV_DATE AS [INV-DATE], PIT.F_RECDT AS [REC-DATE], PIT.INV_TOT_AM AS [INV-AMOUNT], PIT.F_TGST0 AS [PUR-0%], PIT.F_IGSTAM5 AS [AMOUNT-IGST-5%], PIT.F_IGST5 AS [IGST 5%], PIT.F_IGSTAM12 AS [AMOUNT-IGST-12%], PIT.F_IGST12 AS [IGST 12%], PIT.F_IGSTAM18 AS [AMOUNT-IGST-18%], PIT.F_IGST18 AS [IGST 18%], PIT.F_IGSTAM28 AS [AMOUNT-IGST-28%], PIT.F_IGST28 AS [IGST 28%], PIT.INV_ADJ_AM AS [ROUND OFF], PIT.F_REMARK, PIT.ID FROM            AMS INNER JOIN PIT ON AMS.ID = PIT.AMS_ID INNER JOIN AMS AS AMS_1 ON PIT.F_ACOF = AMS_1.ID WHERE PIT.M_ID=@M_ID AND F_CACR=@F_CACR AND BNAME_ID=@BNAME_ID AND PIT.F_EXUP=@F_EXUP AND PIT.F_BILLTYPE=@F_BILLTYPE ORDER BY PIT.AMS_ID,CONVERT(DATETIME,PIT.INV_DATE) DESC";
                }
                SqlCommand cmd = new SqlCommand(cmdQry, con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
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

        /// <summary>
        /// Finds the row matching M_ID, invoice number, invoice date, party, BNAME_ID, F_CACR and
        /// F_BILLTYPE and writes its key to ID, or 0 when none matches. The return value only says
        /// the query ran: 1 after it completes, 0 if an exception was shown. With several matches,
        /// the first row the reader returns wins.
        /// </summary>
        internal int getIdFromPitByInvNo()
        {
            int result = 0;
            try
            {
                
                    

                SqlCommand cmd = new SqlCommand("SELECT ID FROM PIT WHERE M_ID=@M_ID AND INVOICE_NO=@INVOICE_NO AND INV_DATE=@INV_DATE AND AMS_ID=@AMS_ID AND BNAME_ID=@BNAME_ID AND F_CACR=@F_CACR AND F_BILLTYPE=@F_BILLTYPE", con);
                    cmd.Parameters.AddWithValue("@M_ID", M_ID);
                    cmd.Parameters.AddWithValue("@INVOICE_NO", INVOICE_NO);
                    cmd.Parameters.AddWithValue("@INV_DATE", INV_DATE);
                    cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                    cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                    cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                    cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
                    con.Open();
                    SqlDataReader dr = cmd.ExecuteReader();
                    // HasRows is true whenever the result has any row, so after Read it decides
                    // whether dr[0] can be read.
                    dr.Read();
                    if (dr.HasRows)
                    {
                        this.ID = (int)dr[0];
                    }
                    else
                    {
                        this.ID = 0;
                    }
                    result++;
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
        /// A looser lookup without the invoice-date and F_CACR conditions. It returns the matched
        /// key, or 0 when nothing matches or on error, and leaves the ID field untouched.
        /// </summary>
        internal int getIdFromPitByInvNo_Only()
        {
            int id = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM PIT WHERE M_ID=@M_ID AND INVOICE_NO=@INVOICE_NO AND AMS_ID=@AMS_ID AND BNAME_ID=@BNAME_ID AND F_BILLTYPE=@F_BILLTYPE", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@INVOICE_NO", INVOICE_NO);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    id = (int)dr[0];
                }
                else
                {
                    id = 0;
                }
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
        /// Same as getIdFromPitByInvNo with F_ACOF and F_EXUP added to the match. It writes the
        /// key, or 0, into ID and returns 1 once the query has run.
        /// </summary>
        internal int getIdFromPitByInvNo_InwardServices()
        {
            int result = 0;
            try
            {



                SqlCommand cmd = new SqlCommand("SELECT ID FROM PIT WHERE F_EXUP=@F_EXUP AND F_ACOF=@F_ACOF AND M_ID=@M_ID AND INVOICE_NO=@INVOICE_NO AND INV_DATE=@INV_DATE AND AMS_ID=@AMS_ID AND BNAME_ID=@BNAME_ID AND F_CACR=@F_CACR AND F_BILLTYPE=@F_BILLTYPE", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@INVOICE_NO", INVOICE_NO);
                cmd.Parameters.AddWithValue("@INV_DATE", INV_DATE);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
                cmd.Parameters.AddWithValue("@F_ACOF", F_ACOF);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP.ToString());
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    this.ID = (int)dr[0];
                }
                else
                {
                    this.ID = 0;
                }
                result++;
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
        /// Lists one party's bills that still carry a balance, skipping rows whose bill type equals
        /// F_BILLTYPE. BAL is INV_TOT_AM minus F_PDAMT, F_DISC and F_LASPDAMT. A 1000 bill with 600
        /// paid, 50 discount and 100 in F_LASPDAMT shows 250 and drops out once those three reach
        /// exactly 1000. An overpaid bill has a negative, nonzero balance and stays listed.
        /// </summary>
        internal DataTable getPendingBillList()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT INVOICE_NO,INV_TOT_AM,(INV_TOT_AM-(F_PDAMT+F_DISC+F_LASPDAMT)) AS BAL,CONVERT(VARCHAR(15),INV_DATE,103) AS INVDATE,CONVERT(VARCHAR(15),F_RECDT,103)AS RECDATE,CONVERT(VARCHAR(15),F_DUEDT,103)AS DUEDATE,ID FROM PIT WHERE M_ID=@M_ID AND AMS_ID=@AMS_ID AND BNAME_ID=@BNAME_ID AND F_CACR=@F_CACR AND (INV_TOT_AM-(F_PDAMT+F_DISC+F_LASPDAMT))!=0 AND F_BILLTYPE!=@F_BILLTYPE", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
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
        /// <summary>
        /// The same list as getPendingBillList for every party under M_ID, BNAME_ID and F_CACR,
        /// without the AMS_ID condition.
        /// </summary>
        internal DataTable getPendingBillListAllParty()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT INVOICE_NO,INV_TOT_AM,(INV_TOT_AM-(F_PDAMT+F_DISC+F_LASPDAMT)) AS BAL,CONVERT(VARCHAR(15),INV_DATE,103) AS INVDATE,CONVERT(VARCHAR(15),F_RECDT,103)AS RECDATE,CONVERT(VARCHAR(15),F_DUEDT,103)AS DUEDATE,ID FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_CACR=@F_CACR AND (INV_TOT_AM-(F_PDAMT+F_DISC+F_LASPDAMT))!=0 AND F_BILLTYPE!=@F_BILLTYPE", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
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
        /// <summary>
        /// The same columns and filters as getPendingBillListAllParty without the nonzero-balance
        /// condition, so fully settled bills also appear, with BAL 0.
        /// </summary>
        internal DataTable getPendingBillListAllParty_All_Telvetec()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT INVOICE_NO,INV_TOT_AM,(INV_TOT_AM-(F_PDAMT+F_DISC+F_LASPDAMT)) AS BAL,CONVERT(VARCHAR(15),INV_DATE,103) AS INVDATE,CONVERT(VARCHAR(15),F_RECDT,103)AS RECDATE,CONVERT(VARCHAR(15),F_DUEDT,103)AS DUEDATE,ID FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_CACR=@F_CACR AND F_BILLTYPE!=@F_BILLTYPE", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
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

        /// <summary>
        /// Sums the nonzero balances for each pair of party and F_STTYPE. Two open bills of 250 and
        /// 100 for one party and type give a single row with BAL 350. Settled rows are filtered out
        /// before grouping, so they never create empty groups.
        /// </summary>
        internal DataTable getPendingBillListAllPartyGroupBy()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(INV_TOT_AM-(F_PDAMT+F_DISC+F_LASPDAMT)) AS BAL,AMS_ID,F_STTYPE FROM PIT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND F_CACR=@F_CACR AND (INV_TOT_AM-(F_PDAMT+F_DISC+F_LASPDAMT))!=0 AND F_BILLTYPE!=@F_BILLTYPE GROUP BY AMS_ID,F_STTYPE", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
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

        /// <summary>
        /// Adds F_PDAMT to the stored paid amount inside the UPDATE, so the field must hold the
        /// increment, not the new total. A stored 400 with F_PDAMT 100 becomes 500, and a negative
        /// value lowers it. The method returns the rows changed, 0 when ID matches nothing.
        /// </summary>
        internal int ModifyPitPaidAmt()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE PIT SET F_PDAMT=F_PDAMT+@F_PDAMT WHERE ID=@ID",con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_PDAMT", F_PDAMT);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return (result);
        }

        /// <summary>
        /// Adds F_DISC to the stored discount in the same way. The extra discount lowers the
        /// balance the pending-bill queries compute.
        /// </summary>
        internal int ModifyPitDiscountAmt()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE PIT SET F_DISC=F_DISC+@F_DISC WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_DISC", F_DISC);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return (result);
        }

        /// <summary>
        /// Adds F_INT to the stored F_INT. Unlike F_PDAMT and F_DISC, this column does not enter
        /// the balance in the pending-bill queries.
        /// </summary>
        internal int ModifyPitIntAmt()
        {
            int result = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE PIT SET F_INT=F_INT+@F_INT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_INT", F_INT);
                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return (result);
        }

        /// <summary>
        /// Lists rows matching M_ID, BNAME_ID, F_EXUP and the bill type, joined to AMS for party
        /// and address. The invoice number appears under Credit Note and INV_DATE as dd/mm/yyyy
        /// text, while Rec.Date stays a date.
        /// </summary>
        internal DataTable getAllCreditNotePurchaseReturn()
        {
            DataTable dt = new DataTable();
            try {
                SqlCommand cmd = new SqlCommand("SELECT PIT.INVOICE_NO AS [Credit Note], (AMS.A_NAME+', '+AMS.A_ADR) AS [Party/Address],CONVERT(VARCHAR(10),PIT.INV_DATE,103) AS [Date], PIT.F_RECDT AS [Rec.Date], PIT.INV_TOT_AM AS [Amount], PIT.ID,PIT.AMS_ID FROM  AMS INNER JOIN PIT ON AMS.ID = PIT.AMS_ID WHERE PIT.M_ID=@M_ID AND PIT.BNAME_ID=@BNAME_ID AND PIT.F_EXUP=@F_EXUP AND PIT.F_BILLTYPE=@F_BILLTYPE ORDER BY PIT.AMS_ID,CAST(PIT.INV_DATE AS DATETIME) DESC ",con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP.ToString());
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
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

        /// <summary>
        /// Returns the key of the row matching M_ID, F_STTYPE, invoice number, party and F_CACR,
        /// taking the first row when several match. When nothing matches, ExecuteScalar yields null
        /// and unboxing it throws. The catch then returns 0 without any message box, unlike the
        /// other methods.
        /// </summary>
        internal int getPitIdByPchDetails()
        {
            int id = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM PIT WHERE M_ID=@M_ID AND F_STTYPE=@F_STTYPE AND INVOICE_NO=@INVOICE_NO AND AMS_ID=@AMS_ID AND F_CACR=@F_CACR",con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
                cmd.Parameters.AddWithValue("@INVOICE_NO", INVOICE_NO);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
                con.Open();
                id = (int)cmd.ExecuteScalar();                
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
            }
            return id;
        }

        /// <summary>
        /// Gathers invoices from parties with a non-empty GSTIN, received between F_RECDT and
        /// F_ENDDT, excluding the F_BILLTYPE value. INVVAL is the total less the round-off, so
        /// 1180.40 with INV_ADJ_AM 0.40 gives 1180.00. Both the CGST/SGST and the IGST taxable
        /// columns are returned, together with F_EXUP.
        /// </summary>
        internal DataTable getB2bGstr2Data()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT AMS.A_GSTIN, AMS.A_NAME, PIT.INVOICE_NO,PIT.INV_DATE, (PIT.INV_TOT_AM-PIT.INV_ADJ_AM) AS [INVVAL], PIT.F_TGST0, PIT.F_TCSG5, PIT.F_TCSG12, PIT.F_TCSG18, PIT.F_TCSG28, PIT.F_IGSTAM5, PIT.F_IGSTAM12, PIT.F_IGSTAM18, PIT.F_IGSTAM28, PIT.F_CESSAMT, PIT.F_EXUP FROM AMS INNER JOIN PIT ON AMS.ID=PIT.AMS_ID WHERE ( IsNull(AMS.A_GSTIN , '') != '') AND (PIT.F_RECDT BETWEEN @STDT AND @ENDDT) AND PIT.M_ID=@M_ID AND PIT.BNAME_ID=@BNAME_ID AND (PIT.F_BILLTYPE<>@F_BILLTYPE)",con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
                // For this report F_RECDT holds the first date of the range, not a single row's
                // receipt date.
                cmd.Parameters.AddWithValue("@STDT", F_RECDT);
                cmd.Parameters.AddWithValue("@ENDDT", F_ENDDT);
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
        /// <summary>
        /// Mirrors getB2bGstr2Data for parties whose GSTIN is NULL or empty. The extra inner join
        /// on STATLST through AMS.STATE_CD adds S_CODE and leaves out parties whose STATE_CD
        /// matches no STATLST row.
        /// </summary>
        internal DataTable getB2burGstr2Data()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT STATLST.S_CODE, AMS.A_NAME, PIT.INVOICE_NO, PIT.INV_DATE, PIT.INV_TOT_AM - PIT.INV_ADJ_AM AS INVVAL, PIT.F_TGST0, PIT.F_TCSG5, PIT.F_TCSG12,PIT.F_TCSG18, PIT.F_TCSG28, PIT.F_IGSTAM5, PIT.F_IGSTAM12, PIT.F_IGSTAM18, PIT.F_IGSTAM28, PIT.F_CESSAMT, PIT.F_EXUP, STATLST.S_CODE FROM AMS INNER JOIN PIT ON AMS.ID = PIT.AMS_ID INNER JOIN STATLST ON AMS.STATE_CD = STATLST.ID WHERE (ISNULL(AMS.A_GSTIN, '') = '') AND (PIT.F_RECDT BETWEEN @STDT AND @ENDDT) AND (PIT.M_ID = @M_ID) AND (PIT.BNAME_ID = @BNAME_ID) AND (PIT.F_BILLTYPE <> @F_BILLTYPE)", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
                cmd.Parameters.AddWithValue("@STDT", F_RECDT);
                cmd.Parameters.AddWithValue("@ENDDT", F_ENDDT);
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
        /// <summary>
        /// Totals F_TGST0 over the received-date range for one M_ID, BNAME_ID and F_EXUP. SUM is
        /// NULL when no row matches, and the DBNull check turns that case into 0.
        /// </summary>
        internal decimal getNilRateGstr2()
        {
            decimal amt = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_TGST0) FROM PIT WHERE (PIT.F_RECDT BETWEEN @STDT AND @ENDDT) AND (PIT.M_ID = @M_ID) AND (PIT.BNAME_ID = @BNAME_ID) AND (F_EXUP=@F_EXUP)", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);                
                cmd.Parameters.AddWithValue("@STDT", F_RECDT);
                cmd.Parameters.AddWithValue("@ENDDT", F_ENDDT);
                cmd.Parameters.AddWithValue("@F_EXUP", F_EXUP.ToString());
                con.Open();
                Object o = cmd.ExecuteScalar();
                if(o != DBNull.Value)
                {
                    amt = (decimal)cmd.ExecuteScalar();
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return amt;
        }

        /// <summary>
        /// Returns all columns of rows for M_ID received on or after F_RECDT, leaving out rows
        /// whose bill type equals F_BILLTYPE.
        /// </summary>
        internal DataTable selectAllPitFatCrate()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT * FROM PIT WHERE F_RECDT>=@F_RECDT AND M_ID=@M_ID AND F_BILLTYPE!=@F_BILLTYPE", con);
                cmd.Parameters.AddWithValue("@F_RECDT", F_RECDT);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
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

        /// <summary>
        /// Collects each purchase's TCS, discount, freight, round-off, taxable amounts and taxes,
        /// with the party name, GSTIN and state name. It covers the F_RECDT to F_ENDDT range and
        /// leaves out the F_BILLTYPE value. The split taxes come back as the F_SGSTn columns
        /// alongside F_IGSTn, and F_RECDT comes back as dd/mm/yyyy text.
        /// </summary>
        internal DataTable getPurchaseForTally()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT PIT.F_TCS,PIT.F_TCS75,PIT.TOT_DISC, PIT.F_SGST5, PIT.F_SGST12, PIT.F_SGST18, PIT.F_SGST28, PIT.F_IGST5, PIT.F_IGST12, PIT.F_IGST18, PIT.F_IGST28, PIT.F_FREIGHT,  PIT.INV_ADJ_AM, CONVERT(NVARCHAR(10), PIT.F_RECDT, 103) AS F_RECDT, PIT.AMS_ID, PIT.INVOICE_NO, PIT.INV_TOT_AM, PIT.F_EXUP, PIT.F_TGST0, PIT.F_TCSG5, PIT.F_TCSG12, PIT.F_TCSG18, PIT.F_TCSG28, PIT.F_IGSTAM5, PIT.F_IGSTAM12, PIT.F_IGSTAM18, PIT.F_IGSTAM28, PIT.F_CACR, AMS.A_NAME, AMS.A_GSTIN, STATLST.S_NAME FROM PIT INNER JOIN AMS ON PIT.AMS_ID = AMS.ID INNER JOIN STATLST ON AMS.STATE_CD = STATLST.ID WHERE (PIT.F_RECDT BETWEEN @STDT AND @ENDDT) AND (PIT.M_ID = @M_ID) AND (PIT.BNAME_ID = @BNAME_ID) AND (PIT.F_BILLTYPE <> @F_BILLTYPE)", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE?.ToString());
                cmd.Parameters.AddWithValue("@STDT", F_RECDT);
                cmd.Parameters.AddWithValue("@ENDDT", F_ENDDT);
                cmd.Parameters.AddWithValue("@F_CACR", F_CACR?.ToString());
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

        /// <summary>
        /// Returns at most five bills for the party, newest INV_DATE first, each with the constant
        /// text 'False' in a Cancel column.
        /// </summary>
        internal DataTable getPartyInvoices()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TOP(5) PIT.INVOICE_NO AS [Bill No.],CONVERT(VARCHAR(10),PIT.INV_DATE,103)  AS [Date], PIT.INV_TOT_AM AS [Bill Amount],'False' AS [Cancel] FROM  PIT INNER JOIN AMS ON PIT.AMS_ID = AMS.ID WHERE PIT.M_ID=@M_ID AND PIT.AMS_ID=@AMS_ID ORDER BY PIT.INV_DATE DESC", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);               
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

        /// <summary>
        /// Builds register rows for parties with a GSTIN, received in the date range and matching
        /// F_STTYPE. Rows whose bill type equals clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN are
        /// labelled Credit Note and all others Invoice; that value is written into the SQL text
        /// rather than bound as a parameter. Taxable Value adds the nine per-rate taxable columns:
        /// F_TCSG5 1000 and F_IGSTAM18 500, with the rest 0, give 1500.
        /// </summary>
        internal DataTable get2bPurchaseRegister()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT AMS.A_GSTIN AS [GSTIN Of Supplier], AMS.A_NAME  AS [Trad/Legal Name],'B2B' AS [Type Of Inward Supplies],CASE WHEN F_BILLTYPE='" + clsPitEntryMember.F_BILLTYPE_PURCHASE_RETRUN + "' THEN 'Credit Note' ELSE 'Invoice' END AS [Document Type], PIT.INVOICE_NO AS [Document Number], PIT.INV_DATE  AS [Document Date], (PIT.F_TGST0+PIT.F_TCSG5+PIT.F_TCSG12+PIT.F_TCSG18+PIT.F_TCSG28+PIT.F_IGSTAM5+PIT.F_IGSTAM12+PIT.F_IGSTAM18+PIT.F_IGSTAM28) AS [Taxable Value], (PIT.F_IGST5+PIT.F_IGST12+PIT.F_IGST18+PIT.F_IGST28) AS [Integrated Tax],(PIT.F_CGST5+PIT.F_CGST12+PIT.F_CGST18+PIT.F_CGST28) AS [Central Tax], (PIT.F_SGST5+PIT.F_SGST12+PIT.F_SGST18+PIT.F_SGST28)  AS [Stat/UT Tax], PIT.F_CESSAMT  AS [Cess] FROM AMS INNER JOIN PIT ON AMS.ID = PIT.AMS_ID WHERE (PIT.M_ID=@M_ID) AND (PIT.F_RECDT BETWEEN @STDT AND @ENDDT) AND (AMS.A_GSTIN IS NOT NULL) AND (AMS.A_GSTIN!='') AND (F_STTYPE=@F_STTYPE)", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@STDT", F_RECDT);
                cmd.Parameters.AddWithValue("@ENDDT", F_ENDDT);
                cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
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
        /// <summary>
        /// Matches on M_ID, invoice number, invoice date and BNAME_ID only, with no party
        /// condition. It writes the matched key into ID, or 0 when none matches.
        /// </summary>
        internal int getIdPitPurchaseImp()
        {
            int id = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID FROM PIT WHERE M_ID=@M_ID AND INVOICE_NO=@INVOICE_NO AND INV_DATE=@INV_DATE AND BNAME_ID=@BNAME_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@INVOICE_NO", INVOICE_NO);
                cmd.Parameters.AddWithValue("@INV_DATE", INV_DATE);                
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    this.ID = (int)dr[0];
                }
                else
                {
                    this.ID = 0;
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return (id);
        }
        /// <summary>
        /// Finds the highest numeric F_REMARK for the M_ID and F_STTYPE pair. Each remark is cut to
        /// 12 characters, and any text ISNUMERIC rejects counts as 0. Remarks '3', '12' and 'misc'
        /// therefore give 12, and with no rows the method returns 0.
        /// </summary>
        internal int getMaxSheetNo()
        {
            int sheetno=0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(CONVERT(INT,CASE WHEN IsNumeric(CONVERT(VARCHAR(12), F_REMARK)) = 1 THEN CONVERT(VARCHAR(12),F_REMARK) ELSE 0 END)) FROM PIT WHERE M_ID=@M_ID AND F_STTYPE=@F_STTYPE", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
                con.Open();
                Object osheetno = cmd.ExecuteScalar();
                con.Close();
                // ExecuteScalar returns DBNull for a NULL MAX, and this check keeps the default of
                // 0 in that case.
                if (osheetno != null && osheetno.GetType() != typeof(DBNull))
                {
                    sheetno = (int)osheetno;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return sheetno;
        }
        /// <summary>
        /// Returns true when at least one row for M_ID and F_STTYPE has exactly F_REMARK as its
        /// remark. It returns false when nothing matches or after an error was shown.
        /// </summary>
        internal bool IsSheetNoExits()
        {
            bool exits = false;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM PIT WHERE M_ID=@M_ID AND F_STTYPE=@F_STTYPE AND F_REMARK=@F_REMARK",con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
                con.Open();
                int recno = (int)cmd.ExecuteScalar();
                con.Close();
                if (recno > 0)
                {
                    exits = true;
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return exits;
        }

        /// <summary>
        /// Lists the rows filed under one sheet number (F_REMARK) for M_ID and F_STTYPE, in ID
        /// order. BAL here subtracts only F_PDAMT, so a 1000 bill with 300 paid shows 700 whatever
        /// its discount.
        /// </summary>
        internal DataTable getAllOpeingBillBySheetNo()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT PIT.INVOICE_NO,CONVERT(VARCHAR(10),PIT.INV_DATE,103) AS F_DATE,CONVERT(VARCHAR(10),PIT.F_RECDT,103) AS F_RECDT, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PIT.INV_TOT_AM AS BIL_TOT_AM, (PIT.INV_TOT_AM-PIT.F_PDAMT) AS BAL, PIT.AMS_ID, PIT.ID FROM PIT INNER JOIN AMS ON PIT.AMS_ID = AMS.ID WHERE PIT.M_ID=@M_ID AND PIT.F_STTYPE=@F_STTYPE AND PIT.F_REMARK=@F_REMARK ORDER BY PIT.ID", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@F_STTYPE", F_STTYPE.ToString());
                cmd.Parameters.AddWithValue("@F_REMARK", F_REMARK);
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

        /// <summary>
        /// Proposes the next invoice number for BNAME_ID: the MAX of the INVOICE_NO values
        /// ISNUMERIC accepts, plus one. '41' gives 42, and a BNAME_ID with no numeric invoice gives
        /// 1. Convert.ToInt32 needs that MAX to parse as an int; on any error the method returns 0.
        /// </summary>
        internal int getNextInvoicNoEstimate()
        {
            int invoiceNo = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT MAX(INVOICE_NO) FROM PIT WHERE BNAME_ID=@BNAME_ID AND ISNUMERIC(INVOICE_NO)=1", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // The DBNull check covers MAX returning NULL when no numeric invoice exists, which
                // leads to 1 after the increment.
                if (dr.HasRows && dr[0] != DBNull.Value)
                {
                    invoiceNo = Convert.ToInt32(dr[0].ToString());
                }
                else
                {
                    invoiceNo = 0;
                }
                invoiceNo++;
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return invoiceNo;
        }
        #endregion
    }
}
