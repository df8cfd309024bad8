/*
 * Presents checkboxes for choosing which GSTR-1 JSON sections to export, and copies each box's
 * state into a static flag on clsGstReportStaticMember. The host sets the six counts before Load
 * runs. Load then checks every box whose count is positive and disables the rest. The Export and
 * Close buttons are exposed for the host to handle.
 */
using System;
using System.Windows.Forms;

namespace GstBilling
{
    public partial class ucJsonlExportOption_V322 : UserControl
    {
        public ucJsonlExportOption_V322()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These are read only in Load, so set them before the control loads. A count of zero or
        /// less disables its box; for example, B2csCount = 0 leaves B2CS unchecked and greyed out.
        /// </summary>
        public int B2bCount { get; set; }
        public int B2csCount { get; set; }
        public int ExmpCount { get; set; }
        public int DocsCount { get; set; }
        public int HsnCountB2b { get; set; }
        public int HsnCountB2c { get; set; }

        /// <summary>
        /// Exposed so the host can attach Click handlers, since this control attaches none.
        /// </summary>
        public Button BtnJsonExport
        {
            get { return btnJsonExport; }
        }

        public Button BtnJsonClose
        {
            get { return btnJsonClose; }
        }
        
        private void ucJsonlExportOption_V322_Load(object sender, EventArgs e)
        {

            // Checking a box that starts unchecked raises CheckedChanged, which writes its static
            // flag. Setting Checked to false on a box that is already unchecked raises nothing, so
            // that flag keeps its earlier value.
            if (B2bCount > 0)
            { chkB2b.Checked = true; }
            else
            { chkB2b.Checked = false; chkB2b.Enabled = false; }

            if (B2csCount > 0)
            { chkB2cs.Checked = true; }
            else
            { chkB2cs.Checked = false; chkB2cs.Enabled = false; }

            if (DocsCount > 0)
            { chkDocs.Checked = true; }
            else
            { chkDocs.Checked = false; chkDocs.Enabled = false; }

            if (ExmpCount > 0)
            { chkExemp.Checked = true; }
            else
            { chkExemp.Checked = false; chkExemp.Enabled = false; }

            if (HsnCountB2b > 0)
            { chkHsnB2b.Checked = true; }
            else
            { chkHsnB2b.Checked = false; chkHsnB2b.Enabled = false; }

            if (HsnCountB2c > 0)
            { chkHsnB2c.Checked = true; }
            else
            { chkHsnB2c.Checked = false; chkHsnB2c.Enabled = false; }
        }

        private void chkB2b_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler copies its box's state into one static flag that is shared across the
            // application.
            GstReports.clsGstReportStaticMember.IsB2bJson_GSTR1 = chkB2b.Checked;
        }

        private void chkB2cs_CheckedChanged(object sender, EventArgs e)
        {
            GstReports.clsGstReportStaticMember.IsB2csJson_GSTR1 = chkB2cs.Checked;
        }

        private void chkExemp_CheckedChanged(object sender, EventArgs e)
        {
            GstReports.clsGstReportStaticMember.IsExempJson_GSTR1 = chkExemp.Checked;
        }

        private void chkDocs_CheckedChanged(object sender, EventArgs e)
        {
            GstReports.clsGstReportStaticMember.IsDocsJson_GSTR1 = chkDocs.Checked;
        }

        private void chkHsn_CheckedChanged(object sender, EventArgs e)
        {
            GstReports.clsGstReportStaticMember.IsHsnJson_GSTR1_B2B = chkHsnB2b.Checked;
        }

        private void chkHsnB2c_CheckedChanged(object sender, EventArgs e)
        {
            GstReports.clsGstReportStaticMember.IsHsnJson_GSTR1_B2C = chkHsnB2c.Checked;
        }
    }
}
