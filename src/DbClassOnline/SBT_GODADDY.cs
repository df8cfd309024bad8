/*
 * Maps rows of the SBT table, reached through the connection from clsOnlineConMgr, to public
 * fields and runs one parameterized statement per call. The calls cover an insert that returns the
 * new key, full and partial updates, a delete, a load into this object's fields, a key lookup by
 * four columns, and two report joins with BNAME. Callers set the fields a method reads, call it,
 * and then use its return value. For GetSBTDetailByID and getIdByMultiSearch, they read the fields
 * it fills instead. Failures go to clsErrorReportToLocal.Report, except in DeleteSBT, which drops
 * them. In either case the caller sees 0, an empty table or unchanged fields rather than an
 * exception.
 */
using System;
using ios = System.IO;
using xml = System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling;

namespace GstBilling.DbClassOnline
{
    public class SBT_GODADDY
    {
        public int ID;
        /// <summary>
        /// Both joins compare this value with BNAME.N_GSTIN, so it is stored as a string rather
        /// than a numeric key.
        /// </summary>
        public string BNAME_ID;
        public DateTime? F_DATE;
        public string BILL_NO;
        public decimal BIL_TOT_AMT;
        /// <summary>
        /// N_GSTIN is the filter for the two report queries and is separate from BNAME_ID.
        /// </summary>
        public string N_GSTIN;

        public string SPT;
        public DateTime? CRDT;
        /// <summary>
        /// A NULL stored in this column is read as false by GetSBTDetailByID. The notification
        /// query also lets NULL match.
        /// </summary>
        public bool IS_NOTFID;
        /// <summary>
        /// The connection is created once per instance and reused. Each method opens it and closes
        /// it in both the success and catch paths, because opening an already open connection
        /// throws.
        /// </summary>
        private SqlConnection con = clsOnlineConMgr.GetConnecion();

        /// <summary>
        /// Inserts the fields and returns the key that SQL Server generated, taken from OUTPUT
        /// INSERTED.ID through ExecuteScalar. It returns 0 on failure, so 0 means not saved. The ID
        /// field itself is not updated.
        /// </summary>
        internal int SaveSBT()
        {
            int result = 0;
            try
            {
                SqlCommand com = new SqlCommand("INSERT INTO SBT(IS_NOTFID,BNAME_ID,F_DATE,BILL_NO,BIL_TOT_AMT,N_GSTIN,SPT,CRDT) output INSERTED.ID VALUES(@IS_NOTFID,@BNAME_ID,@F_DATE,@BILL_NO,@BIL_TOT_AMT,@N_GSTIN,@SPT,@CRDT)", con);
                com.Parameters.AddWithValue("@BNAME_ID", this.BNAME_ID);
                // Casting to object before ?? lets a null DateTime? become DBNull.Value, which is
                // how a SqlParameter sends SQL NULL.
                com.Parameters.AddWithValue("@F_DATE", (object)this.F_DATE ?? DBNull.Value);
                com.Parameters.AddWithValue("@BILL_NO", this.BILL_NO);
                com.Parameters.AddWithValue("@BIL_TOT_AMT", this.BIL_TOT_AMT);
                com.Parameters.AddWithValue("@N_GSTIN", this.N_GSTIN );
                com.Parameters.AddWithValue("@SPT", this.SPT);
                com.Parameters.AddWithValue("@CRDT", (object)this.CRDT ?? DBNull.Value);
                com.Parameters.AddWithValue("@IS_NOTFID", this.IS_NOTFID);
                con.Open();
                // This cast needs the ID column to come back as int. Any other type throws
                // InvalidCastException, which the catch reports, and result stays 0.
                result = (Int32)com.ExecuteScalar();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                ErrorReporting.clsErrorReportToLocal.Report(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Rewrites every column of the row whose key is ID. It returns the affected-row count,
        /// which is 0 when the ID does not exist or the command fails.
        /// </summary>
        internal int ModifySBT()
        {
            int result = 0;
            try
            {
                SqlCommand com = new SqlCommand("UPDATE SBT SET IS_NOTFID=@IS_NOTFID, BNAME_ID=@BNAME_ID,F_DATE=@F_DATE,BILL_NO=@BILL_NO,BIL_TOT_AMT=@BIL_TOT_AMT,N_GSTIN=@N_GSTIN,SPT=@SPT,CRDT=@CRDT WHERE ID=@ID", con);
                com.Parameters.AddWithValue("@ID", this.ID);
                com.Parameters.AddWithValue("@BNAME_ID", this.BNAME_ID);
                com.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                com.Parameters.AddWithValue("@BILL_NO", this.BILL_NO);
                com.Parameters.AddWithValue("@BIL_TOT_AMT", this.BIL_TOT_AMT);
                com.Parameters.AddWithValue("@N_GSTIN", this.N_GSTIN);
                com.Parameters.AddWithValue("@SPT", this.SPT);
                com.Parameters.AddWithValue("@CRDT", this.CRDT);
                com.Parameters.AddWithValue("@IS_NOTFID", this.IS_NOTFID);
                con.Open();
                result = com.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                ErrorReporting.clsErrorReportToLocal.Report(e.ToString());
            }
            return result;
        }
        /// <summary>
        /// Changes only IS_NOTFID for the given ID and leaves the other columns alone, so the row
        /// need not be loaded first.
        /// </summary>
        internal int updateNotify()
        {
            int result = 0;
            try
            {
                SqlCommand com = new SqlCommand("UPDATE SBT SET IS_NOTFID=@IS_NOTFID WHERE ID=@ID", con);
                com.Parameters.AddWithValue("@ID", this.ID);
                com.Parameters.AddWithValue("@IS_NOTFID", this.IS_NOTFID);
                con.Open();
                result = com.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                ErrorReporting.clsErrorReportToLocal.Report(e.ToString());
            }
            return result;
        }
        /// <summary>
        /// Deletes by key and returns 1 or 0. Any exception is absorbed without a report, so a
        /// failure returns the same 0 as a missing ID.
        /// </summary>
        internal int DeleteSBT()
        {
            int result = 0;
            try
            {
                SqlCommand com = new SqlCommand("DELETE FROM SBT WHERE ID=@ID", con);
                com.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                result = com.ExecuteNonQuery();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns every SBT row whose BNAME_ID matches, with all columns, in no guaranteed order.
        /// </summary>
        internal DataTable SelectAllSBT_ByBnameId()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand com = new SqlCommand("SELECT * FROM SBT WHERE BNAME_ID=@BNAME_ID", con);
                com.Parameters.AddWithValue("@BNAME_ID", this.BNAME_ID);
                con.Open();
                var dr = com.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                ErrorReporting.clsErrorReportToLocal.Report(e.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Fills this object from the row whose key is ID, mapping each column by its position. The
        /// SELECT list order and the indexes below must change together.
        /// </summary>
        internal void GetSBTDetailByID()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,BNAME_ID,F_DATE,BILL_NO,BIL_TOT_AMT,N_GSTIN,SPT,CRDT,IS_NOTFID FROM SBT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", this.ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                // If no row matches, Read returns false and this first column access throws. The
                // catch reports it before any field has been assigned.
                this.BNAME_ID = dr[1].ToString();
                this.F_DATE = dr[2] == DBNull.Value ? (DateTime?)null : (DateTime?)dr[2];
                this.BILL_NO = dr[3].ToString();
                this.BIL_TOT_AMT = (decimal)dr[4];
                this.N_GSTIN = dr[5].ToString();
                this.SPT = dr[6].ToString();
                this.CRDT = dr[7] == DBNull.Value ? (DateTime?)null : (DateTime?)dr[7];
                // A NULL in this column reads as false instead of failing the cast.
                this.IS_NOTFID = (dr[8] != DBNull.Value && (bool)dr[8]);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                ErrorReporting.clsErrorReportToLocal.Report(e.ToString());
            }
        }

        /// <summary>
        /// Sets ID to the key of a row that matches all four fields, or to 0 when none does.
        /// ExecuteScalar gives null when there are no rows and DBNull when the value is NULL, and
        /// both map to 0. With several matches it takes the first row returned, and without ORDER
        /// BY which row that is is not fixed.
        /// </summary>
        internal void getIdByMultiSearch()
        {
            try
            {
                SqlCommand com = new SqlCommand("SELECT ID FROM SBT WHERE BNAME_ID=@BNAME_ID AND F_DATE=@F_DATE AND BILL_NO=@BILL_NO AND N_GSTIN=@N_GSTIN", con);
                com.Parameters.AddWithValue("@BNAME_ID", this.BNAME_ID);
                com.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                com.Parameters.AddWithValue("@BILL_NO", this.BILL_NO);
                com.Parameters.AddWithValue("@N_GSTIN", this.N_GSTIN);
                con.Open();
                var i = com.ExecuteScalar();
                con.Close();
                if (i != null)
                {
                    if (i.GetType() != typeof(DBNull))
                    {
                        this.ID = (Int32)i;
                    }
                    else this.ID = 0;
                }
                else this.ID = 0;
            }
            catch (Exception e)
            {
                // On failure ID keeps whatever value it had before the call; it is not reset to 0.
                con.Close();
                ErrorReporting.clsErrorReportToLocal.Report(e.ToString());
            }
        }

        /// <summary>
        /// Lists rows for N_GSTIN dated on or after F_DATE whose IS_NOTFID is NULL or equals the
        /// given flag. Rows join BNAME where BNAME.N_GSTIN = SBT.BNAME_ID, so an SBT row with no
        /// matching BNAME is left out. An SBT row appears once for each matching BNAME row.
        /// </summary>
        internal DataTable getAllSaleAginstMe_ByNofication()
        {
            DataTable dt = new DataTable();
            try
            {
               // ADR joins name, address and city, so "A", "B", "C" gives "A, B,C". Under SQL
               // Server's default null handling, a NULL in any of the three makes ADR NULL. F_DATE
               // comes back as dd/mm/yyyy text (style 103), so sorting on it is textual.
               SqlCommand com = new SqlCommand("SELECT  BNAME.ID, SBT.ID AS SBT_ID, (BNAME.N_NAME+', '+BNAME.N_ADR+','+BNAME.N_CITY) AS ADR, BNAME.N_GSTIN, BNAME.N_MOBILE, CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, SBT.BILL_NO, SBT.BIL_TOT_AMT, SBT.SPT, SBT.CRDT FROM BNAME INNER JOIN SBT ON BNAME.N_GSTIN = SBT.BNAME_ID WHERE SBT.N_GSTIN=@N_GSTIN AND F_DATE>=@F_DATE AND (IS_NOTFID IS NULL OR IS_NOTFID=@IS_NOTFID)",con);
                com.Parameters.AddWithValue("@N_GSTIN", this.N_GSTIN);
                com.Parameters.AddWithValue("@F_DATE", this.F_DATE);
                com.Parameters.AddWithValue("@IS_NOTFID", this.IS_NOTFID);
                con.Open();
                var dr = com.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                ErrorReporting.clsErrorReportToLocal.Report(e.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Lists distinct bills for N_GSTIN, joined to BNAME the same way. SPT!='' drops rows whose
        /// SPT is empty, and also rows where it is NULL, because a comparison with NULL is never
        /// true. SBT_ID is in the select list, so DISTINCT only collapses rows that the join
        /// repeats.
        /// </summary>
        internal DataTable getAllBillAginstMe()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand com = new SqlCommand("SELECT DISTINCT BNAME.N_NAME,BNAME.N_GSTIN,CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE,SBT.BILL_NO,SBT.BIL_TOT_AMT,SBT.ID AS SBT_ID FROM BNAME INNER JOIN SBT ON BNAME.N_GSTIN=SBT.BNAME_ID WHERE SBT.N_GSTIN=@N_GSTIN AND SPT!=''", con);
                com.Parameters.AddWithValue("@N_GSTIN", this.N_GSTIN);
                con.Open();
                var dr = com.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception e)
            {
                con.Close();
                ErrorReporting.clsErrorReportToLocal.Report(e.ToString());
            }
            return dt;
        }
    }
}
