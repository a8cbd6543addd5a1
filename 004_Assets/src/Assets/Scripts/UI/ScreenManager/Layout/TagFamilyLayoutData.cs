/*
 * Serializable layout data that the Unity inspector can edit. A tag name id maps to a list of
 * per-family settings, and each family carries a font size and a scale. UILayoutManager keeps a
 * list of these in m_layouts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager.Layout
{
    [Serializable]
    public class TagFamilyLayoutData
    {
        [SerializeField]
        public string TagNameId;

        [SerializeField]
        public List<FamilyLayoutData> FamiliesData;

        /// <summary>
        /// Static and not serialized, so one value is shared by all instances. It starts at null
        /// and only code changes it.
        /// </summary>
        public static FamilyLayoutData s_CurrentFamily = null;
    }

    [Serializable]
    public class FamilyLayoutData
    {
        [SerializeField]
        public EFamilyType Type;

        [SerializeField]
        public FontLayoutData FontData;

        [SerializeField]
        public float Scale;
    }

    [Serializable]
    public class FontLayoutData
    {
        [SerializeField]
        public int FontSize;
    }
}
