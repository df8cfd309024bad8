/*
 * Lists SBT records for two date ranges side by side, lets the user tick one row in each grid, and
 * copies every SPT row of the ticked "From" record into the ticked "To" record. Both Show buttons
 * go through fillGrid, which rebuilds a grid from a query and inserts a "chk" checkbox column at
 * index 0. The click and value-changed handlers keep at most one row ticked per grid and colour
 * it. btnTransfer_Click reads the ticked IDs, checks that the source has items and the target has
 * none, and then runs a single INSERT ... SELECT; the source rows are left in place.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;
using GstBilling.GridClass;
using System.Drawing;

namespace GstBilling.DatabaseTools
{
    public partial class fmTransferOneBillItemToOtherBill : Form
    {
        public fmTransferOneBillItemToOtherBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shared by both item counts in btnTransfer_Click, so SBT_ID must be set just before each
        /// getTotalItemInBill call.
        /// </summary>
        SPT objSpt = new SPT();
        /// <summary>
        /// Filled by GetSBTDetailByID during a transfer; the target's fields are what get written
        /// into the copied SPT rows.
        /// </summary>
        SBT objSbtFrom = new SBT();
        SBT objSbtTo = new SBT();

        private void fmTransferOneBillItemToOtherBill_Load(object sender, EventArgs e)
        {

        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Clears the columns first, so each Show starts from the query's own columns before the
        /// chk column is inserted again at index 0.
        /// </summary>
        private void fillGrid(DataGridView grid, DateTime stdt, DateTime enddt)
        {
            grid.Columns.Clear();
            // The RIGHT OUTER JOIN keeps SBT rows that have no matching AMS record, and their
            // PARTY cell stays empty; style 103 shows F_DATE as dd/mm/yyyy. BETWEEN includes both
            // end dates.
            DataTable dtbl = DbClass.clsQueryClass.getDataTable("SELECT SBT.ID,SBT.BILL_NO AS [BILL NO.],CONVERT(VARCHAR(10),SBT.F_DATE,103) AS [DATE], AMS.A_NAME AS [PARTY],SBT.BIL_TOT_AM AS [AMOUNT], SBT.CASH_CRDT AS [C/R], SBT.BIL_TAXABL AS [TAXABLE], SBT.F_CANCEL AS [CANCEL], SBT.F_COMP AS [COMP] FROM AMS RIGHT OUTER JOIN SBT ON AMS.ID = SBT.AMS_ID WHERE SBT.F_DATE BETWEEN '" + stdt.Date + "' AND '" + enddt.Date + "'");
            grid.DataSource = dtbl;
            grid.AllowUserToAddRows = false ;
            clsGridDesign.GridDesign_Purchase_FillColumn(grid, false);
            clsGridAddColumn.CheckBoxColumnInsert(grid, 0, "chk", false);
            // Hidden but still read by getSbtIdCheckedRow to find the selected record.
            grid.Columns["ID"].Visible = false;
        }

        private void btnShowFrom_Click(object sender, EventArgs e)
        {
            fillGrid(gridFrom, dtStdtFrom.Value.Date, dtEndDtFrom.Value.Date);
        }

        /// <summary>
        /// Every tick is cleared before the pending checkbox edit is committed, so only the clicked
        /// row stays ticked. A content click on any other cell leaves no row ticked.
        /// </summary>
        private void gridFrom_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            clearGridCheck(gridFrom, "chk");
            gridFrom.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// This also fires for each row that clearGridCheck resets, which turns the previously
        /// ticked row back to white.
        /// </summary>
        private void gridFrom_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (Convert.ToBoolean(gridFrom.Rows[e.RowIndex].Cells["chk"].Value))
            {
                gridFrom.Rows[e.RowIndex].DefaultCellStyle.BackColor = clsColor.GridCheckedRow_2;
            }
            else
            {
                gridFrom.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
        }
        private void clearGridCheck(DataGridView grid, string colName)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                grid.Rows[i].Cells[colName].Value = false;
            }
        }
        /// <summary>
        /// Scans from the top and returns the ID of the first ticked row. Returns 0 when no row is
        /// ticked or the grid is empty, and callers treat 0 as "nothing selected".
        /// </summary>
        private int getSbtIdCheckedRow(DataGridView grid)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (Convert.ToBoolean(grid.Rows[i].Cells["chk"].Value))
                {
                    return Convert.ToInt32(grid.Rows[i].Cells["ID"].Value);
                }
            }
            return 0;
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            int fromID = getSbtIdCheckedRow(gridFrom);
            int toID = getSbtIdCheckedRow(gridTo);
            if (toID == 0)
            {
                MessageBox.Show("Select To Bill.", "Bill Item Transfer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Loads both records so that the target's date, number, company, mode and AMS_ID can
            // be spliced into the insert.
            objSbtFrom.ID = fromID;
            objSbtFrom.GetSBTDetailByID();
            objSbtTo.ID = toID;
            objSbtTo.GetSBTDetailByID();
            objSpt.SBT_ID = fromID;
            int itmCountFrom = objSpt.getTotalItemInBill();
            objSpt.SBT_ID = toID;
            int itmCountTo = objSpt.getTotalItemInBill();
            if (itmCountFrom == 0)
            {
                MessageBox.Show("No Item In From Bill.", "Bill Item Transfer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The target must have no items, so the copied rows are the only items it will hold.
            if (itmCountTo > 0)
            {
                MessageBox.Show("There are item In To Bill.", "Bill Item Transfer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Read once, so every copied row gets the same F_SERIAL value.
            int nextSerial = objSpt.getNextSerial();
            // A positive AMS_ID is written as a value; otherwise, including 0, the column gets SQL
            // NULL instead of a quoted value.
            if (objSbtTo.AMS_ID.HasValue && objSbtTo.AMS_ID.Value > 0)
            {
                // Item fields such as PMS_ID, quantities, rates and GST amounts are copied
                // unchanged. F_DATE, SBT_ID, F_SERIAL, F_STTYPE (taken from F_COMP), CASH_CRDT,
                // BILL_NO and AMS_ID come from the target record.
                clsQueryClass.ExcuteQuery("INSERT INTO SPT(F_DATE, SBT_ID, PMS_ID, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, F_SERIAL, F_STTYPE, CASH_CRDT, F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE, BILL_NO, AMS_ID) SELECT '" + objSbtTo.F_DATE + "', '" + objSbtTo.ID + "', PMS_ID, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, '" + nextSerial + "', '" + objSbtTo.F_COMP + "', '" + objSbtTo.CASH_CRDT + "', F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE, '" + objSbtTo.BILL_NO + "', '" + objSbtTo.AMS_ID + "' FROM SPT WHERE SBT_ID='" + fromID + "'");
            }
            else
            {
                clsQueryClass.ExcuteQuery("INSERT INTO SPT(F_DATE, SBT_ID, PMS_ID, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, F_SERIAL, F_STTYPE, CASH_CRDT, F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE, BILL_NO, AMS_ID) SELECT '" + objSbtTo.F_DATE + "', '" + objSbtTo.ID + "', PMS_ID, BAT_NO, S_QNT, F_QNT, AMOUNT, F_DISC, F_DISC2, F_DISC3, F_RATE, F_MRP, '" + nextSerial + "', '" + objSbtTo.F_COMP + "', '" + objSbtTo.CASH_CRDT + "', F_EXPDT, F_RECSTO, F_WHATTODO, F_NETP, F_BILLTYPE, F_BOX, F_PTR, F_ACD, F_RCD, S_QNT1, F_HSN, F_CGSTRATE, F_CGSTAMT, F_CGST, F_SGSTRATE, F_SGSTAMT, F_SGST, F_IGSTRATE, F_IGSTAMT, F_IGST, F_CESSAMT, F_CESSRATE, '" + objSbtTo.BILL_NO + "', NULL FROM SPT WHERE SBT_ID='" + fromID + "'");
            }
            MessageBox.Show("Successfull.", "Bill Item Transfer", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Only the ticks are reset; neither grid is reloaded.
            clearGridCheck(gridFrom, "chk");
            clearGridCheck(gridTo, "chk");
        }

        /// <summary>
        /// Same single-tick rule as gridFrom_CellContentClick.
        /// </summary>
        private void gridTo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            clearGridCheck(gridTo, "chk");
            gridTo.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void gridTo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (Convert.ToBoolean(gridTo.Rows[e.RowIndex].Cells["chk"].Value))
            {
                gridTo.Rows[e.RowIndex].DefaultCellStyle.BackColor = clsColor.GridCheckedRow_2;
            }
            else
            {
                gridTo.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
        }

        private void btnShowTo_Click(object sender, EventArgs e)
        {
            fillGrid(gridTo, dtStDtTo.Value.Date, dtEndDtTo.Value.Date);
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }
    }
}
