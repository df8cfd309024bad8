/*
 * Works out trade, S-rate and C-trade prices for a product from its MRP. When ratio rows exist,
 * the first row gives each price as a percentage of the MRP. Otherwise the stored rates are copied
 * from the product record. The results stay in the three properties until the next call to
 * getRate.
 */
using System;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.Calculations
{
    class clsTradeStrateCalcOnMrp
    {
        PPT objPpt = new PPT();
        PMS objPms = new PMS();

        internal decimal F_TRADE { get; set; }
        internal decimal F_STRATE { get; set; }
        internal decimal F_CTRADE { get; set; }

        internal void getRate(int PMS_ID, decimal mrp)
        {
            objPpt.PMS_ID = PMS_ID;
            DataTable dtbl = objPpt.getRatioStrateTradeCtrade();
            if (dtbl.Rows.Count > 0)
            {
                // Each ratio is a percentage. For example, a RATIO_TRADE of 80 with an MRP of 250
                // gives 80 × 0.01 × 250 = 200.
                F_TRADE = Convert.ToDecimal(dtbl.Rows[0]["RATIO_TRADE"]) * 0.01m * mrp;
                F_STRATE = Convert.ToDecimal(dtbl.Rows[0]["RATIO_STRATE"]) * 0.01m * mrp;
                F_CTRADE = Convert.ToDecimal(dtbl.Rows[0]["RATIO_CTRADE"]) * 0.01m * mrp;
            }
            else
            {
                objPms.ID = PMS_ID;
                objPms.GetPMSDetailByID();
                F_STRATE = objPms.F_STRATE;
                F_TRADE = objPms.F_TRADE;
                F_CTRADE = objPms.F_TRADE;
            }
        }
    }
}
