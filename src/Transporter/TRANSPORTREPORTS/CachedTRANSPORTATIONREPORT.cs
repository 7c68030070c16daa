/*
 * Wraps TRANSPORTATIONREPORT for Crystal Reports' report cache. CreateReport makes a new report
 * instance each time it is called. The fixed property values mark the report cacheable, give it no
 * shared database logon and keep it for the library's default timeout.
 */
namespace TRANSPORTER.TRANSPORTREPORTS {
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedTRANSPORTATIONREPORT : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedTRANSPORTATIONREPORT() {
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // Fixed at false whatever is assigned, so cached copies of this report don't share
            // database logon info.
            get {
                return false;
            }
            set {
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                // Uses the timeout constant from CachedReportConstants instead of a value of its
                // own, and the empty setter drops any new timeout.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            TRANSPORTREPORTS.TRANSPORTATIONREPORT rpt = new TRANSPORTREPORTS.TRANSPORTATIONREPORT();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            // The request isn't read, so every request gets the same null result and no customized
            // key.
            string key = null;
            return key;
        }
    }
}
