/*
 * Guides the item-equip step while the profile's first-contact step is at it. Activate subscribes
 * to the inventory screen's equipped-state event, raises the blocker over everything but the main
 * screen widget and pushes the popup. The first equip-state change completes the flow, whichever
 * item it was and whether it was equipped or unequipped. Deactivate removes the subscription
 * before destroying the popup and blocker.
 */
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    //9. Click on the equipped item from the list
    public partial class TutorialItemEquip : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideItemEquip); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideItemEquip);
        }

        [SerializeField]
        private FullscreenBlocker m_blocker;

        [SerializeField]
        private FullscreenBlocker m_blockerItems;

        [SerializeField]
        private UIStaticPopup m_popup;

        [SerializeField]
        private UIExtendedWrapContent m_itemContainer;

        [SerializeField]
        private UIWidget m_mainScreen;

        private UIButton m_equipButton;

        private InventoryInfoPanelHandler m_itemInfoPanel;

        private FullscreenBlocker m_itemInfoPanelBlocker;

        protected override void Awake()
        {
            base.Awake();
        }

        public override void Activate()
        {
            // The handler is registered with eventProvider under the UIInventoryManagerScreen type
            // and its handler delegate type; Deactivate removes it with the same pair.
            eventProvider.Instance.Add<UIInventoryManagerScreen, UIInventoryManagerScreen.ItemEquippedStateChangedHandler>(OnEquipmentChanged);
            m_blocker.IncrementDepth();
            // Only m_mainScreen is lifted, so that whole widget stays above the blocker.
            m_blocker.SetNonBlocked(new System.Collections.Generic.List<UIWidget>() { m_mainScreen });            
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement));
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, m_popup));

            base.Activate();
        }
     
        public override void Deactivate()
        {
            eventProvider.Instance.Remove<UIInventoryManagerScreen, UIInventoryManagerScreen.ItemEquippedStateChangedHandler>(OnEquipmentChanged);
            DestroyObject(m_popup.gameObject);
            DestroyObject(m_blocker.gameObject);

            base.Deactivate();
        }
                     
        /// <summary>
        /// Neither argument is looked at: any change ends the step.
        /// </summary>
        private void OnEquipmentChanged(Item _item, bool _equipped)
        {
            CancelTutorial();
        }
    }
}
