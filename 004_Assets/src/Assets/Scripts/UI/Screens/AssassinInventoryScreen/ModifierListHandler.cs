/*
 * Declares the inventory screen's modifier list and modifier value row. The list keeps only
 * ModifierText and TimeType, written through SetModifireText and SetTimeType. Its Enable setter,
 * Init and Unity callbacks leave everything unchanged. ModifierValueHandler keeps a name label and
 * a value label.
 */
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
        /// <summary>
        /// The second item is optional and defaults to null.
        /// </summary>
        public void Init(Item _item, Item _other = null) {}

        /// <summary>The text of the buff the list's item gives.</summary>
        public string ModifierText { get; private set; }

        /// <summary>Whether the list's modifiers wait for a time (the item is not usable yet).</summary>
        public bool TimeType { get; private set; }

        /// <summary>
        /// Stores the text as given; no formatting is applied here.
        /// </summary>
        public void SetModifireText(string _text)
        {
            ModifierText = _text;
        }

        public void SetTimeType(bool _timed)
        {
            TimeType = _timed;
        }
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
        /// <summary>
        /// Takes the stat's name key, its value and change, and its stat type and unit; the body
        /// leaves both labels as they are.
        /// </summary>
        public void Init(StringId _name, float _value, float _delta, EStatType _statType,EStatUnit _unit) {}
        private void Awake() {}
    }
}
