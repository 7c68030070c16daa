namespace TRANSPORTER.TRANSPORTREPORTS
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;


    /// <summary>
    /// Cache wrapper for RRLABOURENTRYREPORT. Its settings are fixed in the getters, and the empty
    /// setters ignore any assignment.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRRLABOURENTRYREPORT : Component, ICachedReport
    {
        public CachedRRLABOURENTRYREPORT()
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
            // Fixed at false. Database logon info is not offered for sharing, whatever a caller
            // assigns.
            get { return false; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Returns a new instance on every call and passes Site on to it, so it sits in the same
        /// container as the wrapper.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            //DEVNOTE: Call the constructor here to create a new instance of the ReportDocument
            return new RRLABOURENTRYREPORT(){Site = Site};
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            //DEVNOTE: By default, return null, and the base object will create a cache key for you
            return null;
        }
    }
}
