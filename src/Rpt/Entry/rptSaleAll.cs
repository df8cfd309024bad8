using System;
using CrystalDecisions.CrystalReports.Engine;

namespace GstBilling.Rpt.Entry
{
    /// <summary>
    /// Typed wrapper over the embedded invoice layout rptSaleAll.rpt; the print classes hand it the bill's
    /// tables and parameter values.
    /// </summary>
    public class rptSaleAll : ReportClass
    {
        public rptSaleAll()
        {
        }

        public override string ResourceName
        {
            get { return "rptSaleAll.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "GstBilling.Rpt.Entry.rptSaleAll.rpt"; }
            set { }
        }
    }
}
