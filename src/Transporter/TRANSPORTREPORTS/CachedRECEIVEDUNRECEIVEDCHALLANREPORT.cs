/*
 * Supplies RECEIVEDUNRECEIVEDCHALLANREPORT to the Crystal Reports caching layer through
 * ICachedReport. The cache reads the three fixed settings below and calls CreateReport when it
 * needs a new report document.
 */
namespace TRANSPORTER.TRANSPORTREPORTS
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;


    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRECEIVEDUNRECEIVEDCHALLANREPORT : Component, ICachedReport
    {
        public CachedRECEIVEDUNRECEIVEDCHALLANREPORT()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            // The setter discards any assignment, so caching stays on whatever a designer or
            // caller sets.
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
            // Every cached copy uses the library's default timeout; the setter ignores new values.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Each call returns a new report instance that carries this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            //DEVNOTE: Call the constructor here to create a new instance of the ReportDocument
            return new RECEIVEDUNRECEIVEDCHALLANREPORT(){Site = Site};
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            //DEVNOTE: By default, return null, and the base object will create a cache key for you
            return null;
        }
    }
}
