/*
 * A database entry for one sound: its audio resource, how it is loaded (decompressed on load, kept
 * compressed in memory or streamed from disc) and whether it is 3D. Serialize moves these to and
 * from data after the base entry's fields.
 */
using UnityEngine;

using AcierProtocol;

using SharedBaseLib.Serialization;

using AssetBundleData;

namespace Database {
    [Database("SoundDefinition")]
    public class SoundDef : DBEntry {
        public enum EAudioImporterLoadType {
            DecompressOnLoad,

            CompressedInMemory,

            StreamFromDisc
        }

        string m_path;
        string m_fullFn;

        UnityResource m_resource;
        EAudioImporterLoadType m_loadType;
        
        bool m_3d;

        public SoundDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo) {
        }

        public UnityResource SoundResource { set { m_resource = value; } }

        public EAudioImporterLoadType LoadType { set { m_loadType = value; } }
        
        public bool IsThreeD { set { m_3d = value;}}

        public override void Serialize(DataSerializerBase _s) {
            base.Serialize(_s);

            // Resetting the resource first makes each read create a fresh UnityResource rather
            // than reading into the old one.
            if (_s.IsReader) {
                m_resource = null;
            }
            
            UnityResource.SerializeUnityRef(_s, ref m_resource, "SoundResource");
            _s.Serialize(ref m_loadType, "LoadType");
            _s.Serialize(ref m_3d, "Is3d");
        }
    }
}
