// Stand-ins for BepInEx, HarmonyX, OtherLoader and Sodalite.
using System;
using System.IO;
using System.Reflection;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BaseUnityPlugin
    {
        protected Logging.ManualLogSource Logger { get; } = new Logging.ManualLogSource();

        static void Main(string[] args)
        {
            foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes())
            {
                MethodInfo awake = type.GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance);
                if (awake != null)
                    awake.Invoke(Activator.CreateInstance(type), null);
            }
        }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
    }
}

namespace HarmonyLib
{
    public static class Harmony
    {
        /// <summary>
        /// CreateAndPatchAll applies no patches in this stub, unlike HarmonyX, which patches every
        /// Harmony-annotated class in the given assembly.
        /// </summary>
        public static void CreateAndPatchAll(Assembly assembly, string harmonyInstanceId)
        {
        }
    }
}

namespace OtherLoader
{
    public static class OtherLoader
    {
        public static void RegisterDirectLoad(string folderPath, string guid, string dependency, string loadFirst, string loadAny, string loadLast)
        {
            Console.WriteLine(guid + " loads " + Path.Combine(folderPath, loadAny));
        }
    }
}

namespace Sodalite.Api
{
    public static class GameAPI
    {
        public static void PreloadAllAssets(string path)
        {
            Console.WriteLine("Preloads " + path);
        }
    }
}
