/*
 * Wraps a compiled report layout so calling code can reach its sections and parameters by name
 * rather than by raw index, and adds a cache-aware factory for it. rptContingentBill finds its
 * layout through the embedded resource names it returns. Its section and parameter accessors each
 * read a fixed position in the report definition. CachedrptContingentBill implements
 * ICachedReport: the report engine asks it whether the report may be cached, for how long and
 * under which key, and calls CreateReport to build a new rptContingentBill that carries this
 * component's Site.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
namespace GstBilling.Rpt.Entry
{
    /// <summary>
    /// Typed view over the embedded report, taking its layout from the resource names below.
    /// </summary>
    public class rptContingentBill : ReportClass
    {
        public rptContingentBill() { }
        /// <summary>
        /// The setter is empty, so assigning a resource name has no effect and the report always
        /// loads from this fixed name.
        /// </summary>
        public override string ResourceName
        {
            get { return "rptContingentBill.rpt"; }
            set { }
        }
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }
        /// <summary>
        /// Namespace-qualified name of the embedded layout; it must stay in step with where the
        /// .rpt resource is embedded, or the report cannot be loaded.
        /// </summary>
        public override string FullResourceName
        {
            get { return "GstBilling.Rpt.Entry.rptContingentBill.rpt"; }
            set { }
        }

        /// <summary>
        /// Section accessors are positional: Sections[0] through Sections[5] follow the order of
        /// sections in the layout, so reordering sections there silently changes what each property
        /// returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[5]; }
        }

        /// <summary>
        /// Parameter accessors are also positional, from index 0 (voucher number) to 9 (station);
        /// callers that set values through these properties rely on the layout keeping this
        /// parameter order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_VOUCHER_NO
        {
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_VOUCHER_DATE
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_BILL_NO
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_BILL_DATE
        {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AMOUNT
        {
            get { return DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PERIOD_FROM_TO
        {
            get { return DataDefinition.ParameterFields[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FIRM_NAME
        {
            get { return DataDefinition.ParameterFields[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_AMT_WORD
        {
            get { return DataDefinition.ParameterFields[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DISTRICT
        {
            get { return DataDefinition.ParameterFields[8]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_STATION
        {
            get { return DataDefinition.ParameterFields[9]; }
        }
    }

    /// <summary>
    /// Component form of the report that the report engine uses to decide on caching and to create
    /// report instances.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptContingentBill : System.ComponentModel.Component, ICachedReport
    {
        public CachedrptContingentBill() { }

        /// <summary>
        /// Caching is always allowed, and the empty setter ignores any attempt to turn it off.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Returns false, so cached instances do not share database logon details; the empty setter
        /// discards assignments.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Always the library's default timeout; assignments are ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Builds a new report on each call and passes on this component's Site so the instance
        /// sits in the same design or hosting context.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            rptContingentBill rpt = new rptContingentBill();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Returns null, so no custom cache key is supplied for any request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
