/*
 * Lists normal and distribution purchase invoices from PIT for a date range, filtered to either
 * the Local or the Ex-Up state chosen in cmbType, and lets the user move one invoice to the other
 * state. fillGrid builds and runs the query and records which state it listed in listedTypeIndex.
 * The row's Change button confirms, then passes the hidden PIT id to ChangeInvoice, which rewrites
 * F_EXUP on the invoice and its PPT rows. A changed invoice no longer matches the listed state, so
 * reloading the grid removes it from view.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.GridClass;
using GstBilling.DbClass;

namespace GstBilling.DatabaseTools
{
    public partial class fmPurchaseStateChange : Form
    {
        PIT objPit = new PIT();
        PPT objPpt = new PPT();
        FAT objFat = new FAT();
        /// <summary>
        /// Holds the cmbType index at the last fillGrid, 0 for Local and 1 for Ex-Up. ChangeInvoice
        /// uses it rather than the live combo, so the direction matches the list on screen even if
        /// the combo was changed without pressing Show.
        /// </summary>
        int listedTypeIndex = 0;

        public fmPurchaseStateChange()
        {
            InitializeComponent();
            pnlReportBtn.BtnShow.Click += new EventHandler(BtnShow_Click);
            pnlReportBtn.BtnClose.Click += new EventHandler(BtnClose_Click);
        }

        private void fmDeleteBill_Load(object sender, EventArgs e)
        {
            // Setting the index before any query makes Local the default list; the designer adds
            // the items in the order Local, Ex-Up.
            cmbType.SelectedIndex = 0;
            gridColumnDeleteBill();
        }

        private void gridColumnDeleteBill()
        {
            gridDeleteBill.Columns.Add("sl", "Sl.");
            gridDeleteBill.Columns.Add("invNo", "Invoice No.");
            gridDeleteBill.Columns.Add("invDt", "Inv.Date");
            gridDeleteBill.Columns.Add("recDt", "Rec.Date");
            gridDeleteBill.Columns.Add("pname", "Party Name/Address");
            gridDeleteBill.Columns.Add("gstin", "GSTIN");
            gridDeleteBill.Columns.Add("amt", "Amount");
            // The button column sits at index 7, after the seven text columns. It is named
            // "Change" with a capital C, matching the test in the click handler.
            GridClass.clsGridAddColumn.ButtonColumnInsert(gridDeleteBill, 7, "Change");
            gridDeleteBill.Columns.Add("id", "");
            GridClass.clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridDeleteBill, false);
            gridDeleteBill.ReadOnly = true;
            gridDeleteBill.Columns["sl"].Width = 40;
            gridDeleteBill.Columns["invNo"].Width = 100;
            gridDeleteBill.Columns["invDt"].Width = 110;
            gridDeleteBill.Columns["recDt"].Width = 110;
            gridDeleteBill.Columns["pname"].Width = 400;
            gridDeleteBill.Columns["amt"].Width = 90;
            gridDeleteBill.Columns["id"].Visible = false;
            gridDeleteBill.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridDeleteBill.DefaultCellStyle.BackColor = Color.FromArgb(242, 255, 240);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime chkDate = dtEndDt.Value;
            // Only date parts are compared, so a one-day range is allowed; an end date before the
            // start stops here with focus on the end picker.
            if (chkDate.Date < dtStdt.Value.Date)
            {
                this.ShowMessage(@"Please Fill Valid Date.");
                this.dtEndDt.Focus();
                return;
            }

            fillGrid();

        }

        private void fillGrid()
        {
            gridDeleteBill.Rows.Clear();
            // Captured before the query so that listedTypeIndex and the listed rows always
            // describe the same filter.
            listedTypeIndex = cmbType.SelectedIndex;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("SELECT PIT.ID, PIT.INVOICE_NO,CONVERT(VARCHAR(10),PIT.INV_DATE,103) AS INV_DATE,CONVERT(VARCHAR(10),PIT.F_RECDT,103) AS F_RECDT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR,AMS.A_GSTIN,PIT.INV_TOT_AM FROM PIT INNER JOIN AMS ON PIT.AMS_ID = AMS.ID ");
            // Invoices of any other F_BILLTYPE are never listed, so they cannot be changed here.
            sb.Append(" WHERE (PIT.F_BILLTYPE='" + AppClass.clsPitEntryMember.F_BILLTYPE_NORMAL + "' OR PIT.F_BILLTYPE='" + AppClass.clsPitEntryMember.F_BILLTYPE_DISTRIBUTION + "') ");
            // BETWEEN includes both end dates, and the range applies to the invoice date, not the
            // received date.
            sb.Append(" AND PIT.INV_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            sb.Append(" AND PIT.M_ID='" + clsStaticMember.M_ID + "' ");
            // Index 0 lists Local invoices; any other index lists the IGST state, which the combo
            // shows as Ex-Up.
            if (cmbType.SelectedIndex == 0)
            {
                sb.Append(" AND PIT.F_EXUP='" + AppClass.clsPitEntryMember.F_EXUP_LOCAL + "'");
            }
            else
            {
                sb.Append(" AND PIT.F_EXUP='" + AppClass.clsPitEntryMember.F_EXUP_IGST + "'");
            }
            sb.Append(" ORDER BY PIT.ID DESC");

            DataTable tgroup = clsQueryClass.getDataTable(sb.ToString());
            if (tgroup.Rows.Count > 0)
            {
                for (int i = 0; i < tgroup.Rows.Count; i++)
                {
                    var dr = tgroup.Rows[i];
                    gridDeleteBill.Rows.Add();
                    var drow = gridDeleteBill.Rows[gridDeleteBill.Rows.Count - 1];
                    drow.Cells["sl"].Value = i + 1;
                    drow.Cells["invNo"].Value = dr["INVOICE_NO"];
                    drow.Cells["invDt"].Value = dr["INV_DATE"];
                    drow.Cells["recDt"].Value = dr["F_RECDT"];
                    drow.Cells["pname"].Value = dr["ADR"];
                    drow.Cells["gstin"].Value = dr["A_GSTIN"];
                    drow.Cells["amt"].Value = dr["INV_TOT_AM"];
                    drow.Cells["id"].Value = dr["ID"];
                }
                gridDeleteBill.Focus();
            }
            else
            {
                this.ShowMessage(@"There Are No Bill Found Between Date.");

            }
        }

        private void gridDeleteBill_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string colname = gridDeleteBill.Columns[e.ColumnIndex].Name;
            // A header click has RowIndex -1 and is skipped.
            if (colname == "Change" && e.RowIndex >= 0)
            {
                // The id is read before the confirmation box, so it belongs to the row that was
                // clicked.
                int pitId = Convert.ToInt32(gridDeleteBill.Rows[e.RowIndex].Cells["id"].Value);

                DialogResult dr = MessageBox.Show("Are You Sure Want To Change This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    ChangeInvoice(pitId);
                    fillGrid();
                }
            }
        }

        private void ChangeInvoice(int pitId)
        {
            // A list of Ex-Up invoices turns the chosen one Local, and a Local list turns it to
            // IGST.
            if (listedTypeIndex == 1) //Change To Local
            {
                clsQueryClass.ExcuteQuery("UPDATE PIT SET F_EXUP='" + clsPitEntryMember.F_EXUP_LOCAL + "' WHERE ID='" + pitId + "'");
                // PPT rows are matched by PIT_ID, so every line of the invoice gets the same
                // F_EXUP as its header.
                clsQueryClass.ExcuteQuery("UPDATE PPT SET F_EXUP='" + clsPitEntryMember.F_EXUP_LOCAL + "' WHERE PIT_ID='" + pitId + "'");
            }
            else
            {
                clsQueryClass.ExcuteQuery("UPDATE PIT SET F_EXUP='" + clsPitEntryMember.F_EXUP_IGST + "' WHERE ID='" + pitId + "'");
                clsQueryClass.ExcuteQuery("UPDATE PPT SET F_EXUP='" + clsPitEntryMember.F_EXUP_IGST + "' WHERE PIT_ID='" + pitId + "'");
            }

            MessageBox.Show("Invoice Changed Successfully.", "Purchase Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
            fillGrid();
        }
    }
}
