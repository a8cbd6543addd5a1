/*
 * A database entry for an item: its era, item type, weapon type, and the prefab, image and image
 * mask resources. Values come in through write-only properties, with the weapon type readable
 * through Type_WeaponType. Serialize moves them to and from data after the base fields.
 */
using SharedBaseLib;
using SharedBaseLib.Serialization;

using AcierProtocol;

using UnityEngine;

using AssetBundleData;

namespace Database {
    [Database("ItemDefinition")]
    public class ItemDef : DBEntry {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum EItemType {
            Weapon = 0,
            Boots,
            Shoulder,
            Chest,
            HiddenBlade,
            Legs,
            Insignia,
            HC_Packages,
            Premium,
            Dye,
            Decryption,
            Shop_Categories,
            Interactable,
            Prop,
            Consumables,
            Social
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum EWeaponTypes {
            /// <summary>
            /// Each value is a single bit, so types combine with |: Bow | Arrow is 2 + 64 = 66.
            /// </summary>
            Dagger = 1,
            Bow = 2,
            Crossbow = 4,
            Sword = 8,
            TwoHand = 16,
            Quiver = 32,
            Arrow = 64,
            Bolt = 128,
            Polearm = 256,
            NoWeapon = 512,
            OneHandedSword = 1024,
            TwoHandedSword = 2048,
            LongSword = 4096,
            Electric = 8192,
            Cane = 16384
        }

        EEra m_era = EEra.Common;
        /// <summary>
        /// Common and Prop apply until a value is set or read.
        /// </summary>
        EItemType m_itemType = EItemType.Prop;
        UnityResource m_itemPrefab;
        EWeaponTypes m_weaponType;

        UnityResource m_itemImage;
        UnityResource m_itemImageMask;

        public ItemDef(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo) {

        }

        public EEra Age { set { m_era = value;}}
        public EItemType ItemType {set {m_itemType = value;}}
        public UnityResource ItemPrefab {set {m_itemPrefab = value; }}
        public EWeaponTypes WeaponType {set { m_weaponType = value; }}
        /// <summary> The weapon type of the item, as the weapon handler reads it </summary>
        public EWeaponTypes Type_WeaponType { get { return m_weaponType; } }
        public UnityResource ItemImage {set {m_itemImage = value;}}
        public UnityResource ItemImageMask {set {m_itemImageMask = value;}}
        public override void Serialize(DataSerializerBase _s) {
            base.Serialize(_s);

            _s.Serialize(ref m_era, "Era");
            _s.Serialize(ref m_itemType, "ItemType");

            _s.Serialize(ref m_weaponType, "WeaponType");

            // Clearing the prefab first makes SerializeUnityRef build a new UnityResource on read
            // instead of reading into the old one. The image fields are not cleared, so re-reading
            // reuses their existing objects.
            if (_s.IsReader) {
                m_itemPrefab = null;
            }
            UnityResource.SerializeUnityRef(_s, ref m_itemPrefab, "ItemPrefab");

            UnityResource.SerializeUnityRef(_s, ref m_itemImage, "ItemImage");
            UnityResource.SerializeUnityRef(_s, ref m_itemImageMask, "ItemImageMask");
        }

        /// <summary>
        /// Only the prefab's loaded object is dropped; the images keep theirs.
        /// </summary>
        public override void ClearCache()
        {
            if (m_itemPrefab != null)
            {
                m_itemPrefab.ClearCache();
            }
        }
    }    
}
