using System;
using Database;

namespace AssetBundleData
{
    /// <summary>
    /// An asset bundle of the given quality; the database entries name the bundle their assets are in.
    /// </summary>
    [Database("AssetBundleInfo")]
    public class AssetBundleInfo : DBEntry
    {
        public enum EQuality
        {
            Low,
            Medium,
            High,
            Max
        }

        private EQuality m_quality;
        private string m_bundleName;

        public AssetBundleInfo()
        {
        }

        public AssetBundleInfo(EQuality _quality, string _bundleName)
        {
            m_quality = _quality;
            m_bundleName = _bundleName;
        }

        public EQuality Quality
        {
            get { return m_quality; }
        }

        public string bundleName
        {
            get { return m_bundleName; }
        }

        /// <summary>The bundle's path under the content URL.</summary>
        public string SubPath { get; set; }

        /// <summary>The hash of the bundle's file: its version in the download cache.</summary>
        public string FileHash { get; set; }

        /// <summary>A bundle loaded only on demand is never unloaded by the asset bundle manager.</summary>
        public bool LoadOnDemand { get; set; }

        /// <summary>The bundle is built under the name of its file.</summary>
        public SharedBaseLib.System.Cache.CacheEntry CacheEntry
        {
            get { return new SharedBaseLib.System.Cache.CacheEntry(System.IO.Path.GetFileNameWithoutExtension(SubPath)); }
        }

        public int BundleNameHash
        {
            get { return SharedBaseLib.BBSerialization.CacheDataSerializer.GetStaticHashCode(m_bundleName); }
        }

        public override void Serialize(SharedBaseLib.Serialization.DataSerializerBase _s)
        {
            base.Serialize(_s);
            _s.Serialize(ref m_quality, "Quality");
            _s.Serialize(ref m_bundleName, "BundleName");
        }

        /// <summary>The bundle that holds the objects of this quality.</summary>
        public static AssetBundleInfo GetObjectsAssetBundleInfo(EQuality _quality)
        {
            return new AssetBundleInfo(_quality, "objects");
        }

        /// <summary>The class whose sub-database holds entries of this class: the nearest one that names its database.</summary>
        public static Type GetDatabaseEntryType(Type _type)
        {
            for (Type type = _type; type != null; type = type.BaseType)
            {
                if (Attribute.IsDefined(type, typeof(DatabaseAttribute), false))
                {
                    return type;
                }
            }
            return null;
        }

        public static DatabaseAttribute GetDBName(Type _type)
        {
            return (DatabaseAttribute)Attribute.GetCustomAttribute(_type, typeof(DatabaseAttribute), true);
        }
    }
}
