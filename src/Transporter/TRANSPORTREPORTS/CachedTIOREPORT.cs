/*
 * Supplies a Crystal Reports cached-report wrapper for TIOREPORT. The report cache calls
 * CreateReport to get a fresh report on each call. The property getters fix caching on, database
 * logon sharing off and the timeout at the library's default.
 */
namespace TRANSPORTER.TRANSPORTREPORTS {
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedTIOREPORT : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedTIOREPORT() {
        }

        /// <summary>
        /// Always returns true and discards any assigned value, so caching can only be switched off
        /// by overriding this property, not by setting it.
        /// </summary>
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
            TRANSPORTREPORTS.TIOREPORT rpt = new TRANSPORTREPORTS.TIOREPORT();
            // Copying this component's Site lets the new report resolve the same container
            // services as this wrapper. When the wrapper is unsited its Site is null, and so is
            // the report's.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
