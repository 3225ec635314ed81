// The host's part: the loader wakes and destroys the plugin; the game spawns the players.
using System.Reflection;
using ExampleValheimMod;

var plugin = new Plugin();
void Call(string method) => typeof(Plugin).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);

Call("Awake");
foreach (var name in args)
    new Player(name).OnSpawned();
Call("OnDestroy");
