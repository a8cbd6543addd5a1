using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame
{
    /// <summary>
    /// The headers of the items' kinds: what the user interface shows of them (their preview, a resource named
    /// after the kind).
    /// </summary>
    public class WeaponController
    {
        private const string c_previewFolder = "UI/Items/";

        private static WeaponController s_instance;

        private readonly Dictionary<string, ItemHeader> m_headers = new Dictionary<string, ItemHeader>();

        public static WeaponController GetInstance()
        {
            return s_instance ?? (s_instance = new WeaponController());
        }

        /// <summary>The header of the item kind, null when the kind is unknown.</summary>
        public ItemHeader GetItemHeader(string _itemTypeId)
        {
            if (string.IsNullOrEmpty(_itemTypeId))
            {
                return null;
            }
            ItemHeader header;
            if (!m_headers.TryGetValue(_itemTypeId, out header))
            {
                header = ScriptableObject.CreateInstance<ItemHeader>();
                header.name = _itemTypeId;
                header.HangarPreview = Resources.Load<Texture>(c_previewFolder + _itemTypeId);
                m_headers[_itemTypeId] = header;
            }
            return header;
        }
    }
}
