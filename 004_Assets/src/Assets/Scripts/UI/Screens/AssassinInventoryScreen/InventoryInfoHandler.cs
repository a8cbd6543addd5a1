/*
 * Shows the used-versus-total slot summary with buy and show-all buttons, whose clicks are
 * forwarded to the onBuyInventory and onShowAll delegate lists. Init formats the label from a
 * localized string, with the used count under "0" and the total under "1". It then sets the
 * GameObject active according to the stored enabled flag.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Localization;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class InventoryInfoHandler : MonoBehaviour
    {
        public struct Data
        {
            public int TotalSpace;
            public int UsedSpace;
        }

        [SerializeField]
        UIButton m_buyButton;

        [SerializeField]
        UIButton m_showAllButton;

        [SerializeField]
        UIExtendedLabel m_label;


        public List<EventDelegate> onBuyInventory;

        public List<EventDelegate> onShowAll;

        /// <summary>
        /// Seeded from the component's enabled flag in Awake or set through Enable; it takes effect
        /// at the next Init, not at once.
        /// </summary>
        private bool m_enabled;


        private static readonly StringId s_InfoId = new StringId(7629);


        public bool Enable
        {
            set
            {
                m_enabled = value;
            }
        }

        public void Init(Data _data)
        {
            var format = s_InfoId.GetLocalizedString() ;

            var parameters = new KeyValuePair<string, string>[]
            {
                new KeyValuePair<string, string>("0", _data.UsedSpace.ToString()),
                new KeyValuePair<string, string>("1", _data.TotalSpace.ToString()),
            };

            // UsedSpace 12 and TotalSpace 20 fill the "0" and "1" placeholders with 12 and 20.
            m_label.loc(format, parameters);

            UpdateHandler();
        }

        void Awake()
        {
            m_enabled = enabled;
        }

        void OnEnable()
        {
            // The button handlers are attached only while this component is enabled.
            EventDelegate.Add(m_buyButton.onClick, OnBuyButtonClick);
            EventDelegate.Add(m_showAllButton.onClick, OnShowAllButtonClick);
        }

        void OnDisable()
        {
            EventDelegate.Remove(m_buyButton.onClick, OnBuyButtonClick);
            EventDelegate.Remove(m_showAllButton.onClick, OnShowAllButtonClick);
        }



        private void UpdateHandler()
        {
            EnableHandler(m_enabled);
        }

        private void EnableHandler(bool _enable)
        {
            NGUITools.SetActive(gameObject, _enable);

        }

        private void OnBuyButtonClick()
        {
            foreach (var ed in onBuyInventory)
            {
                ed.Execute();
            }
        }

        private void OnShowAllButtonClick()
        {
            foreach (var ed in onShowAll)
            {
                ed.Execute();
            }
        }


    }
}
