/*
 * Finds purchase stock rows whose stored sold (F_QNT13) and adjustment (F_BQNT13) counters
 * disagree with totals recomputed from sales, free quantities, replacements, debit notes and
 * self-breakage, lists them, and writes corrections back. Check Stock runs fillTables to cache
 * per-store (F_RECSTO) sums, then startCheck, which reads those sums through the get helpers and
 * adds a grid row for each mismatch. Correct reads the checked rows back from the grid and either
 * adjusts one counter by the shown difference or hands an oversold row to redCorrection. The grid
 * can be exported to CSV and read back by Revert Stock to write the listed counters as absolute
 * values. Grid shortcuts and cell edits write directly to RPT and PPT.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using GstBilling.AppClass;
using GstBilling.EntryStaticMember;
using GstBilling.EntryExupStaticMember;
using GstBilling.UcDisplay;

namespace GstBilling.SpecialManagement
{
    public partial class fmStockCorrection : Form
    {
        #region Globals

        /// <summary>
        /// Form-wide PPT and SPT objects reused by the correction methods; their fields persist
        /// between calls, so each method loads a row by ID before changing it.
        /// </summary>
        PPT objPpt = new PPT();
        SPT objSpt = new SPT();

        /// <summary>
        /// Per-store aggregates cached by fillTables and read by startCheck through the get
        /// helpers; they stay null until Check Stock runs, and each run replaces them.
        /// </summary>
        DataTable dtPpt, dtSptqnt, dtSptqnt_Retail, dtSptfqnt, dtSptfqnt_Retail, dtSptReplacement, dtSptReplacement_Retail, dtDptqnt, dtSelfBreakage;
        /// <summary>
        /// Set once from the constructor; when true, rows whose sales exceed the purchase quantity
        /// are listed and the F3 edit is allowed.
        /// </summary>
        bool IsRed;
        /// <summary>
        /// Chooses between checkAll and checkUnchekAll on the Ctrl shortcut; it starts false.
        /// </summary>
        bool IsAllCheked = false;

        #endregion

        #region Constructors

        public fmStockCorrection(bool _IsRed)
        {
            // The header and wait panel are built in code after InitializeComponent, because the
            // designer declares ucHeader and pnlWait but does not create them.
            InitializeComponent();
            IsRed = _IsRed;

            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Stock Correction";

            pnlWait = new ucWaitPanel();
            // Centres the panel using the form size at construction; with the designer's 1016x640
            // borderless form, a panel 200 wide would sit at x = (1016 - 200) / 2 = 408.
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            // Stays hidden until button1_Click shows it around the synchronous check.
            pnlWait.Hide();
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Builds the grid's columns once on Load; every handler reads cells by these names, so
        /// renaming one here means renaming it in startCheck, the correction methods and the CSV
        /// revert lookup.
        /// </summary>
        private void gridColumn()
        {
            // The Check column sits at index 0 and holds the selection that btnAutoCorrect and
            // clsGridCalculation.getCheckedRowCount read.
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "Check", false);

            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("batno", "Batch No.");
            gridMain.Columns.Add("party", "Party Name");
            gridMain.Columns.Add("invno", "Invoice No.");
            gridMain.Columns.Add("invdt", "Inv.Date");
            gridMain.Columns.Add("purqnt", "Purchase Qnt.");
            gridMain.Columns.Add("saleqnt", "Sale Qnt.");
            gridMain.Columns.Add("qnt13", "Qnt13");
            gridMain.Columns.Add("diff1", "Diff.Qnt13");
            gridMain.Columns.Add("bqnt13", "BQnt13");
            gridMain.Columns.Add("diff2", "Diff.BQnt13");
            gridMain.Columns.Add("uqnt13", "U QNT13");
            gridMain.Columns.Add("ubqnt13", "U BQNT13");
            gridMain.Columns.Add("ppt_id", "PPT_ID");
            gridMain.Columns.Add("RECSTO", "RECSTO");
            gridMain.Columns.Add("S-RET", "S-RET");
            gridMain.Columns.Add("blank", "");

            // Hidden columns still carry values: ppt_id and RECSTO identify the database rows for
            // every update, and uqnt13 and ubqnt13 are editable delta columns revealed by Ctrl+H.
            gridMain.Columns["party"].Visible = false;
            gridMain.Columns["batno"].Visible = false;
            gridMain.Columns["uqnt13"].Visible = false;
            gridMain.Columns["ubqnt13"].Visible = false;
            gridMain.Columns["ppt_id"].Visible = false;
            gridMain.Columns["RECSTO"].Visible = false;
            gridMain.Columns["blank"].Visible = false;

            //// Align Cell Values
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["diff1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["diff2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["qnt13"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["bqnt13"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["purqnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["saleqnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            clsGridDesign.GridDesign_Purchase(gridMain, false);

            gridMain.Columns["Check"].Width = 30;
            gridMain.Columns["sl"].Width = 40;
            gridMain.Columns["pname"].Width = 250;
            gridMain.Columns["pck"].Width = 60;
            gridMain.Columns["party"].Width = 160;
            gridMain.Columns["purqnt"].Width = 90;
            // .NET raises a width below the column's minimum to the minimum; Mono throws.
            gridMain.Columns["blank"].Width = gridMain.Columns["blank"].MinimumWidth;

            // With no placeholder new row, Rows.Count equals the listed stock rows, so loops over
            // it never read a row whose cells are null.
            gridMain.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Loads the PPT rows to check and, for the same M_ID, per-F_RECSTO sums of sales, free
        /// quantities, replacements, direct debit notes and self-breakage. Sales are split into
        /// non-retail and retail tables because startCheck divides the retail sums by each row's
        /// F_UNIT.
        /// </summary>
        private void fillTables()
        {
            // Only purchase rows with P_QNT above zero whose F_CHALAN is null or not 'STK_CORR'
            // are checked; F_DATE is formatted dd/mm/yyyy (style 103) for display.
            string qry = "SELECT PPT.ID, PPT.INVOICE_NO, PPT.P_NAME, PPT.P_PACKING, PPT.P_QNT,PPT.F_QNT13,PPT.F_BQNT13,CONVERT(VARCHAR(10),PPT.F_DATE,103) AS F_DATE, PPT.F_RECDT, AMS.A_NAME, PPT.BAT_NO, PPT.F_RECSTO,PPT.F_UNIT FROM AMS INNER JOIN PPT ON AMS.ID = PPT.AMS_ID WHERE P_QNT>0 AND (F_CHALAN IS NULL OR F_CHALAN!='STK_CORR') AND PPT.M_ID='" + clsStaticMember.M_ID + "' ";
            dtPpt = clsQueryClass.getDataTable(qry);

            // Not Include Retail Sale
            qry = "SELECT SUM(SPT.S_QNT) AS S_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL=0 AND SPT.F_WHATTODO!='R' AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_BILLTYPE!='" + clsSptEntryMember.F_BILLTYPE_RETAIL_SALE + "' GROUP BY SPT.F_RECSTO";
            // Cancelled bills are left out, and F_WHATTODO='R' lines are excluded here because
            // replacements are summed separately into dtSptReplacement.
            dtSptqnt = clsQueryClass.getDataTable(qry);

            // When the static retail account id has a non-zero value, retail lines with IS_BILMK=0
            // fetched through clsSaleFromOtherServer are merged into the non-retail table, so
            // startCheck counts them at full quantity without the F_UNIT division.
            if (AppClass.clsStaticMember.AMS_ID_JALNOVIA_RET.HasValue &&   AppClass.clsStaticMember.AMS_ID_JALNOVIA_RET.Value!=0)
            {
                clsSaleFromOtherServer objOsv = new clsSaleFromOtherServer();
                qry = "SELECT SUM(SPT.S_QNT) AS S_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL=0 AND SPT.F_WHATTODO!='R' AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_BILLTYPE='" + clsSptEntryMember.F_BILLTYPE_RETAIL_SALE + "' AND SPT.IS_BILMK=0 GROUP BY SPT.F_RECSTO";
                // Merged rows that share an F_RECSTO with local rows are all added together by
                // getSaleQntWithFree, which sums every matching row.
                dtSptqnt.Merge(objOsv.getDataTable(qry));
            }

            // Include Retail Sale
            qry = "SELECT SUM(SPT.S_QNT) AS S_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL=0 AND SPT.F_WHATTODO!='R' AND SBT.M_ID='" + clsStaticMember.M_ID + "' AND SPT.F_BILLTYPE='" + clsSptEntryMember.F_BILLTYPE_RETAIL_SALE + "' GROUP BY SPT.F_RECSTO";
            dtSptqnt_Retail = clsQueryClass.getDataTable(qry);

            // Not Include Retail Sale
            qry = "SELECT SUM(CONVERT(INT, SPT.F_QNT)) AS F_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE (NOT (SPT.F_QNT LIKE '%[^0-9]%')) AND (SPT.F_QNT <> '') AND F_CANCEL=0 AND SPT.F_WHATTODO!='R' AND SBT.M_ID='" + clsStaticMember.M_ID + "'  AND SPT.F_BILLTYPE!='" + clsSptEntryMember.F_BILLTYPE_RETAIL_SALE + "' GROUP BY SPT.F_RECSTO";
            // F_QNT is text, so the query keeps only non-empty values made entirely of digits
            // before CONVERT(INT, ...); free-quantity text with any other character adds nothing
            // to the sum.
            dtSptfqnt = clsQueryClass.getDataTable(qry);


            if (AppClass.clsStaticMember.AMS_ID_JALNOVIA_RET.HasValue && AppClass.clsStaticMember.AMS_ID_JALNOVIA_RET.Value != 0)
            {
                clsSaleFromOtherServer _objOsv = new clsSaleFromOtherServer();
                qry = "SELECT SUM(CONVERT(INT, SPT.F_QNT)) AS F_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE (NOT (SPT.F_QNT LIKE '%[^0-9]%')) AND (SPT.F_QNT <> '') AND F_CANCEL=0 AND SPT.F_WHATTODO!='R' AND SBT.M_ID='" + clsStaticMember.M_ID + "'  AND SPT.F_BILLTYPE='" + clsSptEntryMember.F_BILLTYPE_RETAIL_SALE + "'  AND SPT.IS_BILMK=0 GROUP BY SPT.F_RECSTO";
                dtSptfqnt.Merge(_objOsv.getDataTable(qry));
            }

            // Include Retail Sale
            qry = "SELECT SUM(CONVERT(INT, SPT.F_QNT)) AS F_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE (NOT (SPT.F_QNT LIKE '%[^0-9]%')) AND (SPT.F_QNT <> '') AND F_CANCEL=0 AND SPT.F_WHATTODO!='R' AND SBT.M_ID='" + clsStaticMember.M_ID + "'  AND SPT.F_BILLTYPE='" + clsSptEntryMember.F_BILLTYPE_RETAIL_SALE + "' GROUP BY SPT.F_RECSTO";
            dtSptfqnt_Retail = clsQueryClass.getDataTable(qry);

            // Not Include Retail Sale
            qry = "SELECT SUM(SPT.S_QNT) AS S_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL=0 AND SPT.F_WHATTODO='R' AND SBT.M_ID='" + clsStaticMember.M_ID + "'   AND SPT.F_BILLTYPE!='" + clsSptEntryMember.F_BILLTYPE_RETAIL_SALE + "' GROUP BY SPT.F_RECSTO";
            // Replacement lines (F_WHATTODO='R') are summed apart from sales because startCheck
            // compares them against F_BQNT13, not F_QNT13.
            dtSptReplacement = clsQueryClass.getDataTable(qry);

            // Include Retail Sale
            qry = "SELECT SUM(SPT.S_QNT) AS S_QNT, SPT.F_RECSTO FROM SPT INNER JOIN SBT ON SPT.SBT_ID = SBT.ID WHERE SBT.F_CANCEL=0 AND SPT.F_WHATTODO='R' AND SBT.M_ID='" + clsStaticMember.M_ID + "'   AND SPT.F_BILLTYPE='" + clsSptEntryMember.F_BILLTYPE_RETAIL_SALE + "' GROUP BY SPT.F_RECSTO";
            dtSptReplacement_Retail = clsQueryClass.getDataTable(qry);

            // Direct debit note quantities per store, also part of the F_BQNT13 comparison.
            qry = "SELECT SUM(P_QNT) AS P_QNT,F_RECSTO FROM DPT WHERE M_ID='" + clsStaticMember.M_ID + "' GROUP BY F_RECSTO";
            dtDptqnt = clsQueryClass.getDataTable(qry);

            // Self-breakage entries from RPT, counting both F_ENTRY codes, complete the F_BQNT13
            // comparison.
            qry = "SELECT SUM(S_QNT) AS S_QNT,F_RECSTO FROM RPT WHERE M_ID='" + clsStaticMember.M_ID + "' AND (F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE + "' OR F_ENTRY='" + clsRptEntryMember.F_ENTRY_SELF_BREAKAGE_YEAR_TRANSFERD + "') GROUP BY F_RECSTO ";
            dtSelfBreakage = clsQueryClass.getDataTable(qry);
        }

        /// <summary>
        /// Compares every loaded PPT row against the cached sums and appends a grid row for each
        /// mismatch; it must run after fillTables, and because it only appends, button1_Click
        /// clears the grid first.
        /// </summary>
        private void startCheck()
        {
            if (dtPpt.Rows.Count > 0)
            {
                DataRow drPpt;
                DataGridViewRow dgRow;

                int recsto = 0;
                decimal pqnt = 0, q13 = 0, diffQ13 = 0, bq13 = 0, diffBQ13 = 0, sqnt = 0, unit = 1;


                for (int i = 0; i < dtPpt.Rows.Count; i++)
                {
                    drPpt = dtPpt.Rows[i];
                    recsto = Convert.ToInt32(drPpt["F_RECSTO"]);

                    // F_UNIT converts retail quantities to purchase units; a zero is treated as 1
                    // so the divisions below never divide by zero.
                    unit = Convert.ToInt32(drPpt["F_UNIT"]);
                    if (unit == 0)
                        unit = 1;

                    pqnt = Convert.ToDecimal(drPpt["P_QNT"]);
                    q13 = Convert.ToDecimal(drPpt["F_QNT13"]);
                    bq13 = Convert.ToDecimal(drPpt["F_BQNT13"]);

                    // Product Stock Checking
                    decimal actualStock = pqnt - q13;
                    // actualStock only feeds the negative-stock test: when P_QNT equals F_QNT13 it
                    // becomes the absolute value of F_BQNT13 and so is never negative; otherwise
                    // it is P_QNT - F_QNT13 + F_BQNT13, e.g. 10 - 12 + 1 = -1 flags the row.
                    if (actualStock == 0)
                    {
                        if (bq13 < 0) { actualStock = (-bq13); }
                        else { actualStock = bq13; }
                    }
                    else
                    {
                        actualStock = pqnt - q13 + bq13;
                    }

                    // Sold quantity in purchase units: non-retail sale plus free quantity, plus
                    // the retail total divided by F_UNIT and rounded to 2 places; e.g. 8
                    // non-retail and 25 retail with F_UNIT 10 gives 8 + 2.50 = 10.50.
                    sqnt = getSaleQntWithFree(recsto) + Math.Round(getSaleQntWithFree_Retail(recsto) / unit, 2);

                    // A positive diffQ13 means F_QNT13 records more sold than the sales show;
                    // btnAutoCorrect subtracts it to bring F_QNT13 to sqnt.
                    diffQ13 = q13 - sqnt;

                    decimal replacement = getSaleReplacemnt(recsto) + Math.Round(getSaleReplacemnt_Retail(recsto) / unit, 2);
                    // diffBQ13 is zero only when F_BQNT13 is the negative of debit notes plus
                    // replacements plus self-breakage; e.g. F_BQNT13 -5 with 2, 3 and 0 gives 0,
                    // while F_BQNT13 -4 gives 1.
                    diffBQ13 = bq13 + (getDirectDebitNoteQnt(recsto) + (replacement) + getSelfBreakage(recsto));

                    // A row is listed when either counter disagrees, when sales exceed the
                    // purchase, or when the computed stock is negative.
                    if (diffQ13 != 0 || diffBQ13 != 0 || (sqnt > pqnt) || actualStock < 0)
                    {
                        // Outside IsRed mode, oversold rows are left out entirely, even when their
                        // counters also disagree.
                        if (sqnt > pqnt && !IsRed)
                            continue;

                        gridMain.Rows.Add();
                        dgRow = gridMain.Rows[gridMain.Rows.Count - 1];
                        // The serial number follows the grid index, so it stays continuous over
                        // the skipped rows.
                        dgRow.Cells["sl"].Value = dgRow.Index + 1;
                        dgRow.Cells["pname"].Value = drPpt["P_NAME"];
                        dgRow.Cells["pck"].Value = drPpt["P_PACKING"];
                        dgRow.Cells["batno"].Value = drPpt["BAT_NO"];
                        dgRow.Cells["party"].Value = drPpt["A_NAME"];
                        dgRow.Cells["invno"].Value = drPpt["INVOICE_NO"];
                        dgRow.Cells["invdt"].Value = drPpt["F_DATE"];
                        // Zero differences show as empty strings and others are formatted to two
                        // decimals; btnAutoCorrect reads these cells back, treating empty as 0, so
                        // a correction uses the rounded figure, e.g. 0.333 is applied as 0.33.
                        dgRow.Cells["diff1"].Value = (diffQ13 == 0 ? "" : diffQ13.ToString("0.00"));
                        dgRow.Cells["diff2"].Value = (diffBQ13 == 0 ? "" : diffBQ13.ToString("0.00"));
                        dgRow.Cells["ppt_id"].Value = drPpt["ID"];
                        dgRow.Cells["RECSTO"].Value = recsto;
                        // Q13 and BQ13 are also blank for zero; btnRevert reads blank values as 0.
                        dgRow.Cells["qnt13"].Value = (q13 == 0 ? "" : q13.ToString());
                        dgRow.Cells["bqnt13"].Value = (bq13 == 0 ? "" : bq13.ToString());
                        dgRow.Cells["S-RET"].Value = replacement;
                        dgRow.Cells["purqnt"].Value = pqnt;
                        dgRow.Cells["saleqnt"].Value = sqnt.ToString("0.00");

                        dgRow.Cells["diff1"].Style.BackColor = Color.Aquamarine;
                        dgRow.Cells["qnt13"].Style.BackColor = Color.Aquamarine;
                        dgRow.Cells["diff2"].Style.BackColor = Color.PaleGoldenrod;
                        dgRow.Cells["bqnt13"].Style.BackColor = Color.PaleGoldenrod;
                        dgRow.Cells["purqnt"].Style.BackColor = Color.Ivory;
                        dgRow.Cells["saleqnt"].Style.BackColor = Color.Ivory;

                        // Pink marks rows whose sales exceed the purchase, the case btnAutoCorrect
                        // hands to redCorrection.
                        if (sqnt > pqnt)
                        {
                            dgRow.Cells["purqnt"].Style.BackColor = Color.LightPink;
                            dgRow.Cells["saleqnt"].Style.BackColor = Color.LightPink;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums the cached sale and free quantities for one store, giving 0 when none match.
        /// Field&lt;int&gt; and Field&lt;decimal&gt; need the query column types to match; on any
        /// exception the message is shown and the sum reached so far is returned.
        /// </summary>
        private decimal getSaleQntWithFree(int recsto)
        {
            decimal sqnt = 0, fqnt = 0;

            try
            {
                sqnt = (from DataRow dr in dtSptqnt.AsEnumerable()
                        where dr.Field<int>("F_RECSTO") == recsto
                        select dr.Field<decimal>("S_QNT")).Sum();

                fqnt = (from DataRow dr in dtSptfqnt.AsEnumerable()
                        where dr.Field<int>("F_RECSTO") == recsto
                        select dr.Field<int>("F_QNT")).Sum();

                sqnt = sqnt + fqnt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return sqnt;
        }

        /// <summary>
        /// Same lookup over the retail tables; the result is in retail units and startCheck divides
        /// it by F_UNIT.
        /// </summary>
        private decimal getSaleQntWithFree_Retail(int recsto)
        {
            decimal sqnt = 0, fqnt = 0;

            try
            {
                sqnt = (from DataRow dr in dtSptqnt_Retail.AsEnumerable()
                        where dr.Field<int>("F_RECSTO") == recsto
                        select dr.Field<decimal>("S_QNT")).Sum();

                fqnt = (from DataRow dr in dtSptfqnt_Retail.AsEnumerable()
                        where dr.Field<int>("F_RECSTO") == recsto
                        select dr.Field<int>("F_QNT")).Sum();

                sqnt = sqnt + fqnt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return sqnt;
        }

        /// <summary>
        /// Debit note quantity for one store from dtDptqnt, 0 when the store has none.
        /// </summary>
        private decimal getDirectDebitNoteQnt(int recsto)
        {
            decimal pqnt = 0;

            try
            {
                pqnt = (from DataRow dr in dtDptqnt.AsEnumerable()
                        where dr.Field<int>("F_RECSTO") == recsto
                        select dr.Field<decimal>("P_QNT")).Sum();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return pqnt;
        }

        /// <summary>
        /// Non-retail replacement quantity for one store.
        /// </summary>
        private decimal getSaleReplacemnt(int recsto)
        {
            decimal sqnt = 0;

            try
            {
                sqnt = (from DataRow dr in dtSptReplacement.AsEnumerable()
                        where dr.Field<int>("F_RECSTO") == recsto
                        select dr.Field<decimal>("S_QNT")).Sum();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return sqnt;
        }
        /// <summary>
        /// Retail replacement quantity for one store, still in retail units; startCheck divides it
        /// by F_UNIT.
        /// </summary>
        private decimal getSaleReplacemnt_Retail(int recsto)
        {
            decimal sqnt = 0;

            try
            {
                sqnt = (from DataRow dr in dtSptReplacement_Retail.AsEnumerable()
                        where dr.Field<int>("F_RECSTO") == recsto
                        select dr.Field<decimal>("S_QNT")).Sum();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return sqnt;
        }
        /// <summary>
        /// Self-breakage quantity for one store from the RPT sums.
        /// </summary>
        private decimal getSelfBreakage(int recsto)
        {
            decimal sqnt = 0;

            try
            {
                sqnt = (from DataRow dr in dtSelfBreakage.AsEnumerable()
                        where dr.Field<int>("F_RECSTO") == recsto
                        select dr.Field<decimal>("S_QNT")).Sum();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return sqnt;
        }

        /// <summary>
        /// Keyboard actions on the grid. The first three branches return, so at most one action
        /// runs per key press. The Delete and Ctrl+T branches write to RPT and PPT for every listed
        /// row, checked or not.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            else if (e.Control && e.KeyCode == clsShortKeys.CheckUnchekAll)
            {
                // checkAll runs while IsAllCheked is false, checkUnchekAll otherwise.
                if (!IsAllCheked)
                    clsGridCellFormating.checkAll(gridMain, "Check");
                else
                    clsGridCellFormating.checkUnchekAll(gridMain, "Check");

                return;
            }
            else if (e.Control && (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End))
            {
                // Ctrl with the save key or End exports the grid as CSV, the kind of file
                // btnRevert reads back.
                this.saveCsv();
                return;
            }

            // For each listed row, all RPT rows of its store are loaded; when there are at least
            // two and the first two match in the columns at ordinal positions 2 and 5, the first
            // is deleted by the value in position 0. These positions follow RPT's column order
            // from SELECT *.
            if (e.KeyCode == Keys.Delete)
            {
                for (int i = 0; i < gridMain.Rows.Count; i++)
                {
                    DataGridViewRow dgRow = gridMain.Rows[i];
                    int recsto = Convert.ToInt32(dgRow.Cells["RECSTO"].Value);

                    DataTable dt = clsQueryClass.getDataTable("SELECT * FROM RPT WHERE F_RECSTO='" + recsto + "'");

                    if (dt.Rows.Count > 1 && dt.Rows[0].ItemArray[2].ToString() == dt.Rows[1].ItemArray[2].ToString() && dt.Rows[0].ItemArray[5].ToString() == dt.Rows[1].ItemArray[5].ToString())
                    {
                        clsQueryClass.ExcuteQuery("DELETE FROM RPT WHERE ID='" + dt.Rows[0].ItemArray[0].ToString() + "'");
                    }
                }

                MessageBox.Show("Successfull...");
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                // Confirmation prompt with No as the default button.
                DialogResult result = MessageBox.Show("Solrazo", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    for (int i = 0; i < gridMain.Rows.Count; i++)
                    {
                        DataGridViewRow dgRow = gridMain.Rows[i];
                        string recsto = dgRow.Cells["RECSTO"].Value.ToString();
                        // A blank BQ13 cell counts as 0, and such rows are skipped below.
                        decimal bq13 = (dgRow.Cells["BQnt13"].Value == null || dgRow.Cells["BQnt13"].Value.ToString() == "") ? 0 : Convert.ToDecimal(dgRow.Cells["BQnt13"].Value);

                        if (bq13 != 0)
                        {
                            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM RPT WHERE F_RECSTO='" + recsto + "'");
                            if (dt.Rows.Count > 0)
                            {
                                // Splits the BQ13 value across the two tables for the whole store:
                                // e.g. 8 sets every RPT S_QNT of that store to -4 and the PPT
                                // F_BQNT13 to 4.
                                clsQueryClass.ExcuteQuery("UPDATE RPT SET S_QNT='" + (-(bq13 / 2)) + "' WHERE F_RECSTO='" + recsto + "'");
                                clsQueryClass.ExcuteQuery("UPDATE PPT SET F_BQNT13='" + (bq13 / 2) + "' WHERE F_RECSTO='" + recsto + "'");
                            }
                        }
                    }
                    MessageBox.Show("ok");
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                try
                {
                    // F3 writes the sale quantity cell as the row's P_QNT and removes the row from
                    // the grid, only in IsRed mode and only from the saleqnt column. A missing
                    // current cell or non-numeric value lands in the catch and is shown.
                    if (this.IsRed)
                    {
                        string currentCol = gridMain.CurrentCell.OwningColumn.Name;
                        if (currentCol == "saleqnt")
                        {
                            decimal qty = Convert.ToDecimal(gridMain.CurrentCell.Value);
                            clsQueryClass.ExcuteQuery("UPDATE PPT SET P_QNT='" + qty + "' WHERE ID='" + gridMain.CurrentRow.Cells["ppt_id"].Value + "'");

                            gridMain.Rows.RemoveAt(gridMain.CurrentRow.Index);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }


        }

        /// <summary>
        /// Writes clsGridExt.getCsvString(gridMain) to the chosen file; cancelling the dialog
        /// writes nothing.
        /// </summary>
        private void saveCsv()
        {
            SaveFileDialog _saveFdl = new SaveFileDialog();
            _saveFdl.Filter = "CSV Files|*.csv";

            if (_saveFdl.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.WriteAllText(_saveFdl.FileName, clsGridExt.getCsvString(gridMain).ToString());
                MessageBox.Show("File Saved Successfully.");
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Disposes the designer container when disposing, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes an edited number straight to the row's PPT record: purqnt replaces P_QNT, while
        /// uqnt13 and ubqnt13 add the entered value to F_QNT13 or F_BQNT13, e.g. -3 typed in U
        /// QNT13 turns 10 into 7. Because these add, every later edit of the same cell adds again.
        /// saleqnt only displays the value.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string gcName = gridMain.Columns[e.ColumnIndex].Name;

                decimal updatedVal = Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

                if (gcName == "purqnt")
                {
                    clsQueryClass.ExcuteQuery("UPDATE PPT SET P_QNT='" + updatedVal + "' WHERE ID='" + gridMain.Rows[e.RowIndex].Cells["ppt_id"].Value + "'");
                }
                else if (gcName == "uqnt13")
                {
                    clsQueryClass.ExcuteQuery("UPDATE PPT SET F_QNT13=F_QNT13+'" + updatedVal + "' WHERE ID='" + gridMain.Rows[e.RowIndex].Cells["ppt_id"].Value + "'");
                }
                else if (gcName == "ubqnt13")
                {
                    clsQueryClass.ExcuteQuery("UPDATE PPT SET F_BQNT13=F_BQNT13+'" + updatedVal + "' WHERE ID='" + gridMain.Rows[e.RowIndex].Cells["ppt_id"].Value + "'");
                }
                else if (gcName == "saleqnt")
                {
                    decimal saleVal = Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

                    MessageBox.Show(saleVal.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Clears the grid, shows the wait panel and forces a repaint so the panel is visible
        /// during the synchronous run; fillTables must come before startCheck because startCheck
        /// reads the tables it fills.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            gridMain.Rows.Clear();
            pnlWait.Show();
            this.Refresh();

            this.fillTables();
            this.startCheck();
            if (gridMain.Rows.Count > 0)
            {
                gridMain.Focus();
                gridMain.CurrentCell = gridMain.Rows[0].Cells["sl"];
            }
            else
            {
                MessageBox.Show("There Are No Problem In Your Stock.", "Stock Correction", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            pnlWait.Hide();
        }

        private void fmStockCorrection_Load(object sender, EventArgs e)
        {
            // Columns must exist before any check adds rows, so they are built on Load.
            this.gridColumn();
        }

        private void fmStockCorrection_Shown(object sender, EventArgs e)
        {
            // Focuses Check Stock so pressing Enter starts a check.
            button1.Focus();
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies corrections for checked rows using the values shown in the grid, not fresh
        /// figures, and needs at least one checked row. Afterwards it offers to rerun
        /// button1_Click, which rebuilds the grid from the database.
        /// </summary>
        private void btnAutoCorrect_Click(object sender, EventArgs e)
        {
            if (gridMain.Rows.Count > 0)
            {
                if (clsGridCalculation.getCheckedRowCount(gridMain, "Check") > 0)
                {
                    DataGridViewRow dgRow;

                    int ppt_id = 0;
                    decimal diffQ13 = 0, diffBQ13 = 0, pqnt = 0, sqnt = 0;

                    for (int i = 0; i < gridMain.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(gridMain.Rows[i].Cells["Check"].Value))
                        {
                            dgRow = gridMain.Rows[i];

                            // ppt_id and RECSTO come from the hidden columns; the other cells hold
                            // display strings or numbers, and blank is read as 0. Rows whose sales
                            // exceed the purchase go to redCorrection with the excess.
                            ppt_id = Convert.ToInt32(dgRow.Cells["ppt_id"].Value);
                            diffQ13 = (dgRow.Cells["diff1"].Value.ToString() == "") ? 0 : Convert.ToDecimal(dgRow.Cells["diff1"].Value);
                            diffBQ13 = (dgRow.Cells["diff2"].Value.ToString() == "") ? 0 : Convert.ToDecimal(dgRow.Cells["diff2"].Value);
                            pqnt = (dgRow.Cells["purqnt"].Value.ToString() == "") ? 0 : Convert.ToDecimal(dgRow.Cells["purqnt"].Value);
                            sqnt = (dgRow.Cells["saleqnt"].Value.ToString() == "") ? 0 : Convert.ToDecimal(dgRow.Cells["saleqnt"].Value);

                            // Only one counter is corrected per row: F_QNT13 when only diffQ13 is
                            // set, F_BQNT13 when only diffBQ13 is set, and a row with both
                            // differences gets no update. E.g. F_QNT13 12 with sales 10 gives diff
                            // 2, and adding -2 leaves 10.
                            if (sqnt <= pqnt)
                            {
                                if (diffQ13 != 0 && diffBQ13 == 0)
                                {
                                    diffQ13 = diffQ13 * (-1);
                                    clsQueryClass.ExcuteQuery("UPDATE PPT SET F_QNT13=F_QNT13+'" + diffQ13 + "' WHERE ID='" + ppt_id + "'");
                                }

                                if (diffBQ13 != 0 && diffQ13 == 0)
                                {
                                    diffBQ13 = diffBQ13 * (-1);
                                    clsQueryClass.ExcuteQuery("UPDATE PPT SET F_BQNT13=F_BQNT13+'" + diffBQ13 + "' WHERE ID='" + ppt_id + "'");
                                }
                            }
                            else
                            {
                                // Red Correction

                                redCorrection(ppt_id, sqnt - pqnt, Convert.ToInt32(dgRow.Cells["RECSTO"].Value));
                            }
                        }
                    }

                    // No is the default, so pressing Enter skips the recheck.
                    DialogResult result = MessageBox.Show("Correction Successfull, Want To Re-check Stock?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.Yes)
                    {
                        this.button1_Click(sender, e);
                    }
                }
                else
                    MessageBox.Show("Please Select Product For Correction.", "Stock Correction", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Tries to move an oversold quantity to another batch entry: it looks for a sale on this
        /// store with S_QNT equal to diffQnt and the same F_STTYPE, then for a PPT entry of the
        /// same PMS_ID and BAT_NO with at least diffQnt available (P_QNT - F_QNT13 + F_BQNT13). A
        /// result of 0 from ExecuteScalerInt is read as no match; without a sale match it falls
        /// back to correctSecond, and without a stock match nothing changes.
        /// </summary>
        private void SaleGraterThanPurchaseCorrect(int ppt_id, decimal diffQnt)
        {
            objPpt.ID = ppt_id;
            objPpt.GetPPTDetailByID();
            char stType = objPpt.F_STTYPE;

            int spt_id = clsQueryClass.ExecuteScalerInt("SELECT ID FROM SPT WHERE F_RECSTO='" + objPpt.F_RECSTO + "' AND S_QNT='" + diffQnt + "' AND F_STTYPE='" + stType + "'");

            if (spt_id != 0)
            {
                objSpt.ID = spt_id;
                objSpt.GetSPTDetailByID();

                // Same Product Same Batch is There In Stock....
                int recsto = clsQueryClass.ExecuteScalerInt("SELECT F_RECSTO FROM PPT WHERE (P_QNT - F_QNT13 + F_BQNT13)>='" + diffQnt + "' AND PMS_ID='" + objSpt.PMS_ID + "' AND BAT_NO='" + Convert.ToString(objSpt.BAT_NO).Replace("'", "''") + "' AND F_STTYPE='" + stType + "'");
                if (recsto == 0)
                {
                    return;
                }

                // Update Sale For Changing RECSTO
                objSpt.F_RECSTO = recsto;
                // The sale is repointed before the stock counters are adjusted.
                objSpt.ModifySPT();

                // objPpt is aimed at the target store to pass diffQnt for it through
                // updateStockNF.
                objPpt.F_RECSTO = recsto;
                objPpt.F_QNT13 = diffQnt;
                objPpt.updateStockNF();

                // Remove Q13 From This Batch
                objPpt.ID = ppt_id;
                // Reloading by ID restores objPpt to the original row, whose F_RECSTO was
                // overwritten above, before passing -diffQnt for it.
                objPpt.GetPPTDetailByID();
                objPpt.F_QNT13 = -diffQnt;
                objPpt.updateStockNF();
            }
            else
            {
                // May Be Multiple Sale Are There For Same Invoice
                correctSecond(ppt_id, diffQnt);
            }
        }

        /// <summary>
        /// Handles an excess spread over several sales: it lists this store's sales of the same
        /// F_STTYPE smallest first and takes sales until their running total reaches diffQnt.
        /// </summary>
        private void correctSecond(int ppt_id, decimal diffQnt)
        {
            objPpt.ID = ppt_id;
            objPpt.GetPPTDetailByID();
            string stType = objPpt.F_STTYPE.ToString();

            DataTable dtSaleReturn = clsQueryClass.getDataTable("SELECT S_QNT,BAT_NO,ID,PMS_ID FROM SPT  WHERE F_RECSTO='" + objPpt.F_RECSTO + "' AND F_STTYPE='" + stType + "' ORDER BY S_QNT ASC");

            DataRow dr;
            decimal s_qnt = 0;
            int loopTo = 0;

            // Total Sale Selected
            for (int i = 0; i < dtSaleReturn.Rows.Count; i++)
            {
                dr = dtSaleReturn.Rows[i];
                s_qnt = s_qnt + Convert.ToDecimal(dr["S_QNT"]);
                // E.g. sales 1, 2 and 5 with diffQnt 3 give totals 1 then 3, so loopTo is 1 and
                // the first two sales are processed. If the total never reaches diffQnt, loopTo
                // stays 0 and only the smallest sale is processed.
                if (s_qnt >= diffQnt)
                {
                    s_qnt = 0;
                    loopTo = i;
                    break;
                }
            }

            int Spt_Id = 0;
            string bat_No = "";
            int pms_id = 0;

            // Correct For Selected Sale
            for (int j = 0; j <= loopTo; j++)
            {
                dr = dtSaleReturn.Rows[j];
                s_qnt = Convert.ToDecimal(dr["S_QNT"]);
                Spt_Id = Convert.ToInt32(dr["ID"]);
                bat_No = dr["BAT_NO"].ToString();
                pms_id = Convert.ToInt32(dr["PMS_ID"]);

                int recsto = 0;

                // Same Product Same Batch is There In Stock....
                recsto = clsQueryClass.ExecuteScalerInt("SELECT F_RECSTO FROM PPT WHERE (P_QNT - F_QNT13 + F_BQNT13)>='" + s_qnt + "' AND PMS_ID='" + pms_id + "' AND BAT_NO='" + bat_No.Replace("'", "''") + "' AND F_STTYPE='" + stType + "'");

                // Each selected sale moves only if an entry of the same product and batch has room
                // for that sale's quantity; the others stay on the original store.
                if (recsto != 0)
                {
                    // Update Sale For Changing RECSTO
                    objSpt.ID = Spt_Id;
                    objSpt.GetSPTDetailByID();
                    objSpt.F_RECSTO = recsto;
                    objSpt.ModifySPT();

                    objPpt.F_RECSTO = recsto;
                    // The target store receives that sale's own quantity.
                    objPpt.F_QNT13 = s_qnt;
                    objPpt.updateStockNF();

                    // Remove Q13 From This Batch
                    objPpt.ID = ppt_id;
                    // The reload points objPpt back at the original row after its F_RECSTO was
                    // changed for the target.
                    objPpt.GetPPTDetailByID();
                    objPpt.F_QNT13 = -diffQnt;
                    objPpt.updateStockNF();
                }
            }
        }

        /// <summary>
        /// Wired to the Close button (button2) in the designer.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Moves one oversold sale onto a new PPT entry: it searches this store's sales for the
        /// current M_ID for one whose S_QNT equals the excess and whose F_QNT is present but not an
        /// integer, taking the first found; without one nothing changes. E.g. purchase 10 and sales
        /// 12 give diffQnt 2, so a sale of exactly 2 is needed.
        /// </summary>
        private void redCorrection(int pptId, decimal diffQnt, int oldRecsto)
        {
            bool isCreated = false;
            int sptId = 0;

            DataTable dt = clsQueryClass.getDataTable("SELECT * FROM SPT INNER JOIN SBT ON SBT.ID=SPT.SBT_ID WHERE SPT.F_RECSTO='" + oldRecsto + "' AND SBT.M_ID='" + AppClass.clsStaticMember.M_ID + "'");
            if (dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];

                    if (Convert.ToDecimal(dr["S_QNT"]) == diffQnt && dr["F_QNT"] != null && dr["F_QNT"] != DBNull.Value)
                    {
                        string qnt = dr["F_QNT"].ToString();

                        int n;
                        bool isNumeric = int.TryParse(qnt, out n);

                        // An empty or non-integer F_QNT qualifies; an integer one does not.
                        if (!isNumeric)
                        {
                            sptId = Convert.ToInt32(dr["ID"]);
                            isCreated = true;
                            break;
                        }
                    }
                }
            }

            if (isCreated)
            {
                // A separate PPT object is used so the form-wide objPpt is not overwritten before
                // the old store's adjustment below.
                PPT _objPpt = new PPT();

                // Starts from the original row's details, then sets the correction fields: invoice
                // number is today's date as ddMMyy, account is Opening_Stock_Ac, F_RECSTO comes
                // from getNextRecsto, and purchase, P_QNT and F_QNT13 all equal the excess,
                // leaving P_QNT - F_QNT13 + F_BQNT13 at 0.
                _objPpt.ID = pptId;
                _objPpt.GetPPTDetailByID();
                _objPpt.M_ID = clsStaticMember.M_ID;
                _objPpt.PIT_ID = null;
                _objPpt.INVOICE_NO = DateTime.Now.ToString("ddMMyy");
                _objPpt.AMS_ID = clsAmsStaticMember.Opening_Stock_Ac;
                _objPpt.F_RECSTO = _objPpt.getNextRecsto();
                _objPpt.PUR_QNT = diffQnt;
                _objPpt.P_QNT = diffQnt;
                _objPpt.F_QNT13 = diffQnt;
                _objPpt.F_BQNT13 = 0;
                _objPpt.F_CHALAN = clsPptEntryMember.F_CHALAN_STOCK_CORRECT;
                _objPpt.SavePPT();

                // The chosen sale is repointed to the new entry's store.
                clsQueryClass.ExcuteQuery("UPDATE SPT SET F_RECSTO='" + _objPpt.F_RECSTO + "' WHERE ID='" + sptId + "'");

                // Remove Q13 From The Old Batch
                objPpt.F_RECSTO = oldRecsto;
                // With objPpt aimed at the old store, -diffQnt is passed for it through
                // updateStockNF.
                objPpt.F_QNT13 = -diffQnt;
                objPpt.updateStockNF();
            }
        }

        /// <summary>
        /// KeyPreview is on, so this runs before the grid's handler; Ctrl+H reveals the delta, ID
        /// and blank columns, while party and batch stay hidden and nothing here hides them again.
        /// </summary>
        private void fmStockCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.H)
            {
                gridMain.Columns["uqnt13"].Visible = true;
                gridMain.Columns["ubqnt13"].Visible = true;
                gridMain.Columns["ppt_id"].Visible = true;
                gridMain.Columns["RECSTO"].Visible = true;
                gridMain.Columns["blank"].Visible = true;
            }
        }

        /// <summary>
        /// Reads a CSV, such as one exported by saveCsv, and writes its Q13 and BQ13 values as
        /// absolute F_QNT13 and F_BQNT13 on each PPT ID, so a file saved before Correct puts those
        /// counters back to the figures it listed.
        /// </summary>
        private void btnRevert_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataTable x = clsCsvWork.ConvertCSVtoDataTable(openFile.FileName);
                for (int i = 0; i < x.Rows.Count; i++)
                {
                    // Column names are looked up with their surrounding double quotes, which are
                    // also stripped from the values; the names match the grid header texts PPT_ID,
                    // Qnt13 and BQnt13.
                    string ppt_id = x.Rows[i]["\"PPT_ID\""].ToString().Replace("\"", "").Trim();
                    string qnt13 = x.Rows[i]["\"Qnt13\""].ToString().Replace("\"", "").Trim();
                    string bqnt13 = x.Rows[i]["\"BQnt13\""].ToString().Replace("\"", "").Trim();

                    // Blank cells, the grid's display of zero, become 0.
                    if (qnt13 == "")
                        qnt13 = "0";

                    if (bqnt13 == "")
                        bqnt13 = "0";

                    int pptIdVal;
                    decimal qnt13Val, bqnt13Val;
                    // Rows with an ID or quantity that does not parse are skipped rather than
                    // stopping the import.
                    if (!int.TryParse(ppt_id, out pptIdVal) || !decimal.TryParse(qnt13, out qnt13Val) || !decimal.TryParse(bqnt13, out bqnt13Val))
                        continue;

                        clsQueryClass.ExcuteQuery("UPDATE PPT SET F_QNT13='" + qnt13Val + "', F_BQNT13='" + bqnt13Val + "' WHERE ID='" + pptIdVal + "'");
                }
                MessageBox.Show("OK");
            }
        }

        #endregion
    }
}
