using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using GstBilling.Calculations;

namespace GstBilling.Inventory
{
    /// <summary>
    /// What one product (PMS_ID) issued in a period: sales (dtSptQntDeal, with their deals and
    /// free lines), self breakage (dtRptQntDeal), purchase returns (dtDptQntDeal), and the free
    /// quantities written as plain numbers on sale lines (dtSptDealOnly).
    /// </summary>
    class clsStockStatementIssueExt
    {
        internal int PMS_ID;
        internal DataTable dtSptQntDeal;
        internal DataTable dtSptDealOnly;
        internal DataTable dtRptQntDeal;
        internal DataTable dtDptQntDeal;

        internal List<clsDealQnatity> getSptWithDealQnt()
        {
            return clsDealQantityList.getList(clsStockStatementReciptExt.dealLines(dtSptQntDeal, PMS_ID, "S_QNT", "F_QNT"));
        }

        internal List<clsDealQnatity> getRptWithDealQnt()
        {
            return clsDealQantityList.getList(clsStockStatementReciptExt.dealLines(dtRptQntDeal, PMS_ID, "S_QNT", "F_QNT"));
        }

        internal List<clsDealQnatity> getDptWithDealQnt()
        {
            return clsDealQantityList.getList(clsStockStatementReciptExt.dealLines(dtDptQntDeal, PMS_ID, "P_QNT", "F_PDEAL"));
        }

        /// <summary>
        /// The free quantities given as plain numbers on the product's normal sale lines.
        /// </summary>
        internal decimal getSptDeal()
        {
            if (dtSptDealOnly == null)
            {
                return 0;
            }
            Regex number = new Regex("^[0-9]+$");
            return dtSptDealOnly.AsEnumerable()
                .Where(r => r["PMS_ID"] != DBNull.Value && Convert.ToInt32(r["PMS_ID"]) == PMS_ID && number.IsMatch(Convert.ToString(r["F_QNT"]).Trim()))
                .Sum(r => Convert.ToDecimal(Convert.ToString(r["F_QNT"]).Trim()));
        }
    }
}
