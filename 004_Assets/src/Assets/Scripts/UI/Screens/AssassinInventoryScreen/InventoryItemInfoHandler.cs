/*
 * Fills the text part of an inventory row: the class name and value name for the item, and its
 * Trials count as the value with an "x" unit label. Clicks are forwarded to the onClick delegate
 * list.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Localization;
using UnityEngine;
using ClassNameUtils = Assets.Scripts.UI.Screens.AssassinInventoryScreen.AssassinInventoryUtils.ClassNameUtils;
using ValueNameUtils = Assets.Scripts.UI.Screens.AssassinInventoryScreen.AssassinInventoryUtils.ValueNameUtils;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class InventoryItemInfoHandler : MonoBehaviour
    {
        [SerializeField]
        UIExtendedLabel m_titleLabel;

        [SerializeField]
        UIExtendedLabel m_levelLabel;

        [SerializeField]
        UIExtendedLabel m_valueLabel;

        [SerializeField]
        UIExtendedLabel m_unitLabel;

        public List<EventDelegate> onClick;

        public void Init(AcierProtocol.Item _item)
        {
            var nameId = ClassNameUtils.GetName(_item);
            m_titleLabel.loc(nameId);
            
            var value = ValueNameUtils.GetValueName(_item);

            m_levelLabel.loc(value);

            // Trials 3 shows "3" beside the "x" unit label.
            m_valueLabel.loc(_item.Trials.ToString());
            m_unitLabel.loc("x");
            
        }

        void Awake()
        {
            
        }

        void OnClick()
        {
            foreach (var ed in onClick)
            {
                ed.Execute();
            }
        }
    }
}
