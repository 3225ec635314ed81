/*
 * Runs as a BepInEx plugin: Awake stores the logger, binds a config flag and applies every Harmony
 * patch class in this assembly, and OnDestroy removes those patches. The nested Postfix runs after
 * the game's Player.OnSpawned and, when the flag is on, logs a greeting with that player's name.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;

namespace ExampleValheimMod;

[BepInPlugin(MyPluginInfo.PLUGIN_GUID, MyPluginInfo.PLUGIN_NAME, MyPluginInfo.PLUGIN_VERSION)]
public class Plugin : BaseUnityPlugin
{
    internal static ManualLogSource Log;
    private readonly Harmony _harmony = new Harmony(MyPluginInfo.PLUGIN_GUID);

    // Configuration entries. The user edits config/ExampleValheimMod.cfg.
    private static ConfigEntry<bool> _greetOnSpawn;

    private void Awake()
    {
        // Log is set before PatchAll because the patched Postfix writes through it.
        Log = Logger;

        _greetOnSpawn = Config.Bind("General", "GreetOnSpawn", true,
            "Log a friendly message every time the local player spawns.");

        _harmony.PatchAll();
        Log.LogInfo($"{MyPluginInfo.PLUGIN_NAME} v{MyPluginInfo.PLUGIN_VERSION} loaded.");
    }

    /// <summary>
    /// Removes only the patches made under this plugin's Harmony id.
    /// </summary>
    private void OnDestroy() => _harmony.UnpatchAll(_harmony.Id);

    // Example Harmony patch: log a greeting whenever the local player spawns.
    [HarmonyPatch(typeof(Player), "OnSpawned")]
    private static class Player_OnSpawned_Patch
    {
        private static void Postfix(Player __instance)
        {
            if (_greetOnSpawn is not null && _greetOnSpawn.Value)
                Log.LogInfo($"Welcome back, {__instance.GetPlayerName()}! (from ExampleValheimMod)");
        }
    }
}
