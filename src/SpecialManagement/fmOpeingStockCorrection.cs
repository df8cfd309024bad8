/*
 * Lists the working year's opening stock batches whose product name starts with the typed text,
 * and writes each edited opening quantity straight to its PPT row. Show loads the rows into a
 * DataTable bound to the grid. Finishing an edit in the Opening column runs one UPDATE keyed on
 * the hidden ID, so there is no separate save step and every finished edit is stored at once.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.EntryStaticMember;
using GstBilling.UserCustomControl;

namespace GstBilling.SpecialManagement
{
    /// <summary>
    /// Opeing Stock Correction: the opening stock batches of the working year (PPT lines of the
    /// Opening Stock account); the quantity typed in a batch's row becomes its opening quantity.
    /// </summary>
    public partial class fmOpeingStockCorrection : Form
    {
        private ucFormHeaderPanel pnlTitle;

        public fmOpeingStockCorrection()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Opeing Stock Correction";
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,P_NAME AS [Product],P_PACKING AS [Packing],BAT_NO AS [Batch],F_MRP AS [M.R.P.],P_QNT AS [Opening] FROM PPT WHERE M_ID=@M_ID AND AMS_ID=@AMS_ID AND P_NAME LIKE @P_NAME ORDER BY P_NAME", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@AMS_ID", clsAmsStaticMember.Opening_Stock_Ac);
                // A trailing % makes a prefix match: "par" becomes "par%", and an empty box
                // becomes "%", which lists every batch of the account.
                cmd.Parameters.AddWithValue("@P_NAME", txtName.Text.Trim() + "%");
                con.Open();
                dt.Load(cmd.ExecuteReader());
            }
            gridMain.DataSource = dt;
            // ID stays in the table though hidden, because the update below finds the row by it;
            // only the Opening column is left editable.
            gridMain.Columns["ID"].Visible = false;
            foreach (DataGridViewColumn col in gridMain.Columns)
                col.ReadOnly = col.Name != "Opening";
        }

        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Each finished Opening edit is its own write: typing 12 into the row whose hidden ID
            // is 40 sets P_QNT to 12 where ID is 40, right away.
            if (gridMain.Columns[e.ColumnIndex].Name != "Opening")
                return;
            DataGridViewRow gRow = gridMain.Rows[e.RowIndex];
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                SqlCommand cmd = new SqlCommand("UPDATE PPT SET P_QNT=@P_QNT WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@P_QNT", Convert.ToDecimal(gRow.Cells["Opening"].Value));
                cmd.Parameters.AddWithValue("@ID", Convert.ToInt32(gRow.Cells["ID"].Value));
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
