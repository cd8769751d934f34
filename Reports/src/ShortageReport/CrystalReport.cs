/*
 * Binds a report class to the embedded CrystalReport.rpt resource and exposes the first five
 * sections of its layout as named properties.
 */
namespace Reports.ShortageReport
{
    // This class represents a type-safe wrapper around ReportDocument.
    // This wrapper (strongly typed report class) simplifies the access and operations on the report.
    public class CrystalReport : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public CrystalReport()
        {
        }

        /// <summary>
        /// The resource name is fixed and assignments are ignored, so the class always loads the
        /// same embedded layout.
        /// </summary>
        public override string ResourceName
        {
            get { return "CrystalReport.rpt"; }
            set
            {
                // Do Nothing as the resource name cannot be changed. 
            }
        }

        
        /// <summary>
        /// Each SectionN property reads ReportDefinition.Sections at index N-1, so Section1 is
        /// index 0 and Section5 is index 4. The loaded layout must define at least five sections
        /// for all five getters to resolve. The attributes keep these properties out of the
        /// designer's property grid and out of designer serialization.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get { return this.ReportDefinition.Sections[0]; }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return this.ReportDefinition.Sections[1]; }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return this.ReportDefinition.Sections[2]; }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return this.ReportDefinition.Sections[3]; }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get { return this.ReportDefinition.Sections[4]; }
        }
    }
}
