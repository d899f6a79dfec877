// Stand-in for HarmonyX's PatchAll(Type): patches just the class given, through Lib.Harmony.
namespace HarmonyLib;

public static class HarmonyX
{
    public static void PatchAll(this Harmony harmony, System.Type type) => harmony.CreateClassProcessor(type).Patch();
}
