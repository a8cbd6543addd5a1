using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// The colours the user interface paints with.
    /// </summary>
    public static class ColorDefinitions
    {
        /// <summary>The main colour of a portrait's body.</summary>
        public static readonly Color PortraitColor_Body_0 = new Color(0.55f, 0.08f, 0.08f);

        /// <summary>The secondary colour of a portrait's body.</summary>
        public static readonly Color PortraitColor_Body_1 = new Color(0.85f, 0.82f, 0.74f);
    }
}
