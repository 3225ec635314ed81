/*
 * Runs the example program through its entry point with player names as arguments and checks what
 * it prints to the console, including after the config is edited and alongside another Harmony
 * instance's patch.
 */
using System;
using System.IO;
using System.Reflection;
using HarmonyLib;
using Xunit;

public class PluginTests
{
    private readonly StringWriter _output = new();
    private static bool _otherPostfixRan;

    public PluginTests()
    {
        // xUnit makes a new instance per test, so each test starts in an empty directory where the
        // relative config file does not yet exist.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        Console.SetOut(_output);
    }

    private static void Run(params string[] names) => Assembly.Load("Example").EntryPoint.Invoke(null, [names]);

    private static void OtherPostfix() => _otherPostfixRan = true;

    [Fact]
    public void LoadsAndGreetsEachSpawn()
    {
        Run("Ragnar", "Astrid");
        Assert.Contains("ExampleValheimMod v1.0.1 loaded.", _output.ToString());
        Assert.Contains("Welcome back, Ragnar! (from ExampleValheimMod)", _output.ToString());
        Assert.Contains("Welcome back, Astrid! (from ExampleValheimMod)", _output.ToString());
    }

    [Fact]
    public void GreetOnSpawnSetFalseInTheConfigSilencesTheGreeting()
    {
        // Bind here finds the key in any section and appends a new entry on each miss, whereas
        // BepInEx reads sections and rewrites the whole file when saving.
        Run();
        var path = "config/ExampleValheimMod.cfg";
        // The first run wrote the default entry, and setting it to false makes the second run read
        // that value back.
        File.WriteAllText(path, File.ReadAllText(path).Replace("GreetOnSpawn = True", "GreetOnSpawn = false"));
        Run("Ragnar");
        Assert.DoesNotContain("Welcome back", _output.ToString());
    }

    [Fact]
    public void UnloadRemovesOnlyThisModsPatches()
    {
        var other = new Harmony("other");
        other.Patch(AccessTools.Method(typeof(Player), "OnSpawned"), postfix: new HarmonyMethod(OtherPostfix));
        Run();
        // This call must print no greeting yet still reach the other postfix, so unloading has to
        // leave other owners' patches on OnSpawned.
        new Player("Ragnar").OnSpawned();
        other.UnpatchAll(other.Id);
        Assert.DoesNotContain("Welcome back", _output.ToString());
        Assert.True(_otherPostfixRan);
    }
}
