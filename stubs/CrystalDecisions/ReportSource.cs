// A plain stand-in for Crystal Reports' report-source types (CrystalDecisions.ReportSource), which can't be had here.
// Written from the callers in src/Transporter (the Cached* report components): only the types and members they name.
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public class CachedReportConstants
    {
        // Nothing is cached by this stand-in, so the timeout it hands out is zero.
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.Zero;
    }
}
