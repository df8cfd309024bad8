/*
 * Reads and writes the BNAME table through the connection given by clsOnlineConMgr. Its public
 * fields mirror a row, including firm details, machine details and activity dates. SaveBNAME
 * inserts the fields and returns the new ID, and GetBNAMEDetailByID loads the fields from ID. The
 * two lookups set ID from GSTIN plus type, or from name plus type, and set it to 0 when nothing is
 * found. Errors close the connection and go to clsErrorReportToLocal.Report, with no message box.
 */
using System;

namespace GstBilling.DbClassOnline
{
  public class BNAME_GODADDY
    {
       /// <summary>
       /// Created once per instance and shared by all of its methods.
       /// </summary>
       System.Data.SqlClient.SqlConnection con = clsOnlineConMgr.GetConnecion();
        public int ID;
        public string N_NAME;
        public string N_ADR;
        public string N_CITY;
        public string N_DIST;
        public string N_GSTIN;
        public string N_MOBILE;
        public DateTime N_CRDT;
        public string TYP;
        public string N_PHOFF;
        public string PROCESSOR_ID;
        public string HDD_SERIAL;
        public string OS_NAME;
        public string MAC;
        public string COMP_NAME;
        public bool IS_ACT;
        public DateTime? EXE_DT;
        public DateTime? LCK_DT;
        public bool IS_CLOUD;
        internal int SaveBNAME()
        {
            int ret = 0;
            try
            {
                // OUTPUT INSERTED.ID returns the new row's ID through ExecuteScalar, and the (int)
                // cast there requires the ID column to be an int; the parameters bind by name, so
                // the order of the AddWithValue calls does not matter.
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO BNAME(EXE_DT,LCK_DT,IS_ACT,PROCESSOR_ID,HDD_SERIAL,OS_NAME,MAC,COMP_NAME,TYP,N_PHOFF,N_NAME,N_ADR,N_CITY,N_DIST,N_GSTIN,N_MOBILE,N_CRDT)  output INSERTED.ID VALUES(@EXE_DT,@LCK_DT,@IS_ACT,@PROCESSOR_ID,@HDD_SERIAL,@OS_NAME,@MAC,@COMP_NAME,@TYP,@N_PHOFF,@N_NAME,@N_ADR,@N_CITY,@N_DIST,@N_GSTIN,@N_MOBILE,@N_CRDT)", con);
                cmd.Parameters.AddWithValue("@N_NAME", N_NAME);
                cmd.Parameters.AddWithValue("@N_ADR", N_ADR);
                cmd.Parameters.AddWithValue("@N_CITY", N_CITY);
                cmd.Parameters.AddWithValue("@N_DIST", N_DIST);
                cmd.Parameters.AddWithValue("@N_GSTIN", N_GSTIN);
                cmd.Parameters.AddWithValue("@N_MOBILE", N_MOBILE);
                cmd.Parameters.AddWithValue("@N_CRDT", N_CRDT);
                cmd.Parameters.AddWithValue("@TYP", TYP);
                cmd.Parameters.AddWithValue("@N_PHOFF", N_PHOFF);
                cmd.Parameters.AddWithValue("@PROCESSOR_ID", PROCESSOR_ID);
                cmd.Parameters.AddWithValue("@HDD_SERIAL", HDD_SERIAL);
                cmd.Parameters.AddWithValue("@OS_NAME", OS_NAME);
                cmd.Parameters.AddWithValue("@MAC", MAC);
                cmd.Parameters.AddWithValue("@COMP_NAME", COMP_NAME);
                cmd.Parameters.AddWithValue("@IS_ACT", IS_ACT);
                // Null EXE_DT or LCK_DT values are stored as DBNull.
                cmd.Parameters.AddWithValue("@EXE_DT", EXE_DT.HasValue ? EXE_DT : (object)DBNull.Value);
                cmd.Parameters.AddWithValue("@LCK_DT", LCK_DT.HasValue ? LCK_DT : (object)DBNull.Value);
         
               
                con.Open();
                // ret stays 0 when any step throws.
                ret = (int)cmd.ExecuteScalar();
               
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                ErrorReporting.clsErrorReportToLocal.Report(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Needs ID set first, and reads columns by their position in the SELECT list, so the list
        /// and the indexes must change together. A null TYP becomes BNAME_TYP_DOS, null text
        /// columns from index 9 become "", a null IS_ACT becomes true, and the dates become null.
        /// </summary>
        internal void GetBNAMEDetailByID()
        {
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT ID,N_NAME,N_ADR,N_CITY,N_DIST,N_GSTIN,N_MOBILE,N_CRDT,TYP,N_PHOFF,PROCESSOR_ID,HDD_SERIAL,OS_NAME,MAC,COMP_NAME,IS_ACT,EXE_DT,LCK_DT  FROM BNAME WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);

                con.Open();
                System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
                // When no row matches, Read returns false and dr[1] throws; the catch reports the
                // error and leaves the fields unchanged.
                dr.Read();
                N_NAME = dr[1].ToString();
                N_ADR = dr[2].ToString();
                N_CITY = dr[3].ToString();
                N_DIST = dr[4].ToString();
                N_GSTIN = dr[5].ToString();
                N_MOBILE = dr[6].ToString();
                // A null N_CRDT makes this cast throw, leaving the fields assigned above already
                // changed and the ones below unchanged.
                N_CRDT = (DateTime)dr[7];
                TYP = dr[8] == DBNull.Value ? clsDbClassOnlineStaticMember.BNAME_TYP_DOS : dr[8].ToString();
                N_PHOFF = dr[9] == DBNull.Value ? "" : dr[9].ToString();
                PROCESSOR_ID = dr[10] == DBNull.Value ? "" : dr[10].ToString();
                HDD_SERIAL = dr[11] == DBNull.Value ? "" : dr[11].ToString();
                OS_NAME = dr[12] == DBNull.Value ? "" : dr[12].ToString();
                MAC = dr[13] == DBNull.Value ? "" : dr[13].ToString();
                COMP_NAME = dr[14] == DBNull.Value ? "" : dr[14].ToString();
                IS_ACT = dr[15]== DBNull.Value ? true : (bool)dr[15];
                EXE_DT = dr[16] == DBNull.Value ? (DateTime?)null : (DateTime)dr[16];
                LCK_DT = dr[17] == DBNull.Value ? (DateTime?)null : (DateTime)dr[17];
                con.Close();
               

                
            }
            catch (Exception ex)
            {
                con.Close();
                ErrorReporting.clsErrorReportToLocal.Report(ex.ToString());
            }
        }
        /// <summary>
        /// ExecuteScalar gives the first column of the first row: null when no row matches, DBNull
        /// when that value is null; if several rows match, the first row returned sets ID.
        /// </summary>
        internal void getIdByGstinAndType()
        {
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT ID FROM BNAME WHERE N_GSTIN=@N_GSTIN AND TYP=@TYP", con);
                cmd.Parameters.AddWithValue("@N_GSTIN", N_GSTIN);
                cmd.Parameters.AddWithValue("@TYP", TYP);
                con.Open();
                object val = cmd.ExecuteScalar();
                con.Close();
                if (val != null)
                {
                    if (val.GetType() != typeof(DBNull))
                    {
                         ID = (int)val; ;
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
                ErrorReporting.clsErrorReportToLocal.Report(ex.ToString());
            }
        }

        /// <summary>
        /// Works the same way as getIdByGstinAndType, but matches on N_NAME instead of N_GSTIN.
        /// </summary>
        internal void getIdByNameAndType()
        {
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT ID FROM BNAME WHERE N_NAME=@N_NAME AND TYP=@TYP", con);
                cmd.Parameters.AddWithValue("@N_NAME", N_NAME);
                cmd.Parameters.AddWithValue("@TYP", TYP);
                con.Open();
                object val = cmd.ExecuteScalar();
                con.Close();
                if (val != null)
                {
                    if (val.GetType() != typeof(DBNull))
                    {
                         ID = (int)val;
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
                ErrorReporting.clsErrorReportToLocal.Report(ex.ToString());
            }
        }
       
    }
}
