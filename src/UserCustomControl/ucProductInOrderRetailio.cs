using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Products of one online order (fillList with ORD_NO and AMS_ID); the screen closes it from
    /// Grid.
    /// </summary>
    public partial class ucProductInOrderRetailio : UserControl
    {
        public ucProductInOrderRetailio()
        {
            InitializeComponent();
        }
        public DataGridView Grid
        {
            get { return grid; }
        }
        internal int AMS_ID;
        internal string ORD_NO;
        private EORDER objEord = new EORDER();

        internal void fillList()
        {
            objEord.ORD_NO = ORD_NO;
            objEord.AMS_ID = AMS_ID;
            grid.DataSource = objEord.getProductListInOrd();
            grid.Columns["PMS_ID"].Visible = false;
            grid.Columns["Product Name"].Width = 300;
        }
    }
}
