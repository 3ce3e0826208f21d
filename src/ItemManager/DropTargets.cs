/*
 * Collects drop entries, each naming a creature, a chance and an amount range, for adding an item
 * to creatures' loot.
 */
using System.Collections.Generic;
using HarmonyLib;
using JetBrains.Annotations;

namespace ItemManager
{
    [PublicAPI]
    public class DropTargets
    {
        public readonly List<DropTarget> Drops = new List<DropTarget>();

        /// <summary>
        /// max defaults to min: Add("Boar", 0.5f, 3) stores min 3 and max 3.
        /// </summary>
        public void Add(string creatureName, float chance, int min = 1, int? max = null, bool levelMultiplier = true) =>
            Drops.Add(new DropTarget()
            {
                creature = creatureName,
                chance = chance,
                min = min,
                max = max ?? min,
                levelMultiplier = levelMultiplier,
            });
    }
}
