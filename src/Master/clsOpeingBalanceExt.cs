/*
 * Loads the current company's opening balance rows into DataTables in four variants. All four
 * share one SELECT and differ only in which BAL schedule they keep. Each joins AMS to FAT on the
 * account code and to BAL through the account's BAL_ID, then filters on M_ID, ENTRY, F_COMP and
 * the day before clsStaticMember.STDT, and sorts by the combined name and address. The connection
 * con, ENTRY and F_COMP are not declared here, so they come from the base FAT and must be set
 * before any call. Every method opens and closes con itself and, on error, shows the exception and
 * returns whatever the table holds.
 */
using System;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;
using System.Windows.Forms;

namespace GstBilling.Master
{
    class clsOpeingBalanceExt : FAT
    {
        /// <summary>
        /// Returns the rows whose schedule is neither sundry creditors nor sundry debtors.
        /// </summary>
        internal DataTable getAllOpeingBalanceEntry_GenralAc()
        {
            DataTable dt = new DataTable();
            try
            {
                // Because the schedule filter uses != in SQL, rows whose BAL.F_SHEDULE is NULL
                // fail both tests and are dropped here as well.
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS NME, FAT.DBT_CDT, FAT.AMOUNT, BAL.F_HEADS, BAL.F_SHEDULE, BAL.F_FLLON, AMS.ID AS AMS_ID, FAT.ID AS FAT_ID FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND FAT.ENTRY=@ENTRY AND FAT.F_DATE=@F_DATE AND FAT.F_COMP=@F_COMP AND (BAL.F_SHEDULE!=@F_SHEDULE AND BAL.F_SHEDULE!=@F_SHEDULE1) ORDER BY NME", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                // Only rows whose F_DATE exactly equals the day before STDT match, so any time
                // part in STDT is carried into the parameter and must match too.
                cmd.Parameters.AddWithValue("@F_DATE", clsStaticMember.STDT.AddDays(-1));
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP);
                cmd.Parameters.AddWithValue("@F_SHEDULE", clsBalStaticMember.SUNDRY_CREADITORS);
                cmd.Parameters.AddWithValue("@F_SHEDULE1", clsBalStaticMember.SUNDRY_DEBTOR_AC);
                con.Open();
                System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();
                // DataTable.Load reads the whole reader, and the columns take the SQL aliases,
                // such as NME, AMS_ID and FAT_ID.
                dt.Load(rd);
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here matters because calling Open on an SqlConnection that is already
                // open throws, which would break the next call that shares con.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }
        /// <summary>
        /// Same query as the general one, but it keeps only the sundry creditors schedule.
        /// </summary>
        internal DataTable getAllOpeingBalanceEntry_CreditorAc()
        {
            DataTable dt = new DataTable();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS NME, FAT.DBT_CDT, FAT.AMOUNT, BAL.F_HEADS, BAL.F_SHEDULE, BAL.F_FLLON, AMS.ID AS AMS_ID, FAT.ID AS FAT_ID FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND FAT.ENTRY=@ENTRY AND FAT.F_DATE=@F_DATE AND FAT.F_COMP=@F_COMP AND BAL.F_SHEDULE=@F_SHEDULE ORDER BY NME", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_DATE", clsStaticMember.STDT.AddDays(-1));
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP);
                cmd.Parameters.AddWithValue("@F_SHEDULE", clsBalStaticMember.SUNDRY_CREADITORS);
                con.Open();
                System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();
                dt.Load(rd);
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
        /// Same query again, keeping only the sundry debtors schedule.
        /// </summary>
        internal DataTable getAllOpeingBalanceEntry_DebitorAc()
        {
            DataTable dt = new DataTable();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS NME, FAT.DBT_CDT, FAT.AMOUNT, BAL.F_HEADS, BAL.F_SHEDULE, BAL.F_FLLON, AMS.ID AS AMS_ID, FAT.ID AS FAT_ID FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND FAT.ENTRY=@ENTRY AND FAT.F_DATE=@F_DATE AND FAT.F_COMP=@F_COMP AND BAL.F_SHEDULE=@F_SHEDULE ORDER BY NME", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_DATE", clsStaticMember.STDT.AddDays(-1));
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP);
                cmd.Parameters.AddWithValue("@F_SHEDULE", clsBalStaticMember.SUNDRY_DEBTOR_AC);
                con.Open();
                System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();
                dt.Load(rd);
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
        /// With no schedule filter, this returns the rows of the other three queries together, plus
        /// any rows with a NULL F_SHEDULE that the general query drops.
        /// </summary>
        internal DataTable getAllOpeingBalanceEntry_AllAc()
        {
            DataTable dt = new DataTable();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT (AMS.A_NAME+', '+AMS.A_ADR) AS NME, FAT.DBT_CDT, FAT.AMOUNT, BAL.F_HEADS, BAL.F_SHEDULE, BAL.F_FLLON, AMS.ID AS AMS_ID, FAT.ID AS FAT_ID FROM AMS INNER JOIN FAT ON AMS.ID = FAT.A_CODE INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE FAT.M_ID=@M_ID AND FAT.ENTRY=@ENTRY AND FAT.F_DATE=@F_DATE AND FAT.F_COMP=@F_COMP ORDER BY NME", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_DATE", clsStaticMember.STDT.AddDays(-1));
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP);
                con.Open();
                System.Data.SqlClient.SqlDataReader rd = cmd.ExecuteReader();
                dt.Load(rd);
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
