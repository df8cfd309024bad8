/*
 * Produces a report of sale lines joined to the purchase lines they came from, for a date range
 * and optionally one firm, party and product, and lists each line's rates, quantity and profit in
 * a grid with total profit and quantity. The constructor builds the header, a firm picker when
 * more than one firm is loaded, and party and product popup lists attached to their text boxes.
 * Picking a firm, party or product fills fields that fillDataFromDb later turns into WHERE
 * filters. The Show button checks the dates, then fillDataFromDb runs the query and fillGrid
 * writes the rows and totals. gridColumn runs in Load before any fill, because fillGrid addresses
 * cells by those column names.
 */
using System;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using System.Text;
using System.Data;
using System.Drawing;
using GstBilling.CustomControl;
using GstBilling.UserCustomControl;

namespace GstBilling.Reports {
    public partial class fmPartyProductWiseProfitAnalysis : Form {
        ucProductListSimple pnlProductList;
        ucFormHeaderPanel ucHeader;
        ucFirmSelectSingle pnlFirmList;
        ucPartyListSimple pnlPartyList;
        /// <summary>
        /// Stays null until a firm with a nonzero id is chosen, or the single firm's type is read.
        /// </summary>
        char? F_STTYPE = null;
        /// <summary>
        /// A value of 0 means no firm filter is added to the query.
        /// </summary>
        int BNAME_ID;
        /// <summary>
        /// The last picked product and party; their IDs stay set after the text box is cleared, so
        /// fillDataFromDb also checks the text.
        /// </summary>
        PMS objPms = new PMS();
        AMS objAms = new AMS();
        public fmPartyProductWiseProfitAnalysis() {
            InitializeComponent();
            ucHeader = new ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Party-Product Wise Profit Analysis";
            // With several firms the picker is shown, and Load disables the rest of the form until
            // a firm is chosen.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1) {
                pnlFirmList = new ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = true;
                pnlFirmList.Location = new Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else {
                // With a single firm its id and type are taken directly, so no picker is needed.
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(BNAME_ID);
                dtStdt.Focus();
            }
            pnlPartyList = new ucPartyListSimple();
            pnlPartyList.Location = new Point((this.Width - pnlPartyList.Width) / 2, (this.Height - pnlPartyList.Height) / 2);
            Controls.Add(pnlPartyList);
            pnlPartyList.ctr = txtPartyName;
            pnlPartyList.Hide();
            pnlPartyList.onItemSelect += pnlPartyList_onItemSelect;

            pnlProductList = new ucProductListSimple();
            pnlProductList.Location = new Point((this.Width - pnlProductList.Width) / 2, (this.Height - pnlProductList.Height) / 2);
            Controls.Add(pnlProductList);
            pnlProductList.ctr = txtProduct;
            pnlProductList.Hide();
            pnlProductList.onItemSelect += productList_onItemSelect;
            // The Show and Close buttons sit inside a user control, so their clicks are wired here
            // rather than in the designer.
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
        }
        void BtnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        void BtnShow_Click(object sender, EventArgs e) {
            // Only the date parts are compared, so a range whose start and end fall on the same
            // day is accepted.
            if (dtStdt.Value.Date >dtEndDt.Value.Date) {
                MessageBox.Show("Wrong Starting Date Selected. Starting Date Should Be Less Than Last Date.", "Wrong Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            fillDataFromDb();
        }

      

        void productList_onItemSelect(object sender, EventArgs e) {
            // Only the ID is copied from the list; the details are then reloaded to build text
            // such as "Name [Packing]".
            objPms.ID = pnlProductList.objPms.ID;
            objPms.GetPMSDetailByID();
            // Assigning Text raises txtProduct_TextChanged, which calls fillList again with this
            // text.
            txtProduct.Text = objPms.P_NAME + " [" + objPms.P_PACKING + "]";
            pnlReportBtn.BtnShow.Focus();
        }
        void pnlFirmList_onItemSelect(object sender, EventArgs e) {
            ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            F_STTYPE = pnlFirmList.F_STTYPE;
            BNAME_ID = pnlFirmList.BNAME_ID;
            // Firm id 0 clears the type as well, so the query skips the firm filter.
            if (BNAME_ID == 0) {
                F_STTYPE = null;
            }
            // Re-enables the form that Load disabled while the picker was open.
            this.Enable(true);
            dtStdt.Focus();
        }

        void pnlPartyList_onItemSelect(object sender, EventArgs e) {
            objAms.ID = pnlPartyList.objAms.ID;
            objAms.GetAMSDetailByID();
            // Assigning Text raises txtPartyName_TextChanged, which refills the party list with
            // "name,address".
            txtPartyName.Text = objAms.A_NAME + "," + objAms.A_ADR;
            txtProduct.Focus();
        }

        /// <summary>
        /// These column names are the keys fillGrid uses, so renaming one here means changing it
        /// there too.
        /// </summary>
        void gridColumn() {
            gridMain.Columns.Add("date", "Date");
            gridMain.Columns.Add("billNo", "Bill No.");
            gridMain.Columns.Add("batchNo", "Batch No.");
            gridMain.Columns.Add("purRate", "Purchase Rate");
            gridMain.Columns.Add("purDeal", "Purchase Deal");
            gridMain.Columns.Add("saleRate", "Sale Rate");
            gridMain.Columns.Add("saleQnt", "Sale Qty.");
            gridMain.Columns.Add("saleDeal", "Sale Deal");
            gridMain.Columns.Add("profit", "Profit/Loss");

            clsGridDesign.GridDesignReportWithoudBorder(gridMain, true);
            gridMain.ReadOnly = true;

            // The widths add up to 990 pixels, inside the 1011-pixel grid.
            gridMain.Columns["date"].Width = 120;
            gridMain.Columns["billNo"].Width = 100;
            gridMain.Columns["batchNo"].Width = 135;
            gridMain.Columns["purRate"].Width = 115;
            gridMain.Columns["purDeal"].Width = 100;
            gridMain.Columns["saleRate"].Width = 115;
            gridMain.Columns["saleQnt"].Width = 100;
            gridMain.Columns["saleDeal"].Width = 100;
            gridMain.Columns["profit"].Width = 105;

            gridMain.Columns["purRate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["saleRate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["saleQnt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["saleDeal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["profit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Down moves focus into the popup so a party can be picked with the keyboard, and Escape
        /// closes it.
        /// </summary>
        void txtPartyName_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Down) {
                pnlPartyList.Focus();
            }
            else if (e.KeyCode == Keys.Escape) {
                pnlPartyList.Hide();
            }
        }

        void txtPartyName_TextChanged(object sender, EventArgs e) {
            // Text made only of spaces hides the list instead of searching.
            if (txtPartyName.Text.Trim() != "") {
                pnlPartyList.fillList(txtPartyName.Text, GstBilling.EntryStaticMember.PARTY_TYPE.ALL_PARTY);
            }
            else {
                pnlPartyList.Hide();
            }
        }

        private void fmPartyProductWiseProfitAnalysis_Load(object sender, EventArgs e) {
            // Only the start date is set here; the end date keeps its designer value.
            dtStdt.Value = clsStaticMember.STDT;
            gridColumn();
            if (pnlFirmList != null && pnlFirmList.Visible) {
                // Disabling the whole form and then re-enabling just the picker leaves the firm
                // choice as the only thing the user can do.
                this.Enable(false);
                pnlFirmList.Enable(true);
            }
            else {
                dtStdt.Focus();
            }
        }

        private void txtProduct_TextChanged(object sender, EventArgs e) {
            // Unlike the party box, the text is not trimmed, so spaces alone still call fillList.
            if (!string.IsNullOrEmpty(txtProduct.Text)) {
                pnlProductList.fillList(txtProduct.Text);
            }
            else {
                pnlProductList.Hide();
            }
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e) {
            // Both keys act only while the list is open.
            if (e.KeyCode == Keys.Escape && pnlProductList.Visible) {
                pnlProductList.Hide();
            }
            else if (e.KeyCode == Keys.Down && pnlProductList.Visible) {
                pnlProductList.Focus();
            }
        }

        void fillDataFromDb() {
            // Clearing first stops a repeated Show from appending to the earlier rows.
            gridMain.Rows.Clear();
            StringBuilder sb = new StringBuilder();
            // PPT joins SPT on F_RECSTO, and SPT joins SBT on SBT_ID. NETRT is AMOUNT/S_QNT at
            // four decimals, so AMOUNT 250 and S_QNT 4 give 62.5000. Style 103 turns the date into
            // dd/mm/yyyy text.
            sb.Append("SELECT CONVERT(VARCHAR(10),SBT.F_DATE,103) AS F_DATE, SBT.BILL_NO, SPT.BAT_NO, SPT.F_QNT, CAST((SPT.AMOUNT/SPT.S_QNT) AS NUMERIC(10,4)) AS NETRT,SPT.S_QNT, SPT.F_NETP, PPT.F_QNT AS [PPT_F_QNT], PPT.F_PDEAL FROM PPT INNER JOIN SPT ON PPT.F_RECSTO = SPT.F_RECSTO INNER JOIN SBT ON SPT.SBT_ID = SBT.ID ");
            sb.Append(" WHERE ");
            sb.Append(" SBT.F_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "' ");
            if (BNAME_ID != 0) {
                sb.Append(" AND SBT.BNAME_ID='" + BNAME_ID + "'");
            }
            // The filter needs both a picked ID and non-empty text, so clearing the box drops it.
            if (objAms.ID != 0 && !string.IsNullOrEmpty(txtPartyName.Text)) {
                sb.Append(" AND SBT.AMS_ID='" + objAms.ID + "'");
            }
            if (objPms.ID != 0 && !string.IsNullOrEmpty(txtProduct.Text)) {
                sb.Append(" AND SPT.PMS_ID='" + objPms.ID + "'");
            }
            // Every query is limited to the current M_ID.
            sb.Append(" AND SBT.M_ID='"+clsStaticMember.M_ID+"'");
            // Keeps only lines with F_WHATTODO 'N' on bills with F_CANCEL '0', in date then
            // bill-number order.
            sb.Append(" AND  SPT.F_WHATTODO='N' AND SBT.F_CANCEL='0' ORDER BY SBT.F_DATE,SBT.BILL_NO");

            DataTable dt = clsQueryClass.getDataTable(sb.ToString());
            // On an empty result a message is shown and the grid stays cleared.
            if (dt.Rows.Count > 0) {
                fillGrid(dt);
            }
            else {
                this.ShowMessage("No Record Found.");
            }

        }

        void fillGrid(DataTable dt) {
            foreach (DataRow dr in dt.Rows) {
                gridMain.Rows.Add();
                // Rows.Add() appends at the end, so the last row is the one just added.
                DataGridViewRow dgvr = gridMain.Rows[gridMain.Rows.Count - 1];
                dgvr.Cells["date"].Value = dr["F_DATE"];
                dgvr.Cells["billNo"].Value = dr["BILL_NO"];
                dgvr.Cells["batchNo"].Value = dr["BAT_NO"];
                dgvr.Cells["purRate"].Value = dr["PPT_F_QNT"];
                dgvr.Cells["purDeal"].Value = dr["F_PDEAL"];
                dgvr.Cells["saleRate"].Value = dr["NETRT"];
                dgvr.Cells["saleQnt"].Value = dr["S_QNT"];
                dgvr.Cells["saleDeal"].Value = dr["F_QNT"];
                dgvr.Cells["profit"].Value = dr["F_NETP"];
                // Zero profit colours the row aquamarine and a loss colours it pink; profitable
                // rows keep the default colour.
                if (Convert.ToDecimal(dr["F_NETP"]) == 0) {
                    dgvr.DefaultCellStyle.BackColor = Color.Aquamarine;
                }
                else if (Convert.ToDecimal(dr["F_NETP"]) < 0) {
                    dgvr.DefaultCellStyle.BackColor = Color.LightPink;
                }
            }
            // Both totals are summed over the whole DataTable and shown to two places, so 12.5
            // displays as "12.50".
            lblTotalProfit.Text = clsDataTableWork.getSumOfColumnValue(dt, "F_NETP").ToString("0.00");
            lblTotalQty.Text = clsDataTableWork.getSumOfColumnValue(dt, "S_QNT").ToString("0.00");
        }

        private void fmPartyProductWiseProfitAnalysis_KeyDown(object sender, KeyEventArgs e) {
            // KeyPreview sends keys here first; while a popup is open this does nothing and the
            // text box's Escape closes the popup, so a second Escape closes the form.
            if (e.KeyCode == Keys.Escape && pnlProductList.Visible == false && pnlPartyList.Visible == false) {
                this.Close();
            }
        }

        private void txtPartyName_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Leaving the box while its list is open moves focus into the list so the user can
            // pick an entry.
            if (pnlPartyList.Visible) {
                pnlPartyList.Focus();
            }
        }

        private void txtProduct_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (pnlProductList.Visible) {
                pnlProductList.Focus();
            }
        }

        private void fmPartyProductWiseProfitAnalysis_Shown(object sender, EventArgs e) {
            // Focus requests made before the form is visible do not take effect, so the start date
            // is focused again once the form is shown.
            dtStdt.Focus();
        }
    }
}
