// A plain stand-in for the one HarmonyX member the mod calls that Lib.Harmony lacks. BepInEx ships HarmonyX (its fork of
// Harmony), whose Harmony.UnpatchSelf() removes every patch made under this instance's id; Lib.Harmony, the real
// package used here, has UnpatchAll(id) for the same.
namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        public static void UnpatchSelf(this Harmony harmony)
        {
            harmony.UnpatchAll(harmony.Id);
        }
    }
}
