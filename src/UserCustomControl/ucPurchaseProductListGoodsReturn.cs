/*
 * Lists the purchase line items for one purchase master and type code in a grid, so that one row
 * can be picked for a goods return. fillList runs the query through the PPT object. If rows come
 * back, it shows the control, brings it to the front, binds the rows and formats the columns;
 * otherwise it hides the control. Tab or a double-click stores the current row's ID in PPT_ID,
 * raises onItemSelect and hides the control. Escape hides the control and moves focus to ctr.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GstBilling.DbClass;
using GstBilling.AppClass;

namespace GstBilling.UserCustomControl
{
    public partial class ucPurchaseProductListGoodsReturn : UserControl
    {
        /// <summary>
        /// The Escape handler calls Focus on this control, so it must be assigned before Escape is
        /// pressed.
        /// </summary>
        internal Control ctr;

        public ucPurchaseProductListGoodsReturn()
        {
            InitializeComponent();
            objPpt = new PPT();
        }

        internal event EventHandler onItemSelect;

        /// <summary>
        /// /making forward/back reference to the Purchase Product Table.
        /// </summary>
        internal PPT objPpt;

        /// <summary>
        /// Holds the ID of the row chosen last, for onItemSelect handlers to read.
        /// </summary>
        public int PPT_ID;

        public DataGridView GridSaleItem
        {
            get { return this.grdPptProductList; }
        }
        /// <summary>
        /// ///1)Setting grid columns Header.
        /// </summary>

        private void gridColumn()
        {
            // Columns are looked up by name, so the query must return these headers. ID stays
            // bound while hidden, so it can still be read when a row is selected.
            grdPptProductList.Columns["ID"].Visible = false;
            grdPptProductList.Columns["AMS_ID"].Visible = false;
            grdPptProductList.ReadOnly = true;
            grdPptProductList.AllowUserToAddRows = false;
            grdPptProductList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            GridClass.clsGridDesign.GridDesign_GoodsReturnPurchaseList(grdPptProductList, false);
     
            // These widths are set after the shared design call, so they are the values that
            // remain for these columns.
            grdPptProductList.Columns["Batch No."].Width = 110;
            grdPptProductList.Columns["M.R.P."].Width = 80;
            grdPptProductList.Columns["Deal"].Width = 50;
            grdPptProductList.Columns["Expiry"].Width = 60;

            grdPptProductList.Columns["Inv.No."].Width = 100;
            grdPptProductList.Columns["Inv.Date"].Width = 110;
            grdPptProductList.Columns["Rec.Date"].Width = 110;
            grdPptProductList.Columns["Party/Address"].Width = 310;
        }


        /// <summary>
        /// Only fillList shows it, and only when it finds rows; its caller hides it when adding
        /// it. It loads on that first show, so a Hide here would hide the rows just found.
        /// </summary>
        private void ucPartyList_Load(object sender, EventArgs e)
        {
        }


        public void fillList(int PMS_ID, char STTYPE)
        {
            try
            {
                // The old binding is cleared first so that the previous purchase's rows are not
                // left showing.
                this.grdPptProductList.DataSource = null;
                // The query reads PMS_ID and F_STTYPE from objPpt, so both are set before the
                // call.
                objPpt.PMS_ID = PMS_ID;
                objPpt.F_STTYPE = STTYPE;
                DataTable dtPpt_list = objPpt.getPptListForGoodsReturn();

                if (dtPpt_list.Rows.Count > 0)
                {
                    this.Show();
                    this.BringToFront();
                    this.grdPptProductList.DataSource = dtPpt_list;
                    // The columns exist only after binding, because they are generated from the
                    // DataTable.
                    gridColumn();
                }
                else
                {
                    this.Hide();
                }

            }
            catch
            { }
        }



        private void onListViewItemSelect(object sender, EventArgs e)
        {
            try
            {
                // Without a subscriber, Tab or a double-click neither stores an ID nor hides the
                // control.
                if (onItemSelect != null)
                {
                    // With full-row selection, CurrentRow is the highlighted row, and its hidden
                    // ID cell still holds the value.
                    this.PPT_ID = Convert.ToInt32(grdPptProductList.CurrentRow.Cells["ID"].Value);
                    onItemSelect(this, e);
                    this.Hide();
                }
            }
            catch
            { }
        }

        private void grdSptProductList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.onListViewItemSelect(sender, e);
        }

        private void grdSptProductList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                this.onListViewItemSelect(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                    MessageBox.Show("Only Allowed To Super Admin.");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                ctr.Focus();
            }
        }

    }
}
