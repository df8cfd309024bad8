/*
 * Sums credit-note tax columns from table RBT for one reporting period and party, returning a
 * single decimal per method. The period and party come from STDT, ENDDT and BNAME_ID on
 * clsInputRegisterStaticMember, and M_ID from clsStaticMember, all read at call time, so they must
 * be set before any call. Each method opens the shared connection, runs one aggregate SELECT,
 * reads the first column and closes the connection again. Two methods filter on the IGST F_EXUP
 * value and two on the local one, and all four accept either of two F_ENTRY values.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;

namespace GstBilling.GstReports.InputRegister
{
    class clsInputRegisterSaleReturn
    {
        /// <summary>
        /// Built once per instance and shared by all four methods, so calls must not overlap. If
        /// the connection is already open when a method starts, Open throws, and the catch shows
        /// the error and returns 0.
        /// </summary>
        private SqlConnection con = clsConMgr.GetConnecion();
        
        /// <summary>
        /// Adds the four rate-slab F_IGSTAM columns (5, 12, 18, 28) of every matching IGST
        /// credit-note row. Example: rows 100+0+50+0 and 20+0+0+0 give 170.
        /// </summary>
        internal decimal getTaxValIgst()
        {
            decimal tempVal = 0;
            // Any failure closes the connection, shows the full exception text in a message box
            // and returns 0, so a caller sees the same result for an error as for a period with no
            // rows.
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGSTAM5+F_IGSTAM12+F_IGSTAM18+F_IGSTAM28) " +
                    "FROM RBT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_DATE BETWEEN @STDT AND @ENDDT)" +
                    " AND F_EXUP=@F_EXUP AND (F_ENTRY=@F_ENTRY OR F_ENTRY=@F_ENTRY2)", con);
                // BETWEEN includes both ends, so rows dated exactly on STDT or ENDDT are counted.
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", EntryExupStaticMember.clsRbtEntryMember.F_EXUP_CREDIT_NOTE_IGST);
                cmd.Parameters.AddWithValue("@F_ENTRY", EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE);
                cmd.Parameters.AddWithValue("@F_ENTRY2", EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE_PLAIN);
                con.Open();
                // An aggregate without GROUP BY returns exactly one row even when nothing matches,
                // so this single Read lands on the total.
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    // DBNull means no row matched, or every matching row had a NULL slab; a NULL
                    // in any of the four columns makes that row's sum NULL, and SUM then skips the
                    // whole row. DBNull is mapped to 0.
                    tempVal = (dr[0] == DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return tempVal;
        }

        /// <summary>
        /// Same filter as getTaxValIgst (IGST F_EXUP, either credit-note entry type) but sums the
        /// F_IGST slab columns.
        /// </summary>
        internal decimal getIgst()
        {
            decimal tempVal = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_IGST5+F_IGST12+F_IGST18+F_IGST28) " +
                    "FROM RBT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_DATE BETWEEN @STDT AND @ENDDT)" +
                    " AND F_EXUP=@F_EXUP AND (F_ENTRY=@F_ENTRY OR F_ENTRY=@F_ENTRY2)", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", EntryExupStaticMember.clsRbtEntryMember.F_EXUP_CREDIT_NOTE_IGST);
                cmd.Parameters.AddWithValue("@F_ENTRY", EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE);
                cmd.Parameters.AddWithValue("@F_ENTRY2", EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE_PLAIN);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    tempVal = (dr[0] == DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return tempVal;
        }

        /// <summary>
        /// Sums the four F_TCSG slab columns over credit notes whose F_EXUP is the local value
        /// rather than IGST. It shares the null, error and date-range behaviour described above.
        /// </summary>
        internal decimal getTaxValLocal()
        {
            decimal tempVal = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_TCSG5+F_TCSG12+F_TCSG18+F_TCSG28) " +
                    "FROM RBT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_DATE BETWEEN @STDT AND @ENDDT)" +
                    " AND F_EXUP=@F_EXUP AND (F_ENTRY=@F_ENTRY OR F_ENTRY=@F_ENTRY2)", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", EntryExupStaticMember.clsRbtEntryMember.F_EXUP_CREDIT_NOTE_LOCAL);
                cmd.Parameters.AddWithValue("@F_ENTRY", EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE);
                cmd.Parameters.AddWithValue("@F_ENTRY2", EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE_PLAIN);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    tempVal = (dr[0] == DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return tempVal;
        }

        /// <summary>
        /// Local counterpart to getIgst: sums the F_CGST slab columns using the same local F_EXUP
        /// filter as getTaxValLocal.
        /// </summary>
        internal decimal getCgst()
        {
            decimal tempVal = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT SUM(F_CGST5+F_CGST12+F_CGST18+F_CGST28) " +
                    "FROM RBT WHERE M_ID=@M_ID AND BNAME_ID=@BNAME_ID AND (F_DATE BETWEEN @STDT AND @ENDDT)" +
                    " AND F_EXUP=@F_EXUP AND (F_ENTRY=@F_ENTRY OR F_ENTRY=@F_ENTRY2)", con);
                cmd.Parameters.AddWithValue("@STDT", clsInputRegisterStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsInputRegisterStaticMember.ENDDT);
                cmd.Parameters.AddWithValue("@BNAME_ID", clsInputRegisterStaticMember.BNAME_ID);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@F_EXUP", EntryExupStaticMember.clsRbtEntryMember.F_EXUP_CREDIT_NOTE_LOCAL);
                cmd.Parameters.AddWithValue("@F_ENTRY", EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE);
                cmd.Parameters.AddWithValue("@F_ENTRY2", EntryExupStaticMember.clsRbtEntryMember.F_ENTRY_CREDIT_NOTE_PLAIN);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dr.Read();
                if (dr.HasRows)
                {
                    tempVal = (dr[0] == DBNull.Value) ? 0 : (decimal)dr[0];
                }
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return tempVal;
        }

    }
}
