using System;
using CrystalDecisions.CrystalReports.Engine;

namespace GstBilling.Rpt.Entry
{
    /// <summary>
    /// Typed wrapper over the embedded invoice layout rptSaleBags_Local102.rpt; the print classes hand it the bill's
    /// tables and parameter values.
    /// </summary>
    public class rptSaleBags_Local102 : ReportClass
    {
        public rptSaleBags_Local102()
        {
        }

        public override string ResourceName
        {
            get { return "rptSaleBags_Local102.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "GstBilling.Rpt.Entry.rptSaleBags_Local102.rpt"; }
            set { }
        }
    }
}
