/*
 * MonoBehaviour holding inspector references to a time label and a buff sprite, plus a nested
 * BuffData type.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class BuffHandler : MonoBehaviour
    {
        [SerializeField]
        UIExtendedLabel m_timeLabel;

        [SerializeField]
        UISprite m_buffSprite;

        void Awake()
        {
        }

        public class BuffData
        {
        }
    }
}
