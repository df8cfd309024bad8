/*
 * Reads and writes rows of the SBT table for this part of the SBT class, using the shared
 * connection field con and the object's own fields as both the values to write and the filters to
 * read by. Every method builds a parameterized SqlCommand, opens con, runs the command and closes
 * con again, so con has to be closed when any of them is called; ADO.NET throws if Open is called
 * on an open connection, and the catch then closes it and reports the error. The update, delete
 * and cancel methods target the row whose ID equals the object's ID and return the ExecuteNonQuery
 * count: 1 for a matching row, 0 for no match or any exception. The select methods return a
 * DataTable that stays empty when the query fails. Errors are shown in a message box, except in
 * getSbtPurchaseImport, which reports them to clsErrorReportToLocal, and in the OldSale and
 * Outward selects, which drop them silently.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace GstBilling.DbClass
{
   public partial class SBT
    {
        /// <summary>
        /// Overwrites almost every column of the bill row with this object's current fields, so any
        /// field the caller left unset is written back as whatever default it holds. ADD_LESS and
        /// DBTCDT_ADDLESS are not in this statement and keep their stored values.
        /// </summary>
        internal int ModifySBT()
        {
            int res = 0;
            try
            {
                // SqlClient binds parameters by name, so the AddWithValue calls below may come in
                // any order. Every @name in this text still needs one, or SQL Server rejects the
                // command as an undeclared variable and the method returns 0.
                SqlCommand cmd2m = new SqlCommand("UPDATE SBT SET PETNT_NAME=@PETNT_NAME,SHIP_VAL=@SHIP_VAL,SHIP_GST_PERC=@SHIP_GST_PERC,SHIP_CGST=@SHIP_CGST,SHIP_SGST=@SHIP_SGST,SHIP_IGST=@SHIP_IGST,TOT_DIS=@TOT_DIS,TOT_DIS_AMT=@TOT_DIS_AMT,F_DIAGNOSIS=@F_DIAGNOSIS,F_REMARK=@F_REMARK,F_DIVISION=@F_DIVISION,TCS1=@TCS1,TCS75=@TCS75,AMS_ID3=@AMS_ID3,F_HSN=@F_HSN,M_ID=@M_ID,BNAME_ID=@BNAME_ID,F_DATE=@F_DATE,BILL_NO=@BILL_NO,AMS_ID=@AMS_ID,CASH_CRDT=@CASH_CRDT,BIL_TOT_AM=@BIL_TOT_AM,F_CST=@F_CST,BIL_TAXABL=@BIL_TAXABL,F_CANCEL=@F_CANCEL,F_COMP=@F_COMP,F_CRAMT=@F_CRAMT,F_CBAMT=@F_CBAMT,F_DBAMT=@F_DBAMT,F_TNETP=@F_TNETP,F_BILLTYPE=@F_BILLTYPE,F_SPAMT=@F_SPAMT,F_LASPDAMT=@F_LASPDAMT,F_ROUND=@F_ROUND,F_ORDNO=@F_ORDNO,F_ORDDT=@F_ORDDT,F_PVTMARK=@F_PVTMARK,F_CARRIER=@F_CARRIER,F_GRNO=@F_GRNO,F_GRDT=@F_GRDT,F_NOOFCASE=@F_NOOFCASE,F_PCODE2=@F_PCODE2,F_DOCT=@F_DOCT,F_NAME1=@F_NAME1,F_WEIGHT=@F_WEIGHT,F_QUOT=@F_QUOT,F_FRAMT=@F_FRAMT,F_COMPANY=@F_COMPANY,F_DUEDT=@F_DUEDT,F_ACD=@F_ACD,F_MCD=@F_MCD,F_RCD=@F_RCD,F_LCD=@F_LCD,F_CHQAMT=@F_CHQAMT,F_CHQNO=@F_CHQNO,F_CHQDT=@F_CHQDT,F_ORDTHU=@F_ORDTHU,F_DBNO=@F_DBNO,F_CNDATE=@F_CNDATE,F_FORM31=@F_FORM31,F_TQTY=@F_TQTY,F_AREA=@F_AREA,F_DISC=@F_DISC,F_SGSTAM0=@F_SGSTAM0,F_CGST5=@F_CGST5,F_CGST12=@F_CGST12,F_CGST18=@F_CGST18,F_CGST28=@F_CGST28,F_SGST5=@F_SGST5,F_SGST12=@F_SGST12,F_SGST18=@F_SGST18,F_SGST28=@F_SGST28,F_TCSG5=@F_TCSG5,F_TCSG12=@F_TCSG12,F_TCSG18=@F_TCSG18,F_TCSG28=@F_TCSG28,F_IGSTAM5=@F_IGSTAM5,F_IGST5=@F_IGST5,F_IGSTAM12=@F_IGSTAM12,F_IGST12=@F_IGST12,F_IGSTAM18=@F_IGSTAM18,F_IGST18=@F_IGST18,F_IGSTAM28=@F_IGSTAM28,F_IGST28=@F_IGST28,F_CESSAMT=@F_CESSAMT WHERE ID=@ID", con);
                cmd2m.Parameters.AddWithValue("@ID", ID);
                cmd2m.Parameters.AddWithValue("@M_ID", M_ID);
                cmd2m.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd2m.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd2m.Parameters.AddWithValue("@BILL_NO", BILL_NO);
                // Fields that may be null are sent as DBNull.Value. A parameter added with a plain
                // null value counts as not supplied, and the whole UPDATE would fail. Fields
                // without this check must never be null here.
                cmd2m.Parameters.AddWithValue("@AMS_ID", AMS_ID == null ? DBNull.Value : (object)AMS_ID);
                // CASH_CRDT, BIL_TAXABL, F_COMP and F_BILLTYPE are sent as their ToString() text
                // rather than as their own type. getSbtPurchaseImport filters BIL_TAXABL with the
                // same conversion, so the stored and queried forms line up.
                cmd2m.Parameters.AddWithValue("@CASH_CRDT", CASH_CRDT.ToString());
                cmd2m.Parameters.AddWithValue("@BIL_TOT_AM", BIL_TOT_AM);
                cmd2m.Parameters.AddWithValue("@F_CST", F_CST);
                cmd2m.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                cmd2m.Parameters.AddWithValue("@F_CANCEL", F_CANCEL);
                cmd2m.Parameters.AddWithValue("@F_COMP", F_COMP.ToString());
                cmd2m.Parameters.AddWithValue("@F_CRAMT", F_CRAMT);
                cmd2m.Parameters.AddWithValue("@F_CBAMT", F_CBAMT);
                cmd2m.Parameters.AddWithValue("@F_DBAMT", F_DBAMT);
                cmd2m.Parameters.AddWithValue("@F_TNETP", F_TNETP);
                cmd2m.Parameters.AddWithValue("@F_BILLTYPE", F_BILLTYPE.ToString());
                cmd2m.Parameters.AddWithValue("@F_SPAMT", F_SPAMT);
                cmd2m.Parameters.AddWithValue("@F_LASPDAMT", F_LASPDAMT);
                cmd2m.Parameters.AddWithValue("@F_ROUND", F_ROUND);
                cmd2m.Parameters.AddWithValue("@F_ORDNO", F_ORDNO == null ? DBNull.Value : (object)F_ORDNO);
                cmd2m.Parameters.AddWithValue("@F_ORDDT", F_ORDDT == null ? DBNull.Value : (object)F_ORDDT);
                cmd2m.Parameters.AddWithValue("@F_PVTMARK", F_PVTMARK == null ? DBNull.Value : (object)F_PVTMARK);
                cmd2m.Parameters.AddWithValue("@F_CARRIER", F_CARRIER == null ? DBNull.Value : (object)F_CARRIER);
                cmd2m.Parameters.AddWithValue("@F_GRNO", F_GRNO == null ? DBNull.Value : (object)F_GRNO);
                cmd2m.Parameters.AddWithValue("@F_GRDT", F_GRDT == null ? DBNull.Value : (object)F_GRDT);
                cmd2m.Parameters.AddWithValue("@F_NOOFCASE", F_NOOFCASE);
                cmd2m.Parameters.AddWithValue("@F_PCODE2", F_PCODE2);
                cmd2m.Parameters.AddWithValue("@F_DOCT", F_DOCT);
                cmd2m.Parameters.AddWithValue("@F_NAME1", F_NAME1 == null ? DBNull.Value : (object)F_NAME1);
                cmd2m.Parameters.AddWithValue("@F_WEIGHT", F_WEIGHT);
                cmd2m.Parameters.AddWithValue("@F_QUOT", F_QUOT == null ? DBNull.Value : (object)F_QUOT);
                cmd2m.Parameters.AddWithValue("@F_FRAMT", F_FRAMT);
                cmd2m.Parameters.AddWithValue("@F_COMPANY", F_COMPANY == null ? DBNull.Value : (object)F_COMPANY);
                cmd2m.Parameters.AddWithValue("@F_DUEDT", F_DUEDT);
                cmd2m.Parameters.AddWithValue("@F_ACD", F_ACD);
                cmd2m.Parameters.AddWithValue("@F_MCD", F_MCD);
                cmd2m.Parameters.AddWithValue("@F_RCD", F_RCD);
                cmd2m.Parameters.AddWithValue("@F_LCD", F_LCD);
                cmd2m.Parameters.AddWithValue("@F_CHQAMT", F_CHQAMT);
                cmd2m.Parameters.AddWithValue("@F_CHQNO", F_CHQNO == null ? DBNull.Value : (object)F_CHQNO);
                cmd2m.Parameters.AddWithValue("@F_CHQDT", F_CHQDT == null ? DBNull.Value : (object)F_CHQDT);
                cmd2m.Parameters.AddWithValue("@F_ORDTHU", F_ORDTHU == null ? DBNull.Value : (object)F_ORDTHU);
                cmd2m.Parameters.AddWithValue("@F_DBNO", F_DBNO);
                cmd2m.Parameters.AddWithValue("@F_CNDATE", F_CNDATE == null ? DBNull.Value : (object)F_CNDATE);
                cmd2m.Parameters.AddWithValue("@F_FORM31", F_FORM31 == null ? DBNull.Value : (object)F_FORM31);
                cmd2m.Parameters.AddWithValue("@F_TQTY", F_TQTY);
                cmd2m.Parameters.AddWithValue("@F_AREA", F_AREA == null ? DBNull.Value : (object)F_AREA);
                cmd2m.Parameters.AddWithValue("@F_DISC", F_DISC);
                cmd2m.Parameters.AddWithValue("@F_SGSTAM0", F_SGSTAM0);
                cmd2m.Parameters.AddWithValue("@F_CGST5", F_CGST5);
                cmd2m.Parameters.AddWithValue("@F_CGST12", F_CGST12);
                cmd2m.Parameters.AddWithValue("@F_CGST18", F_CGST18);
                cmd2m.Parameters.AddWithValue("@F_CGST28", F_CGST28);
                cmd2m.Parameters.AddWithValue("@F_SGST5", F_SGST5);
                cmd2m.Parameters.AddWithValue("@F_SGST12", F_SGST12);
                cmd2m.Parameters.AddWithValue("@F_SGST18", F_SGST18);
                cmd2m.Parameters.AddWithValue("@F_SGST28", F_SGST28);
                cmd2m.Parameters.AddWithValue("@F_TCSG5", F_TCSG5);
                cmd2m.Parameters.AddWithValue("@F_TCSG12", F_TCSG12);
                cmd2m.Parameters.AddWithValue("@F_TCSG18", F_TCSG18);
                cmd2m.Parameters.AddWithValue("@F_TCSG28", F_TCSG28);
                cmd2m.Parameters.AddWithValue("@F_IGSTAM5", F_IGSTAM5);
                cmd2m.Parameters.AddWithValue("@F_IGST5", F_IGST5);
                cmd2m.Parameters.AddWithValue("@F_IGSTAM12", F_IGSTAM12);
                cmd2m.Parameters.AddWithValue("@F_IGST12", F_IGST12);
                cmd2m.Parameters.AddWithValue("@F_IGSTAM18", F_IGSTAM18);
                cmd2m.Parameters.AddWithValue("@F_IGST18", F_IGST18);
                cmd2m.Parameters.AddWithValue("@F_IGSTAM28", F_IGSTAM28);
                cmd2m.Parameters.AddWithValue("@F_IGST28", F_IGST28);
                cmd2m.Parameters.AddWithValue("@F_CESSAMT", F_CESSAMT);
                cmd2m.Parameters.AddWithValue("@F_HSN", F_HSN == null ? DBNull.Value : (object)F_HSN);
                cmd2m.Parameters.AddWithValue("@AMS_ID3", AMS_ID3 == null ? DBNull.Value : (object)AMS_ID3);
                cmd2m.Parameters.AddWithValue("@TCS1", TCS1);
                cmd2m.Parameters.AddWithValue("@TCS75", TCS75);
                cmd2m.Parameters.AddWithValue("@F_DIVISION", F_DIVISION == null ? DBNull.Value : (object)F_DIVISION);
                cmd2m.Parameters.AddWithValue("@F_REMARK", F_REMARK == null ? DBNull.Value : (object)F_REMARK);

                cmd2m.Parameters.AddWithValue("@TOT_DIS", TOT_DIS);
                cmd2m.Parameters.AddWithValue("@TOT_DIS_AMT", TOT_DIS_AMT);
                // A null F_DIAGNOSIS is stored as an empty string, not NULL, unlike the DBNull
                // mapping used for most other text fields above.
                cmd2m.Parameters.AddWithValue("@F_DIAGNOSIS", F_DIAGNOSIS == null ? "" : F_DIAGNOSIS);


                // The shipping value, its GST percentage and the three GST splits are written
                // exactly as given. Nothing here derives SHIP_CGST, SHIP_SGST or SHIP_IGST from
                // SHIP_VAL and SHIP_GST_PERC.
                cmd2m.Parameters.AddWithValue("@SHIP_VAL", SHIP_VAL);
                cmd2m.Parameters.AddWithValue("@SHIP_GST_PERC", SHIP_GST_PERC);
                cmd2m.Parameters.AddWithValue("@SHIP_CGST", SHIP_CGST);
                cmd2m.Parameters.AddWithValue("@SHIP_SGST", SHIP_SGST);
                cmd2m.Parameters.AddWithValue("@SHIP_IGST", SHIP_IGST);
                cmd2m.Parameters.AddWithValue("@PETNT_NAME", PETNT_NAME == null ? DBNull.Value : (object)PETNT_NAME);

                // The connection is held open only for this single statement and is closed
                // straight after, leaving con closed for the next method that uses it.
                con.Open();
                res = cmd2m.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                // Closes con in case the failure happened after Open, so the next call can open it
                // again. Closing a connection that is already closed has no effect. res keeps its
                // initial 0, which callers see as nothing updated.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return res;
        }

        /// <summary>
        /// Updates only the add/less adjustment columns, AMS_ID3 and the remark of the row with
        /// this ID, leaving totals and tax columns as they are.
        /// </summary>
        internal int ModifySBT_AddLess()
        {
            int res = 0;
            try
            {
                SqlCommand cmd2m = new SqlCommand("UPDATE SBT SET ADD_LESS=@ADD_LESS,AMS_ID3=@AMS_ID3,DBTCDT_ADDLESS=@DBTCDT_ADDLESS,F_REMARK=@F_REMARK WHERE ID=@ID", con);
                cmd2m.Parameters.AddWithValue("@ID", ID);
                cmd2m.Parameters.AddWithValue("@F_REMARK", F_REMARK == null ? DBNull.Value : (object)F_REMARK);
                cmd2m.Parameters.AddWithValue("@AMS_ID3", AMS_ID3 == null ? DBNull.Value : (object)AMS_ID3);
                // A null DBTCDT_ADDLESS becomes DBNull. Any other value is stored as its
                // ToString() text.
                cmd2m.Parameters.AddWithValue("@DBTCDT_ADDLESS", DBTCDT_ADDLESS == null ? DBNull.Value : (object)DBTCDT_ADDLESS.ToString());
                // ADD_LESS is passed without a null check, so it needs a value before this call.
                cmd2m.Parameters.AddWithValue("@ADD_LESS", ADD_LESS);
                
                con.Open();
                res = cmd2m.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return res;
        }


        /// <summary>
        /// Rewrites the bill total, rounding, remark, discount and diagnosis columns of one row.
        /// These are the only columns changed, whatever else the object holds.
        /// </summary>
        internal int modifyRetailSaleRemark()
        {
            int res = 0;
            try
            {
                SqlCommand cmd2m = new SqlCommand("UPDATE SBT SET BIL_TOT_AM=@BIL_TOT_AM,F_ROUND=@F_ROUND,F_REMARK=@F_REMARK,TOT_DIS=@TOT_DIS,TOT_DIS_AMT=@TOT_DIS_AMT,F_DIAGNOSIS=@F_DIAGNOSIS WHERE ID=@ID", con);
                cmd2m.Parameters.AddWithValue("@ID", ID);
                // Here a null remark is stored as an empty string, whereas ModifySBT,
                // ModifySBT_AddLess and ModifySBT_Courier store NULL. The same bill can therefore
                // hold either form depending on which method last wrote it.
                cmd2m.Parameters.AddWithValue("@F_REMARK", F_REMARK==null?"":F_REMARK);
                cmd2m.Parameters.AddWithValue("@TOT_DIS", TOT_DIS);
                cmd2m.Parameters.AddWithValue("@TOT_DIS_AMT", TOT_DIS_AMT);
                cmd2m.Parameters.AddWithValue("@F_DIAGNOSIS", F_DIAGNOSIS == null ? "" : F_DIAGNOSIS);


                // The total is replaced outright. Nothing here recomputes it from TOT_DIS or
                // TOT_DIS_AMT, so it is stored exactly as the caller set it.
                cmd2m.Parameters.AddWithValue("@BIL_TOT_AM", BIL_TOT_AM);
                cmd2m.Parameters.AddWithValue("@F_ROUND", F_ROUND);
              
                con.Open();
                res = cmd2m.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return res;
        }



        /// <summary>
        /// Updates only the order, transport and remark columns of the row with this ID. Amounts
        /// and tax columns are untouched, apart from the freight amount F_FRAMT.
        /// </summary>
        internal int ModifySBT_Courier()
        {
            int res = 0;
            try
            {
                SqlCommand cmd2m = new SqlCommand("UPDATE SBT SET F_ORDNO=@F_ORDNO,F_ORDTHU=@F_ORDTHU,F_ORDDT=@F_ORDDT,F_CARRIER=@F_CARRIER,F_GRNO=@F_GRNO,F_GRDT=@F_GRDT,F_PVTMARK=@F_PVTMARK,F_WEIGHT=@F_WEIGHT,F_FRAMT=@F_FRAMT,F_NOOFCASE=@F_NOOFCASE,F_REMARK=@F_REMARK WHERE ID=@ID", con);
                cmd2m.Parameters.AddWithValue("@ID", ID);
                cmd2m.Parameters.AddWithValue("@F_ORDNO", F_ORDNO == null ? DBNull.Value : (object)F_ORDNO);
                cmd2m.Parameters.AddWithValue("@F_ORDDT", F_ORDDT == null ? DBNull.Value : (object)F_ORDDT);
                cmd2m.Parameters.AddWithValue("@F_PVTMARK", F_PVTMARK == null ? DBNull.Value : (object)F_PVTMARK);
                cmd2m.Parameters.AddWithValue("@F_CARRIER", F_CARRIER == null ? DBNull.Value : (object)F_CARRIER);
                cmd2m.Parameters.AddWithValue("@F_GRNO", F_GRNO == null ? DBNull.Value : (object)F_GRNO);
                cmd2m.Parameters.AddWithValue("@F_GRDT", F_GRDT == null ? DBNull.Value : (object)F_GRDT);
                // F_NOOFCASE, F_WEIGHT and F_FRAMT have no null mapping, unlike the text fields
                // around them, so they need a value before this call.
                cmd2m.Parameters.AddWithValue("@F_NOOFCASE", F_NOOFCASE);
                cmd2m.Parameters.AddWithValue("@F_WEIGHT", F_WEIGHT);
                cmd2m.Parameters.AddWithValue("@F_FRAMT", F_FRAMT);
                cmd2m.Parameters.AddWithValue("@F_ORDTHU", F_ORDTHU == null ? DBNull.Value : (object)F_ORDTHU);
                cmd2m.Parameters.AddWithValue("@F_REMARK", F_REMARK == null ? DBNull.Value : (object)F_REMARK);
                

                con.Open();
                res = cmd2m.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return res;
        }

        
        /// <summary>
        /// Physically removes the bill row with this ID and returns 1 if it existed, 0 otherwise.
        /// Only the SBT table is touched by this statement.
        /// </summary>
        internal int DeleteSBT()
        {
            int result = 0;
            try
            {
                SqlCommand cmd2 = new SqlCommand("DELETE FROM SBT WHERE ID=@ID", con);
                cmd2.Parameters.AddWithValue("@ID", ID);
                con.Open();
                result = cmd2.ExecuteNonQuery();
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
        /// Marks a bill instead of deleting it: only F_CANCEL is changed, to the object's current
        /// value. The NonCancel selects below keep only rows where F_CANCEL is the text '0', so any
        /// other value hides the bill from them.
        /// </summary>
        internal int CancelBill()
        {
            int result = 0;
            try
            {
                SqlCommand cmd2 = new SqlCommand("UPDATE SBT SET F_CANCEL=@F_CANCEL WHERE ID=@ID", con);
                cmd2.Parameters.AddWithValue("@ID", ID);
                cmd2.Parameters.AddWithValue("@F_CANCEL",F_CANCEL);
                con.Open();
                result = cmd2.ExecuteNonQuery();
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
        /// Returns every column of all bills whose M_ID matches, with no date or cancel filter, so
        /// cancelled bills are included.
        /// </summary>
        internal System.Data.DataTable SelectAllSBT()
        {
            System.Data.DataTable dt=new DataTable();
            try
            {

                SqlCommand cmd2 = new SqlCommand("SELECT * FROM SBT WHERE M_ID=@M_ID", con);
                cmd2.Parameters.AddWithValue("@M_ID",M_ID);
                con.Open();
                SqlDataReader r = cmd2.ExecuteReader();
                // DataTable.Load takes its columns from the reader. With SELECT *, the table's
                // columns follow the current SBT table definition.
                dt.Load(r);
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
        /// Finds bills matching M_ID, BNAME_ID and the text form of BIL_TAXABL, dated strictly
        /// after F_DATE. With F_DATE set to the first of a month, bills dated on that first day are
        /// left out.
        /// </summary>
        internal System.Data.DataTable getSbtPurchaseImport()
        {
            System.Data.DataTable dt = new DataTable();
            try
            {

                SqlCommand cmd2 = new SqlCommand("SELECT * FROM SBT WHERE M_ID=@M_ID AND F_DATE>@F_DATE AND BNAME_ID=@BNAME_ID AND BIL_TAXABL=@BIL_TAXABL", con);
                cmd2.Parameters.AddWithValue("@M_ID", M_ID);
                cmd2.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd2.Parameters.AddWithValue("@BNAME_ID", BNAME_ID);
                cmd2.Parameters.AddWithValue("@BIL_TAXABL", BIL_TAXABL.ToString());
                con.Open();
                SqlDataReader r = cmd2.ExecuteReader();
                dt.Load(r);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                // Failures here go to the local error report instead of a message box, so the user
                // sees nothing and the caller simply gets an empty table.
                GstBilling.ErrorReporting.clsErrorReportToLocal.Report(ex.ToString());
            }
            return dt;
        }


        /// <summary>
        /// Returns non-cancelled bills dated on or after F_DATE. Unlike the OldSale and Outward
        /// lists, this column list also includes AMS_ID3, DBTCDT_ADDLESS, ADD_LESS, TCS1 and TCS75,
        /// so code reading those columns only works on this result.
        /// </summary>
        internal System.Data.DataTable SelectAllSBT_NonCancel()
        {
            System.Data.DataTable dt = new DataTable();
            try
            {

                // F_CANCEL is compared to the literal text '0', so a cancelled bill is any row
                // holding another value, including NULL.
                SqlCommand cmd2 = new SqlCommand("SELECT ID,M_ID,BNAME_ID,F_DATE,BILL_NO,AMS_ID,CASH_CRDT,BIL_TOT_AM,F_CST,F_PDAMT,BIL_TAXABL,F_CANCEL,F_COMP,F_CRAMT,F_CBAMT,F_DBAMT,F_TNETP,F_BILLTYPE,F_SPAMT,F_LASPDAMT,F_ROUND,F_ORDNO,F_ORDDT,F_PVTMARK,F_CARRIER,F_GRNO,F_GRDT,F_NOOFCASE,F_PCODE2,F_DOCT,F_NAME1,F_WEIGHT,F_QUOT,F_FRAMT,F_COMPANY,F_DUEDT,F_ACD,F_MCD,F_RCD,F_LCD,F_CHQAMT,F_CHQNO,F_CHQDT,F_ORDTHU,F_DBNO,F_CNDATE,F_FORM31,F_TQTY,F_AREA,F_DISC,F_SGSTAM0,F_CGST5,F_CGST12,F_CGST18,F_CGST28,F_SGST5,F_SGST12,F_SGST18,F_SGST28,F_TCSG5,F_TCSG12,F_TCSG18,F_TCSG28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28,F_CESSAMT,AMS_ID3,DBTCDT_ADDLESS,ADD_LESS,TCS1,TCS75 FROM SBT WHERE F_CANCEL='0' AND F_DATE>=@F_DATE", con);
                cmd2.Parameters.AddWithValue("@F_DATE", F_DATE);
                con.Open();
                SqlDataReader r = cmd2.ExecuteReader();
                dt.Load(r);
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
        /// Same bills as SelectAllSBT_NonCancel but dated strictly before F_DATE. For one F_DATE,
        /// for example the first of a month, the two methods split the non-cancelled rows with a
        /// non-null date without overlap: the 31st of the previous month lands here, the 1st lands
        /// there.
        /// </summary>
        internal System.Data.DataTable SelectAllSBT_NonCancel_OldSale()
        {
            System.Data.DataTable dt = new DataTable();
            try
            {

                SqlCommand cmd2 = new SqlCommand("SELECT ID,M_ID,BNAME_ID,F_DATE,BILL_NO,AMS_ID,CASH_CRDT,BIL_TOT_AM,F_CST,F_PDAMT,BIL_TAXABL,F_CANCEL,F_COMP,F_CRAMT,F_CBAMT,F_DBAMT,F_TNETP,F_BILLTYPE,F_SPAMT,F_LASPDAMT,F_ROUND,F_ORDNO,F_ORDDT,F_PVTMARK,F_CARRIER,F_GRNO,F_GRDT,F_NOOFCASE,F_PCODE2,F_DOCT,F_NAME1,F_WEIGHT,F_QUOT,F_FRAMT,F_COMPANY,F_DUEDT,F_ACD,F_MCD,F_RCD,F_LCD,F_CHQAMT,F_CHQNO,F_CHQDT,F_ORDTHU,F_DBNO,F_CNDATE,F_FORM31,F_TQTY,F_AREA,F_DISC,F_SGSTAM0,F_CGST5,F_CGST12,F_CGST18,F_CGST28,F_SGST5,F_SGST12,F_SGST18,F_SGST28,F_TCSG5,F_TCSG12,F_TCSG18,F_TCSG28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28,F_CESSAMT FROM SBT WHERE F_CANCEL='0' AND F_DATE<@F_DATE", con);
                cmd2.Parameters.AddWithValue("@F_DATE", F_DATE);
                con.Open();
                SqlDataReader r = cmd2.ExecuteReader();
                dt.Load(r);
                con.Close();
            }
            catch
            {
                // The bare catch discards the exception after closing con, so an empty table can
                // mean either no rows or a failed query.
                con.Close();
                
            }
            return dt;
        }



        /// <summary>
        /// Non-cancelled bills on or after F_DATE whose F_BILLTYPE equals one of the two
        /// outward-services constants from clsSbtEntryMember. All other bill types are excluded.
        /// </summary>
        internal System.Data.DataTable SelectAllSBT_NonCancel_Outward()
        {
            System.Data.DataTable dt = new DataTable();
            try
            {
 
                SqlCommand cmd2 = new SqlCommand("SELECT ID,M_ID,BNAME_ID,F_DATE,BILL_NO,AMS_ID,CASH_CRDT,BIL_TOT_AM,F_CST,F_PDAMT,BIL_TAXABL,F_CANCEL,F_COMP,F_CRAMT,F_CBAMT,F_DBAMT,F_TNETP,F_BILLTYPE,F_SPAMT,F_LASPDAMT,F_ROUND,F_ORDNO,F_ORDDT,F_PVTMARK,F_CARRIER,F_GRNO,F_GRDT,F_NOOFCASE,F_PCODE2,F_DOCT,F_NAME1,F_WEIGHT,F_QUOT,F_FRAMT,F_COMPANY,F_DUEDT,F_ACD,F_MCD,F_RCD,F_LCD,F_CHQAMT,F_CHQNO,F_CHQDT,F_ORDTHU,F_DBNO,F_CNDATE,F_FORM31,F_TQTY,F_AREA,F_DISC,F_SGSTAM0,F_CGST5,F_CGST12,F_CGST18,F_CGST28,F_SGST5,F_SGST12,F_SGST18,F_SGST28,F_TCSG5,F_TCSG12,F_TCSG18,F_TCSG28,F_IGSTAM5,F_IGST5,F_IGSTAM12,F_IGST12,F_IGSTAM18,F_IGST18,F_IGSTAM28,F_IGST28,F_CESSAMT FROM SBT WHERE F_CANCEL='0' AND F_DATE>=@F_DATE AND (F_BILLTYPE=@F_BILLTYPE_LOCAL OR F_BILLTYPE=@F_BILLTYPE_IGST  )", con);
                cmd2.Parameters.AddWithValue("@F_DATE", F_DATE);
                // Both constants are sent as their ToString() text, the same way ModifySBT writes
                // F_BILLTYPE, so the comparison is between text values.
                cmd2.Parameters.AddWithValue("@F_BILLTYPE_LOCAL", AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_LOCAL.ToString());
                cmd2.Parameters.AddWithValue("@F_BILLTYPE_IGST", AppClass.clsSbtEntryMember.F_BILLTYPE_OUTWARD_SERVICES_IGST.ToString());
                con.Open();
                SqlDataReader r = cmd2.ExecuteReader();
                dt.Load(r);
                con.Close();
            }
            catch
            {
                // As in the OldSale query, the error is swallowed after closing con and the caller
                // receives an empty table.
                con.Close();

            }
            return dt;
        }
       
    }
}
