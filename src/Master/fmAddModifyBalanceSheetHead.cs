/*
 * A borderless Windows Forms screen for adding and editing balance sheet heads, each with a name
 * and a category picked from a combo box. On load it builds the grid columns, creates a BAL
 * object, fills the category combo and lists every stored head returned by BAL.SelectAllBAL.
 * Double-clicking a row or pressing Enter on it loads that record into the editor and turns on
 * modify mode, so the next save calls ModifyBAL instead of SaveBAL. After each save or refresh,
 * clearTxt returns to add mode, replaces the BAL object and reloads the grid.
 */
using System;
using System.Windows.Forms;
using GstBilling.DbClass;
using System.Data;
using GstBilling.CustomBindControl;
using GstBilling.GridClass;
using GstBilling.AppClass;


namespace GstBilling.Master
{
    public class fmAddModifyBalanceSheetHead : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.GroupBox grpBoxMain;
        private System.Windows.Forms.Label label1;
        private GstBilling.CustomControl.AlfaCharTxtBox txtHead;
        private System.Windows.Forms.Label label2;
        private GstBilling.UserCustomControl.ucSavePanel1 ucSavePnl;
        private GstBilling.CustomControl.CustomComboBox cmbCategory;
        private BAL objBal;
        private GstBilling.UserCustomControl.ucFormHeaderPanel ucHeader;

        /// <summary>
        /// When true, the next save inserts a new head. When false, it updates the record loaded
        /// from the grid. clearTxt sets it back to true.
        /// </summary>
        bool IsSave = true;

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
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.grpBoxMain = new System.Windows.Forms.GroupBox();
            this.ucSavePnl = new GstBilling.UserCustomControl.ucSavePanel1();
            this.cmbCategory = new GstBilling.CustomControl.CustomComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHead = new GstBilling.CustomControl.AlfaCharTxtBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.grpBoxMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(221, 208);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(574, 420);
            this.gridMain.TabIndex = 1;
            this.gridMain.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridMain_CellMouseDoubleClick);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // grpBoxMain
            // 
            this.grpBoxMain.Controls.Add(this.ucSavePnl);
            this.grpBoxMain.Controls.Add(this.cmbCategory);
            this.grpBoxMain.Controls.Add(this.label1);
            this.grpBoxMain.Controls.Add(this.txtHead);
            this.grpBoxMain.Controls.Add(this.label2);
            this.grpBoxMain.Location = new System.Drawing.Point(221, 43);
            this.grpBoxMain.Name = "grpBoxMain";
            this.grpBoxMain.Size = new System.Drawing.Size(574, 159);
            this.grpBoxMain.TabIndex = 0;
            this.grpBoxMain.TabStop = false;
            this.grpBoxMain.Text = "Head Details";
            // 
            // ucSavePnl
            // 
            this.ucSavePnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucSavePnl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSavePnl.Font = new System.Drawing.Font("Verdana", 10.5F);
            this.ucSavePnl.Location = new System.Drawing.Point(105, 110);
            this.ucSavePnl.Name = "ucSavePnl";
            this.ucSavePnl.Size = new System.Drawing.Size(364, 41);
            this.ucSavePnl.TabIndex = 2;
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(152, 71);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(192, 26);
            this.cmbCategory.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "Category :";
            // 
            // txtHead
            // 
            this.txtHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHead.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHead.IsRequired = false;
            this.txtHead.Location = new System.Drawing.Point(152, 32);
            this.txtHead.MaxLength = 50;
            this.txtHead.Name = "txtHead";
            this.txtHead.Size = new System.Drawing.Size(365, 26);
            this.txtHead.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(90, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Head :";
            // 
            // fmAddModifyBalanceSheetHead
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1016, 640);
            this.ControlBox = false;
            this.Controls.Add(this.grpBoxMain);
            this.Controls.Add(this.gridMain);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "fmAddModifyBalanceSheetHead";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add/Modify Balance Sheet Head";
            this.Load += new System.EventHandler(this.fmAddModifyBalanceSheetHead_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmAddModifyBalanceSheetHead_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.grpBoxMain.ResumeLayout(false);
            this.grpBoxMain.PerformLayout();
            this.ResumeLayout(false);

        }

        public fmAddModifyBalanceSheetHead()
        {
            InitializeComponent();

            ucHeader = new GstBilling.UserCustomControl.ucFormHeaderPanel();
            this.Controls.Add(ucHeader);
            ucHeader.LblTitle.Text = "Add/Modify Balance Sheet Head";

            ucSavePnl.BtnSave.Click += new EventHandler(BtnSave_Click);
            ucSavePnl.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            ucSavePnl.BtnClose.Click += new EventHandler(BtnClose_Click);
            
        }






        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            clearTxt();
        }






        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtHead.Text))
            {
                txtHead.Focus();
                return;
            }

            // The duplicate check runs only in add mode, so editing a head can keep its existing
            // name.
            if (IsSave && IsHeadAlreadyExitst())
            {
                txtHead.Focus();
                return;
            }

            memberValSetBal();
            if (IsSave)
            {
                objBal.SaveBAL();
            }
            else
            {
                objBal.ModifyBAL();
            }
            clearTxt();
        }

        /// <summary>
        /// Compares the entered text with each grid row's head cell in upper case, so "Capital"
        /// matches "CAPITAL". Only rows currently shown are checked, which reflects the last
        /// fillGrid. Any exception is swallowed and the method returns false.
        /// </summary>
        private bool IsHeadAlreadyExitst()
        {
            bool isexitst = false;
            try
            {
                for (int i = 0; i < gridMain.Rows.Count; i++)
                {
                    if (gridMain.Rows[i].Cells["head"].Value != null && txtHead.Text.ToUpper() == (gridMain.Rows[i].Cells["head"].Value).ToString().ToUpper())
                    {
                        isexitst = true;
                    }
                }
            }
            catch
            { }
            return isexitst;
        }





        private void clearTxt()
        {
            IsSave = true;
            // A new BAL drops the ID and field values left from a previous modify, so the next
            // save starts from an empty object.
            objBal = new BAL();
            txtHead.Clear();
            fillGrid();
            txtHead.Focus();
        }
        private void memberValSetBal()
        {
            objBal.F_HEADS = txtHead.Text;
            if (IsSave)
            {
                // A schedule number is assigned only on insert. A modify keeps whatever F_SHEDULE
                // the object already holds.
                objBal.F_SHEDULE = objBal.getNextShedule();
            }
            // Only the first character of the selected category value is stored.
            objBal.F_FLLON = cmbCategory.SelectedValue.ToString()[0];
        }




        private void gridColumn()
        {
            gridMain.Columns.Add("sl", "SL.");
            gridMain.Columns.Add("head", "Heads");
            gridMain.Columns.Add("cat", "Category");
            gridMain.Columns.Add("id", "id");

            gridMain.Columns["sl"].Width = 50;
            gridMain.Columns["head"].Width = 300;
            gridMain.Columns["cat"].Width = 200;
            

            gridMain.ReadOnly = true;

            gridMain.Columns["id"].Visible = false;

            clsGridDesign.GridDesign_Purchase(gridMain, true);
            // With the blank entry row turned off, the grid's row count equals the number of data
            // rows. fillGrid relies on this when it computes row indexes.
            gridMain.AllowUserToAddRows = false;
            
        }
        private void fmAddModifyBalanceSheetHead_Load(object sender, EventArgs e)
        {
            // gridColumn must run before fillGrid because fillGrid addresses cells by column name.
            // objBal must also exist before fillGrid queries it.
            gridColumn();
            objBal = new BAL();

            new clsBalCategoryTypeComBox().fillCombo(cmbCategory);
            fillGrid();
        }

        private void fillGrid()
        {
          
            // The grid is rebuilt from scratch each time. "sl" is a 1-based position, so the third
            // row gets 3. The hidden "id" column holds the key that modifyOnGridSelect reads.
            gridMain.Rows.Clear();
            DataTable dt = objBal.SelectAllBAL();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow r in dt.Rows)
                {
                    gridMain.Rows.Add();
                    int j = gridMain.Rows.Count - 1;
                    gridMain.Rows[j].Cells["sl"].Value = j + 1;
                    gridMain.Rows[j].Cells["head"].Value = r["F_HEADS"];
                    // The Category column shows a display name looked up from the first character
                    // of F_FLLON.
                    gridMain.Rows[j].Cells["cat"].Value = clsStaticMember.getBalCateryName(r["F_FLLON"].ToString()[0]);
                    gridMain.Rows[j].Cells["id"].Value = r["ID"];
                }
            }
        }

        private void modifyOnGridSelect()
        {
            // Does nothing unless a row is current and it carries an id.
            if (gridMain.CurrentRow != null && gridMain.CurrentRow.Cells["id"].Value != null)
            {
                IsSave = false;
                objBal.ID = Convert.ToInt32(gridMain.CurrentRow.Cells["id"].Value);
                objBal.GetBALDetailByID();
                txtHead.Text = objBal.F_HEADS;
                // Assigning the stored F_FLLON to SelectedValue makes the combo select the
                // matching category.
                cmbCategory.SelectedValue = objBal.F_FLLON;
                txtHead.Focus();
            }
        }

        private void gridMain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            modifyOnGridSelect();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                modifyOnGridSelect();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                txtHead.Focus();
            }
        }

        private void fmAddModifyBalanceSheetHead_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is true, these Ctrl shortcuts reach the form from whichever
            // control has focus.
            if (e.Control && e.KeyCode == clsShortKeys.SaveKey)
            {
                this.BtnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == clsShortKeys.RestKey)
            {
                this.BtnRefresh_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == clsShortKeys.CloseKey)
            {
                this.BtnClose_Click(sender, e);
            }
        }

    }
}
