/*
 * Records cheque receipts from a debtor party against that party's pending sale bills, one firm at
 * a time. The header is filled first (sheet no., cheque no. and date, receive date, bank, party,
 * remark). Leaving the cheque date checks whether that cheque already exists and offers to correct
 * it, and leaving the remark loads the grid: first the lines already saved under the cheque, then
 * the party's other pending bills. Each finished edit of a paid or discount cell is written
 * through at once to the bill (SBT), the cheque line (CHQ) and a pair of discount ledger entries
 * (FAT). The hidden prPaid/prDisc cells hold the last written amounts so that only the difference
 * is applied to the bill.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.MemoryTable;
using GstBilling.UserCustomControl;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.UcCommon;
using static GstBilling.AppClass.clsStaticMember;

namespace GstBilling.Entry
{
    public partial class fmChequeRealisationPartyWise : Form
    {
        /// <summary>
        /// Builds the overlay panels (header, already-exists prompt, firm picker, party list,
        /// delete confirm, escape confirm) after InitializeComponent, centres each on the form and
        /// leaves most of them hidden. With no border, Width is the 1016 client width, so a panel
        /// 400 wide is placed at x = (1016 - 400) / 2 = 308.
        /// </summary>
        public fmChequeRealisationPartyWise()
        {
            InitializeComponent();

            #region *************************************** form header definition *****************************
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Cheque Realisation Party Wise";

            ucAlreadyExitsPnl = new ucAlreadyExitsCommanPnl();
            ucAlreadyExitsPnl.Title = "Given Cheque No. Already Exits. Choose Any On Option";
            ucAlreadyExitsPnl.Location = new Point((this.Width - ucAlreadyExitsPnl.Width) / 2, (this.Height - ucAlreadyExitsPnl.Height) / 2);
            this.Controls.Add(ucAlreadyExitsPnl);
            ucAlreadyExitsPnl.Hide();

            ucAlreadyExitsPnl.BtnCorrect.Click += BtnCorrect_Click;
            ucAlreadyExitsPnl.BtnClose.Click += BtnClose_Click;

            // With more than one firm the header stays disabled until a firm is picked;
            // ucFirmList_VisibleChanged then copies the chosen BNAME_ID. With a single firm its id
            // is taken directly.
            if (dtFirmMain.Rows.Count > 1)
            {
                pnlHead.Enabled = false;
                ucFirmList = new ucFirmSelectSingle();
                ucFirmList.Location = new Point((this.Width - ucFirmList.Width) / 2, (this.Height - ucFirmList.Height) / 2);
                this.Controls.Add(ucFirmList);
                ucFirmList.Show();
                ucFirmList.BringToFront();

                ucFirmList.VisibleChanged += ucFirmList_VisibleChanged;
            }
            else
            {
                BNAME_ID = getFirmIdSingleCompany();
            }

            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            // The party list is tied to txtPartyName, which feeds it typed text, and it raises
            // onItemSelect when a party is chosen.
            pnlPartyList.ctr = this.txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += PnlPartyList_onItemSelect;


            ucDeletePnl = new ucDeleteConfirm();
            ucDeletePnl.Location = new Point((this.Width - ucDeletePnl.Width) / 2, (this.Height - ucDeletePnl.Height) / 2);
            this.Controls.Add(ucDeletePnl);
            ucDeletePnl.Hide();

            ucDeletePnl.BtnYes.Click += BtnYes_Click;
            ucDeletePnl.BtnNo.Click += BtnNo_Click;
            ucDeletePnl.VisibleChanged += ucDeletePnl_VisibleChanged;

            pnlEsceEnterMode = new ucEscapeFromEnterModePnl();
            pnlEsceEnterMode.Location = new Point((this.Width - pnlEsceEnterMode.Width) / 2, (this.Height - pnlEsceEnterMode.Height) / 2);
            this.Controls.Add(pnlEsceEnterMode);
            pnlEsceEnterMode.Hide();

            pnlEsceEnterMode.BtnNoEscpeFromEntering.Click += BtnNoEscpeFromEntering_Click;
            pnlEsceEnterMode.BtnYesEscpeFromEntering.Click += BtnYesEscpeFromEntering_Click;

            #endregion
        }

        /// <summary>
        /// Loads the chosen party into objAms; objAms.ID is the party filter that fillGridFresh
        /// later uses for pending bills. The text is name and address joined by a comma, and focus
        /// moves on to the remark box, whose Validating loads the grid.
        /// </summary>
        private void PnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;

            txtParticular.Focus();
        }

        /// <summary>
        /// Confirming the escape prompt throws away the current entry and resets the form. clearTxt
        /// also hides this prompt.
        /// </summary>
        private void BtnYesEscpeFromEntering_Click(object sender, EventArgs e)
        {
            clearTxt();
        }

        /// <summary>
        /// Declining the escape prompt returns to the grid without changing any rows.
        /// </summary>
        private void BtnNoEscpeFromEntering_Click(object sender, EventArgs e)
        {
            pnlEsceEnterMode.Hide();
            gridMain.Focus();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            ucAlreadyExitsPnl.Hide();
        }

        /// <summary>
        /// CHQ_ID here is the id found by chqDt_Validating. A cheque already deposited cannot be
        /// reopened. Otherwise the header is locked and the grid is loaded: saved lines first,
        /// because fillGridSaved clears the grid, fills the header from the stored cheque and sets
        /// objAms.ID, and fillGridFresh then adds only bills of that party not already listed.
        /// </summary>
        private void BtnCorrect_Click(object sender, EventArgs e)
        {
            objChq.ID = CHQ_ID.Value;
            if (objChq.IsChqDiposited() == false)
            {
                disbleUperPnlCtrls();
                fillGridSaved();
                fillGridFresh();
                gridMain.Enable(true);
                gridMain.Focus();
                gridMain.PerformLayout();
                // The cursor is placed on the first row only when loading produced rows, since
                // Rows[0] does not exist on an empty grid.
                if (gridMain.Rows.Count > 0)
                {
                    gridMain.CurrentCell = gridMain.Rows[0].Cells["pname"];
                }
                gridMain.BeginEdit(true);
                total();
                ucAlreadyExitsPnl.Hide();
            }
            else
            {
                MessageBox.Show("Sorry Cheque Is Diposited To Bank.", "Cheque Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ucAlreadyExitsPnl.Hide();
                txtChequeNo.Focus();
            }



        }

        /// <summary>
        /// While the delete prompt is up, the header and the grid are disabled so its Yes or No
        /// must be answered first. Hiding it gives focus back to the grid.
        /// </summary>
        private void ucDeletePnl_VisibleChanged(object sender, EventArgs e)
        {
            if (ucDeletePnl.Visible == true)
            {
                pnlHead.Enabled = false;
                this.gridMain.Enabled = false;
            }
            else
            {
                pnlHead.Enabled = true;
                this.gridMain.Enabled = true;
                this.gridMain.Focus();
            }
        }

        /// <summary>
        /// Declining the delete puts back the paid and discount amounts last written for this row,
        /// held in prPaid/prDisc. This undoes the zero just typed, and the row is made read-only
        /// again.
        /// </summary>
        private void BtnNo_Click(object sender, EventArgs e)
        {
            gridMain.CurrentRow.Cells["paidamt"].Value = gridMain.CurrentRow.Cells["prPaid"].Value;
            gridMain.CurrentRow.Cells["disamt"].Value = gridMain.CurrentRow.Cells["prDisc"].Value;
            gridMain.Focus();
            gridMain.CurrentCell = gridMain.CurrentRow.Cells["billno"];
            gridMain.CurrentRow.ReadOnly = true;
            ucDeletePnl.Hide();
        }

        /// <summary>
        /// Confirms the removal of a saved line whose paid amount was set to 0. Discount is forced
        /// to 0 first, so memberValSbt sends negative differences (for example prPaid 500 and
        /// prDisc 20 give -500 and -20) and memberValFat deletes the discount pair. The cheque
        /// record is then removed, the totals are refreshed and the row is taken out of the grid.
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            gridMain.CurrentRow.Cells["disamt"].Value = "0.00";
            memberValSbt();
            memberValChq();
            memberValFat();
            deleCheqRow();
            total();
            gridMain.Rows.RemoveAt(gridMain.CurrentRow.Index);
            ucDeletePnl.Hide();
        }


        /// <summary>
        /// Runs when the firm picker is shown or hidden. On hiding, the chosen firm id becomes
        /// BNAME_ID for every query and save, the header is enabled again and the firm name is
        /// appended to the title.
        /// </summary>
        private void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (ucFirmList.Visible == false)
            {
                pnlHead.Enabled = true;
                this.gridMain.Enabled = true;
                txtSheetNO.Focus();
                BNAME_ID = ucFirmList.BNAME_ID;
                ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + ucFirmList.FIRM_NAME + ")";

            }
            else
            {
                pnlHead.Enabled = false;
            }
        }

        /// <summary>
        /// Creates the shared data objects that all later handlers fill and call, so none of them
        /// can work before Load has run. The grid stays disabled until the header is complete, and
        /// the cheque list stays hidden until "?" is typed.
        /// </summary>
        private void fmCashPaidToSupplier_Load(object sender, EventArgs e)
        {
            listChq.Hide();
            objAms = new AMS();
            objChq = new CHQ();
            objSbt = new SBT();
            objFat = new FAT();
            gridColumn();
            chqListColumn();
            gridMain.Enable(false);
            chqDt.Focus();
        }

        /// <summary>
        /// Sets up thirteen grid columns. The visible party, bill number, bill amount and balance
        /// columns are read-only, so only paidamt and disamt are ever edited, each limited to 10
        /// characters. The hidden columns carry the party, bill, cheque and two discount ledger
        /// ids, plus the last written paid and discount amounts.
        /// </summary>
        private void gridColumn()
        {
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("billno", "Bill No.");
            gridMain.Columns.Add("billamt", "Bill Amt");
            gridMain.Columns.Add("balamt", "Balance Amt");
            gridMain.Columns.Add("paidamt", "Paid Amt");
            gridMain.Columns.Add("disamt", "Disc Amt");
            gridMain.Columns.Add("ams_id", "ams_id");
            gridMain.Columns.Add("sbt_id", "sbt_id");
            gridMain.Columns.Add("chq_id", "chq_id");
            gridMain.Columns.Add("fat_id_dis_c", "fat_id_dis_c");
            gridMain.Columns.Add("fat_id_dis_d", "fat_id_dis_d");
            gridMain.Columns.Add("prPaid", "");
            gridMain.Columns.Add("prDisc", "");

            gridMain.Columns["pname"].Width = 300;
            gridMain.Columns["billno"].Width = 110;
            gridMain.Columns["billamt"].Width = 130;
            gridMain.Columns["balamt"].Width = 160;
            gridMain.Columns["paidamt"].Width = 135;
            gridMain.Columns["disamt"].Width = 145;

            gridMain.Columns["ams_id"].Visible = false;
            gridMain.Columns["sbt_id"].Visible = false;
            gridMain.Columns["chq_id"].Visible = false;
            gridMain.Columns["fat_id_dis_d"].Visible = false;
            gridMain.Columns["fat_id_dis_c"].Visible = false;
            gridMain.Columns["prPaid"].Visible = false;
            gridMain.Columns["prDisc"].Visible = false;

            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["billno"].ReadOnly = true;
            gridMain.Columns["billamt"].ReadOnly = true;
            gridMain.Columns["balamt"].ReadOnly = true;

            ((DataGridViewTextBoxColumn)gridMain.Columns["paidamt"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)gridMain.Columns["disamt"]).MaxInputLength = 10;

            gridMain.Columns["billamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["balamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["paidamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["disamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The grid style depends on the application-wide big-font setting.
            if (clsStaticMember.IsBigFont)
            {
                clsGridDesign.GridDesign_Purchase_BigFont(gridMain, false);
            }
            else
            {
                clsGridDesign.GridDesign_Purchase(gridMain, false);
            }
            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// The column order must match the result columns of
        /// SelectAllChq_QuestionMark_ChequeRealisation, because txtChequeNo_TextChanged copies
        /// ItemArray[0..7] by position. chequeSelect also reads column 1 as the cheque date and
        /// column 2 as the cheque number.
        /// </summary>
        private void chqListColumn()
        {
            listChq.Columns.Add("Date", 100);
            listChq.Columns.Add("Chq.Date", 100);
            listChq.Columns.Add("Cheque No.", 110);
            listChq.Columns.Add("Party Name/Address", 275);
            listChq.Columns.Add("Sheet", 60, HorizontalAlignment.Center);
            listChq.Columns.Add("Bank", 120);
            listChq.Columns.Add("Amount", 90, HorizontalAlignment.Right);
            listChq.Columns.Add("Dis.Amt.", 90, HorizontalAlignment.Right);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The grid reuses one editing TextBox for many cells. Removing the handler before adding
        /// it keeps each key press from being handled more than once.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox txtBox)
            {
                txtBox.KeyPress -= txtBox_KeyPress;
                txtBox.KeyPress += txtBox_KeyPress;
            }
        }

        /// <summary>
        /// Limits typing to decimal input, only in the two amount columns.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            if (colName == "paidamt" || colName == "disamt")
            {
                clsGridCellValidation.decimalValueKeyPress(sender, e);
            }
        }

        /// <summary>
        /// Escape asks before leaving the entry, but only when no cell is being edited. While a
        /// cell is in edit mode, Escape is left to the grid to cancel that edit.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && !gridMain.CurrentCell.IsInEditMode)
            {
                pnlEsceEnterMode.Enable(true);
                pnlEsceEnterMode.Show();
                pnlEsceEnterMode.BringToFront();
                pnlEsceEnterMode.BtnNoEscpeFromEntering.Focus();
                return;
            }
        }

        /// <summary>
        /// Firm id used by every query and save on this form. It is set in the constructor or by
        /// the firm picker.
        /// </summary>
        private int BNAME_ID;
        /// <summary>
        /// Shared data objects, created in Load. Each method sets the fields it needs before
        /// calling, so values left over from earlier calls stay in them.
        /// </summary>
        private AMS objAms;
        private CHQ objChq;
        private SBT objSbt;
        private FAT objFat;
        private ucFormHeaderPanel ucHeader;
        private ucFirmSelectSingle ucFirmList;
        private ucPartyListSimple pnlPartyList;
        private ucDeleteConfirm ucDeletePnl;
        private ucAlreadyExitsCommanPnl ucAlreadyExitsPnl;
        private ucEscapeFromEnterModePnl pnlEsceEnterMode;
        /// <summary>
        /// Id of an existing cheque with the same number and date, or null. It is set by
        /// chqDt_Validating and read by BtnCorrect_Click, which is reached only after that
        /// validation found a match.
        /// </summary>
        private int? CHQ_ID;

        /// <summary>
        /// Loads the lines already saved under this firm, M_ID, cheque number and cheque date.
        /// Balance is shown as it stood before this cheque: the bill's outstanding amount plus this
        /// line's own paid and discount. Example: bill 1000 with F_PDAMT 700, paid 500 and discount
        /// 20 gives (1000 - 700) + 500 + 20 = 820. Saved rows start read-only.
        /// </summary>
        private void fillGridSaved()
        {
            decimal discamt = 0;
            gridMain.Rows.Clear();
            objChq.BNAME_ID = BNAME_ID;
            objChq.M_ID = AppClass.clsStaticMember.M_ID;
            objChq.F_CHQDT = chqDt.Value.Date;
            objChq.F_CHQNO = txtChequeNo.Text;
            objChq.ENTRY = clsChqEntryMember.CHEQUE_ENTRY;
            DataTable dt = objChq.GetAllChqForChequeRealisation();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                gridMain.Rows.Add();
                DataGridViewRow currentRow = gridMain.Rows[gridMain.Rows.Count - 1];
                currentRow.Cells["pname"].Value = dt.Rows[i]["NDR"];
                currentRow.Cells["billno"].Value = dt.Rows[i]["BILL_NO"];
                currentRow.Cells["billamt"].Value = dt.Rows[i]["BIL_TOT_AM"];

                objSbt.ID = Convert.ToInt32(dt.Rows[i]["SBT_ID"]);
                objSbt.GetSBTDetailByID();

                decimal prPaidAmt = 0;
                prPaidAmt = (objSbt.BIL_TOT_AM - objSbt.F_PDAMT) + Convert.ToDecimal(dt.Rows[i]["AMOUNT"]) + Convert.ToDecimal(dt.Rows[i]["F_DISC"]);

                currentRow.Cells["balamt"].Value = prPaidAmt;
                currentRow.Cells["paidamt"].Value = dt.Rows[i]["AMOUNT"];
                currentRow.Cells["disamt"].Value = dt.Rows[i]["F_DISC"];
                currentRow.Cells["chq_id"].Value = dt.Rows[i]["ID"];
                currentRow.Cells["sbt_id"].Value = dt.Rows[i]["SBT_ID"];
                currentRow.Cells["ams_id"].Value = dt.Rows[i]["AMS_ID"];
                currentRow.Cells["prPaid"].Value = dt.Rows[i]["AMOUNT"];
                currentRow.Cells["prDisc"].Value = dt.Rows[i]["F_DISC"];
                currentRow.ReadOnly = true;

                // For a line with a discount, the debit ledger entry is looked up by cheque id,
                // entry type, side, amount and account. The credit id is taken as one less,
                // matching memberValFat, which saves the credit entry and then the debit entry one
                // after the other.
                discamt = Convert.ToDecimal(currentRow.Cells["disamt"].Value);
                if (discamt > 0)
                {
                    objFat.F_CONTROL = Convert.ToInt32(currentRow.Cells["chq_id"].Value);
                    objFat.ENTRY = clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT;
                    objFat.DBT_CDT = 'D';
                    objFat.AMOUNT = discamt;
                    objFat.A_CODE = clsAmsStaticMember.Purchase_Discount_Ac;
                    objFat.getIdFromFatChequeRealisationPartyWise();

                    currentRow.Cells["fat_id_dis_d"].Value = objFat.ID;
                    currentRow.Cells["fat_id_dis_c"].Value = objFat.ID - 1;
                }
            }
            gridMain.PerformLayout();
            // The header is refilled from the first saved line: party, sheet no., remark, bank and
            // cheque date. Setting objAms.ID here is what lets fillGridFresh find the same party's
            // other bills.
            if (dt.Rows.Count > 0)
            {
                objAms.ID = Convert.ToInt32(dt.Rows[0]["AMS_ID"]);
                clsAmsMemory.getDetailById(objAms.ID);
                txtPartyName.Text = clsAmsMemory.A_NAME + ", " + clsAmsMemory.A_ADR;
                objChq.ID = Convert.ToInt32(dt.Rows[0]["ID"]);
                objChq.GetCHQDetailByID();
                txtSheetNO.Text = objChq.REF_NO;
                txtParticular.Text = objChq.PARTICULAR;
                txtBank.Text = objChq.F_BANK;
                chqDt.Value = objChq.F_CHQDT;
            }
        }

        /// <summary>
        /// Adds the party's pending bills (party objAms.ID, this firm, M_ID) that are not already
        /// on the grid, matched by sbt_id, so a bill never appears twice. New rows have no chq_id
        /// or prPaid, so their first edit saves a new cheque line, and they start read-only.
        /// </summary>
        private void fillGridFresh()
        {
            objSbt.M_ID = AppClass.clsStaticMember.M_ID;
            objSbt.AMS_ID = objAms.ID;
            objSbt.BNAME_ID = BNAME_ID;
            DataTable pendTable = objSbt.getPendingBillList_WithPartyName();
            if (pendTable.Rows.Count > 0)
            {
                for (int i = 0; i < pendTable.Rows.Count; i++)
                {
                    DataRow pendRow = pendTable.Rows[i];
                    bool rowPresent = false;

                    int rid = Convert.ToInt32(pendRow["ID"]);

                    //**********************************CHECK FOR SAVED ROW SHOULD NOT BE REPEAT ****************************
                    foreach (DataGridViewRow gRow in gridMain.Rows)
                    {
                        if (gRow.Cells["sbt_id"].Value != null)
                        {
                            if (Convert.ToInt32(gRow.Cells["sbt_id"].Value) == rid)
                            {
                                rowPresent = true;
                                break;
                            }
                        }
                    }
                    if (rowPresent == false)
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow row = gridMain.Rows[gridMain.Rows.Count - 1];
                        row.Cells["pname"].Value = pendRow["PNAME"];
                        row.Cells["billno"].Value = pendRow["BILL_NO"];
                        row.Cells["billamt"].Value = pendRow["BIL_TOT_AM"];
                        row.Cells["balamt"].Value = pendRow["BAL"];
                        row.Cells["ams_id"].Value = pendRow["AMS_ID"];
                        row.Cells["sbt_id"].Value = pendRow["ID"];
                        row.ReadOnly = true;
                    }
                }
            }
            gridMain.PerformLayout();
        }

        /// <summary>
        /// Resets the header, the totals and the grid for a new entry. objAms.ID is zeroed so the
        /// previous party's bills are not loaded again.
        /// </summary>
        private void clearTxt()
        {
            pnlHead.Enable(true);
            pnlEsceEnterMode.Hide();
            pnlPartyList.Hide();
            lblTotPaidAmt.Text = "0.00";
            lblTotDiscountAmt.Text = "0.00";
            txtSheetNO.Clear();
            txtChequeNo.Clear();
            clsDate.setCurrentMasked(chqDt);
            clsDate.setCurrentMasked(recDt);
            txtBank.Clear();
            txtPartyName.Clear();
            txtParticular.Clear();
            gridMain.Rows.Clear();
            objAms.ID = 0;
            txtSheetNO.Focus();
        }

        /// <summary>
        /// Deletes the cheque record for the current row, only if the row holds a chq_id.
        /// </summary>
        private void deleCheqRow()
        {
            if (gridMain.CurrentRow.Cells["chq_id"].Value != null)
            {
                objChq.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["chq_id"].Value);
                objChq.DeleteCHQ();
            }
        }

        /// <summary>
        /// Applies changes to the bill's paid amount as differences from the last written values,
        /// so it must run before CellEndEdit overwrites prPaid/prDisc. Example: prPaid 300 and paid
        /// 500 send +200, and prDisc 0 and discount 20 then send +20. Both go through F_PDAMT in
        /// separate calls, so a discount also counts toward the bill's paid amount.
        /// </summary>
        private void memberValSbt()
        {
            if (gridMain.CurrentRow.Cells["sbt_id"].Value != null)
            {
                objSbt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);
                decimal paidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value);
                decimal prPaidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["prPaid"].Value);
                decimal prDiscAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["prDisc"].Value);

                if (paidAmt != prPaidAmt)
                {
                    objSbt.F_PDAMT = -prPaidAmt + paidAmt;
                    objSbt.ModifySbtPaidAmt();
                }
                decimal discAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);

                if (discAmt != prDiscAmt)
                {
                    objSbt.F_PDAMT = -prDiscAmt + discAmt;
                    objSbt.ModifySbtPaidAmt();
                }
            }
        }

        /// <summary>
        /// Writes the current row as one CHQ line, using the header fields plus the row's party,
        /// bill, amount and discount. The first save stores the returned id in chq_id, so later
        /// edits of the row modify that record. A paid amount of 0 or less, where an empty cell
        /// converts to 0, takes the delete branch.
        /// </summary>
        private void memberValChq()
        {
            if (gridMain.CurrentRow.Cells["paidamt"].Value != null)
            {
                decimal paidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value);
                if (paidAmt > 0)
                {
                    objChq.AMS_ID = Convert.ToInt32(gridMain.CurrentRow.Cells["ams_id"].Value);
                    objChq.M_ID = AppClass.clsStaticMember.M_ID;
                    objChq.BNAME_ID = BNAME_ID;
                    objChq.DATE = recDt.Value.Date;
                    objChq.SBT_ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);
                    objChq.ENTRY = clsChqEntryMember.CHEQUE_ENTRY;
                    objChq.DBT_CDT = 'C';
                    objChq.REF_NO = txtSheetNO.Text;
                    objChq.F_CHQNO = txtChequeNo.Text;
                    objChq.PARTICULAR = txtParticular.Text;
                    objChq.F_BANK = txtBank.Text;
                    objChq.F_CHQDT = chqDt.Value.Date;
                    objChq.F_DISC = Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);
                    objChq.AMOUNT = paidAmt;

                    if (gridMain.CurrentRow.Cells["chq_id"].Value == null)
                    {
                        gridMain.CurrentRow.Cells["chq_id"].Value = objChq.SaveCHQ();
                    }
                    else
                    {
                        objChq.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["chq_id"].Value);
                        objChq.ModifyCHQ();
                    }
                }
                else
                {
                    objChq.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["chq_id"].Value);
                    objChq.DeleteCHQ();
                }
            }
        }

        /// <summary>
        /// Posts the row's discount as two FAT entries linked to the cheque line through F_CONTROL,
        /// so it must run after memberValChq has given the row a chq_id. The credit goes to the
        /// party's account for the discount amount, and the debit goes to the discount account as
        /// the negated amount. A zero or empty discount deletes both entries and clears their ids.
        /// </summary>
        private void memberValFat()
        {
            if (gridMain.CurrentRow.Cells["billno"].Value != null)
            {
                objFat.F_DATE = chqDt.Value.Date;
                objFat.V_NO = Convert.ToInt32(gridMain.CurrentRow.Cells["ams_id"].Value);
                objFat.ENTRY = clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT;
                objFat.F_COMP = getFirmSttype(BNAME_ID);

                objSbt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);
                objSbt.GetSBTDetailByID();
                objFat.F_BDATE = objSbt.F_DATE.Date;
                objFat.F_BILLNO = gridMain.CurrentRow.Cells["billno"].Value.ToString();
                objFat.F_CONTROL = Convert.ToInt32(gridMain.CurrentRow.Cells["chq_id"].Value);
                objFat.REF_NO = "CH_DS";
                objFat.PARTICULAR = "Discount Allowed on Invoice No. " + gridMain.CurrentRow.Cells["billno"].Value.ToString() + " Dated:"
                    + objSbt.F_DATE.ToString("dd/MM/yyyy");

                decimal discAmt = 0;
                if (gridMain.CurrentRow.Cells["disamt"].Value != null)
                {
                    discAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);
                    if (discAmt > 0)
                    {
                        objFat.DBT_CDT = 'C';
                        objFat.A_CODE = Convert.ToInt32(gridMain.CurrentRow.Cells["ams_id"].Value);
                        objFat.AMOUNT = discAmt;

                        // With no credit id stored, both entries are new and their ids are kept in
                        // the row. Otherwise both existing entries are modified in place. objFat
                        // is reused for the second entry, so its side, account, amount and id are
                        // set again between the two calls.
                        if (gridMain.CurrentRow.Cells["fat_id_dis_c"].Value == null)
                        {
                            gridMain.CurrentRow.Cells["fat_id_dis_c"].Value = objFat.SaveFAT();

                            objFat.DBT_CDT = 'D';
                            objFat.A_CODE = clsAmsStaticMember.Sales_Discount_Ac;
                            objFat.AMOUNT = -discAmt;
                            gridMain.CurrentRow.Cells["fat_id_dis_d"].Value = objFat.SaveFAT();
                        }
                        else
                        {
                            objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_dis_c"].Value);
                            objFat.ModifyFAT();
                            objFat.DBT_CDT = 'D';
                            objFat.A_CODE = clsAmsStaticMember.Sales_Discount_Ac;
                            objFat.AMOUNT = -discAmt;
                            objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_dis_d"].Value);
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        if (gridMain.CurrentRow.Cells["fat_id_dis_c"].Value != null)
                        {
                            objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_dis_c"].Value);
                            objFat.DeleteFAT();
                            gridMain.CurrentRow.Cells["fat_id_dis_c"].Value = null;
                            objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_dis_d"].Value);
                            objFat.DeleteFAT();
                            gridMain.CurrentRow.Cells["fat_id_dis_d"].Value = null;
                        }
                    }
                }
                else
                {
                    if (gridMain.CurrentRow.Cells["fat_id_dis_c"].Value != null)
                    {
                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_dis_c"].Value);
                        objFat.DeleteFAT();
                        gridMain.CurrentRow.Cells["fat_id_dis_c"].Value = null;
                        objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_dis_d"].Value);
                        objFat.DeleteFAT();
                        gridMain.CurrentRow.Cells["fat_id_dis_d"].Value = null;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the normal cell colours, then acts on the amount columns. A paid amount of 0 on
        /// a line with a saved cheque raises the delete prompt, and BtnYes_Click or BtnNo_Click
        /// finishes it. A 0 on an unsaved row writes nothing. Any other amount refreshes the totals
        /// and writes through, in the order bill, cheque, discount, after which prPaid/prDisc
        /// record what was written.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;

            string colname = gridMain.CurrentCell.OwningColumn.Name;
            if (colname == "paidamt" || colname == "disamt" || colname == "intamt" || colname == "bankamt")
            {

                //*********************************************DELETE OPERATION IF PAID AMT ZERO**********
                if (Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value) == 0)
                {
                    if (gridMain.CurrentRow.Cells["chq_id"].Value != null)
                    {
                        ucDeletePnl.Show();
                    }
                }
                else
                {
                    total();
                    memberValSbt();
                    memberValChq();
                    memberValFat();
                    gridMain.Rows[e.RowIndex].Cells["prPaid"].Value = gridMain.Rows[e.RowIndex].Cells["paidamt"].Value;
                    gridMain.Rows[e.RowIndex].Cells["prDisc"].Value = gridMain.Rows[e.RowIndex].Cells["disamt"].Value;
                }
                //****************************************************************************

                if (colname == "paidamt")
                {
                    gridMain.CurrentCell = gridMain.Rows[e.RowIndex].Cells["disamt"];
                    gridMain.BeginEdit(true);
                }
            }
        }


        /// <summary>
        /// Sums paidamt and disamt over all grid rows and shows them with two decimals, for example
        /// 1250.5 becomes "1250.50".
        /// </summary>
        private void total()
        {
            lblTotPaidAmt.Text = clsGridCalculation.ColumnValue(gridMain, "paidamt").ToString("0.00");
            lblTotDiscountAmt.Text = clsGridCalculation.ColumnValue(gridMain, "disamt").ToString("0.00");
        }

        /// <summary>
        /// Colours the cell while it is being edited. CellEndEdit sets the finished colours.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;
        }

        private void gridMain_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// A read-only row is highlighted as a whole. A row opened for editing switches to cell
        /// selection, so only the active amount cell stands out. Rows become read-only in
        /// RowValidating and editable in gridMain_KeyUp.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            if (gridMain.Rows[e.RowIndex].ReadOnly)
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                gridMain.Rows[e.RowIndex].Selected = true;
            }
            else
            {
                gridMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }

        }
        /// <summary>
        /// Typing "?" lists every cheque entry of this firm and M_ID. The list is shown and focused
        /// with its first item selected only when there are rows. With no rows it stays hidden, and
        /// txtChequeNo_Validating keeps the cursor in this box.
        /// </summary>
        private void txtChequeNo_TextChanged(object sender, EventArgs e)
        {
            if (txtChequeNo.Text.Trim() == "?")
            {
                listChq.Items.Clear();
                objChq.BNAME_ID = BNAME_ID;
                objChq.M_ID = AppClass.clsStaticMember.M_ID;
                objChq.DBT_CDT = 'C';
                objChq.ENTRY = clsChqEntryMember.CHEQUE_ENTRY;
                DataTable dt = objChq.SelectAllChq_QuestionMark_ChequeRealisation();
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ListViewItem li = new ListViewItem(dt.Rows[i].ItemArray[0].ToString());
                        li.SubItems.Add(dt.Rows[i].ItemArray[1].ToString());
                        li.SubItems.Add(dt.Rows[i].ItemArray[2].ToString());
                        li.SubItems.Add(dt.Rows[i].ItemArray[3].ToString());
                        li.SubItems.Add(dt.Rows[i].ItemArray[4].ToString());
                        li.SubItems.Add(dt.Rows[i].ItemArray[5].ToString());
                        li.SubItems.Add(dt.Rows[i].ItemArray[6].ToString());
                        li.SubItems.Add(dt.Rows[i].ItemArray[7].ToString());
                        listChq.Items.Add(li);
                    }
                    listChq.Show();
                    listChq.Focus();
                    listChq.Items[0].Selected = true;
                    gridMain.ClearSelection();
                }
            }
        }
        /// <summary>
        /// Copies the focused item's cheque number and its dd/MM/yyyy cheque date into the header.
        /// Focus then goes to the date box, whose Validating runs on leaving and finds the existing
        /// cheque.
        /// </summary>
        private void chequeSelect()
        {
            txtChequeNo.Text = listChq.Items[listChq.FocusedItem.Index].SubItems[2].Text;
            chqDt.Value = clsDate.getDateFormStr_British(listChq.Items[listChq.FocusedItem.Index].SubItems[1].Text);
            listChq.Hide();
            chqDt.Focus();
        }

        /// <summary>
        /// Locks each header input one by one while an existing cheque is being corrected.
        /// </summary>
        private void disbleUperPnlCtrls()
        {
            txtSheetNO.Enabled = false;
            txtChequeNo.Enabled = false;
            chqDt.Enabled = false;
            recDt.Enabled = false;
            txtBank.Enabled = false;
            txtParticular.Enabled = false;
            txtPartyName.Enabled = false;
        }

        private void listChq_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            chequeSelect();
        }

        /// <summary>
        /// In the cheque list, Escape closes the list and returns to the cheque number, Return
        /// picks the focused cheque and Delete only shows a message.
        /// </summary>
        private void listChq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                listChq.Hide();
                txtChequeNo.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                chequeSelect();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                MessageBox.Show("Super Admin Have Permission.");
            }
        }

        /// <summary>
        /// Re-enables the header inputs and clears them and the grid for another entry, with the
        /// cheque date reset to the current date.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            txtSheetNO.Enabled = true;
            chqDt.Enabled = true;
            txtBank.Enabled = true;
            txtChequeNo.Enabled = true;
            recDt.Enabled = true;
            txtParticular.Enabled = true;

            clsDate.setCurrentMasked(chqDt);

            txtSheetNO.Clear();
            txtChequeNo.Clear();
            txtBank.Clear();
            gridMain.Rows.Clear();
            txtParticular.Clear();
            chqDt.Focus();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs only when a cheque number is present. It looks for a cheque with the same firm,
        /// M_ID, number and date, and if one is found, it shows the already-exists prompt with
        /// focus on Correct. Validation is never cancelled here.
        /// </summary>
        private void chqDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtChequeNo.Text.Trim()))
            {
                objChq.BNAME_ID = BNAME_ID;
                objChq.M_ID = clsStaticMember.M_ID;
                objChq.F_CHQNO = txtChequeNo.Text;
                objChq.F_CHQDT = chqDt.Value.Date;
                CHQ_ID = objChq.IsChqNoExitsGetId();
                if (CHQ_ID != null)
                {
                    ucAlreadyExitsPnl.Show();
                    ucAlreadyExitsPnl.BringToFront();
                    ucAlreadyExitsPnl.BtnCorrect.Focus();
                }
            }
        }

        /// <summary>
        /// Escape in any header box closes the form.
        /// </summary>
        private void txtSheetNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Of the header boxes, only the cheque no., bank and party boxes are marked IsRequired in
        /// the designer, and their Escape handlers switch that off before closing.
        /// </summary>
        private void txtChequeNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtChequeNo.IsRequired = false;
                this.Close();
            }
        }

        private void chqDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void recDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtBank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtBank.IsRequired = false;
                this.Close();
            }
        }

        private void txtParticular_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

        }

        /// <summary>
        /// Leaving the remark box is where the grid is loaded. Without a cheque number, focus goes
        /// back to that box. Saved lines are loaded before pending bills, for the same reason as in
        /// BtnCorrect_Click. If any rows result, the header is locked and the grid takes over. If
        /// there are none, a message is shown and the cursor returns to the sheet number.
        /// </summary>
        private void txtParticular_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtChequeNo.Text.Trim()))
            {
                txtChequeNo.Focus();
                return;
            }
            
            fillGridSaved();
            fillGridFresh();
            if (gridMain.Rows.Count > 0)
            {
                pnlHead.Enable(false);
                gridMain.Enable(true);
                gridMain.Focus();
            }
            else
            {
                MessageBox.Show("No Pending Bill Found of Given Party.", "Cheque Realisation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtSheetNO.Focus();
            }
        }

        /// <summary>
        /// Once the form is shown, the cursor starts in the sheet number box.
        /// </summary>
        private void fmChequeRealisation_Shown(object sender, EventArgs e)
        {
            txtSheetNO.Focus();
        }





        #region *************************************************** PARTY LIST ***********************************
        /// <summary>
        /// The party box is required whenever it is entered, even after Escape switched this off.
        /// </summary>
        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            txtPartyName.IsRequired = true;
        }

        /// <summary>
        /// Down moves into the visible party list. Escape closes the list if it is open, and
        /// otherwise closes the form.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible)
                {
                    pnlPartyList.Hide();
                }
                else
                {
                    txtPartyName.IsRequired = false;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Each change filters the party list to debtor parties matching the typed text, and
        /// clearing the box hides the list.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, PARTY_TYPE.ALL_DEBTOR);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// While the list is open, leaving the box moves focus into the list instead. Validation is
        /// not cancelled.
        /// </summary>
        private void txtPartyName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
            {
                pnlPartyList.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Tab on a read-only row, from any column other than pname, opens the row for editing at
        /// the paid amount. If both amounts are still empty, as on a freshly added pending bill,
        /// paid is filled with the balance (a balance of 820 gives paid 820). e.Handled is set
        /// after editing begins.
        /// </summary>
        private void gridMain_KeyUp(object sender, KeyEventArgs e)
        {
            //*************************************************************************************
            if (e.KeyCode == Keys.Tab)
            {
                if (gridMain.CurrentRow != null)
                {
                    if (gridMain.CurrentRow.ReadOnly)
                    {
                        string cell = gridMain[gridMain.CurrentCell.ColumnIndex, gridMain.CurrentRow.Index].OwningColumn.Name;
                        string LastVisibleCellName = gridMain.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None).Name;

                        if (cell != "pname")
                        {
                            gridMain.CurrentCell = gridMain.CurrentRow.Cells["paidAmt"];
                            if (gridMain.CurrentRow.Cells["paidamt"].Value == null && gridMain.CurrentRow.Cells["disamt"].Value == null)
                            {
                                gridMain.CurrentRow.Cells["paidamt"].Value = gridMain.CurrentRow.Cells["balamt"].Value;
                            }
                            gridMain.CurrentRow.ReadOnly = false;
                            gridMain.CurrentCell.ReadOnly = false;
                            gridMain.BeginEdit(true);
                            e.Handled = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Checks only the amount cell being edited, using its typed text; an empty text counts as
        /// 0. A paid amount above the balance is refused, unless IS_EXCESS_REC is on and the user
        /// confirms, with No as the default. For the discount cell, the check is paid minus
        /// discount against the balance, and only when the discount is above 0. Example: balance
        /// 820, paid 900 and discount 50 give 850 &gt; 820, which needs confirmation.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string columnName = this.gridMain.Columns[e.ColumnIndex].Name;
            if (columnName == "paidamt" || columnName == "disamt")
            {
                if (gridMain.IsCurrentCellInEditMode)
                {
                    decimal totAmt = Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["balamt"].EditedFormattedValue);
                    decimal paidAmt = string.IsNullOrEmpty(gridMain.Rows[e.RowIndex].Cells["paidamt"].EditedFormattedValue as string) ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["paidamt"].EditedFormattedValue);
                    if (columnName == "paidamt")
                    {
                        if (paidAmt > totAmt)
                        {
                            if (IS_EXCESS_REC)
                            {
                                DialogResult resu = MessageBox.Show("Payment Amount Exceeded, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (resu == DialogResult.No)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            else
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        decimal discAmt = string.IsNullOrEmpty(gridMain.Rows[e.RowIndex].Cells["disamt"].EditedFormattedValue as string) ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["disamt"].EditedFormattedValue);

                        if ((paidAmt - discAmt) > totAmt && discAmt > 0)
                        {
                            if (IS_EXCESS_REC)
                            {

                                DialogResult resu = MessageBox.Show("Payment Amount Exceeded, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (resu == DialogResult.No)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Leaving a row locks it again, so it must be reopened with Tab (gridMain_KeyUp) before it
        /// can be edited again.
        /// </summary>
        private void gridMain_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].ReadOnly = true;
        }

        /// <summary>
        /// Keeps the cursor in the cheque number box while it holds "?" and the lookup returned no
        /// cheques.
        /// </summary>
        private void txtChequeNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtChequeNo.Text == "?" && listChq.Items.Count == 0)
            {
                e.Cancel = true;
            }
        }
    }
}
