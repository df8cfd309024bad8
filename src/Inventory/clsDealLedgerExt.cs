/*
 * Builds a stock ledger for one product in a WinForms grid over the period STDT to ENDDT: an
 * opening-balance row, then purchase, sale-return, sale, free-issue, replacement and
 * purchase-return rows, then a running closing quantity and a Total row. Each fill method runs its
 * own query through clsQueryClass, filtered by PMS_ID and the current clsStaticMember.M_ID, and
 * picks a more narrowly filtered query when BNAME_ID is non-zero. Every row gets a hidden typ code
 * so that later passes can tell the kinds apart. fillClosing and fillTotal take the opening
 * balance from row 0, so gridColumn and fillOpeingQnt have to run first, the other fill methods
 * next, and fillClosing and fillTotal after them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;

namespace GstBilling.Inventory
{
    /// <summary>
    /// Holds the filter values and the shared row cursors for one ledger build. The caller sets the
    /// internal fields before calling any fill method, because every query reads them at the time
    /// it runs.
    /// </summary>
    class clsDealLedgerExt
    {
        #region------------- Local Variable -----------------


        RPT objRpt = new RPT();
        /// <summary>
        /// PMS_ID is matched against the PMS_ID column in every query. When BNAME_ID is 0, each
        /// method takes its unfiltered branch; any other value selects the branch that adds a
        /// BNAME_ID or F_STTYPE condition.
        /// </summary>
        internal int PMS_ID, BNAME_ID;
        /// <summary>
        /// Read only in the non-zero-BNAME_ID branches of fillOpeingQnt and fillPurchase, where it
        /// is compared as quoted text against the F_STTYPE columns.
        /// </summary>
        internal char? F_STTYPE;
        /// <summary>
        /// The opening balance counts rows dated strictly before STDT.Date. The period queries use
        /// an inclusive BETWEEN from STDT.Date. fillPurchase and fillSaleReturn_GoodsReturn pass
        /// ENDDT with its time part, while the sale and purchase-return queries pass ENDDT.Date.
        /// </summary>
        internal DateTime STDT, ENDDT;

        /// <summary>
        /// Scratch cursors shared by every method. Each loop overwrites them for every row, so no
        /// method depends on what a previous call left in them.
        /// </summary>
        DataGridViewRow gr;
        DataRow dr;

        /// <summary>
        /// Applied by fillTotal to the Total row only.
        /// </summary>
        Font TotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        Color TotalColor = Color.LightPink;
        #endregion

        /// <summary>
        /// Creates the named columns that every other method addresses by name, so renaming one
        /// here means changing each lookup. typ stays hidden but carries the row-kind code (OP, PR,
        /// SL, SA, SF, SR, PD, TO) that getTotalWhere filters on.
        /// </summary>
        internal void gridColumn(DataGridView gridMain)
        {
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("invNo", "Invoice No.");
            gridMain.Columns.Add("pname", "Receipts");
            gridMain.Columns.Add("recQnt", "Recive Qnt");
            gridMain.Columns.Add("issueQnt", "Issue Qnt");
            gridMain.Columns.Add("closeQnt", "Closing Qnt");
            gridMain.Columns.Add("batch", "Batch No.");
            gridMain.Columns.Add("invDt", "Inv-Dt");
            gridMain.Columns.Add("deal", "Deal");
            gridMain.Columns.Add("disc", "Disc.");
            gridMain.Columns.Add("mrp", "M.R.P.");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("typ", "type");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            // typ is for code only; it is never shown, but getTotalWhere calls ToString on it for
            // every row.
            gridMain.Columns["typ"].Visible = false;
            gridMain.Columns["date"].Width = 110;
            gridMain.Columns["invNo"].Width = 120;
            gridMain.Columns["pname"].Width = 300;
            gridMain.Columns["recQnt"].Width = 90;
            gridMain.Columns["issueQnt"].Width = 90;
            gridMain.Columns["closeQnt"].Width = 90;
            gridMain.Columns["batch"].Width = 120;
            gridMain.Columns["mrp"].Width = 100;
            gridMain.Columns["exp"].Width = 70;
            gridMain.Columns["invDt"].Width = 110;
            gridMain.Columns["recQnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["issueQnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["closeQnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["batch"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["disc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // N1 only changes how numeric cell values are displayed. The opening row stores its
            // quantity as a string, and sale rows can hold text like "10+2", so those cells are
            // shown exactly as stored.
            gridMain.Columns["recQnt"].DefaultCellStyle.Format = "N1";
            gridMain.Columns["issueQnt"].DefaultCellStyle.Format = "N1";
            gridMain.Columns["closeQnt"].DefaultCellStyle.Format = "N1";

        }


        /// <summary>
        /// Works out the stock on hand before STDT from separate scalar sums and appends the result
        /// as the opening row. fillClosing and fillTotal expect this row to be row 0.
        /// </summary>
        internal void fillOpeingQnt(DataGridView gridMain)
        {
            decimal openingQnt = 0, purchaseQnt = 0, purchaseQnt_Godown = 0,
                saleQnt = 0, saleFreeQnt = 0, saleReplacementQnt = 0, purDQnt = 0;

            // The two branches sum different columns. The BNAME_ID 0 branch sums PPT.F_PDEAL for
            // purchases and SPT.F_QNT for free-type sale lines. The other branch sums PPT.P_QNT
            // and SPT.S_QNT, and also filters by F_STTYPE.
            if (BNAME_ID == 0)
            {
                // Purchases received before STDT, leaving out rows whose F_NORMAL equals the
                // godown marker.
                purchaseQnt = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(PPT.F_PDEAL) " +
                    "FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE PPT.F_RECDT<'" + STDT.Date + "' " +
                    "AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL!='" + clsPptEntryMember.F_NORMAL_GODOWN + "' " +
                    "AND PPT.M_ID='" + clsStaticMember.M_ID + "'");

                // The same sum restricted to godown rows. Adding it to purchaseQnt counts every
                // purchase, whichever way F_NORMAL splits it.
                purchaseQnt_Godown = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(PPT.F_PDEAL) " +
                    "FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE PPT.F_RECDT<'" + STDT.Date + "' " +
                    "AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL='" + clsPptEntryMember.F_NORMAL_GODOWN + "' " +
                    "AND PPT.M_ID='" + clsStaticMember.M_ID + "'");


                // Free-type sale lines on bills whose F_CANCEL is '0', dated before STDT. This
                // query sums the F_QNT column.
                saleQnt = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(SPT.F_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID " +
                   "INNER JOIN SPT ON SBT.ID = SPT.SBT_ID " +
                   "WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND " +
                   "SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' " +
                   "AND F_CANCEL='0'");

                // The two LIKE tests keep only rows whose free-quantity text is digits only and not
                // empty, so that the cast to INT applies to whole numbers only.
                saleFreeQnt = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(CAST(SPT.F_QNT AS INT)) " +
                    "FROM  SBT INNER JOIN SPT ON SBT.ID = SPT.SBT_ID  " +
                    "WHERE (NOT SPT.F_QNT LIKE '%[^0-9]%')  AND (SPT.F_QNT LIKE '%[^a-z]%')  " +
                    "AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' " +
                    "AND F_CANCEL='0'");

                // Replacement lines are summed from S_QNT. They are added back to the opening
                // below, matching fillSaleReplacement, which shows them as receipts.
                saleReplacementQnt = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID " +
                     "INNER JOIN SPT ON SBT.ID = SPT.SBT_ID " +
                     "WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND " +
                     "SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' " +
                     "AND F_CANCEL='0'");


                // Purchase returns from DPT before STDT, subtracted from the opening. In this
                // branch DPT is filtered only by M_ID, PMS_ID and date.
                purDQnt = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(DPT.P_QNT) " +
                    "FROM DPT INNER JOIN AMS ON DPT.AMS_ID = AMS.ID " +
                    "WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' AND DPT.PMS_ID='" + PMS_ID + "' AND DPT.F_DATE<'" + STDT.Date + "'");


            }
            else
            {
                // The filtered branch narrows PPT by F_STTYPE, not by BNAME_ID.
                purchaseQnt = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(PPT.P_QNT) " +
                    "FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE PPT.F_RECDT<'" + STDT.Date + "' " +
                    "AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL!='" + clsPptEntryMember.F_NORMAL_GODOWN + "' " +
                    "AND PPT.M_ID='" + clsStaticMember.M_ID + "' AND PPT.F_STTYPE='" + F_STTYPE + "'");

                purchaseQnt_Godown = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(PPT.P_QNT) " +
                    "FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE PPT.F_RECDT<'" + STDT.Date + "' " +
                    "AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL='" + clsPptEntryMember.F_NORMAL_GODOWN + "' " +
                    "AND PPT.M_ID='" + clsStaticMember.M_ID + "' AND PPT.F_STTYPE='" + F_STTYPE + "'");


                // Same free-type filter as the unfiltered branch, but summing S_QNT and narrowed
                // by SPT.F_STTYPE.
                saleQnt = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID " +
                   "INNER JOIN SPT ON SBT.ID = SPT.SBT_ID " +
                   "WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND " +
                   "SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' " +
                   "AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0'");

                saleFreeQnt = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(CAST(SPT.F_QNT AS INT)) " +
                    "FROM  SBT INNER JOIN SPT ON SBT.ID = SPT.SBT_ID  " +
                    "WHERE (NOT SPT.F_QNT LIKE '%[^0-9]%')  AND (SPT.F_QNT LIKE '%[^a-z]%')  " +
                    "AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' " +
                    "AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0'");

                saleReplacementQnt = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID " +
                     "INNER JOIN SPT ON SBT.ID = SPT.SBT_ID " +
                     "WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND " +
                     "SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' " +
                     "AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0'");


                // This is the only query in fillOpeingQnt that filters on BNAME_ID; DPT gets no
                // F_STTYPE condition.
                purDQnt = clsQueryClass.ExecuteScalerDecimal(@"SELECT SUM(DPT.P_QNT) " +
                    "FROM DPT INNER JOIN AMS ON DPT.AMS_ID = AMS.ID " +
                    "WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' AND DPT.PMS_ID='" + PMS_ID + "' AND DPT.F_DATE<'" + STDT.Date + "' " +
                    "AND DPT.BNAME_ID='" + BNAME_ID + "'");
            }

            // Free quantities count as issues together with the sale sum, so both reduce stock.
            decimal totalIssue = saleQnt + saleFreeQnt;

            // Example: purchases 100, godown 20, sale 30, free 5, replacement 4, returns 10 gives
            // 100 + 20 - 35 + 4 - 10 = 79.
            openingQnt = purchaseQnt + purchaseQnt_Godown - totalIssue + saleReplacementQnt - purDQnt;

            // Appended at the end of the grid; it only becomes row 0 if the grid has no rows yet.
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["pname"].Value = "Opening Balance";
            // Stored as text with one decimal, so 79 becomes "79.0". fillClosing and fillTotal
            // convert it back with Convert.ToDecimal.
            gr.Cells["closeQnt"].Value = openingQnt.ToString("0.0");
            gr.Cells["typ"].Value = "OP";

        }


        /// <summary>
        /// Appends one receipt row per non-godown purchase dated in the period, ordered by receive
        /// date within this block only.
        /// </summary>
        internal void fillPurchase(DataGridView gridMain)
        {
            DataTable dtPeding = null;

            // The unfiltered branch applies no supplier or type filter; the other branch adds
            // F_STTYPE, not BNAME_ID.
            if (BNAME_ID == 0)
            {
                // CONVERT style 103 returns the date as dd/mm/yyyy text. It is passed to
                // clsDate.getDateFormStr_British for display, and F_DATE goes into invDt unchanged
                // as that text.
                dtPeding = clsQueryClass.getDataTable(@"SELECT CONVERT(VARCHAR(10),PPT.F_RECDT,103) AS F_RECDT, " +
                   "PPT.INVOICE_NO, PPT.P_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.BAT_NO, " +
                   "PPT.F_MRP, PPT.F_EXPDT,CONVERT(VARCHAR(10),PPT.F_DATE,103) AS F_DATE,PPT.F_PDEAL,PPT.F_DISC_BEF FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE " +
                   "(PPT.F_RECDT BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') AND PPT.PMS_ID='" + PMS_ID + "' " +
                   "AND PPT.F_NORMAL!='" + clsPptEntryMember.F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "' " +
                   "ORDER BY PPT.F_RECDT");
            }
            else
            {
                dtPeding = clsQueryClass.getDataTable(@"SELECT CONVERT(VARCHAR(10),PPT.F_RECDT,103) AS F_RECDT, " +
                   "PPT.INVOICE_NO, PPT.P_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.BAT_NO, " +
                   "PPT.F_MRP, PPT.F_EXPDT,CONVERT(VARCHAR(10),PPT.F_DATE,103) AS F_DATE,PPT.F_PDEAL,PPT.F_DISC_BEF FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE " +
                   "(PPT.F_RECDT BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') AND PPT.PMS_ID='" + PMS_ID + "' " +
                   "AND PPT.F_NORMAL!='" + clsPptEntryMember.F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "' " +
                   "AND PPT.F_STTYPE='" + F_STTYPE + "' ORDER BY PPT.F_RECDT");
            }


            // An empty result adds nothing and leaves the grid as it was.
            if (dtPeding.Rows.Count > 0)
            {
                for (int i = 0; i < dtPeding.Rows.Count; i++)
                {
                    dr = dtPeding.Rows[i];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_RECDT"].ToString());
                    // DataGridView looks up column names without regard to case, so "invNO"
                    // reaches the invNo column.
                    gr.Cells["invNO"].Value = dr["INVOICE_NO"];
                    gr.Cells["pname"].Value = dr["ADR"];
                    // Purchased quantity goes into recQnt, which fillClosing adds to the running
                    // balance.
                    gr.Cells["recQnt"].Value = dr["P_QNT"];
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.Cells["invDt"].Value = dr["F_DATE"];
                    // Deal and discount are filled only by this method; other row kinds leave
                    // those cells empty.
                    gr.Cells["deal"].Value = dr["F_PDEAL"];
                    gr.Cells["disc"].Value = dr["F_DISC_BEF"];
                    gr.DefaultCellStyle.BackColor = Color.LightGreen;
                    // "PR" marks purchase rows for getTotalWhere.
                    gr.Cells["typ"].Value = "PR";
                }
            }
        }
        /// <summary>
        /// Appends RPT return rows as receipts. Only rows with F_STAT 'F' and a non-zero F_RECSTO
        /// are taken, and RPT's own columns are aliased to the purchase column names.
        /// </summary>
        internal void fillSaleReturn_GoodsReturn(DataGridView gridMain)
        {
            DataTable dtPeding = null;

            if (BNAME_ID == 0)
            {
                dtPeding = clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),RPT.F_DATE,103) AS F_RECDT , RPT.F_RPTNO AS INVOICE_NO, RPT.S_QNT AS P_QNT," +
                    "(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, RPT.BAT_NO, RPT.F_MRP, RPT.F_EXP AS F_EXPDT FROM RPT " +
                    "INNER JOIN AMS ON RPT.AMS_ID = AMS.ID WHERE (RPT.F_DATE BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') " +
                    "AND RPT.PMS_ID='" + PMS_ID + "' AND RPT.F_STAT='F' AND RPT.F_RECSTO!=0 " +
                    "AND RPT.M_ID='" + clsStaticMember.M_ID + "' ORDER BY RPT.F_DATE");
            }
            else
            {
                // The filtered branch adds RPT.BNAME_ID.
                dtPeding = clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),RPT.F_DATE,103) AS F_RECDT , RPT.F_RPTNO AS INVOICE_NO, RPT.S_QNT AS P_QNT," +
                    "(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, RPT.BAT_NO, RPT.F_MRP, RPT.F_EXP AS F_EXPDT FROM RPT " +
                    "INNER JOIN AMS ON RPT.AMS_ID = AMS.ID WHERE (RPT.F_DATE BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') " +
                    "AND RPT.PMS_ID='" + PMS_ID + "' AND RPT.F_STAT='F' AND RPT.F_RECSTO!=0 " +
                    "AND RPT.M_ID='" + clsStaticMember.M_ID + "' AND RPT.BNAME_ID='" + BNAME_ID + "' ORDER BY RPT.F_DATE");
            }



            if (dtPeding.Rows.Count > 0)
            {
                for (int i = 0; i < dtPeding.Rows.Count; i++)
                {
                    dr = dtPeding.Rows[i];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_RECDT"].ToString());
                    gr.Cells["invNO"].Value = dr["INVOICE_NO"];
                    // The label is prefixed so the row reads differently from a purchase, but the
                    // quantity still goes to recQnt and raises the balance.
                    gr.Cells["pname"].Value = "Sale Return From " + dr["ADR"];
                    gr.Cells["recQnt"].Value = dr["P_QNT"];
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.DefaultCellStyle.BackColor = Color.BurlyWood;
                    // "SL" here, while fillSaleReplacement uses "SR" for rows with the same
                    // colour.
                    gr.Cells["typ"].Value = "SL";
                }
            }
        }
        /// <summary>
        /// Appends normal-type sale lines from bills whose F_CANCEL is '0' as issue rows. When a
        /// line has a whole-number free quantity, it is shown joined to the sold quantity.
        /// </summary>
        internal void fillSale(DataGridView gridMain)
        {
            DataTable dtPeding = null;

            if (BNAME_ID == 0)
            {
                // The range is tested on SPT.F_DATE but the rows are ordered by the bill's
                // SBT.F_DATE.
                dtPeding = clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                    "SBT.BILL_NO,SPT.S_QNT,SPT.F_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT " +
                    "FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON " +
                    "SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') " +
                    "AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' " +
                    "AND SBT.F_CANCEL='0' ORDER BY SBT.F_DATE");
            }
            else
            {
                // The filtered branch adds SBT.BNAME_ID.
                dtPeding = clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                  "SBT.BILL_NO,SPT.S_QNT,SPT.F_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT " +
                  "FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON " +
                  "SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') " +
                  "AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' " +
                  "AND SBT.F_CANCEL='0' AND SBT.BNAME_ID='" + BNAME_ID + "' ORDER BY SBT.F_DATE");
            }


            if (dtPeding.Rows.Count > 0)
            {
                for (int i = 0; i < dtPeding.Rows.Count; i++)
                {
                    dr = dtPeding.Rows[i];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = dr["ADR"];
                    // A DBNull free quantity becomes an empty string, which TryParse rejects, so
                    // the plain sold quantity is shown.
                    string F_QNT_NO = dr["F_QNT"] == DBNull.Value ? "" : dr["F_QNT"].ToString();
                    int n;
                    // int.TryParse with default styles also accepts surrounding whitespace and a
                    // leading sign, so " 3" or "-3" would still take the combined form.
                    bool isNumeric = int.TryParse(F_QNT_NO, out n);
                    if (isNumeric)
                    {
                        // Example: S_QNT 10.00 and F_QNT "2" give "10+2". The sold part is
                        // formatted to a whole number, so any fraction in S_QNT does not survive
                        // in this text. fillClosing and getTotalWhere split on '+' and subtract or
                        // add 12.
                        gr.Cells["issueQnt"].Value = Convert.ToDecimal(dr["S_QNT"]).ToString("0") + "+" + F_QNT_NO;
                    }
                    else
                    {
                        // Non-numeric free text is dropped from the display and only the sold
                        // quantity is shown.
                        gr.Cells["issueQnt"].Value = dr["S_QNT"];
                    }


                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.DefaultCellStyle.BackColor = Color.LightCyan;
                    gr.Cells["typ"].Value = "SA";
                }
            }
        }
        /// <summary>
        /// Appends free-type sale lines as issues, using S_QNT as the quantity and prefixing the
        /// party with "Free Issue ".
        /// </summary>
        internal void fillSaleFree(DataGridView gridMain)
        {
            DataTable dtPeding = null;

            if (BNAME_ID == 0)
            {
                dtPeding = clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                    "SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT " +
                    "FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON " +
                    "SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') " +
                    "AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' " +
                    "AND SBT.F_CANCEL='0' ORDER BY SBT.F_DATE");
            }
            else
            {
                dtPeding = clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                   "SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT " +
                   "FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON " +
                   "SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') " +
                   "AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' " +
                   "AND SBT.F_CANCEL='0' AND SBT.BNAME_ID='" + BNAME_ID + "' ORDER BY SBT.F_DATE");
            }


            if (dtPeding.Rows.Count > 0)
            {
                for (int i = 0; i < dtPeding.Rows.Count; i++)
                {
                    dr = dtPeding.Rows[i];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = "Free Issue " + dr["ADR"];
                    // The whole S_QNT is an issue here, with no free part joined to it.
                    gr.Cells["issueQnt"].Value = dr["S_QNT"];
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.DefaultCellStyle.BackColor = Color.LightYellow;
                    gr.Cells["typ"].Value = "SF";
                }
            }
        }
        /// <summary>
        /// Appends replacement-type sale lines. They are shown as receipts, matching fillOpeingQnt,
        /// which adds replacement quantities back to stock.
        /// </summary>
        internal void fillSaleReplacement(DataGridView gridMain)
        {
            DataTable dtPeding = null;

            if (BNAME_ID == 0)
            {
                dtPeding = clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                    "SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT " +
                    "FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON " +
                    "SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') " +
                    "AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' " +
                    "AND SBT.F_CANCEL='0' ORDER BY SBT.F_DATE");
            }
            else
            {
                dtPeding = clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                    "SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT " +
                    "FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON " +
                    "SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') " +
                    "AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' AND SBT.F_CANCEL='0' AND SBT.BNAME_ID='" + BNAME_ID + "' " +
                    "ORDER BY SBT.F_DATE");
            }



            if (dtPeding.Rows.Count > 0)
            {
                for (int i = 0; i < dtPeding.Rows.Count; i++)
                {
                    dr = dtPeding.Rows[i];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = "Sale Return " + dr["ADR"];
                    // recQnt, not issueQnt, so fillClosing adds this quantity to the balance.
                    gr.Cells["recQnt"].Value = dr["S_QNT"];
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.DefaultCellStyle.BackColor = Color.BurlyWood;
                    gr.Cells["typ"].Value = "SR";
                }
            }
        }
        /// <summary>
        /// Appends DPT purchase-return rows as issues. This query has no cancel flag, so it
        /// includes every DPT row in range for the product.
        /// </summary>
        internal void fillPurchaseReturn(DataGridView gridMain)
        {
            DataTable dtPeding = null;

            if (BNAME_ID == 0)
            {
                // The filtered branch below differs only by DPT.BNAME_ID.
                dtPeding = clsQueryClass.getDataTable("SELECT CONVERT( VARCHAR(10),DPT.F_DATE,103) AS F_DATE, DPT.BILL_NO, DPT.P_QNT, " +
                           "(AMS.A_NAME+', '+AMS.A_ADR) AS ADR,DPT.BAT_NO, DPT.F_MRP, DPT.F_EXPDT " +
                           "FROM AMS INNER JOIN DPT ON AMS.ID = DPT.AMS_ID WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' " +
                           "AND DPT.PMS_ID='" + PMS_ID + "' AND (DPT.F_DATE BETWEEN'" + STDT.Date + "' AND '" + ENDDT.Date + "') " +
                           "ORDER BY DPT.F_DATE");
            }
            else
            {
                dtPeding = clsQueryClass.getDataTable("SELECT CONVERT( VARCHAR(10),DPT.F_DATE,103) AS F_DATE, DPT.BILL_NO, DPT.P_QNT, " +
                           "(AMS.A_NAME+', '+AMS.A_ADR) AS ADR,DPT.BAT_NO, DPT.F_MRP, DPT.F_EXPDT " +
                           "FROM AMS INNER JOIN DPT ON AMS.ID = DPT.AMS_ID WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' " +
                           "AND DPT.PMS_ID='" + PMS_ID + "' AND (DPT.F_DATE BETWEEN'" + STDT.Date + "' AND '" + ENDDT.Date + "') " +
                           "AND DPT.BNAME_ID='" + BNAME_ID + "' ORDER BY DPT.F_DATE");
            }



            if (dtPeding.Rows.Count > 0)
            {
                for (int i = 0; i < dtPeding.Rows.Count; i++)
                {
                    dr = dtPeding.Rows[i];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = "Purchase Return " + dr["ADR"];
                    // Returned quantity reduces stock, so it goes into issueQnt.
                    gr.Cells["issueQnt"].Value = dr["P_QNT"];
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.DefaultCellStyle.BackColor = Color.Khaki;
                    gr.Cells["typ"].Value = "PD";
                }
            }
        }



        /// <summary>
        /// Fills closeQnt on every row after the first with a running balance that starts from row
        /// 0's opening value. The balance follows grid order, which is block by block as the fill
        /// methods appended rows, not one merged date order.
        /// </summary>
        internal void fillClosing(DataGridView grid)
        {
            // Row 0 has to be the opening row; its string "79.0" converts to 79.
            gr = grid.Rows[0];
            decimal closing = Convert.ToDecimal(gr.Cells["closeQnt"].Value);


            // Every later row is walked, so a Total row already in the grid would be counted too;
            // this runs before fillTotal.
            for (int i = 1; i < grid.Rows.Count; i++)
            {
                gr = grid.Rows[i];
                // Cells that no fill method set stay null and are skipped, so a row changes the
                // balance only through its own side.
                if (gr.Cells["recQnt"].Value != null)
                {
                    closing = closing + Convert.ToDecimal(gr.Cells["recQnt"].Value);
                }

                if (gr.Cells["issueQnt"].Value != null)
                {
                    // Combined sale text like "10+2" is split on '+' and both parts are
                    // subtracted. Example: 129 - (10 + 2) = 117.
                    if (gr.Cells["issueQnt"].Value.ToString().Contains("+"))
                    {
                        closing -= Convert.ToDecimal(gr.Cells["issueQnt"].Value.ToString().Split('+')[0]) +
                            Convert.ToDecimal(gr.Cells["issueQnt"].Value.ToString().Split('+')[1]);
                    }
                    else
                    {
                        closing -= Convert.ToDecimal(gr.Cells["issueQnt"].Value);
                    }
                }

                // Stored as a decimal, so the column's N1 format shows it as 117.0.
                gr.Cells["closeQnt"].Value = closing;
            }

        }

        /// <summary>
        /// Appends a Total row built from the opening balance in row 0 and column sums from
        /// clsGridCalculation. It leaves gr pointing at that row.
        /// </summary>
        internal void fillTotal(DataGridView grid)
        {
            gr = grid.Rows[0];
            decimal opening = Convert.ToDecimal(gr.Cells["closeQnt"].Value);
            // The sums come from clsGridCalculation over the whole grid at this point; the Total
            // row is added after they are taken.
            decimal receive = clsGridCalculation.ColumnValue(grid, "recQnt");
            decimal issue = clsGridCalculation.ColumnValuePluseSign(grid, "issueQnt");
            // Example: opening 79, receipts 50, issues 12 give (50 + 79) - 12 = 117.
            decimal closing = (receive + opening) - issue;

            grid.Rows.Add();
            gr = grid.Rows[grid.Rows.Count - 1];
            gr.Cells["pname"].Value = "Total";
            // The receipts cell shows receipts plus opening, 129 in the example, so closing equals
            // this cell minus issues.
            gr.Cells["recQnt"].Value = receive + opening;
            gr.Cells["issueQnt"].Value = issue;
            gr.Cells["closeQnt"].Value = closing;
            // "TO" lets getTotalWhere pass over this row when it asks for any other code.
            gr.Cells["typ"].Value = "TO";
            // Right-aligns the "Total" label so it sits next to the quantity columns.
            grid["pname", gr.Index].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gr.DefaultCellStyle.Font = TotalFont;
            gr.Cells["pname"].Style.BackColor = TotalColor;
            gr.Cells["recQnt"].Style.BackColor = TotalColor;
            gr.Cells["issueQnt"].Style.BackColor = TotalColor;
            gr.Cells["closeQnt"].Style.BackColor = TotalColor;
        }

        /// <summary>
        /// Sums one column over the rows whose hidden typ equals searchValue, for example issueQnt
        /// over "SA" rows. Sale text such as "10+2" is counted as 12.
        /// </summary>
        internal decimal getTotalWhere(DataGridView gridMain, string columnSum, string searchValue)
        {
            decimal totalAmt = 0;
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                gr = gridMain.Rows[i];

                // Every row is expected to have typ set; each fill method and fillTotal set it,
                // and a row without one would make ToString fail.
                if (gr.Cells["typ"].Value.ToString() == searchValue)
                {
                    // A matching row needs a non-null value in columnSum, so the column has to be
                    // one that the chosen row kind fills.
                    if (gr.Cells[columnSum].Value.ToString().Contains("+"))
                    {
                        totalAmt += Convert.ToDecimal(gr.Cells[columnSum].Value.ToString().Split('+')[0]) +
                            Convert.ToDecimal(gr.Cells[columnSum].Value.ToString().Split('+')[1]);
                    }
                    else
                    {
                        totalAmt += Convert.ToDecimal(gr.Cells[columnSum].Value);
                    }
                }
            }
            // Returns 0 when no row carries searchValue.
            return totalAmt;
        }

    }
}
