/*
 * A ledger reconciliation screen: it loads one party's ledger entries between two dates into
 * gridMain, under a leading opening-balance row. The user ticks entries as reconciled. The party
 * is picked from a popup list, and BtnShow_Click checks the inputs before calling fillGrid. Each
 * tick raises gridMain_CellValueChanged, which passes the tick state and the row's hidden fatId to
 * objFat.Modify_Recno_FAT and refreshes the reconciled total. State shared across handlers is
 * objAms (the chosen party), objFat (query and update fields) and opBal. The Tab key filter is
 * registered on Load and removed when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using GstBilling.CustomControl;

namespace GstBilling.Reports
{
    public partial class fmLadgerReconcilation : Form, IMessageFilter
    {
        const uint WM_KEYDOWN = 0x100;
        ucFormHeaderPanel ucHeader;
        ucFirmSelectSingle pnlFirmList;
        ucPartyListSimple pnlPartyList;
        /// <summary>
        /// Null when the chosen firm has BNAME_ID 0; fillGrid passes it on as F_COMP.
        /// </summary>
        char? F_STTYPE;
        private int BNAME_ID;

        /// <summary>
        /// Set only by fillGrid and reused by showTotal, so the reconciled total is meaningful only
        /// after a grid load.
        /// </summary>
        decimal opBal;

        /// <summary>
        /// Application-wide message filter: Tab while the grid has focus flips the current row's
        /// tick, which raises CellValueChanged and so saves the change.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN)
            {
                // The key's virtual-key code arrives in WParam; masking with Keys.KeyCode keeps
                // only the key part.
                Keys key = (Keys)(int)m.WParam & Keys.KeyCode;
                if (key == Keys.Tab && gridMain.Focused)
                {
                    DataGridViewRow r = gridMain.CurrentRow;
                    if (r != null)
                    {
                        // Row 0 is the opening-balance row, which has no fatId and must never be
                        // ticked.
                        if (r.Index != 0)
                        {
                            if (Convert.ToBoolean(r.Cells["chk"].Value) == true)
                            {
                                r.Cells["chk"].Value = false;
                            }
                            else
                            {
                                r.Cells["chk"].Value = true;
                            }
                        }

                    }
                    // Returning false lets the Tab still reach the grid, so the current cell moves
                    // as usual after the toggle.
                    return false;
                }

            }
            return false;
        }

        /// <summary>
        /// objAms.ID stays 0 until a party is chosen from the list; objFat carries both the report
        /// query parameters and the reconcile update fields.
        /// </summary>
        AMS objAms = new AMS();
        FAT objFat = new FAT();

        public fmLadgerReconcilation()
        {
            InitializeComponent();
            ucHeader = new ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Ledger Reconcilation";

            // With more than one firm, a picker is shown and the form is disabled on Load until a
            // firm is chosen. Otherwise the single firm's id and type are read at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                // Centred on the form: with the 1016-pixel-wide borderless form and a 400-pixel
                // panel, x = (1016 - 400) / 2 = 308.
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                this.BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                this.F_STTYPE = clsStaticMember.getFirmSttype(this.BNAME_ID);
            }

            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            this.Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;

            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks run in this order: date range, non-empty party text, then a real list pick. This
        /// handler is also called straight after a party is picked.
        /// </summary>
        void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime t = dtStdt.Value;
            // Only the date parts are compared, so equal start and end dates are accepted.
            if (t.Date > dtEndDt.Value.Date)
            {
                MessageBox.Show("Wrong Starting Date Selected. Starting Date Should Be Less Than Last Date.", "Wrong Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(txtPartyName.Text))
            {
                txtPartyName.Focus();
                return;
            }
            // An ID of 0 means the text was typed but no party was picked from the list. Text that
            // no longer shows the picked party is typed too.
            if (objAms.ID == 0 || txtPartyName.Text != objAms.A_NAME + "," + objAms.A_ADR)
            {
                txtPartyName.Focus();
                return;
            }
            fillGrid();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            ucHeader.LblTitle.Text += " (" + pnlFirmList.FIRM_NAME + ")";
            this.F_STTYPE = pnlFirmList.F_STTYPE;
            this.BNAME_ID = pnlFirmList.BNAME_ID;
            // A firm id of 0 clears the firm type so no type is sent to the query.
            if (BNAME_ID == 0)
                F_STTYPE = null;
            this.Enable(true);
            dtStdt.Focus();
        }

        /// <summary>
        /// Only the ID is copied, and the details are reloaded by ID. The text set below is then
        /// exactly the string BtnShow_Click compares, so its check passes.
        /// </summary>
        void pnlPartyList_onItemSelect(object sender, EventArgs e)
        {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            this.BtnShow_Click(sender, e);
        }

        /// <summary>
        /// Column names set here are used by name throughout the form. fatId holds each row's
        /// record id and stays hidden; billNo is hidden until chkBillNo is ticked. Only chk is left
        /// editable.
        /// </summary>
        private void gridColumn()
        {
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "chk", false);
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("particular", "Particular");
            gridMain.Columns.Add("db", "Debit");
            gridMain.Columns.Add("cr", "Credit");
            gridMain.Columns.Add("fatId", "fatId");
            gridMain.Columns.Add("billNo", "Bill No.");
            clsGridDesign.GridDesignReportWithoudBorder(gridMain, true);
            gridMain.Columns["chk"].Width = 35;
            gridMain.Columns["date"].Width = 115;
            gridMain.Columns["particular"].Width = 550;
            gridMain.Columns["db"].Width = 130;
            gridMain.Columns["cr"].Width = 130;
            gridMain.Columns["billNo"].Width = 130;

            gridMain.Columns["fatId"].Visible = false;
            gridMain.Columns["billNo"].Visible = false;

            gridMain.Columns["db"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["cr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            gridMain.Columns["date"].ReadOnly = true;
            gridMain.Columns["particular"].ReadOnly = true;
            gridMain.Columns["db"].ReadOnly = true;
            gridMain.Columns["cr"].ReadOnly = true;

            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        }

        /// <summary>
        /// Columns are built once here, so fillGrid only clears rows. The start date from
        /// clsStaticMember.STDT replaces the designer value.
        /// </summary>
        private void fmLadgerBookDetails_Load(object sender, EventArgs e)
        {
            Application.AddMessageFilter(this);
            this.dtStdt.Value = clsStaticMember.STDT;
            gridColumn();
            if (pnlFirmList != null)
            {
                if (pnlFirmList.Visible)
                {
                    this.Enable(false);
                    pnlFirmList.Enable(true);
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Non-blank text refills the popup with all party types; blank text hides it.
        /// </summary>
        private void txtPartyName_TextChanged(object sender, EventArgs e)
        {
            if (txtPartyName.Text.Trim() != "")
            {
                pnlPartyList.fillList(txtPartyName.Text, EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            }
            else
            {
                pnlPartyList.Hide();
            }
        }

        /// <summary>
        /// A first Escape hides an open list; a second one closes the form. IsRequired is cleared
        /// before Close and set true again whenever the box is entered.
        /// </summary>
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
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
                    Close();
                }
            }
        }

        /// <summary>
        /// Row 0 carries the opening balance: a negative opBal shows in Debit as a positive figure,
        /// e.g. -250 shows "250.00". Zero or positive shows in Credit, e.g. 0 shows "0.00".
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            objFat.A_CODE = objAms.ID;
            objFat.F_DATE = dtStdt.Value.Date;
            objFat.F_ENDDT = dtEndDt.Value.Date;
            objFat.M_ID = clsStaticMember.M_ID;
            objFat.F_COMP = this.F_STTYPE;
            DataTable dt = objFat.getLadgerBook_Between_Date_Reconcilation();
            opBal = objFat.getOpeningBalance_AsOnDate();

            gridMain.Rows.Add();
            DataGridViewRow r = gridMain.Rows[gridMain.Rows.Count - 1];

            r.Cells["particular"].Value = "Opening Balance For This Financial Year";
            if (opBal < 0)
            {
                r.Cells["db"].Value = (-opBal).ToString("0.00");
            }
            else
            {
                r.Cells["cr"].Value = (opBal).ToString("0.00");
            }
            if (dt.Rows.Count > 0)
            {
                for (int iCounter = 0; iCounter < dt.Rows.Count; iCounter++)
                {
                    gridMain.Rows.Add();
                    r = gridMain.Rows[gridMain.Rows.Count - 1];
                    DataRow d = dt.Rows[iCounter];

                    r.Cells["date"].Value = d["F_DATE"];
                    r.Cells["particular"].Value = d["PARTICULAR"];
                    r.Cells["billNo"].Value = d["F_BILLNO"];
                    if (Convert.ToChar(d["DBT_CDT"]) == 'D')
                    {
                        // Debit rows show the negated AMOUNT, mirroring the opening-balance sign
                        // rule.
                        r.Cells["db"].Value = (-Convert.ToDecimal(d["AMOUNT"])).ToString("0.00");
                    }
                    else
                    {
                        r.Cells["cr"].Value = (Convert.ToDecimal(d["AMOUNT"])).ToString("0.00");
                    }
                    // Setting chk here raises CellValueChanged, which colours the row and also
                    // calls Modify_Recno_FAT for it.
                    if (d["F_RECONC"].ToString() == "Y")
                    {
                        r.Cells["chk"].Value = true;
                    }
                    r.Cells["fatId"].Value = d["ID"];
                }
                r = gridMain.Rows[0];
                // Left padding equal to the column width leaves no room to draw the checkbox, so
                // row 0 shows no tick box.
                r.Cells["chk"].Style.Padding = new Padding(r.Cells["chk"].OwningColumn.Width, 0, 0, 0);
                // The header stays disabled while the grid is in use; Escape in the grid enables
                // it again.
                pnlHead2.Enable(false);
                gridMain.Focus();
            }
            else
            {
                MessageBox.Show("No Data Found.", "Ledger Reconcilation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dtStdt.Focus();
            }
            // The last balance counts every row, including the opening row. Example: Credit 1000
            // and Debit 300 give 700, shown "700.00 CR". Zero is shown as "0.00 DB".
            decimal db = 0, cr = 0;
            db = clsGridCalculation.ColumnValue(gridMain, "db");
            cr = clsGridCalculation.ColumnValue(gridMain, "cr");
            decimal bal = cr - db;
            if (bal < 0)
            {
                lblLastBalance.Text = (-bal).ToString("0.00") + " DB";
            }
            else if (bal == 0)
            {
                lblLastBalance.Text = (-bal).ToString("0.00") + " DB";
            }
            else
            {
                lblLastBalance.Text = (bal).ToString("0.00") + " CR";
            }
            showTotal();
        }

        /// <summary>
        /// Sums only ticked rows. Row 0 is never ticked, so opBal is added separately. Example:
        /// opBal 500 and one ticked debit of 200 give "300.00 CR".
        /// </summary>
        private void showTotal()
        {
            decimal db = 0, cr = 0;
            db = clsGridCalculation.ColumnValue_IsCheckedColumn(gridMain, "db", "chk");
            cr = clsGridCalculation.ColumnValue_IsCheckedColumn(gridMain, "cr", "chk");
            decimal bal = cr - db + opBal;
            if (bal < 0)
            {
                lblReconcilteTotal.Text = (-bal).ToString("0.00") + " DB";
            }
            else if (bal == 0)
            {
                lblReconcilteTotal.Text = (bal).ToString("0.00") + " DB";
            }
            else
            {
                lblReconcilteTotal.Text = (bal).ToString("0.00") + " CR";
            }
        }


        /// <summary>
        /// Committing at once makes a checkbox click raise CellValueChanged immediately instead of
        /// when the cell is left.
        /// </summary>
        private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            gridMain.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The tick is re-read whatever cell changed; chk is the only editable column.
        /// </summary>
        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            if (Convert.ToBoolean(gridMain.Rows[e.RowIndex].Cells["chk"].Value))
            {
                // F_RECONC is set to 'Y' or null, and ID is set from the row's fatId, both before
                // Modify_Recno_FAT is called, because that call uses these fields.
                objFat.F_RECONC = 'Y';
                gridMain.Rows[e.RowIndex].DefaultCellStyle.BackColor = AppClass.clsColor.GridCheckedRow_2;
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

        private void fmLadgerReconcilation_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtPartyName_Enter(object sender, EventArgs e)
        {
            txtPartyName.IsRequired = true;
        }

        /// <summary>
        /// While the list is showing, leaving the text box sends focus into the list instead.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            if (pnlPartyList.Visible)
                pnlPartyList.Focus();
        }

        private void fmLadgerReconcilation_Shown(object sender, EventArgs e)
        {
            dtStdt.Focus();
        }

        private void dtStdt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void dtEndDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Escape leaves the loaded rows in place and returns to the start date for a new query.
        /// </summary>
        void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                pnlHead2.Enable(true);
                dtStdt.Focus();
            }
        }

        void chkBillNo_CheckedChanged(object sender, EventArgs e)
        {
            // Showing Bill No. narrows Particular by 100 pixels, from 550 to 450. Hiding it
            // restores 550.
            gridMain.Columns["billNo"].Visible = chkBillNo.Checked;
            if (chkBillNo.Checked)
            {
                gridMain.Columns["particular"].Width = 450;
            }
            else
            {
                gridMain.Columns["particular"].Width = 550;
            }
        }



    }
}
