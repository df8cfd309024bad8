/*
 * Lists purchase lines, received before a chosen date, whose expiry has already passed, and lets
 * the user tick them. The constructor builds the grid columns and title and either shows a firm
 * picker (several firms) or takes the single firm directly. Choosing a firm or pressing Show calls
 * fillGrid, which queries PPT by firm state type and received date and adds only the rows that
 * IsExpired reports as expired against today. Ctrl+A toggles all check boxes, cell edits recount
 * ticked rows, and Escape opens a yes/no close panel while the form is disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GstBilling.StaticMember;
using GstBilling.DbClass;
using GstBilling.GridClass;
using GstBilling.AppClass;
 
namespace GstBilling.Inventory
{
    public partial class fmDeleteExpiryItems : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null until a firm is known; it is set back to null when the picker returns firm ID 0.
        /// </summary>
        private char? F_STTYPE;
        private int BNAME_ID;
        /// <summary>
        /// Tracks only the Ctrl+A toggle; ticking single cells leaves it unchanged, so the next
        /// Ctrl+A may check rather than clear.
        /// </summary>
        private bool IsAllChecked = false;         

        public fmDeleteExpiryItems()
        {
            InitializeComponent();

            gridCol();
            pnlTitle = new UserCustomControl.ucFormHeaderPanel();
            Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Delete Expiry Items"; 
            // With more than one firm, the picker is centred over the form and the grid waits for
            // a selection; otherwise the single firm's ID and state type are taken at once.
            if (clsStaticMember.dtFirmMain.Rows.Count > 1)
            {
                pnlFirmList = new UserCustomControl.ucFirmSelectSingle();
                pnlFirmList.IsMultiFirm = false;
                pnlFirmList.Location = new System.Drawing.Point((this.Width - pnlFirmList.Width) / 2, (this.Height - pnlFirmList.Height) / 2);
                this.Controls.Add(pnlFirmList);
                pnlFirmList.Show();
                pnlFirmList.BringToFront();
                pnlFirmList.onItemSelect += pnlFirmList_onItemSelect;
            }
            else
            {
                GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
                this.BNAME_ID = clsStaticMember.getFirmIdSingleCompany();
                F_STTYPE = clsStaticMember.getFirmSttype(this.BNAME_ID);
                dtRecDate.Focus();
            }

            // The close-confirmation panel is built hidden and is only shown from the grid's
            // Escape key.
            pnlWantClose = new UcCommon.ucWantClose();
            pnlWantClose.Location = new System.Drawing.Point((this.Width - pnlWantClose.Width) / 2, (this.Height - pnlWantClose.Height) / 2);
            this.Controls.Add(pnlWantClose);
            pnlWantClose.Hide();
            pnlWantClose.BtnCloseYes.Click += BtnCloseYes_Click;
            pnlWantClose.BtnClosetNo.Click += BtnClosetNo_Click;

            pnlReportBtn.BtnShow.Click += BtnShow_Click;
            pnlReportBtn.BtnClose.Click += BtnClose_Click;


        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        void BtnClosetNo_Click(object sender, EventArgs e)
        {
            GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
            gridMain.Focus();
            pnlWantClose.Hide();           
        }

        void BtnCloseYes_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void pnlFirmList_onItemSelect(object sender, EventArgs e)
        {
            // The firm name is appended to the existing title, so each further selection adds
            // another bracketed name.
            pnlTitle.LblTitle.Text = pnlTitle.LblTitle.Text + " (" + pnlFirmList.FIRM_NAME + ")";
            this.F_STTYPE = pnlFirmList.F_STTYPE;
            this.BNAME_ID = pnlFirmList.BNAME_ID;
            if (this.BNAME_ID == 0)
            {
                this.F_STTYPE = null;
            }
            GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
            // The grid loads as soon as a firm is chosen, using whatever date the date box holds.
            fillGrid();
            dtRecDate.Focus();
        }


        private void gridCol()
        {
            // The hidden pptId column keeps each row's purchase-line ID alongside the visible
            // fields; only the check box column stays editable.
            clsGridAddColumn.CheckBoxColumnInsert(gridMain, 0, "chk", false);
            gridMain.Columns.Add("productName", "Product Name");
            gridMain.Columns.Add("pck", "Packing");
            gridMain.Columns.Add("exp", "Expiry");
            gridMain.Columns.Add("stock", "Stock");
            gridMain.Columns.Add("adr", "Party Name/Address");
            gridMain.Columns.Add("pptId", "pptId");

            gridMain.Columns["chk"].Width = 40;
            gridMain.Columns["productName"].Width = 300;
            gridMain.Columns["pck"].Width = 90;
            gridMain.Columns["exp"].Width = 70;
            gridMain.Columns["stock"].Width = 100;
            gridMain.Columns["adr"].Width = 385;

            gridMain.Columns["productName"].ReadOnly = true;
            gridMain.Columns["pck"].ReadOnly = true;
            gridMain.Columns["exp"].ReadOnly = true;
            gridMain.Columns["stock"].ReadOnly = true;
            gridMain.Columns["adr"].ReadOnly = true;

            clsGridDesign.GridDesign_Purchase(gridMain, true);
            gridMain.Columns["pptId"].Visible = false;
            // Stock is shown with one decimal place, so 12 appears as 12.0.
            gridMain.Columns["stock"].DefaultCellStyle.Format = "0.0";
            gridMain.Columns["stock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gridMain.AllowUserToAddRows = false;
            gridMain.AllowUserToDeleteRows = false;
            gridMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }             

        PPT objPpt = new PPT();

        private void fmExpiryItems_Load(object sender, EventArgs e)
        {
            // While the firm picker is showing, the whole form is disabled except the picker,
            // which forces a firm choice first.
            if (pnlFirmList != null && pnlFirmList.Visible)
            {
                GstBilling.AppClass.GuiExtensionMethods.Enable(this, false);
                GstBilling.AppClass.GuiExtensionMethods.Enable(pnlFirmList, true);
                return;
            }
            else
            {
                GstBilling.AppClass.GuiExtensionMethods.Enable(this, true);
                gridMain.Focus();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            MessageBox.Show("", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        private void fillGrid()
        {
            gridMain.Rows.Clear();
            // With no firm chosen, GetValueOrDefault passes the null character '\0' as the state
            // type.
            objPpt.F_STTYPE = this.F_STTYPE.GetValueOrDefault();
            objPpt.F_RECDT = dtRecDate.Value.Date;

            DataTable dt = objPpt.getListOfExpiryItems_ByRecDate();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows are filtered a second time here: only those whose F_EXPDT string
                    // IsExpired reports as past today are added.
                    if (GstBilling.AppClass.clsExpiryWork.IsExpired(dt.Rows[i]["F_EXPDT"] as string, DateTime.Now.Date) == true)
                    {
                        gridMain.Rows.Add();
                        DataGridViewRow dr = gridMain.Rows[gridMain.Rows.Count - 1];
                        dr.Cells["productName"].Value = dt.Rows[i]["P_NAME"];
                        dr.Cells["pck"].Value = dt.Rows[i]["P_PACKING"];
                        dr.Cells["exp"].Value = dt.Rows[i]["F_EXPDT"];
                        dr.Cells["stock"].Value = dt.Rows[i]["STOCK"];
                        dr.Cells["adr"].Value = dt.Rows[i]["ADR"];
                        dr.Cells["pptId"].Value = dt.Rows[i]["ID"];
                    }
                }
                gridMain.PerformLayout();
                // When the query returns rows but none are expired, the grid stays empty and the
                // current cell is not set.
                if (gridMain.Rows.Count > 0)
                {
                    gridMain.CurrentCell = gridMain.Rows[0].Cells["productName"];
                }
                // The warning appears only when the query itself returns nothing; an all-unexpired
                // result just shows a total of 0.
                showTotal();
            }
            else
            {
                MessageBox.Show("There Are No Expiry Item Found.", "Expiry Item List", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        void showTotal()
        {
            lblItemTotal.Text = gridMain.Rows.Count.ToString();
        }

        private void fmExpiryItems_Shown(object sender, EventArgs e)
        {
            gridMain.Focus();
        }

        private void gridMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                GstBilling.AppClass.GuiExtensionMethods.Enable(this, false);
                GstBilling.AppClass.GuiExtensionMethods.Enable(pnlWantClose, true);
                pnlWantClose.Show();
                pnlWantClose.BringToFront();
                pnlWantClose.BtnClosetNo.Focus();
            }
            else if (e.Control && e.KeyCode == Keys.A)
            {
                // The first Ctrl+A checks every row and the next clears them all.
                if (IsAllChecked == false)
                {
                    IsAllChecked = true;
                    checkUncheckRows(true);
                    lblSelectedInv.Text = gridMain.Rows.Count.ToString();
                }
                else
                {
                    IsAllChecked = false;
                    checkUncheckRows(false);
                    lblSelectedInv.Text = "0";
                }
            }                                               
        }

        private void checkUncheckRows(bool value)
        {
            for (int i = 0; i < gridMain.Rows.Count; i++)
            {
                gridMain.Rows[i].Cells["chk"].Value = value;
            }
        }

        /// <summary>
        /// Recounts ticked rows on every cell change, including the changes made by
        /// checkUncheckRows.
        /// </summary>
        private void gridMain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            lblSelectedInv.Text = clsGridCalculation.getCheckedRowCount(gridMain, "chk").ToString();
        }
    }
}
