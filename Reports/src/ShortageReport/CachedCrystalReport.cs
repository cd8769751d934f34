/*
 * Supplies ICachedReport settings for the shortage report: caching is on with the default timeout,
 * and logon info is not shared. Each CreateReport call builds a fresh CrystalReport.
 */
namespace Reports.ShortageReport 
{
	using System;
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Drawing;

	using CrystalDecisions;
	using CrystalDecisions.Shared;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.CrystalReports;
	using CrystalDecisions.CrystalReports.Engine;

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCrystalReport : Component, ICachedReport
	{
		public CachedCrystalReport()
		{
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get { return true; }
			// Every setter in this class discards its value, so the fixed results of the getters
			// cannot be changed from outside.
			set { ; }
		}

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			get { return false; }
			set { ; }
		}

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { ; }
		}

		public virtual ReportDocument CreateReport()
		{
			CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument = null;
			// The new report takes this component's Site, so it belongs to the same container
			// context.
			reportDocument = new Reports.ShortageReport.CrystalReport();
			
			reportDocument.Site = this.Site;			
			return reportDocument;
		}
			
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Returning null supplies no customized key for any request.
			string key = null;
			return key;
		}
	
	}
}
