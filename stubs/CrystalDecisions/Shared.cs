// A plain stand-in for Crystal Reports' shared types (CrystalDecisions.Shared), which can't be had here.
// Written from the callers in src/Transporter: only the types they name.
namespace CrystalDecisions.Shared
{
    // The type of the typed reports' Parameter_* properties.
    public interface IParameterField
    {
    }

    // Named only in [ToolboxBitmap(typeof(ExportOptions), ...)] on the Cached* report components.
    public class ExportOptions
    {
    }

    // The argument of ICachedReport.GetCustomizedCacheKey.
    public class RequestContext
    {
    }
}
