// Stand-in for HarmonyX's Harmony.UnpatchSelf (BepInEx's Harmony, not served): hands on to Lib.Harmony.
namespace HarmonyLib
{
    public static class HarmonyX { public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id); }
}
