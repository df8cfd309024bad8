/*
 * Shows one checkbox per export sheet and copies each box's state into a matching static flag on
 * clsGstReportStaticMember through that box's CheckedChanged handler. When the control loads,
 * every box is checked, so every flag becomes true. The Export and Close buttons are exposed as
 * properties so the hosting code can attach its own click handlers. Because the flags are static,
 * they are shared with any other code that reads them.
 */
using GstBilling.GstReports;
using System;
using System.Windows.Forms;

namespace GstBilling
{
    /// <summary>
    /// This userControl for Export Excel Option, with different Option
    /// </summary>
    public partial class ucExcelExportOption_V322 : UserControl
    {
        public ucExcelExportOption_V322()
        {
            InitializeComponent();
        }


        #region Properties

        /// <summary>
        /// Export Button
        /// </summary>
        public Button BtnExport
        {
            // Returned so the host can handle the click; no click handler is attached inside this
            // control.
            get { return this.btnExport; }
        }

        /// <summary>
        /// Close Button
        /// </summary>
        public Button BtnClose
        {
            get { return this.btnClose; }
        }
        #endregion

        #region Events
        /// <summary>
        ///On User control Load .Select Default CheckBox
        /// </summary>
        private void ucExcelExportOption_Load(object sender, EventArgs e)
        {
            // Each assignment changes the box from its unchecked designer default, which raises
            // CheckedChanged and sets the matching static flag to true. A box that was already
            // checked would raise no event, and its flag would not be written.
            this.chkB2b.Checked = true;
            this.chkB2cs.Checked = true;
            this.chkDocs.Checked = true;
            this.chkExemp.Checked = true;
            this.chkHsnB2b.Checked = true;
            this.chkHsnB2c.Checked = true;
            chkCDNR.Checked = true;
            chkCdnur.Checked = true;
        }


        private void chkB2b_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsB2b_GSTR1_EXL = chkB2b.Checked;
        }
        private void chkB2cs_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsB2cs_GSTR1_EXL = chkB2cs.Checked;
        }
        private void chkExemp_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsExemp_GSTR1_EXL = chkExemp.Checked;
        }
        private void chkDocs_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsDocs_GSTR1_EXL = chkDocs.Checked;
        }
        /// <summary>
        /// Handles only the B2B HSN box; the B2C HSN box has its own handler that writes a separate
        /// flag.
        /// </summary>
        private void chkHsn_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsHsn_GSTR1_EXL_B2B = chkHsnB2b.Checked;
        }

        private void chkCDNR_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsCdnr_GSTR1_EXL = chkCDNR.Checked;
        }

        private void chkCdnur_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsCdnur_GSTR1_EXL = chkCdnur.Checked;
        }

        private void chkHsnB2c_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsHsn_GSTR1_EXL_B2C = chkHsnB2c.Checked;
        }
        #endregion

    }
}
