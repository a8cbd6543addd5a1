// Stand-in for Unity's UnityEngine.Resources: assets are plain files under RootPath (the
// ACIER_RESOURCES_DIR environment variable, else Application.dataPath/Resources; a host or test may set
// it). Resources.Load("UI/Popup") finds UI/Popup.* there (see AssetFile for the forms); the same asset
// is returned until it is unloaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();
        private static string s_rootPath;

        public static string RootPath
        {
            get { return s_rootPath ?? (s_rootPath = Environment.GetEnvironmentVariable("ACIER_RESOURCES_DIR") ?? Path.Combine(Application.dataPath, "Resources")); }
            set
            {
                s_rootPath = value;
                s_loaded.Clear();
            }
        }

        private static string FindFile(string path)
        {
            string full = Path.Combine(RootPath, path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            string name = Path.GetFileName(full);
            return Directory.GetFiles(dir)
                .Where(f => string.Equals(AssetFile.NameOf(f), name, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f.EndsWith(AssetFile.PrefabExtension) ? 0 : 1)
                .ThenBy(f => f, StringComparer.Ordinal)
                .FirstOrDefault();
        }

        private static Object LoadFile(string file, Type type)
        {
            Type form = AssetFile.FormFor(type);
            string key = file + "|" + form.FullName;
            if (!s_loaded.TryGetValue(key, out Object asset) || asset == null)
            {
                asset = AssetFile.Load(file, File.ReadAllBytes(file), form, Load);
                s_loaded[key] = asset;
            }
            return AssetFile.As(asset, type);
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = FindFile(path);
            return file == null ? null : LoadFile(file, systemTypeInstance);
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object[] LoadAll(string path)
        {
            return LoadAll(path, typeof(Object));
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(RootPath, path);
            if (!Directory.Exists(dir))
            {
                return new Object[0];
            }
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => LoadFile(f, systemTypeInstance)).Where(o => o != null).ToArray();
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            return LoadAll(path, typeof(T)).Cast<T>().ToArray();
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return LoadAsync(path, typeof(Object));
        }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            // Loads at once on the calling thread and completes the request before returning,
            // whereas Unity loads in the background and finishes later.
            var request = new ResourceRequest(Load(path, type));
            request.Complete();
            return request;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            return LoadAsync(path, typeof(T));
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (string key in s_loaded.Where(p => ReferenceEquals(p.Value, assetToUnload)).Select(p => p.Key).ToList())
            {
                s_loaded.Remove(key);
            }
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Drops every cached asset at once, used or not, and the returned operation is already
            // complete; Unity unloads only unreferenced assets, asynchronously.
            s_loaded.Clear();
            var op = new AsyncOperation();
            op.Complete();
            return op;
        }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            return Object.FindObjectsOfType(type);
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Object.FindObjectsOfType<T>();
        }
    }
}
