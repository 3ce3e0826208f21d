// Stand-in for the CreatureManager library: it holds the settings that the plug-in gives each
// creature. The game's spawn system that would read them is not rebuilt.
using System.Collections.Generic;
using UnityEngine;

namespace CreatureManager
{
    /// <summary>
    /// These enums hold one value each here, while the CreatureManager library defines more, such
    /// as Day and Night for spawn time.
    /// </summary>
    public enum SpawnTime
    {
        Always,
    }

    public enum GlobalKey
    {
        None,
    }

    public enum SpawnArea
    {
        Everywhere,
    }

    public enum Forest
    {
        Both,
    }

    public enum Weather
    {
        ClearSkies,
    }

    public class Range
    {
        public float min;
        public float max;

        public Range(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }

    public class Drop
    {
        public Range Amount;
        public float DropChance;
    }

    /// <summary>
    /// Indexing by item name makes that item's entry on first use.
    /// </summary>
    public class DropList
    {
        private readonly Dictionary<string, Drop> drops = new Dictionary<string, Drop>();

        public Drop this[string prefabName]
        {
            get
            {
                if (!drops.TryGetValue(prefabName, out Drop drop))
                    drops.Add(prefabName, drop = new Drop());
                return drop;
            }
        }
    }

    public class Creature
    {
        public GameObject Prefab { get; }
        public bool ConfigurationEnabled;
        public bool CanSpawn;
        public bool CanBeTamed;
        public Character.Faction Faction;
        public string FoodItems;
        public SpawnTime SpecificSpawnTime;
        public Range RequiredAltitude;
        public Range RequiredOceanDepth;
        public GlobalKey RequiredGlobalKey;
        public Heightmap.Biome Biome;
        public SpawnArea SpecificSpawnArea;
        public Range GroupSize;
        public int CheckSpawnInterval;
        public float SpawnChance;
        public Forest ForestSpawn;
        public Weather RequiredWeather;
        public float SpawnAltitude;
        public bool CanHaveStars;
        public bool AttackImmediately;
        public int Maximum;
        public readonly DropList Drops = new DropList();

        public Creature(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            Prefab = ItemManager.PrefabManager.RegisterPrefab(assetBundleFileName, prefabName, folderName);
        }
    }
}
