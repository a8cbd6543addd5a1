/*
 * One row of the inventory list, joining an icon part and a text part. Init passes the item to
 * both, and Compare goes to the icon. A click on the icon moves the shared highlight: the
 * previously highlighted row fades out, this row fades in if it holds an item, Current is set to
 * this row, and onClick runs.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class InventoryListItemHandler : MonoBehaviour
    {
        [SerializeField]
        InventoryIconHandler m_iconHandler;

        [SerializeField]
        InventoryItemInfoHandler m_infoHandler;

        public GameObject Highlight;

        public List<EventDelegate> onClick;

        private AcierProtocol.Item m_item;

        /// <summary>
        /// Static and shared by all rows: the highlight last faded in, so the next click can fade
        /// it out.
        /// </summary>
        public static GameObject PreviousHighlight;

        /// <summary>
        /// Static: the row last clicked, which list listeners read during onClick.
        /// </summary>
        public static InventoryListItemHandler Current = null;

        public AcierProtocol.Item Item
        {
            get { return m_item; }
            private set { m_item = value; }
        }

        public bool Enabled
        {
            set
            {
                NGUITools.SetActive(gameObject, value);
            }
        }

        public void Init(AcierProtocol.Item _item)
        {
            m_item = _item;
            m_iconHandler.Init(_item);
            m_infoHandler.Init(_item);
        }

        public void Compare(AcierProtocol.Item _item)
        {
            m_iconHandler.Compare(_item);
        }

        void Awake()
        {

            
        }

        void OnEnable()
        {
            EnableEventListeners();
        }

        void OnDisable()
        {
            DisableEventListeners();
        }

        void EnableEventListeners()
        {
            EventDelegate.Add(m_iconHandler.onClick, OnClick);
        }

        void DisableEventListeners()
        {
            EventDelegate.Remove(m_iconHandler.onClick, OnClick );
        }

        void OnClick()
        {
            if (m_item != null)
            {
                if (PreviousHighlight != null)
                {
                    // Copied into a local so the finish callback deactivates this object even
                    // after PreviousHighlight has moved on.
                    GameObject fadingHighlight = PreviousHighlight;
                    TweenAlpha tween = TweenAlpha.Begin(fadingHighlight, 0.3f, 0.0f);
                    EventDelegate.Set(tween.onFinished, () => NGUITools.SetActive(fadingHighlight, false));
                }

                NGUITools.SetActive(Highlight, true);
                // Fades this row's highlight to 0.9 alpha over 0.3 seconds, then records it for
                // the next click.
                TweenAlpha.Begin(Highlight, 0.3f, 0.9f);
                PreviousHighlight = Highlight;

                Current = this;
            }
            else
            {
                if (PreviousHighlight != null)
                {
                    GameObject fadingHighlight = PreviousHighlight;
                    TweenAlpha tween = TweenAlpha.Begin(fadingHighlight, 0.3f, 0.0f);
                    EventDelegate.Set(tween.onFinished, () => NGUITools.SetActive(fadingHighlight, false));
                }

                // Rows without an item still become Current, but the list ignores the click
                // because their Item is null.
                Current = this;
            }

            foreach (var ed in onClick)
            {
                ed.Execute();
            }

           

        }

    
    }
}
