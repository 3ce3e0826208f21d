/*
 * Builds the six elemental wasp creatures from one asset bundle, then hands each to the
 * configuration helpers. RegisterAll first runs RegisterWasps, which constructs each creature with
 * its spawn, taming and drop settings and stores it in a static property. It then runs
 * ApplyConfigurations, which reads those properties. The wasps share most settings and differ in
 * faction, biome, altitude ceiling and drop.
 */
using System;

namespace ElementalWasps.Registration
{
    /// <summary>
    /// Holds the registered wasps; the properties stay null until RegisterAll runs, and their
    /// private setters mean only this class assigns them.
    /// </summary>
    public static class Creature
    {
        /// <summary>
        /// Each property is assigned once per RegisterAll call; a second call replaces it with a
        /// new creature built from the same prefab name.
        /// </summary>
        public static CreatureManager.Creature FireWasp { get; private set; }
        public static CreatureManager.Creature FrostWasp { get; private set; }
        public static CreatureManager.Creature LightningWasp { get; private set; }
        public static CreatureManager.Creature PoisonWasp { get; private set; }
        public static CreatureManager.Creature SpiritWasp { get; private set; }
        public static CreatureManager.Creature ForestWasp { get; private set; }

        /// <summary>
        /// bundleName is passed unchanged to every creature constructor, together with "assets" and
        /// a fixed prefab name, so all six wasps come from one bundle.
        /// </summary>
        public static void RegisterAll(string bundleName)
        {
            // Must come before ApplyConfigurations: the setup calls read the static properties,
            // which are null until this step assigns them.
            RegisterWasps(bundleName);
            ApplyConfigurations();
        }

        /// <summary>
        /// Creates the six creatures in a fixed order; apart from the prefab name, faction, biome,
        /// the Frost wasp's altitude ceiling and the drop settings, every field in the six
        /// initializers has the same value.
        /// </summary>
        private static void RegisterWasps(string bundleName)
        {
            // Shared settings: spawns at any time in clear weather, in groups of 1 to 2, with a
            // spawn check interval of 600 and chance 100, no star levels, no attack on sight, a
            // maximum of 2, and tameable with BlueBerry.
            FireWasp = new CreatureManager.Creature(bundleName, "ew_fire", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = true,
                CanBeTamed = true,
                Faction = Character.Faction.PlainsMonsters,
                FoodItems = "BlueBerry",
                SpecificSpawnTime = CreatureManager.SpawnTime.Always,
                RequiredAltitude = new CreatureManager.Range(5, 1000),
                RequiredOceanDepth = new CreatureManager.Range(0, 0),
                RequiredGlobalKey = CreatureManager.GlobalKey.None,
                Biome = Heightmap.Biome.Plains,
                SpecificSpawnArea = CreatureManager.SpawnArea.Everywhere,
                GroupSize = new CreatureManager.Range(1, 2),
                CheckSpawnInterval = 600,
                SpawnChance = 100,
                ForestSpawn = CreatureManager.Forest.Both,
                RequiredWeather = CreatureManager.Weather.ClearSkies,
                SpawnAltitude = 10,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2,
            };

            // Tar drops 1 to 2 at DropChance 50; each wasp's drop is set this way after
            // construction, keyed by the item name.
            FireWasp.Drops["Tar"].Amount = new CreatureManager.Range(1, 2);
            FireWasp.Drops["Tar"].DropChance = 50;

            // Frost wasp: Mountain biome, MountainMonsters faction, and RequiredAltitude up to
            // 5000 instead of 1000, the only altitude range that differs among the six.
            FrostWasp = new CreatureManager.Creature(bundleName, "ew_frost", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = true,
                CanBeTamed = true,
                Faction = Character.Faction.MountainMonsters,
                FoodItems = "BlueBerry",
                SpecificSpawnTime = CreatureManager.SpawnTime.Always,
                RequiredAltitude = new CreatureManager.Range(5, 5000),
                RequiredOceanDepth = new CreatureManager.Range(0, 0),
                RequiredGlobalKey = CreatureManager.GlobalKey.None,
                Biome = Heightmap.Biome.Mountain,
                SpecificSpawnArea = CreatureManager.SpawnArea.Everywhere,
                GroupSize = new CreatureManager.Range(1, 2),
                CheckSpawnInterval = 600,
                SpawnChance = 100,
                ForestSpawn = CreatureManager.Forest.Both,
                RequiredWeather = CreatureManager.Weather.ClearSkies,
                SpawnAltitude = 10,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2,
            };

            FrostWasp.Drops["FreezeGland"].Amount = new CreatureManager.Range(1, 2);
            FrostWasp.Drops["FreezeGland"].DropChance = 50;

            // The Lightning wasp spawns in BlackForest and the Poison wasp below in Swamp; both
            // use the ForestMonsters faction.
            LightningWasp = new CreatureManager.Creature(bundleName, "ew_lightning", "assets")
            {
                ConfigurationEnabled = true, 
                CanSpawn = true,
                CanBeTamed = true,
                Faction = Character.Faction.ForestMonsters,
                FoodItems = "BlueBerry",
                SpecificSpawnTime = CreatureManager.SpawnTime.Always,
                RequiredAltitude = new CreatureManager.Range(5, 1000),
                RequiredOceanDepth = new CreatureManager.Range(0, 0),
                RequiredGlobalKey = CreatureManager.GlobalKey.None,
                Biome = Heightmap.Biome.BlackForest,
                SpecificSpawnArea = CreatureManager.SpawnArea.Everywhere,
                GroupSize = new CreatureManager.Range(1, 2),
                CheckSpawnInterval = 600,
                SpawnChance = 100,
                ForestSpawn = CreatureManager.Forest.Both,
                RequiredWeather = CreatureManager.Weather.ClearSkies,
                SpawnAltitude = 10,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2,
            };

            LightningWasp.Drops["Resin"].Amount = new CreatureManager.Range(1, 2);
            LightningWasp.Drops["Resin"].DropChance = 50;

            PoisonWasp = new CreatureManager.Creature(bundleName, "ew_poison", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = true,
                CanBeTamed = true,
                Faction = Character.Faction.ForestMonsters,
                FoodItems = "BlueBerry",
                SpecificSpawnTime = CreatureManager.SpawnTime.Always,
                RequiredAltitude = new CreatureManager.Range(5, 1000),
                RequiredOceanDepth = new CreatureManager.Range(0, 0),
                RequiredGlobalKey = CreatureManager.GlobalKey.None,
                Biome = Heightmap.Biome.Swamp,
                SpecificSpawnArea = CreatureManager.SpawnArea.Everywhere,
                GroupSize = new CreatureManager.Range(1, 2),
                CheckSpawnInterval = 600,
                SpawnChance = 100,
                ForestSpawn = CreatureManager.Forest.Both,
                RequiredWeather = CreatureManager.Weather.ClearSkies,
                SpawnAltitude = 10,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2,
            };

            PoisonWasp.Drops["Guck"].Amount = new CreatureManager.Range(1, 2);
            PoisonWasp.Drops["Guck"].DropChance = 50;

            // The Spirit wasp is assigned to the Ocean biome and the SeaMonsters faction, while
            // RequiredOceanDepth stays at 0 to 0 as for the others.
            SpiritWasp = new CreatureManager.Creature(bundleName, "ew_spirit", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = true,
                CanBeTamed = true,
                Faction = Character.Faction.SeaMonsters,
                FoodItems = "BlueBerry",
                SpecificSpawnTime = CreatureManager.SpawnTime.Always,
                RequiredAltitude = new CreatureManager.Range(5, 1000),
                RequiredOceanDepth = new CreatureManager.Range(0, 0),
                RequiredGlobalKey = CreatureManager.GlobalKey.None,
                Biome = Heightmap.Biome.Ocean,
                SpecificSpawnArea = CreatureManager.SpawnArea.Everywhere,
                GroupSize = new CreatureManager.Range(1, 2),
                CheckSpawnInterval = 600,
                SpawnChance = 100,
                ForestSpawn = CreatureManager.Forest.Both,
                RequiredWeather = CreatureManager.Weather.ClearSkies,
                SpawnAltitude = 10,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2,
            };

            // Coins are configured with DropChance 0, unlike the 50 used for the other five drops.
            SpiritWasp.Drops["Coins"].Amount = new CreatureManager.Range(1, 2);
            SpiritWasp.Drops["Coins"].DropChance = 0;

            // Meadows wasp in the AnimalsVeg faction, dropping Honey.
            ForestWasp = new CreatureManager.Creature(bundleName, "ew_forest", "assets")
            {
                ConfigurationEnabled = true,
                CanSpawn = true,
                CanBeTamed = true,
                Faction = Character.Faction.AnimalsVeg,
                FoodItems = "BlueBerry",
                SpecificSpawnTime = CreatureManager.SpawnTime.Always,
                RequiredAltitude = new CreatureManager.Range(5, 1000),
                RequiredOceanDepth = new CreatureManager.Range(0, 0),
                RequiredGlobalKey = CreatureManager.GlobalKey.None,
                Biome = Heightmap.Biome.Meadows,
                SpecificSpawnArea = CreatureManager.SpawnArea.Everywhere,
                GroupSize = new CreatureManager.Range(1, 2),
                CheckSpawnInterval = 600,
                SpawnChance = 100,
                ForestSpawn = CreatureManager.Forest.Both,
                RequiredWeather = CreatureManager.Weather.ClearSkies,
                SpawnAltitude = 10,
                CanHaveStars = false,
                AttackImmediately = false,
                Maximum = 2,
            };

            // Honey drops 1 to 2 at DropChance 50, matching Tar, FreezeGland, Resin and Guck.
            ForestWasp.Drops["Honey"].Amount = new CreatureManager.Range(1, 2);
            ForestWasp.Drops["Honey"].DropChance = 50;
        }

        /// <summary>
        /// Passes each built creature to its own ConfigGeneration setup method; each call relies on
        /// the matching property having been assigned by RegisterWasps.
        /// </summary>
        private static void ApplyConfigurations()
        {
            Utils.ConfigGeneration.SetUpFireWasp(FireWasp);
            Utils.ConfigGeneration.SetUpFrostWasp(FrostWasp);
            Utils.ConfigGeneration.SetUpLightningWasp(LightningWasp);
            Utils.ConfigGeneration.SetUpPoisonWasp(PoisonWasp);
            Utils.ConfigGeneration.SetUpSpiritWasp(SpiritWasp);
            Utils.ConfigGeneration.SetUpForestWasp(ForestWasp);
        }
    }
}
