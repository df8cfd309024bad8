/*
 * Returns the distinct parties that have SBT rows dated within the given range and matching the
 * current M_ID and BNAME_ID. The rows are shaped as a party table whose first column repeats the
 * stockiest code on every row. On any error the connection is closed, the exception text is shown
 * in a message box, and the table is returned as filled so far, usually empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GstBilling.DataWork
{
    class clsPartyMaster
    {
        internal static DataTable getPartyBetweenDate(DateTime stdt, DateTime enddt)
        {
            SqlConnection con = DbClass.clsConMgr.GetConnecion();
            DataTable dt = new DataTable();
            try
            {

                // BETWEEN includes both end dates, and CUST_ADD1 and CUST_ADD2 are constant single
                // spaces rather than stored address lines.
                SqlCommand cmd = new SqlCommand("SELECT DISTINCT @STK_CODE AS STK_CODE, AMS.ID AS CUST_CODE, AMS.A_NAME AS CUST_NAME, AMS.A_ADR AS CUST_ADD, ' ' AS CUST_ADD1, ' ' AS CUST_ADD2, AMS.A_CITY AS CITY, STATLST.S_NAME AS STATE, AMS.A_PIN AS ZIP, AMS.A_PH_OFF AS TEL, AMS.A_DL_NO AS DL_NUMBER, AMS.A_GSTIN AS GSTIN FROM AMS INNER JOIN SBT ON SBT.AMS_ID = AMS.ID INNER JOIN STATLST ON AMS.STATE_CD = STATLST.ID WHERE (SBT.F_DATE BETWEEN @STDT AND @ENDDT) AND SBT.M_ID=@M_ID AND SBT.BNAME_ID=@BNAME_ID", con);

                // Convert.ToString gives an empty string for a null code, so the parameter never
                // receives null.
                cmd.Parameters.AddWithValue("@STK_CODE", Convert.ToString((object)BeltaNor.clsAppStaticMember.stockiest_code));
                cmd.Parameters.AddWithValue("@STDT", stdt);
                cmd.Parameters.AddWithValue("@ENDDT", enddt);
                cmd.Parameters.AddWithValue("@M_ID", GstBilling.AppClass.clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@BNAME_ID", BeltaNor.clsAppStaticMember.BNAME_ID);
                con.Open();
                SqlDataReader dr;

                dr = cmd.ExecuteReader();
                dt.Load(dr);
                con.Close();
            }
            catch (Exception err)
            {
                con.Close();
                MessageBox.Show(err.ToString());
            }
            return dt;
        }
    }
}
