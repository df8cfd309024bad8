/*
 * Builds a stock ledger for one product and one batch number in a DataGridView, from purchase,
 * sale, transfer, return and breakage tables. The caller sets PMS_ID, BNAME_ID, F_STTYPE, STDT,
 * ENDDT and BAT_NO, then calls gridColumn, then fillOpeingQnt so that row 0 holds the opening
 * balance. Each fill method then appends its own rows, in date order within that method, after the
 * rows already in the grid. fillClosing then walks the grid to write a running balance, and
 * fillTotal adds a summary row. The grid row and data row fields are shared scratch state that
 * every method overwrites. Every query is limited to clsStaticMember.M_ID and the escaped batch
 * number.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using static GstBilling.DbClass.clsQueryClass; using GstBilling.EntryExupStaticMember; using GstBilling.EntryStaticMember;
using static GstBilling.EntryExupStaticMember.clsPptEntryMember;



namespace GstBilling.Inventory
{
    /// <summary>
    /// Holds the report filters as fields rather than parameters, so all of them must be set before
    /// any fill method runs. When BNAME_ID is zero the queries cover every branch. When BNAME_ID is
    /// nonzero, PPT and SPT queries add an F_STTYPE filter and the RPT, DPT, SBT and TBT queries
    /// add a branch filter.
    /// </summary>
    class clsProductLedgerBatchWiseExt
    {
        RPT objRpt = new RPT();
        internal int PMS_ID;         // Product Id From Product Class
        internal int BNAME_ID; // Branch Id From Branch Class
        /// <summary>
        /// When this is null, string concatenation writes it as nothing, so a branch-mode query
        /// then compares F_STTYPE against an empty literal.
        /// </summary>
        internal char? F_STTYPE; // Store TyPe like Normal, Formulation, SP, Exe 
        internal DateTime STDT;         // Date From
        internal DateTime ENDDT;        // Date To
        /// <summary>
        /// Scratch row reused by every method. It points at whatever row the last call touched and
        /// carries no meaning between calls.
        /// </summary>
        DataGridViewRow gr;         // Gridview Row
        /// <summary>
        /// Scratch data row, overwritten on each loop pass of the fill methods, with the same reuse
        /// as gr.
        /// </summary>
        DataRow dr;

        /// <summary>
        /// Font and colour applied only to the row that fillTotal appends.
        /// </summary>
        Font TotalFont = new Font("Verdana", 10.75f, FontStyle.Bold);
        Color TotalColor = Color.LightPink;
        /// <summary>
        /// Batch filter shared by every query. The methods read it only through BAT_NO_SQL.
        /// </summary>
        internal string BAT_NO = "";

        /// <summary>
        /// Null becomes an empty string and each single quote is doubled, so the batch number can
        /// sit inside a quoted SQL literal. For example, A'7 is written as A''7.
        /// </summary>
        string BAT_NO_SQL => (BAT_NO ?? "").Replace("'", "''");


        /// <summary>
        /// Adds the thirteen ledger columns and sets their widths and alignment. It must run before
        /// any fill method, because those methods address cells by these column names.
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
            gridMain.Columns.Add("typ","type");


            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;

            // The hidden typ column tags each row with its source: OP opening, PR purchase, SL RPT
            // sale return, SA sale or branch transfer, SF free issue, SR replacement, SH self
            // breakage, PD purchase return and TO total. getTotalWhere filters on these tags.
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

            // Only the display is formatted to one decimal place. fillClosing stores full decimals
            // in closeQnt.
            gridMain.Columns["recQnt"].DefaultCellStyle.Format = "N1";
            gridMain.Columns["issueQnt"].DefaultCellStyle.Format = "N1";
            gridMain.Columns["closeQnt"].DefaultCellStyle.Format = "N1";
        }

        /// <summary>
        /// Computes the stock of this batch on hand before STDT and appends it as the first ledger
        /// row. Every sum uses a strict less-than on STDT.Date, so movements on the start date
        /// itself are left to the period rows.
        /// </summary>
        internal void fillOpeingQnt(DataGridView gridMain)
        {
            decimal QNT = 0;
            decimal purchase = 0;
            decimal exup = 0;
            decimal SaleNormal = 0;
            decimal SaleFree = 0;
            decimal SaleIssue = 0;
            decimal SaleReplacement = 0;
            decimal SelfBreak = 0;
            decimal returnPur = 0;
            decimal returnSale = 0;
           



            // Branch zero means all branches. This block applies no F_STTYPE or branch filter,
            // only company, product, date and batch.
            if (BNAME_ID == 0)
            {
                // Non-godown purchase receipts, dated by F_RECDT. The godown receipts are summed
                // separately in the next query, and both totals are added to the opening figure.
                purchase = ExecuteScalerDecimal("SELECT SUM(PPT.P_QNT) FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID " +
                        "WHERE PPT.F_RECDT<'" + STDT.Date + "' AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL!='" + F_NORMAL_GODOWN+ "' AND PPT.M_ID='" + clsStaticMember.M_ID + "'" +
                        " AND BAT_NO='"+ BAT_NO_SQL +"'");
                // Receipts flagged F_NORMAL_GODOWN. fillPurchase lists only non-godown receipts
                // for the period, but the opening figure includes these.
                exup = ExecuteScalerDecimal("SELECT SUM(PPT.P_QNT) FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID " +
                    "WHERE PPT.F_RECDT<'" + STDT.Date + "' AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL='" + F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "'" +
                    "  AND BAT_NO='"+ BAT_NO_SQL +"'");
                // Sale lines split by F_WHATTODO into normal, free and replacement sums. Only
                // bills with F_CANCEL = '0' count.
                SaleNormal = ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID" +
                    " WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "'" +
                    " AND F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "'");
                SaleFree = ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID" +
                    " WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' " +
                    "AND F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "'");
                // F_QNT is text. The first condition keeps values made only of digits, and the
                // second requires at least one character outside a-z, which excludes empty
                // strings. The kept values are cast to INT and summed. No F_WHATTODO filter
                // applies here, so free quantities on every kind of sale line count.
                SaleIssue = ExecuteScalerDecimal("SELECT SUM(CAST(SPT.F_QNT AS INT)) FROM  SBT INNER JOIN SPT ON SBT.ID = SPT.SBT_ID "
                                                       + " WHERE (NOT SPT.F_QNT LIKE '%[^0-9]%') "
                                                       + " AND (SPT.F_QNT LIKE '%[^a-z]%') "
                                                       + " AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND F_CANCEL='0'" +
                                                       " AND BAT_NO='" + BAT_NO_SQL + "'" );
                SaleReplacement = ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID" +
                    " WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' " +
                    "AND F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "'");
                // Self-breakage entries reduce stock. In all-branch mode they are matched only by
                // F_ENTRY, with no branch filter.
                SelfBreak = ExecuteScalerDecimal("SELECT SUM(RPT.S_QNT) FROM RPT WHERE RPT.M_ID='" + clsStaticMember.M_ID + "' AND RPT.PMS_ID='" + PMS_ID + "' AND RPT.F_DATE<" +
                    "'" + STDT.Date + "' AND RPT.F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE + "' AND BAT_NO='" + BAT_NO_SQL + "'");

                // Purchase returns come from DPT joined to AMS and are subtracted from the opening
                // figure.
                returnPur = ExecuteScalerDecimal("SELECT SUM(DPT.P_QNT) FROM DPT INNER JOIN AMS ON DPT.AMS_ID = AMS.ID WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' " +
                        "AND DPT.PMS_ID='" + PMS_ID + "' AND DPT.F_DATE<'" + STDT.Date + "' AND BAT_NO='" + BAT_NO_SQL + "'");

            }
            else
            {
                // Branch mode. The PPT and SPT queries filter by store type F_STTYPE, while the
                // RPT and DPT queries below filter by BNAME_ID.
                purchase = ExecuteScalerDecimal("SELECT SUM(PPT.P_QNT) FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID " +
                        "WHERE PPT.F_RECDT<'" + STDT.Date + "' AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL!='" + F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "' " +
                        "AND PPT.F_STTYPE='" + F_STTYPE + "' AND BAT_NO='" + BAT_NO_SQL + "'");
                exup = ExecuteScalerDecimal("SELECT SUM(PPT.P_QNT) FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID " +
                    "WHERE PPT.F_RECDT<'" + STDT.Date + "' AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL='" + F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "' " +
                    "AND PPT.F_STTYPE='" + F_STTYPE + "' AND BAT_NO='" + BAT_NO_SQL + "'");
                SaleNormal = ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID" +
                    " WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' " +
                    "AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "'");
                SaleFree = ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON S"+
                    "BT.ID = SPT.SBT_ID WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' " +
                    "AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "'");
                SaleIssue = ExecuteScalerDecimal("SELECT SUM(CAST(SPT.F_QNT AS INT)) FROM  SBT INNER JOIN SPT ON SBT.ID = SPT.SBT_ID "
                                                        + " WHERE (NOT SPT.F_QNT LIKE '%[^0-9]%') "
                                                        + " AND (SPT.F_QNT LIKE '%[^a-z]%') "
                                                        + " AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_DATE<'" + STDT.Date + "'" +
                                                        " AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "'");
                SaleReplacement = ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID" +
                    " WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' " +
                    "AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "'");
                // Self breakage in branch mode is limited to RPT.BNAME_ID, not to F_STTYPE.
                SelfBreak = ExecuteScalerDecimal("SELECT SUM(RPT.S_QNT) FROM RPT WHERE RPT.M_ID='" + clsStaticMember.M_ID + "' AND RPT.PMS_ID='" + PMS_ID + "' AND RPT.F_DATE<" +
                    "'" + STDT.Date + "' AND RPT.F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE + "' AND RPT.BNAME_ID='" + BNAME_ID + "' AND BAT_NO='" + BAT_NO_SQL + "'");

                returnPur = ExecuteScalerDecimal("SELECT SUM(DPT.P_QNT) FROM DPT INNER JOIN AMS ON DPT.AMS_ID = AMS.ID WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' " +
                        "AND DPT.PMS_ID='" + PMS_ID + "' AND DPT.F_DATE<'" + STDT.Date + "' AND DPT.BNAME_ID='" + BNAME_ID + "' AND BAT_NO='" + BAT_NO_SQL + "'");

            }

            // Normal, free and digit-only issue quantities together form the outflow to sales.
            decimal saleTotal = SaleNormal + SaleFree + SaleIssue;
            // Worked example: purchase 100, exup 20, SaleNormal 50, SaleFree 5, SaleIssue 3,
            // SaleReplacement 2, SelfBreak 1 and returnPur 4 give 100 + 20 - 58 + 2 - 1 - 4 = 59.
            // Replacements are added back, the same way fillSaleReplacement lists them as
            // receipts.
            QNT = (purchase + exup - saleTotal + SaleReplacement - SelfBreak - returnPur + returnSale - returnSale);

            // The opening row must be the first row in the grid, because fillClosing and fillTotal
            // read their starting balance from row 0.
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count -1];


            gr.Cells["pname"].Value = "Opening Balance";
            // The value is stored as a one-decimal string. The later methods turn it back into a
            // number with Convert.ToDecimal.
            gr.Cells["closeQnt"].Value = QNT.ToString("0.0");
            gr.Cells["typ"].Value = "OP";
        }
        /// <summary>
        /// Appends one green PR row per non-godown purchase line received between STDT and ENDDT,
        /// ordered by receipt date. The quantity goes into the receipt column.
        /// </summary>
        internal void fillPurchase(DataGridView gridMain)
        {
            DataTable dt = null;
            if (BNAME_ID == 0)
            {
                // SQL style 103 turns the dates into dd/mm/yyyy text. The upper bound uses ENDDT
                // as given, including any time part, while the lower bound uses only the date.
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),PPT.F_RECDT,103) AS F_RECDT, " +
                                                     "PPT.INVOICE_NO, PPT.P_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.BAT_NO, " +
                                                     "PPT.F_MRP, PPT.F_EXPDT,CONVERT(VARCHAR(10),PPT.F_DATE,103) AS F_DATE,PPT.F_PDEAL,PPT.F_DISC_BEF FROM" +
                                                     " AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID " +
                                                     "WHERE (PPT.F_RECDT BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') AND "
                                                     + "PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL!='" + F_NORMAL_GODOWN + "' AND " +
                                                     "PPT.M_ID='" + clsStaticMember.M_ID + "' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY PPT.F_RECDT");
            }
            else
            {
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),PPT.F_RECDT,103) AS F_RECDT, " +
                                                    "PPT.INVOICE_NO, PPT.P_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.BAT_NO, " +
                                                    "PPT.F_MRP, PPT.F_EXPDT,CONVERT(VARCHAR(10),PPT.F_DATE,103) AS F_DATE,PPT.F_PDEAL,PPT.F_DISC_BEF FROM " +
                                                    "AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE (PPT.F_RECDT BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') AND "
                                                    + "PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL!='" + F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "' " +
                                                    "AND PPT.F_STTYPE='" + F_STTYPE + "' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY PPT.F_RECDT");
            }
            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {
                    dr = dt.Rows[I];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];

                    // The SQL date arrives as dd/mm/yyyy text and goes through
                    // clsDate.getDateFormStr_British for display. The receipt date fills the Date
                    // column and PPT.F_DATE fills Inv-Dt.
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_RECDT"].ToString());
                    gr.Cells["invNO"].Value = dr["INVOICE_NO"];
                    gr.Cells["pname"].Value = dr["ADR"];
                    gr.Cells["recQnt"].Value = dr["P_QNT"];
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.Cells["invDt"].Value = dr["F_DATE"];
                    gr.Cells["deal"].Value = dr["F_PDEAL"];
                    gr.Cells["disc"].Value = dr["F_DISC_BEF"];
                    // Each row kind gets its own back colour, so sources stay apart once
                    // fillClosing runs across them.
                    gr.DefaultCellStyle.BackColor = Color.LightGreen;
                    gr.Cells["typ"].Value = "PR";
                }
            }
        }
        /// <summary>
        /// Appends RPT entries with F_STAT 'F' and a nonzero F_RECSTO as receipts, labelled as sale
        /// returns and tagged SL. RPT columns are aliased to the purchase names, so the row-filling
        /// code reads the same fields as fillPurchase.
        /// </summary>
        internal void fillSaleReturn_GoodsReturn(DataGridView gridMain)
        {
            DataTable dt = null;
            if (BNAME_ID == 0)
            {
                // As in fillPurchase, the upper bound is ENDDT with its time part, not ENDDT.Date.
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),RPT.F_DATE,103) AS F_RECDT , " +
                                                    "RPT.F_RPTNO AS INVOICE_NO, RPT.S_QNT AS P_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, RPT.BAT_NO, " +
                                                    "RPT.F_MRP, RPT.F_EXP AS F_EXPDT FROM RPT INNER JOIN AMS ON RPT.AMS_ID = AMS.ID WHERE (RPT.F_DATE BETWEEN '" + STDT.Date + "' AND "
                                                    + " '" + ENDDT + "') AND RPT.PMS_ID='" + PMS_ID + "' AND RPT.F_STAT='F' AND RPT.F_RECSTO!=0 AND RPT.M_ID='" + clsStaticMember.M_ID + "'" +
                                                    " AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY RPT.F_DATE");
            }
            else
            {
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),RPT.F_DATE,103) AS F_RECDT , RPT.F_RPTNO AS INVOICE_NO, " +
                                                    "RPT.S_QNT AS P_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, RPT.BAT_NO, RPT.F_MRP, " +
                                                    "RPT.F_EXP AS F_EXPDT FROM RPT INNER JOIN AMS ON RPT.AMS_ID = AMS.ID WHERE (RPT.F_DATE BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') AND "
                                                    + "RPT.PMS_ID='" + PMS_ID + "' AND RPT.F_STAT='F' AND RPT.F_RECSTO!=0 AND RPT.M_ID='" + clsStaticMember.M_ID + "' " +
                                                    "AND RPT.BNAME_ID='" + BNAME_ID + "' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY RPT.F_DATE");
            }
            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {
                    dr = dt.Rows[I];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];

                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_RECDT"].ToString());
                    gr.Cells["invNO"].Value = dr["INVOICE_NO"];
                    // The party name and address are prefixed with a label so the row reads as a
                    // return in the Receipts column.
                    gr.Cells["pname"].Value = "Sale Return From " + dr["ADR"];
                    gr.Cells["recQnt"].Value = dr["P_QNT"];
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.DefaultCellStyle.BackColor = Color.BurlyWood;
                    gr.Cells["typ"].Value = "SL";
                }
            }
        }
        /// <summary>
        /// Appends normal sale lines from uncancelled bills in the period as issue rows tagged SA.
        /// An issue cell holds either a plain quantity or a text pair joined by a plus sign.
        /// </summary>
        internal void fillSale(DataGridView gridMain)
        {
            DataTable dt = null;
            if (BNAME_ID == 0)
            {
                // S_QNT is the billed quantity. F_QNT is a text field whose whole-number values
                // are treated below as an extra issued quantity.
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                                                    "SBT.BILL_NO,SPT.S_QNT,SPT.F_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, " +
                                                    "SPT.F_EXPDT FROM SPT INNER JOIN " +
                                                    "SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = " +
                                                    "AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND " +
                                                    "'" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' " +
                                                    "AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' AND SBT.F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY F_DATE");
            }
            else
            {
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                                                    "SBT.BILL_NO,SPT.S_QNT,SPT.F_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, " +
                                                    "SPT.F_EXPDT FROM SPT INNER JOIN " +
                                                    "SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = " +
                                                    "AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND " +
                                                    "'" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' " +
                                                    "AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' AND SBT.F_CANCEL='0' AND SBT.BNAME_ID='" + BNAME_ID + "' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY F_DATE");
            }
            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {
                    dr = dt.Rows[I];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = dr["ADR"];

                    // A null F_QNT becomes an empty string, which makes TryParse fail, so the
                    // plain-quantity branch is taken.
                    string issueQnt = dr["F_QNT"] == DBNull.Value ? "" : dr["F_QNT"].ToString();
                    bool isFreeSaleQnt = Int32.TryParse(issueQnt, out int freeQntOut);
                    if (isFreeSaleQnt)
                    {
                        // For example, S_QNT 10 with F_QNT "2" gives the text "10+2". S_QNT is
                        // rounded to a whole number first, and fillClosing and getTotalWhere later
                        // add both parts, giving 12.
                        gr.Cells["issueQnt"].Value = Convert.ToDecimal(dr["S_QNT"]).ToString("0") + "+" + issueQnt;
                    }
                    else
                    {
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
        /// Appends free-issue sale lines (F_WHATTODO free) from uncancelled bills as issue rows
        /// tagged SF, in light yellow.
        /// </summary>
        internal void fillSaleFree(DataGridView gridMain)
        {
            DataTable dt = null;
            if (BNAME_ID == 0)
            {
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                                                    "SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, " +
                                                    "SPT.F_EXPDT FROM SPT INNER JOIN " +
                                                    "SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = " +
                                                    "AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND " +
                                                    "'" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' " +
                                                    "AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' AND SBT.F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY F_DATE");
            }
            else
            {
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                                                   "SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, " +
                                                   "SPT.F_EXPDT FROM SPT INNER JOIN " +
                                                   "SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = " +
                                                   "AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND " +
                                                   "'" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' " +
                                                   "AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' AND SBT.F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "'" +
                                                   " AND SBT.BNAME_ID='" + BNAME_ID + "' ORDER BY F_DATE");
            }
            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {
                    dr = dt.Rows[I];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    // Free lines show only S_QNT, with no plus-sign pair, so fillClosing subtracts
                    // them as plain numbers.
                    gr.Cells["pname"].Value = "Free Issue " + dr["ADR"];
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
        /// Appends replacement sale lines from uncancelled bills. They are labelled Sale Return and
        /// counted as receipts, which matches how fillOpeingQnt adds SaleReplacement back.
        /// </summary>
        internal void fillSaleReplacement(DataGridView gridMain)
        {
            DataTable dt = null;
            if (BNAME_ID == 0)
            {
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                                                    "SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, " +
                                                    "SPT.F_EXPDT FROM SPT INNER JOIN " +
                                                    "SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = " +
                                                    "AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND " +
                                                    "'" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' " +
                                                    "AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' AND SBT.F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY F_DATE");
            }
            else
            {
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, " +
                                                   "SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, " +
                                                   "SPT.F_EXPDT FROM SPT INNER JOIN " +
                                                   "SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = " +
                                                   "AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND " +
                                                   "'" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' " +
                                                   "AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' AND SBT.F_CANCEL='0' AND SBT.BNAME_ID='" + BNAME_ID + "' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY F_DATE");
            }
            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {
                    dr = dt.Rows[I];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = "Sale Return " + dr["ADR"];
                    // Replacement quantities go into recQnt, so fillClosing adds them to the
                    // balance rather than subtracting them.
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
        /// Appends RPT self-breakage entries in the period as issue rows tagged SH. These rows have
        /// no party, so the label is fixed text and the query has no AMS join.
        /// </summary>
        internal void fillSelfBreakage(DataGridView gridMain)
        {
            DataTable dt = null;
            if (BNAME_ID == 0)
            {
                // In all-branch mode the entry-type filter is the only restriction besides
                // company, product, date and batch.
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),RPT.F_DATE,103) AS F_DATE," +
                                                 "RPT.F_RPTNO,RPT.S_QNT,RPT.BAT_NO,RPT.F_MRP,RPT.F_EXP FROM RPT WHERE RPT.M_ID='" + clsStaticMember.M_ID + "' AND RPT.PMS_ID='" + PMS_ID + "' AND " +
                                                "(RPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND RPT.F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE + "' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY RPT.F_DATE");

            }
            else
            {
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),RPT.F_DATE,103) AS F_DATE," +
                                                 "RPT.F_RPTNO,RPT.S_QNT,RPT.BAT_NO,RPT.F_MRP,RPT.F_EXP FROM RPT WHERE RPT.M_ID='" + clsStaticMember.M_ID + "' AND RPT.PMS_ID='" + PMS_ID + "' AND " +
                                                "(RPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND RPT.F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE + "' AND RPT.BNAME_ID='" + BNAME_ID + "' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY RPT.F_DATE");

            }
            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {
                    dr = dt.Rows[I];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["F_RPTNO"];
                    gr.Cells["pname"].Value = "Self Breakage";
                    gr.Cells["issueQnt"].Value = dr["S_QNT"];
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXP"];
                    // A strong red background with white text sets breakage rows apart from the
                    // lighter movement colours.
                    gr.DefaultCellStyle.BackColor = Color.FromArgb(254, 89, 71);
                    gr.DefaultCellStyle.ForeColor = Color.White;
                    gr.Cells["typ"].Value = "SH";
                }
            }
        }


        /// <summary>
        /// Appends purchase returns from DPT in the period as issue rows tagged PD. These are the
        /// same records that fillOpeingQnt subtracts as returnPur before STDT.
        /// </summary>
        internal void fillPurchaseReturn(DataGridView gridMain)
        {
            DataTable dt = null;
            if (BNAME_ID == 0)
            {
                dt = getDataTable("SELECT CONVERT( VARCHAR(10),DPT.F_DATE,103) AS F_DATE, " +
                    "DPT.BILL_NO, DPT.P_QNT, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR,DPT.BAT_NO, DPT.F_MRP, DPT.F_EXPDT FROM AMS INNER JOIN DPT ON AMS.ID = DPT.AMS_ID WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' " +
                    "AND DPT.PMS_ID='" + PMS_ID + "' AND (DPT.F_DATE BETWEEN'" + STDT.Date + "' AND '" + ENDDT.Date + "') AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY DPT.F_DATE");

            }
            else
            {
                dt = getDataTable("SELECT CONVERT( VARCHAR(10),DPT.F_DATE,103) AS F_DATE, " +
                                                                         "DPT.BILL_NO, DPT.P_QNT, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR,DPT.BAT_NO, DPT.F_MRP, DPT.F_EXPDT FROM AMS INNER JOIN DPT ON AMS.ID = DPT.AMS_ID WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' " +
                                                                         "AND DPT.PMS_ID='" + PMS_ID + "' AND (DPT.F_DATE BETWEEN'" + STDT.Date + "' AND '" + ENDDT.Date + "') AND DPT.BNAME_ID='" + BNAME_ID + "' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY DPT.F_DATE");

            }
            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {
                    dr = dt.Rows[I];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];

                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = "Purchase Return " + dr["ADR"];
                    // The returned quantity goes out of stock, so it goes into issueQnt.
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
        /// Appends normal TPT lines from uncancelled TBT documents in the period. They are laid out
        /// exactly like fillSale rows, including the plus-sign pair for a whole-number F_QNT.
        /// </summary>
        internal void fillBranchTrnfer(DataGridView gridMain)
        {
            DataTable dt = null;
            if (BNAME_ID == 0)
            {
                // The date is converted to VARCHAR(10) without a style code, unlike the other
                // queries that use style 103. The text still goes through getDateFormStr_British
                // before display.
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),TBT.F_DATE) AS F_DATE, TBT.BILL_NO, TPT.S_QNT,TPT.F_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, " +
                                                                            "TPT.BAT_NO, TPT.F_MRP, TPT.F_EXPDT FROM AMS INNER JOIN TBT ON AMS.ID = TBT.AMS_ID" +
                                                                            " INNER JOIN TPT ON TBT.ID = TPT.TBT_ID " +
                                                                            " WHERE TBT.M_ID='" + clsStaticMember.M_ID + "' " +
                                                                            "AND (TPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND  " +
                                                                            " TPT.PMS_ID='" + PMS_ID + "' AND TPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' AND TBT.F_CANCEL='0' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY F_DATE");

            }
            else
            {
                dt = getDataTable("SELECT CONVERT(VARCHAR(10),TBT.F_DATE) AS F_DATE, TBT.BILL_NO, TPT.S_QNT,TPT.F_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, " +
                                                                            "TPT.BAT_NO, TPT.F_MRP, TPT.F_EXPDT FROM AMS INNER JOIN TBT ON AMS.ID = TBT.AMS_ID" +
                                                                            " INNER JOIN TPT ON TBT.ID = TPT.TBT_ID " +
                                                                            " WHERE TBT.M_ID='" + clsStaticMember.M_ID + "' " +
                                                                            "AND (TPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND  " +
                                                                            " TPT.PMS_ID='" + PMS_ID + "' AND TPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' AND TBT.F_CANCEL='0' AND TBT.BNAME_ID='" + BNAME_ID + "' AND BAT_NO='" + BAT_NO_SQL + "' ORDER BY F_DATE");

            }
            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {
                    dr = dt.Rows[I];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];

                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = dr["ADR"];

                    // Same free-quantity handling as fillSale. A whole-number F_QNT is joined to
                    // S_QNT with a plus sign and added during closing.
                    string issueQnt = dr["F_QNT"] == DBNull.Value ? "" : dr["F_QNT"].ToString();
                    bool isFreeSaleQnt = Int32.TryParse(issueQnt, out int freeQntOut);
                    if (isFreeSaleQnt)
                    {
                        gr.Cells["issueQnt"].Value = Convert.ToDecimal(dr["S_QNT"]).ToString("0") + "+" + issueQnt;
                    }
                    else
                    {
                        gr.Cells["issueQnt"].Value = dr["S_QNT"];
                    }

                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.DefaultCellStyle.BackColor = Color.LightCyan;
                    // These rows share the SA tag with sales, so getTotalWhere with "SA" sums
                    // sales and transfers together.
                    gr.Cells["typ"].Value = "SA";

                }
            }
        }

        /// <summary>
        /// Writes a running balance into closeQnt for every row after the opening row. It expects
        /// row 0 to be the opening row from fillOpeingQnt, and it should run before fillTotal,
        /// otherwise the total row would be treated as a movement.
        /// </summary>
        internal void fillClosing(DataGridView grid)
        {
            // Reading Rows[0] requires at least one row in the grid, which fillOpeingQnt supplies.
            gr = grid.Rows[0];
            decimal closeQnt = Convert.ToDecimal(gr.Cells["closeQnt"].Value);
            for (int I = 1; I < grid.Rows.Count; I++)
            {
                gr = grid.Rows[I];
                // Rows fill either recQnt or issueQnt. The untouched cell stays null and is
                // skipped, so each row moves the balance in one direction.
                if (gr.Cells["recQnt"].Value != null)
                {
                    closeQnt += Convert.ToDecimal(gr.Cells["recQnt"].Value);
                }
                if (gr.Cells["issueQnt"].Value != null)
                {
                    // A "billed+free" pair is split and both parts are subtracted. For example, a
                    // balance of 69 with "10+2" becomes 57.
                    if (gr.Cells["issueQnt"].Value.ToString().Contains("+"))
                    {
                        closeQnt = closeQnt - (Convert.ToDecimal(gr.Cells["issueQnt"].Value.ToString().Split('+')[0]) + Convert.ToDecimal(gr.Cells["issueQnt"].Value.ToString().Split('+')[1]));
                    }
                    else
                    {
                        closeQnt -= Convert.ToDecimal(gr.Cells["issueQnt"].Value);
                    }

                    
                }
                // The balance is stored as a decimal, so the next row carries it forward directly.
                gr.Cells["closeQnt"].Value = closeQnt;
            }
        }

        /// <summary>
        /// Appends a Total row: opening plus all receipts, all issues, and the resulting closing
        /// quantity. It should run after all fill methods and after fillClosing.
        /// </summary>
        internal void fillTotal(DataGridView grid)
        {
            gr = grid.Rows[0];
            decimal closeQnt = Convert.ToDecimal(gr.Cells["closeQnt"].Value);
            // clsGridCalculation supplies the column sums. The issue sum goes through
            // ColumnValuePluseSign because issue cells may hold "billed+free" text.
            decimal csumIn = clsGridCalculation.ColumnValue(grid, "recQnt");
            decimal csumIss = clsGridCalculation.ColumnValuePluseSign(grid, "issueQnt");
            // Worked example: opening 59, receipts 10 and issues 12 give 10 + 59 - 12 = 57, which
            // matches the last running balance from fillClosing.
            decimal csumClose = csumIn + closeQnt - csumIss;

            grid.Rows.Add();
            gr = grid.Rows[grid.Rows.Count - 1];
            gr.Cells["pname"].Value = "Total";
            // The opening balance is folded into the receipt total, so the row reads as everything
            // that entered stock against everything that left it.
            gr.Cells["recQnt"].Value = csumIn + closeQnt;
            gr.Cells["issueQnt"].Value = csumIss;
            gr.Cells["closeQnt"].Value = csumClose;

            gr.Cells["typ"].Value = "TO";

            // The label cell is right-aligned so "Total" sits next to the numeric columns.
            grid["pname", gr.Index].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gr.DefaultCellStyle.Font = TotalFont;
            gr.Cells["pname"].Style.BackColor = TotalColor;
            gr.Cells["recQnt"].Style.BackColor = TotalColor;
            gr.Cells["issueQnt"].Style.BackColor = TotalColor;
            gr.Cells["closeQnt"].Style.BackColor = TotalColor;
        }


        /// <summary>
        /// Sums one column over the rows whose hidden typ equals searchValue and returns the total.
        /// Every row must have a typ value, and each matching row must have a value in columnSum,
        /// because ToString is called on both.
        /// </summary>
        internal decimal getTotalWhere(DataGridView gridMain, string columnSum, string searchValue)
        {
            decimal total = 0;

            for (int I = 0; I < gridMain.Rows.Count; I++)
            {
                gr = gridMain.Rows[I];

                // The match is exact and case-sensitive on the typ tag, so "SA" picks up both sale
                // and branch-transfer rows.
                if (gr.Cells["typ"].Value.ToString() == searchValue)
                {
                    // Plus-sign pairs are split and both parts added. For example, "10+2"
                    // contributes 12, while a plain cell is converted directly.
                    if (gr.Cells[columnSum].Value.ToString().Contains("+"))
                    {
                        total = total + (Convert.ToDecimal(gr.Cells[columnSum].Value.ToString().Split('+')[0]) 
                                        + Convert.ToDecimal(gr.Cells[columnSum].Value.ToString().Split('+')[1]));
                    }
                    else
                    {
                        total += Convert.ToDecimal(gr.Cells[columnSum].Value);
                    }
                    
                }
            }

            // Returns 0 when no row carries the requested tag.
            return total;
        }

    }
}
