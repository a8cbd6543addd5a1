// Stand-in for Unity's UnityEngine.AssetBundle over plain files: a bundle is a folder, or a zip archive
// (file or bytes), of asset files in the forms AssetFile reads. An asset is found by its path inside
// the bundle, with or without extension, or by its bare name, ignoring case.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        private static readonly List<AssetBundle> s_loaded = new List<AssetBundle>();
        private readonly Dictionary<string, Func<byte[]>> m_files = new Dictionary<string, Func<byte[]>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Object> m_assets = new Dictionary<string, Object>();

        public static AssetBundle LoadFromFile(string path)
        {
            return LoadFromFile(path, 0u, 0ul);
        }

        /// <summary>
        /// The crc and offset are ignored in this stub, so no CRC check is made, unlike Unity,
        /// which fails the load when a nonzero crc does not match.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset = 0ul)
        {
            var bundle = new AssetBundle { name = Path.GetFileName(path) };
            if (Directory.Exists(path))
            {
                foreach (string f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                {
                    string file = f;
                    bundle.m_files[Path.GetRelativePath(path, f).Replace('\\', '/')] = () => File.ReadAllBytes(file);
                }
            }
            else if (File.Exists(path))
            {
                bundle.ReadZip(File.ReadAllBytes(path));
            }
            else
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return bundle.Register();
        }

        public static AssetBundle LoadFromMemory(byte[] binary, uint crc = 0u)
        {
            var bundle = new AssetBundle();
            try
            {
                bundle.ReadZip(binary);
            }
            catch (InvalidDataException)
            {
                Debug.LogError("Failed to decompress data for the AssetBundle 'Memory'.");
                return null;
            }
            return bundle.Register();
        }

        /// <summary>Unity 4 name of LoadFromMemory, done at once.</summary>
        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary)
        {
            return LoadFromMemoryAsync(binary);
        }

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            return LoadFromMemory(binary);
        }

        public static AssetBundle CreateFromFile(string path)
        {
            return LoadFromFile(path);
        }

        /// <summary>
        /// The request is complete before it is returned in this stub, unlike Unity, where the load
        /// runs in the background and isDone is false at first.
        /// </summary>
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc = 0u)
        {
            var request = new AssetBundleCreateRequest(LoadFromMemory(binary, crc));
            request.Complete();
            return request;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc = 0u, ulong offset = 0ul)
        {
            var request = new AssetBundleCreateRequest(LoadFromFile(path, crc, offset));
            request.Complete();
            return request;
        }

        public static AssetBundle[] GetAllLoadedAssetBundles()
        {
            return s_loaded.ToArray();
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (AssetBundle b in s_loaded.ToArray())
            {
                b.Unload(unloadAllObjects);
            }
        }

        private AssetBundle Register()
        {
            s_loaded.Add(this);
            return this;
        }

        private void ReadZip(byte[] data)
        {
            using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry entry in zip.Entries.Where(e => !e.FullName.EndsWith("/")))
                {
                    var ms = new MemoryStream();
                    using (Stream s = entry.Open())
                    {
                        s.CopyTo(ms);
                    }
                    byte[] bytes = ms.ToArray();
                    m_files[entry.FullName] = () => bytes;
                }
            }
        }

        private string FindPath(string name)
        {
            if (m_files.ContainsKey(name))
            {
                return name;
            }
            return m_files.Keys.OrderBy(k => k, StringComparer.Ordinal).FirstOrDefault(k =>
                string.Equals(AssetFile.NameOf(k), name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.ChangeExtension(k, null), name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Path.GetFileName(k), name, StringComparison.OrdinalIgnoreCase));
        }

        private Object LoadPath(string path, Type type)
        {
            Type form = AssetFile.FormFor(type);
            string key = path + "|" + form.FullName;
            if (!m_assets.TryGetValue(key, out Object asset) || asset == null)
            {
                asset = AssetFile.Load(path, m_files[path](), form, (p, t) => FindPath(p) != null ? LoadPath(FindPath(p), t) : Resources.Load(p, t));
                m_assets[key] = asset;
            }
            return AssetFile.As(asset, type);
        }

        public Object mainAsset
        {
            get { return m_files.Count > 0 ? LoadPath(m_files.Keys.OrderBy(k => k, StringComparer.Ordinal).First(), typeof(Object)) : null; }
        }

        /// <summary>
        /// No bundle in this stub holds scenes: isStreamedSceneAssetBundle is always false and
        /// GetAllScenePaths is always empty, unlike Unity for a scene bundle.
        /// </summary>
        public bool isStreamedSceneAssetBundle
        {
            get { return false; }
        }

        public bool Contains(string name) { return FindPath(name) != null; }
        public string[] GetAllAssetNames() { return m_files.Keys.OrderBy(k => k, StringComparer.Ordinal).ToArray(); }
        public string[] GetAllScenePaths() { return new string[0]; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public Object LoadAsset(string name, Type type)
        {
            string path = FindPath(name);
            return path == null ? null : LoadPath(path, type);
        }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        /// <summary>Unity 4 names.</summary>
        public Object Load(string name) { return LoadAsset(name); }
        public Object Load(string name, Type type) { return LoadAsset(name, type); }
        public Object[] LoadAll() { return LoadAllAssets(); }
        public Object[] LoadAll(Type type) { return LoadAllAssets(type); }
        public AssetBundleRequest LoadAsync(string name, Type type) { return LoadAssetAsync(name, type); }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }

        public Object[] LoadAllAssets(Type type)
        {
            return GetAllAssetNames().Select(p => LoadPath(p, type)).Where(o => o != null).ToArray();
        }

        public T[] LoadAllAssets<T>() where T : Object { return LoadAllAssets(typeof(T)).Cast<T>().ToArray(); }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }

        /// <summary>
        /// This is also done at once here, whereas Unity loads the asset over later frames.
        /// </summary>
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            var request = new AssetBundleRequest(LoadAsset(name, type), null);
            request.Complete();
            return request;
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return LoadAssetAsync(name, typeof(T)); }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            var request = new AssetBundleRequest(null, LoadAllAssets(type));
            request.Complete();
            return request;
        }

        /// <summary>Unloads the bundle; with true, the objects loaded from it are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in m_assets.Values)
                {
                    DestroyNow(o);
                }
            }
            m_assets.Clear();
            m_files.Clear();
            s_loaded.Remove(this);
            m_destroyed = true;
        }
    }
}
