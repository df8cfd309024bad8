/*
 * Lets the user choose which GSTR-2 JSON sections to export by copying each checkbox's state into
 * a matching static flag on clsGstReportStaticMember whenever it changes; the Export and Close
 * buttons have no handlers here and are exposed for the host to wire.
 */
using System;
using System.Windows.Forms;

namespace GstBilling.GstReports.Gstr2
{
    public partial class ucGstr2JsonlExportOption : UserControl
    {

        public ucGstr2JsonlExportOption()
        {
            InitializeComponent();
        }

        private void ucGstr2JsonlExportOption_Load(object sender, EventArgs e)
        {
            // The designer leaves the boxes unchecked, so checking them here fires each
            // CheckedChanged handler and sets every flag true.
            chkB2b.Checked = true;
            chkB2UR.Checked = true;
            chkExemp.Checked = true;
            chkHsn.Checked = true;
        }

        private void chkB2b_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsB2bJson_GSTR2 = chkB2b.Checked;
        }

        private void chkB2cs_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsB2burJson_GSTR2 = chkB2UR.Checked;
        }

        private void chkExemp_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsExempJson_GSTR2 = chkExemp.Checked;
        }

        private void chkHsn_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsHsnJson_GSTR2 = chkHsn.Checked;
        }

    }
}
