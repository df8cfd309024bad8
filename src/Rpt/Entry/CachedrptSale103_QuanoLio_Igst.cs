/*
 * Lets the Crystal Reports caching layer build this sales report on demand. CreateReport
 * constructs a new report object and passes on this component's Site, while the fixed property
 * values mark it as cacheable with the default timeout and no shared database logon.
 */
namespace GstBilling.Rpt.Entry {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptSale103_QuanoLio_Igst : Component, ICachedReport {
        
        // Methods
        public CachedrptSale103_QuanoLio_Igst() {
        }

        public virtual ReportDocument CreateReport() {
            rptSale103_QuanoLio_Igst report = new rptSale103_QuanoLio_Igst();
            report.Site = this.Site;
            return report;
        }

        /// <summary>
        /// Always returns null, so no request-specific cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            return key;
        }
        
        // Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut { get { return CachedReportConstants.DEFAULT_TIMEOUT; } set { } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get { return true; } set { } }
        /// <summary>
        /// Like the other two properties, the setter discards any assignment, so the value stays
        /// fixed.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo { get { return false; } set { } }
    }
}
