/*
 * A swipe page indicator that requires a UIAlignmentBox on its object and appears in the NGUI
 * component menu. It keeps a prefab, a show-only-if-needed flag and a list of toggles, and its
 * methods contain no statements.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.NGUIExtensions.Swiper
{
    [RequireComponent(typeof(UIAlignmentBox))]
    [AddComponentMenu("NGUI/Interaction/Swipe Page Indicator")]
    public class UIPageIndicator : MonoBehaviour
    {
        private const int GroupIndex = 0;

        public GameObject PageIndicatorPrefab;
        public bool ShowOnlyIfNeeded;

        private UIAlignmentBox m_indicatorsBoxContainer;
        private readonly List<UIToggle> m_pageIndicators = new List<UIToggle>();

        private void OnDestroy()
        {
        }

        public void SelectPage(int _selectedPage, int _maxPages)
        {
        }

        private void Awake()
        {
        }

        private void UpdatePageIndicaters(int _count)
        {
        }
    }
}
