using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using OblaVio.DataImport;

namespace GstBilling.DataImport
{
    /// <summary>
    /// Create Discount/Deal From Sale: after the sale import, each party's last discount on a
    /// product becomes that party's product discount rule (DIS, ENTRY_PRODUCT), unless the party
    /// already has a rule for the product.
    /// </summary>
    class clsDiscMargMakeFromSale
    {
        internal void Import(BackgroundWorker bg)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                SqlCommand cmd = new SqlCommand("SELECT SPT.AMS_ID,SPT.PMS_ID,SPT.F_DISC FROM SPT WHERE SPT.M_ID=@M_ID AND SPT.F_DISC>0 AND SPT.AMS_ID IS NOT NULL ORDER BY SPT.F_DATE,SPT.ID", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                con.Open();
                dt.Load(cmd.ExecuteReader());
            }
            DataTable dtDis = new DIS().SelectAllDIS();
            // The last sale of a party and product decides its discount.
            DataTable dtLast = dt.Clone();
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (dtLast.Select("AMS_ID=" + dt.Rows[i]["AMS_ID"] + " AND PMS_ID=" + dt.Rows[i]["PMS_ID"]).Length == 0)
                    dtLast.ImportRow(dt.Rows[i]);
            }
            DIS objDis = new DIS();
            int count = 0;
            foreach (DataRow dr in dtLast.Rows)
            {
                count++;
                clsMargDataImportStaticMember.StatusStrOfImport = "Discount From Sale : " + count + "/" + dtLast.Rows.Count;
                bg.ReportProgress(0);
                if (dtDis.Select("ENTRY='" + clsDisEntryMember.ENTRY_PRODUCT + "' AND AMS_ID=" + dr["AMS_ID"] + " AND PMS_ID=" + dr["PMS_ID"]).Length > 0)
                    continue;
                objDis.M_ID = clsStaticMember.M_ID;
                objDis.AMS_ID = Convert.ToInt32(dr["AMS_ID"]);
                objDis.PMS_ID = Convert.ToInt32(dr["PMS_ID"]);
                objDis.F_DISC = Convert.ToDecimal(dr["F_DISC"]);
                objDis.ENTRY = clsDisEntryMember.ENTRY_PRODUCT;
                objDis.IS_SALE = true;
                objDis.F_MFD = null;
                objDis.SaveDIS();
            }
        }
    }
}
