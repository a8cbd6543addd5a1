using System.Collections.Generic;
using Assets.Scripts.UI.ScreenManager.Layout;
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    [System.Serializable]
    public class UILayoutManager : MonoBehaviour
    {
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
