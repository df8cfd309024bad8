/*
 * Shows a Crystal report passed to the constructor. The report is held until Load, which assigns
 * it to the viewer.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace GstBilling.Rpt
{
    public partial class fmPrintPreviewCrystalRpt : Form
    {
        public fmPrintPreviewCrystalRpt(ReportClass obj)
        {
            InitializeComponent();
            objRpt = obj;
        }
        ReportClass objRpt;

        private void fmPrintPreviewCrystalRpt_Load(object sender, EventArgs e)
        {
            crystalReportViewer.ReportSource = objRpt;
        }

        private void crystalReportViewer1_ReportRefresh(object source, CrystalDecisions.Windows.Forms.ViewerEventArgs e)
        {

        }


        
    }
}
