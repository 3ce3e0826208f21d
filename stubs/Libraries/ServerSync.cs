// Stand-in for the ServerSync library. The game's server that would send synced values is not
// rebuilt, so entries keep their local values.
using System.Collections.Generic;
using BepInEx.Configuration;

namespace ServerSync
{
    public class ConfigSync
    {
        private readonly List<object> configEntries = new List<object>();

        public ConfigSync(string name)
        {
        }

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry)
        {
            configEntries.Add(configEntry);
            return new SyncedConfigEntry<T>();
        }
    }

    public class SyncedConfigEntry<T>
    {
        public bool SynchronizedConfig { get; set; }
    }
}
