/*
 * BepInEx plugin for h3vr.exe that, on Awake, keeps its logger in a static field, applies every
 * Harmony patch in its own assembly, and then attaches a ChatWatcher component to its GameObject,
 * passing it ChatSpawner.txt.
 */
using System.Reflection;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.IO;
using BepInEx;
using HarmonyLib;
using FistVR;
using UnityEngine.UI;
using UnityEngine;
using BepInEx.Logging;

namespace ElraTia.TwitchChatSpawner
{
    [BepInPlugin("ElraTia.TwitchChatSpawner", "TwitchChatSpawner", "1.0.0")]
    [BepInProcess("h3vr.exe")]
    [Description("Built with MeatKit")]
    public class TwitchChatSpawnerPlugin : BaseUnityPlugin
    {
    	internal static ManualLogSource Logger;
        /// <summary>
        /// Taken once from the assembly's location, so the definition file is found beside the
        /// plugin DLL, not in the game's working directory.
        /// </summary>
        private static readonly string BasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        private void Awake()
        {
	    // Plugin startup logic
	    Logger = base.Logger;

	    LoadAssets();
        }

        private void LoadAssets()
        {
            var harmony = new Harmony("ElraTia.TwitchChatSpawner");
            harmony.PatchAll(Assembly.GetExecutingAssembly());
            gameObject.AddComponent<talroZa.ChatWatcher>().LoadDefinition(Path.Combine(BasePath, "ChatSpawner.txt"));
        }
    }
}
