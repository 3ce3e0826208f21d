/*
 * Checks the plug-in end to end: the static constructor creates it once, as the loader would, and
 * each test reads what its Awake registered and patched. Tests share static state (context, config
 * values, Console.Out); those that change it put it back in finally blocks, and parallel runs are
 * turned off for the assembly so such changes never overlap another test.
 */
using System;
using System.IO;
using System.Linq;
using BepInEx.Configuration;
using ElementalWasps.Registration;
using ElementalWasps.Utils;
using HarmonyLib;
using ItemManager;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElementalWasps.Tests
{
    public class PluginTests
    {
        private static readonly ElementalWaspsPlugin Plugin;

        /// <summary>
        /// Builds a fresh array on each read, always in this order, which the expected arrays below
        /// follow; index 1 is FrostWasp.
        /// </summary>
        private static CreatureManager.Creature[] Wasps => new[]
        {
            Creature.FireWasp, Creature.FrostWasp, Creature.LightningWasp, Creature.PoisonWasp, Creature.SpiritWasp, Creature.ForestWasp,
        };

        /// <summary>
        /// BepInEx's part, once: the tests share the plug-in's static state.
        /// </summary>
        static PluginTests()
        {
            // AddComponent calls Awake straight away, so this one line registers every prefab and
            // applies the patches.
            Plugin = new GameObject("BepInEx_Manager").AddComponent<ElementalWaspsPlugin>();
        }

        [Fact]
        public void StartRegistersEverythingAndAppliesThePatches()
        {
            Assert.Same(Plugin, ElementalWaspsPlugin.context);
            Assert.All(Wasps, wasp => Assert.NotNull(wasp.Prefab));
            Assert.NotNull(Attack.ForestSting.Prefab);
            Assert.NotNull(Effect.WaterSurface);
            // GetPatchInfo lists the Harmony ids that patched a method, and the plug-in uses
            // ModGUID as its id.
            Assert.Contains(ElementalWaspsPlugin.ModGUID, Harmony.GetPatchInfo(AccessTools.Method(typeof(AudioMan), "Awake")).Owners);
            Assert.Contains(ElementalWaspsPlugin.ModGUID, Harmony.GetPatchInfo(AccessTools.Method(typeof(Debug), nameof(Debug.Log))).Owners);
        }

        [Fact]
        public void WaspsHoldTheirOwnPrefabsSpawnRulesAndDrops()
        {
            Assert.Equal(new[] { "ew_fire", "ew_frost", "ew_lightning", "ew_poison", "ew_spirit", "ew_forest" }, Wasps.Select(wasp => wasp.Prefab.name));
            Assert.Equal(new[] { Heightmap.Biome.Plains, Heightmap.Biome.Mountain, Heightmap.Biome.BlackForest, Heightmap.Biome.Swamp, Heightmap.Biome.Ocean, Heightmap.Biome.Meadows },
                Wasps.Select(wasp => wasp.Biome).ToArray());
            Assert.Equal(Character.Faction.MountainMonsters, Creature.FrostWasp.Faction);
            Assert.Equal(5000, Creature.FrostWasp.RequiredAltitude.max);
            // The indexer makes an empty Drop for a name never set, so a missing FreezeGland drop
            // fails below on a null Amount rather than on a missing key.
            CreatureManager.Drop drop = Creature.FrostWasp.Drops["FreezeGland"];
            Assert.Equal(new[] { 1f, 2f, 50f }, new[] { drop.Amount.min, drop.Amount.max, drop.DropChance });
        }

        [Fact]
        public void EachWaspGetsItsOwnHealthAndFlySpeedThatFollowTheirSettings()
        {
            foreach (CreatureManager.Creature wasp in Wasps)
            {
                string section = Functions.GetLocalized(wasp);
                // Bind returns the entry the plug-in already bound, so the 0f default would come
                // back only if none existed; 10 shows this section was bound.
                Assert.Equal(10f, Plugin.Config.Bind(section, "Health", 0f, "").Value);
                Assert.Equal(12f, Plugin.Config.Bind(section, "Fly speed", 0f, "").Value);
                Assert.Equal(10f, wasp.Prefab.GetComponent<Humanoid>().m_health);
                Assert.Equal(12f, wasp.Prefab.GetComponent<Humanoid>().m_flyFastSpeed);
            }
            // Six distinct section names mean no two wasps share a Health or Fly speed entry.
            Assert.Equal(6, Wasps.Select(Functions.GetLocalized).Distinct().Count());

            ConfigEntry<float> health = Plugin.Config.Bind("Frost Wasp", "Health", 0f, "");
            ConfigEntry<float> flySpeed = Plugin.Config.Bind("Frost Wasp", "Fly speed", 0f, "");
            // Changing Value raises SettingChanged, and the prefabs are expected to follow: only
            // the second wasp, FrostWasp, moves to 30 and 20 below.
            health.Value = 30f;
            flySpeed.Value = 20f;
            try
            {
                Assert.Equal(new[] { 10f, 30f, 10f, 10f, 10f, 10f }, Wasps.Select(wasp => wasp.Prefab.GetComponent<Humanoid>().m_health));
                Assert.Equal(new[] { 12f, 20f, 12f, 12f, 12f, 12f }, Wasps.Select(wasp => wasp.Prefab.GetComponent<Humanoid>().m_flyFastSpeed));
            }
            finally
            {
                // Puts back 10 and 12 so later tests, which share these entries, read the defaults
                // again.
                health.Value = 10f;
                flySpeed.Value = 12f;
            }
        }

        [Fact]
        public void StingsHoldTheirPrefabsWithConfigurableStats()
        {
            Item[] stings = { Attack.FireSting, Attack.FrostSting, Attack.LightningSting, Attack.PoisonSting, Attack.SpiritSting, Attack.ForestSting };
            Assert.Equal(new[] { "ew_fire_sting", "ew_frost_sting", "ew_lightning_sting", "ew_poison_sting", "ew_spirit_sting", "ew_forest_sting" },
                stings.Select(sting => sting.Prefab.name));
            Assert.All(stings, sting => Assert.Equal(Configurability.Stats, sting.Configurable));
        }

        [Fact]
        public void EffectsHoldTheirPrefabs()
        {
            Assert.Equal(new[] { "sfx_wasp_attack", "fx_wasp_backstab", "fx_wasp_crit", "fx_wasp_death", "fx_wasp_hit", "vfx_wasp_soothed", "vfx_wasp_water_surface" },
                new[] { Effect.AttackSFX, Effect.Backstab, Effect.Crit, Effect.Death, Effect.Hit, Effect.Soothed, Effect.WaterSurface }.Select(prefab => prefab.name));
        }

        [Fact]
        public void AudioManWakingRoutesTheBundlesSoundsToSfx()
        {
            // Creating AudioMan runs its Awake, the method the plug-in patches.
            var audioMan = new GameObject("_GameMain").AddComponent<AudioMan>();

            AudioSource[] sources = PrefabManager.RegisterAssetBundle("ew_bundle").LoadAllAssets<GameObject>()
                .SelectMany(prefab => prefab.GetComponentsInChildren<AudioSource>(true)).ToArray();
            Assert.Equal(3, sources.Length);
            // The mixer holds Master, SFX and Music, so matching SFX gives one group, and every
            // source must point at that same instance.
            Assert.All(sources, source => Assert.Same(audioMan.m_masterMixer.FindMatchingGroups("SFX")[0], source.outputAudioMixerGroup));
        }

        [Fact]
        public void LogDropsPlatformUserIdLinesOnly()
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Debug.Log("Got PlatformUserID Steam_1");
                Debug.Log("kept");
                // A null message still goes through and prints as an empty line, the second
                // NewLine in the expected text.
                Debug.Log(null);
            }
            finally
            {
                Console.SetOut(console);
            }
            // Only kept and the empty line remain: the PlatformUserID line is gone.
            Assert.Equal("kept" + Environment.NewLine + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void LocalConfigBindsPlainEntriesAndConfigsAreNullWithoutPlugin()
        {
            // The same instance shows LocalConfig binds in the plug-in's own ConfigFile under the
            // given section and key.
            Assert.Same(Config.LocalConfig("Local", "Plain", 1, "plain"), Plugin.Config.Bind("Local", "Plain", 0, ""));
            Assert.Same(Config.LocalConfig("Local", "Described", 2, new ConfigDescription("described")), Plugin.Config.Bind("Local", "Described", 0, ""));
            // 2 and not 0: the first Bind of a key fixes its value, so LocalConfig's default
            // stuck.
            Assert.Equal(2, Plugin.Config.Bind("Local", "Described", 0, "").Value);

            // All four helpers must give null without a plug-in; context is restored for the tests
            // that need it.
            ElementalWaspsPlugin.context = null;
            try
            {
                Assert.Null(Config.LocalConfig("Local", "Plain", 1, "plain"));
                Assert.Null(Config.LocalConfig("Local", "Plain", 1, new ConfigDescription("plain")));
                Assert.Null(Config.SyncConfig("Synced", "Value", 1, "synced"));
                Assert.Null(Config.SyncConfig("Synced", "Value", 1, new ConfigDescription("synced")));
            }
            finally
            {
                ElementalWaspsPlugin.context = Plugin;
            }
        }

        [Fact]
        public void DropTargetsMaxDefaultsToMin()
        {
            var targets = new DropTargets();
            // No max given, so max takes min and becomes 3; the next call sets 4 itself.
            targets.Add("Fire Wasp", 0.5f, 3);
            targets.Add("Frost Wasp", 1f, 1, 4, false);
            Assert.Equal(new[] { 3, 4 }, targets.Drops.Select(drop => drop.max));
            Assert.Equal(new[] { "Fire Wasp", "Frost Wasp" }, targets.Drops.Select(drop => drop.creature));
        }
    }
}
