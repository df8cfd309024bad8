/*
 * Builds a comma-separated export of one sale bill. The bill record is loaded by ID to write a
 * single "H" header line, then each item row for that bill becomes a "T" line with a fixed column
 * order. The two record helpers are fields, so their state persists between calls on the same
 * instance.
 */
using System.Data;
using System.Text;
using GstBilling.DbClass;

namespace GstBilling.CSV.Entry
{
    class clsSaleExportCsv
    {
        SBT objSbt = new SBT();
        SPT objSpt = new SPT();

        internal StringBuilder genrateCsv(int SBT_ID)
        {

            StringBuilder sb = new StringBuilder();
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();
            // The bill date is written twice, both times as ddMMyyyy (for example 05032024); the
            // first two fields and the final field are fixed text.
            sb.AppendLine("H,RENDAREN," + objSbt.BILL_NO + "," + objSbt.F_DATE.ToString("ddMMyyyy") + "," + objSbt.F_DATE.ToString("ddMMyyyy") + ",7971");

            objSpt.SBT_ID = SBT_ID;
            // Items are looked up by the same SBT_ID that was set on the bill, and they keep the
            // row order the query returns.
            DataTable dtbl = objSpt.SelectAllSPT_by_SbtId();
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                DataRow dr = dtbl.Rows[i];
                // Values are joined in the order the receiving side reads them, and they are
                // written without quoting.
                sb.AppendLine("T,"+ dr["F_MFD"].ToString()+","+ dr["PMS_ID"].ToString() + "," + dr["P_NAME"].ToString() + "," + dr["P_PACKING"].ToString() + "," + dr["S_QNT"].ToString() + "," + dr["F_QNT"].ToString() + "," + dr["BAT_NO"].ToString() + "," + dr["F_EXPDT"].ToString() + "," + dr["F_RATE"].ToString() + "," + dr["F_TRADE"].ToString() + "," + dr["F_MRP"].ToString() + "," + dr["F_DISC"].ToString() + "," + dr["F_DISC2"].ToString() + "," + dr["F_CGSTAMT"].ToString() + "," + dr["F_CGSTRATE"].ToString() + "," + dr["F_CGST"].ToString() + "," + dr["F_SGSTAMT"].ToString() + "," + dr["F_SGSTRATE"].ToString() + "," + dr["F_SGST"].ToString() + "," + dr["F_HSN"].ToString());
            }
            return sb;
        }
    }
}
