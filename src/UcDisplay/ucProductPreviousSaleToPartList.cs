/*
 * Lists earlier sales of one product to one party and reports the rate of the row the user picks.
 * The caller sets AMS_ID and PMS_ID, then calls fillList, which runs a parameterised query through
 * getTable and binds the result to the grid. Return and double-click both go to onRowSelect. It
 * stores RATE, hides the control and then raises onItemSelect, so handlers read RATE after the
 * event.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UcDisplay
{
    /// <summary>
    /// Earlier sales of the current product to the party (fillList); the rate of the chosen sale is
    /// left in RATE.
    /// </summary>
    public partial class ucProductPreviousSaleToPartList : UserControl
    {
        public ucProductPreviousSaleToPartList()
        {
            InitializeComponent();
        }
        public DataGridView GridList
        {
            get { return gridList; }
        }
        internal Control ctr;
        internal int AMS_ID;
        internal int PMS_ID;
        internal decimal RATE;

        internal void fillList()
        {
            // Rows are filtered by the current M_ID from clsStaticMember plus the two ids, newest
            // date first with ID breaking ties. The aliases become the grid column names, and
            // onRowSelect reads the one named Rate.
            SqlCommand cmd = new SqlCommand("SELECT CONVERT(VARCHAR(10),F_DATE,103) AS [Date],BILL_NO AS [Bill No.],BAT_NO AS [Batch],F_EXPDT AS [Expiry],S_QNT AS [Qty],F_RATE AS [Rate],F_MRP AS [MRP],F_DISC AS [Disc] FROM SPT WHERE M_ID=@M_ID AND PMS_ID=@PMS_ID AND AMS_ID=@AMS_ID ORDER BY F_DATE DESC,ID DESC");
            cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
            gridList.DataSource = getTable(cmd);
        }

        /// <summary>
        /// Runs the command on the company database and returns its rows.
        /// </summary>
        private DataTable getTable(SqlCommand cmd)
        {
            DataTable dt = new DataTable();
            SqlConnection con = clsConMgr.GetConnecion();
            cmd.Connection = con;
            try
            {
                con.Open();
                dt.Load(cmd.ExecuteReader());
                con.Close();
            }
            catch (Exception ex)
            {
                // On any error the connection is closed, the exception text is shown and the table
                // is still returned, so fillList binds it instead of the call failing.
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
                // Marks the key handled so the grid does not also act on Return itself.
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
            // With no subscriber or no current row nothing happens, and RATE keeps its previous
            // value.
            if (aee != null && gridList.CurrentRow != null)
            {
                RATE = Convert.ToDecimal(gridList.CurrentRow.Cells["Rate"].Value);
                this.Hide();
                aee(this, e);
            }
        }
    }
}
