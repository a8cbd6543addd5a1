using UnityEngine;

namespace Assets.Scripts.UI.Ingame
{
    /// <summary>
    /// What the user interface shows of an item kind: its preview picture.
    /// </summary>
    public class ItemHeader : ScriptableObject
    {
        /// <summary>The picture of the item as the armoury previews it.</summary>
        public Texture HangarPreview;
    }
}
