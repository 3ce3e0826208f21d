// Stand-in for the parts of Unity that the plug-in uses. Unity itself is not rebuilt: game objects
// hold components in a list, and an asset bundle is a text file of blank prefabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Audio;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// Runs the new component's Awake, as Unity does.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType, true);
            components.Add(component);
            componentType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A prefab here has no children, so this gives its own components.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive) => components.OfType<T>().ToArray();
    }

    public class Component
    {
    }

    public class MonoBehaviour : Component
    {
    }

    public class AudioSource : Component
    {
        public AudioMixerGroup outputAudioMixerGroup;
    }

    /// <summary>
    /// Reads a placeholder bundle: one prefab a line, "name|Type|field=value|Type...", where a type
    /// is named in full and field=value sets a string field of the type before it.
    /// </summary>
    public class AssetBundle
    {
        private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0)
                        continue;
                    string[] parts = line.Split('|');
                    var prefab = new GameObject(parts[0]);
                    Component component = null;
                    foreach (string part in parts.Skip(1))
                    {
                        int equals = part.IndexOf('=');
                        if (equals < 0)
                            component = prefab.AddComponent(typeof(AssetBundle).Assembly.GetType(part, true));
                        else
                            component.GetType().GetField(part.Substring(0, equals)).SetValue(component, part.Substring(equals + 1));
                    }
                    bundle.prefabs.Add(prefab.name, prefab);
                }
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : class =>
            prefabs.TryGetValue(name, out GameObject prefab) ? prefab as T : null;

        public T[] LoadAllAssets<T>() => prefabs.Values.OfType<T>().ToArray();
    }

    public static class Debug
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer
    {
        private readonly AudioMixerGroup[] groups;

        public AudioMixer(params string[] groupNames)
        {
            groups = groupNames.Select(groupName => new AudioMixerGroup { name = groupName }).ToArray();
        }

        public AudioMixerGroup[] FindMatchingGroups(string subPath) =>
            groups.Where(group => group.name.Contains(subPath)).ToArray();
    }

    public class AudioMixerGroup
    {
        public string name;
    }
}
