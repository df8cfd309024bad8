/*
 * Holds one machine and business registration record in public fields and inserts it as a row in
 * GSTBILL_SYSINFO over an online SQL connection. The caller fills the fields and then calls
 * SaveSYSINFO, which returns the new row's ID. If the insert fails, the error goes to the local
 * error report and the method returns 0.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace GstBilling.DbClassOnline
{
    public class SYSINFO_ONLINE
    {
        /// <summary>
        /// The connection is taken from clsOnlineConMgr when the object is constructed. SaveSYSINFO
        /// opens it just before the insert and closes it afterwards.
        /// </summary>
        SqlConnection con = clsOnlineConMgr.GetConnecion();
        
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
        public string TYP;
        public bool IS_ACT;

        internal int SaveSYSINFO()
        {
            int _Id = 0;
            try
            {
                // OUTPUT INSERTED.ID returns the identity of the new row as the scalar result.
                // Parameters are matched by name, so the order of the AddWithValue calls below
                // does not need to follow the column list.
                SqlCommand objCmd = new SqlCommand("INSERT INTO GSTBILL_SYSINFO(IS_ACT,TYP,F_DATE,PROCESSOR_ID,HDD_SERIAL,OS_NAME,MAC,COMP_NAME,BNAME,ADR,CITY,DIST,MOBILE,F_GSTIN) output INSERTED.ID VALUES(@IS_ACT,@TYP,@F_DATE,@PROCESSOR_ID,@HDD_SERIAL,@OS_NAME,@MAC,@COMP_NAME,@BNAME,@ADR,@CITY,@DIST,@MOBILE,@F_GSTIN)", con);
                objCmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                objCmd.Parameters.AddWithValue("@PROCESSOR_ID", PROCESSOR_ID);
                objCmd.Parameters.AddWithValue("@HDD_SERIAL", HDD_SERIAL);
                objCmd.Parameters.AddWithValue("@OS_NAME", OS_NAME);
                objCmd.Parameters.AddWithValue("@MAC", MAC);
                objCmd.Parameters.AddWithValue("@COMP_NAME", COMP_NAME);
                objCmd.Parameters.AddWithValue("@BNAME", BNAME);
                objCmd.Parameters.AddWithValue("@ADR", ADR);
                objCmd.Parameters.AddWithValue("@CITY", CITY);
                objCmd.Parameters.AddWithValue("@DIST", DIST);
                objCmd.Parameters.AddWithValue("@MOBILE", MOBILE);
                objCmd.Parameters.AddWithValue("@F_GSTIN", F_GSTIN);
                objCmd.Parameters.AddWithValue("@TYP", TYP);
                objCmd.Parameters.AddWithValue("@IS_ACT", IS_ACT); 
                
                con.Open();
                // The (int) cast needs the ID column to come back as an SQL int. Any other type
                // throws, and the catch handles it like any other failure.
                _Id = (int)objCmd.ExecuteScalar();
                con.Close();

            }
            catch (Exception ex)
            {   
                // The connection is closed here as well, so a failed Open or ExecuteScalar does
                // not leave it open. _Id stays 0 in that case.
                con.Close();
                GstBilling.ErrorReporting.clsErrorReportToLocal.Report(ex.ToString());
            }
            return _Id;

        }




    }
}
