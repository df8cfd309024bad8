using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Pending online orders with their customer, filled each time the list is shown; the screen
    /// takes the order from GridOrd (ordno, amsId).
    /// </summary>
    public partial class ucOrderList : UserControl
    {
        public ucOrderList()
        {
            InitializeComponent();
        }
        public DataGridView GridOrd
        {
            get { return gridOrd; }
        }
        private EORDER objEord = new EORDER();

        private void uc_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                DataTable dt = objEord.getAllPendingOrder();
                if (gridOrd.Columns.Count == 0)
                {
                    gridOrd.Columns.Add("ordno", "Order No.");
                    gridOrd.Columns.Add("date", "Date");
                    gridOrd.Columns.Add("party", "Party");
                    gridOrd.Columns.Add("provider", "Provider");
                    gridOrd.Columns.Add("amsId", "amsId");
                    gridOrd.Columns["party"].Width = 320;
                    gridOrd.Columns["amsId"].Visible = false;
                }
                gridOrd.Rows.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    gridOrd.Rows.Add(dr["ORD_NO"], dr["F_DATE"], dr["ADR"], dr["PROVIDER"], dr["AMS_ID"]);
                }
                gridOrd.Focus();
            }
        }
    }
}
