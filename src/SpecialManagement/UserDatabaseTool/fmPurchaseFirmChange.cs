/*
 * Lists one firm's purchase invoices within a date range and moves a selected invoice to another
 * firm. On Shown, if there is more than one firm, a picker overlay disables the grid and search
 * panel; when it hides, its firm id and type are stored and the target combo is filled with every
 * other firm. fillGrid queries PIT joined to AMS for that firm and date range. F3 or a
 * double-click opens the change panel, and Change confirms, then calls ChangeInvoice to rewrite
 * the firm and type on the PIT, PPT and FAT rows before reloading the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GstBilling.GridClass;
using GstBilling.AppClass;
using GstBilling.DbClass;
namespace GstBilling.SpecialManagement.UserDatabaseTool
{
    public partial class fmPurchaseFirmChange : Form
    {
        /// <summary>
        /// Holds the value getFirmSttype returns for BNAME_ID and is always set alongside it,
        /// either from the picker or from the single-firm branch in Shown.
        /// </summary>
        public char F_COMP { get; set; }
        /// <summary>
        /// Selected firm id. It filters the grid query and is removed from the target-firm combo.
        /// </summary>
        public Int32 BNAME_ID { get; set; }
        UserCustomControl.ucFormHeaderPanel ucHeader;
        /// <summary>
        /// Created only in Shown when dtFirmMain has more than one row, so it stays null for a
        /// single firm.
        /// </summary>
        UserCustomControl.ucFirmSelectSingle ucFirmList;
        /// <summary>
        /// Reused by every ChangeInvoice call, which loads it by id to read the invoice's stored
        /// party, date and number.
        /// </summary>
        PIT objPit = new PIT();
        public fmPurchaseFirmChange()
        {
            InitializeComponent();
            // Added after InitializeComponent. Its title later gets the chosen firm name appended
            // in brackets.
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Purchase Firm Change";
        }
        #region EVENTS

        /// <summary>
        /// Hiding the picker is the signal that a firm was chosen, so only the Visible == false
        /// transition is handled.
        /// </summary>
        void ucFirmList_VisibleChanged(object sender, EventArgs e)
        {
            if (ucFirmList.Visible == false)
            {
                dtStdt.Focus();
                BNAME_ID = ucFirmList.BNAME_ID;
                F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                ucHeader.LblTitle.Text = ucHeader.LblTitle.Text + " (" + ucFirmList.FIRM_NAME + ")";
                this.Enable(true);
                dtStdt.Focus();
                // Bound only now because the list must exclude BNAME_ID, which is not known until
                // this point.
                bindFirmToChangeCmb();
            }
        }

        /// <summary>
        /// DESCRIPTION          :   THIS FUNCTION WILL BIND FIRM TO CHANGE
        /// </summary>
        private void bindFirmToChangeCmb()
        {
            DataTable dtTemp = new DataTable();
            // Works on a copy so the shared static table keeps every firm.
            dtTemp = clsStaticMember.dtFirmNameIdOnlyAllFirm.Copy();
            // Walks backwards because Delete removes Added rows from the collection, and a forward
            // index would skip the row after each removal. For example, with IDs 1, 2, 3 and
            // BNAME_ID 2, the combo lists 1 and 3.
            for (int i = dtTemp.Rows.Count - 1; i >= 0; i--)
            {
                if (dtTemp.Rows[i]["ID"].ToString() == BNAME_ID.ToString())
                {
                    dtTemp.Rows[i].Delete();
                }
            }
            // Members are set before DataSource so the binding picks them up immediately.
            cmbFirmToChange.ValueMember = "ID";
            cmbFirmToChange.DisplayMember = "N_NAME";
            cmbFirmToChange.DataSource = dtTemp;
        }

        private void fmDeleteBill_Load(object sender, EventArgs e)
        {
            // The change panel stays hidden until a row is chosen via F3 or a double-click.
            pnlFirmToChange.Hide();
            gridColumnDeleteBill();
        }

        private void gridColumnDeleteBill()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("invNo", "Invoice No.");
            gridMain.Columns.Add("invDt", "Inv.Date");
            gridMain.Columns.Add("recDt", "Rec.Date");
            gridMain.Columns.Add("pname", "Party Name/Address");
            gridMain.Columns.Add("gstin", "GSTIN");
            gridMain.Columns.Add("amt", "Amount");
            // Hidden column that carries PIT.ID, the key ChangeInvoice works from.
            gridMain.Columns.Add("id", "");
            clsGridDesign.GridDesignReportWithoudBorder_LowFont(gridMain, false);
            gridMain.ReadOnly = true;
            gridMain.Columns["sl"].Width = 40;
            gridMain.Columns["invNo"].Width = 130;
            gridMain.Columns["invDt"].Width = 110;
            gridMain.Columns["recDt"].Width = 110;
            gridMain.Columns["pname"].Width = 300;
            gridMain.Columns["gstin"].Width = 180;
            gridMain.Columns["amt"].Width = 100;
            gridMain.Columns["id"].Visible = false;
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["amt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.DefaultCellStyle.BackColor = Color.FromArgb(242, 255, 240);
            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridMain.MultiSelect = false;
            gridMain.RowPrePaint += grid_RowPrePaint;
            gridMain.DefaultCellStyle.SelectionBackColor = clsColor.CcEditingBackClr;
            gridMain.DefaultCellStyle.SelectionForeColor = clsColor.CcEditingForeClr;
            gridMain.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            gridMain.Columns["pname"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        private void grid_RowPrePaint(Object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Strips the focus rectangle from each row's painting.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            DateTime endDt = dtEndDt.Value;
            // Compares date parts only, so an equal start and end date is accepted.
            if (endDt.Date < dtStdt.Value.Date)
            {
                this.ShowMessage("Please Fill Valid Date.");
                dtEndDt.Focus();
                return;
            }
            fillGrid();
        }

        private void fillGrid()
        {
            // Cleared first so repeated reloads, including the one after each change, do not
            // duplicate rows.
            gridMain.Rows.Clear();
            StringBuilder strbr = new StringBuilder();
            strbr.Append("SELECT PIT.ID, PIT.INVOICE_NO,CONVERT(VARCHAR(10),PIT.INV_DATE,103) AS INV_DATE,CONVERT(VARCHAR(10),PIT.F_RECDT,103) AS F_RECDT,(AMS.A_NAME+', '+AMS.A_ADR) AS ADR,AMS.A_GSTIN,PIT.INV_TOT_AM FROM PIT INNER JOIN AMS ON PIT.AMS_ID = AMS.ID ");
            // Restricts the list to normal or distribution bill types.
            strbr.Append(" WHERE (PIT.F_BILLTYPE='" + clsPitEntryMember.F_BILLTYPE_NORMAL + "' OR PIT.F_BILLTYPE='" + clsPitEntryMember.F_BILLTYPE_DISTRIBUTION + "') ");
            // BETWEEN is inclusive at both ends, so invoices on either boundary date are included.
            strbr.Append(" AND PIT.INV_DATE BETWEEN '" + dtStdt.Value.Date + "' AND '" + dtEndDt.Value.Date + "'");
            strbr.Append(" AND PIT.M_ID='" + clsStaticMember.M_ID + "' ");
            strbr.Append(" AND PIT.BNAME_ID='" + BNAME_ID + "' ");
            // Newest id first, and the Sl. column numbers rows 1, 2, … in that order.
            strbr.Append(" ORDER BY PIT.ID DESC");
            DataTable dt = clsQueryClass.getDataTable(strbr.ToString());
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    gridMain.Rows.Add();
                    DataGridViewRow gvr = gridMain.Rows[gridMain.Rows.Count - 1];
                    gvr.Cells["sl"].Value = i + 1;
                    gvr.Cells["invNo"].Value = dr["INVOICE_NO"];
                    gvr.Cells["invDt"].Value = dr["INV_DATE"];
                    gvr.Cells["recDt"].Value = dr["F_RECDT"];
                    gvr.Cells["pname"].Value = dr["ADR"];
                    gvr.Cells["gstin"].Value = dr["A_GSTIN"];
                    gvr.Cells["amt"].Value = dr["INV_TOT_AM"];
                    gvr.Cells["id"].Value = dr["ID"];

                }
                gridMain.Focus();
                // Locks the search panel while results are shown. Pressing Escape in the grid
                // unlocks it.
                pnlSearch.Enable(false);
            }
            else
            {
                this.ShowMessage("There Are No Bill Found Between Date...");
                dtStdt.Focus();
            }
        }

        private void gridDeleteBill_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            String columnName = gridMain.Columns[e.ColumnIndex].Name;
            if (columnName == "Change" && e.RowIndex >= 0)
            {
                Int32 pitId = Convert.ToInt32(gridMain.Rows[e.RowIndex].Cells["id"].Value);
                DialogResult dr = MessageBox.Show("Are You Sure Want To Change This Bill?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    ChangeInvoice(pitId, Convert.ToInt32(cmbFirmToChange.SelectedValue));
                    fillGrid();
                }
            }
        }

        /// <summary>
        /// Loads the invoice before any update because the FAT match uses its stored AMS_ID,
        /// invoice date and invoice number. The target firm's type is written to PIT.F_STTYPE, to
        /// every PPT row with that PIT_ID, and to FAT.F_COMP on cash or credit purchase entries.
        /// Single quotes in the invoice number are doubled for the SQL literal.
        /// </summary>
        private void ChangeInvoice(Int32 pitId, Int32 changeBnameId)
        {
            char sttype = clsStaticMember.getFirmSttype(changeBnameId);
            objPit.ID = pitId;
            objPit.GetPITDetailByID();
            clsQueryClass.ExcuteQuery("UPDATE PIT SET BNAME_ID='" + changeBnameId + "', F_STTYPE='"+ sttype +"' WHERE ID='" + pitId + "'");
            clsQueryClass.ExcuteQuery("UPDATE PPT SET F_STTYPE='" + sttype + "' WHERE PIT_ID='" + pitId + "'");
            clsQueryClass.ExcuteQuery("UPDATE FAT SET F_COMP='" + sttype + "' WHERE V_NO='" + objPit.AMS_ID + "' AND F_BDATE='" + objPit.INV_DATE.Date + "' AND F_BILLNO='" + Convert.ToString(objPit.INVOICE_NO).Replace("'", "''") + "' AND (ENTRY='" + clsFatStaticMember.CASH_PURCHASE + "' OR ENTRY='" + clsFatStaticMember.CREDIT_PURCHASE + "')");
            // Reloading drops the moved invoice from view, since the grid only shows rows whose
            // BNAME_ID is the current firm.
            fillGrid();
        }

        /// <summary>
        /// Wired to the Show button by the designer, and it calls fillGrid directly.
        /// </summary>
        private void btnShow_Click_1(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void fmPurchaseFirmChange_Shown(object sender, EventArgs e)
        {
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                gridMain.Enable(false);
                pnlSearch.Enable(false);
                ucFirmList = new UserCustomControl.ucFirmSelectSingle();
                // Centres the picker on the form.
                ucFirmList.Location = new Point((this.Width - ucFirmList.Width) / 2, (this.Height - ucFirmList.Height) / 2);
                this.Controls.Add(ucFirmList);
                ucFirmList.Show();
                ucFirmList.BringToFront();
                ucFirmList.Focus();
                // The handler only reacts once Visible turns false, which happens after the user
                // picks a firm.
                ucFirmList.VisibleChanged += new EventHandler(ucFirmList_VisibleChanged);
            }
            else
            {
                BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_COMP = clsStaticMember.getFirmSttype(BNAME_ID);
                dtStdt.Focus();
            }
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns control to the date fields, and F3 opens the change panel for the
            // current row.
            if (e.KeyCode == Keys.Escape)
            {
                pnlSearch.Enable(true);
                dtStdt.Focus();
            }
            else if(e.KeyCode == Keys.F3)
            {
                // The grid is disabled while the panel is open. The form-level Escape handler
                // re-enables it.
                gridMain.Enable(false);
                pnlFirmToChange.Show();
                pnlFirmToChange.Enable(true);
                pnlFirmToChange.BringToFront();
                cmbFirmToChange.Focus();
            }
        }

        private void btnShow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                dtStdt.Focus();
            }
        }

        private void dtEndDt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                dtStdt.Focus();
            }
        }

        /// <summary>
        /// Escape on the end date or the Show button returns here, so a second Escape on the start
        /// date closes the form.
        /// </summary>
        private void dtStdt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// KeyPreview is on, so this sees Escape before the focused control. It acts only while the
        /// change panel is visible.
        /// </summary>
        private void fmPurchaseFirmChange_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
                if (pnlFirmToChange.Visible)
                {
                    pnlFirmToChange.Hide();
                    gridMain.Enable(true);
                    gridMain.Focus();
                }
            }
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when no target firm is selected, so focus goes back to the
            // combo.
            if (cmbFirmToChange.SelectedValue != null)
            {
                // With no current row there is no invoice id to change.
                if (gridMain.CurrentRow == null)
                {
                    return;
                }
                DialogResult dr = MessageBox.Show("Are You Sure Want To Change Firm Of Selcted Invoice?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    // ChangeInvoice reloads the grid itself, so only the grid state and the panel
                    // need restoring here.
                    ChangeInvoice(Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value), Convert.ToInt32(cmbFirmToChange.SelectedValue));
                    gridMain.Enable(true);
                    gridMain.Focus();
                    pnlFirmToChange.Hide();
                }
            }
            else
            {
                cmbFirmToChange.Focus();
            }
        }

        /// <summary>
        /// Same as F3: it opens the change panel for gridMain.CurrentRow rather than for the
        /// clicked point.
        /// </summary>
        private void gridMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            gridMain.Enable(false);
            pnlFirmToChange.Show();
            pnlFirmToChange.Enable(true);
            pnlFirmToChange.BringToFront();
            cmbFirmToChange.Focus();
        }
    }
}
