/*
 * Holds the health and fly-speed entries for each wasp and wraps config binding so that every
 * helper returns null instead of binding while the plugin context is unset. The local helpers bind
 * directly on the plugin's BepInEx config file. The sync helpers go through the plugin's own
 * config method, passing true as its last argument.
 */
using BepInEx.Configuration;
using UnityEngine;

namespace ElementalWasps.Registration
{
    public static class Config
    {
        /// <summary>
        /// Filled in by the matching SetUp method in ConfigGeneration; each pair of fields stays
        /// null until that method runs.
        /// </summary>
        internal static ConfigEntry<float> CreatureHealthFireWasp;
        internal static ConfigEntry<float> CreatureFlySpeedFireWasp;
        
        internal static ConfigEntry<float> CreatureHealthFrostWasp;
        internal static ConfigEntry<float> CreatureFlySpeedFrostWasp;
        
        internal static ConfigEntry<float> CreatureHealthLightningWasp;
        internal static ConfigEntry<float> CreatureFlySpeedLightningWasp;
        
        internal static ConfigEntry<float> CreatureHealthPoisonWasp;
        internal static ConfigEntry<float> CreatureFlySpeedPoisonWasp;
        
        internal static ConfigEntry<float> CreatureHealthSpiritWasp;
        internal static ConfigEntry<float> CreatureFlySpeedSpiritWasp;
        
        internal static ConfigEntry<float> CreatureHealthForestWasp;
        internal static ConfigEntry<float> CreatureFlySpeedForestWasp;
        
        public static ConfigEntry<T> LocalConfig<T>(string section, string key, T defaultValue, string description)
        {
            if (ElementalWaspsPlugin.context == null)
                return null;
            return ElementalWaspsPlugin.context.Config.Bind(section, key, defaultValue, description);
        }

        /// <summary>
        /// Unlike the string overload, this one also returns null when the context exists but its
        /// Config is null.
        /// </summary>
        public static ConfigEntry<T> LocalConfig<T>(string section, string key, T defaultValue, ConfigDescription description)
        {
            if (ElementalWaspsPlugin.context == null || ElementalWaspsPlugin.context.Config == null)
                return null;
            return ElementalWaspsPlugin.context.Config.Bind(section, key, defaultValue, description);
        }

        /// <summary>
        /// Callers that read Value at once, as ConfigGeneration does, need the context set first,
        /// or they dereference the null returned here.
        /// </summary>
        public static ConfigEntry<T> SyncConfig<T>(string section, string key, T defaultValue, string description)
        {
            if (ElementalWaspsPlugin.context == null)
                return null;
            return ElementalWaspsPlugin.context.config(section, key, defaultValue, description, true);
        }

        public static ConfigEntry<T> SyncConfig<T>(string section, string key, T defaultValue, ConfigDescription description)
        {
            if (ElementalWaspsPlugin.context == null)
                return null;
            return ElementalWaspsPlugin.context.config(section, key, defaultValue, description, true);
        }
    }
}
