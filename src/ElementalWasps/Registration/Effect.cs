/*
 * Registers the wasps' sound and visual effect prefabs from a named asset bundle and keeps each
 * returned GameObject in a static property. RegisterAll loads the one sound prefab, then the six
 * visual prefabs. The properties stay null until it has run, and only this class can assign them.
 */
using UnityEngine;

namespace ElementalWasps.Registration
{
    public static class Effect
    {
        public static GameObject AttackSFX { get; private set; }
        public static GameObject Backstab { get; private set; }
        public static GameObject Crit { get; private set; }
        public static GameObject Death { get; private set; }
        public static GameObject Hit { get; private set; }
        public static GameObject Soothed { get; private set; }
        public static GameObject WaterSurface { get; private set; }

        public static void RegisterAll(string bundleName)
        {
            RegisterSFX(bundleName);
            RegisterVFX(bundleName);
        }

        private static void RegisterSFX(string bundleName)
        {
            // Each lookup pairs bundleName with "assets" and a fixed prefab name, so all seven
            // effects come from the same bundle.
            AttackSFX = ItemManager.PrefabManager.RegisterPrefab(bundleName, "sfx_wasp_attack", "assets");
        }

        private static void RegisterVFX(string bundleName)
        {
            Backstab = ItemManager.PrefabManager.RegisterPrefab(bundleName, "fx_wasp_backstab", "assets");
            Crit = ItemManager.PrefabManager.RegisterPrefab(bundleName, "fx_wasp_crit", "assets");
            Death = ItemManager.PrefabManager.RegisterPrefab(bundleName, "fx_wasp_death", "assets");
            Hit = ItemManager.PrefabManager.RegisterPrefab(bundleName, "fx_wasp_hit", "assets");
            Soothed = ItemManager.PrefabManager.RegisterPrefab(bundleName, "vfx_wasp_soothed", "assets");
            WaterSurface = ItemManager.PrefabManager.RegisterPrefab(bundleName, "vfx_wasp_water_surface", "assets");
        }
    }
}
