using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GstBilling.GridClass;

namespace GstBilling.Inventory
{
    /// <summary>
    /// The figures of one product (PMS_ID) for an order: the stock position up to STDT, what was
    /// sold in the last days (dtSptSqntNormalInDays), and the rate and deal of its last purchase
    /// (dtPptTopOneFqntAndDealOfAllItem).
    /// </summary>
    class clsOrderMakingExt : clsUptoDateStockPositionExt
    {
        internal DataTable dtPptTopOneFqntAndDealOfAllItem;
        internal DataTable dtSptSqntNormalInDays;
        internal DataTable dtSptFqntNormalInDays;

        /// <summary>
        /// The order grid: serial, product, packing, sold in the days, closing stock, rate, free
        /// (deal), order quantity and amount; the hidden product id, saved order line id and the
        /// Tab step count.
        /// </summary>
        internal new void gridColumn(DataGridView gridMain)
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("sale", "Sale");
            gridMain.Columns.Add("clstock", "Cl.Stock");
            gridMain.Columns.Add("rate", "Rate");
            gridMain.Columns.Add("free", "Free");
            gridMain.Columns.Add("ordqnt", "Ord.Qnt");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("pmsid", "pmsid");
            gridMain.Columns.Add("ordid", "ordid");
            gridMain.Columns.Add("enterCount", "enterCount");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["pname"].Width = 340;
            gridMain.Columns["pck"].Width = 100;
            foreach (string col in new[] { "sale", "clstock", "rate", "ordqnt", "amt" })
            {
                gridMain.Columns[col].Width = 90;
                gridMain.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            gridMain.Columns["pmsid"].Visible = false;
            gridMain.Columns["ordid"].Visible = false;
            gridMain.Columns["enterCount"].Visible = false;
            // The screens fill the last row after each Rows.Add() and save every row: no new row.
            gridMain.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Sold (normal and free lines) from the start of the days up to STDT.
        /// </summary>
        internal decimal getSaleQntInDays()
        {
            return sumBySttype(dtSptSqntNormalInDays, "S_QNT");
        }

        DataRow lastPurchase()
        {
            if (dtPptTopOneFqntAndDealOfAllItem == null)
            {
                return null;
            }
            return dtPptTopOneFqntAndDealOfAllItem.AsEnumerable().FirstOrDefault(r => r["PMS_ID"] != DBNull.Value && Convert.ToInt32(r["PMS_ID"]) == PMS_ID);
        }

        /// <summary>
        /// The net rate of the product's last purchase.
        /// </summary>
        internal decimal getRate()
        {
            DataRow dr = lastPurchase();
            return dr == null || dr["F_QNT"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["F_QNT"]);
        }

        /// <summary>
        /// The deal (free quantity) of the product's last purchase.
        /// </summary>
        internal string getDeal()
        {
            DataRow dr = lastPurchase();
            return dr == null ? "" : Convert.ToString(dr["F_PDEAL"]);
        }
    }
}
