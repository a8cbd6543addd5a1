/*
 * One equipment slot icon backed by an NGUI UIToggle in group 6, so checking one slot unchecks the
 * others in that group. Init stores the item and switches between the active portrait and the
 * empty placeholder. Compare lights the filter icon when a selected item fits this slot's
 * category. Toggle changes fade the highlight in or out, set the static Current to this icon on
 * selection, and run onSelected or onDeSelected; clicks run onClicked.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class EquipmentIconHandler : MonoBehaviour
    {
        /// <summary>
        /// All slot toggles share this group number, which makes them mutually exclusive.
        /// </summary>
        private const int s_toggleGroup = 6;

        [SerializeField]
        UISprite m_highlightSprite;

        [SerializeField]
        EquipmentActiveIconHandler m_activeHandler;

        [SerializeField]
        EquipmentEmptyIconHandler m_emptyHandler;

        [SerializeField]
        EAlign m_align;

        [SerializeField]
        AcierProtocol.Item.EItemCategory m_category;

        [SerializeField]
        UISprite m_filterIcon;

        public List<EventDelegate> onSelected;

        public List<EventDelegate> onDeSelected;

        public List<EventDelegate> onClicked;

        private UIToggle m_toggle;

        private AcierProtocol.Item m_item;
        private bool m_selected;

        /// <summary>
        /// Shared by every instance: the icon most recently switched on. Listeners read it from
        /// inside onSelected, since the delegates carry no sender.
        /// </summary>
        public static EquipmentIconHandler Current = null;

        public enum EAlign
        {
            Left,
            Right
        }
        public enum EState
        {
            Active,
            Empty
        }

        public bool Enabled
        {
            set
            {
            }
        }

        /// <summary>
        /// Shows or hides the filter icon and the highlight sprite together, without the fade that
        /// ShowHighlight uses.
        /// </summary>
        public bool FilterIconActivated
        {
            set
            {
                NGUITools.SetActive(m_filterIcon.gameObject, value);
                NGUITools.SetActive(m_highlightSprite.gameObject, value);
            }
        }

        public bool Selected
        {
            get
            {
                return m_toggle.value;
            }
            set
            {
                m_toggle.value = value;
            }
        }

        /// <summary>The item equipped in the icon's slot, or null.</summary>
        public AcierProtocol.Item Item
        {
            get { return m_item; }
        }

        public void Init(AcierProtocol.EquippedItem _item)
        {
            // A null equipped entry becomes a null item, which shows the empty placeholder.
            Init(_item == null ? null : _item.item);
        }

        /// <summary>Highlights the icon when the item selected goes in its slot.</summary>
        public void Compare(AcierProtocol.Item _selected)
        {
            FilterIconActivated = _selected != null && _selected.Category == m_category;
        }

        public void Init(AcierProtocol.Item _item)
        {
            m_item = _item;
            UpdateState(_item != null ? EState.Active  : EState.Empty );
            if (_item != null)
                m_activeHandler.Init(_item);
            // The placeholder is set in both states; with no item it falls back to this slot's
            // inspector category.
            m_emptyHandler.Init(_item != null ? _item.category : m_category);
        }

        void Awake()
        {
            m_toggle = gameObject.GetComponent<UIToggle>();
            // Assigned in code so that every slot joins group 6 whatever the scene setup holds.
            m_toggle.group = s_toggleGroup;
            // The highlight starts visible only when the toggle is already on.
            NGUITools.SetActive(m_highlightSprite.gameObject, m_toggle.value);
        }

        void OnEnable()
        {
            EventDelegate.Add(m_toggle.onChange, OnToggleChange);
        }

        void OnDisable()
        {
            EventDelegate.Remove(m_toggle.onChange, OnToggleChange);
        }

        void OnClick()
        {
            foreach (var ed in onClicked)
            {
                ed.Execute();
            }
        }

        void OnToggleChange()
        {
            ShowHighlight(m_toggle.value);

            if (m_toggle.value)
            {
                // Current is set before onSelected runs, so handlers that read it see this icon.
                Current = this;
                foreach (var ed in onSelected)
                {
                    ed.Execute();
                }
            }
            else
            {
                foreach (var ed in onDeSelected)
                {
                    ed.Execute();
                }
            }

        }

        /// <summary>
        /// Showing fades the highlight to 0.9 alpha over 0.2 seconds. Hiding fades it to 0 and
        /// deactivates it when the tween finishes, and EventDelegate.Set replaces any earlier
        /// finish callback.
        /// </summary>
        private void ShowHighlight(bool _show)
        {
            if (_show)
            {
                NGUITools.SetActive(m_highlightSprite.gameObject, true);
                TweenAlpha.Begin(m_highlightSprite.gameObject, 0.2f, 0.9f);
            }
            else
            {
                TweenAlpha tween = TweenAlpha.Begin(m_highlightSprite.gameObject, 0.2f, 0.0f);
                EventDelegate.Set(tween.onFinished, () => NGUITools.SetActive(m_highlightSprite.gameObject, false));
            }
        }

        private void UpdateState(EState _state)
        {
            m_activeHandler.Enabled = _state == EState.Active;
            m_emptyHandler.Enabled = _state == EState.Empty;
        }
    }
}
