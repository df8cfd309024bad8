/*
 * Records payments received by cheque against a party's pending sale bills, and writes each grid
 * row straight to the database as soon as it is edited. The header holds the sheet number, cheque
 * number, cheque date, receive date, bank and remark. Leaving the remark box calls fillGrid, which
 * loads the rows already stored under the same cheque number and date, or else opens an empty
 * grid. On each committed paid or discount edit, memberValSbt, memberValChq and memberValFat run
 * in that order. They adjust the bill's paid total, save the cheque row, and keep a credit/debit
 * pair of discount ledger entries. The hidden prPaid/prDisc cells keep the last saved values, so
 * only the difference is applied to the bill.
 */
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.UcCommon;
using GstBilling.UserCustomControl;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryExupStaticMember;
namespace GstBilling.Entry
{
    public class fmChequeRealisation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Firm id used in every cheque, bill-list and ledger query. It is set in the constructor
        /// when only one firm exists, or from the firm picker when it closes.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// The AMS, CHQ, SBT and FAT objects are shared scratch objects created in the Load handler
        /// and reused by every method. Property values carry over from earlier calls, so each
        /// method sets the properties it relies on before calling a query or save.
        /// </summary>
        AMS objAms;
        CHQ objChq;
        SBT objSbt;
        private ucFormHeaderPanel ucHeader;
        private ucFirmSelectSingle ucFirmList;
        private ucPartyListSimple ucPartyList;
        private ucPartyPendingBillSale ucBillList;
        private ucDeleteConfirm ucDeletePnl;
        private ucAlreadyExitsCommanPnl ucAlreadyExitsPnl;
        private ucEscapeFromEnterModePnl pnlEsceEnterMode;
        /// <summary>
        /// Holiday-check panels for the two date boxes. Each one validates its date and then moves
        /// focus to the next header field.
        /// </summary>
        private ucHolidayYesNo pnlHolidayChqDt;
        private ucHolidayYesNo pnlHolidayRecDt;
        FAT objFat;
        /// <summary>
        /// Id of an existing cheque with the same number and date, found by chqDt_Validating, or
        /// null when there is none. BtnCorrect_Click and BtnDelete_Click read .Value, and they can
        /// only be reached through the panel that is shown when this is non-null.
        /// </summary>
        int? CHQ_ID = null;
        private IContainer components;
        private DataGridView gridMain;
        private Panel pnlHead;
        private CustomControl.MaskedDate chqDt;
        private Panel panel2;
        private Label label1;
        private Label lblTotDiscountAmt;
        private Label label10;
        private Label lblTotPaidAmt;
        private Label label8;
        private CustomControl.AlfaCharTxtBox txtChequeNo;
        private Label label2;
        private Label label3;
        private CustomControl.AlfaCharTxtBox txtBank;
        private ListView listChq;
        private CustomControl.MaskedDate recDt;
        private Label label7;
        private CustomControl.IntTextBox txtSheetNO;
        private Label label5;
        private CustomControl.AlfaCharTxtBox txtParticular;
        private Label label9;

        /// <summary>
        /// Builds the entry grid's columns. Every later method reads cells by these column names,
        /// so renaming a column here breaks them.
        /// </summary>
        private void gridColumn()
        {
            this.gridMain.Columns.Add("pname", "Party Name/Address");
            this.gridMain.Columns.Add("billno", "Bill No.");
            this.gridMain.Columns.Add("billamt", "Bill Amt");
            this.gridMain.Columns.Add("balamt", "Balance Amt");
            this.gridMain.Columns.Add("paidamt", "Paid Amt");
            this.gridMain.Columns.Add("disamt", "Disc Amt");
            // Hidden ids link each row to its party, bill, cheque record and the two discount
            // ledger entries. A null chq_id means the row has not been saved yet.
            this.gridMain.Columns.Add("ams_id", "ams_id");
            this.gridMain.Columns.Add("sbt_id", "sbt_id");
            this.gridMain.Columns.Add("chq_id", "chq_id");
            this.gridMain.Columns.Add("fat_id_dis_c", "fat_id_dis_c");
            this.gridMain.Columns.Add("fat_id_dis_d", "fat_id_dis_d");
            // Hidden snapshots of the paid and discount values last written to the database.
            // memberValSbt subtracts them to find the change, and BtnNo_Click restores them.
            this.gridMain.Columns.Add("prPaid", "");
            this.gridMain.Columns.Add("prDisc", "");
            this.gridMain.Columns["pname"].Width = 300;
            this.gridMain.Columns["billno"].Width = 110;
            this.gridMain.Columns["billamt"].Width = 130;
            this.gridMain.Columns["balamt"].Width = 160;
            this.gridMain.Columns["paidamt"].Width = 135;
            this.gridMain.Columns["disamt"].Width = 145;
            this.gridMain.Columns["ams_id"].Visible = false;
            this.gridMain.Columns["sbt_id"].Visible = false;
            this.gridMain.Columns["chq_id"].Visible = false;
            this.gridMain.Columns["fat_id_dis_d"].Visible = false;
            this.gridMain.Columns["fat_id_dis_c"].Visible = false;
            this.gridMain.Columns["prPaid"].Visible = false;
            this.gridMain.Columns["prDisc"].Visible = false;
            // Bill number and both amounts come from the chosen bill. Only the party, paid and
            // discount cells are meant to be typed into.
            this.gridMain.Columns["billno"].ReadOnly = true;
            this.gridMain.Columns["billamt"].ReadOnly = true;
            this.gridMain.Columns["balamt"].ReadOnly = true;
            ((DataGridViewTextBoxColumn)gridMain.Columns["paidamt"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)gridMain.Columns["disamt"]).MaxInputLength = 10;
            this.gridMain.Columns["billamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["balamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["paidamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gridMain.Columns["disamt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Applies the shared grid styling, in either the large-font or the normal variant
            // depending on the app-wide setting.
            if (clsStaticMember.IsBigFont)
            {
                clsGridDesign.GridDesign_Purchase_BigFont(this.gridMain, false);
            }
            else
            {
                clsGridDesign.GridDesign_Purchase(this.gridMain, false);
            }
        }

        /// <summary>
        /// Columns of the cheque lookup list shown for "?" entry. chequeSelect reads sub-item 1 as
        /// the cheque date and sub-item 2 as the cheque number, so that order must stay as it is.
        /// </summary>
        private void chqListColumn()
        {
            this.listChq.Columns.Add("Date", 100);
            this.listChq.Columns.Add("Chq.Date", 100);
            this.listChq.Columns.Add("Cheque No.", 110);
            this.listChq.Columns.Add("Party Name/Address", 275);
            this.listChq.Columns.Add("Sheet", 60, System.Windows.Forms.HorizontalAlignment.Center);
            this.listChq.Columns.Add("Bank", 120);
            this.listChq.Columns.Add("Amount", 90, System.Windows.Forms.HorizontalAlignment.Right);
            this.listChq.Columns.Add("Dis.Amt.", 90, System.Windows.Forms.HorizontalAlignment.Right);
        }


        /// <summary>
        /// Builds the designer controls first, then adds the overlay panels in code. The business
        /// objects are not created until Load, so no handler that uses them can run before then.
        /// </summary>
        public fmChequeRealisation()
        {
            this.InitializeComponent();

            // For a first firm whose name starts with this configured name, the min/max limit on
            // both date boxes is turned off.
            if (clsStaticMember.getFirmName(clsStaticMember.getFirmIdOfFirstPakaa()).StartsWith(clsStatMemRendarenCustomer.ELNOVAN_NAME))
            {
                chqDt.IsMaxMin = false;
                recDt.IsMaxMin = false;
            }

            // The header panel is created in code and its title is extended later with the chosen
            // firm name.
            this.ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(this.ucHeader);
            this.ucHeader.LblTitle.Text = "Cheque Realisation";

            ucAlreadyExitsPnl = new UserCustomControl.ucAlreadyExitsCommanPnl();
            ucAlreadyExitsPnl.Title = "Given Cheque No. Already Exits. Choose Any On Option";
            // Every overlay is centred the same way: a panel 400 wide on this borderless 1016-wide
            // form gets x = (1016 − 400) / 2 = 308.
            ucAlreadyExitsPnl.Location = new Point((this.Width - ucAlreadyExitsPnl.Width) / 2, (this.Height - ucAlreadyExitsPnl.Height) / 2);
            this.Controls.Add(ucAlreadyExitsPnl);
            ucAlreadyExitsPnl.Hide();
            ucAlreadyExitsPnl.BtnCorrect.Click += new EventHandler(BtnCorrect_Click);
            ucAlreadyExitsPnl.BtnDelete.Click += new EventHandler(BtnDelete_Click);
            ucAlreadyExitsPnl.BtnClose.Click += new EventHandler(BtnClose_Click);
            ucAlreadyExitsPnl.VisibleChanged += new EventHandler(ucAlreadyExitsPnl_VisibleChanged);
           

            // With more than one firm the header stays disabled until the picker closes;
            // ucFirmList_VisibleChanged then takes the firm id.
            if (AppClass.clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                this.pnlHead.Enabled = false;
                this.ucFirmList = new UserCustomControl.ucFirmSelectSingle();
                this.ucFirmList.Location = new Point((this.Width - this.ucFirmList.Width) / 2, (this.Height - this.ucFirmList.Height) / 2);
                this.Controls.Add(this.ucFirmList);
                this.ucFirmList.Show();
                this.ucFirmList.BringToFront();
                this.ucFirmList.VisibleChanged += new EventHandler(ucFirmList_VisibleChanged);
            }
            else
            {
                this.BNAME_ID = AppClass.clsStaticMember.getFirmIdSingleCompany();
            }
            ucPartyList = new UserCustomControl.ucPartyListSimple();
            ucPartyList.Location = new Point((this.Width - ucPartyList.Width) / 2, (this.Height - ucPartyList.Height) / 2);
            this.Controls.Add(ucPartyList);
            // Both popups get the grid as their ctr control, and their item-select events fill the
            // grid's current row.
            ucPartyList.ctr = gridMain;
            ucPartyList.Hide();
            ucPartyList.onItemSelect += new EventHandler(ucPartyList_onItemSelect);

            ucBillList = new UserCustomControl.ucPartyPendingBillSale();
            ucBillList.Location = new Point((this.Width - ucBillList.Width) / 2, (this.Height - ucBillList.Height) / 2);
            this.Controls.Add(ucBillList);
            ucBillList.ctr = gridMain;
            ucBillList.Hide();
            ucBillList.onItemSelect += new EventHandler(ucBillList_onItemSelect);
            ucBillList.VisibleChanged += new EventHandler(ucBillList_VisibleChanged);


            ucDeletePnl = new ucDeleteConfirm();
            ucDeletePnl.Location = new Point((this.Width - ucDeletePnl.Width) / 2, (this.Height - ucDeletePnl.Height) / 2);
            this.Controls.Add(ucDeletePnl);
            ucDeletePnl.Hide();
            ucDeletePnl.BtnYes.Click += new EventHandler(BtnYes_Click);
            ucDeletePnl.BtnNo.Click += new EventHandler(BtnNo_Click);
            ucDeletePnl.VisibleChanged += new EventHandler(ucDeletePnl_VisibleChanged);

            pnlEsceEnterMode = new ucEscapeFromEnterModePnl();
            pnlEsceEnterMode.Location = new Point((this.Width - pnlEsceEnterMode.Width) / 2, (this.Height - pnlEsceEnterMode.Height) / 2);
            this.Controls.Add(pnlEsceEnterMode);
            pnlEsceEnterMode.Hide();
            pnlEsceEnterMode.BtnNoEscpeFromEntering.Click += new EventHandler(BtnNoEscpeFromEntering_Click);
            pnlEsceEnterMode.BtnYesEscpeFromEntering.Click += new EventHandler(BtnYesEscpeFromEntering_Click);

            // The chain of holiday checks: a cheque date check leads to the receive date, and a
            // receive date check leads to the bank box.
            pnlHolidayChqDt = new ucHolidayYesNo();
            pnlHolidayChqDt.CtrlValidate = chqDt;
            pnlHolidayChqDt.CtrlNextFocus = recDt;
            pnlHolidayChqDt.Location = new Point((this.Width - pnlHolidayChqDt.Width) / 2, (this.Height - pnlHolidayChqDt.Height) / 2);
            this.Controls.Add(pnlHolidayChqDt);
            pnlHolidayChqDt.Hide();

            pnlHolidayRecDt = new ucHolidayYesNo();
            pnlHolidayRecDt.CtrlValidate = recDt;
            pnlHolidayRecDt.CtrlNextFocus = txtBank;
            pnlHolidayRecDt.Location = new Point((this.Width - pnlHolidayRecDt.Width) / 2, (this.Height - pnlHolidayRecDt.Height) / 2);
            this.Controls.Add(pnlHolidayRecDt);
            pnlHolidayRecDt.Hide();
        }

        /// <summary>
        /// Removes a cheque that already exists under the entered number and date. Before deleting,
        /// every row's paid and discount amounts are taken back off its bill, and a cheque already
        /// deposited to the bank is refused.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DialogResult rs = MessageBox.Show("Are You Sure Want To Delete?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (rs == DialogResult.Yes)
            {
                objChq.ID = CHQ_ID.Value;
                // The deposit check runs on CHQ_ID, the id found during date validation.
                if (objChq.IsChqDiposited() == false)
                {
                    objChq.BNAME_ID = BNAME_ID;
                    objChq.M_ID = AppClass.clsStaticMember.M_ID;
                    objChq.F_CHQDT = chqDt.Value.Date;
                    objChq.F_CHQNO = txtChequeNo.Text;
                    objChq.ENTRY = clsChqEntryMember.CHEQUE_ENTRY;
                    DataTable dtChq = objChq.GetAllChqForChequeRealisation();

                    // Each stored row is reversed in two calls: first its AMOUNT, then its F_DISC,
                    // each passed as a negative F_PDAMT for that bill. For example, a row with 500
                    // paid and 20 discount sends −500 and then −20.
                    for (int i = 0; i < dtChq.Rows.Count; i++)
                    {
                        objSbt.ID = Convert.ToInt32(dtChq.Rows[i]["SBT_ID"]);
                        objSbt.F_PDAMT = -Convert.ToDecimal(dtChq.Rows[i]["AMOUNT"]);
                        objSbt.ModifySbtPaidAmt();

                        objSbt.F_PDAMT = -Convert.ToDecimal(dtChq.Rows[i]["F_DISC"]);
                        objSbt.ModifySbtPaidAmt();
                    }

                    // Deletes by the number and date set on objChq above, then resets the header
                    // for a new entry.
                    objChq.DeleteCHQByNoEtc();
                    ucAlreadyExitsPnl.Hide();
                    clearTxt();
                    return;
                }
                else
                {
                    MessageBox.Show("Sorry Cheque Is Diposited To Bank, Unable To Delete", "Cheque Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }
        /// <summary>
        /// "Yes" on the escape prompt abandons grid entry. Rows already saved stay in the database,
        /// because each row is written when its cell edit ends.
        /// </summary>
        private void BtnYesEscpeFromEntering_Click(object sender, EventArgs e)
        {
            clearTxt();
        }
        /// <summary>
        /// "No" on the escape prompt returns to the grid, which gridMain_KeyDown had disabled.
        /// </summary>
        private void BtnNoEscpeFromEntering_Click(object sender, EventArgs e)
        {
            this.gridMain.Enable(true);
            this.pnlEsceEnterMode.Hide();
            this.gridMain.Focus();
        }
        private void ucAlreadyExitsPnl_VisibleChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Hides the already-exists panel without acting and sends the user back to the sheet
        /// number to enter a different cheque.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.pnlHead.Enable(true);
            txtSheetNO.Focus();
            ucAlreadyExitsPnl.Hide();
        }
        /// <summary>
        /// Opens the existing cheque for editing, but only when it has not been deposited. The
        /// header inputs are disabled so that the cheque number and date used to load the rows
        /// cannot change while they are being edited.
        /// </summary>
        private void BtnCorrect_Click(object sender, EventArgs e)
        {
            objChq.ID = CHQ_ID.Value;
            if (objChq.IsChqDiposited() == false)
            {
                disbleUperPnlCtrls(false);
                fillGrid();
                ucAlreadyExitsPnl.Hide();
                return;
            }
            else
            {
                MessageBox.Show("Sorry Cheque Is Diposited To Bank.", "Cheque Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        /// <summary>
        /// The header and grid stay disabled while the bill popup is open. When it closes, focus
        /// goes back to the grid.
        /// </summary>
        void ucBillList_VisibleChanged(object sender, EventArgs e)
        {
            if (ucBillList.Visible == true)
            {
                this.pnlHead.Enabled = false;
                this.gridMain.Enabled = false;
            }
            else
            {
                this.pnlHead.Enabled = true;
                this.gridMain.Enabled = true;
                this.gridMain.Focus();
            }
        }
        /// <summary>
        /// Disables the rest of the form while the zero-amount delete prompt is open, and gives
        /// focus back to the grid when it closes.
        /// </summary>
        void ucDeletePnl_VisibleChanged(object sender, EventArgs e)
        {
            if (ucDeletePnl.Visible == true)
            {
                this.pnlHead.Enabled = false;
                this.gridMain.Enabled = false;
            }
            else
            {
                this.pnlHead.Enabled = true;
                this.gridMain.Enabled = true;
                this.gridMain.Focus();
            }
        }
        /// <summary>
        /// Declining the row delete puts back the last saved paid and discount values, so the row
        /// the user set to zero is not left out of step with the database.
        /// </summary>
        private void BtnNo_Click(object sender, EventArgs e)
        {
            gridMain.CurrentRow.Cells["paidamt"].Value = gridMain.CurrentRow.Cells["prPaid"].Value;
            gridMain.CurrentRow.Cells["disamt"].Value = gridMain.CurrentRow.Cells["prDisc"].Value;

            this.gridMain.Focus();
            this.gridMain.CurrentCell = gridMain.CurrentRow.Cells["disamt"];
            ucDeletePnl.Hide();
        }
        /// <summary>
        /// Confirms removal of a saved row whose paid amount was set to 0.
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            // With paid already 0 and discount forced to "0.00", memberValSbt reverses both
            // earlier amounts on the bill. For example, with prPaid 500 and prDisc 20, it sends
            // −500 and −20.
            gridMain.CurrentRow.Cells["disamt"].Value = "0.00";
            memberValSbt();
            // With the amount at 0, memberValChq deletes the cheque record, and memberValFat
            // deletes the discount ledger pair if one exists.
            memberValChq();
            memberValFat();
            deleCheqRow();
            // Totals are taken while the zeroed row is still present. Its zeros add nothing, so
            // the labels already match the grid as it will be after the removal.
            total();
            gridMain.Rows.RemoveAt(gridMain.CurrentRow.Index);
            ucDeletePnl.Hide();
            gridMain.CurrentCell = gridMain.CurrentRow.Cells["pname"];
        }
        /// <summary>
        /// Fills the current row from the chosen bill and pre-fills paid with the whole balance,
        /// then opens the paid cell for editing.
        /// </summary>
        private void ucBillList_onItemSelect(object sender, EventArgs e)
        {
            objSbt.ID = ucBillList.SBT_ID;
            objSbt.GetSBTDetailByID();
            gridMain.CurrentRow.Cells["sbt_id"].Value = objSbt.ID;
            gridMain.CurrentRow.Cells["billno"].Value = objSbt.BILL_NO;
            gridMain.CurrentRow.Cells["billamt"].Value = objSbt.BIL_TOT_AM.ToString("0.00");
            // The balance is the bill total minus both paid fields. For example, 1000 − (300 +
            // 100) gives 600.00, which also becomes the default paid amount.
            gridMain.CurrentRow.Cells["balamt"].Value = (objSbt.BIL_TOT_AM - (objSbt.F_PDAMT + objSbt.F_LASPDAMT)).ToString("0.00");
            gridMain.CurrentRow.Cells["paidamt"].Value = gridMain.CurrentRow.Cells["balamt"].Value;
            gridMain.CurrentCell = gridMain.CurrentRow.Cells["paidamt"];

            gridMain.BeginEdit(true);
        }
        /// <summary>
        /// Returns the party id of the first row that has a non-zero paid amount and a party, or 0
        /// when there is none. It keeps one cheque to a single party.
        /// </summary>
        int getFirstPartyId()
        {
            decimal paidAmt = 0;
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                // Empty paid cells count as 0, so rows that are not yet filled do not fix the
                // party. For example, if row 0 has paid 0 and row 1 has paid 500 for party 12, the
                // result is 12.
                paidAmt = (gridMain.Rows[i].Cells["paidamt"].Value == null) ? 0 : Convert.ToDecimal(gridMain.Rows[i].Cells["paidamt"].Value);
                if (paidAmt != 0)
                {
                    if (gridMain.Rows[i].Cells["ams_id"].Value != null)
                    {
                        return Convert.ToInt32(gridMain.Rows[i].Cells["ams_id"].Value);
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Accepts the chosen party only when no party is fixed yet or it matches the party already
        /// on the cheque. Otherwise the user is sent back to the party cell.
        /// </summary>
        private void ucPartyList_onItemSelect(object sender, EventArgs e)
        {
            int firstPartyId = getFirstPartyId();
            this.objAms.ID = ucPartyList.objAms.ID;

            if (firstPartyId == 0)
            {
                onPartySelect();
                return;
            }
            if (objAms.ID == firstPartyId)
            {
                onPartySelect();
                return;
            }
            else
            {
                MessageBox.Show("Please Select Same Party.", "Cheque Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.gridMain.Focus();
                this.gridMain.CurrentCell = gridMain.CurrentRow.Cells["pname"];
                return;
            }
        }
        /// <summary>
        /// Writes the party into the row, then loads that party's pending bills for this firm into
        /// the bill popup.
        /// </summary>
        private void onPartySelect()
        {
            objAms.GetAMSDetailByID();
            gridMain.CurrentRow.Cells["ams_id"].Value = objAms.ID;
            // The party cell shows the name and address joined by a comma.
            gridMain.CurrentRow.Cells["pname"].Value = objAms.A_NAME + ", " + objAms.A_ADR;
            ucBillList.AMS_ID = objAms.ID;
            ucBillList.BNAME_ID = BNAME_ID;
            ucBillList.fillList();

            // The bill popup's visibility after fillList is taken as the sign that pending bills
            // were found. If none were found, the user goes back to the party cell.
            if (ucBillList.Visible == true)
            {
                ucBillList.Focus();
                return;
            }
            else
            {
                MessageBox.Show("There Are No Pending Bill Exits For Given Party.", "Cheque Realisation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.gridMain.Focus();
                this.gridMain.CurrentCell = gridMain.CurrentRow.Cells["pname"];
                return;
            }
        }
        /// <summary>
        /// When the firm picker closes, the chosen firm becomes BNAME_ID, its name is added to the
        /// title, and entry begins at the sheet number.
        /// </summary>
        private void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (this.ucFirmList.Visible == false)
            {
                this.pnlHead.Enabled = true;
                this.gridMain.Enabled = true;
                this.txtSheetNO.Focus();
                this.BNAME_ID = ucFirmList.BNAME_ID;
                ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + ucFirmList.FIRM_NAME + ")";
            }
            else
            {
                this.pnlHead.Enabled = false;
            }
        }
        /// <summary>
        /// Creates the shared business objects and grid columns. The grid stays disabled until
        /// fillGrid opens it after the header is complete.
        /// </summary>
        private void fmCashPaidToSupplier_Load(object sender, EventArgs e)
        {
            // The cheque lookup list is only shown when "?" is entered as the cheque number.
            this.listChq.Hide();
            this.objAms = new AMS();
            this.objChq = new CHQ();
            this.objSbt = new SBT();
            objFat = new FAT();

            gridColumn();
            chqListColumn();
            this.gridMain.Enable(false);
            this.chqDt.Focus();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Grid Event
        /// <summary>
        /// The grid reuses its editing TextBox, so each handler is removed before it is added.
        /// Without this, every edit would attach the handlers one more time.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txtBox = e.Control as TextBox;

            if (txtBox != null)
            {
                txtBox.TextChanged -= new EventHandler(txtBox_TextChanged);
                txtBox.TextChanged += new EventHandler(txtBox_TextChanged);
                txtBox.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                txtBox.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
                txtBox.KeyDown -= new KeyEventHandler(txtBox_KeyDown);
                txtBox.KeyDown += new KeyEventHandler(txtBox_KeyDown);
            }
        }

        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Only the paid and discount cells get numeric key filtering; the party cell accepts free
        /// text.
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
        /// While the party name is typed, every non-empty change refills the party popup with
        /// debtors whose names match the trimmed text.
        /// </summary>
        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            if (gridMain.CurrentCell.OwningColumn.Name == "pname")
            {
                string filter = ((TextBox)sender).Text.Trim();
                if (filter != "")
                {
                    ucPartyList.fillList(filter, EntryStaticMember.PARTY_TYPE.ALL_DEBTOR);
                    return;
                }
            }
        }
        /// <summary>
        /// Escape outside edit mode does not close the form. It disables the grid and asks whether
        /// to leave entry mode.
        /// </summary>
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && gridMain.CurrentCell.IsInEditMode == false)
            {
                this.gridMain.Enable(false);
                this.pnlEsceEnterMode.Enable(true);
                pnlEsceEnterMode.Show();
                pnlEsceEnterMode.BringToFront();
                pnlEsceEnterMode.BtnNoEscpeFromEntering.Focus();
            }

        }
        /// <summary>
        /// Loads the rows stored under the current firm, cheque number and cheque date, or starts a
        /// blank grid when there are none. In both cases it then moves focus into the grid and
        /// locks the header.
        /// </summary>
        private void fillGrid()
        {
            // Validation and cell-enter handlers are detached while rows are added, and reattached
            // at the end. Otherwise, adding rows and setting CurrentCell would run checks against
            // cells that are only half filled.
            gridMain.CellValidating -= new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
            gridMain.CellEnter -= new DataGridViewCellEventHandler(gridMain_CellEnter);

            decimal discountAmt = 0;
            this.gridMain.Rows.Clear();
            objChq.BNAME_ID = this.BNAME_ID;
            objChq.M_ID = AppClass.clsStaticMember.M_ID;
            objChq.F_CHQDT = chqDt.Value.Date;
            objChq.F_CHQNO = txtChequeNo.Text;
            objChq.ENTRY = clsChqEntryMember.CHEQUE_ENTRY;
            DataTable dt1 = objChq.GetAllChqForChequeRealisation();
            int i;
            if (dt1.Rows.Count > 0)
            {
                // The header fields come from the first stored row's cheque record. Its F_BCODE
                // being set is treated as the cheque having been deposited, and then the cheque is
                // not opened.
                objChq.ID = Convert.ToInt32(dt1.Rows[0]["ID"]);
                objChq.GetCHQDetailByID();
                if (objChq.F_BCODE == null)
                {
                    txtSheetNO.Text = objChq.REF_NO;
                    txtParticular.Text = objChq.PARTICULAR;
                    txtBank.Text = objChq.F_BANK;
                    this.chqDt.Value = objChq.F_CHQDT;
                    this.recDt.Value = objChq.DATE;
                    for (i = 0; i < dt1.Rows.Count; i++)
                    {

                        this.gridMain.Rows.Add();
                        this.gridMain.Rows[i].Cells["pname"].ReadOnly = true;
                        this.gridMain.Rows[i].Cells["pname"].Value = dt1.Rows[i].ItemArray[0];
                        this.gridMain.Rows[i].Cells["billno"].Value = dt1.Rows[i].ItemArray[1];
                        this.gridMain.Rows[i].Cells["billamt"].Value = dt1.Rows[i].ItemArray[2];
                        objSbt.ID = Convert.ToInt32(dt1.Rows[i].ItemArray[7]);
                        objSbt.GetSBTDetailByID();
                        // The balance adds this cheque's own paid and discount back onto the
                        // bill's open amount, so that editing the row can reuse them. For example,
                        // total 1000 with F_PDAMT 650, paid 500 and discount 50 gives 900.
                        this.gridMain.Rows[i].Cells["balAmt"].Value = (objSbt.BIL_TOT_AM - objSbt.F_PDAMT) + (Convert.ToDecimal(dt1.Rows[i].ItemArray[4])) + (Convert.ToDecimal(dt1.Rows[i].ItemArray[5]));
                        this.gridMain.Rows[i].Cells["paidamt"].Value = dt1.Rows[i].ItemArray[4];
                        this.gridMain.Rows[i].Cells["disamt"].Value = dt1.Rows[i].ItemArray[5];
                        this.gridMain.Rows[i].Cells["chq_id"].Value = dt1.Rows[i].ItemArray[6];
                        this.gridMain.Rows[i].Cells["sbt_id"].Value = dt1.Rows[i].ItemArray[7];
                        this.gridMain.Rows[i].Cells["ams_id"].Value = dt1.Rows[i].ItemArray[8];
                        // The snapshots start at the stored values, so the first edit applies only
                        // the difference.
                        this.gridMain.Rows[i].Cells["prPaid"].Value = dt1.Rows[i].ItemArray[4];
                        this.gridMain.Rows[i].Cells["prDisc"].Value = dt1.Rows[i].ItemArray[5];
                        discountAmt = Convert.ToDecimal(gridMain.Rows[i].Cells["disamt"].Value);

                        // For rows with a discount, the ids of the two ledger entries are looked
                        // up from the cheque id and the entry values set here.
                        if (discountAmt > 0)
                        {
                            objFat.F_CONTROL = Convert.ToInt32(gridMain.Rows[i].Cells["chq_id"].Value);
                            objFat.ENTRY = clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT;
                            objFat.REF_NO = clsFatStaticMember.REF_NO_CHEQUE_REALISATION_DISCOUNT;
                            objFat.DBT_CDT = 'D';
                            objFat.AMOUNT = discountAmt;
                            objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Purchase_Discount_Ac;
                            objFat.getIdFromFatChequeRealisation();

                            gridMain.Rows[i].Cells["fat_id_dis_d"].Value = objFat.ID;
                            // The credit entry's id is taken as one below the debit entry's id,
                            // following the credit-then-debit order in which memberValFat saves
                            // the pair.
                            gridMain.Rows[i].Cells["fat_id_dis_c"].Value = objFat.ID - 1;
                        }
                    }
                    gridMain.Enable(true);
                    gridMain.Focus();
                    // Editing resumes on the party cell of the last row, which is the grid's blank
                    // new row.
                    gridMain.CurrentCell = gridMain.Rows[gridMain.Rows.Count - 1].Cells["pname"];
                    gridMain.BeginEdit(true);
                    pnlHead.Enable(false);
                    total();
                }
                else
                {
                    // When the cheque is deposited, the grid stays locked and the header is
                    // reopened so that a different cheque can be entered.
                    AppClass.GuiExtensionMethods.ShowMessage(this, "Cheque Deposited In Bank Unable To Open..");
                    gridMain.Enable(false);
                    pnlHead.Enable(true);
                    txtSheetNO.Focus();
                }
            }
            else
            {
                this.gridMain.Enable(true);
                this.gridMain.Focus();
                // With no stored rows, the only row is the grid's new-row placeholder, so entry
                // starts there.
                gridMain.CurrentCell = gridMain.Rows[this.gridMain.Rows.Count - 1].Cells["pname"];
                gridMain.BeginEdit(true);
                this.pnlHead.Enable(false);
            }
            gridMain.PerformLayout();
            gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(gridMain_CellValidating);
            gridMain.CellEnter += new DataGridViewCellEventHandler(gridMain_CellEnter);
        }
        /// <summary>
        /// Deletes the cheque record behind the current row, but only if the row has one.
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
        /// Brings the bill's paid total in line with the current row by sending only the change
        /// since the last save. It runs before the snapshots are updated in gridMain_CellEndEdit.
        /// </summary>
        private void memberValSbt()
        {
            if (gridMain.CurrentRow.Cells["sbt_id"].Value != null)
            {
                objSbt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);

                // CurPaidAmt is the typed amount and PrePaid is the saved one. For example, 700
                // now against 500 saved sends +200.
                decimal CurPaidAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value);
                decimal PrePaid = Convert.ToDecimal(gridMain.CurrentRow.Cells["prPaid"].Value);

                // In the discount pair the names are reversed: CurDisAmt holds the saved value
                // prDisc, and PreDis holds the typed disamt. The change is still typed minus
                // saved, so 30 typed against 20 saved sends +10.
                decimal CurDisAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["prDisc"].Value);

                if (CurPaidAmt != PrePaid)
                {
                    objSbt.F_PDAMT = -(PrePaid) + CurPaidAmt;
                    objSbt.ModifySbtPaidAmt();
                }
                decimal PreDis = Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);
                if (PreDis != CurDisAmt)
                {
                    objSbt.F_PDAMT = -(CurDisAmt) + PreDis;
                    objSbt.ModifySbtPaidAmt();
                }
            }
        }
        /// <summary>
        /// Saves, modifies or deletes the current row's cheque record from the header fields and
        /// the row amounts. A paid amount above 0 saves the record, or modifies it when one exists;
        /// otherwise it is deleted.
        /// </summary>
        private void memberValChq()
        {
            if (gridMain.CurrentRow.Cells["paidamt"].Value != null)
            {
                decimal amount = Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value);
                if (amount > 0)
                {
                    objChq.M_ID = AppClass.clsStaticMember.M_ID;
                    objChq.BNAME_ID = BNAME_ID;
                    objChq.DATE = recDt.Value.Date;
                    objChq.SBT_ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);
                    objChq.AMS_ID = Convert.ToInt32(gridMain.CurrentRow.Cells["ams_id"].Value);
                    objChq.ENTRY = clsChqEntryMember.CHEQUE_ENTRY;
                    objChq.DBT_CDT = 'C';
                    objChq.REF_NO = txtSheetNO.Text;
                    objChq.F_CHQNO = txtChequeNo.Text;
                    objChq.PARTICULAR = txtParticular.Text;
                    objChq.F_BANK = txtBank.Text;
                    objChq.F_CHQDT = this.chqDt.Value.Date;
                    objChq.F_DISC = Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);

                    objChq.AMOUNT = amount;
                    // A new record's id from SaveCHQ is kept in chq_id. memberValFat then uses it
                    // as the ledger control id, which is why it runs after this method.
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
                    // A paid amount of 0 or less removes the record stored under chq_id.
                    objChq.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["chq_id"].Value);
                    objChq.DeleteCHQ();
                }
            }
        }
        /// <summary>
        /// Keeps a pair of discount ledger entries for the current bill: a credit to the party's
        /// account and a debit to the sales discount account. A discount above 0 saves or updates
        /// the pair; a discount of 0 with an existing pair deletes both entries.
        /// </summary>
        private void memberValFat()
        {
            if (gridMain.CurrentRow.Cells["billno"].Value != null)
            {
                objFat.F_DATE = this.chqDt.Value.Date;
                // The party id is used as V_NO, and the cheque id as F_CONTROL. This is the link
                // that fillGrid searches on when it reopens the cheque.
                objFat.V_NO = Convert.ToInt32(gridMain.CurrentRow.Cells["ams_id"].Value);
                objFat.ENTRY = clsFatStaticMember.CASH_REALISATION_DISCOUNT_AMT;
                objFat.F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                objSbt.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["sbt_id"].Value);
                objSbt.GetSBTDetailByID();
                objFat.F_BDATE = objSbt.F_DATE.Date;
                objFat.F_BILLNO = gridMain.CurrentRow.Cells["billno"].Value.ToString();
                objFat.F_CONTROL = Convert.ToInt32(gridMain.CurrentRow.Cells["chq_id"].Value);
                objFat.REF_NO = clsFatStaticMember.REF_NO_CHEQUE_REALISATION_DISCOUNT;
                objFat.PARTICULAR = "Discount Allowed on Invoice No. " + gridMain.CurrentRow.Cells["billno"].Value.ToString() + " Dated:" + objSbt.F_DATE.ToString("dd/MM/yyyy");
                decimal disAmt = 0;

                if (gridMain.CurrentRow.Cells["disamt"].Value != null)
                {
                    disAmt = Convert.ToDecimal(gridMain.CurrentRow.Cells["disamt"].Value);
                    if (disAmt > 0)
                    {
                        // The credit entry goes to the party's account for the discount amount.
                        // The debit entry for the same discount is then written to the sales
                        // discount account with a negated amount.
                        objFat.DBT_CDT = 'C';
                        objFat.A_CODE = Convert.ToInt32(gridMain.CurrentRow.Cells["ams_id"].Value);
                        objFat.AMOUNT = disAmt;

                        if (gridMain.CurrentRow.Cells["fat_id_dis_c"].Value == null)
                        {
                            // New pair: each id returned by SaveFAT goes into its hidden cell.
                            // Later edits modify the stored entries instead of adding new ones.
                            gridMain.CurrentRow.Cells["fat_id_dis_c"].Value = objFat.SaveFAT();

                            objFat.DBT_CDT = 'D';
                            objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Sales_Discount_Ac;
                            objFat.AMOUNT = -disAmt;
                            gridMain.CurrentRow.Cells["fat_id_dis_d"].Value = objFat.SaveFAT();

                        }
                        else
                        {
                            // Existing pair: both entries are rewritten under their stored ids
                            // with the current amount.
                            objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_dis_c"].Value);
                            objFat.ModifyFAT();

                            objFat.DBT_CDT = 'D';
                            objFat.A_CODE = EntryStaticMember.clsAmsStaticMember.Sales_Discount_Ac;
                            objFat.AMOUNT = -disAmt;
                            objFat.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["fat_id_dis_d"].Value);
                            objFat.ModifyFAT();
                        }
                    }
                    else
                    {
                        // A discount cleared to 0 deletes both entries and empties their id cells,
                        // so that a later discount saves a fresh pair.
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
        }
        /// <summary>
        /// After a paid or discount edit, the row is saved at once. A paid amount of 0 on a row
        /// that was already saved asks whether to remove the row instead.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = AppClass.clsColor.CcEndEditBackClr;
            this.gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = AppClass.clsColor.CcEndEditForeClr;

            string colName = gridMain.CurrentCell.OwningColumn.Name;
            if (colName == "paidamt" || colName == "disamt" || colName == "intamt" || colName == "bankamt")
            {
                // A zero paid amount on a row that was never saved does nothing; nothing has been
                // written to the database for that row yet.
                if (Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value) == 0)
                {
                    if (gridMain.CurrentRow.Cells["chq_id"].Value != null)
                    {
                        ucDeletePnl.Show();
                    }
                }
                else
                {
                    // The order matters. Bill totals are adjusted from the old snapshot, the
                    // cheque is saved next so that a new chq_id exists, and then the ledger pair
                    // is written under it. The snapshots are updated only after that.
                    memberValSbt();
                    memberValChq();
                    memberValFat();
                    total();
                    gridMain.Rows[e.RowIndex].Cells["prPaid"].Value = gridMain.Rows[e.RowIndex].Cells["paidamt"].Value;
                    gridMain.Rows[e.RowIndex].Cells["prDisc"].Value = gridMain.Rows[e.RowIndex].Cells["disamt"].Value;
                }
            }
            else if (colName == "pname")
            {
                // After the party text has been typed, focus moves into the party popup if it has
                // matches.
                if (ucPartyList.Visible == true)
                {
                    ucPartyList.Focus();
                }
            }
        }
        /// <summary>
        /// Refreshes both footer totals by summing the paid and discount columns over all grid
        /// rows.
        /// </summary>
        private void total()
        {
            lblTotPaidAmt.Text = clsGridCalculation.ColumnValue(gridMain, "paidamt").ToString("0.00");
            lblTotDiscountAmt.Text = clsGridCalculation.ColumnValue(gridMain, "disamt").ToString("0.00");
        }
        /// <summary>
        /// Colours the cell while it is being edited. For the party cell, the party popup is placed
        /// just below the cell.
        /// </summary>
        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            this.gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = AppClass.clsColor.CcEditingBackClr;
            this.gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = AppClass.clsColor.CcEditingForeClr;
            if (colName == "pname")
            {
                clsGridCellFormating.setControlLocationBelowCell(gridMain, ucPartyList);
            }
        }
        /// <summary>
        /// While the party popup is open, Down moves focus into it and Escape closes it. Returning
        /// false lets the key continue to normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ucPartyList.Visible == true)
            {
                if (keyData == Keys.Down)
                {
                    ucPartyList.Focus();
                    return false;
                }
                if (keyData == Keys.Escape && ucPartyList.Visible == true)
                {
                    ucPartyList.Hide();
                    this.gridMain.Focus();
                    return false;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void gridMain_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Decides on entry whether a cell can be edited, and opens the editor at once if it can.
        /// </summary>
        private void gridMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            string colName = gridMain.Columns[e.ColumnIndex].Name;
            if (colName == "paidamt" || colName == "disamt")
            {
                // Paid and discount stay read-only until a bill has been picked for the row.
                if (gridMain.Rows[e.RowIndex].Cells["sbt_id"].Value == null)
                {
                    gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                }
                else
                {
                    gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                }
            }
            // The discount stays read-only on the current row while its paid amount is 0.
            if (Convert.ToDecimal(gridMain.CurrentRow.Cells["paidamt"].Value) == 0)
            {
                gridMain.CurrentRow.Cells["disamt"].ReadOnly = true;
            }
            else
            {
                gridMain.CurrentRow.Cells["disamt"].ReadOnly = false;
            }
            // Editable cells go straight into edit mode, so typing starts without an extra key
            // press.
            if (!gridMain.Rows[e.RowIndex].ReadOnly && !gridMain[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                gridMain.BeginEdit(true);
            }
        }
        #endregion Grid Event
        private void listChq_VisibleChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Copies the focused cheque's number and date from the lookup list into the header. Focus
        /// then goes to the cheque date, so its validation checks whether that cheque already
        /// exists.
        /// </summary>
        private void chequeSelect()
        {
            txtChequeNo.Text = listChq.Items[listChq.FocusedItem.Index].SubItems[2].Text;
            chqDt.Value = clsDate.getDateFormStr_British(listChq.Items[listChq.FocusedItem.Index].SubItems[1].Text);
            listChq.Hide();
            chqDt.Focus();
        }
        /// <summary>
        /// Turns the six header inputs on or off as a group.
        /// </summary>
        private void disbleUperPnlCtrls(bool IsEnable)
        {
            txtSheetNO.Enabled = IsEnable;
            txtChequeNo.Enabled = IsEnable;
            chqDt.Enabled = IsEnable;
            recDt.Enabled = IsEnable;
            txtBank.Enabled = IsEnable;
            txtParticular.Enabled = IsEnable;
        }
        private void listChq_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            chequeSelect();
        }
        /// <summary>
        /// Escape returns to the cheque number box, Enter selects the cheque, and Delete only shows
        /// a message.
        /// </summary>
        private void listChq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                listChq.Hide();
                txtChequeNo.Focus();
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                chequeSelect();
                return;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                MessageBox.Show("Super Admin Have Permission.");
            }
        }
        /// <summary>
        /// Returns the form to an empty header with today's dates and a disabled, cleared grid,
        /// ready for the next cheque.
        /// </summary>
        private void clearTxt()
        {
            this.pnlEsceEnterMode.Hide();
            this.pnlHead.Enable(true);
            this.gridMain.Enable(false);
            txtSheetNO.Clear();
            txtChequeNo.Clear();
            AppClass.clsDate.setCurrentMasked(chqDt);
            AppClass.clsDate.setCurrentMasked(recDt);
            txtBank.Clear();
            txtParticular.Clear();
            this.gridMain.Rows.Clear();
            this.txtSheetNO.Focus();
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
        }
        #region Control Event
        /// <summary>
        /// With a cheque number entered, checks whether that number and date already exist for this
        /// firm. A match shows the Correct/Delete/Close panel; otherwise the holiday check runs on
        /// the date.
        /// </summary>
        private void chqDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtChequeNo.Text.Trim()))
            {
                objChq.BNAME_ID = BNAME_ID;
                objChq.M_ID = AppClass.clsStaticMember.M_ID;
                objChq.F_CHQNO = txtChequeNo.Text;
                objChq.F_CHQDT = chqDt.Value.Date;

                // The id returned here is kept in CHQ_ID for the Correct and Delete buttons.
                CHQ_ID = objChq.IsChqNoExitsGetId();
                if (CHQ_ID != null)
                {
                    gridMain.Enabled = false;
                    this.pnlHead.Enable(false);
                    ucAlreadyExitsPnl.Show();
                    ucAlreadyExitsPnl.BringToFront();
                    ucAlreadyExitsPnl.BtnCorrect.Focus();
                }
                else
                {
                    pnlHolidayChqDt.ValidateHoliday();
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
        private void txtChequeNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Validation and the required flag are turned off first, so that an empty cheque
                // number does not block the form from closing.
                txtChequeNo.CausesValidation = false;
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
                // The required flag is cleared so that an empty bank does not stop the form from
                // closing.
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
        /// The remark is the last header field. Leaving it opens the grid through fillGrid, unless
        /// the cheque number is still empty, in which case focus goes back there.
        /// </summary>
        private void txtParticular_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(txtChequeNo.Text.Trim()))
            {
                txtChequeNo.Focus();
            }
            else
            {
                fillGrid();
            }
        }
        private void fmChequeRealisation_Shown(object sender, EventArgs e)
        {
            this.txtSheetNO.Focus();
        }
        /// <summary>
        /// Checks a grid cell before the user can leave it. Cancelling keeps focus in the cell.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string colName = gridMain.Columns[e.ColumnIndex].Name;
            if (colName == "pname")
            {
                if (gridMain.IsCurrentCellInEditMode == true)
                {
                    // An empty party name cannot be left.
                    if (String.IsNullOrEmpty(e.FormattedValue.ToString()) == true)
                    {
                        gridMain.BeginEdit(true);
                        e.Cancel = true;
                        return;
                    }
                    else if (ucPartyList.Visible == false && ucBillList.Visible == false)
                    {
                        if (gridMain.Rows[e.RowIndex].Cells["ams_id"].Value == null)
                        {
                            gridMain.BeginEdit(true);
                            e.Cancel = true;
                            AppClass.GuiExtensionMethods.ShowMessage(this, "No Item Found By Given Name.");
                            return;
                        }
                    }
                }
            }
            else if (colName == "paidamt" || colName == "disamt")
            {
                // Paid and discount are checked against the row balance using the edited text of
                // the cells; an empty paid text counts as 0.
                if (gridMain.Rows[e.RowIndex].Cells["balamt"].EditedFormattedValue != (object)"")
                {
                    decimal balAmt = Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["balamt"].EditedFormattedValue);
                    decimal paidAmt = String.IsNullOrEmpty(gridMain.Rows[e.RowIndex].Cells["paidamt"].EditedFormattedValue as string) ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["paidamt"].EditedFormattedValue);

                    if (colName == "paidamt")
                    {
                        // Overpaying a bill is only allowed when excess receipts are enabled and
                        // the user confirms. For example, paid 950 on a balance of 900 asks first,
                        // or is refused outright when excess receipts are disabled.
                        if (paidAmt > balAmt)
                        {
                            if (AppClass.clsStaticMember.IS_EXCESS_REC)
                            {
                                DialogResult rs = MessageBox.Show("Payment Amount Exceeded, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (rs == DialogResult.No)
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
                    else if (colName == "disamt")
                    {
                        decimal discountAmt = String.IsNullOrEmpty(gridMain.Rows[e.RowIndex].Cells["disamt"].EditedFormattedValue as string) ? 0 : Convert.ToDecimal(gridMain.Rows[e.RowIndex].Cells["disamt"].EditedFormattedValue);

                        // With a discount above 0, paid minus discount is compared with the
                        // balance. For example, paid 950, discount 20 and balance 900 gives 930 >
                        // 900, which triggers the same confirmation.
                        if (paidAmt - discountAmt > balAmt && discountAmt > 0)
                        {
                            if (AppClass.clsStaticMember.IS_EXCESS_REC)
                            {
                                DialogResult rs = MessageBox.Show("Payment Amount Exceeded, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (rs == DialogResult.No)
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
                }
            }
        }
        /// <summary>
        /// Once a row has been saved, its party can no longer be changed.
        /// </summary>
        private void gridMain_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (gridMain.Rows[e.RowIndex].Cells["chq_id"].Value != null)
            {
                gridMain.Rows[e.RowIndex].Cells["pname"].ReadOnly = true;
            }
        }
        private void chqDt_Leave(object sender, EventArgs e)
        {
        }
        private void gridMain_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        /// <summary>
        /// Entering "?" lists the firm's cheque entries to choose from. Any other non-empty number
        /// warns when cheques with that number already exist, and the user may continue anyway.
        /// </summary>
        private void txtChequeNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.txtChequeNo.Text.Trim() == "?")
            {
                listChq.Items.Clear();
                objChq.BNAME_ID = this.BNAME_ID;
                objChq.M_ID = AppClass.clsStaticMember.M_ID;
                objChq.DBT_CDT = 'C';
                objChq.ENTRY = clsChqEntryMember.CHEQUE_ENTRY;
                DataTable dt = objChq.SelectAllChq_QuestionMark_ChequeRealisation();
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The first eight result columns fill the item and its sub-items in the
                        // order set up in chqListColumn.
                        ListViewItem item = new ListViewItem(dt.Rows[i].ItemArray[0].ToString());
                        item.SubItems.Add(dt.Rows[i].ItemArray[1].ToString());
                        item.SubItems.Add(dt.Rows[i].ItemArray[2].ToString());
                        item.SubItems.Add(dt.Rows[i].ItemArray[3].ToString());
                        item.SubItems.Add(dt.Rows[i].ItemArray[4].ToString());
                        item.SubItems.Add(dt.Rows[i].ItemArray[5].ToString());
                        item.SubItems.Add(dt.Rows[i].ItemArray[6].ToString());
                        item.SubItems.Add(dt.Rows[i].ItemArray[7].ToString());
                        listChq.Items.Add(item);
                    }
                    listChq.Show();
                    listChq.Focus();
                    // The first cheque is selected so that Enter can pick it straight away.
                    listChq.Items[0].Selected = true;
                    gridMain.ClearSelection();
                }
                else
                {
                    AppClass.GuiExtensionMethods.ShowMessage(this, "No Record Found...");
                    txtChequeNo.Focus();
                }
            }
            else
            {
                if (this.txtChequeNo.Text.Trim() != "")
                {
                    objChq.M_ID = AppClass.clsStaticMember.M_ID;
                    objChq.BNAME_ID = this.BNAME_ID;
                    objChq.F_CHQNO = this.txtChequeNo.Text;
                    objChq.ENTRY = clsChqEntryMember.CHEQUE_ENTRY;
                    DataTable dt1 = objChq.GetAllChqByChqNo();
                    if (dt1.Rows.Count > 0)
                    {
                        DialogResult dr = MessageBox.Show("Cheque No. Already Exits, Want To Continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        // Answering No keeps focus in the cheque number box, so a different number
                        // can be entered.
                        if (dr == DialogResult.No)
                        {
                            this.txtChequeNo.Focus();
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        private void chqDt_MouseLeave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only the holiday check runs on the receive date.
        /// </summary>
        private void recDt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            pnlHolidayRecDt.ValidateHoliday();
        }
        #endregion Control Event

        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The header panel sits above the entry grid, the totals panel
        /// is below it, and the cheque lookup list is hidden again in Load. Both date boxes have a
        /// bounded min/max range, which the constructor turns off for the named firm. The tab order
        /// runs sheet number, cheque number, cheque date, receive date, bank and remark, matching
        /// the validation chain that leads to fillGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.txtParticular = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label9 = new System.Windows.Forms.Label();
            this.recDt = new GstBilling.CustomControl.MaskedDate();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSheetNO = new GstBilling.CustomControl.IntTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBank = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.txtChequeNo = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chqDt = new GstBilling.CustomControl.MaskedDate();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTotDiscountAmt = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTotPaidAmt = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.listChq = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(7, 112);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1002, 478);
            this.gridMain.TabIndex = 2;
            this.gridMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_RowEnter);
            this.gridMain.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_RowLeave);
            this.gridMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            this.gridMain.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMain_CellEnter);
            this.gridMain.Validating += new System.ComponentModel.CancelEventHandler(this.gridMain_Validating);
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.txtParticular);
            this.pnlHead.Controls.Add(this.label9);
            this.pnlHead.Controls.Add(this.recDt);
            this.pnlHead.Controls.Add(this.label7);
            this.pnlHead.Controls.Add(this.txtSheetNO);
            this.pnlHead.Controls.Add(this.label5);
            this.pnlHead.Controls.Add(this.txtBank);
            this.pnlHead.Controls.Add(this.txtChequeNo);
            this.pnlHead.Controls.Add(this.label2);
            this.pnlHead.Controls.Add(this.label3);
            this.pnlHead.Controls.Add(this.chqDt);
            this.pnlHead.Controls.Add(this.label1);
            this.pnlHead.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHead.Location = new System.Drawing.Point(7, 37);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(1002, 69);
            this.pnlHead.TabIndex = 1;
            // 
            // txtParticular
            // 
            this.txtParticular.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtParticular.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParticular.IsRequired = false;
            this.txtParticular.Location = new System.Drawing.Point(596, 36);
            this.txtParticular.MaxLength = 50;
            this.txtParticular.Name = "txtParticular";
            this.txtParticular.Size = new System.Drawing.Size(381, 26);
            this.txtParticular.TabIndex = 5;
            this.txtParticular.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParticular_KeyDown);
            this.txtParticular.Validating += new System.ComponentModel.CancelEventHandler(this.txtParticular_Validating);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(514, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 18);
            this.label9.TabIndex = 44;
            this.label9.Text = "Remark :";
            // 
            // recDt
            // 
            this.recDt.CustomFormat = "dd/MM/yyyy";
            this.recDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recDt.IsMaxMin = true;
            this.recDt.Location = new System.Drawing.Point(862, 6);
            this.recDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.recDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.recDt.Name = "recDt";
            this.recDt.Size = new System.Drawing.Size(125, 26);
            this.recDt.TabIndex = 3;
            this.recDt.Validating += new System.ComponentModel.CancelEventHandler(this.recDt_Validating);
            this.recDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.recDt_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(741, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(119, 18);
            this.label7.TabIndex = 41;
            this.label7.Text = "Recive Date :";
            // 
            // txtSheetNO
            // 
            this.txtSheetNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSheetNO.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSheetNO.IsRequired = false;
            this.txtSheetNO.Location = new System.Drawing.Point(128, 6);
            this.txtSheetNO.MaxLength = 6;
            this.txtSheetNO.Name = "txtSheetNO";
            this.txtSheetNO.Size = new System.Drawing.Size(50, 26);
            this.txtSheetNO.TabIndex = 0;
            this.txtSheetNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSheetNO_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 18);
            this.label5.TabIndex = 40;
            this.label5.Text = "Sheet No. :";
            // 
            // txtBank
            // 
            this.txtBank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBank.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBank.IsRequired = true;
            this.txtBank.Location = new System.Drawing.Point(128, 37);
            this.txtBank.MaxLength = 32;
            this.txtBank.Name = "txtBank";
            this.txtBank.Size = new System.Drawing.Size(323, 26);
            this.txtBank.TabIndex = 4;
            this.txtBank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBank_KeyDown);
            // 
            // txtChequeNo
            // 
            this.txtChequeNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChequeNo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChequeNo.IsRequired = true;
            this.txtChequeNo.Location = new System.Drawing.Point(320, 7);
            this.txtChequeNo.MaxLength = 32;
            this.txtChequeNo.Name = "txtChequeNo";
            this.txtChequeNo.Size = new System.Drawing.Size(131, 26);
            this.txtChequeNo.TabIndex = 1;
            this.txtChequeNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChequeNo_KeyDown);
            this.txtChequeNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtChequeNo_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(64, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 18);
            this.label2.TabIndex = 38;
            this.label2.Text = "Bank :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 18);
            this.label3.TabIndex = 37;
            this.label3.Text = "Cheque No. :";
            // 
            // chqDt
            // 
            this.chqDt.CustomFormat = "dd/MM/yyyy";
            this.chqDt.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chqDt.IsMaxMin = true;
            this.chqDt.Location = new System.Drawing.Point(596, 7);
            this.chqDt.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.chqDt.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.chqDt.Name = "chqDt";
            this.chqDt.Size = new System.Drawing.Size(125, 26);
            this.chqDt.TabIndex = 2;
            this.chqDt.MouseLeave += new System.EventHandler(this.chqDt_MouseLeave);
            this.chqDt.Validating += new System.ComponentModel.CancelEventHandler(this.chqDt_Validating);
            this.chqDt.Leave += new System.EventHandler(this.chqDt_Leave);
            this.chqDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chqDt_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(469, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cheque Date :";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Info;
            this.panel2.Controls.Add(this.lblTotDiscountAmt);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.lblTotPaidAmt);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(7, 596);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1002, 42);
            this.panel2.TabIndex = 2;
            // 
            // lblTotDiscountAmt
            // 
            this.lblTotDiscountAmt.AutoSize = true;
            this.lblTotDiscountAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotDiscountAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotDiscountAmt.Location = new System.Drawing.Point(904, 13);
            this.lblTotDiscountAmt.Name = "lblTotDiscountAmt";
            this.lblTotDiscountAmt.Size = new System.Drawing.Size(47, 18);
            this.lblTotDiscountAmt.TabIndex = 44;
            this.lblTotDiscountAmt.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label10.Location = new System.Drawing.Point(733, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(167, 18);
            this.label10.TabIndex = 43;
            this.label10.Text = "Discount Amount :";
            // 
            // lblTotPaidAmt
            // 
            this.lblTotPaidAmt.AutoSize = true;
            this.lblTotPaidAmt.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotPaidAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTotPaidAmt.Location = new System.Drawing.Point(597, 12);
            this.lblTotPaidAmt.Name = "lblTotPaidAmt";
            this.lblTotPaidAmt.Size = new System.Drawing.Size(47, 18);
            this.lblTotPaidAmt.TabIndex = 42;
            this.lblTotPaidAmt.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label8.Location = new System.Drawing.Point(464, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 18);
            this.label8.TabIndex = 41;
            this.label8.Text = "Paid Amount :";
            // 
            // listChq
            // 
            this.listChq.BackColor = System.Drawing.SystemColors.Info;
            this.listChq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listChq.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.listChq.FullRowSelect = true;
            this.listChq.Location = new System.Drawing.Point(14, 208);
            this.listChq.MultiSelect = false;
            this.listChq.Name = "listChq";
            this.listChq.Size = new System.Drawing.Size(988, 225);
            this.listChq.TabIndex = 31;
            this.listChq.UseCompatibleStateImageBehavior = false;
            this.listChq.View = System.Windows.Forms.View.Details;
            this.listChq.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listChq_MouseDoubleClick);
            this.listChq.VisibleChanged += new System.EventHandler(this.listChq_VisibleChanged);
            this.listChq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listChq_KeyDown);
            // 
            // fmChequeRealisation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.listChq);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmChequeRealisation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cheque Realisation";
            this.Load += new System.EventHandler(this.fmCashPaidToSupplier_Load);
            this.Shown += new System.EventHandler(this.fmChequeRealisation_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
