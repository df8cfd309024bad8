/*
 * Reads the journal entries for one entry type, date and company, limited to the current
 * clsStaticMember.M_ID and to rows whose REF_NO is null or empty. Each row is joined to its
 * account's name and address and to the balance schedule, and rows are ordered by FAT.ID. The
 * filter values and the connection con come from the FAT base class. On any error the connection
 * is closed and the possibly empty table is returned.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using System.Data;
using System.Data.SqlClient;

namespace GstBilling.Entry
{
    class clsJournalBookExtension : FAT
    {
        internal DataTable getAllJournalBookEntry()
        {
            DataTable dt = new DataTable();
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT FAT.ID, FAT.PARTICULAR, FAT.AMOUNT, AMS.A_NAME + ',  ' + AMS.A_ADR AS NADR, AMS.ID AS AMS_ID, FAT.F_BILLNO,FAT.F_CONTROL, BAL.F_SHEDULE FROM  FAT INNER JOIN AMS ON FAT.A_CODE = AMS.ID INNER JOIN BAL ON AMS.BAL_ID = BAL.ID WHERE  ENTRY=@ENTRY AND F_DATE=@F_DATE AND F_COMP=@F_COMP AND FAT.M_ID=@M_ID AND (REF_NO IS NULL OR REF_NO='')  ORDER BY FAT.ID", con);
                cmd.Parameters.AddWithValue("@ENTRY", ENTRY);
                cmd.Parameters.AddWithValue("@F_DATE", F_DATE);
                cmd.Parameters.AddWithValue("@F_COMP", F_COMP);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return dt;
        }
    }
}
