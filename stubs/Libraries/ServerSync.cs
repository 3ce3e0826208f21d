// Stand-in for the ServerSync library. The game's server that would send synced values is not
// rebuilt, so entries keep their local values.
using BepInEx.Configuration;

namespace ServerSync
{
    public class ConfigSync
    {
        public ConfigSync(string name)
        {
        }

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry) => new SyncedConfigEntry<T>();
    }

    public class SyncedConfigEntry<T>
    {
        public bool SynchronizedConfig { get; set; }
    }
}
