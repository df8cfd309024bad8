/*
 * Records which GSTR1 Excel sheets the user picks, copying each checkbox into a static flag on
 * clsGstReportStaticMember. On Load all seven boxes get checked, so their handlers set every flag
 * true. Export and Close are exposed so the host wires their clicks.
 */
using System;
using System.Windows.Forms;
using GstBilling.GstReports;

namespace GstBilling
{
    public partial class ucExcelExportOption : System.Windows.Forms.UserControl
    {
        public ucExcelExportOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This control attaches no Click handler to Export; the host must add one.
        /// </summary>
        public Button BtnExport
        {
            get { return this.btnExport; }
        }

        public Button BtnClose
        {
            get { return this.btnClose; }
        }

        private void ucExcelExportOption_Load(object sender, EventArgs e)
        {
            // Checked starts false from the designer, so each assignment raises CheckedChanged and
            // sets its flag true; until Load runs the flags keep earlier values.
            chkB2b.Checked = true;
            chkB2cs.Checked = true;
            chkDocs.Checked = true;
            chkExemp.Checked = true;
            chkHsn.Checked = true;
            chkCDNR.Checked = true;
            chkCdnur.Checked = true;
        }

        private void chkB2b_CheckedChanged(object sender, EventArgs e)
        {
            // The flags are static, so they outlive this control and are shared with every reader
            // of that class.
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

        private void chkHsn_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsHsn_GSTR1_EXL = chkHsn.Checked;
        }             
        
        private void chkCDNR_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsCdnr_GSTR1_EXL = chkCDNR.Checked;
        }

        private void chkCdnur_CheckedChanged(object sender, EventArgs e)
        {
            clsGstReportStaticMember.IsCdnur_GSTR1_EXL = chkCdnur.Checked;
        }      
    }
}
