using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GstBilling.AppClass;
using GstBilling.DbClass;
using GstBilling.UserCustomControl;

namespace GstBilling.SpecialManagement
{
    /// <summary>
    /// Stock Correction Manual: the purchase batches of the working year with their stock
    /// (P_QNT - F_QNT13 + F_BQNT13, as the stock lists count it); the stock typed in a batch's row
    /// becomes its stock, by setting its sold quantity F_QNT13.
    /// </summary>
    public partial class fmStockCorrectionManual : Form
    {
        private ucFormHeaderPanel pnlTitle;

        public fmStockCorrectionManual()
        {
            InitializeComponent();
            pnlTitle = new ucFormHeaderPanel();
            this.Controls.Add(pnlTitle);
            pnlTitle.LblTitle.Text = "Stock Correction Manual";
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                SqlCommand cmd = new SqlCommand("SELECT ID,P_NAME AS [Product],P_PACKING AS [Packing],BAT_NO AS [Batch],INVOICE_NO AS [Inv.No.],P_QNT AS [Pur.Qty],F_QNT13 AS [Sold],F_BQNT13 AS [Returned],P_QNT-F_QNT13+F_BQNT13 AS [Stock] FROM PPT WHERE M_ID=@M_ID AND P_NAME LIKE @P_NAME ORDER BY P_NAME", con);
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@P_NAME", txtName.Text.Trim() + "%");
                con.Open();
                dt.Load(cmd.ExecuteReader());
            }
            gridMain.DataSource = dt;
            gridMain.Columns["ID"].Visible = false;
            foreach (DataGridViewColumn col in gridMain.Columns)
                col.ReadOnly = col.Name != "Stock";
        }

        private void gridMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (gridMain.Columns[e.ColumnIndex].Name != "Stock")
                return;
            DataGridViewRow gRow = gridMain.Rows[e.RowIndex];
            using (SqlConnection con = clsConMgr.GetConnecion())
            {
                SqlCommand cmd = new SqlCommand("UPDATE PPT SET F_QNT13=P_QNT+F_BQNT13-@STOCK WHERE ID=@ID", con);
                cmd.Parameters.AddWithValue("@STOCK", Convert.ToDecimal(gRow.Cells["Stock"].Value));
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
