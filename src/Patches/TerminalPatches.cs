/*
 * Runs after the terminal starts and rewrites the Bracken's bestiary entry and its keyword to use
 * the new name and the bundle's video, clearing the entry's text.
 */
using System.Linq;
using HarmonyLib;

namespace MwochaTestMod.Patches;

[HarmonyPatch]
class TerminalPatches
{
    [HarmonyPatch(typeof(Terminal), "Start")]
    [HarmonyPostfix]
    public static void EditTerminal(Terminal __instance)
    {
        // Both entries are looked up by asset name.
        int fileIndex = __instance.enemyFiles.FindIndex(e => e.name == "BrackenFile");
        int keywordIndex = __instance.terminalNodes.allKeywords.ToList().FindIndex(e => e.name == "Bracken");

        __instance.enemyFiles[fileIndex].creatureName = "Mwocha";
        __instance.enemyFiles[fileIndex].displayText = "";

        __instance.enemyFiles[fileIndex].displayVideo = ModBase.mogaDog;


        __instance.terminalNodes.allKeywords[keywordIndex].word = "Mwocha";
    }
}
