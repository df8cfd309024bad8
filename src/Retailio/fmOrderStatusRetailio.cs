/*
 * Lists orders from one third-party provider between two picked dates and lets the user set each
 * order's status from button columns in the grid. The constructor wires the report buttons, and
 * Load builds the columns that fillGrid writes into, so the columns must exist before Show is
 * clicked. fillGrid and the cell-click handler share the single objOrd instance. A status button
 * writes the new status through it and then reloads the whole grid.
 */
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.GridClass;
using GstBilling.Retailio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using clsGridAddColumn = GstBilling.GridClass.clsGridAddColumn;

namespace GstBilling.Retailio
{
    public partial class fmOrderStatusRetailio : Form
    {
        /// <summary>
        /// The header panel is created here rather than in the designer code, so it is added after
        /// InitializeComponent has laid out the other controls.
        /// </summary>
        public fmOrderStatusRetailio()
        {
            InitializeComponent();
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Order Status Update(Retailio)";
            pnlReportBtn.BtnPrint.Click += BtnPrint_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;
            pnlReportBtn.BtnShow.Click += BtnShow_Click;
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
        }
       
        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// Rebuilds the grid from scratch on each call, so rows never pile up across Show clicks or
        /// status updates. The provider and date range are stored on objOrd before the query, and
        /// they stay there for later update calls.
        /// </summary>
        void fillGrid()
        {
            gridMain.Rows.Clear();
          
            objOrd.PROVIDER = EntryStaticMember.clsThirdPartyPvder.RETAILIO;
            // Only the date part of each picker is used, so any time of day carried in the
            // control's value is dropped.
            objOrd.F_DATE = dtStdt.Value.Date;
            objOrd.ENDDT = dtEndDt.Value.Date;
            DataTable orderList = objOrd.getOrderListByProviderBetweenDate();

            if (orderList.Rows.Count > 0)
            {
                for (int i = 0; i < orderList.Rows.Count; i++)
                {
                    DataRow row = orderList.Rows[i];
                    gridMain.Rows.Add();
                    DataGridViewRow rw = gridMain.Rows[gridMain.Rows.Count - 1];
                    // The serial number is the row's 1-based position, so the first order shows 1.
                    rw.Cells["sl"].Value = i + 1;
                    rw.Cells["ordno"].Value = row["ORD_NO"];
                    rw.Cells["date"].Value = row["F_DATE"];
                    rw.Cells["status"].Value = row["STATUS"];
                    rw.Cells["aname"].Value = row["A_NAME"];
                    rw.Cells["amsId"].Value = row["AMS_ID"];
                    rw.Cells["Remark"].Value = row["REMARK"];
                    // The comparison ignores case, so "Failed" and "FAILED" both turn the row
                    // pink.
                    if (row["STATUS"].ToString().ToLower() == "failed")
                    {
                        rw.DefaultCellStyle.BackColor = Color.LightPink;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Sorry, No Data Found.", "Order List", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Six text columns fill indices 0 to 5, and the three status buttons are inserted at 6, 7
        /// and 8. That puts the hidden amsId column at 9. The click handler finds the buttons by
        /// column name, so their names must match the strings tested there.
        /// </summary>
        private void gridCol()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("ordno", "Order No.");
            gridMain.Columns.Add("date", "Date/Time");
            gridMain.Columns.Add("status", "Status");
            gridMain.Columns.Add("aname", "Party");            
            // Remark is left editable, so a remark typed in a row is sent with the next status
            // update for that row.
            gridMain.Columns.Add("Remark", "Remark");
            clsGridAddColumn.ButtonColumnInsert(gridMain, 6, "Failed");
            clsGridAddColumn.ButtonColumnInsert(gridMain, 7, "Dispatched");
            clsGridAddColumn.ButtonColumnInsert(gridMain, 8, "Delivered");
            
            gridMain.Columns.Add("amsId", "amsId");

            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["ordno"].Width = 110;
            gridMain.Columns["date"].Width = 160;
            gridMain.Columns["status"].Width = 100;
            gridMain.Columns["aname"].Width = 310;            
            gridMain.Columns["Failed"].Width = 70;            

            gridMain.Columns["sl"].ReadOnly = true;
            gridMain.Columns["ordno"].ReadOnly = true;
            gridMain.Columns["date"].ReadOnly = true;
            gridMain.Columns["status"].ReadOnly = true;
            gridMain.Columns["aname"].ReadOnly = true;

            gridMain.AllowUserToAddRows = false;

            // The amsId column stays hidden but holds the value that the click handler converts to
            // an int for each update.
            gridMain.Columns["amsId"].Visible = false;

            clsGridDesign.GridDesign_Purchase(gridMain, false);
        }

        private void fmOrderList_Load(object sender, EventArgs e)
        {
            gridCol();          
        }

        /// <summary>
        /// Shared by query and update calls, so any property set on it persists until it is
        /// overwritten.
        /// </summary>
        DbClass.EORDER objOrd = new DbClass.EORDER();
        private void fmOrderList_KeyDown(object sender, KeyEventArgs e)
        {            
        }

        private void gridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var Grid = (DataGridView)sender;
            // RowIndex is -1 for the header row, so header clicks and clicks in non-button columns
            // are ignored.
            if ((Grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn) && e.RowIndex >= 0)
            {
                var btnName = gridMain.CurrentCell.OwningColumn.Name;

                var row = gridMain.Rows[e.RowIndex];
                objOrd.ORD_NO = row.Cells["ordno"].Value.ToString();
                objOrd.AMS_ID = Convert.ToInt32(row.Cells["amsId"].Value);
                // An empty remark cell has a null value and is sent as an empty string.
                objOrd.REMARK = row.Cells["Remark"].Value == null ? "" : row.Cells["Remark"].Value.ToString();
                // The three flags are cleared on every click because objOrd is reused and would
                // otherwise keep the values from an earlier update.
                objOrd.IS_FAIL_ONL = false;
                objOrd.IS_DISP_ONL = false;
                objOrd.IS_DELV_ONL = false;
                if (btnName == "Failed")
                {
                    objOrd.STATUS = "Failed";
                    row.Cells["status"].Value = "Failed";
                    objOrd.updateStatusWithoutSbtId();
                    
                }
                else if (btnName == "Dispatched")
                {
                    objOrd.STATUS = "Dispatched";
                    row.Cells["status"].Value = "Dispatched";
                    objOrd.updateStatusWithoutSbtId();
                }
                else if (btnName == "Delivered")
                {
                    objOrd.STATUS = "Delivered";
                    row.Cells["status"].Value = "Delivered";
                    objOrd.updateStatusWithoutSbtId();
                }
                // Reloading replaces the locally changed status cell with whatever the query now
                // returns.
                fillGrid();
            }
        }
    }
}
