namespace TRANSPORTER.TRANSPORTREPORTS
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;


    /// <summary>
    /// Cache wrapper for SEREPORT. Cacheable, no shared logon info and the library's default
    /// timeout, all fixed.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedSEREPORT : Component, ICachedReport
    {
        public CachedSEREPORT()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            // The setters here and below are no-ops, so code that assigns these properties has no
            // effect.
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Always returns a new report object and copies this component's Site onto it.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            //DEVNOTE: Call the constructor here to create a new instance of the ReportDocument
            return new SEREPORT(){Site = Site};
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            //DEVNOTE: By default, return null, and the base object will create a cache key for you
            return null;
        }
    }
}
