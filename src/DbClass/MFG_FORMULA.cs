/*
 * Stores and reads the component lines of a product's formula in the MFG_FORMULA table. A caller
 * sets the public fields, then calls one method. Each method opens the instance's own connection,
 * runs one parameterized command and closes the connection again. Any exception is shown in a
 * message box and becomes a neutral result (0 or an empty table), so callers cannot tell a failure
 * from an empty answer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;

namespace GstBilling.DbClass
{
    /// <summary>
    /// One line of a manufacturing formula (bill of material): ITEM_PMS_ID in quantity QNT at
    /// cost COST goes into the product PMS_ID.
    /// </summary>
    public class MFG_FORMULA
    {
        /// <summary>
        /// Each instance has its own connection, opened and closed around every command, so calls
        /// on one instance must not overlap.
        /// </summary>
        SqlConnection con = clsConMgr.GetConnecion();

        public int ID;
        public int M_ID;
        public int PMS_ID;
        public int ITEM_PMS_ID;
        public decimal QNT;
        public decimal COST;

        internal int SaveMFG_FORMULA()
        {
            int id = 0;
            try
            {
                SqlCommand cmd = new SqlCommand("INSERT INTO MFG_FORMULA(M_ID,PMS_ID,ITEM_PMS_ID,QNT,COST) OUTPUT INSERTED.ID VALUES(@M_ID,@PMS_ID,@ITEM_PMS_ID,@QNT,@COST)", con);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                cmd.Parameters.AddWithValue("@ITEM_PMS_ID", ITEM_PMS_ID);
                cmd.Parameters.AddWithValue("@QNT", QNT);
                cmd.Parameters.AddWithValue("@COST", COST);
                con.Open();
                // OUTPUT INSERTED.ID makes ExecuteScalar return the new row's identity instead of
                // a row count.
                id = Convert.ToInt32(cmd.ExecuteScalar());
                con.Close();
            }
            catch (Exception ex)
            {
                // Closing here leaves the connection closed whether Open or the command threw, so
                // the next call on this instance can open it again.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            // This is also reached after a failure, so ID is reset to 0 when the insert fails.
            ID = id;
            return id;
        }

        /// <summary>
        /// Removes every line of the formula of PMS_ID.
        /// </summary>
        internal int DeleteMFG_FORMULA_By_PmsId()
        {
            int result = 0;
            try
            {
                // Both keys must match, so lines for the same PMS_ID under another M_ID are kept.
                SqlCommand cmd = new SqlCommand("DELETE FROM MFG_FORMULA WHERE PMS_ID=@PMS_ID AND M_ID=@M_ID", con);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                // This is the number of lines removed: 0 both when none matched and when the
                // command failed.
                result = cmd.ExecuteNonQuery();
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
        /// The lines of the formula of PMS_ID with the item's name and packing, in entry order.
        /// </summary>
        internal DataTable SelectAllMFG_FORMULA_By_PmsId()
        {
            DataTable dt = new DataTable();
            try
            {
                // The inner join drops any line whose ITEM_PMS_ID has no PMS row, and ordering by
                // ID returns the lines in the order they were inserted.
                SqlCommand cmd = new SqlCommand("SELECT MFG_FORMULA.ID, MFG_FORMULA.ITEM_PMS_ID, MFG_FORMULA.QNT, MFG_FORMULA.COST, PMS.P_NAME, PMS.P_PACKING FROM MFG_FORMULA INNER JOIN PMS ON MFG_FORMULA.ITEM_PMS_ID = PMS.ID WHERE MFG_FORMULA.PMS_ID=@PMS_ID AND MFG_FORMULA.M_ID=@M_ID ORDER BY MFG_FORMULA.ID", con);
                cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
                cmd.Parameters.AddWithValue("@M_ID", M_ID);
                con.Open();
                dt.Load(cmd.ExecuteReader());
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
