/*
 * Maps rows of the SYSINFO table to the public fields of an instance and back. Each method opens
 * the instance's single connection, runs one command built from the fields, and closes it again.
 * Any exception is swallowed after closing, and the method returns its default: 0, an empty or
 * partly filled table, or null. Callers set ID before the ID-filtered methods, or set PROCESSOR_ID
 * and HDD_SERIAL before getId_By_ProccessIdorHddId, which fills ID for later calls.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace GstBilling.DbClass
{
    public class SYSINFO_LOCAL
    {
        public int ID;
        public DateTime F_DATE;
        public string PROCESSOR_ID;
        public string HDD_SERIAL;
        public string OS_NAME;
        public string MAC;
        public string COMP_NAME;
        public string BNAME;
        public string ADR;
        public string CITY;
        public string DIST;
        public string MOBILE;
        public string F_GSTIN;
        /// <summary>
        /// IS_ONNET and ONNET_ID are written only by SaveSYSINFO and updateOnnetId and read only by
        /// getIsOnNet_OnnetId. The other update and select methods leave them out.
        /// </summary>
        public bool IS_ONNET;
        public int? ONNET_ID;
        public DateTime? LAST_EXE_DT;

        /// <summary>
        /// Created once per instance and reused by every method. Calls on one instance must not
        /// overlap, because opening an already open SqlConnection throws.
        /// </summary>
        private SqlConnection con = clsConMgr.GetConnecion();

        #region SaveSYSINFO
        internal int SaveSYSINFO()
        {
            int F_RES = 0;
            try
            {
                // The OUTPUT INSERTED.ID clause returns the inserted row's ID as the scalar
                // result.
                SqlCommand cmd = new SqlCommand("INSERT INTO SYSINFO(LAST_EXE_DT,IS_ONNET,ONNET_ID,F_DATE,PROCESSOR_ID,HDD_SERIAL,OS_NAME,MAC,COMP_NAME,BNAME,ADR,CITY,DIST,MOBILE,F_GSTIN) output INSERTED.ID VALUES(@LAST_EXE_DT,@IS_ONNET,@ONNET_ID,@F_DATE,@PROCESSOR_ID,@HDD_SERIAL,@OS_NAME,@MAC,@COMP_NAME,@BNAME,@ADR,@CITY,@DIST,@MOBILE,@F_GSTIN)", con);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@PROCESSOR_ID", PROCESSOR_ID);
                cmd.Parameters.AddWithValue("@HDD_SERIAL", HDD_SERIAL);
                cmd.Parameters.AddWithValue("@OS_NAME", OS_NAME);
                cmd.Parameters.AddWithValue("@MAC", MAC);
                cmd.Parameters.AddWithValue("@COMP_NAME", COMP_NAME);
                cmd.Parameters.AddWithValue("@BNAME", BNAME);
                cmd.Parameters.AddWithValue("@ADR", ADR);
                cmd.Parameters.AddWithValue("@CITY", CITY);
                cmd.Parameters.AddWithValue("@DIST", DIST);
                cmd.Parameters.AddWithValue("@MOBILE", MOBILE);
                cmd.Parameters.AddWithValue("@F_GSTIN", F_GSTIN);
                cmd.Parameters.AddWithValue("@IS_ONNET", IS_ONNET);
                // A null int? boxes to null, which ADO.NET treats as a missing parameter, so
                // DBNull.Value is passed to store SQL NULL.
                cmd.Parameters.AddWithValue("@ONNET_ID", (ONNET_ID == null) ? (object)DBNull.Value : ONNET_ID);
                cmd.Parameters.AddWithValue("@LAST_EXE_DT", LAST_EXE_DT);
                con.Open();
                // The cast expects an int ID column. If any step throws, the catch closes the
                // connection and 0 is returned.
                F_RES = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                // The exception is discarded, so callers see only the 0 result.
                con.Close();
            }
            return F_RES;
        }
        #endregion

        #region ModifySYSINFO
        /// <summary>
        /// Rewrites every column except IS_ONNET and ONNET_ID for the row matching ID. It returns
        /// the affected-row count, which is 0 when no row matches or on error.
        /// </summary>
        internal int ModifySYSINFO()
        {
            int F_RES = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("UPDATE SYSINFO SET LAST_EXE_DT=@LAST_EXE_DT,F_DATE=@F_DATE,PROCESSOR_ID=@PROCESSOR_ID,HDD_SERIAL=@HDD_SERIAL,OS_NAME=@OS_NAME,MAC=@MAC,COMP_NAME=@COMP_NAME,BNAME=@BNAME,ADR=@ADR,CITY=@CITY,DIST=@DIST,MOBILE=@MOBILE,F_GSTIN=@F_GSTIN WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@PROCESSOR_ID", PROCESSOR_ID);
                cmd.Parameters.AddWithValue("@HDD_SERIAL", HDD_SERIAL);
                cmd.Parameters.AddWithValue("@OS_NAME", OS_NAME);
                cmd.Parameters.AddWithValue("@MAC", MAC);
                cmd.Parameters.AddWithValue("@COMP_NAME", COMP_NAME);
                cmd.Parameters.AddWithValue("@BNAME", BNAME);
                cmd.Parameters.AddWithValue("@ADR", ADR);
                cmd.Parameters.AddWithValue("@CITY", CITY);
                cmd.Parameters.AddWithValue("@DIST", DIST);
                cmd.Parameters.AddWithValue("@MOBILE", MOBILE);
                cmd.Parameters.AddWithValue("@F_GSTIN", F_GSTIN);
                cmd.Parameters.AddWithValue("@LAST_EXE_DT", LAST_EXE_DT);
                con.Open();
                F_RES = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
            }
            return F_RES;
        }
        #endregion

        #region updateLastExeDateToDb
        internal int updateLastExeDateToDb()
        {
            int F_RES = 0;
            try
            {
                // With no WHERE clause this sets LAST_EXE_DT on every row, and the return value is
                // the total row count updated.
                SqlCommand cmd = new SqlCommand("UPDATE SYSINFO SET LAST_EXE_DT=@LAST_EXE_DT", con);
                cmd.Parameters.AddWithValue("@LAST_EXE_DT", LAST_EXE_DT);
                con.Open();
                F_RES = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
            }
            return F_RES;
        }
        #endregion

        #region DeleteSYSINFO
        internal int DeleteSYSINFO()
        {
            int F_RES = 0;
            try
            {
                // Returns 1 when the row existed, and 0 when it did not or when the delete threw.
                SqlCommand cmd = new SqlCommand("DELETE FROM SYSINFO WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                F_RES = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
            }
            return F_RES;
        }
        #endregion

        #region SelectAllSYSINFO
        /// <summary>
        /// On error the table is returned as far as it got, which may be empty.
        /// </summary>
        internal System.Data.DataTable SelectAllSYSINFO()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,F_DATE,PROCESSOR_ID,HDD_SERIAL,OS_NAME,MAC,COMP_NAME,BNAME,ADR,CITY,DIST,MOBILE,F_GSTIN,LAST_EXE_DT FROM SYSINFO", con);
                con.Open();
                SqlDataReader res = cmd.ExecuteReader();
                dt.Load(res);
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
            }
            return dt;
        }
        #endregion

        #region GetSYSINFODetailByID
        internal void GetSYSINFODetailByID()
        {
            try
            {
                // Read's result is not checked. With no matching row, the first res access throws
                // before any field changes, and the catch leaves all fields as they were.
                SqlCommand cmd = new SqlCommand("SELECT ID,F_DATE,PROCESSOR_ID,HDD_SERIAL,OS_NAME,MAC,COMP_NAME,BNAME,ADR,CITY,DIST,MOBILE,F_GSTIN,LAST_EXE_DT FROM SYSINFO WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader res = cmd.ExecuteReader();
                res.Read();
                // Columns are read by position, so this order must match the SELECT list above.
                F_DATE = (DateTime)res[1];
                PROCESSOR_ID = res[2].ToString();
                HDD_SERIAL = res[3].ToString();
                OS_NAME = res[4].ToString();
                MAC = res[5].ToString();
                COMP_NAME = res[6].ToString();
                BNAME = res[7].ToString();
                ADR = res[8].ToString();
                CITY = res[9].ToString();
                DIST = res[10].ToString();
                MOBILE = res[11].ToString();
                F_GSTIN = res[12].ToString();
                // A NULL LAST_EXE_DT becomes null rather than throwing.
                LAST_EXE_DT = (res[13] != System.DBNull.Value) ? (DateTime?)res[13] : (DateTime?)null;
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
            }
        }
        #endregion
        
        #region getId_By_ProccessIdorHddId
        internal void getId_By_ProccessIdorHddId()
        {
            try
            {
                // Matches a row on either identifier. When several rows match, ExecuteScalar takes
                // the first row returned.
                SqlCommand cmd = new SqlCommand("SELECT ID FROM SYSINFO WHERE PROCESSOR_ID=@PROCESSOR_ID OR HDD_SERIAL=@HDD_SERIAL", con);
                cmd.Parameters.AddWithValue("@PROCESSOR_ID", PROCESSOR_ID);
                cmd.Parameters.AddWithValue("@HDD_SERIAL", HDD_SERIAL);
                con.Open();
                object res = cmd.ExecuteScalar();
                con.Close();
                // ExecuteScalar gives null when no row exists, and both that and DBNull leave ID
                // as 0, meaning not found.
                if (res != null)
                    ID = ((res).GetType() != typeof(System.DBNull)) ? (int)res : 0;
                else
                    ID = 0;
            }
            catch (Exception ex)
            {
                con.Close();
            }
        }
        #endregion

        #region getIsOnNet_OnnetId
        internal void getIsOnNet_OnnetId()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT IS_ONNET,ONNET_ID FROM SYSINFO WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader res = cmd.ExecuteReader();
                res.Read();
                // A missing row or a NULL IS_ONNET throws here, so neither field is updated.
                IS_ONNET = (bool)res[0];
                ONNET_ID = (res[1] != System.DBNull.Value) ? (int?)Convert.ToInt32(res[1]) : (int?)null;
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
            }
        }
        #endregion

        #region updateOnnetId
        internal int updateOnnetId()
        {
            int F_RES = 0;
            try
            {
                // Updates only the two network fields of row ID and returns the affected-row
                // count.
                SqlCommand cmd = new SqlCommand("UPDATE SYSINFO SET IS_ONNET=@IS_ONNET,ONNET_ID=@ONNET_ID WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                cmd.Parameters.AddWithValue("@IS_ONNET", IS_ONNET);
                cmd.Parameters.AddWithValue("@ONNET_ID", (ONNET_ID == null) ? (object)DBNull.Value : ONNET_ID);
                con.Open();
                F_RES = cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
            }
            return F_RES;
        }
        #endregion

        #region getMaxLastExeDate
        internal DateTime? getMaxLastExeDate()
        {
            DateTime? LAST_DT = null;
            try
            {
                SqlDataReader res;
                // MAX always yields one row, and its value is NULL when the table is empty or
                // every LAST_EXE_DT is NULL, which maps to a null result.
                SqlCommand cmd = new SqlCommand("SELECT MAX(LAST_EXE_DT) FROM SYSINFO", con);
                con.Open();
                res = cmd.ExecuteReader();
                res.Read();
                if (res.HasRows == true && res[0] != System.DBNull.Value)
                    LAST_DT = (DateTime)res[0];
                else
                    LAST_DT = null;
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
            }
            return LAST_DT;
        }
        #endregion

    }
}
