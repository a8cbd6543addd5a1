using Assets.Scripts.Database;

using SharedBaseLib;
using SharedBaseLib.Core;
using Assets.Scripts.UI.Ingame.Implementation;

using AcierProtocol;

namespace Assets.Scripts.UI.Ingame.MiniMap
{
    public class UIMiniMapUtil
    {
        static UIMiniMapUtil()
        {
        }
        private static BBDictionary<EMapIconType, string> s_minimap_icon_names;

        public static void SetSpriteByMapIconType(EMapIconType _type, UISprite _sprite)
        {
        }

        private static void Logger_ThrowingError(object _message)
        {
        }
    }
}
