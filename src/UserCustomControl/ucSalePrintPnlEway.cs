/*
 * A button bar of print, preview, PDF, CSV, E-Way Bill and WhatsApp actions; no click handlers are
 * attached here, so the host form wires each button's Click event through the read-only properties
 * below.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.UserCustomControl
{
    /// <summary>
    /// The sale print panel with E-Way Bill and WhatsApp buttons as well.
    /// </summary>
    public partial class ucSalePrintPnlEway : UserControl
    {
        public ucSalePrintPnlEway()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each property returns the designer's own button instance, so handlers the host attaches
        /// fire for clicks on this panel.
        /// </summary>
        public Button BtnPrintPnlNotPrint
        {
            get { return btnPrintPnlNotPrint; }
        }
        public Button BtnPrintPnlPrintOne
        {
            get { return btnPrintPnlPrintOne; }
        }
        public Button BtnPrintPnlPrintTwo
        {
            get { return btnPrintPnlPrintTwo; }
        }
        public Button BtnPrintPnlPrintThree
        {
            get { return btnPrintPnlPrintThree; }
        }
        public Button BtnSeeScreen
        {
            get { return btnSeeScreen; }
        }
        public Button BtnSaveToDrive
        {
            get { return btnSaveToDrive; }
        }
        public Button BtnSaveToCSV
        {
            get { return btnSaveToCSV; }
        }
        public Button BtnEway
        {
            get { return btnEway; }
        }
        public Button BtnWhatsApp
        {
            get { return btnWhatsApp; }
        }
    }
}
