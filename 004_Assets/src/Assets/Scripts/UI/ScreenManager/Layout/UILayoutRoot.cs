/*
 * Serializable enum of family types; None is first, so it is the default value 0.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager.Layout {
    [Serializable]
    public enum EFamilyType {
        None,
        IphoneDPI326,
        IPadRetinaDPI264,
        IPadDPI132,
    }
}
