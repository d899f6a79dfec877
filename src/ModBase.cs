/*
 * Loads an asset bundle from the plugin's own folder at startup and keeps its audio clips, cutout
 * prefab and video in static fields. It then applies the Harmony patch classes that read those
 * fields, so the patched game methods find the assets already loaded. If the bundle fails to load,
 * the clip list stays empty and the model and video stay null.
 */
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using MwochaTestMod.Patches;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Video;

namespace MwochaTestMod
{
    [BepInPlugin(PluginInfo.GUID, PluginInfo.NAME, PluginInfo.VERSION)]
    public class ModBase : BaseUnityPlugin
    {
        /// <summary>
        /// Holds the first plugin instance created; any later instance leaves it unchanged.
        /// </summary>
        private static ModBase Instance;
        
        readonly Harmony harmony = new(PluginInfo.GUID);
        public static ManualLogSource mls;

        internal static AssetBundle cutoutBundle;

        internal static GameObject cutoutModel;

        internal static VideoClip mogaDog;

        internal static List<AudioClip> mogasfx;

        private void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
            }

            harmony.PatchAll(typeof(ModBase));
            mls = BepInEx.Logging.Logger.CreateLogSource(PluginInfo.GUID);
            mls.LogInfo("#### MwochaTestMod is awake! ####");

            mls = base.Logger;
            mls.LogInfo("###### finding bundle ######");

            // The bundle file must sit beside the plugin's DLL, since the path is built from the
            // plugin's own location.
            cutoutBundle = AssetBundle.LoadFromFile(Path.Combine(Path.GetDirectoryName(this.Info.Location), "mwochaassetbundle.bundle"));

            mls.LogInfo("##### FOUND BUNDLE YAY #####");

            mogasfx = new List<AudioClip>();

            if (cutoutBundle != null)
            {
                mls.LogInfo("jfmsu im so fucking scared");

                // Copies every audio clip in the bundle into the list; the Bracken patches read
                // entries 0 and 1 from it.
                mogasfx = [.. cutoutBundle.LoadAllAssets<AudioClip>()];

                cutoutModel = cutoutBundle.LoadAsset<GameObject>("Assets/mwocha cutout.prefab");

                mogaDog = cutoutBundle.LoadAsset<VideoClip>("Assets/mwocha dog.mp4");
            }
            else
            {
                mls.LogError("Failed to load moga :(");
            }

            harmony.PatchAll(typeof(ModBase));

            harmony.PatchAll(typeof(BrackenPatches));
            harmony.PatchAll(typeof(TerminalPatches));
        }
    }
}
