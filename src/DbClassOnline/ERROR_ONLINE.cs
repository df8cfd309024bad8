/*
 * Inserts one error record into GSTBILL_ERROR, logging any failure locally instead of throwing.
 */
using System;
using System.Data.SqlClient;
using GstBilling.ErrorReporting;


namespace GstBilling.DbClassOnline
{
   public class ERROR_ONLINE
    {
        /// <summary>
        /// Fetched when the object is created, then opened and closed inside SaveERROR.
        /// </summary>
        private SqlConnection con = clsOnlineConMgr.GetConnecion();
        public int ID;

        public int SYSINF_ID;
        public DateTime F_DATE;
        public string ERR;
        public bool IS_ACTIVE;
        public DateTime? F_SOLVE_DT;
        public string F_REMARK;

       /// <summary>
       /// Returns the rows affected (normally 1), or 0 if any step throws; ID, F_SOLVE_DT and
       /// F_REMARK are not written.
       /// </summary>
       internal int SaveERROR()
        {
            int result = 0;
            try
            {
         
                SqlCommand cmd = new SqlCommand("INSERT INTO GSTBILL_ERROR(SYSINF_ID,F_DATE,ERR,IS_ACTIVE) VALUES(@SYSINF_ID,@F_DATE,@ERR,@IS_ACTIVE)", con);
                cmd.Parameters.AddWithValue("@SYSINF_ID", SYSINF_ID);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@ERR", ERR);
                cmd.Parameters.AddWithValue("@IS_ACTIVE", IS_ACTIVE);

                con.Open();
                result = cmd.ExecuteNonQuery();
                con.Close();


            }
            catch (Exception EXP)
            {
                // Closing here keeps the connection from staying open when Open succeeded but the
                // insert failed.
                con.Close();
                clsErrorReportToLocal.Report(EXP.ToString());
            }

            return result;
        }
    }
}
