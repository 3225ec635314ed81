// Stand-in for the BepInEx mod loader's plugin API: only the members that Plugin calls.
using System;
using System.IO;
using System.Reflection;

namespace BepInEx
{
    public class BepInPlugin(string GUID, string Name, string Version) : Attribute
    {
        public string GUID { get; } = GUID;
        public string Name { get; } = Name;
        public string Version { get; } = Version;
    }

    public abstract class BaseUnityPlugin
    {
        protected BaseUnityPlugin()
        {
            var info = GetType().GetCustomAttribute<BepInPlugin>();
            Logger = new(info.Name);
            Config = new($"config/{info.GUID}.cfg");
        }

        protected Logging.ManualLogSource Logger { get; }
        protected Configuration.ConfigFile Config { get; }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string sourceName)
    {
        public void LogInfo(object data) => Console.WriteLine($"[Info   :{sourceName}] {data}");
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>(T value)
    {
        public T Value { get; } = value;
    }

    public class ConfigFile(string path)
    {
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : [])
            {
                var parts = line.Split('=', 2);
                // Matches the key in any section, unlike BepInEx, which identifies each entry by
                // both section and key.
                if (parts.Length == 2 && parts[0].Trim() == key)
                    return new((T)Convert.ChangeType(parts[1].Trim(), typeof(T)));
            }

            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.AppendAllText(path, $"[{section}]\n# {description}\n{key} = {defaultValue}\n\n");
            return new(defaultValue);
        }
    }
}
