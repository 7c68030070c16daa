// A plain stand-in for the Jotunn namespaces the mod imports without naming anything in them (Jotunn.Extensions,
// Jotunn.Utils): an empty type in each, so that its using directive compiles.
namespace Jotunn.Extensions
{
    internal static class NamespaceHolder
    {
    }
}

namespace Jotunn.Utils
{
    internal static class NamespaceHolder
    {
    }
}
