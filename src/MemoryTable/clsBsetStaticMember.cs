/*
 * Loads one BSET settings row into static fields, so every part of the program reads the same
 * values. getFirstIdFromTable must run first, because it sets the static ID that GetBSETDetailByID
 * filters on. Each instance opens and closes its own connection for every query. Every method
 * catches any exception, closes the connection and shows the exception text in a message box
 * rather than rethrowing.
 */
using GstBilling.AppClass;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.MemoryTable
{
    class clsBsetStaticMember
    {
        /// <summary>
        /// This connection is per instance, while all the setting fields are static, so values
        /// loaded through one instance are seen by all code.
        /// </summary>
        SqlConnection con = DbClass.clsConMgr.GetConnecion();
        /// <summary>
        /// The key of the BSET row to load. It is set by getFirstIdFromTable, and 0 when no usable
        /// row exists.
        /// </summary>
        internal static int ID;
        internal static bool S_SMWS;
        internal static string S_PFCDC;
        internal static string S_PFS;
        internal static bool S_SPWMB;
        internal static string S_PIF11;
        internal static bool S_PTV;
        internal static bool S_PSMN;
        internal static int? S_NOD;
        internal static bool S_DRTE;
        internal static bool S_HCRTE;
        internal static bool S_BNTCIB;
        internal static decimal S_BCWWP;
        internal static string S_SOP;
        internal static string S_PCMH;
        internal static string S_PCMH1;
        internal static string S_TOV;
        internal static bool S_ODTSII;
        internal static bool S_ROOSB;
        internal static DateTime? S_ROFD;
        internal static bool S_SNTP;
        internal static bool S_PPBIE;
        internal static string S_DV;
        internal static int? S_NOIIRB;
        internal static string S_RBP;
        internal static int? S_NOITAIB;
        internal static bool S_ACII;
        internal static bool S_CBBTL;
        internal static string S_PFBC;
        internal static string S_ESBP;
        internal static bool S_GROSI;
        internal static bool S_ACBPTL;
        internal static int? S_BS;
        internal static bool S_CMWBM;
        internal static string S_PDV;


        internal void GetBSETDetailByID()
        {
            try
            {
                // The column order in this SELECT fixes the reader indexes used below. ID is index
                // 0 and is not read back, and S_SMWS is index 1, so adding or moving a column
                // means shifting every index after it.
                SqlCommand cmd = new SqlCommand("SELECT ID,S_SMWS,S_PFCDC,S_PFS,S_SPWMB,S_PIF11,S_PTV,S_PSMN,S_NOD,S_DRTE,S_HCRTE,S_BNTCIB,S_BCWWP," +
                    "S_SOP,S_PCMH,S_PCMH1,S_TOV,S_ODTSII,S_ROOSB,S_ROFD,S_SNTP,S_PPBIE,S_DV,S_NOIIRB,S_RBP,S_NOITAIB,S_ACII,S_CBBTL,S_PFBC,S_ESBP," +
                    "S_GROSI,S_ACBPTL,S_BS,S_CMWBM,S_PDV FROM BSET WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@ID", ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                // The return value of Read is not checked. With no matching row, the first indexer
                // access throws, and the catch reports it. Fields assigned before a failure keep
                // their new values, and the rest keep their old ones.
                dr.Read();
                // Direct casts such as (bool) and (string) throw on DBNull or on a different
                // column type, so these columns must be non-null in the row.
                S_SMWS = (bool)dr[1];
                S_PFCDC = (string)dr[2];
                S_PFS = (string)dr[3];
                S_SPWMB = (bool)dr[4];
                S_PIF11 = (string)dr[5];
                S_PTV = (bool)dr[6];
                S_PSMN = (bool)dr[7];
                // The nullable fields S_NOD, S_ROFD, S_NOIIRB, S_NOITAIB and S_BS map DBNull to
                // null.
                S_NOD = (dr[8] != DBNull.Value) ? Convert.ToInt32(dr[8]) : (int?)null;
                S_DRTE = (bool)dr[9];
                S_HCRTE = (bool)dr[10];
                S_BNTCIB = (bool)dr[11];
                S_BCWWP = (decimal)dr[12];
                S_SOP = (string)dr[13];
                S_PCMH = (string)dr[14];
                S_PCMH1 = (string)dr[15];
                S_TOV = (string)dr[16];
                S_ODTSII = (bool)dr[17];
                S_ROOSB = (bool)dr[18];
                S_ROFD = (dr[19] != DBNull.Value) ? Convert.ToDateTime(dr[19]) : (DateTime?)null;
                S_SNTP = (bool)dr[20];
                S_PPBIE = (bool)dr[21];
                S_DV = (string)dr[22];
                S_NOIIRB = ((dr[23] != DBNull.Value) ? Convert.ToInt32(dr[23]) : (int?)null);
                S_RBP = (string)dr[24];
                S_NOITAIB = (dr[25] != DBNull.Value) ? Convert.ToInt32(dr[25]) : (int?)null;
                S_ACII = (bool)dr[26];
                S_CBBTL = (bool)dr[27];
                S_PFBC = (string)dr[28];
                S_ESBP = (string)dr[29];
                S_GROSI = (bool)dr[30];
                S_ACBPTL = (bool)dr[31];
                S_BS = (dr[32] != DBNull.Value) ? Convert.ToInt32(dr[32]) : (int?)null;
                S_CMWBM = (bool)dr[33];
                S_PDV = (string)dr[34];
                // The connection is closed here on success and in the catch on failure, so it is
                // not left open either way.
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Counts BSET rows whose M_ID matches clsStaticMember.M_ID. COUNT returns an int, which
        /// suits the direct cast. The method returns 0 both when no rows match and when the query
        /// fails.
        /// </summary>
        internal int NoOfRecordInTable()
        {
            int howMuchRecord = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(ID) FROM BSET WHERE M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                con.Open();
                howMuchRecord = (int)cmd.ExecuteScalar();
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return howMuchRecord;
        }

        /// <summary>
        /// Sets ID from the first BSET row for the current M_ID. ExecuteScalar returns null when no
        /// row matches and DBNull when the ID value is null, and both cases set ID to 0. If the
        /// query throws, ID keeps its previous value.
        /// </summary>
        internal void getFirstIdFromTable()
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT TOP(1) ID FROM BSET WHERE M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                con.Open();
                object retForDbnull = (object)cmd.ExecuteScalar();
                con.Close();
                if ((retForDbnull != null))
                {
                    ID = (retForDbnull.GetType() != typeof(System.DBNull)) ? (int)retForDbnull : (0);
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
    }
}
