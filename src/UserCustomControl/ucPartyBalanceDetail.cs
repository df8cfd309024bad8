using System;
using System.Windows.Forms;
using System.Data;
using GstBilling.AppClass;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// Pending bills of a party with their balance (fillGrid); the screen closes it from
    /// GridBalance.
    /// </summary>
    public partial class ucPartyBalanceDetail : UserControl
    {
        public ucPartyBalanceDetail()
        {
            InitializeComponent();
        }
        public DataGridView GridBalance
        {
            get { return gridBalance; }
        }
        internal int AMS_ID;
        internal int BNAME_ID;
        private SBT objSbt = new SBT();

        internal void fillGrid()
        {
            objSbt.M_ID = clsStaticMember.M_ID;
            objSbt.AMS_ID = AMS_ID;
            objSbt.BNAME_ID = BNAME_ID;
            DataTable dt = objSbt.getPendingBillList();
            gridBalance.DataSource = dt;
            gridBalance.Columns["ID"].Visible = false;
            gridBalance.Columns["F_PDAMT"].Visible = false;
            gridBalance.Columns["BILL_NO"].HeaderText = "Bill No.";
            gridBalance.Columns["F_DATE"].HeaderText = "Date";
            gridBalance.Columns["BIL_TOT_AM"].HeaderText = "Amount";
            gridBalance.Columns["BAL"].HeaderText = "Balance";
        }
    }
}
