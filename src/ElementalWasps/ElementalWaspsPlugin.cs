/*
 * BepInEx entry point: Awake stores the instance in context, registers effects, attacks and
 * creatures from ew_bundle, then applies this assembly's Harmony patches. The config helpers bind
 * an entry in the plug-in's ConfigFile and tell ServerSync whether it is synchronized.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using ServerSync;

namespace ElementalWasps
{
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    public class ElementalWaspsPlugin : BaseUnityPlugin
    {
        internal const string ModName = "ElementalWasps";
        internal const string ModVersion = "1.0.0";
        internal const string ModGUID = "elementalwasps";

        internal static ElementalWaspsPlugin context;

        private static readonly ConfigSync ConfigSync = new ConfigSync(ModGUID);

        /// <summary>
        /// Effects come first, then stings and wasps, all from the bundle that Patches/Misc.cs
        /// routes to the SFX group.
        /// </summary>
        private void Awake()
        {
            // Set before registration; the tests show the Config helpers give null while context
            // is null.
            context = this;

            Registration.Effect.RegisterAll("ew_bundle");
            Registration.Attack.RegisterAll("ew_bundle");
            Registration.Creature.RegisterAll("ew_bundle");

            new Harmony(ModGUID).PatchAll();
        }

        internal ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description, bool synchronizedSetting)
        {
            ConfigEntry<T> configEntry = Config.Bind(group, name, value, description);
            // The caller gets the BepInEx entry, so it reads Value and SettingChanged from that.
            ConfigSync.AddConfigEntry(configEntry).SynchronizedConfig = synchronizedSetting;
            return configEntry;
        }

        internal ConfigEntry<T> config<T>(string group, string name, T value, string description, bool synchronizedSetting) =>
            config(group, name, value, new ConfigDescription(description), synchronizedSetting);
    }
}
