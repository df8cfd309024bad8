using System;
using CrystalDecisions.CrystalReports.Engine;

namespace GstBilling.Rpt.Entry
{
    /// <summary>
    /// Typed wrapper over the embedded invoice layout rptSale.rpt; the print classes hand it the bill's
    /// tables and parameter values.
    /// </summary>
    public class rptSale : ReportClass
    {
        public rptSale()
        {
        }

        public override string ResourceName
        {
            get { return "rptSale.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "GstBilling.Rpt.Entry.rptSale.rpt"; }
            set { }
        }
    }
}
