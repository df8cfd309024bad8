/*
 * Finds PPT rows whose stored expiry is not in month/two-digit-year form, shows them in an unbound
 * grid and writes each corrected expiry back by row ID. The grid's columns are built on load, but
 * rows appear only when Show is pressed. Editing runs in event order: CellBeginEdit colours the
 * cell, CellValidating refuses a value that does not parse as MM/yy, and CellEndEdit recolours the
 * cell and issues the UPDATE. Only the "exp" column is editable, and the hidden "ID" column
 * carries the key for the update.
 */
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.UserCustomControl;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GstBilling.DatabaseTools
{
    public partial class fmPurchaseWrongExpiryCorrection : Form
    {
        /// <summary>
        /// Header panel created in code and added after InitializeComponent, so it sits on top of
        /// the designer controls.
        /// </summary>
        ucFormHeaderPanel pnlTitle;
        public fmPurchaseWrongExpiryCorrection()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Purchase Wrong Expiry Correction";
        }

        private void fmSaleBillPartyVsTaxSaleInv_Load(object sender, EventArgs e)
        {
            gridCol();
        }

        /// <summary>
        /// Builds the eight fixed columns that fillGrid fills by name; "exp" is the only column
        /// left editable, and the shaded read-only columns set it apart visually.
        /// </summary>
        private void gridCol()
        {   
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("recDt", "Recive Date");
            gridMain.Columns.Add("batNo", "Batch No.");
            gridMain.Columns.Add("mrp", "M.R.P.");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("ID", "ID");

            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;
            gridMain.Columns["sl"].Width = 60;
            gridMain.Columns["pname"].Width = 250;
            gridMain.Columns["pck"].Width = 100;
            gridMain.Columns["recDt"].Width = 130;
            gridMain.Columns["batNo"].Width = 120;
            gridMain.Columns["mrp"].Width = 100;
            gridMain.Columns["exp"].Width = 90;
            gridMain.Columns["ID"].Visible = false;

            gridMain.Columns["sl"].ReadOnly = true;
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["pck"].ReadOnly = true;
            gridMain.Columns["recDt"].ReadOnly = true;
            gridMain.Columns["batNo"].ReadOnly = true;
            gridMain.Columns["mrp"].ReadOnly = true;

            gridMain.Columns["sl"].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.Columns["pname"].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.Columns["pck"].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.Columns["recDt"].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.Columns["batNo"].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            gridMain.Columns["mrp"].DefaultCellStyle.BackColor = Color.WhiteSmoke;

            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["mrp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            ((DataGridViewTextBoxColumn)gridMain.Columns["exp"]).MaxInputLength = 5;
        }

        /// <summary>
        /// Re-queries the whole PPT table on every Show press and lists only the rows whose expiry
        /// fails the pattern below; Rows.Clear first drops any previous listing.
        /// </summary>
        private void fillGrid()
        {
            gridMain.Rows.Clear();
            // CONVERT style 106 gives day, month abbreviation and year separated by spaces;
            // REPLACE turns the spaces into hyphens for display.
            DataTable dt = clsQueryClass.getDataTable("SELECT ID,P_NAME,P_PACKING,REPLACE(CONVERT(CHAR(15), F_RECDT, 106),' ','-') AS F_RECDT,BAT_NO,F_MRP,F_EXPDT FROM PPT ORDER BY P_NAME");
            // The message appears only when PPT has no rows at all; when rows exist but every
            // expiry is valid, the grid just stays empty.
            if (dt.Rows.Count > 0)
            {
                gridMain.Focus();
                foreach (DataRow dr in dt.Rows)
                {
                    // Accepts a month 01 to 12, an optional slash and two year digits, so both
                    // "03/25" and "0325" count as valid and are skipped, while "13/25" or "3/25"
                    // is listed.
                    Regex m_ExpiryDatePattern = new Regex(@"^(0[1-9]|1[0-2])\/?([0-9]{2})$");
                    // A DBNull expiry becomes an empty string through ToString, fails the pattern,
                    // and so the row is listed as well.
                    if (dr["F_EXPDT"] == null || !m_ExpiryDatePattern.IsMatch(dr["F_EXPDT"].ToString()))
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow dgRow = gridMain.Rows[gridMain.Rows.Count - 1];
                        // The serial number follows the grid's own row index, so listed rows are
                        // numbered 1, 2, 3 with no gaps even though valid rows are skipped.
                        dgRow.Cells["sl"].Value = dgRow.Index + 1;
                        dgRow.Cells["pname"].Value = dr["P_NAME"];
                        dgRow.Cells["pck"].Value = dr["P_PACKING"];
                        dgRow.Cells["recDt"].Value = dr["F_RECDT"];
                        dgRow.Cells["batNo"].Value = dr["BAT_NO"];
                        dgRow.Cells["mrp"].Value = dr["F_MRP"];
                        dgRow.Cells["exp"].Value = dr["F_EXPDT"];
                        dgRow.Cells["ID"].Value = dr["ID"];
                    }
                }
            }
            else
            {
                MessageBox.Show("Sorry No Wrong Expiry Item Found.", "Purchase Wrong Expiry Correction", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void btnPptMfdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                tb.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }

        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dr = gridMain.CurrentRow;
            if (dr != null)
            {
                // Marks the edited cell with the finished-edit colour, replacing the editing
                // colour set in CellBeginEdit.
                dr.Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
                if (gridMain.CurrentCell.OwningColumn.Name == "exp" && dr.Cells["exp"].Value != null)
                {
                    // Updates one row by its ID with the quote-doubled text of the cell;
                    // CellValidating has already refused an unparsable value before the edit can
                    // end.
                    clsQueryClass.ExcuteQuery("UPDATE PPT SET F_EXPDT='" + Convert.ToString(dr.Cells["exp"].Value).Replace("'", "''") + "' WHERE ID='" + Convert.ToString(dr.Cells["ID"].Value).Replace("'", "''") + "' ");
                }
            }
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Runs before CellEndEdit, so cancelling here keeps the user in the cell and stops the
        /// UPDATE for a bad value.
        /// </summary>
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewRow dgRow = gridMain.CurrentRow;
            if (dgRow == null)
                return;
            // The check reads EditedFormattedValue, the text being typed, because Value still
            // holds the old committed content until validation passes.
            if (gridMain.CurrentCell.IsInEditMode && gridMain.CurrentCell.OwningColumn.Name == "exp" && dgRow.Cells["exp"].Value != null)
            {
                var CellValue = dgRow.Cells["exp"].EditedFormattedValue.ToString().Trim();
                // A lone "/" skips the format check and is let through as it stands.
                if (CellValue != "/")
                {
                    DateTime dtValue;
                    // Exact MM/yy parsing under the invariant culture accepts "03/25" but rejects
                    // "13/25" (month out of range) and "0325" (no slash), which the display
                    // pattern in fillGrid would have treated as valid.
                    Boolean isDigit = DateTime.TryParseExact(CellValue, "MM/yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue);
                    if (!isDigit)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
                    }
                }
            }
        }

        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
        }
    }
}
