namespace TRANSPORTER.TRANSPORTREPORTS
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;


    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedTBILLREPORT : Component, ICachedReport
    {
        public CachedTBILLREPORT()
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
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Each call creates a new TBILLREPORT, which loads its embedded layout, and copies this
        /// component's Site onto it.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            //DEVNOTE: Call the constructor here to create a new instance of the ReportDocument
            return new TBILLREPORT(){Site = Site};
        }

        /// <summary>
        /// Returning a non-null string here would replace the default key the cache builds.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            //DEVNOTE: By default, return null, and the base object will create a cache key for you
            return null;
        }
    }
}
