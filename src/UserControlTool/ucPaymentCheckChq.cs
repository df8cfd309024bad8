/*
 * Lists the cheques recorded against one bill in GridChq. The caller sets SBT_ID and then calls
 * fillGrid, which builds a parameterised query and hands it to getTable to run on a connection
 * from clsConMgr.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UserControlTool
{
    /// <summary>
    /// Cheques received against a bill (fillGrid with SBT_ID); the screen closes it from GridChq.
    /// </summary>
    public partial class ucPaymentCheckChq : UserControl
    {
        public ucPaymentCheckChq()
        {
            InitializeComponent();
        }
        public DataGridView GridChq
        {
            get { return gridChq; }
        }
        internal int SBT_ID;

        internal void fillGrid()
        {
            // Style 103 turns both dates into dd/mm/yyyy text, and the rows come ordered by DATE.
            SqlCommand cmd = new SqlCommand("SELECT F_CHQNO AS [Cheque No.],F_BANK AS [Bank],CONVERT(VARCHAR(10),F_CHQDT,103) AS [Cheque Date],CONVERT(VARCHAR(10),DATE,103) AS [Date],AMOUNT AS [Amount] FROM CHQ WHERE SBT_ID=@SBT_ID ORDER BY DATE");
            cmd.Parameters.AddWithValue("@SBT_ID", SBT_ID);
            // getTable returns a table even when the query fails, so an error leaves the grid
            // empty rather than null.
            gridChq.DataSource = getTable(cmd);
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
                // On any error the connection is closed and the full exception text is shown, and
                // then execution falls through to return dt.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }
    }
}
