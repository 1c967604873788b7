// Stand-in for Crystal Reports (CrystalDecisions.ReportSource): the cached-report contract the
// generated Cached* classes implement. Nothing caches reports here.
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
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(30);
    }
}
