/*
 * Marks a UI spot tied to a screen id, and exposes a default position that only this class can
 * set.
 */
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager.SceenPlaceholder
{
    [AddComponentMenu("UI/Placeholder")]
    public class UIPlaceholder : MonoBehaviour
    {
        [SerializeField]
        private EScreenID m_id;

        public Vector3 DefaultPosition { get; private set; }

        void Awake()
        {
        }
    }
}
