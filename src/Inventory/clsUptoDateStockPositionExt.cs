/*
 * Gives the stock screen per-product movement totals for one cut-off date and sets up its
 * seven-column result grid. loadTables runs the purchase, sale, breakage and supplier-return
 * queries for a date and stores the results in tables inherited from clsValuationAsOnDateExt. Each
 * get method then sums one column of one or two of those tables with the inherited sumBySttype or
 * sumByBranch. loadTables must therefore run before any get method, and each call replaces every
 * table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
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
                // The four quantity columns are right-aligned with one decimal, e.g. 1234.56 shows
                // as 1,234.6 in an en-US style culture.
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

        /// <summary>
        /// Loads the movement tables up to the date (the stock statements read two of these, the
        /// day before the period and its last day).
        /// </summary>
        internal void loadTables(DateTime date)
        {
            PPT objPpt = new PPT();
            objPpt.F_RECDT = date.Date;
            // A null state type becomes the char '\0' here.
            objPpt.F_STTYPE = F_STTYPE.GetValueOrDefault();
            dtPpt = objPpt.getAllPQNT_ByRecDt();
            dtPptWithoutTax = objPpt.getWithoutTax_ByDate();
            dtPptLanding = objPpt.getLanding_ByDate();
            SPT objSpt = new SPT();
            objSpt.M_ID = clsStaticMember.M_ID;
            // One SPT object serves all four sale queries below, so its replacement setting and
            // date are shared by the replacement and the normal/free reads.
            objSpt.F_WHATTODO = clsSptEntryMember.F_WHATTODO_REPLACEMENT;
            objSpt.F_DATE = date.Date;
            dtSptSqntReplacemnt = objSpt.getAllSQNT_Repacement_ByDate();
            dtSptFqntReplacemnt = objSpt.getAllFQNT_Repacement_ByDate();
            dtSptSqntNormal = objSpt.getAllSQNT_NormalFree_ByDate();
            dtSptFqntNormal = objSpt.getAllFQNT_NormalFree_ByDate();
            RPT objRpt = new RPT();
            objRpt.M_ID = clsStaticMember.M_ID;
            objRpt.F_DATE = date.Date;
            // Breakage rows are filtered to self-breakage entries.
            objRpt.F_ENTRY = clsRptEntryMember.F_ENTRY_SELF_BREAKAGE;
            dtRpt = objRpt.getAllSQNT_ByDate();
            DPT objDpt = new DPT();
            objDpt.M_ID = clsStaticMember.M_ID;
            objDpt.F_DATE = date.Date;
            dtDpt = objDpt.getAllPQNT_ByDate();
        }

        internal decimal getPurchaseQnt()
        {
            return sumBySttype(dtPpt, "P_QNT");
        }

        internal decimal getReplacementQnt()
        {
            return sumBySttype(dtSptSqntReplacemnt, "S_QNT") + sumBySttype(dtSptFqntReplacemnt, "F_QNT");
        }

        /// <summary>
        /// This is already included in getSaleQnt, so adding both would count free goods twice.
        /// </summary>
        internal decimal getFreeSaleQnt()
        {
            return sumBySttype(dtSptFqntNormal, "F_QNT");
        }

        internal decimal getSaleQnt()
        {
            // Sale includes free goods: 40 sold and 4 free gives 44.
            return sumBySttype(dtSptSqntNormal, "S_QNT") + sumBySttype(dtSptFqntNormal, "F_QNT");
        }

        internal decimal getBreakageQnt()
        {
            // Breakage and supplier returns are summed with sumByBranch; the other totals use
            // sumBySttype.
            return sumByBranch(dtRpt, "S_QNT");
        }

        internal decimal getPurchaseReturnQnt()
        {
            return sumByBranch(dtDpt, "P_QNT");
        }
    }
}
