using System.Collections.Generic;
using Assets.Scripts.UI.ScreenManager.Layout;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    [System.Serializable]
    public class UILayoutManager : MonoBehaviour
    {
        /// <summary>
        /// The layouts of the UI: the menus', a mission's, a duel's.
        /// </summary>
        public enum ELayoutType
        {
            BaseLayout,
            InGameLayout,
            PvPLayout
        }

        private ELayoutType m_layout;

        /// <summary>
        /// Lays the UI out as the layout says.
        /// </summary>
        public void SetLayout(ELayoutType _layout)
        {
            // The layout is stored before the refresh, so RefreshLayout reads the new value.
            m_layout = _layout;
            RefreshLayout();
        }

        private UILabel m_debugText;

        public List<EventDelegate> OnLayoutOptionsChanged;

        [SerializeField]
        private List<TagFamilyLayoutData> m_layouts;

        private EFamilyType m_selectedFamilyType;

        public Assets.Scripts.UI.ScreenManager.Layout.EFamilyType SelectedFamilyType
        {
            set{}
        }

        public void RefreshLayout()
        {
        }

        void Awake()
        {
        }
    }
}
