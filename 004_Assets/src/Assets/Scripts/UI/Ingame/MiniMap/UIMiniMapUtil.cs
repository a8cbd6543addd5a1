/*
 * Maps each map icon type to a sprite name and sets it on an NGUI sprite. The static constructor
 * builds the table once, before first use, from every declared enum value except Invalid.
 * SetSpriteByMapIconType looks the type up and logs an error when it is missing.
 */
using Assets.Scripts.Database;

using SharedBaseLib;
using SharedBaseLib.Core;
using Assets.Scripts.UI.Ingame.Implementation;

using AcierProtocol;

namespace Assets.Scripts.UI.Ingame.MiniMap
{
    public class UIMiniMapUtil
    {
        /// <summary>
        /// Each map icon type has its sprite: hud_minimap_icon_ and the type's name (player, enemy, assassinate...).
        /// </summary>
        static UIMiniMapUtil()
        {
            s_minimap_icon_names = new BBDictionary<EMapIconType, string>();
            foreach (EMapIconType type in System.Enum.GetValues(typeof(EMapIconType)))
            {
                if (type != EMapIconType.Invalid_EMapIconType)
                {
                    // The suffix is stripped and the rest lowered. For example,
                    // Player_EMapIconType becomes hud_minimap_icon_player.
                    s_minimap_icon_names[type] = "hud_minimap_icon_" + type.ToString().Replace("_EMapIconType", string.Empty).ToLowerInvariant();
                }
            }
        }
        private static BBDictionary<EMapIconType, string> s_minimap_icon_names;

        public static void SetSpriteByMapIconType(EMapIconType _type, UISprite _sprite)
        {
            string spriteName;
            if (!s_minimap_icon_names.TryGetValue(_type, out spriteName))
            {
                // This is reached for Invalid or for any value outside the enum's declared
                // members. The sprite keeps its current name.
                Logger_ThrowingError("No minimap icon for " + _type);
                return;
            }
            _sprite.spriteName = spriteName;
        }

        private static void Logger_ThrowingError(object _message)
        {
            // This writes to Unity's error log and returns; no exception is thrown.
            UnityEngine.Debug.LogError(_message);
        }
    }
}
