using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.GridClass;

namespace GstBilling.Inventory
{
    /// <summary>
    /// The stock position of one product (PMS_ID) up to STDT, from the movement tables the
    /// screen loads first: what came in (purchases and replacements), what was sold, broken and
    /// returned to the supplier.
    /// </summary>
    class clsUptoDateStockPositionExt : clsValuationAsOnDateExt
    {
        internal DateTime STDT;

        internal void gridColumn(DataGridView gridMain)
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pack", "Packing");
            gridMain.Columns.Add("op", "Receipt");
            gridMain.Columns.Add("sale", "Sale");
            gridMain.Columns.Add("brk", "Brk/Return");
            gridMain.Columns.Add("close", "Closing");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 380;
            gridMain.Columns["pack"].Width = 100;
            foreach (string col in new[] { "op", "sale", "brk", "close" })
            {
                gridMain.Columns[col].Width = 100;
                gridMain.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridMain.Columns[col].DefaultCellStyle.Format = "N1";
            }
        }

        /// <summary>
        /// Received quantity: purchases and replacements.
        /// </summary>
        internal new decimal getOpeingQnt()
        {
            return sumBySttype(dtPpt, "P_QNT") + sumBySttype(dtSptSqntReplacemnt, "S_QNT") + sumBySttype(dtSptFqntReplacemnt, "F_QNT");
        }

        internal decimal getSaleQnt()
        {
            return sumBySttype(dtSptSqntNormal, "S_QNT") + sumBySttype(dtSptFqntNormal, "F_QNT");
        }

        internal decimal getBreakageQnt()
        {
            return sumByBranch(dtRpt, "S_QNT");
        }

        internal decimal getPurchaseReturnQnt()
        {
            return sumByBranch(dtDpt, "P_QNT");
        }
    }
}
