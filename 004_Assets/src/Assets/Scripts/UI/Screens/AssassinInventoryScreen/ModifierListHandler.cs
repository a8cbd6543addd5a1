using AcierProtocol;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.UI.Localization;
using Database;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class ModifierListHandler : MonoBehaviour
    {
        [SerializeField] private UITable m_scrollTable;
        [SerializeField] private GameObject m_modifierPrefab;
        [SerializeField] private UIScrollView m_scrollView;
        [SerializeField] private BoxCollider m_boxCollider;
        public bool Enable { set { } }
        public void Init(Item _item, Item _other = null) {}
        private void Awake()
        { }
        private void OnEnable() {}
        private void OnDisable() {}
        private void ClearList() {}
        private void OnTableRepositionCallback() {}

    }

    public class ModifierValueHandler : MonoBehaviour
    {
        [SerializeField]
        private UIExtendedLabel m_nameLabel;
        [SerializeField]
        private UIExtendedLabel m_valueLabel;
        public bool Enable
        {
            set { }
        }
        public void Init(StringId _name, float _value, float _delta, EStatType _statType,EStatUnit _unit) {}
        private void Awake() {}
    }
}
