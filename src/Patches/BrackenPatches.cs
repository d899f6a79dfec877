/*
 * Three postfixes on the monster's Start alter each new instance: its scan label, its anger and
 * neck-crack sounds, and its model, which is hidden and replaced by a cutout.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace MwochaTestMod.Patches;

[HarmonyPatch(typeof(FlowermanAI))]
internal class BrackenPatches : BaseUnityPlugin
{
    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    static void UpdateScanNodeData(FlowermanAI __instance)
    {
        __instance.GetComponentInChildren<ScanNodeProperties>().headerText = "Mwocha";
    }

    [HarmonyPatch("Start")]
    [HarmonyPostfix]
    static void PatchAudio(FlowermanAI __instance)
    {
        // Needs at least two clips in the list, taken in the order the bundle returned them.
        if (ModBase.mogasfx.Count < 2) return;
        __instance.creatureAngerVoice.clip = ModBase.mogasfx[0];

        // A range from 1 to 1 always yields a pitch of 1.
        __instance.creatureAngerVoice.pitch = UnityEngine.Random.Range(1f, 1f);

        __instance.crackNeckSFX = ModBase.mogasfx[1];
    }

    [HarmonyPatch("Start")]
    [HarmonyPostfix]

    public static void MakeMwochaModel(FlowermanAI __instance)
    {
        var model = __instance.transform.Find("FlowermanModel");

        var lod1 = model?.Find("LOD1");
        var renderer = lod1?.GetComponent<SkinnedMeshRenderer>();

        // The first call disables this renderer, so a repeated call stops here and does not add a
        // second cutout.
        if (renderer != null && renderer.enabled && ModBase.cutoutModel != null)
        {
            var renderers = __instance.transform.Find("FlowermanModel").GetComponentsInChildren<Renderer>();
            for (int i = 0; i < renderers.Length; i++)
            {
                renderers[i].enabled = false;
            }

            GameObject cutout = GameObject.Instantiate(ModBase.cutoutModel);

            cutout.transform.SetParent(model);
            cutout.transform.localPosition = Vector3.zero;
            // Tilts the cutout 90 degrees about X and scales it fivefold relative to the model.
            cutout.transform.localRotation = Quaternion.Euler(90, 0, 0);
            cutout.transform.localScale = Vector3.one * 5;
        }
    }
}
