/*
 * Reclassifies rows that were already imported by setting their F_ENTRY code with single UPDATE
 * statements. RPT rows inside the STDT to ENDDT period are split by whether AMS_ID is null. All
 * RBT rows are split by whether F_DBNOTE is null. Each split is handled by a pair of methods whose
 * conditions do not overlap, so the two calls of a pair can run in either order. Every method
 * opens its own connection and swallows any exception, so a failed update leaves the data
 * unchanged and shows no message.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using System.Data.SqlClient;

namespace GstBilling.OldDbaseImport
{
    class clsOtherUpdateImport
    {

        #region updatedata

        /// <summary>
        /// Rows in the period with no AMS_ID get the self-breakage code. BETWEEN includes both STDT
        /// and ENDDT.
        /// </summary>
        internal static void updateRptSelfBreakag()
        {
            try
            {

                SqlConnection conn = clsConMgr.GetConnecion();

                SqlCommand cmd = new SqlCommand("UPDATE RPT SET F_ENTRY=@F_ENTRY WHERE AMS_ID IS NULL AND F_DATE BETWEEN @STDT AND @ENDDT", conn);

                cmd.Parameters.AddWithValue("@F_ENTRY", clsRptEntryMember.F_ENTRY_SELF_BREAKAGE);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);

                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
        }
        /// <summary>
        /// Rows in the same period that do have an AMS_ID get the goods-return-from-party-sale
        /// code. Together with updateRptSelfBreakag, this marks every RPT row of the period.
        /// </summary>
        internal static void updateRptGoodsReturnToSupplier()
        {
            try
            {
                SqlConnection conn = clsConMgr.GetConnecion();

                SqlCommand cmd = new SqlCommand("UPDATE RPT SET F_ENTRY=@F_ENTRY WHERE AMS_ID IS NOT NULL AND F_DATE BETWEEN @STDT AND @ENDDT", conn);

                cmd.Parameters.AddWithValue("@F_ENTRY", clsRptEntryMember.F_ENTRY_GOODS_RETURN_FROM_PARTY_SALE_BASE);
                cmd.Parameters.AddWithValue("@STDT", clsStaticMember.STDT);
                cmd.Parameters.AddWithValue("@ENDDT", clsStaticMember.ENDDT);
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
        }
        /// <summary>
        /// There is no date filter here, so every RBT row without F_DBNOTE, from any period,
        /// becomes a credit note.
        /// </summary>
        internal static void updateRBTCreidtNote()
        {
            try
            {

                SqlConnection conn = clsConMgr.GetConnecion();

                SqlCommand cmd = new SqlCommand("UPDATE RBT SET F_ENTRY=@F_ENTRY WHERE F_DBNOTE IS NULL", conn);

                cmd.Parameters.AddWithValue("@F_ENTRY", clsRbtEntryMember.F_ENTRY_CREDIT_NOTE);

                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
        }



        /// <summary>
        /// Covers the remaining RBT rows, those with F_DBNOTE set, and marks them as goods returned
        /// to supplier.
        /// </summary>
        internal static void updateRBTGoodsReturnToSupplier()
        {
            try
            {

                SqlConnection conn = clsConMgr.GetConnecion();

                SqlCommand cmd = new SqlCommand("UPDATE RBT SET F_ENTRY=@F_ENTRY WHERE F_DBNOTE IS NOT NULL", conn);

                cmd.Parameters.AddWithValue("@F_ENTRY", clsRbtEntryMember.F_ENTRY_GOODS_RETURN_TO_SUPPLIER);

                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
        }
        #endregion

    }
}
