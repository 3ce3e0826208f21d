// Stand-in for BepInEx, the loader that starts the plug-in. It keeps the config in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Discards its arguments, unlike BepInEx, whose attribute keeps GUID, Name and Version for
        /// the loader.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        public Configuration.ConfigFile Config { get; } = new Configuration.ConfigFile();
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly Dictionary<string, object> entries = new Dictionary<string, object>();

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) =>
            Bind(section, key, defaultValue, new ConfigDescription(description));

        /// <summary>
        /// The same section and key again gives the entry bound first.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            string path = section + "\n" + key;
            if (!entries.TryGetValue(path, out object entry))
                entries.Add(path, entry = new ConfigEntry<T> { Value = defaultValue });
            return (ConfigEntry<T>)entry;
        }
    }

    public class ConfigDescription
    {
        /// <summary>
        /// The text is dropped here, while BepInEx keeps it on the description.
        /// </summary>
        public ConfigDescription(string description)
        {
        }
    }

    public class ConfigEntry<T>
    {
        private T value;

        public event EventHandler SettingChanged;

        public T Value
        {
            get => value;
            set
            {
                if (EqualityComparer<T>.Default.Equals(this.value, value))
                    return;
                this.value = value;
                SettingChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
