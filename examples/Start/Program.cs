/*
 * Starts the plug-in the way the loader would, then prints what it set up: each wasp's Health and
 * Fly speed settings beside its prefab's values, and the mixer groups its bundle's AudioSources
 * use once AudioMan wakes. Every step reads state left by the plug-in's Awake, which AddComponent
 * runs at once.
 */
using System;
using System.Linq;
using ElementalWasps;
using ElementalWasps.Registration;
using ElementalWasps.Utils;
using UnityEngine;

namespace Start
{
    /// <summary>
    /// Plays the host: BepInEx starts the plug-in, then the game wakes its audio manager and logs.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var plugin = new GameObject("BepInEx_Manager").AddComponent<ElementalWaspsPlugin>();

            foreach (var wasp in new[] { Creature.FireWasp, Creature.FrostWasp, Creature.LightningWasp, Creature.PoisonWasp, Creature.SpiritWasp, Creature.ForestWasp })
            {
                string section = Functions.GetLocalized(wasp);
                var humanoid = wasp.Prefab.GetComponent<Humanoid>();
                // Bind hands back the entry already bound for this section and key, so the 0f
                // default shows only if none was bound.
                Console.WriteLine($"[{section}] Health = {plugin.Config.Bind(section, "Health", 0f, "").Value}, Fly speed = {plugin.Config.Bind(section, "Fly speed", 0f, "").Value}"
                    + $" (prefab: m_health {humanoid.m_health}, m_flyFastSpeed {humanoid.m_flyFastSpeed})");
            }

            // Must come before the bundle is read, since creating AudioMan runs its Awake.
            new GameObject("_GameMain").AddComponent<AudioMan>();
            var sources = ItemManager.PrefabManager.RegisterAssetBundle("ew_bundle", "assets").LoadAllAssets<GameObject>()
                .SelectMany(prefab => prefab.GetComponentsInChildren<AudioSource>(true)).ToArray();
            Console.WriteLine($"AudioMan woke: {sources.Length} AudioSources output to "
                + string.Join(", ", sources.Select(source => source.outputAudioMixerGroup?.name ?? "no group").Distinct()));

            // Carries PlatformUserID, which the Debug.Log test expects to be left out of the
            // output.
            Debug.Log("Logged in with PlatformUserID Steam_0000");
            Debug.Log("World loaded: this line is logged");
        }
    }
}
