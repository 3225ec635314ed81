namespace ExampleValheimMod;

// Plugin's [BepInPlugin(...)] and Harmony id take these.
public static class MyPluginInfo
{
    /// <summary>
    /// These constants feed the load notice, so mismatched values log a wrong name or version.
    /// </summary>
    public const string PLUGIN_GUID = "ExampleValheimMod";
    public const string PLUGIN_NAME = "ExampleValheimMod";
    public const string PLUGIN_VERSION = "1.0.1";
}
