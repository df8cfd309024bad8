/*
 * Lets the user choose which GSTR1 JSON sections to export. The caller sets the five count
 * properties before the control loads. On Load, each section's checkbox is checked when its count
 * is above zero and disabled otherwise. Each checkbox change copies its state into a matching
 * static flag on clsGstReportStaticMember. The Export and Close buttons are exposed so the caller
 * can attach its own click handling.
 */
using GstBilling.GstReports;
using System;
using System.Windows.Forms;

namespace GstBilling
{
    public partial class ucJsonlExportOption : UserControl
    {
        #region " Properties "

        /// <summary>
        /// Read only in the Load handler, so they must be set before Load fires; a count of zero or
        /// less disables that section.
        /// </summary>
        public int B2bCount { get; set; }
        public int B2csCount { get; set; }
        public int ExmpCount { get; set; }
        public int DocsCount { get; set; }
        public int HsnCount { get; set; }
        public Button BtnJsonExport
        {
            get { return btnJsonExport; }
        }
        public Button BtnJsonClose
        {
            get { return btnJsonClose; }
        }
        
        #endregion
        #region " Events "
        public ucJsonlExportOption()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The checkboxes start unchecked, so only the true branches change Checked and raise
        /// CheckedChanged; the false branches leave the static flags as they were.
        /// </summary>
        private void ucJsonlExportOption_Load(object sender, EventArgs e)
        {
            if (B2bCount > 0)
            {
                chkB2b.Checked = true;
            }
            else
            {
                chkB2b.Checked = false;
                chkB2b.Enabled = false;
            }

            if (B2csCount > 0)
            {
                chkB2cs.Checked = true;
            }
            else
            {
                chkB2cs.Checked = false;
                chkB2cs.Enabled = false;
            }

            if (DocsCount > 0)
            {
                chkDocs.Checked = true;
            }
            else
            {
                chkDocs.Checked = false;
                chkDocs.Enabled = false;
            }

            if (ExmpCount > 0)
            {
                chkExemp.Checked = true;
            }
            else
            {
                chkExemp.Checked = false;
                chkExemp.Enabled = false;
            }

            if (HsnCount > 0)
            {
                chkHsn.Checked = true;
            }
            else
            {
                chkHsn.Checked = false;
                chkHsn.Enabled = false;
            }
        }
        /// <summary>
        /// Each handler copies one checkbox's state into its static flag, so the choice stays
        /// readable after this control is gone.
        /// </summary>
        private void chkB2b_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsB2bJson_GSTR1 = chkB2b.Checked;
        }
        private void chkB2cs_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsB2csJson_GSTR1 = chkB2cs.Checked;
        }
        private void chkExemp_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsExempJson_GSTR1 = chkExemp.Checked;
        }
        private void chkDocs_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsDocsJson_GSTR1 = chkDocs.Checked;
        }
        private void chkHsn_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsHsnJson_GSTR1 = chkHsn.Checked;
        }
        #endregion
    }
}
