/*
 * Gives typed access to the Crystal Reports layout TBILLREPORT.rpt. The ReportClass base works
 * with the resource names returned below. After that, every accessor reads straight from the
 * report's ReportDefinition or DataDefinition by fixed index: nineteen sections (indexes 0 to 18)
 * and two parameter fields (indexes 0 and 1). This class stores nothing itself, so each property
 * read goes back to the live collections. CachedTBILLREPORT builds instances of this class for the
 * report cache.
 */
namespace TRANSPORTER.TRANSPORTREPORTS
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    /// <summary>
    /// Holds no fields of its own; everything it exposes comes from the base class's report
    /// document.
    /// </summary>
    public class TBILLREPORT : ReportClass
    {
        public TBILLREPORT()
        {
        }

        /// <summary>
        /// The short file name of the layout. The setter is empty, so assigning another name has no
        /// effect and this value is always returned.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "TBILLREPORT.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Always reports true; the empty setter means assignments are ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// The namespace-qualified resource name is the namespace followed by the file name, here
        /// TRANSPORTER.TRANSPORTREPORTS plus TBILLREPORT.rpt. If the .rpt file is renamed or moved
        /// to another folder or namespace, this string and ResourceName must be changed together so
        /// they keep naming the same resource.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "TRANSPORTER.TRANSPORTREPORTS.TBILLREPORT.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Section accessors index ReportDefinition.Sections by position. That position follows the
        /// order of sections in the .rpt layout, not the number in the property name. Adding,
        /// removing or reordering sections in the layout shifts every later index, so the accessors
        /// from that point on would return a different section.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Index 0 is the first section in the layout's order.
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Here the name and the position differ. ReportFooterSection9 is the fifth section (index
        /// 4), while ReportFooterSection4 just above it is index 3 and ReportFooterSection5 further
        /// down is index 9.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection9
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection10
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection11
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection12
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection13
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection5
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection6
        {
            get
            {
                return this.ReportDefinition.Sections[10];
            }
        }

        /// <summary>
        /// ReportFooterSection2 sits at index 11, after ReportFooterSection5 and
        /// ReportFooterSection6, again following layout order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[11];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection8
        {
            get
            {
                return this.ReportDefinition.Sections[12];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection14
        {
            get
            {
                return this.ReportDefinition.Sections[13];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection15
        {
            get
            {
                return this.ReportDefinition.Sections[14];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection16
        {
            get
            {
                return this.ReportDefinition.Sections[15];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection17
        {
            get
            {
                return this.ReportDefinition.Sections[16];
            }
        }

        /// <summary>
        /// Section4 and Section5 come after the three numbered sections and fourteen report footer
        /// sections, so they take indexes 17 and 18.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[17];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            // Index 18 is the highest index read here, so these accessors rely on the layout
            // having at least nineteen sections.
            get
            {
                return this.ReportDefinition.Sections[18];
            }
        }

        /// <summary>
        /// Parameter accessors also go by position in DataDefinition.ParameterFields: FIRM is index
        /// 0 and TBILLTEXT is index 1. Each one returns the report's own IParameterField, not a
        /// copy held by this class. Reordering the parameters in the layout swaps what these two
        /// properties return.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FIRM
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// TBILLREPORTHE has no TBILLTEXT parameter. Code that handles both report classes can rely
        /// only on Parameter_FIRM at index 0.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TBILLTEXT
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
    }
}
