/*
 * Looks up the five newest purchase invoices from suppliers whose name begins with the typed text
 * and shows them in a read-only grid. The key handler builds a parameterised query from
 * clsStaticMember.M_ID and the box text. getTable then opens a connection, loads the rows into a
 * DataTable, and the handler binds that table as the grid's data source.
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
    /// The last five purchase invoices from the suppliers whose name starts with the text typed
    /// (Enter); Escape hides the panel.
    /// </summary>
    public partial class ucFivePurchase : UserControl
    {
        public ucFivePurchase()
        {
            InitializeComponent();
        }
        public TextBox TxtPartyName
        {
            get { return txtPartyName; }
        }
        private void txtPartyName_KeyDown(object sender, KeyEventArgs e)
        {
            // The grid shares this handler, so Enter in the grid does nothing, while Escape from
            // either control hides the panel.
            if (e.KeyCode == Keys.Return && sender == txtPartyName)
            {
                // LIKE with the text plus '%' is a prefix match, so an empty box lists the newest
                // five from all suppliers. Invoices on the same date fall back to the higher ID
                // first.
                SqlCommand cmd = new SqlCommand("SELECT TOP(5) PIT.INVOICE_NO AS [Invoice No.],CONVERT(VARCHAR(10),PIT.INV_DATE,103) AS [Date],AMS.A_NAME AS [Supplier],PIT.INV_TOT_AM AS [Amount] FROM PIT INNER JOIN AMS ON PIT.AMS_ID=AMS.ID WHERE PIT.M_ID=@M_ID AND AMS.A_NAME LIKE @A_NAME+'%' ORDER BY PIT.INV_DATE DESC,PIT.ID DESC");
                cmd.Parameters.AddWithValue("@M_ID", clsStaticMember.M_ID);
                cmd.Parameters.AddWithValue("@A_NAME", txtPartyName.Text);
                gridPurchase.DataSource = getTable(cmd);
            }
            else if (e.KeyCode == Keys.Escape)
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
    }
}
