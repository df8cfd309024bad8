using System;
using System.Windows.Forms;

namespace GstBilling.UcCommon
{
    /// <summary>
    /// Asks whether to export the report to Excel or PDF; the screen attaches the Click handlers.
    /// </summary>
    public partial class ucExport : UserControl
    {
        public ucExport()
        {
            InitializeComponent();
        }
        public Button BtnExcel
        {
            get { return btnExcel; }
        }
        public Button BtnPdf
        {
            get { return btnPdf; }
        }
        /// <summary>
        /// True when the report has no Excel output: the Excel button is then hidden.
        /// </summary>
        public bool IsNotExcel
        {
            get { return _isNotExcel; }
            set
            {
                _isNotExcel = value;
                btnExcel.Visible = !value;
            }
        }
        private bool _isNotExcel;
    }
}
