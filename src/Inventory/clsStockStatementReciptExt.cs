using System.Collections.Generic;
using System.Data;
using GstBilling.Calculations;

namespace GstBilling.Inventory
{
    /// <summary>
    /// What one product (PMS_ID) received in a period: purchases (dtPptPqntDeal) and the goods
    /// that came back as replacement (dtSptSqntDeal), each split by clsDealQantityList into the
    /// quantity and its deal (free) part.
    /// </summary>
    class clsStockStatementReciptExt
    {
        internal int PMS_ID;
        internal DataTable dtPptPqntDeal;
        internal DataTable dtSptSqntDeal;

        /// <summary>
        /// The product's rows of a movement table as the QNT, DEAL (and F_WHATTODO) lines that
        /// clsDealQantityList reads.
        /// </summary>
        internal static DataTable dealLines(DataTable dt, int pmsId, string qnt, string deal)
        {
            DataTable lines = new DataTable();
            lines.Columns.Add("QNT", typeof(decimal));
            lines.Columns.Add("DEAL", typeof(string));
            bool whatToDo = dt != null && dt.Columns.Contains("F_WHATTODO");
            if (whatToDo)
            {
                lines.Columns.Add("F_WHATTODO", typeof(string));
            }
            if (dt == null)
            {
                return lines;
            }
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["PMS_ID"] == System.DBNull.Value || System.Convert.ToInt32(dr["PMS_ID"]) != pmsId)
                {
                    continue;
                }
                DataRow line = lines.NewRow();
                line["QNT"] = dr[qnt] == System.DBNull.Value ? 0 : System.Convert.ToDecimal(dr[qnt]);
                line["DEAL"] = System.Convert.ToString(dr[deal]);
                if (whatToDo)
                {
                    line["F_WHATTODO"] = System.Convert.ToString(dr["F_WHATTODO"]);
                }
                lines.Rows.Add(line);
            }
            return lines;
        }

        internal List<clsDealQnatity> getPptAndPptFreeQnt()
        {
            return clsDealQantityList.getList(dealLines(dtPptPqntDeal, PMS_ID, "P_QNT", "F_PDEAL"));
        }

        internal List<clsDealQnatity> getSptFreeReturnQnt()
        {
            return clsDealQantityList.getList(dealLines(dtSptSqntDeal, PMS_ID, "S_QNT", "F_QNT"));
        }
    }
}
