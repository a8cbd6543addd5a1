using AcierProtocol;

using SharedBaseLib.Serialization;

using AssetBundleData;
using Database;

namespace Assets.Scripts.Database {
    [Database("TranslationsDefinition")]
    public class TranslationsDef : DBEntry {

        ELanguages m_language;

        int m_locaID;

        UnityResource m_translationText;

        public TranslationsDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo) {
        }

        #region Properties
        public ELanguages Language { set { m_language = value; } }

        public int LocaID { set { m_locaID = value; } }

        public UnityResource TranslationResource { set { m_translationText = value; } }
        #endregion

        #region implementation

        public override void Serialize(DataSerializerBase _s) {
            base.Serialize(_s);

            _s.Serialize(ref m_language, "Language");

            _s.Serialize(ref m_locaID, "LocaID");

            m_translationText.SerializeSafe(_s, "TranslationTextResource");
        }

        public override void ClearCache() {
            if (m_translationText != null) {
                m_translationText.ClearCache();    
            }
        }
        #endregion
    }
}
