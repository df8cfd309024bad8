using System;
using CrystalDecisions.CrystalReports.Engine;

namespace GstBilling.Rpt.Entry
{
    /// <summary>
    /// Typed wrapper over the embedded invoice layout rptSale105_Electric.rpt; the print classes hand it the bill's
    /// tables and parameter values.
    /// </summary>
    public class rptSale105_Electric : ReportClass
    {
        public rptSale105_Electric()
        {
        }

        public override string ResourceName
        {
            get { return "rptSale105_Electric.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "GstBilling.Rpt.Entry.rptSale105_Electric.rpt"; }
            set { }
        }
    }
}
