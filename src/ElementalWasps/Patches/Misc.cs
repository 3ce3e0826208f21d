/*
 * After the audio manager's Awake, every AudioSource in the GameObjects of the ew_bundle asset
 * bundle, inactive children included, is routed to the first mixer group matching SFX. A Debug.Log
 * prefix drops messages that mention PlatformUserID.
 */
using HarmonyLib;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Audio;

namespace ElementalWasps.Patches
{
    public static class Misc
    {
        [HarmonyPatch]
        public static class AudioPatches
        {
            [HarmonyPatch(typeof(AudioMan), "Awake")]
            [HarmonyPostfix]
            [UsedImplicitly]
            static void AudioMan_Awake_Postfix(AudioMan __instance)
            {
                AudioMixerGroup sfxGroup = __instance.m_masterMixer.FindMatchingGroups("SFX")[0];
                GameObject[] prefabs = ItemManager.PrefabManager.RegisterAssetBundle("ew_bundle", "assets").LoadAllAssets<GameObject>();

                foreach (GameObject prefab in prefabs)
                {
                    foreach (AudioSource audioSource in prefab.GetComponentsInChildren<AudioSource>(true))
                        audioSource.outputAudioMixerGroup = sfxGroup;
                }
            }
        }

        [HarmonyPatch(typeof(Debug))]
        static class DebugPatch
        {
            /// <summary>
            /// Returning false skips the original Log call; a null message gives null, which is not
            /// true, so it is still logged.
            /// </summary>
            [HarmonyPatch(nameof(Debug.Log), typeof(object))]
            static bool Prefix(object message) => message?.ToString()?.Contains("PlatformUserID") != true;
        }
    }
}
