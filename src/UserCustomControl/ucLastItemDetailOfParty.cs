/*
 * Fetches the party's most recent sale of one product and shows it in gridLast. The screen sets
 * M_ID, AMS_ID and PMS_ID, then calls setDetails, which runs its query through getTable and hands
 * the rows to the dt setter to rebind the grid.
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
    /// The last sale of the current product to the party (setDetails, or dt set by the screen),
    /// shown under the sale grid.
    /// </summary>
    public partial class ucLastItemDetailOfParty : UserControl
    {
        public ucLastItemDetailOfParty()
        {
            InitializeComponent();
        }
        internal int M_ID;
        internal int AMS_ID;
        internal int PMS_ID;
        private DataTable _dt;

        /// <summary>
        /// Every assignment to dt also rebinds gridLast, so a screen that supplies its own table
        /// shows it without running the query.
        /// </summary>
        internal DataTable dt
        {
            get { return _dt; }
            set
            {
                _dt = value;
                gridLast.DataSource = value;
            }
        }

        internal void setDetails()
        {
            // TOP(1) with F_DATE DESC then ID DESC keeps only the latest row; two sales on the
            // same date resolve to the one with the higher ID. Style 103 renders the date as
            // dd/mm/yyyy.
            SqlCommand cmd = new SqlCommand("SELECT TOP(1) CONVERT(VARCHAR(10),F_DATE,103) AS [Date],BILL_NO AS [Bill No.],BAT_NO AS [Batch],S_QNT AS [Qty],F_RATE AS [Rate],F_MRP AS [MRP],F_DISC AS [Disc 1],F_DISC2 AS [Disc 2] FROM SPT WHERE M_ID=@M_ID AND PMS_ID=@PMS_ID AND AMS_ID=@AMS_ID ORDER BY F_DATE DESC,ID DESC");
            cmd.Parameters.AddWithValue("@M_ID", M_ID);
            cmd.Parameters.AddWithValue("@PMS_ID", PMS_ID);
            cmd.Parameters.AddWithValue("@AMS_ID", AMS_ID);
            dt = getTable(cmd);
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
                // Errors are shown and not rethrown, and the table is still returned, so a failed
                // query gives a grid with no rows rather than an exception.
                con.Close();
                MessageBox.Show(ex.ToString());
            }
            return dt;
        }
    }
}
