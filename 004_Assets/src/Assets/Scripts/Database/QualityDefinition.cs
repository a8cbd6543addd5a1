/*
 * A database entry describing one quality preset for a device: its identifier and type, the asset
 * bundle quality, shader LOD, quality level, crowd quality, and the down-scaling and
 * matching-device flags. Fields are set through write-only properties and moved to and from data
 * by Serialize, after the base entry's fields.
 */
using SharedBaseLib.Serialization;

using AssetBundleData;
using Database;

using Rendering;
namespace Assets.Scripts.Database {
    [Database("QualityDefinition")]

    public class QualityDefinition : DBEntry {

        public enum EDeviceType {
            iPad,
            iPhone,
            Android,
            AndroidAmazon,
            Windows,
        }

        string m_deviceIdentifier;

        EDeviceType m_deviceType;

        AssetBundleInfo.EQuality m_assetBundleQuality;

        ShaderLOD m_renderingLOD;

        int m_qualityLevel = 0;
        float m_crowdQuality;

        bool m_downScaling = false;

        bool m_matchingDevice;

        UnityResource m_spriteFontAsset;
        public QualityDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo) {
        }

        public QualityDefinition() {
        }

        #region Properties
        public string DeviceIdentifier { set { m_deviceIdentifier = value; } }
        
        public EDeviceType DeviceType { set { m_deviceType = value;}}

        public AssetBundleInfo.EQuality AssetBundleQuality { set { m_assetBundleQuality = value; } }

        public ShaderLOD RenderingLOD { set { m_renderingLOD = value; } }

        public int QualityLevel { set { m_qualityLevel = value; } }

        public float CrowdQuality { set { m_crowdQuality = value; } }

        public bool DownScaling { set { m_downScaling = value; } }

        public bool MatchingDevice { set { m_matchingDevice = value;}}

        public UnityResource SpriteFontAsset { get { return m_spriteFontAsset; } }
        #endregion

        /// <summary>
        /// The stored field names, not the property names, define the data layout. SpriteFontAsset
        /// is not part of what this method handles.
        /// </summary>
        public override void Serialize(DataSerializerBase _s) {
            base.Serialize(_s);

            // Stored under "DeviceHash" rather than a name matching the property, so data files
            // must use that key.
            _s.Serialize(ref m_deviceIdentifier, "DeviceHash");

            _s.Serialize(ref m_deviceType, "DeviceType");

            _s.Serialize(ref m_assetBundleQuality, "AssetBundleQuality");

            _s.Serialize(ref m_renderingLOD, "ShaderRenderingLOD");

            _s.Serialize(ref m_qualityLevel, "QualityLevel");

            _s.Serialize(ref m_crowdQuality, "CrowdQuality");

            _s.Serialize(ref m_downScaling, "DownScaling");

            _s.Serialize(ref m_matchingDevice, "MatchingDevice");
        }
    }
}
