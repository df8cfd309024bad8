using System;
using System.Windows.Forms;
using GstBilling.DbClass;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// The cash paid against a cash bill: the amount received is typed and the amount to return
    /// shown; Enter or Escape hides the panel, which the screen waits for.
    /// </summary>
    public partial class ucCashBillPaymentToList : UserControl
    {
        public ucCashBillPaymentToList()
        {
            InitializeComponent();
        }
        public CustomControl.DecimalTxtBox TxtAmt
        {
            get { return txtAmt; }
        }
        internal bool IsSave;
        internal int SBT_ID;
        private SBT objSbt = new SBT();
        private decimal billAmt;

        /// <summary>
        /// Reads the bill total of SBT_ID and starts with nothing received.
        /// </summary>
        internal void LoadDetail()
        {
            objSbt.ID = SBT_ID;
            objSbt.GetSBTDetailByID();
            billAmt = objSbt.BIL_TOT_AM;
            lblBillAmt.Text = billAmt.ToString("0.00");
            txtAmt.Clear();
            lblReturn.Text = "0.00";
        }

        /// <summary>
        /// 500 received on a bill of 432.50 gives 67.50 to return.
        /// </summary>
        private void txtAmt_TextChanged(object sender, EventArgs e)
        {
            decimal amt;
            if (decimal.TryParse(txtAmt.Text, out amt))
            {
                lblReturn.Text = (amt - billAmt).ToString("0.00");
            }
            else
            {
                lblReturn.Text = "0.00";
            }
        }

        private void txtAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }
    }
}
