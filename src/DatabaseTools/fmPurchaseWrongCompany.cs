/*
 * Shows every distinct combination of PMS_ID, product name, packing and company (F_MFD) found in
 * PPT and lets the user correct the company text. Load builds the columns first and then fills the
 * grid at once, since fillGrid addresses cells by column name. Editing the "Company" cell writes
 * the new F_MFD to every PPT row with that PMS_ID under the current clsStaticMember.M_ID, so one
 * edit can change many purchase rows.
 */
using System;
using System.Windows.Forms;
using System.Data;

using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.CustomControl;
using GstBilling.UserCustomControl;
using GstBilling.GridClass;

namespace GstBilling.DatabaseTools
{
    public class fmPurchaseWrongCompany : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView gridMain;
        private Button btnClose;
        private Panel panel1;
        private ucFormHeaderPanel pnlTitle;

        #region---- Constructor ----
        public fmPurchaseWrongCompany()
        {
            InitializeComponent();

            // The header panel is added in code after InitializeComponent has placed the designer
            // controls.
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Purchase Wrong Company";
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridMain = new DataGridView();
            this.btnClose = new Button();
            this.panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.gridMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(27, 92);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(962, 544);
            this.gridMain.TabIndex = 1;
            this.gridMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.gridMain_CellBeginEdit);
            this.gridMain.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridMain_CellValidating);
            this.gridMain.CellEndEdit += new DataGridViewCellEventHandler(this.gridMain_CellEndEdit);
            this.gridMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridMain_EditingControlShowing);
            this.gridMain.KeyDown += new KeyEventHandler(this.gridMain_KeyDown);

            this.btnClose.Anchor = AnchorStyles.None;
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(434, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 36);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new System.Drawing.Point(27, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(962, 42);
            this.panel1.TabIndex = 0;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmPurchaseWrongCompany";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Purchase Wrong Company";
            this.Load += new EventHandler(this.fmSaleBillPartyVsTaxSaleInv_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void fmSaleBillPartyVsTaxSaleInv_Load(object sender, EventArgs e)
        {
            gridCol();
            fillGrid();
        }
        /// <summary>
        /// "mfd" is the only visible column left editable. The hidden PMS_ID column holds the key
        /// the UPDATE filters on.
        /// </summary>
        private void gridCol()
        {
            gridMain.Columns.Add("sl", "Sl.");
            gridMain.Columns.Add("pname", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("mfd", "Company");
            gridMain.Columns.Add("PMS_ID", "PMS_ID");

            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.AllowUserToAddRows = false;

            gridMain.Columns["sl"].Width = 70;
            gridMain.Columns["pname"].Width = 300;
            gridMain.Columns["mfd"].Width = 200;

            gridMain.Columns["PMS_ID"].Visible = false;

            gridMain.Columns["sl"].ReadOnly = true;
            gridMain.Columns["pname"].ReadOnly = true;
            gridMain.Columns["pck"].ReadOnly = true;
            gridMain.Columns["sl"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            gridMain.Columns["pname"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            gridMain.Columns["pck"].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;

            // The serial column is right-aligned.
            gridMain.Columns["sl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }


        private void fillGrid()
        {
            gridMain.Rows.Clear();

            // DISTINCT covers all four columns, so one PMS_ID appears on several grid rows when
            // its PPT rows differ in name, packing or company. Ordering by PMS_ID keeps those rows
            // next to each other.
            DataTable dt = clsQueryClass.getDataTable("SELECT DISTINCT PMS_ID,P_NAME,P_PACKING,F_MFD FROM PPT ORDER BY PMS_ID");


            if (dt.Rows.Count > 0)
            {
                gridMain.Focus();

                DataRow dr;
                DataGridViewRow gRow;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];

                    gridMain.Rows.Add();
                    gRow = gridMain.Rows[gridMain.Rows.Count - 1];

                    // Every result row is added, so i + 1 always equals the grid row's position.
                    gRow.Cells["sl"].Value = i + 1;
                    gRow.Cells["pname"].Value = dr["P_NAME"];
                    gRow.Cells["pck"].Value = dr["P_PACKING"];
                    gRow.Cells["mfd"].Value = dr["F_MFD"];
                    gRow.Cells["PMS_ID"].Value = dr["PMS_ID"];
                }

            }
            else
            {
                MessageBox.Show("Sorry No Record Found.",
                    "Purchase Wrong Company", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region ----- Grid Validation -----
        private void btnPptMfdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void gridMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox control = e.Control as TextBox;
            if (control != null)
            {
                // The handler is removed before it is added so a reused editing TextBox never
                // holds two subscriptions.
                control.KeyPress -= new KeyPressEventHandler(txtBox_KeyPress);
                control.KeyPress += new KeyPressEventHandler(txtBox_KeyPress);
            }
        }
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow gRow = gridMain.CurrentRow;
            if (gRow != null)
            {
                String gCol = gridMain.CurrentCell.OwningColumn.Name;

                // Only the background is reset here; the foreground keeps whatever colour it had.
                gRow.Cells[e.ColumnIndex].Style.BackColor = clsColor.CcEndEditBackClr;

                if (gCol == "pmsMfd")
                {
                    if (gRow.Cells["pmsMfd"].Value != null)
                        clsQueryClass.ExcuteQuery("UPDATE PMS SET F_MFD='" + gRow.Cells["pmsMfd"].Value.ToString().Replace("'", "''") + "' WHERE ID='" + gRow.Cells["PMS_ID"].Value + "'");
                }
                else if (gCol == "mfd")
                {
                    // The company text, with quotes doubled, is written to all PPT rows sharing
                    // this PMS_ID within the current M_ID. Other grid rows with the same PMS_ID
                    // keep their old text until the form is reopened.
                    if (gRow.Cells["mfd"].Value != null)
                        clsQueryClass.ExcuteQuery("UPDATE PPT SET F_MFD='" + gRow.Cells["mfd"].Value.ToString().Replace("'", "''") + "' WHERE PMS_ID='" + gRow.Cells["PMS_ID"].Value + "'  AND M_ID='" + clsStaticMember.M_ID + "'");
                }
            }
        }
        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        #endregion
        #region ---- Button Event -----
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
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
        }
        #endregion

        private void gridMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            
        }
    }
}
