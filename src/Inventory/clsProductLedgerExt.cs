/*
 * Builds a stock ledger for one product in a DataGridView from several database sources. The
 * caller sets PMS_ID, the STDT–ENDDT range, BNAME_ID, F_STTYPE, IsStrip and F_UNIT, then calls
 * gridColumn and fillOpeingQnt, then any of the fill methods. Each fill method queries one kind of
 * movement and appends rows with a colour and a code in the hidden typ column. fillClosing then
 * walks the rows in grid order to write a running balance, and fillTotal appends a summary row.
 * fillOpeingQnt must run first because both read row 0 as the opening balance, and fillClosing
 * must run before fillTotal or the total row would be folded into the balance. Issue quantities
 * may be text of the form 'main+extra', which fillClosing and getTotalWhere split on '+' and add.
 */
using GstBilling.AppClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace GstBilling.Inventory
{
    /// <summary>
    /// Holds the selection criteria as fields the caller sets before filling, plus scratch row
    /// references that every method reuses.
    /// </summary>
    class clsProductLedgerExt
    {
        DbClass.RPT objRpt = new DbClass.RPT();
        /// <summary>
        /// Font and background applied only to the cells of the row that fillTotal appends.
        /// </summary>
        Font TotalFont = new Font("Verdana", 10.75F, FontStyle.Bold);
        Color TotalColor = Color.LightPink;
        /// <summary>
        /// Scale factor used when IsStrip is false; some methods multiply by it and others divide,
        /// as noted at each use. The default of 1 leaves quantities unchanged, and a value of 0
        /// makes every division throw DivideByZeroException.
        /// </summary>
        internal decimal F_UNIT = 1;
        /// <summary>
        /// Product whose movements are listed; every query in this class filters on it.
        /// </summary>
        internal int PMS_ID;
        /// <summary>
        /// Zero selects the first, unfiltered query in every method. Any other value selects the
        /// second query, which filters RPT, DPT, SBT and TBT sources on this value, but filters PPT
        /// rows and the opening SPT sums on F_STTYPE instead.
        /// </summary>
        internal int BNAME_ID;
        /// <summary>
        /// Read only when BNAME_ID is not zero, and spliced into the SQL text as a single
        /// character.
        /// </summary>
        internal char? F_STTYPE;
        /// <summary>
        /// When true, most fill methods write quantities as stored; when false, they scale them by
        /// F_UNIT.
        /// </summary>
        internal bool IsStrip;
        /// <summary>
        /// Start of the period: movements dated strictly before STDT.Date make up the opening
        /// balance, and movements from STDT.Date onward are listed.
        /// </summary>
        internal DateTime STDT;
        /// <summary>
        /// End of the period. The purchase and goods-return queries use it with its time part, and
        /// the other queries truncate it with .Date.
        /// </summary>
        internal DateTime ENDDT;
        /// <summary>
        /// Scratch references that each method overwrites as it appends or walks rows; they carry
        /// no meaning from one call to the next.
        /// </summary>
        DataGridViewRow gr;
        DataRow dr;

        /// <summary>
        /// Adds the thirteen columns whose names every other method uses as keys, so it must run
        /// once before any fill method. The hidden typ column holds the row-kind code (OP, PR, SL,
        /// SA, SF, SR, SH, PD, TO) that getTotalWhere matches on.
        /// </summary>
        internal void gridColumn(DataGridView gridMain)
        {
            // The pname column holds either the party's name and address or a fixed label such as
            // "Opening Balance" or "Self Breakage".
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
            // The shared design helper runs first, so the settings below take effect over any it
            // made for the same properties.
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain,false);
            gridMain.ReadOnly = true;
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

            // N1 applies only to numeric cell values; string quantities that some fill methods
            // write, such as '50.0' or '12+2', are shown exactly as written.
            gridMain.Columns["recQnt"].DefaultCellStyle.Format = "N1";
            gridMain.Columns["issueQnt"].DefaultCellStyle.Format = "N1";
            gridMain.Columns["closeQnt"].DefaultCellStyle.Format = "N1";
        }

        /// <summary>
        /// Computes the stock on hand before STDT from separate SUM queries and appends it as the
        /// first row, which fillClosing and fillTotal read as row 0. Example: purchases 100 plus
        /// godown 20, sales 30, free 5, F_QNT extra 2, replacements 3, breakage 1 and purchase
        /// returns 4 give 100 + 20 - 37 + 3 - 1 - 4 = 81.
        /// </summary>
        internal void fillOpeingQnt(DataGridView gridMain)
        {
            Decimal openingBalance = 0, PPT_QNT_PUR = 0, PPT_QNT_GOD = 0, SPT_STQNT = 0, SPT_FREEQNT = 0, SPT_REPLACEMENT = 0, SPT_SC_QNT = 0, RPT_QNT = 0, DPT_QNT = 0, ASL_QNT = 0, TPT_QNT = 0;
            if (BNAME_ID == 0)
            {
                // Dates are spliced into the SQL as text from DateTime's default ToString under
                // the current culture, so the server must accept that format. This query takes
                // non-godown purchases, and the next one adds godown purchases separately; both
                // count toward the opening balance.
                PPT_QNT_PUR = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(PPT.P_QNT) FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE PPT.F_RECDT<'" + STDT.Date + "' AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL!='" + clsPptEntryMember.F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "'");
                PPT_QNT_GOD = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(PPT.P_QNT) FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE PPT.F_RECDT<'" + STDT.Date + "' AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL='" + clsPptEntryMember.F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "'");
                // The sale sums INNER JOIN AMS, so only bills whose AMS_ID matches an account row
                // are counted. F_CANCEL='0' keeps uncancelled bills.
                SPT_STQNT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' AND F_CANCEL='0'");
                SPT_FREEQNT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' AND F_CANCEL='0'");
                // Sums F_QNT, which is stored as text. Only rows whose F_QNT has no character
                // outside 0-9 are kept, and the text is cast to INT. Unlike the other
                // sale queries, this one has no F_WHATTODO filter, so every sale type is included.
                SPT_SC_QNT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(CAST(SPT.F_QNT AS INT)) FROM  SBT INNER JOIN SPT ON SBT.ID = SPT.SBT_ID  WHERE (NOT SPT.F_QNT LIKE '%[^0-9]%')  AND (SPT.F_QNT LIKE '%[^a-z]%')  AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND F_CANCEL='0'");
                SPT_REPLACEMENT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' AND F_CANCEL='0'");
                // Only self-breakage RPT entries are counted here, and they reduce stock.
                RPT_QNT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(RPT.S_QNT) FROM RPT WHERE RPT.M_ID='" + clsStaticMember.M_ID + "' AND RPT.PMS_ID='" + PMS_ID + "' AND RPT.F_DATE<'" + STDT.Date + "' AND RPT.F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE + "'");
                // Purchase returns (DPT) dated before the period, which reduce stock.
                DPT_QNT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(DPT.P_QNT) FROM DPT INNER JOIN AMS ON DPT.AMS_ID = AMS.ID WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' AND DPT.PMS_ID='" + PMS_ID + "' AND DPT.F_DATE<'" + STDT.Date + "'");
            }
            else
            {
                // With BNAME_ID set, the purchase and sale sums filter on F_STTYPE, while the RPT
                // and DPT sums below filter on BNAME_ID itself.
                PPT_QNT_PUR = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(PPT.P_QNT) FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE PPT.F_RECDT<'" + STDT.Date + "' AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL!='" + clsPptEntryMember.F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "' AND PPT.F_STTYPE='" + F_STTYPE + "'");
                PPT_QNT_GOD = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(PPT.P_QNT) FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE PPT.F_RECDT<'" + STDT.Date + "' AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL='" + clsPptEntryMember.F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "' AND PPT.F_STTYPE='" + F_STTYPE + "'");
                SPT_STQNT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0'");
                SPT_FREEQNT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0'");
                // Same F_QNT sum as in the first branch, limited to F_STTYPE. Together with the
                // digit-only test, the second LIKE needs at least one character, so rows with an
                // empty F_QNT are also left out.
                SPT_SC_QNT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(CAST(SPT.F_QNT AS INT)) FROM  SBT INNER JOIN SPT ON SBT.ID = SPT.SBT_ID  WHERE (NOT SPT.F_QNT LIKE '%[^0-9]%')  AND (SPT.F_QNT LIKE '%[^a-z]%')  AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0'");
                SPT_REPLACEMENT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(SPT.S_QNT) FROM AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID INNER JOIN SPT ON SBT.ID = SPT.SBT_ID WHERE  SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_DATE<'" + STDT.Date + "' AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' AND SPT.F_STTYPE='" + F_STTYPE + "' AND F_CANCEL='0'");
                RPT_QNT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(RPT.S_QNT) FROM RPT WHERE RPT.M_ID='" + clsStaticMember.M_ID + "' AND RPT.PMS_ID='" + PMS_ID + "' AND RPT.F_DATE<'" + STDT.Date + "' AND RPT.F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE + "' AND RPT.BNAME_ID='" + BNAME_ID + "'");
                DPT_QNT = DbClass.clsQueryClass.ExecuteScalerDecimal("SELECT SUM(DPT.P_QNT) FROM DPT INNER JOIN AMS ON DPT.AMS_ID = AMS.ID WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' AND DPT.PMS_ID='" + PMS_ID + "' AND DPT.F_DATE<'" + STDT.Date + "' AND DPT.BNAME_ID='" + BNAME_ID + "'");
            }
            // Everything that leaves through sales: the normal quantity, the free quantity and the
            // numeric F_QNT extra.
            decimal Issues = SPT_STQNT + SPT_FREEQNT + SPT_SC_QNT;
            // Replacements are added back, and self breakage and purchase returns are subtracted.
            // Example: 120 in, 37 issued, 3 replaced, 1 broken and 4 returned give 81.
            openingBalance = PPT_QNT_PUR + PPT_QNT_GOD - Issues + SPT_REPLACEMENT - RPT_QNT - DPT_QNT + ASL_QNT - TPT_QNT;
            gridMain.Rows.Add();
            gr = gridMain.Rows[gridMain.Rows.Count - 1];
            gr.Cells["pname"].Value = "Opening Balance";
            // When IsStrip is false the opening figure is multiplied by F_UNIT, so 81 with F_UNIT
            // 10 becomes '810.0'; with IsStrip true it stays '81.0'.
            if (IsStrip == true)
            {
                gr.Cells["closeQnt"].Value = openingBalance.ToString("0.0");
            }
            else
            {
                gr.Cells["closeQnt"].Value = (openingBalance * F_UNIT).ToString("0.0");
            }
            // OP tags this row, but fillClosing and fillTotal find it by position as row 0, not by
            // this code.
            gr.Cells["typ"].Value = "OP";
        }

        /// <summary>
        /// Appends one LightGreen PR row per non-godown purchase line dated within the period,
        /// ordered by receipt date, with the quantity in the receipt column.
        /// </summary>
        internal void fillPurchase(DataGridView gridMain)
        {
            DataTable dtb = null;
            if (BNAME_ID == 0)
            {
                // CONVERT style 103 returns the receipt and invoice dates as dd/mm/yyyy text.
                // F_RECDT goes through clsDate for display, while F_DATE is shown as returned. The
                // upper bound is ENDDT with its time part.
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),PPT.F_RECDT,103) AS F_RECDT, PPT.INVOICE_NO, PPT.P_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.BAT_NO, PPT.F_MRP, PPT.F_EXPDT,CONVERT(VARCHAR(10),PPT.F_DATE,103) AS F_DATE,PPT.F_PDEAL,PPT.F_DISC_BEF FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE (PPT.F_RECDT BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL!='" + clsPptEntryMember.F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "' ORDER BY PPT.F_RECDT");
            }
            else
            {
                // With BNAME_ID set, purchase lines are filtered by F_STTYPE, the same rule the
                // opening purchase sums use.
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),PPT.F_RECDT,103) AS F_RECDT, PPT.INVOICE_NO, PPT.P_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, PPT.BAT_NO, PPT.F_MRP, PPT.F_EXPDT,CONVERT(VARCHAR(10),PPT.F_DATE,103) AS F_DATE,PPT.F_PDEAL,PPT.F_DISC_BEF FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE (PPT.F_RECDT BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') AND PPT.PMS_ID='" + PMS_ID + "' AND PPT.F_NORMAL!='" + clsPptEntryMember.F_NORMAL_GODOWN + "' AND PPT.M_ID='" + clsStaticMember.M_ID + "' AND PPT.F_STTYPE='" + F_STTYPE + "' ORDER BY PPT.F_RECDT");
            }
            // An empty result adds no rows and leaves the grid as it was.
            if (dtb.Rows.Count > 0)
            {
                for (int row = 0; row < dtb.Rows.Count; row++)
                {
                    dr = dtb.Rows[row];
                    // Each row is added and then picked up as the last row, so each fill method
                    // appends after whatever is already there. Nothing in this class sorts rows by
                    // date across sources.
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_RECDT"].ToString());
                    gr.Cells["invNO"].Value = dr["INVOICE_NO"];
                    gr.Cells["pname"].Value = dr["ADR"];
                    
                    // When not in strips, the stored quantity is multiplied by F_UNIT, so P_QNT 5
                    // with F_UNIT 10 shows '50.0'. In strips, the raw database value is placed
                    // unformatted.
                    if (IsStrip == true)
                    {
                        gr.Cells["recQnt"].Value = dr["P_QNT"];
                    }
                    else
                    {
                        gr.Cells["recQnt"].Value = (Convert.ToDecimal(dr["P_QNT"]) * F_UNIT).ToString("0.0");
                    }
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];

                    gr.Cells["invDt"].Value = dr["F_DATE"];
                    gr.Cells["deal"].Value = dr["F_PDEAL"];
                    gr.Cells["disc"].Value = dr["F_DISC_BEF"];

                    gr.DefaultCellStyle.BackColor = Color.LightGreen;
                    gr.Cells["typ"].Value = "PR";
                }
            }
        }

        /// <summary>
        /// Appends BurlyWood SL rows for RPT entries with F_STAT 'F' and a non-zero F_RECSTO within
        /// the period, as receipts. The query aliases RPT columns to the purchase names (F_RECDT,
        /// INVOICE_NO, P_QNT, F_EXPDT), so the row-filling code matches fillPurchase.
        /// </summary>
        internal void fillSaleReturn_GoodsReturn(DataGridView gridMain)
        {
            DataTable dtb = null;
            if (BNAME_ID == 0)
            {
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),RPT.F_DATE,103) AS F_RECDT , RPT.F_RPTNO AS INVOICE_NO, RPT.S_QNT AS P_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, RPT.BAT_NO, RPT.F_MRP, RPT.F_EXP AS F_EXPDT FROM RPT INNER JOIN AMS ON RPT.AMS_ID = AMS.ID WHERE (RPT.F_DATE BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') AND RPT.PMS_ID='" + PMS_ID + "' AND RPT.F_STAT='F' AND RPT.F_RECSTO!=0 AND RPT.M_ID='" + clsStaticMember.M_ID + "' ORDER BY RPT.F_DATE");
            }
            else
            {
                // With BNAME_ID set, this query filters on RPT.BNAME_ID.
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),RPT.F_DATE,103) AS F_RECDT , RPT.F_RPTNO AS INVOICE_NO, RPT.S_QNT AS P_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, RPT.BAT_NO, RPT.F_MRP, RPT.F_EXP AS F_EXPDT FROM RPT INNER JOIN AMS ON RPT.AMS_ID = AMS.ID WHERE (RPT.F_DATE BETWEEN '" + STDT.Date + "' AND  '" + ENDDT + "') AND RPT.PMS_ID='" + PMS_ID + "' AND RPT.F_STAT='F' AND RPT.F_RECSTO!=0 AND RPT.M_ID='" + clsStaticMember.M_ID + "' AND RPT.BNAME_ID='" + BNAME_ID + "' ORDER BY RPT.F_DATE");
            }
            if (dtb.Rows.Count > 0)
            {
                for (int row = 0; row < dtb.Rows.Count; row++)
                {
                    dr = dtb.Rows[row];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_RECDT"].ToString());
                    gr.Cells["invNO"].Value = dr["INVOICE_NO"];
                    gr.Cells["pname"].Value = "Sale Return From " + dr["ADR"];
                    if (IsStrip == true)
                    {
                        gr.Cells["recQnt"].Value = dr["P_QNT"];
                    }
                    else
                    {
                        // Here the quantity is divided by F_UNIT, not multiplied: S_QNT 50 with
                        // F_UNIT 10 shows '5.0'.
                        gr.Cells["recQnt"].Value = (Convert.ToDecimal(dr["P_QNT"]) / F_UNIT).ToString("0.0");
                    }
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.DefaultCellStyle.BackColor = Color.BurlyWood;
                    gr.Cells["typ"].Value = "SL";
                }
            }
        }

        /// <summary>
        /// Appends LightCyan SA rows for normal-sale lines on uncancelled bills within the period.
        /// The issue text is built from S_QNT and the optional F_QNT extra, scaled according to
        /// IsStrip and whether the bill is a retail sale.
        /// </summary>
        internal void fillSale(DataGridView gridMain)
        {
            DataTable dtb = null;
            if (BNAME_ID == 0)
            {
                // The LEFT OUTER JOIN keeps bills whose AMS_ID has no account row. For those bills
                // ADR is null under SQL Server's default null concatenation, so the party cell
                // gets no name.
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, SBT.BILL_NO,SPT.S_QNT,SPT.F_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT,SPT.F_BILLTYPE FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID  LEFT OUTER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' AND SBT.F_CANCEL='0' ORDER BY F_DATE");
            }
            else
            {
                // With BNAME_ID set, the filter is on the bill's SBT.BNAME_ID, not on F_STTYPE.
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, SBT.BILL_NO,SPT.S_QNT,SPT.F_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT,SPT.F_BILLTYPE FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID  LEFT OUTER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' AND SBT.F_CANCEL='0' AND SBT.BNAME_ID='" + BNAME_ID + "' ORDER BY F_DATE");
            }
            if (dtb.Rows.Count > 0)
            {
                char billType = ' ';
                Boolean isRetailSale = false;
                for (int row = 0; row < dtb.Rows.Count; row++)
                {
                    dr = dtb.Rows[row];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    // Only the first character of F_BILLTYPE is compared, so the column must hold
                    // at least one character; an empty value makes the indexer throw.
                    billType = dr["F_BILLTYPE"].ToString()[0];
                    isRetailSale = false;
                    // Local and IGST retail bill types are treated alike as retail.
                    if (billType == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_LOCAL || billType == clsSbtEntryMember.F_BILLTYPE_RETAIL_SALE_IGST)
                    {
                        isRetailSale = true;
                    }

                    // Four cases decide the issue text. When F_QNT parses as an Int32, the cell
                    // becomes 'main+extra', which fillClosing and getTotalWhere later split on
                    // '+'; otherwise only S_QNT is written.
                    if (IsStrip == false)
                    {
                        if (isRetailSale == true)
                        {
                            // Not in strips, retail: S_QNT is rounded to a whole number and the
                            // F_QNT text is appended unscaled, so S_QNT 12 and F_QNT '2' give
                            // '12+2'. A DBNull F_QNT becomes empty text, which fails TryParse.
                            String F_QNT = dr["F_QNT"]==DBNull.Value ? "" : dr["F_QNT"].ToString();
                            Int32 number;
                            Boolean isIntegerValue = Int32.TryParse(F_QNT, out number);
                            if (isIntegerValue == true)
                            {
                                gr.Cells["issueQnt"].Value = (Convert.ToDecimal(dr["S_QNT"]).ToString("0")) + "+" + F_QNT;
                            }
                            else
                            {
                                gr.Cells["issueQnt"].Value = dr["S_QNT"];
                            }
                            
                        }
                        else if (isRetailSale == false)
                        {
                            String F_QNT = dr["F_QNT"] == DBNull.Value ? "" : dr["F_QNT"].ToString();
                            Int32 number;
                            Boolean isIntegerValue = Int32.TryParse(F_QNT, out number);
                            if (isIntegerValue == true)
                            {
                                // Not in strips, non-retail: both parts are multiplied by F_UNIT
                                // and rounded, so S_QNT 3, F_QNT '1' and F_UNIT 10 give '30+10';
                                // without a valid F_QNT the text is '30'.
                                gr.Cells["issueQnt"].Value = ((Convert.ToDecimal(dr["S_QNT"]) * F_UNIT).ToString("0"))+"+"+((Convert.ToDecimal(F_QNT)*F_UNIT).ToString("0"));
                            }
                            else
                            {
                                gr.Cells["issueQnt"].Value = (Convert.ToDecimal(dr["S_QNT"]) * F_UNIT).ToString("0");
                            }
                        }
                    }
                    else
                    {
                        if (isRetailSale == true)
                        {
                            String F_QNT = dr["F_QNT"] == DBNull.Value ? "" : dr["F_QNT"].ToString();
                            Int32 number;
                            Boolean isIntegerValue = Int32.TryParse(F_QNT, out number);
                            if (isIntegerValue == true)
                            {
                                // In strips, retail: both parts are divided by F_UNIT and rounded
                                // to whole numbers, so S_QNT 30, F_QNT '10' and F_UNIT 10 give
                                // '3+1'; S_QNT 12 alone gives '1'.
                                gr.Cells["issueQnt"].Value = ((Convert.ToDecimal(dr["S_QNT"]) / F_UNIT).ToString("0"))+"+"+((Convert.ToDecimal(F_QNT) / F_UNIT).ToString("0"));
                            }
                            else
                            {
                                gr.Cells["issueQnt"].Value = (Convert.ToDecimal(dr["S_QNT"]) / F_UNIT).ToString("0");
                            }
                        }
                        else if (isRetailSale == false)
                        {
                            String F_QNT = dr["F_QNT"] == DBNull.Value ? "" : dr["F_QNT"].ToString();
                            Int32 number;
                            Boolean isIntegerValue = Int32.TryParse(F_QNT, out number);
                            if (isIntegerValue == true)
                            {
                                // In strips, non-retail: the text is built as in the non-strip
                                // retail case, S_QNT rounded plus the raw F_QNT.
                                gr.Cells["issueQnt"].Value = (Convert.ToDecimal(dr["S_QNT"]).ToString("0")) + "+" + F_QNT;
                            }
                            else
                            {
                                gr.Cells["issueQnt"].Value = dr["S_QNT"];
                            }
                        }
                    }
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = dr["ADR"];
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    // fillBranchTrnfer uses the same colour and the same SA code.
                    gr.DefaultCellStyle.BackColor = Color.LightCyan;
                    gr.Cells["typ"].Value = "SA";
                }
            }
        }

        /// <summary>
        /// Appends LightYellow SF rows for free-issue sale lines within the period, with the raw
        /// S_QNT in the issue column whatever IsStrip is. Unlike fillSale, this query INNER JOINs
        /// AMS, so lines on bills without a matching account row are not listed.
        /// </summary>
        internal void fillSaleFree(DataGridView gridMain)
        {
            DataTable dtb = null;
            if (BNAME_ID == 0)
            {
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' AND SBT.F_CANCEL='0' ORDER BY F_DATE");
            }
            else
            {
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_FREE + "' AND SBT.F_CANCEL='0' AND SBT.BNAME_ID='" + BNAME_ID + "' ORDER BY F_DATE");
            }
            if (dtb.Rows.Count > 0)
            {
                for (int row = 0; row < dtb.Rows.Count; row++)
                {
                    dr = dtb.Rows[row];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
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
        /// Appends BurlyWood SR rows for replacement sale lines, with S_QNT as stored in the
        /// receipt column. This matches the opening balance, where replacements are added back.
        /// </summary>
        internal void fillSaleReplacement(DataGridView gridMain)
        {
            DataTable dtb = null;
            if (BNAME_ID == 0)
            {
                // AMS is INNER JOINed here, as in fillSaleFree.
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' AND SBT.F_CANCEL='0' ORDER BY F_DATE");
            }
            else
            {
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, SBT.BILL_NO,SPT.S_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, SPT.BAT_NO, SPT.F_MRP, SPT.F_EXPDT FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID INNER JOIN AMS ON SBT.AMS_ID = AMS.ID WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND (SPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND SPT.PMS_ID='" + PMS_ID + "' AND SPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_REPLACEMENT + "' AND SBT.F_CANCEL='0' AND SBT.BNAME_ID='" + BNAME_ID + "' ORDER BY F_DATE");
            }
            if (dtb.Rows.Count > 0)
            {
                for (int row = 0; row < dtb.Rows.Count; row++)
                {
                    dr = dtb.Rows[row];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = "Sale Return " + dr["ADR"];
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
        /// Appends SH rows, red with white text, for self-breakage RPT entries within the period,
        /// as issues. RPT is queried alone, so the party cell holds a fixed label.
        /// </summary>
        internal void fillSelfBreakage(DataGridView gridMain)
        {
            DataTable dtb = null;
            if (BNAME_ID == 0)
            {
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),RPT.F_DATE,103) AS F_DATE,RPT.F_RPTNO,RPT.S_QNT,RPT.BAT_NO,RPT.F_MRP,RPT.F_EXP FROM RPT WHERE RPT.M_ID='" + clsStaticMember.M_ID + "' AND RPT.PMS_ID='" + PMS_ID + "' AND (RPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND RPT.F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE + "' ORDER BY RPT.F_DATE");
            }
            else
            {
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),RPT.F_DATE,103) AS F_DATE,RPT.F_RPTNO,RPT.S_QNT,RPT.BAT_NO,RPT.F_MRP,RPT.F_EXP FROM RPT WHERE RPT.M_ID='" + clsStaticMember.M_ID + "' AND RPT.PMS_ID='" + PMS_ID + "' AND (RPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND RPT.F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE + "' AND RPT.BNAME_ID='" + BNAME_ID + "' ORDER BY RPT.F_DATE");
            }
            if (dtb.Rows.Count > 0)
            {
                for (int row = 0; row < dtb.Rows.Count; row++)
                {
                    dr = dtb.Rows[row];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["F_RPTNO"];
                    gr.Cells["pname"].Value = "Self Breakage";
                    
                    if (IsStrip == true)
                    {
                        gr.Cells["issueQnt"].Value = dr["S_QNT"];
                    }
                    else
                    {
                        // When not in strips, the quantity is divided by F_UNIT: S_QNT 20 with
                        // F_UNIT 10 shows '2.0'.
                        gr.Cells["issueQnt"].Value = (Convert.ToDecimal(dr["S_QNT"]) / F_UNIT).ToString("0.0");
                    }
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXP"];
                    gr.DefaultCellStyle.BackColor = Color.FromArgb(254, 89, 71);
                    gr.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    gr.Cells["typ"].Value = "SH";
                }
            }
        }

        /// <summary>
        /// Appends Khaki PD rows for DPT purchase returns within the period, as issues, with the
        /// supplier's name and address from AMS.
        /// </summary>
        internal void fillPurchaseReturn(DataGridView gridMain)
        {
            DataTable dtb = null;
            if (BNAME_ID == 0)
            {
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT( VARCHAR(10),DPT.F_DATE,103) AS F_DATE, DPT.BILL_NO, DPT.P_QNT, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR,DPT.BAT_NO, DPT.F_MRP, DPT.F_EXPDT FROM AMS INNER JOIN DPT ON AMS.ID = DPT.AMS_ID WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' AND DPT.PMS_ID='" + PMS_ID + "' AND (DPT.F_DATE BETWEEN'" + STDT.Date + "' AND '" + ENDDT.Date + "') ORDER BY DPT.F_DATE");
            }
            else
            {
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT( VARCHAR(10),DPT.F_DATE,103) AS F_DATE, DPT.BILL_NO, DPT.P_QNT, (AMS.A_NAME+', '+AMS.A_ADR) AS ADR,DPT.BAT_NO, DPT.F_MRP, DPT.F_EXPDT FROM AMS INNER JOIN DPT ON AMS.ID = DPT.AMS_ID WHERE DPT.M_ID='" + clsStaticMember.M_ID + "' AND DPT.PMS_ID='" + PMS_ID + "' AND (DPT.F_DATE BETWEEN'" + STDT.Date + "' AND '" + ENDDT.Date + "') AND DPT.BNAME_ID='" + BNAME_ID + "' ORDER BY DPT.F_DATE");
            }
            if (dtb.Rows.Count > 0)
            {
                for (int row = 0; row < dtb.Rows.Count; row++)
                {
                    dr = dtb.Rows[row];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = "Purchase Return " + dr["ADR"];
                    if (IsStrip == true)
                    {
                        gr.Cells["issueQnt"].Value = dr["P_QNT"];
                    }
                    else
                    {
                        // Divided by F_UNIT when not in strips: P_QNT 30 with F_UNIT 10 shows
                        // '3.0'.
                        gr.Cells["issueQnt"].Value = (Convert.ToDecimal(dr["P_QNT"]) / F_UNIT).ToString("0.0");
                    }
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.DefaultCellStyle.BackColor = Color.Khaki;
                    gr.Cells["typ"].Value = "PD";
                }
            }
        }

        /// <summary>
        /// Appends rows for normal TPT transfer lines on uncancelled TBT bills within the period,
        /// as issues. The 'main+extra' text follows fillSale, but no F_UNIT scaling is applied in
        /// any case.
        /// </summary>
        internal void fillBranchTrnfer(DataGridView gridMain)
        {
            DataTable dtb = null;
            if (BNAME_ID == 0)
            {
                // CONVERT has no style code here, unlike the 103 used elsewhere, so the date text
                // passed to clsDate comes in the server's default style for the column type.
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),TBT.F_DATE) AS F_DATE, TBT.BILL_NO, TPT.S_QNT,TPT.F_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, TPT.BAT_NO, TPT.F_MRP, TPT.F_EXPDT FROM AMS INNER JOIN TBT ON AMS.ID = TBT.AMS_ID INNER JOIN TPT ON TBT.ID = TPT.TBT_ID  WHERE TBT.M_ID='" + clsStaticMember.M_ID + "' AND (TPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND   TPT.PMS_ID='" + PMS_ID + "' AND TPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' AND TBT.F_CANCEL='0' ORDER BY F_DATE");
            }
            else
            {
                dtb = DbClass.clsQueryClass.getDataTable("SELECT CONVERT(VARCHAR(10),TBT.F_DATE) AS F_DATE, TBT.BILL_NO, TPT.S_QNT,TPT.F_QNT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR, TPT.BAT_NO, TPT.F_MRP, TPT.F_EXPDT FROM AMS INNER JOIN TBT ON AMS.ID = TBT.AMS_ID INNER JOIN TPT ON TBT.ID = TPT.TBT_ID  WHERE TBT.M_ID='" + clsStaticMember.M_ID + "' AND (TPT.F_DATE BETWEEN '" + STDT.Date + "' AND '" + ENDDT.Date + "') AND   TPT.PMS_ID='" + PMS_ID + "' AND TPT.F_WHATTODO='" + clsSptEntryMember.F_WHATTODO_NORMAL + "' AND TBT.F_CANCEL='0' AND TBT.BNAME_ID='" + BNAME_ID + "' ORDER BY F_DATE");
            }
            if (dtb.Rows.Count > 0)
            {
                for (int row = 0; row < dtb.Rows.Count; row++)
                {
                    dr = dtb.Rows[row];
                    gridMain.Rows.Add();
                    gr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gr.Cells["date"].Value = clsDate.getDateFormStr_British(dr["F_DATE"].ToString());
                    gr.Cells["invNO"].Value = dr["BILL_NO"];
                    gr.Cells["pname"].Value = dr["ADR"];
                    // A DBNull F_QNT becomes empty text, which fails TryParse and leaves only
                    // S_QNT. Example: S_QNT 8 and F_QNT '2' give '8+2'.
                    String F_QNT = dr["F_QNT"] == DBNull.Value ? "" : dr["F_QNT"].ToString();
                    Int32 number;
                    Boolean isIntegerValue = Int32.TryParse(F_QNT, out number);
                    if (isIntegerValue == true)
                    {
                        gr.Cells["issueQnt"].Value = (Convert.ToDecimal(dr["S_QNT"]).ToString("0")) + "+" + F_QNT;
                    }
                    else
                    {
                        gr.Cells["issueQnt"].Value = dr["S_QNT"];
                    }
                    gr.Cells["batch"].Value = dr["BAT_NO"];
                    gr.Cells["mrp"].Value = dr["F_MRP"];
                    gr.Cells["exp"].Value = dr["F_EXPDT"];
                    gr.DefaultCellStyle.BackColor = Color.LightCyan;
                    // Tagged SA like sale rows, so getTotalWhere with 'SA' sums transfers and
                    // sales together.
                    gr.Cells["typ"].Value = "SA";
                }
            }
        }

        /// <summary>
        /// Writes a running balance into closeQnt for each row after row 0. It starts from row 0's
        /// closeQnt, adds recQnt and subtracts issueQnt in grid order. Example: opening 81, a
        /// '50.0' receipt gives 131, then a '12+2' issue gives 117.
        /// </summary>
        internal void fillClosing(DataGridView grid)
        {
            // Row 0 must be the opening row written by fillOpeingQnt; an empty grid makes this
            // index throw.
            gr = grid.Rows[0];
            Decimal bl = Convert.ToDecimal(gr.Cells["closeQnt"].Value);
            for (int row = 1; row < grid.Rows.Count; row++)
            {
                gr = grid.Rows[row];
                // Empty cells are skipped. String quantities such as '50.0' are parsed by
                // Convert.ToDecimal under the current culture.
                if (gr.Cells["recQnt"].Value != null)
                {
                    bl = bl + Convert.ToDecimal(gr.Cells["recQnt"].Value);
                }
                if (gr.Cells["issueQnt"].Value != null)
                {
                    // A 'main+extra' issue subtracts both parts, and only the first two pieces of
                    // the split are used.
                    if (gr.Cells["issueQnt"].Value.ToString().Contains("+"))
                    {
                        bl = bl - (Convert.ToDecimal(gr.Cells["issueQnt"].Value.ToString().Split('+')[0]) +  Convert.ToDecimal(gr.Cells["issueQnt"].Value.ToString().Split('+')[1]));
                    }
                    else
                    {
                        bl = bl - Convert.ToDecimal(gr.Cells["issueQnt"].Value);
                    }
                }
                // The balance is stored as a decimal rather than text, so the column's N1 format
                // applies to it.
                gr.Cells["closeQnt"].Value = bl;
            }
        }

        /// <summary>
        /// CALCULATE COLUMN RECEIP, ISSUE AND CLOSE ON BOTTOM OF GRID.
        /// </summary>
        internal void fillTotal(DataGridView grid)
        {
            // The opening balance is read from row 0's closeQnt, so fillOpeingQnt must have added
            // that row first.
            gr = grid.Rows[0];
            Decimal opening = Convert.ToDecimal(gr.Cells["closeQnt"].Value);
            // Receipt and issue totals come from clsGridCalculation helpers run over the whole
            // column.
            Decimal recBalance = GridClass.clsGridCalculation.ColumnValue(grid, "recQnt");
            Decimal issueRate = GridClass.clsGridCalculation.ColumnValuePluseSign(grid, "issueQnt");
            // Closing equals opening plus receipts minus issues, so 81 + 50 - 14 gives 117.
            Decimal closeing = recBalance + opening - issueRate;
            // The total row is appended after all others and tagged TO. Running fillClosing after
            // this would fold its figures into the balance.
            grid.Rows.Add();
            gr = grid.Rows[grid.Rows.Count - 1];
            gr.Cells["pname"].Value = "Total";
            // The receipt cell shows receipts plus the opening balance, 131 in that example, and
            // the closing cell is that figure less the issues.
            gr.Cells["recQnt"].Value = recBalance + opening;
            gr.Cells["issueQnt"].Value = issueRate;
            gr.Cells["closeQnt"].Value = closeing;
            gr.Cells["typ"].Value = "TO";
            grid["pname", gr.Index].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            gr.DefaultCellStyle.Font = TotalFont;
            gr.Cells["pname"].Style.BackColor = TotalColor;
            gr.Cells["recQnt"].Style.BackColor = TotalColor;
            gr.Cells["issueQnt"].Style.BackColor = TotalColor;
            gr.Cells["closeQnt"].Style.BackColor = TotalColor;
        }

      
        /// <summary>
        /// Sums one column over the rows whose hidden typ equals searchValue, adding both parts of
        /// any 'main+extra' text. Example: SA rows holding '12+2' and '30' total 44.
        /// </summary>
        internal Decimal getTotalWhere(DataGridView gridMain, String columnSum, String searchValue)
        {
            Decimal Total = 0;
            for (int row = 0; row < gridMain.Rows.Count; row++)
            {
                gr = gridMain.Rows[row];

                // Every row must carry a typ value, because a null one makes ToString throw; all
                // fill methods and fillTotal set one.
                if (gr.Cells["typ"].Value.ToString() == searchValue)
                {
                    if (gr.Cells[columnSum].Value != null && gr.Cells[columnSum].Value.ToString().Contains("+"))
                    {
                        Total = Total + (Convert.ToDecimal(gr.Cells[columnSum].Value.ToString().Split('+')[0]) + Convert.ToDecimal(gr.Cells[columnSum].Value.ToString().Split('+')[1]));
                    }
                    else
                    {
                        // A null cell adds nothing, since Convert.ToDecimal returns 0 for null.
                        Total = Total + Convert.ToDecimal(gr.Cells[columnSum].Value);
                    }
                    
                }
            }
            return Total;
        }

    }
}
