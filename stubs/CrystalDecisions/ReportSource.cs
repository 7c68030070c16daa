// A plain stand-in for Crystal Reports' report-source types (CrystalDecisions.ReportSource), which can't be had here.
// Written from the callers in src/Transporter (the Cached* report components): only the types and members they name.
using System;

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
    }

    public class CachedReportConstants
    {
        // Nothing is cached by this stand-in, so the timeout it hands out is zero.
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.Zero;
    }
}
