/*
 * Holds the plugin's identity strings, which ModBase uses for its BepInEx registration and Harmony
 * ID.
 */
namespace MwochaTestMod;

internal static class PluginInfo
{
    public const string GUID = "Lanteto.MwochaBracken";
    public const string NAME = "Mwocha Bracken";
    public const string VERSION = "1.0.0";

    public const string ASSET_BUNDLE_NAME = "mwochabracken";
}
