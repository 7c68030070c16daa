/*
 * Gives typed access to the Crystal Reports layout TBILLREPORTHE.rpt. Its accessors match
 * TBILLREPORT's section layout: nineteen sections read by fixed index (0 to 18) from
 * ReportDefinition. Unlike TBILLREPORT, it exposes only one parameter field, FIRM at index 0.
 * Every getter reads the live base-class collections on each call, and CachedTBILLREPORTHE builds
 * instances of this class for the report cache.
 */
namespace TRANSPORTER.TRANSPORTREPORTS
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    /// <summary>
    /// Keeps no state of its own. The resource names, the section positions and the single
    /// parameter are the only things that set it apart from TBILLREPORT.
    /// </summary>
    public class TBILLREPORTHE : ReportClass
    {
        public TBILLREPORTHE()
        {
        }

        /// <summary>
        /// Must name the HE layout file. Because the setter is empty, this value cannot be
        /// overridden at runtime.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "TBILLREPORTHE.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Always reports true; any assignment is dropped by the empty setter.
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
        /// Built as namespace plus file name, TRANSPORTER.TRANSPORTREPORTS plus TBILLREPORTHE.rpt.
        /// If the layout file is renamed or moved, this string and ResourceName must change
        /// together so they keep naming the same resource.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "TRANSPORTER.TRANSPORTREPORTS.TBILLREPORTHE.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Each section getter reads ReportDefinition.Sections at a fixed position that follows the
        /// section order in the .rpt layout, not the number in the name. If sections are added or
        /// reordered in the layout, these indexes must be updated.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Position 0 is the first section in layout order.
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
        /// Name and position differ here too: ReportFooterSection9 is at index 4, between
        /// ReportFooterSection4 at index 3 and ReportFooterSection10 at index 5.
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
        /// ReportFooterSection2 is at index 11, after ReportFooterSection6 at index 10, because
        /// positions follow the layout and not the names.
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
        /// Section4 and Section5 follow the three numbered sections and fourteen report footer
        /// sections, at indexes 17 and 18.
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
            // Index 18 is the last section read, so these accessors rely on the layout having at
            // least nineteen sections.
            get
            {
                return this.ReportDefinition.Sections[18];
            }
        }

        /// <summary>
        /// The only parameter exposed is position 0 in DataDefinition.ParameterFields, returned as
        /// the report's own IParameterField. There is no TBILLTEXT accessor here, so a caller that
        /// sets TBILLTEXT on TBILLREPORT has no matching property on this class.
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
    }
}
