/*
 * A database entry describing a humanoid body: its prefab and image resources with their masks,
 * two body colours, optional head and colour table ids, behaviour flags, weapon flags, character
 * type, atlas page, era, armour type and a list of atlas material names. Serialize moves these to
 * and from data after the base entry's fields, creating any missing UnityResource when reading.
 * Only when reading, it also records the size of each image and loads up to six atlas material
 * names. ClearCache lets the body and portrait drop their loaded objects.
 */
using UnityEngine;
using System.Collections.Generic;

using SharedBaseLib.Serialization;
using AcierProtocol;
using FensaZa.AssetBundles;

namespace Database {
    [Database("HumanoidDefinition")]
    public class HumanoidDef : DBEntry, IReadonlyHumanoidDef {
        public enum EAtlasPage {
            None = 0,
            Enemy,
            Male,
            Female
        }

        public enum ECharType {
            Player,
            Enemy,
            Male,
            Female,
            Courtesan,
            Doctor,
            SpecialNPC
        }

        public enum EArmorType {
            LightLeather,
            Leather,
            BoiledLeather,
            StuddedLeather,
            Scalemail,
            Brigandine,
            Chainmail,
            Plate,
            /// <summary> Heavy armour, as the combat audio tells it apart: plate </summary>
            Heavy = Plate
        }

        uint m_WeaponFlags;

        UnityResource m_body;
        UnityResource m_bodyPortrait;   
        UnityResource m_bodyPortraitMask;
        UnityResource m_bodyItemImage;
        UnityResource m_bodyItemImageMask;
        UnityResource m_bodyItemShopImage;
        UnityResource m_bodyItemShopImageMask;
        
        Color m_bodyColor0;
        Color m_bodyColor1;
        
        GameID? m_head;
        GameID? m_headTexture;

        bool m_randomColor;
        bool m_maySitOnBench;
        bool m_randomHeadMaterial;

        ECharType m_characterType;
        EAtlasPage m_atlasPage;
        /// <summary>
        /// Leather armour and the Common era apply until a value is set or read.
        /// </summary>
        EArmorType m_armorType = EArmorType.Leather;
        EEra m_era = EEra.Common;

        /// <summary>
        /// Filled only when reading, with at most six names. The setter replaces the list instance
        /// itself.
        /// </summary>
        List<string> m_bodyAtlasMaterials = new List<string>();

        public HumanoidDef(AssetBundleData.AssetBundleInfo _assetBundleInfo) 
            : base(_assetBundleInfo) {
        }

        public UnityResource Body { get { return m_body; } set { m_body = value; } }
        public UnityResource BodyPortrait { get { return m_bodyPortrait; } set { m_bodyPortrait = value; } }
        public UnityResource BodyPortraitMask { get { return m_bodyPortraitMask; } set { m_bodyPortraitMask = value; } }
        /// <summary>
        /// The three OrgSize values are taken on read from the matching image's texture bounds.
        /// </summary>
        public Vector2 BodyPortraitOrgSize { private set; get; }
        public UnityResource BodyItemImage { get { return m_bodyItemImage; } set { m_bodyItemImage = value; } }
        public UnityResource BodyItemImageMask { get { return m_bodyItemImageMask; } set { m_bodyItemImageMask = value; } }
        public Vector2 BodyItemImageOrgSize { private set; get; }
        public UnityResource BodyItemShopImage { get { return m_bodyItemShopImage; } set { m_bodyItemShopImage = value; } }
        public UnityResource BodyItemShopImageMask { get { return m_bodyItemShopImageMask; } set { m_bodyItemShopImageMask = value; } }
        public Vector2 BodyItemShopImageOrgSize { private set; get; }
        public Color BodyColor0 { set { m_bodyColor0 = value; } }
        public Color BodyColor1 { set { m_bodyColor1 = value; } }
        public GameID? Head { get { return m_head; } set { m_head = value; } }
        public GameID? ColorTable { get { return m_headTexture; } set { m_headTexture = value; } }

        public bool RandomColor { get { return m_randomColor; } set { m_randomColor = value; } }
        public bool MaySitOnBench { get { return m_maySitOnBench; } set { m_maySitOnBench = value; } }
        public bool RandomHeadMaterial { get { return m_randomHeadMaterial; } set { m_randomHeadMaterial = value; } }

        public uint WeaponFlags { get { return m_WeaponFlags; } set { m_WeaponFlags = value; } }

        public ECharType CharType { get { return m_characterType; } set { m_characterType = value; } }
        public EAtlasPage AtlasPage { get { return m_atlasPage; } set { m_atlasPage = value; } }
        public EEra Age { get { return m_era; } set { m_era = value; } }
        public EArmorType ArmorType {get {return m_armorType;} set {m_armorType = value;}}

        public List<string> BodyAtlasMaterials {
            get{return m_bodyAtlasMaterials;}
            set{m_bodyAtlasMaterials = value;}
        }

        #region implementation

        /// <summary>
        /// Drops the loaded objects of the body and portrait only; the masks and item images keep
        /// theirs.
        /// </summary>
        public override void ClearCache()
        {
            m_body.ClearCache();
            m_bodyPortrait.ClearCache();
        }


        #region Serialization
        public override void Serialize(DataSerializerBase _s) {
            base.Serialize(_s);

            // Both helpers create a UnityResource when reading into a null field.
            // SerializeUnityResource returns it, while SerializeUnityRef sets it through the ref.
            // The masks call SerializeSafe on the field as it stands.
            m_body = UnityResource.SerializeUnityResource(_s, m_body, "Body");
            UnityResource.SerializeUnityRef(_s, ref m_bodyPortrait, "BodyPortrait");
            m_bodyPortraitMask.SerializeSafe(_s, "BodyPortraitMask");
           
            if (_s.IsReader) {
                // GetBounds uses the texture already loaded into the resource, so the size is zero
                // when none is loaded at this point.
                BodyPortraitOrgSize = m_bodyPortrait.GetBounds().size;
            }

            UnityResource.SerializeUnityRef(_s, ref m_bodyItemImage, "BodyItemImage");
            m_bodyItemImageMask.SerializeSafe(_s, "BodyItemImageMask");
            
            if (_s.IsReader) {
                BodyItemImageOrgSize = m_bodyItemImage.GetBounds().size;
            }

            UnityResource.SerializeUnityRef(_s, ref m_bodyItemShopImage, "BodyItemShopImage");
            m_bodyItemShopImageMask.SerializeSafe(_s, "BodyItemShopImageMask");
            
            if (_s.IsReader) {
                BodyItemShopImageOrgSize = m_bodyItemShopImage.GetBounds().size;
            }

            // Both ids are nullable. The ColorTable property reads and writes m_headTexture.
            _s.SerializeDef(ref m_head, "Head");
            _s.SerializeDef(ref m_headTexture, "ColorTable");
            // The two body colours live in a Colors section and are handled only when
            // SerializeEnter returns false; SerializeExit runs either way.
            if (!_s.SerializeEnter("Colors")) {
                m_bodyColor0 = _s.SerializeColor(m_bodyColor0, "Color0");
                m_bodyColor1 = _s.SerializeColor(m_bodyColor1, "Color1");
            }
            _s.SerializeExit("Colors");

            _s.Serialize(ref m_maySitOnBench, "MaySitOnBench");
            _s.Serialize(ref m_randomColor, "RandomColor");
            _s.Serialize(ref m_randomHeadMaterial, "RandomHeadMaterial");

            _s.Serialize(ref m_WeaponFlags, "WeaponFlags");

            _s.Serialize(ref m_characterType, "CharacterType");
            _s.Serialize(ref m_atlasPage, "AtlasPage");
            _s.Serialize(ref m_era, "Age");
            _s.Serialize(ref m_armorType, "ArmorType");

            // The atlas material names are only read, so this method writes no AtlasMaterials
            // section.
            if (_s.IsReader) {
                // Cleared first so that reading again replaces the list instead of appending to
                // it.
                m_bodyAtlasMaterials.Clear();

                _s.SerializeEnter("AtlasMaterials");

                // A missing ArrayCount reads as 0, and then no names are read.
                uint atlasMaterialCount = _s.OptParam("ArrayCount", 0U);
                // the maximum number of atlas materials is 6
                atlasMaterialCount = atlasMaterialCount >= 0U && atlasMaterialCount <= 6U ? atlasMaterialCount : 6U;
                
                // Names come from Element_0, Element_1 and so on. With ArrayCount 9 the clamp
                // keeps the count at 6, so Element_0 to Element_5 are read and the rest are
                // ignored.
                for (uint i = 0U; i < atlasMaterialCount; ++i) {
                    m_bodyAtlasMaterials.Add(_s.Value("Element_" + i));
                }

                _s.SerializeExit("AtlasMaterials");
            }
        }
        #endregion
        #endregion
    }
}
