/*
 * Creates the six elemental sting items from one asset bundle and keeps each in a static property,
 * so other code can reach them after registration.
 */
using UnityEngine;

namespace ElementalWasps.Registration
{
    public static class Attack
    {
        public static ItemManager.Item FireSting { get; private set; }
        public static ItemManager.Item FrostSting { get; private set; }
        public static ItemManager.Item LightningSting { get; private set; }
        public static ItemManager.Item PoisonSting { get; private set; }
        public static ItemManager.Item SpiritSting { get; private set; }
        public static ItemManager.Item ForestSting { get; private set; }

        /// <summary>
        /// Must run before any property is read, since each stays null until set here. Every item
        /// is loaded from the "assets" folder of the given bundle and exposes only its stats to
        /// configuration, so the six blocks differ only in prefab name.
        /// </summary>
        public static void RegisterAll(string bundleName)
        {
            FireSting = new ItemManager.Item(bundleName, "ew_fire_sting", "assets");
            FireSting.Configurable = ItemManager.Configurability.Stats;

            FrostSting = new ItemManager.Item(bundleName, "ew_frost_sting", "assets");
            FrostSting.Configurable = ItemManager.Configurability.Stats;

            LightningSting = new ItemManager.Item(bundleName, "ew_lightning_sting", "assets");
            LightningSting.Configurable = ItemManager.Configurability.Stats;

            PoisonSting = new ItemManager.Item(bundleName, "ew_poison_sting", "assets");
            PoisonSting.Configurable = ItemManager.Configurability.Stats;

            SpiritSting = new ItemManager.Item(bundleName, "ew_spirit_sting", "assets");
            SpiritSting.Configurable = ItemManager.Configurability.Stats;

            ForestSting = new ItemManager.Item(bundleName, "ew_forest_sting", "assets");
            ForestSting.Configurable = ItemManager.Configurability.Stats;
        }
    }
}
