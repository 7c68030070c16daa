/*
 * Defines a Crystal Reports document class tied to the embedded layout WBILLREPORT.rpt, plus a
 * cache wrapper that produces new instances of it. WBILLREPORT fixes its resource names and
 * generator flag through getters that ignore assignment. It also exposes each report section and
 * the FIRM parameter field through properties that index ReportDefinition.Sections and
 * DataDefinition.ParameterFields by position. CachedWBILLREPORT follows the ICachedReport
 * contract: the cache reads its fixed settings and calls CreateReport, which builds a WBILLREPORT
 * and gives it this component's Site. Every accessor depends on the .rpt keeping its sections and
 * parameters in the same order.
 */
namespace TRANSPORTER.TRANSPORTREPORTS {
    /// <summary>
    /// The overrides below pin the resource names the base ReportClass works with. The remaining
    /// properties are positional shortcuts into its report and data definitions.
    /// </summary>
    public class WBILLREPORT : CrystalDecisions.CrystalReports.Engine.ReportClass {

        public WBILLREPORT() {
        }

        /// <summary>
        /// Pairs with FullResourceName below, which adds the prefix TRANSPORTER.TRANSPORTREPORTS to
        /// this same name, so changing one without the other leaves the two out of step.
        /// </summary>
        public override string ResourceName {
            get {
                return "WBILLREPORT.rpt";
            }
            set {
                // do nothing... not allowed to set resource name at runtime
            }
        }

        /// <summary>
        /// Constant true regardless of what a caller or designer assigns.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing... not allowed to set NewGenerator property at runtime
            }
        }

        /// <summary>
        /// Namespace-qualified form of the layout's name. It has to match the name under which the
        /// .rpt is embedded in the assembly for a lookup by this name to find it.
        /// </summary>
        public override string FullResourceName {
            get {
                return "TRANSPORTER.TRANSPORTREPORTS.WBILLREPORT.rpt";
            }
            set {
                // do nothing... not supported
            }
        }

        /// <summary>
        /// Sections are reached by index, not by name: Section1 is Sections[0], the first section
        /// in the layout's order. Indexing past the end of the collection raises an error when the
        /// property is read.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// Section2 and Section3 follow at indexes 1 and 2. Any section added to or removed from
        /// the layout ahead of an index shifts which section every later accessor returns.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// Footer properties aren't numbered by position. ReportFooterSection4 reads Sections[3],
        /// but the next one, ReportFooterSection9, reads Sections[4].
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection9 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection10 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection11 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection12 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection13 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }

        /// <summary>
        /// The suffix drops back here: ReportFooterSection5 is Sections[9] and ReportFooterSection6
        /// is Sections[10]. They come after the run of suffixes 9 to 13 at indexes 4 through 8.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection5 {
            get {
                return this.ReportDefinition.Sections[9];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection6 {
            get {
                return this.ReportDefinition.Sections[10];
            }
        }

        /// <summary>
        /// ReportFooterSection2 is the twelfth section, Sections[11], so a suffix says nothing
        /// about where a footer sits.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2 {
            get {
                return this.ReportDefinition.Sections[11];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection8 {
            get {
                return this.ReportDefinition.Sections[12];
            }
        }

        /// <summary>
        /// Suffixes 14 to 17 map in order to indexes 13 to 16.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection14 {
            get {
                return this.ReportDefinition.Sections[13];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection15 {
            get {
                return this.ReportDefinition.Sections[14];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection16 {
            get {
                return this.ReportDefinition.Sections[15];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection17 {
            get {
                return this.ReportDefinition.Sections[16];
            }
        }

        /// <summary>
        /// Section4 and Section5 follow all the footers at indexes 17 and 18, so the accessors
        /// cover indexes 0 through 18, nineteen sections in all.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[17];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[18];
            }
        }
        
        /// <summary>
        /// The class's only parameter accessor reads ParameterFields[0], so it depends on FIRM
        /// being the first parameter field defined in the report.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FIRM {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
    }

    /// <summary>
    /// Cache wrapper for WBILLREPORT, defined in the same file as the report class it creates.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedWBILLREPORT : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {

        public CachedWBILLREPORT() {
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // Hard-coded true; setting it has no effect.
            get {
                return true;
            }
            set {
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            // False regardless of assignment, so each cached report doesn't share database logon
            // info.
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
            // Each call yields a new WBILLREPORT carrying this component's Site, so a sited
            // wrapper passes its container services on to the report.
            TRANSPORTREPORTS.WBILLREPORT rpt = new TRANSPORTREPORTS.WBILLREPORT();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            // No customized key is produced, and the request argument is not examined.
            string key = null;
            return key;
        }
    }
}
