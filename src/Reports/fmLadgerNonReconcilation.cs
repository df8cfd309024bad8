/*
 * Shows the chosen party's ledger entries between two dates and lets the user tick rows to mark
 * them reconciled. A firm is picked first (when more than one exists), then a party from a pop-up
 * list, and BtnShow_Click runs fillGrid to load the rows. Row 0 is always the opening balance.
 * Each tick or untick is saved right away through objFat and updates the reconcile total. The
 * fields opBal and balanceAmt are set by fillGrid and read by showTotal, so fillGrid must run
 * before any tick is counted.
 */
using GstBilling.AppClass;
using GstBilling.CustomControl;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static GstBilling.AppClass.GuiExtensionMethods;

namespace GstBilling.Reports
{
    public partial class fmLadgerNonReconcilation : Form, IMessageFilter
    {
        /// <summary>
        /// Sees every key press in the application while this form is registered as a filter. Tab
        /// on the focused grid toggles the current row's tick, skipping the opening-balance row at
        /// index 0. Setting the value raises gridMain_CellValueChanged, which saves the change. It
        /// returns false in every branch, so the key is still delivered as usual.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            const uint WM_KEYDOWN = 0x100;
            
            if (m.Msg == WM_KEYDOWN)
            {
                // Masking with Keys.KeyCode drops any modifier bits, so Shift+Tab also counts as
                // Tab.
                Keys ekeyCode = (Keys)(int)m.WParam & Keys.KeyCode;
                if (ekeyCode == Keys.Tab && gridMain.Focused)
                {
                    var RowsVar = gridMain.CurrentRow;
                    if ((RowsVar != null))
                    {
                        if (RowsVar.Index != 0)
                        {
                            if (Convert.ToBoolean(RowsVar.Cells["chk"].Value))
                            {
                                RowsVar.Cells["chk"].Value = false;
                            }
                            else
                            {
                                RowsVar.Cells["chk"].Value = true;
                            }
                        }
                    }

                    return false;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }


        private AMS objAms = new AMS();
        private FAT objFat = new FAT();

        private ucFormHeaderPanel ucHeader;
        private ucFirmSelectSingle pnlFirmList;
        private ucPartyListSimple pnlPartyList;

        public fmLadgerNonReconcilation()
        {
            InitializeComponent();

            ucHeader = new ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Ledger Non-Reconcilation";

            // With more than one firm, the user picks one from a centred list, and the rest of the
            // form stays disabled until then (see Load). With one firm, its id and type are read
            // at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle
                {
                    IsMultiFirm = true
                };
                pnlFirmList.Location = new Point((Width - pnlFirmList.Width) / 2, (Height - pnlFirmList.Height) / 2);
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += new EventHandler(pnlFirmList_onItemSelect);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
            }

            // The party pop-up is tied to txtPartyName, starts hidden and is shown by typing in
            // that box.
            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((Width - pnlPartyList.Width) / 2, (Height - pnlPartyList.Height) / 2);
            Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += new EventHandler(pnlPartyList_onItemSelect);

            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        /// <summary>
        /// Passed to the ledger query as F_COMP; pnlFirmList_onItemSelect sets it to null when the
        /// chosen firm id is 0.
        /// </summary>
        private char? F_STTYPE;
        private int BNAME_ID = 0;
        /// <summary>
        /// Set by fillGrid; showTotal removes it from balanceAmt so the opening figure is not
        /// counted in the reconcile total.
        /// </summary>
        private decimal opBal = 0;
        private decimal balanceAmt = 0;

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {

            if (dtStdt.Value.Date > dtEndDt.Value.Date)
            {
                MessageBox.Show("Wrong Starting Date Selected. Starting Date Should Be Less Than Last Date.", "Wrong Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (string.IsNullOrEmpty(txtPartyName.Text))
            {
                txtPartyName.Focus();
                return;
            }

            // objAms.ID is set only when a party is picked from the list, and the box must still
            // show that party, so typed text alone does not run the report.
            if (objAms.ID == 0 || txtPartyName.Text != objAms.A_NAME + "," + objAms.A_ADR)
            {
                txtPartyName.Focus();
                return;
            }

            fillGrid();
        }

        /// <summary>
        /// Appends the firm name to the title, stores the firm, and re-enables the form that Load
        /// disabled.
        /// </summary>
        private void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            if (BNAME_ID == 0) F_STTYPE = null;
            this.Enable(true);
            dtStdt.Focus();
        }

        /// <summary>
        /// Writes the text in the same "name,address" form that BtnShow_Click compares against,
        /// then runs the report without waiting for the Show button.
        /// </summary>
        private void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            BtnShow_Click(sender, e);
        }

        /// <summary>
        /// Column names here are the keys used by every other method. Only "chk" stays editable.
        /// The hidden "fatId" holds the ledger row ID that gridMain_CellValueChanged saves against.
        /// </summary>
        private void gridColumn()
        {
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "chk", false);
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            gridMain.Columns.Add("fatId", "fatId");

            clsGridDesign.GridDesignReportWithoudBorder(gridMain, true);

            gridMain.Columns["chk"].Width = 40;
            gridMain.Columns["date"].Width = 130;
            gridMain.Columns["particular"].Width = 550;
            gridMain.Columns["db"].Width = 130;
            gridMain.Columns["cr"].Width = 130;
            gridMain.Columns["fatId"].Visible = false;

            gridMain.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            gridMain.Columns["date"].ReadOnly = true;
            gridMain.Columns["particular"].ReadOnly = true;
            gridMain.Columns["db"].ReadOnly = true;
            gridMain.Columns["cr"].ReadOnly = true;

            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void fmLadgerBookDetails_Load(object sender, EventArgs e)
        {
            
            // The filter is removed in OnFormClosed so the form does not keep receiving key
            // messages after it closes.
            Application.AddMessageFilter(this);
            dtStdt.Value = clsStaticMember.STDT;
            gridColumn();
            // While the firm list is up, the whole form is disabled except that list.
            if ((pnlFirmList != null) && pnlFirmList.Visible)
            {
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnFormClosed(e);
        }

        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            // Each change refills the pop-up list with parties matching the typed text. Clearing
            // the box hides the list.
            if (txtPartyName.Text.Trim() != "") pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            else pnlPartyList.Hide();
        }

        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down) pnlPartyList.Focus();
            else if (e.KeyCode == Keys.Escape)
            {
                if (pnlPartyList.Visible) pnlPartyList.Hide();
                else
                {
                    // Required is turned off so the close is not blocked by the empty box.
                    // txtPartyName_Enter turns it back on.
                    txtPartyName.IsRequired = false;
                    Close();
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from the ledger query. It fills row 0 with the opening balance and one
        /// row per entry, then sets the last-balance label and calls showTotal.
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();

            objFat.A_CODE = objAms.ID;
            objFat.F_DATE = dtStdt.Value.Date;
            objFat.F_ENDDT = dtEndDt.Value.Date;
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_COMP = F_STTYPE;
            DataTable dt = objFat.getLadgerBook_Between_Date_Non_Reconcilation();
            opBal = objFat.getOpeningBalance_AsOnDate();
            
            gridMain.Rows.Add();
            int intx = gridMain.Rows.Count - 1;
            DataGridViewRow dgvrow = gridMain.Rows[intx];
            dgvrow.Cells["particular"].Value = "Opening Balance For This Financial Year";
            
            // A negative opening balance shows as a positive debit, for example -500 becomes
            // "500.00" in Debit. Zero or more shows in Credit.
            if (opBal < 0)
            {
                dgvrow.Cells["db"].Value = (-opBal).ToString("0.00");
            }
            else
            {
                dgvrow.Cells["cr"].Value = opBal.ToString("0.00");
            }

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    gridMain.Rows.Add();
                    intx = gridMain.Rows.Count - 1;
                    dgvrow = gridMain.Rows[intx];
                    DataRow dr = dt.Rows[i];
                    dgvrow.Cells["date"].Value = dr["F_DATE"];
                    dgvrow.Cells["particular"].Value = dr["PARTICULAR"];
                    if (Convert.ToChar(dr["DBT_CDT"]) == 'D')
                    {
                        // Debit amounts have their sign flipped before display: a stored AMOUNT of
                        // -200 shows as "200.00".
                        dgvrow.Cells["db"].Value = (-Convert.ToDecimal(dr["AMOUNT"])).ToString("0.00");
                    }
                    else
                    {
                        dgvrow.Cells["cr"].Value = Convert.ToDecimal(dr["AMOUNT"]).ToString("0.00");
                    }
                    dgvrow.Cells["fatId"].Value = dr["ID"];
                }
                dgvrow = gridMain.Rows[0];
                // Left padding as wide as the column pushes row 0's checkbox out of the cell, so
                // the opening-balance row cannot be ticked by mouse.
                dgvrow.Cells["chk"].Style.Padding = new Padding(dgvrow.Cells["chk"].OwningColumn.Width, 0, 0, 0);
                // The header is locked while the grid has focus. Escape in the grid unlocks it.
                pnlHead2.Enable(false);
                gridMain.Focus();
            }
            else
            {
                MessageBox.Show("No Data Found.", "Ledger Non Reconcilation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dtStdt.Focus();
            }

            decimal totalDb = 0;
            decimal totalCr = 0;
            totalDb = clsGridCalculation.ColumnValue(gridMain, "db");
            totalCr = clsGridCalculation.ColumnValue(gridMain, "cr");

            // Credit minus debit over all rows, including the opening row. For example, 1000
            // credit and 400 debit gives "600.00 CR". Zero is shown as "0.00 DB".
            balanceAmt = totalCr - totalDb;

            if (balanceAmt < 0)
            {
                lblLastBalance.Text = (-balanceAmt).ToString("0.00") + " DB";
            }
            else if (balanceAmt == 0)
            {
                lblLastBalance.Text = (-balanceAmt).ToString("0.00") + " DB";
            }
            else
            {
                lblLastBalance.Text = balanceAmt.ToString("0.00") + " CR";
            }

            showTotal();
        }

        /// <summary>
        /// Recomputed after every load and every tick change. For example, if balanceAmt - opBal is
        /// 600 and the ticked rows hold 0 debit and 200 credit, then 0 - 200 + 600 = 400, shown as
        /// "400.00 CR".
        /// </summary>
        private void showTotal()
        {
            decimal totalDb = clsGridCalculation.ColumnValue_IsCheckedColumn(gridMain, "db", "chk");
            decimal totalCr = clsGridCalculation.ColumnValue_IsCheckedColumn(gridMain, "cr", "chk");

            // Subtracting opBal removes the opening row's share, which adds opBal to balanceAmt in
            // both branches of fillGrid, and leaves only the period entries.
            decimal balAmt = totalDb - totalCr + (balanceAmt - opBal);
            if (balAmt < 0)
            {
                lblReconcilteTotal.Text = (-balAmt).ToString("0.00") + " DB";
            }
            else if (balAmt == 0)
            {
                lblReconcilteTotal.Text = balAmt.ToString("0.00") + " DB";
            }
            else
            {
                lblReconcilteTotal.Text = balAmt.ToString("0.00") + " CR";
            }
        }

        private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the checkbox click at once so CellValueChanged fires now rather than when
            // the cell loses focus.
            gridMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Handles a value change in any cell of the row. The row's current tick decides the
        /// F_RECONC value ('Y' or null) and the row colour. The value is saved for the row's fatId,
        /// then the totals are refreshed.
        /// </summary>
        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (Convert.ToBoolean(gridMain.Rows[e.RowIndex].Cells["chk"].Value))
            {
                objFat.F_RECONC = 'Y';
                gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = clsColor.GridCheckedRow_2;

            }
            else
            {
                objFat.F_RECONC = null;
                gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
            objFat.ID = Convert.ToInt32(gridMain.Rows[e.RowIndex].Cells["fatId"].Value);
            objFat.Modify_Recno_FAT();
            showTotal();
        }

        private void fmLadgerNonReconcilation_KeyDown(object sender, KeyEventArgs e)
        {


        }

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            txtPartyName.IsRequired = true;
        }

        /// <summary>
        /// If the pop-up is open when focus leaves the party box, focus goes into the list instead.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible) pnlPartyList.Focus();
        }

        private void fmLadgerNonReconcilation_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }

        private void dtStdt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void dtEndDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Undoes the header lock set in fillGrid so a new date range or party can be
                // entered.
                pnlHead2.Enable(true);
                dtStdt.Focus();
            }
        }
    }
}
