/*
 * A game plugin that, when Unity calls Awake, applies this assembly's Harmony patches, registers
 * its own folder with OtherLoader, and preloads an asset bundle kept beside the plugin.
 */
using BepInEx;
using BepInEx.Logging;
using OtherLoader;
using System.IO;
using System.Reflection;
using HarmonyLib;
using Sodalite.Api;

namespace TalsaRa.CZ_SHADOW2_COMPACT
{
    internal static class ModInfo
    {
        public const string PLUGIN_GUID = "TalsaRa.CZ_SHADOW2_COMPACT";
        public const string PLUGIN_NAME = "CZ_SHADOW2_COMPACT";
        public const string PLUGIN_VERSION = "1.0.0";
    }

    [BepInPlugin(ModInfo.PLUGIN_GUID, ModInfo.PLUGIN_NAME, ModInfo.PLUGIN_VERSION)]
    public partial class CZ_SHADOW2_COMPACTPlugin : BaseUnityPlugin
    {
        internal new static ManualLogSource Logger;
        private void Awake()
        {
            // The static field is filled before LoadAssets runs, so code reached from it can log
            // through the shared logger.
            Logger = base.Logger;
            LoadAssets();
        }
        
        /// <summary>
        /// Resolved from the executing assembly's location, so every asset path points at the
        /// plugin DLL's folder.
        /// </summary>
        public static string BasePath { get; } = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        private void LoadAssets()
        {
            // Applies every Harmony-attributed class in this assembly, using the plugin GUID as
            // the Harmony instance ID.
            Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), ModInfo.PLUGIN_GUID);
            OtherLoader.OtherLoader.RegisterDirectLoad(BasePath, ModInfo.PLUGIN_GUID, "", "", 
                "czshadow2", "");
            
            // The bundle file must sit directly in the plugin folder.
            GameAPI.PreloadAllAssets(Path.Combine(BasePath, "mw_cz_shadow2_compact"));
        }
    }
}
