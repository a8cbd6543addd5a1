/*
 * Holds the UIPlaceholder markers in one array set in the inspector; UISceneData references this
 * component.
 */
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager.SceenPlaceholder
{
    [AddComponentMenu("UI/Placeholders")]
    public class UIPlaceholders : MonoBehaviour
    {
        [SerializeField]
        private UIPlaceholder[] m_placements;
    }
}
