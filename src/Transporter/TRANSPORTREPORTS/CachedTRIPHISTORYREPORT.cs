/*
 * Lets the Crystal Reports cache obtain TRIPHISTORYREPORT documents. The cache calls CreateReport
 * for a new instance. Three properties, fixed by their getters, turn caching on, turn logon
 * sharing off and use the default timeout.
 */
namespace TRANSPORTER.TRANSPORTREPORTS {
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedTRIPHISTORYREPORT : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedTRIPHISTORYREPORT() {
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
            // Overriding is the only way to change this, since the getter is hard-coded and the
            // setter keeps nothing.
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
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            // A new instance is built on every call, so callers never receive a report object
            // shared with an earlier call to this method.
            TRANSPORTREPORTS.TRIPHISTORYREPORT rpt = new TRANSPORTREPORTS.TRIPHISTORYREPORT();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            // Returns null for every request, whatever its contents, since the request argument is
            // never read.
            string key = null;
            return key;
        }
    }
}
