/*
 * Yes/No prompt. Either button records the choice and hides the control, so callers read IsYes
 * once the control is hidden.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    public partial class ucPurchaseAmountChangesConfirm : UserControl
    {
        /// <summary>
        /// Stays false until YES is clicked; NO resets it to false.
        /// </summary>
        bool _isYes = false;
        public ucPurchaseAmountChangesConfirm()
        {
            InitializeComponent();
        }

        public bool IsYes
        {
            get { return _isYes; }
        }

        public Label LblMessage
        {
            get
            {
                return lblMessage;
            }

            set
            {
                lblMessage = value;
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            _isYes = false;
            this.Hide();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            _isYes = true;
            this.Hide();
        }
    }
}
