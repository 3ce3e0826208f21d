/*
 * Turns a creature prefab's Character name token into display text through the game's Localization
 * instance.
 */
using UnityEngine;

namespace ElementalWasps.Utils
{
    public static class Functions
    {
        public static string GetLocalized(CreatureManager.Creature creature)
        {
            return Localization.instance.Localize(creature.Prefab.GetComponent<Character>().m_name);
        }
    }
}
