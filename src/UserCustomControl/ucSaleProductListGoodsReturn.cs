/*
 * Lists the SPT rows for the current M_ID and the given product and party, newest date first, and
 * lets the user pick one. fillList queries through getTable, binds the result to the grid and
 * shows the control only when rows came back. Return or double-click leads to onRowSelect, which
 * stores the hidden ID in SPT_ID, hides the control and raises onItemSelect, so the host reads
 * SPT_ID inside its handler.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Sales of a product to a party (fillList) from which goods come back; the chosen sale line is
    /// left in SPT_ID.
    /// </summary>
    public partial class ucSaleProductListGoodsReturn : UserControl
    {
        public ucSaleProductListGoodsReturn()
        {
            InitializeComponent();
        }
        public DataGridView GridSaleItem
        {
            get { return gridSaleItem; }
        }
        internal Control ctr;
        internal int SPT_ID;

        internal void fillList(int pmsId, int amsId)
        {
            // Rows with the same F_DATE are ordered by descending ID.
            SqlCommand cmd = new SqlCommand("SELECT ID,CONVERT(VARCHAR(10),F_DATE,103) AS [Date],BILL_NO AS [Bill No.],BAT_NO AS [Batch],F_EXPDT AS [Expiry],S_QNT AS [Qty],F_RATE AS [Rate],F_MRP AS [MRP] FROM SPT WHERE M_ID=@M_ID AND PMS_ID=@PMS_ID AND AMS_ID=@AMS_ID ORDER BY F_DATE DESC,ID DESC");
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@PMS_ID", pmsId);
            cmd.Parameters.AddWithValue("@AMS_ID", amsId);
            DataTable dt = getTable(cmd);
            gridSaleItem.DataSource = dt;
            // ID stays bound so onRowSelect can read it, but the user does not see it.
            gridSaleItem.Columns["ID"].Visible = false;
            // With no matching rows the list is hidden rather than shown empty.
            if (dt.Rows.Count > 0)
            {
                this.Show();
                this.BringToFront();
            }
            else
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Runs the command on the company database and returns its rows.
        /// </summary>
        private DataTable getTable(SqlCommand cmd)
        {
            DataTable dt = new DataTable();
            SqlConnection con = clsConMgr.GetConnecion();
            cmd.Connection = con;
            // On any failure the connection is closed, the exception text is shown and the
            // still-empty table is returned, so callers get zero rows instead of an exception.
            try
            {
                con.Open();
                dt.Load(cmd.ExecuteReader());
                con.Close();
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }

        private event EventHandler aee;
        /// <summary>
        /// Raised on Return or double-click on a row, after the chosen row is stored.
        /// </summary>
        public event EventHandler onItemSelect
        {
            add { aee += value; }
            remove { aee -= value; }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled keeps the grid from also acting on Return itself.
                e.Handled = true;
                onRowSelect(sender, e);
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            onRowSelect(sender, e);
        }

        private void onRowSelect(object sender, EventArgs e)
        {
            // Without a subscriber or a current row nothing happens, and SPT_ID keeps its previous
            // value.
            if (aee != null && gridSaleItem.CurrentRow != null)
            {
                SPT_ID = Convert.ToInt32(gridSaleItem.CurrentRow.Cells["ID"].Value);
                // The control is hidden before handlers run, so a handler that calls fillList
                // again can show it anew.
                this.Hide();
                aee(this, e);
            }
        }
    }
}
