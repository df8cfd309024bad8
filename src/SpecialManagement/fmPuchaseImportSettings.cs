/*
 * Edits one named purchase-import layout (a style): its header, item and footer marker characters,
 * its invoice, party and date positions, its date format, two flags, and a grid that maps each
 * import column to a file position. Load builds the grid and fills it with the static column list.
 * Typing a style name that already exists opens the exists panel, whose buttons load the saved
 * rows into the form or delete them. Save deletes every row for the style and writes one row per
 * grid line through the shared objPurImp. The grid shows positions 1-based, while stored positions
 * are 0-based.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GstBilling.AppClass;
using System.ComponentModel;
using GstBilling.DbClass;
using GstBilling.CustomControl;

namespace GstBilling.SpecialManagement
{
    public partial class fmPuchaseImportSettings : Form
    {
        UserCustomControl.ucFormHeaderPanel ucHeader;
        UserCustomControl.ucAlreadyExitsCommanPnl ucAlreadyExitsPnl;
        TextBox editBox;
        /// <summary>
        /// One shared data object whose properties serve as parameters for every database call;
        /// each method sets COMP_CODE itself before calling, because other handlers may have
        /// changed it.
        /// </summary>
        PURIMPITEM objPurImp = new PURIMPITEM();

        /// <summary>
        /// The header and the exists panel are built here in code. The panel is centred from the
        /// form size at this moment and stays hidden until Validating finds an existing style.
        /// </summary>
        public fmPuchaseImportSettings()
        {
            InitializeComponent();

            #region ucHeader
            ucHeader = new UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Purchase Import Settings";
            #endregion

            #region IUcAlreadyExist
            ucAlreadyExitsPnl = new UserCustomControl.ucAlreadyExitsCommanPnl();
            ucAlreadyExitsPnl.Title = "Given Style No Already Exits. Choose Any On Option";
            ucAlreadyExitsPnl.Location = new System.Drawing.Point((this.Width - ucAlreadyExitsPnl.Width) / 2, (this.Height - ucAlreadyExitsPnl.Height) / 2);
            this.Controls.Add(ucAlreadyExitsPnl);
            ucAlreadyExitsPnl.Hide();
            ucAlreadyExitsPnl.BtnCorrect.Click += new EventHandler(BtnCorrect_Click);
            ucAlreadyExitsPnl.BtnDelete.Click += new EventHandler(BtnDelete_Click);
            ucAlreadyExitsPnl.BtnClose.Click += new EventHandler(ucModifyBtnClose_Click);
            ucAlreadyExitsPnl.VisibleChanged += new EventHandler(ucAlreadyExitsPnl_VisibleChanged);
            #endregion

            #region Button Event
            ucSavePanel11.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePanel11.BtnClose.Click += new EventHandler(BtnClose_Click);
            #endregion

            #region Datasource Bind
            // Loads the saved style names into the style box's autocomplete list.
            bindStyleName();
            #endregion
        }

        #region IUcAlreadyExist
        /// <summary>
        /// While the exists panel is visible the form is disabled and the panel is then enabled
        /// again, so only the panel's buttons respond; the order of the two calls matters.
        /// </summary>
        void ucAlreadyExitsPnl_VisibleChanged(object sender, EventArgs e)
        {
            if (ucAlreadyExitsPnl.Visible)
            {
                this.Enable(false);
                ucAlreadyExitsPnl.Enable(true);
            }
            else
            {
                this.Enable(true);
            }
        }

        /// <summary>
        /// Deletes the rows of the style named in the text box, then clears the form and reloads
        /// the autocomplete list so the deleted name no longer appears.
        /// </summary>
        void BtnDelete_Click(object sender, EventArgs e)
        {
            deleteSetting();
            txtStyleName.Focus();
            ucAlreadyExitsPnl.Hide();
            clearTxt();
            bindStyleName();
        }

        /// <summary>
        /// Relies on COMP_CODE having been set in Validating. Header fields come from the first
        /// row, since memberValSet writes the same header values on every row of a style.
        /// </summary>
        void BtnCorrect_Click(object sender, EventArgs e)
        {
            DataTable i = objPurImp.SelectAllPURIMPITEM_ByCompanyCode();

            #region txt setting
            DataRow dr1 = i.Rows[0];
            txtHeadChar.Text = dr1["HEAD_CHAR"].ToString();
            txtFooterChar.Text = dr1["FOOT_CHAR"].ToString();
            txtItemChar.Text = dr1["ITEM_CHAR"].ToString();
            txtInvNoIndex.Text = dr1["INV_INDX"].ToString();
            txtPartyCodeIndex.Text = dr1["PARTY_CODE_INDX"].ToString();
            txtInvDateIndex.Text = dr1["INV_DT_INDX"].ToString();
            txtRecDateIndex.Text = dr1["REC_DT_INDX"].ToString();
            txtDateFormat.Text = dr1["DTFORMAT"].ToString();
            chkDealTreat.Checked = Convert.ToBoolean(dr1["IS_DEAL_QNT"]);
            chkFileWithColumnName.Checked = Convert.ToBoolean(dr1["IS_FILE_WITH_COL_NM"]);
            #endregion

            #region Grid setting
            // Rows whose INDX is null are skipped, so those grid rows keep the index that
            // gridFill_Static put there.
            for (int j = 0; j < i.Rows.Count; j++)
            {
                DataRow dr = i.Rows[j];
                if (dr["INDX"]!=System.DBNull.Value)
                    setValueToGrid(dr);
            }
            #endregion

            gridMain.Focus();
            ucAlreadyExitsPnl.Hide();
        }

        /// <summary>
        /// Finds the grid row whose hidden colName equals the stored COL and writes the stored
        /// 0-based INDX as a 1-based index, e.g. INDX 2 shows as 3, with the letter form beside it.
        /// Only the first match is updated.
        /// </summary>
        void setValueToGrid(DataRow dr)
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow gridRow = gridMain.Rows[i];
                if (gridRow.Cells["colName"].Value.ToString() == dr["COL"].ToString())
                {
                    gridRow.Cells["index"].Value = Convert.ToInt32(dr["INDX"]) + 1;
                    gridRow.Cells["indexAlpha"].Value = clsAlphabetToNumber.GetExcelColumnName(Convert.ToInt32(gridRow.Cells["index"].Value));
                    return;
                }
            }
        }

        /// <summary>
        /// Dismisses the exists panel without loading or deleting anything and returns focus to the
        /// style box.
        /// </summary>
        void ucModifyBtnClose_Click(object sender, EventArgs e)
        {
            txtStyleName.Focus();
            ucAlreadyExitsPnl.Hide();
        }
        #endregion

        /// <summary>
        /// Removes all grid columns and rows and rebuilds them with gridColumn and gridFill_Static,
        /// giving the same grid as a fresh Load.
        /// </summary>
        void clearTxt()
        {
            #region main clear
            chkFileWithColumnName.Checked = false;
            chkDealTreat.Checked = false;
            foreach (Control ctrl in groupBox1.Controls)
            {
                if (ctrl is TextBox)
                {
                    ctrl.Text = "";
                }
            }
            gridMain.Rows.Clear();
            gridMain.Columns.Clear();
            gridColumn();
            gridFill_Static();
            gridMain.CurrentCell = null;
            gridMain.ClearSelection();
            txtStyleName.Focus();
            #endregion
        }

        /// <summary>
        /// Creates a new autocomplete helper on each call. It is called again after each save and
        /// delete so the list matches the stored styles.
        /// </summary>
        void bindStyleName()
        {
            clsAutoComplete AutoComp = new clsAutoComplete();
            AutoComp.getStyleName_PurchaseImp(txtStyleName);
        }

        #region button Event
        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks the four index fields and the date format in on-screen order and focuses the
        /// first blank one. The style name and the marker characters are not checked.
        /// </summary>
        void BtnSave_Click(object sender, EventArgs e)
        {
            if (this.txtInvNoIndex.Text == "")
            {
                txtInvNoIndex.Focus();
                return;
            }

            if (this.txtPartyCodeIndex.Text == "")
            {
                txtPartyCodeIndex.Focus();
                return;
            }

            if (this.txtInvDateIndex.Text == "")
            {
                txtInvDateIndex.Focus();
                return;
            }

            if (this.txtRecDateIndex.Text == "")
            {
                txtRecDateIndex.Focus();
                return;
            }

            if (this.txtDateFormat.Text == "")
            {
                txtDateFormat.Focus();
                return;
            }

            // Delete-then-insert replaces a saved style completely, so no rows from its earlier
            // layout remain.
            deleteSetting();
            memberValSet();            
            bindStyleName();
            new clsMdiLoad().fill_PURIMPITEM();
            MessageBox.Show("Setting Saved Successfully.", "Purchase Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            clearTxt();
        }

        #endregion

        /// <summary>
        /// Five columns. colName is a hidden key compared with COL; only indexAlpha and index are
        /// editable. Both are limited to two characters, so at most 99 or two letters.
        /// AllowUserToAddRows and the alignments are set after the design call, so they are applied
        /// last.
        /// </summary>
        void gridColumn()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("colName", "");
            gridMain.Columns.Add("colTxt", "Column Name");
            gridMain.Columns.Add("indexAlpha", "Index By Char (A-ZZ)");
            gridMain.Columns.Add("index", "Index");
            gridMain.Columns["sl"].ReadOnly = true;
            gridMain.Columns["colName"].ReadOnly = true;
            gridMain.Columns["colTxt"].ReadOnly = true;
            gridMain.Columns["sl"].Width = 40;
            gridMain.Columns["colTxt"].Width = 210;
            gridMain.Columns["index"].Width = 75;
            gridMain.Columns["indexAlpha"].Width = 150;
            GridClass.clsGridDesign.GridDesign_Purchase(gridMain,true);
            gridMain.AllowUserToAddRows = false;
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.Columns["index"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ((DataGridViewTextBoxColumn)gridMain.Columns["index"]).MaxInputLength = 2;
            ((DataGridViewTextBoxColumn)gridMain.Columns["indexAlpha"]).MaxInputLength = 2;

            gridMain.Columns["colName"].Visible = false;
        }

        /// <summary>
        /// Adds one row per row of the static column table. sl is the 1-based row number, and a
        /// default INDEX shows as INDEX + 1. A null INDEX leaves the cell blank.
        /// </summary>
        void gridFill_Static()
        {
            DataTable dt = new CustomBindControl.clsPurchaseImportColumnDataTable().getTable();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                gridMain.Rows.Add();
                DataGridViewRow gridRow = gridMain.Rows[gridMain.Rows.Count - 1];
                gridRow.Cells["sl"].Value = i + 1;
                gridRow.Cells["colName"].Value = dr["COL"];
                gridRow.Cells["colTxt"].Value = dr["TXT"];
                if (dr["INDEX"] != System.DBNull.Value)
                    gridRow.Cells["index"].Value = Convert.ToInt32(dr["INDEX"]) + 1;
            }
        }

        /// <summary>
        /// Columns must exist before gridFill_Static runs, because it addresses cells by column
        /// name.
        /// </summary>
        private void fmPuchaseImportSettings_Load(object sender, EventArgs e)
        {
            gridColumn();
            gridFill_Static();
        }

        void deleteSetting()
        {
            objPurImp.COMP_CODE = txtStyleName.Text;
            objPurImp.DeletePURIMPITEM_ByCompanyCode();
        }

        /// <summary>
        /// Header values are set once and carried into every row, since the same object is saved
        /// once per grid line. The Convert.ToInt32 calls depend on Save's non-empty checks.
        /// </summary>
        void memberValSet()
        {
            objPurImp.COMP_CODE = txtStyleName.Text;
            objPurImp.HEAD_CHAR = txtHeadChar.Text;
            objPurImp.FOOT_CHAR = txtFooterChar.Text;
            objPurImp.ITEM_CHAR = txtItemChar.Text;
            objPurImp.INV_INDX = Convert.ToInt32(txtInvNoIndex.Text);
            objPurImp.PARTY_CODE_INDX = Convert.ToInt32(txtPartyCodeIndex.Text);
            objPurImp.INV_DT_INDX = Convert.ToInt32(txtInvDateIndex.Text);
            objPurImp.REC_DT_INDX = Convert.ToInt32(txtRecDateIndex.Text);
            objPurImp.DTFORMAT = txtDateFormat.Text;
            objPurImp.IS_DEAL_QNT = this.chkDealTreat.Checked;
            objPurImp.IS_FILE_WITH_COL_NM = this.chkFileWithColumnName.Checked;

            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                DataGridViewRow gridRow = gridMain.Rows[i];
                objPurImp.COL = gridRow.Cells["colName"].Value.ToString();
                objPurImp.TXT = gridRow.Cells["colTxt"].Value.ToString();
                // A blank index is stored as null; otherwise the 1-based display value minus one
                // is stored, e.g. display 3 is stored as 2.
                objPurImp.INDX = gridRow.Cells["index"].Value == null || gridRow.Cells["index"].Value == System.DBNull.Value ? null : (int?)Convert.ToInt32(gridRow.Cells["index"].Value) - 1;

                objPurImp.SavePURIMPITEM();
            }
        }

        /// <summary>
        /// A blank name is ignored. e.Cancel is never set, so focus moves on while the exists panel
        /// takes focus on its Correct button.
        /// </summary>
        private void txtStyleName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtStyleName.Text.Trim() != "")
            {
                objPurImp.COMP_CODE = txtStyleName.Text;
                if (objPurImp.IsCompanyCodeExits())
                {
                    ucAlreadyExitsPnl.Show();
                    ucAlreadyExitsPnl.Enable(true);
                    ucAlreadyExitsPnl.BringToFront();
                    ucAlreadyExitsPnl.BtnCorrect.Focus();
                }
            }
        }

        /// <summary>
        /// Escape in the style box closes the form.
        /// </summary>
        private void txtStyleName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
        }

        private void fmPuchaseImportSettings_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ctrl with the save key or End calls the Save button's click, so the keyboard follows the
        /// same path and checks as the mouse.
        /// </summary>
        private void fmPuchaseImportSettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == clsShortKeys.SaveKey || e.KeyCode == Keys.End)
                {
                    ucSavePanel11.BtnSave.PerformClick();
                    return;
                }
            }
        }

        /// <summary>
        /// The grid reuses its editing TextBox across cells, so the handler is removed before it is
        /// added again; without this it would be attached once more on every edit.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)
            {
                editBox = e.Control as TextBox;
            }
            if (e.Control is TextBox)
            {
                TextBox tb = e.Control as TextBox;
                tb.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }

        /// <summary>
        /// Chooses the key filter from the current cell's column: digits for index, letters for
        /// indexAlpha. Other columns are read-only.
        /// </summary>
        void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string colName = gridMain.CurrentCell.OwningColumn.Name;
            if (colName == "index")
            {
                GstBilling.GridClass.clsGridCellValidation.intValueKeyPress(sender, e);
            }
            else if (colName == "indexAlpha")
            {
                GstBilling.GridClass.clsGridCellValidation.charValueKeyPress(sender, e);
            }
        }

        /// <summary>
        /// Keeps the two index cells in step once editing ends: letters set the number and a number
        /// sets the letters. An empty cell leaves the other cell unchanged.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow gridRow = gridMain.Rows[e.RowIndex];
            string colName = gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
            string colVal = gridRow.Cells[e.ColumnIndex].Value == null ? "" : gridRow.Cells[e.ColumnIndex].Value.ToString();

            if (colVal != "")
            {
                if (colName == "indexAlpha")
                {
                    gridRow.Cells["index"].Value = clsAlphabetToNumber.AlphabetToNumber(colVal);
                }
                else if (colName == "index")
                {
                    gridRow.Cells["indexAlpha"].Value = clsAlphabetToNumber.GetExcelColumnName(Convert.ToInt32(colVal)); 
                }
            }
        }

        private void gridMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow gridRow = gridMain.Rows[e.RowIndex];
            string colName = gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
            string colVal = gridRow.Cells[e.ColumnIndex].Value == null ? "" : gridRow.Cells[e.ColumnIndex].Value.ToString();

            if (colVal != "")
            {
                // Upper-cases the letter cell when it is not already, then sets index from the
                // letters when it differs (setting a cell repaints it, and so formats it again).
                // The letter column therefore decides the index whenever both are filled; the
                // other columns, the captions among them, keep their values.
                if (colName == "indexAlpha" && !colVal.ToUpper().Equals(gridRow.Cells[e.ColumnIndex].Value))
                    gridRow.Cells[e.ColumnIndex].Value = colVal.ToUpper();
                // Reads the value again after possible upper-casing, so the conversion below sees
                // capital letters.
                colVal = gridRow.Cells[e.ColumnIndex].Value == null ? "" : gridRow.Cells[e.ColumnIndex].Value.ToString();
                                
                // Assigning only when the values differ ends the repaint cycle once the index
                // matches the letters.
                if (colName == "indexAlpha" && !Equals(gridRow.Cells["index"].Value, clsAlphabetToNumber.AlphabetToNumber(colVal)))
                {
                    gridRow.Cells["index"].Value = clsAlphabetToNumber.AlphabetToNumber(colVal); 
                }
            }
        }
    }
}
