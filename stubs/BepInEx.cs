// Stand-in for BepInEx, the mod loader that hosts the plugin: called members only.
using System;
using BepInEx.Configuration;

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute { }
    public class BepInDependency(string guid) : Attribute { }
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { public ConfigFile Config { get; } = new(); }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) => new() { Value = defaultValue };
    }

    public class ConfigEntry<T> { public T Value { get; set; } }
}
