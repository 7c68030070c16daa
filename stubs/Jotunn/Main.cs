// A plain stand-in for Jotunn's plugin class (Jotunn.Main), written from the callers in src/Transporter: only the GUID
// a mod names in its [BepInDependency].
namespace Jotunn
{
    public static class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }
}
