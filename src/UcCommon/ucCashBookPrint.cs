/*
 * Provides a small panel of three print-choice buttons whose Click events the host subscribes to
 * through the read-only properties. While a button holds keyboard focus, it is drawn in the
 * highlight colours. When focus leaves it, the button returns to the base colours.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    public partial class ucCashBookPrint : UserControl
    {
        public ucCashBookPrint()
        {
            InitializeComponent();
        }
        public Button BtnPrintPnlNotPrint
        {
            get { return btnNotPrint; }
        }
        public Button BtnPrintPnlPrintOne
        {
            get { return btnPrintOne; }
        }
        public Button BtnSaveAsPdf
        {
            get { return btnSaveAsPdf; }
        }
        /// <summary>
        /// Enter fires when the button gains focus, not when the mouse moves over it, so the
        /// highlight follows tabbing and clicking.
        /// </summary>
        void btnHoverColorChange(Button btn)
        {
            btn.BackColor = btnHoverBackColor;
            btn.ForeColor = btnHoverForeColor;
        }
        /// <summary>
        /// Restores the same colours the designer assigned, so a button looks unchanged after focus
        /// leaves it.
        /// </summary>
        void btnLeaveColorChange(Button btn)
        {
            btn.BackColor = btnBackColor;
            btn.ForeColor = btnForeColor;
        }
        private void btnNotPrint_Enter(object sender, EventArgs e)
        {
            btnHoverColorChange(btnNotPrint);
        }
        private void btnPrintOne_Enter(object sender, EventArgs e)
        {
            btnHoverColorChange(btnPrintOne);
        }
        private void btnSaveAsPdf_Enter(object sender, EventArgs e)
        {
            btnHoverColorChange(btnSaveAsPdf);
        }
        private void btnNotPrint_Leave(object sender, EventArgs e)
        {
            btnLeaveColorChange(btnNotPrint);
        }
        private void btnPrintOne_Leave(object sender, EventArgs e)
        {
            btnLeaveColorChange(btnPrintOne);
        }
        private void btnSaveAsPdf_Leave(object sender, EventArgs e)
        {
            btnLeaveColorChange(btnSaveAsPdf);
        }
    }
}
