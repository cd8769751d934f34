/*
 * Supplies a Crystal Reports document bound to the embedded CrystalReport.rpt layout, plus a
 * component wrapper that a report cache can use to build it. CrystalReport exposes the layout's
 * nine sections by fixed position. CachedCrystalReport reports constant cache settings and hands
 * out a fresh CrystalReport on each CreateReport call, carrying over its own Site.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource; 
using System.ComponentModel; 
using System.Drawing; 

namespace Reports.OptCashIncome
{
	public class CrystalReport : ReportClass
	{
		public CrystalReport()
		{
		}

		/// <summary>
		/// The getter always yields the fixed resource name that the layout is loaded from. The
		/// setter discards assigned values, so the name cannot be changed at runtime.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "CrystalReport.rpt";
			}
			set
			{
				// do nothing
			}
		}
	
		/// <summary>
		/// Each section property returns the section at a fixed index of ReportDefinition.Sections,
		/// so the indexes must follow the layout's order. The group headers open at 2 and 3, and
		/// the footers close in reverse, with 2 at index 5 and 1 at index 6. Reordering sections in
		/// the .rpt shifts every later property.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}
		
	}
	
	/// <summary>
	/// The cache-facing wrapper: every property below returns a constant and its setter ignores the
	/// assigned value.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCrystalReport : Component, ICachedReport 
	{
		public CachedCrystalReport()
		{
		}      
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get 
            {
                return true ;
            }
            set 
            {
            }
        } 

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get 
            {
                return false ;
            }
            set 
            {
            }
        } 


		/// <summary>
		/// The timeout is the shared CachedReportConstants default, not a per-report value.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get 
            {
                return CachedReportConstants.DEFAULT_TIMEOUT ;
 
            }
            set 
            {
            }
        } 
    
		/// <summary>
		/// Builds a new CrystalReport on every call, so each caller gets its own document instance.
		/// Copying Site places the report in the same container as this component.
		/// </summary>
		public virtual ReportDocument CreateReport()
        {
            CrystalReport rpt = new CrystalReport() ;
				
            rpt.Site = this.Site;
            
            
            return rpt ;
        }

        /// <summary>
        /// Always returns null. The request is not used to build any per-request key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            String key = null ;
            
						return key ;
        }
		
	}
}
