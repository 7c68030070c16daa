namespace TRANSPORTER.TRANSPORTREPORTS
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;


    /// <summary>
    /// Cache wrapper for TBILLREPORTHE. Its settings are fixed, and the empty setters drop assigned
    /// values.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedTBILLREPORTHE : Component, ICachedReport
    {
        public CachedTBILLREPORTHE()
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
            // This is always the library's default timeout. Assigning a different TimeSpan has no
            // effect.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Always builds a new TBILLREPORTHE and passes this component's Site on to it.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            //DEVNOTE: Call the constructor here to create a new instance of the ReportDocument
            return new TBILLREPORTHE(){Site = Site};
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            //DEVNOTE: By default, return null, and the base object will create a cache key for you
            return null;
        }
    }
}
