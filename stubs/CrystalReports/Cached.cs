// Part of the Crystal Reports stand-in (see ReportDocument.cs): the types that the generated
// CachedCrystalReport components implement or name. Nothing here caches a report.
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportSource
{
    /// <summary>A component that creates a report on request and says how it may be cached.</summary>
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}

namespace CrystalDecisions.Shared
{
    /// <summary>The request for a report, handed to ICachedReport.GetCustomizedCacheKey.</summary>
    public class RequestContext
    {
    }

    /// <summary>Named by the generated components' ToolboxBitmap attribute.</summary>
    public class ExportOptions
    {
    }
}
