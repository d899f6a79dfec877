// Stand-in for the BepInEx loader's plugin attribute, plugin base class and console log sources.
using System;
using System.Reflection;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute { public readonly string Name = name; }

    public class PluginInfo { public string Location; }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// This makes a new log source on every read, whereas in BepInEx the plugin keeps one.
        /// </summary>
        protected ManualLogSource Logger => Logging.Logger.CreateLogSource(GetType().GetCustomAttribute<BepInPlugin>().Name);
        public PluginInfo Info => new() { Location = GetType().Assembly.Location };
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string sourceName)
    {
        public void LogInfo(object data) => Console.WriteLine($"[Info :{sourceName}] {data}");
        public void LogError(object data) => Console.WriteLine($"[Error:{sourceName}] {data}");
    }

    public static class Logger { public static ManualLogSource CreateLogSource(string sourceName) => new(sourceName); }
}
