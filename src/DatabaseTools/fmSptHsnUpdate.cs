/*
 * Loads SPT sale lines, joined to their PMS product, into an editable grid and writes each HSN
 * edit straight back to the database. The lines can be filtered by product name prefix, by a
 * from-date and by HSN code. fillGrid runs only when GO is pressed: it queries into a DataTable,
 * checks each code against the HSN lookup in clsStaticMember, and adds the rows to the grid. The
 * hidden ID column carries each line's key from fillGrid to CellEndEdit. An edit passes through
 * the BeginEdit colouring, the key filter and CellValidating, and then CellEndEdit runs the
 * UPDATE. The same steps serve any table passed to the protected constructor.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.CustomControl;
using GstBilling.UserCustomControl;
using GstBilling.GridClass;

namespace GstBilling.DatabaseTools
{
    /// <summary>
    /// Finds SPT sale lines by product name prefix, sale date and HSN code. It flags lines whose
    /// code has no description in the HSN lookup and writes corrected codes back by the hidden ID.
    /// </summary>
    public class fmSptHsnUpdate : Form
    {
        /// <summary>
        /// Built in code after InitializeComponent and added to Controls last, it shows the same
        /// title as the window caption.
        /// </summary>
        private ucFormHeaderPanel pnlTitle;
        private System.ComponentModel.IContainer components = null;
        private DataGridView gridMain;
        private Panel panel1;
        private Button btnReset;
        private customDtTmPick dtRecDate;
        private Button btnClose;
        private AlfaCharTxtBox txtName;
        private Button btnGo;
        private Label label2;
        private Label label1;
        private Label label3;
        private AlfaCharTxtBox txtHsn;
        private CheckBox chkWrong;
        // The lines' table, their bill number column and the screen's title: fmRptHsnUpdate
        // shows the goods return lines of RPT the same way.
        private readonly string table;
        private readonly string billNoColumn;
        private readonly string title;

        #region---- Constructor ----
        /// <summary>
        /// Binds the form to SPT, with BILL_NO as the bill number column.
        /// </summary>
        public fmSptHsnUpdate() : this("SPT", "BILL_NO", "Sale HSN Update")
        {
        }

        /// <summary>
        /// InitializeComponent must run before the title, autocomplete and header setup, because
        /// txtName and the other controls are created there. The table and column names given here
        /// end up as text inside the SQL strings.
        /// </summary>
        protected fmSptHsnUpdate(string table, string billNoColumn, string title)
        {
            this.table = table;
            this.billNoColumn = billNoColumn;
            this.title = title;
            InitializeComponent();
            this.Text = title;
            // Suggests product names while the user types in the name filter.
            new clsAutoComplete().ProductName(txtName);

            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = title;
        }
        #endregion

        private void fmSaleBillPartyVsTaxSaleInv_Load(object sender, EventArgs e)
        {
            // The date filter starts off, and the grid stays empty until GO is pressed.
            dtRecDate.Checked = false;

            // fillGrid and the edit handlers find cells by the names added here, so this must run
            // before GO can be used.
            gridCol();
        }
        /// <summary>
        /// The column keys added here are the names every other method uses. Only hsn is left
        /// editable, because the other visible columns are set read-only and ID is hidden.
        /// </summary>
        private void gridCol()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("invNo", "Inv.No.");
            gridMain.Columns.Add("recDt", "Recive Date");
            gridMain.Columns.Add("hsn", "HSN");
            gridMain.Columns.Add("ID", "ID");

            clsGridDesign.GridDesign_Purchase(gridMain, true);
            // Without the new-row placeholder, Rows.Count - 1 in fillGrid is the row just added.
            gridMain.AllowUserToAddRows = false;

            gridMain.Columns["sl"].Width = 80;
            gridMain.Columns["pname"].Width = 300;
            gridMain.Columns["invNo"].Width = 130;
            gridMain.Columns["recDt"].Width = 120;
            gridMain.Columns["ID"].Visible = false;

            gridMain.Columns["sl"].ReadOnly = true;
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["pck"].ReadOnly = true;
            gridMain.Columns["invNo"].ReadOnly = true;
            gridMain.Columns["recDt"].ReadOnly = true;

            gridMain.Columns["sl"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            gridMain.Columns["pname"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            gridMain.Columns["pck"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            gridMain.Columns["invNo"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            gridMain.Columns["recDt"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
        }


        /// <summary>
        /// Each filter that has a value adds an AND clause and its parameter to the same command,
        /// so an empty filter drops out of the query entirely.
        /// </summary>
        private void fillGrid()
        {
            SqlCommand cmd = new SqlCommand();
            // The condition ID!=0 gives the query a WHERE clause to start with, so each filter
            // below can simply append with AND. The bill number is aliased INVOICE_NO, and style
            // 103 turns the date into dd/mm/yyyy text, so rows read the same whatever table is
            // used.
            String QRY = "SELECT " + table + ".ID,PMS.P_NAME,PMS.P_PACKING," + table + "." + billNoColumn + " AS INVOICE_NO,CONVERT(VARCHAR(10)," + table + ".F_DATE,103) AS F_RECDT," + table + ".F_HSN FROM " + table + " INNER JOIN PMS ON PMS.ID=" + table + ".PMS_ID WHERE " + table + ".ID!=0";

            if (txtName.Text.Trim() != "")
            {
                QRY += " AND PMS.P_NAME LIKE @P_NAME";
                // A prefix match: typing para searches for para%.
                cmd.Parameters.AddWithValue("@P_NAME", txtName.Text.Trim() + "%");
            }

            if (dtRecDate.Checked)
            {
                QRY += " AND " + table + ".F_DATE>=@F_DATE";
                // Only the date part is kept, so if the 5th is chosen, lines from midnight on the
                // 5th onwards are listed.
                cmd.Parameters.AddWithValue("@F_DATE", dtRecDate.Value.Date);
            }

            if (txtHsn.Text.Trim() != "")
            {
                QRY += " AND " + table + ".F_HSN LIKE @F_HSN";
                // No wildcard is added, so the code must match in full unless the user types % or
                // _ into it.
                cmd.Parameters.AddWithValue("@F_HSN", txtHsn.Text);
            }

            QRY += " ORDER BY PMS.P_NAME";

            // The old rows are removed before the query runs, so a rerun replaces the list rather
            // than adding to it; they are gone even when nothing is found.
            gridMain.Rows.Clear();

            DataTable dt = new DataTable();
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                cmd.CommandText = QRY;
                cmd.Connection = con;
                con.Open();
                // The reader is read fully into the DataTable while the connection is open, and
                // the grid is filled from memory afterwards.
                dt.Load(cmd.ExecuteReader());
            }


            if (dt.Rows.Count > 0)
            {
                gridMain.Focus();

                DataRow dr;
                DataGridViewRow gRow;

                String p_hsn = "";
                bool chk = false;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];

                    chk = false;

                    // A NULL code is looked up as an empty string.
                    p_hsn = dr["F_HSN"] == DBNull.Value ? "" : dr["F_HSN"].ToString();

                    // An empty description from the lookup marks the code as invalid.
                    if (clsStaticMember.getTxtByHsnCode(p_hsn) == "")
                    {
                        chk = true;
                    }

                    // With Wrong ticked, only invalid lines are added. With it unticked, every
                    // line is added and the invalid ones are tinted pink.
                    if(chk || !chkWrong.Checked)
                    {
                        gridMain.Rows.Add();
                        gRow = gridMain.Rows[gridMain.Rows.Count - 1];

                        // Numbered by grid position rather than query position, so the serials
                        // stay 1, 2, 3 when lines are skipped.
                        gRow.Cells["sl"].Value = gRow.Index + 1;
                        gRow.Cells["pname"].Value = dr["P_NAME"];
                        gRow.Cells["pck"].Value = dr["P_PACKING"];
                        gRow.Cells["invNo"].Value = dr["INVOICE_NO"];
                        gRow.Cells["recDt"].Value = dr["F_RECDT"];
                        // The raw value is stored, so a NULL code leaves a DBNull cell that shows
                        // as empty.
                        gRow.Cells["hsn"].Value = dr["F_HSN"];
                        // The hidden ID is the only key CellEndEdit uses to find the line to
                        // update.
                        gRow.Cells["ID"].Value = dr["ID"];

                        if(chk)
                        {
                            // The tint is set on the row's default style, while edits colour
                            // single cells, so an edited cell shows its edit colour over the pink.
                            gRow.DefaultCellStyle.BackColor = System.Drawing.Color.LightPink;
                        }
                    }
                }
            }
            else
            {
                // Shown only when the query returns nothing. If Wrong filters out every row, the
                // grid is left empty with no message.
                MessageBox.Show("Sorry No Record Found.",
                    title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region ----- Grid Validation -----
        private void btnPptMfdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The grid reuses one editing control across cells, so the handler is removed before it is
        /// added. Without that, each new edit would attach it again and run it several times per
        /// key.
        /// </summary>
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox control = e.Control as TextBox;
            if (control != null)
            {
                control.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                control.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This handler is attached to every TextBox editor, so the column decides whether key
            // filtering applies.
            String gCol = gridMain.CurrentCell.OwningColumn.Name;

            if (gCol == "hsn")
            {
                clsGridCellValidation.intValueKeyPress(sender, e);
            }
        }
        /// <summary>
        /// Saving happens here, one cell at a time, with no separate save step, so a committed HSN
        /// edit is written at once.
        /// </summary>
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow gRow = gridMain.CurrentRow;
            if (gRow != null)
            {
                gRow.Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;
                gRow.Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEndEditForeClr;

                if (gridMain.CurrentCell.OwningColumn.Name == "hsn")
                {
                    // A cleared cell writes nothing and leaves the stored code as it was. Every
                    // committed edit writes, even when the code is unchanged.
                    if (gRow.Cells["hsn"].Value != null)
                    {
                        using (SqlConnection con = clsConMgr.GetConnecion())
                        {
                            // The table given to the constructor and the row's hidden ID pick out
                            // the single line to change.
                            SqlCommand cmd = new SqlCommand("UPDATE " + table + " SET F_HSN=@F_HSN WHERE ID=@ID", con);
                            cmd.Parameters.AddWithValue("@F_HSN", gRow.Cells["hsn"].Value.ToString());
                            cmd.Parameters.AddWithValue("@ID", gRow.Cells["ID"].Value);
                            con.Open();
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form from the grid, as it does from the name box.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        #endregion
        #region ---- Button Event -----
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnGo_Click(object sender, EventArgs e)
        {
            fillGrid();
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Filters return to their defaults and the grid is emptied, while the Wrong box keeps
            // its state.
            txtName.Clear();
            dtRecDate.Checked = false;
            // The picker's date is set back to today even though its box is unticked, so ticking
            // it again starts from today.
            dtRecDate.Value = DateTime.Now;
            txtHsn.Clear();

            gridMain.Rows.Clear();
        }
        #endregion
        #region ---- Top Search Panel Events----
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        private void gridMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewRow gRow = gridMain.CurrentRow;

            if (gRow == null)
                return;

            // Validates only while the cell is being edited, and only in the HSN column.
            if (gridMain.CurrentCell.IsInEditMode)
            {
                // EditedFormattedValue is the text being typed, while Value still holds the code
                // from before the edit. The check is skipped when that earlier value is null or
                // the HSN list is empty, and then any code is accepted.
                if (gridMain.CurrentCell.OwningColumn.Name == "hsn")
                {
                    //HSN Valid Code
                    if (gRow.Cells["hsn"].Value != null
                        && clsStaticMember.dtHsnLst.Rows.Count > 0
                        && clsStaticMember.getTxtByHsnCode(gridMain[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString()) == ""
                        )
                    {
                        MessageBox.Show("Invalid HSN Code.",
                            "HSN Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Cancelling keeps the user in the cell until a code with a description is
                        // entered.
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
        #endregion

        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Editing colours, which CellEndEdit replaces with the end-edit colours once the edit
            // finishes.
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEditingBackClr;
            gridMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = clsColor.CcEditingForeClr;
        }

        /// <summary>
        /// Releases the components container when one exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires every event handler this form uses, including
        /// Load to fmSaleBillPartyVsTaxSaleInv_Load. The form is borderless with no control box.
        /// The filter panel's tab order runs name, date, HSN, Wrong, GO, Reset, Close, and HSN
        /// input is capped at 8 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridMain = new DataGridView();
            this.panel1 = new Panel();
            this.txtHsn = new AlfaCharTxtBox();
            this.label3 = new Label();
            this.btnReset = new Button();
            this.dtRecDate = new customDtTmPick();
            this.btnClose = new Button();
            this.txtName = new AlfaCharTxtBox();
            this.btnGo = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.chkWrong = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 92);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(1009, 544);
            this.gridMain.TabIndex = 0;
            this.gridMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.CellEndEdit += new DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new KeyEventHandler(this.gridMain_KeyDown);

            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkWrong);
            this.panel1.Controls.Add(this.txtHsn);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.dtRecDate);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1009, 42);
            this.panel1.TabIndex = 0;

            this.txtHsn.BorderStyle = BorderStyle.FixedSingle;
            this.txtHsn.IsRequired = false;
            this.txtHsn.Location = new System.Drawing.Point(638, 7);
            this.txtHsn.MaxLength = 8;
            this.txtHsn.Name = "txtHsn";
            this.txtHsn.Size = new System.Drawing.Size(91, 26);
            this.txtHsn.TabIndex = 2;

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(583, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 18);
            this.label3.TabIndex = 5;
            this.label3.Text = "HSN :";

            this.btnReset.Anchor = AnchorStyles.None;
            this.btnReset.BackColor = System.Drawing.Color.Red;
            this.btnReset.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.Location = new System.Drawing.Point(886, 5);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(51, 29);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);

            this.dtRecDate.CustomFormat = "dd/MM/yyyy";
            this.dtRecDate.Format = DateTimePickerFormat.Custom;
            this.dtRecDate.IsMaxMin = false;
            this.dtRecDate.Location = new System.Drawing.Point(434, 7);
            this.dtRecDate.MaxDate = new DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dtRecDate.MinDate = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtRecDate.Name = "dtRecDate";
            this.dtRecDate.ShowCheckBox = true;
            this.dtRecDate.Size = new System.Drawing.Size(135, 26);
            this.dtRecDate.TabIndex = 1;
            this.dtRecDate.Value = new DateTime(2024, 9, 7, 0, 0, 0, 0);

            this.btnClose.Anchor = AnchorStyles.None;
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(944, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(56, 29);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.IsRequired = false;
            this.txtName.Location = new System.Drawing.Point(115, 7);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(176, 26);
            this.txtName.TabIndex = 0;
            this.txtName.KeyDown += new KeyEventHandler(this.txtName_KeyDown);

            this.btnGo.Anchor = AnchorStyles.None;
            this.btnGo.BackColor = System.Drawing.Color.Red;
            this.btnGo.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.ForeColor = System.Drawing.Color.White;
            this.btnGo.Location = new System.Drawing.Point(830, 6);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(49, 29);
            this.btnGo.TabIndex = 4;
            this.btnGo.Text = "GO";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new EventHandler(this.btnGo_Click);

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(302, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Rec.Date (>=) :";

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Prod. Name :";

            this.chkWrong.AutoSize = true;
            this.chkWrong.Location = new System.Drawing.Point(750, 9);
            this.chkWrong.Name = "chkWrong";
            this.chkWrong.Size = new System.Drawing.Size(76, 22);
            this.chkWrong.TabIndex = 3;
            this.chkWrong.Text = "Wrong";
            this.chkWrong.UseVisualStyleBackColor = true;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmSptHsnUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sale HSN Update";
            this.Load += new EventHandler(this.fmSaleBillPartyVsTaxSaleInv_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
