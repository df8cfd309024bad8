/*
 * Checks each bill's stored paid amount against the payments found in the FAT and CHQ tables and
 * lists only the bills where the figures disagree. Show first loads every relevant FAT and CHQ row
 * for the current M_ID into dtFat and dtChq. fillGridMain then reads the SBT rows, loads each one
 * into objSbt and calls the get…Payment methods, which sum matching rows from those two in-memory
 * tables using objSbt's fields. In the grid the user can edit Paid Amt. (saved at once), write
 * every row's Tot.Payment into F_PDAMT, delete a bill, or double-click a total to open a detail
 * panel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GstBilling.GridClass;
using GstBilling.AppClass;
using GstBilling.DbClass;

using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;

namespace GstBilling.DatabaseTools
{
    public partial class fmPaymentCheck : Form
    {
        /// <summary>
        /// Holds the bill currently being checked; fillGridMain reloads it for each row, and every
        /// payment getter reads its AMS_ID, BILL_NO, F_COMP or ID, so they must run only after
        /// GetSBTDetailByID.
        /// </summary>
        SBT objSbt = new SBT();
        /// <summary>
        /// Party chosen in pnlPartyList; its ID narrows the fillGridMain query while the party text
        /// box is not blank.
        /// </summary>
        AMS objAms = new AMS();
        /// <summary>
        /// Filled by loadTable on each Show and reused by every FAT-based getter for every bill, so
        /// all bills are matched without a query per bill.
        /// </summary>
        DataTable dtFat = new DataTable();
        DataTable dtChq = new DataTable();

        /// <summary>
        /// The four overlay panels are built here rather than in the designer, then centred on the
        /// form using its 1016x640 size, added above the designer controls and hidden until needed.
        /// </summary>
        public fmPaymentCheck()
        {
            InitializeComponent();

            pnlPartyList = new UserCustomControl.ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // Links the list to the party box it serves.
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            pnlChq = new UserControlTool.ucPaymentCheckChq();
            pnlChq.Location = new Point((this.Width - pnlChq.Width) / 2, (this.Height - pnlChq.Height) / 2);
            this.Controls.Add(pnlChq);
            pnlChq.Hide();

            // Escape inside either detail grid closes that panel and returns focus to the main
            // grid, so the user can keep moving through bills.
            pnlChq.GridChq.KeyDown += new KeyEventHandler(GridChq_KeyDown);

            pnlFat = new UserControlTool.ucPaymentCheckFAT();
            pnlFat.Location = new Point((this.Width - pnlFat.Width) / 2, (this.Height - pnlFat.Height) / 2);
            this.Controls.Add(pnlFat);
            pnlFat.Hide();
            pnlFat.GridFat.KeyDown += new KeyEventHandler(GridFat_KeyDown);

            pnlWait = new UcDisplay.ucWaitPanel();
            pnlWait.Location = new Point((this.Width - pnlWait.Width) / 2, (this.Height - pnlWait.Height) / 2);
            this.Controls.Add(pnlWait);
            pnlWait.Hide();
        }

        private void GridChq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                pnlChq.Hide();
                gridMain.Focus();
            }
        }

        private void GridFat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                pnlFat.Hide();
                gridMain.Focus();
            }
        }

        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            // Only the ID is copied; the full party record is then reloaded so the name and
            // address are current.
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();

            // The box shows "name,address", but the query filters on objAms.ID, not on this text.
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The wait panel is shown and the form repainted before the load, because loadTable
            // and fillGridMain run on the UI thread and block painting until they finish.
            pnlWait.Show();
            pnlWait.BringToFront();
            this.Refresh();
            // loadTable must come first: every getter called from fillGridMain sums rows from
            // dtFat and dtChq.
            loadTable();
            fillGridMain();
            pnlWait.Hide();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Setting

        /// <summary>
        /// Called once from Load, so the columns exist before any Show. sbtid is hidden but carries
        /// the bill ID used by the update, delete and detail handlers. Paid Amt. is left editable
        /// so gridMain_CellEndEdit can save a new value.
        /// </summary>
        private void gridCol()
        {
            gridMain.Columns.Add("sl", "SL.");

            gridMain.Columns.Add("sbtid", "ID");
            gridMain.Columns.Add("billno", "Bill No.");
            gridMain.Columns.Add("pname", "Party Name");
            gridMain.Columns.Add("amt", "Amount");
            gridMain.Columns.Add("pdamt", "Paid Amt.");
            gridMain.Columns.Add("lpdamt", "Last Paid Amt.");
            gridMain.Columns.Add("cash", "Cash Real.");
            gridMain.Columns.Add("cashB", "Cash Book");
            gridMain.Columns.Add("chq", "Cheque");
            gridMain.Columns.Add("rtgs", "RTGS");
            gridMain.Columns.Add("journal", "Journal");
            gridMain.Columns.Add("cn", "CN");
            gridMain.Columns.Add("totPay", "Tot.Payment+LASPDAMT");
            gridMain.Columns.Add("totPayLessLast", "Tot.Payment");
            gridMain.Columns.Add("addLess", "AddLess");
            gridMain.Columns.Add("diff", "TotPay-BillAmt");

            gridMain.Columns["sbtid"].Visible = false;


            clsGridDesign.GridDesign_Purchase_FillColumn(gridMain, false);

            gridMain.AllowUserToAddRows = false;

            gridMain.Columns["sl"].ReadOnly = true;
            gridMain.Columns["billno"].ReadOnly = true;
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["amt"].ReadOnly = true;
            gridMain.Columns["cash"].ReadOnly = true;
            gridMain.Columns["chq"].ReadOnly = true;
            gridMain.Columns["rtgs"].ReadOnly = true;
            gridMain.Columns["journal"].ReadOnly = true;
            gridMain.Columns["cn"].ReadOnly = true;
            gridMain.Columns["totPay"].ReadOnly = true;
        }

        /// <summary>
        /// For each bill, pdamt is the stored paid amount plus last paid amount, adjusted by
        /// add/less, and amt is the bill total adjusted the same way. totPay is the sum of all
        /// payment sources plus the last paid amount. A row is added only when these disagree.
        /// </summary>
        private void fillGridMain()
        {
            gridMain.Rows.Clear();
            string query = "";
            // A non-blank party box limits the rows to objAms.ID; a blank one checks every party's
            // bills for this M_ID.
            if (txtPartyName.Text.Trim() != "")
            {
                query = "SELECT SBT.ID,SBT.BILL_NO, AMS.A_NAME, SBT.BIL_TOT_AM, SBT.F_PDAMT ,SBT.F_LASPDAMT ,SBT.ADD_LESS,SBT.DBTCDT_ADDLESS FROM  AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID " +
                                        "WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.CASH_CRDT='R' " +
                        "AND SBT.AMS_ID='" + objAms.ID + "'  ORDER BY SBT.AMS_ID";
            }
            else
            {
                query = "SELECT SBT.ID,SBT.BILL_NO, AMS.A_NAME, SBT.BIL_TOT_AM, SBT.F_PDAMT ,SBT.F_LASPDAMT ,SBT.ADD_LESS,SBT.DBTCDT_ADDLESS FROM  AMS INNER JOIN SBT ON AMS.ID = SBT.AMS_ID " +
                           "WHERE SBT.M_ID='" + clsStaticMember.M_ID + "' AND SBT.CASH_CRDT='R' ORDER BY SBT.AMS_ID";
            }

            DataTable dtSbt = clsQueryClass.getDataTable(query);



            if (dtSbt.Rows.Count > 0)
            {
                decimal amt = 0, pdamt = 0, cashpdamt = 0, cashbookpdamt = 0, chqpdamt = 0, lpdamt = 0, rtgspdamt = 0, journalpdamt = 0, cnpdamt = 0, totPay = 0, pdamtTemp = 0,addLess=0;
                DataGridViewRow dgvR;
                DataRow dR;
                int count = 0;
                for (int i = 0; i < dtSbt.Rows.Count; i++)
                {
                    // A failure on one bill shows a message and the loop moves on to the next
                    // bill, so a single bad row does not stop the scan.
                    try
                    {

                        dR = dtSbt.Rows[i];
                        objSbt.ID = Convert.ToInt32(dR["ID"]);
                        objSbt.GetSBTDetailByID();
                        amt = Convert.ToDecimal(dR["BIL_TOT_AM"]);
                        pdamt = Convert.ToDecimal(dR["F_PDAMT"]);

                        lpdamt = Convert.ToDecimal(dR["F_LASPDAMT"]);

                        // pdamt now includes the last paid amount, matching totPay, which also
                        // adds lpdamt.
                        pdamt += lpdamt;

                        addLess = (dR["ADD_LESS"] == DBNull.Value ? 0 : Convert.ToDecimal(dR["ADD_LESS"]));
                        // A null flag becomes 'N', and any other flag leaves amt and pdamt
                        // unchanged. Example: BIL_TOT_AM 1000, ADD_LESS 50, flag 'C', F_PDAMT 900,
                        // F_LASPDAMT 0 gives amt 950 and pdamt 850.
                        char dbtCdtAdd = (dR["DBTCDT_ADDLESS"] == DBNull.Value ? 'N' : dR["DBTCDT_ADDLESS"].ToString()[0]);

                        if (dbtCdtAdd == 'D')
                        {
                            amt = amt + addLess;
                            pdamt = pdamt + addLess;
                        }
                        else if (dbtCdtAdd == 'C')
                        {
                            amt = amt - addLess;
                            pdamt = pdamt - addLess;
                        }

                        cashbookpdamt = getCashBookPayment();

                        cashpdamt = getCashRealisationPayment();
                        // Both cheque sources go into one column: deposited cheques from dtFat and
                        // cheque entries from dtChq linked by SBT ID.
                        chqpdamt = getChequeRealisationPayment() + getChequeNoDiposit();
                        rtgspdamt = getRtgsPayment();
                        journalpdamt = getJournalPayment();
                        cnpdamt = getCNPayment();

                        // totPay includes lpdamt but, unlike pdamt, no add/less amount. pdamtTemp
                        // leaves out lpdamt and becomes Tot.Payment, the value button1_Click
                        // writes back.
                        totPay = cashbookpdamt + cashpdamt + chqpdamt + rtgspdamt + journalpdamt + cnpdamt + lpdamt;
                        pdamtTemp = cashbookpdamt + cashpdamt + chqpdamt + rtgspdamt + journalpdamt + cnpdamt;

                        // All three inner cases need totPay == pdamt, so a bill is skipped exactly
                        // when totPay equals pdamt and does not exceed amt. Example: amt 1000,
                        // pdamt 1000, totPay 1000 is skipped; pdamt 800, totPay 1000 is shown;
                        // totPay 1200 against amt 1000 is shown even if pdamt is 1200.
                        if (!(totPay > amt) && ((pdamt == amt && pdamt == totPay) || (totPay == 0 && pdamt == 0) || (totPay == pdamt)))
                        {
                            continue;
                        }

                        gridMain.Rows.Add();
                        dgvR = gridMain.Rows[gridMain.Rows.Count - 1];

                        count++;
                        // SL counts only the rows shown, not every bill read.
                        dgvR.Cells["sl"].Value = count;
                        dgvR.Cells["cashB"].Value = cashbookpdamt.ToString("0.00");
                        dgvR.Cells["cash"].Value = cashpdamt.ToString("0.00");
                        dgvR.Cells["chq"].Value = chqpdamt.ToString("0.00");
                        dgvR.Cells["rtgs"].Value = rtgspdamt.ToString("0.00");
                        dgvR.Cells["journal"].Value = journalpdamt.ToString("0.00");
                        dgvR.Cells["cn"].Value = cnpdamt.ToString("0.00");

                        dgvR.Cells["sbtid"].Value = dR["ID"];
                        dgvR.Cells["billno"].Value = dR["BILL_NO"];
                        dgvR.Cells["pname"].Value = dR["A_NAME"];
                        // Amount, Paid Amt. and Last Paid Amt. show the raw stored values, while
                        // diff uses the adjusted amt. So with add/less, diff will not equal Amount
                        // minus Tot.Payment+LASPDAMT as shown.
                        dgvR.Cells["amt"].Value = dR["BIL_TOT_AM"];
                        dgvR.Cells["pdamt"].Value = dR["F_PDAMT"];
                        dgvR.Cells["lpdamt"].Value = dR["F_LASPDAMT"];
                        dgvR.Cells["totPay"].Value = (totPay).ToString("0.00");
                        dgvR.Cells["totPayLessLast"].Value = (pdamtTemp).ToString("0.00");
                        dgvR.Cells["diff"].Value = (totPay - amt).ToString("0.00");
                        dgvR.Cells["addLess"].Value = addLess;

                        // Pink marks a source, or the total, that on its own exceeds the adjusted
                        // paid amount; Paid Amt. turns pink when nothing is recorded but payments
                        // exist.
                        if (cashpdamt > pdamt)
                            dgvR.Cells["cash"].Style.BackColor = Color.LightPink;
                        if (chqpdamt > pdamt)
                            dgvR.Cells["chq"].Style.BackColor = Color.LightPink;
                        if (rtgspdamt > pdamt)
                            dgvR.Cells["rtgs"].Style.BackColor = Color.LightPink;
                        if (journalpdamt > pdamt)
                            dgvR.Cells["journal"].Style.BackColor = Color.LightPink;
                        if (cnpdamt > pdamt)
                            dgvR.Cells["cn"].Style.BackColor = Color.LightPink;
                        if (totPay > pdamt)
                            dgvR.Cells["totPay"].Style.BackColor = Color.LightPink;
                        if (pdamt == 0 && totPay > 0)
                            dgvR.Cells["pdamt"].Style.BackColor = Color.LightPink;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                gridMain.PerformLayout();

            }
        }

        /// <summary>
        /// Loads all FAT rows for the current M_ID whose ENTRY is one of the seven kinds the
        /// getters look for, and the CHQ rows with DBT_CDT 'C'. CASH_REALISATION_DISCOUNT_AMT is
        /// not in this list, so the second sum in getCashRealisationPayment matches only if that
        /// constant equals one of the listed entries.
        /// </summary>
        private void loadTable()
        {
            dtFat = clsQueryClass.getDataTable("SELECT * FROM FAT WHERE " +
                "(ENTRY='" + clsFatStaticMember.CASH_BOOK + "' OR ENTRY='" + clsFatStaticMember.CASH_REALISATION_PAID_AMT + "' OR ENTRY='" + 
                    clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK + "' OR ENTRY='" + clsFatStaticMember.JOURNAL_BOOK + 
                    "'  OR ENTRY='" + clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL + 
                    "' OR ENTRY='" + clsFatStaticMember.PARTY_SETTLMENT_MEMO + "' OR ENTRY='" + clsFatStaticMember.CREDIT_NOTE_PLAIN + "') AND (M_ID='" + clsStaticMember.M_ID + "') ");

            // The getters compare F_BILLNO and REF_NO as strings and read F_CONTROL with
            // Field<int>, which throws on a null value type, so nulls are replaced first. A null
            // REF_NO thus becomes "" and counts as journal, not credit note.
            dtFat = clsDataTableWork.ReplaceNullTo(dtFat, "F_BILLNO", "");
            dtFat = clsDataTableWork.ReplaceNullTo(dtFat, "F_CONTROL", "0");
            dtFat = clsDataTableWork.ReplaceNullTo(dtFat, "REF_NO", "");

            dtChq = clsQueryClass.getDataTable("SELECT * FROM CHQ WHERE DBT_CDT='C' AND M_ID='" + clsStaticMember.M_ID + "'");
        }

        #endregion

        private void fmPaymentCheck_Load(object sender, EventArgs e)
        {
            gridCol();
        }

        /// <summary>
        /// Down moves focus into the visible list so the user can pick with the keyboard; Escape
        /// closes the list.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Focus();
                    return;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible)
                    pnlPartyList.Hide();
            }
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                // Each edit refreshes the list with the typed text, limited to debtor parties.
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_DEBTOR);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// Sums credit (DBT_CDT "C") CASH_BOOK rows for the bill's party and bill number. Unlike
        /// most getters, it does not check F_CONTROL or F_COMP. On an exception it shows the
        /// message and returns 0.
        /// </summary>
        private decimal getCashBookPayment()
        {
            decimal cashbookpdamt = 0;
            try
            {
                cashbookpdamt = dtFat.AsEnumerable()
                                    .Where(y => y.Field<int>("A_CODE") == objSbt.AMS_ID && y.Field<string>("ENTRY") == clsFatStaticMember.CASH_BOOK && y.Field<string>("DBT_CDT") == "C" 
                                                && y.Field<string>("F_BILLNO") == objSbt.BILL_NO )
                                    .Sum(x => x.Field<decimal>("AMOUNT"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return cashbookpdamt;
        }

        /// <summary>
        /// Adds two credit sums for the bill, matched by party, bill number, F_CONTROL equal to the
        /// bill ID, and company: paid-amount rows plus discount rows with the discount REF_NO.
        /// Example: 400 paid plus 25 discount returns 425. If only the second sum fails, the first
        /// sum is still returned.
        /// </summary>
        private decimal getCashRealisationPayment()
        {
            decimal cashpdamt = 0;
            try
            {
                cashpdamt = dtFat.AsEnumerable()
                                    .Where(y => y.Field<int>("A_CODE") == objSbt.AMS_ID && y.Field<string>("ENTRY") == clsFatStaticMember.CASH_REALISATION_PAID_AMT && y.Field<string>("DBT_CDT") == "C" 
                                                && y.Field<string>("F_BILLNO") == objSbt.BILL_NO && y.Field<int>("F_CONTROL") == objSbt.ID 
                                                && y.Field<string>("F_COMP") == objSbt.F_COMP.ToString())
                                    .Sum(x => x.Field<decimal>("AMOUNT"));

                decimal tempD = cashpdamt;
                cashpdamt = tempD + dtFat.AsEnumerable()
                                    .Where(y => y.Field<int>("A_CODE") == objSbt.AMS_ID &&  y.Field<string>("ENTRY") == clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT && y.Field<string>("DBT_CDT") == "C"
                                                && y.Field<string>("REF_NO") == clsFatStaticMember.REF_NO_CASH_REALISATION_DISCOUNT
                                                && y.Field<string>("F_BILLNO") == objSbt.BILL_NO && y.Field<int>("F_CONTROL") == objSbt.ID && y.Field<string>("F_COMP") == objSbt.F_COMP.ToString())
                                    .Sum(x => x.Field<decimal>("AMOUNT"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return cashpdamt;
        }

        /// <summary>
        /// Counts credit JOURNAL_BOOK rows for this bill only when REF_NO is empty; this split
        /// keeps them apart from getCNPayment, which needs a non-empty REF_NO.
        /// </summary>
        private decimal getJournalPayment()
        {
            decimal journalpdamt = 0;
            try
            {
                journalpdamt = dtFat.AsEnumerable()
                                    .Where(y => y.Field<int>("A_CODE") == objSbt.AMS_ID && y.Field<string>("ENTRY") == clsFatStaticMember.JOURNAL_BOOK && y.Field<string>("DBT_CDT") == "C" 
                                                && y.Field<string>("F_BILLNO") == objSbt.BILL_NO && y.Field<int>("F_CONTROL") == objSbt.ID 
                                                && y.Field<string>("F_COMP") == objSbt.F_COMP.ToString() && y.Field<string>("REF_NO") == "")
                                    .Sum(x => x.Field<decimal>("AMOUNT"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return journalpdamt;
        }

        /// <summary>
        /// Sums credit rows of three entry kinds (credit-note adjustment, settlement memo, plain
        /// credit note) for this bill, but only those with a REF_NO. So a row with an empty REF_NO
        /// is never counted here.
        /// </summary>
        private decimal getCNPayment()
        {
            decimal cnpdamt = 0;
            try
            {
                cnpdamt = dtFat.AsEnumerable()
                                    .Where(y => (y.Field<int>("A_CODE") == objSbt.AMS_ID && 
                                            (y.Field<string>("ENTRY") == clsFatStaticMember.CREDIT_NOTE_ADJSTMNT_ON_BILL ||
                                            y.Field<string>("ENTRY") == clsFatStaticMember.PARTY_SETTLMENT_MEMO || y.Field<string>("ENTRY") == clsFatStaticMember.CREDIT_NOTE_PLAIN))
                                                && y.Field<string>("DBT_CDT") == "C" && y.Field<string>("F_BILLNO") == objSbt.BILL_NO && y.Field<int>("F_CONTROL") == objSbt.ID
                                                && y.Field<string>("F_COMP") == objSbt.F_COMP.ToString()
                                                && y.Field<string>("REF_NO") != "")
                                    .Sum(x => x.Field<decimal>("AMOUNT"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return cnpdamt;
        }

        /// <summary>
        /// Same ENTRY as getRtgsPayment; the two are told apart only by REF_NO, so a deposit row
        /// lands in the cheque column or the RTGS column, never both. Neither checks F_CONTROL.
        /// </summary>
        private decimal getChequeRealisationPayment()
        {
            decimal chqpdamt = 0;
            try
            {
                chqpdamt = dtFat.AsEnumerable()
                                    .Where(y => y.Field<int>("A_CODE") == objSbt.AMS_ID && y.Field<string>("ENTRY") == clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK && y.Field<string>("DBT_CDT") == "C" 
                                                && y.Field<string>("F_BILLNO") == objSbt.BILL_NO && y.Field<string>("F_COMP") == objSbt.F_COMP.ToString()
                                                && y.Field<string>("REF_NO") == clsFatStaticMember.REF_NO_CHEQUE_DEPOSIT_IN_BNK)
                                    .Sum(x => x.Field<decimal>("AMOUNT"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return chqpdamt;
        }

        /// <summary>
        /// Reads dtChq, not dtFat, and matches by SBT_ID alone, with no party or bill-number test.
        /// </summary>
        private decimal getChequeNoDiposit()
        {
            decimal chqpdamt = 0;
            try
            {
                chqpdamt = dtChq.AsEnumerable()
                                    .Where(y => y.Field<int>("SBT_ID") == objSbt.ID && y.Field<string>("ENTRY") == clsChqEntryMember.CHEQUE_ENTRY)
                                    .Sum(x => x.Field<decimal>("AMOUNT"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return chqpdamt;
        }

        private decimal getRtgsPayment()
        {
            decimal rtgspdamt = 0;
            try
            {
                rtgspdamt = dtFat.AsEnumerable()
                                    .Where(y => y.Field<int>("A_CODE") == objSbt.AMS_ID && y.Field<string>("ENTRY") == clsFatStaticMember.CHEQUE_DEPOSIT_IN_BNK && y.Field<string>("DBT_CDT") == "C" 
                                                && y.Field<string>("F_BILLNO") == objSbt.BILL_NO && y.Field<string>("F_COMP") == objSbt.F_COMP.ToString()
                                                && y.Field<string>("REF_NO") == clsFatStaticMember.REF_NO_RTGS_PAID)
                                    .Sum(x => x.Field<decimal>("AMOUNT"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return rtgspdamt;
        }

        private void gridMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
     
        }

        /// <summary>
        /// Only edits to Paid Amt. are saved. The text is parsed with the current culture and
        /// written with the invariant culture, so the stored value always uses a '.' decimal point.
        /// Text that fails to parse is not saved, and the grid row is not rechecked until the next
        /// Show.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;

            if (columnName == "pdamt")
            {
                decimal paidAmt;
                if (decimal.TryParse(Convert.ToString(gridMain.Rows[e.RowIndex].Cells["pdamt"].Value), out paidAmt))
                {
                    clsQueryClass.ExcuteQuery("UPDATE SBT SET F_PDAMT='" + paidAmt.ToString(CultureInfo.InvariantCulture) + "' WHERE ID='" + gridMain.Rows[e.RowIndex].Cells["sbtid"].Value + "'");
                }
            }

        }

        private void gridMain_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
            // Convert.ToInt32 gives 0 for a null sbtid cell.
            int sbtId = Convert.ToInt32(gridMain.Rows[e.RowIndex].Cells["sbtid"].Value);

            // Tot.Payment+LASPDAMT opens the FAT detail panel for the bill; Cheque and RTGS open
            // the cheque detail panel.
            if (columnName == "totPay")
            {
                pnlFat.Is_Sale = true;
                pnlFat.SBT_ID = sbtId;
                pnlFat.fillGrid();
                pnlFat.Show();
                pnlFat.BringToFront();
                pnlFat.GridFat.Focus();
            }
            else if (columnName == "rtgs" || columnName == "chq")
            {
                pnlChq.SBT_ID = sbtId;
                pnlChq.fillGrid();
                pnlChq.Show();
                pnlChq.BringToFront();
                pnlChq.GridChq.Focus();
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this form-level handler wherever focus is and closes
        /// both detail panels.
        /// </summary>
        private void fmPaymentCheck_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                pnlChq.Hide();
                pnlFat.Hide();
            }
        }

        private void fmPaymentCheck_Shown(object sender, EventArgs e)
        {
            txtPartyName.Focus();
        }

        private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Writes Tot.Payment (the sum without the last paid amount) into F_PDAMT for every listed
        /// row. Since fillGridMain adds F_LASPDAMT back, a bill with no add/less then has pdamt
        /// equal to totPay and is skipped on the next Show if totPay does not exceed amt. The grid
        /// is not reloaded here.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvR in gridMain.Rows)
            {
                decimal totPayLessLast;
                if (decimal.TryParse(Convert.ToString(dgvR.Cells["totPayLessLast"].Value), out totPayLessLast))
                {
                    clsQueryClass.ExcuteQuery("UPDATE SBT SET F_PDAMT='" + totPayLessLast.ToString(CultureInfo.InvariantCulture) + "' WHERE ID='" + dgvR.Cells["sbtid"].Value + "'");
                }
            }

            MessageBox.Show("OK");
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewRow dgvR = gridMain.CurrentRow;

            if (dgvR == null)
            {
                return;
            }

            // A row with ID 0 or an empty ID cell is ignored.
            int sbtId = Convert.ToInt32(dgvR.Cells["sbtid"].Value);

            if (sbtId == 0)
            {
                return;
            }

            if (e.KeyCode == Keys.Delete)
            {
                // No is the default button, so pressing Enter by mistake does not delete.
                DialogResult dr = MessageBox.Show("Want To Delete Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    // Only the SBT row is deleted; the grid row stays until the next Show. A zero
                    // result gives no message.
                    int a = clsQueryClass.ExcuteQuery("DELETE FROM SBT WHERE ID='" + sbtId + "'");

                    if (a != 0)
                    {
                        MessageBox.Show("Bill Deleted Successfully.");
                    }
                }
                
            }
        }

    }
}
