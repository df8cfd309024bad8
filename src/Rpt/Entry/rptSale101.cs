using System;
using CrystalDecisions.CrystalReports.Engine;

namespace GstBilling.Rpt.Entry
{
    /// <summary>
    /// Typed wrapper over the embedded invoice layout rptSale101.rpt; the print classes hand it the bill's
    /// tables and parameter values.
    /// </summary>
    public class rptSale101 : ReportClass
    {
        public rptSale101()
        {
        }

        public override string ResourceName
        {
            get { return "rptSale101.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "GstBilling.Rpt.Entry.rptSale101.rpt"; }
            set { }
        }
    }
}
