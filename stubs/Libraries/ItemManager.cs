// Stand-in for the rest of the ItemManager library, whose DropTargets is in src/ItemManager. It loads
// the plug-in's embedded bundle; the game's item and prefab registries are not rebuilt.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace ItemManager
{
    public class DropTarget
    {
        public string creature;
        public float chance;
        public int min;
        public int max;
        public bool levelMultiplier;
    }

    public enum Configurability
    {
        Disabled,
        Stats,
    }

    public class Item
    {
        public GameObject Prefab { get; }
        public Configurability Configurable { get; set; }

        public Item(string assetBundleFileName, string prefabName, string folderName = "assets")
        {
            Prefab = PrefabManager.RegisterPrefab(assetBundleFileName, prefabName, folderName);
        }
    }

    public static class PrefabManager
    {
        private static readonly Dictionary<string, AssetBundle> bundleCache = new Dictionary<string, AssetBundle>();

        /// <summary>
        /// Loads the embedded resource "assembly name.folder.bundle" the first time, then gives the same bundle.
        /// </summary>
        public static AssetBundle RegisterAssetBundle(string assetBundleFileName, string folderName = "assets")
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string resourceName = assembly.GetName().Name + "." + folderName + "." + assetBundleFileName;
            if (!bundleCache.TryGetValue(resourceName, out AssetBundle assets))
                bundleCache.Add(resourceName, assets = AssetBundle.LoadFromStream(assembly.GetManifestResourceStream(resourceName)));
            return assets;
        }

        public static GameObject RegisterPrefab(string assetBundleFileName, string prefabName, string folderName = "assets") =>
            RegisterAssetBundle(assetBundleFileName, folderName).LoadAsset<GameObject>(prefabName);
    }
}
