/*
 * Guides the item-select step while the profile's first-contact step is at it. Activate raises the
 * blocker with the item list and the inspector's custom widgets above it, pushes the popup and
 * hooks the list's selection-change event. The first selection change completes the flow, whose
 * Deactivate destroys the blocker and popup objects.
 */
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using AcierProtocol;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    //8. Tap on one of the items to select it
    public partial class TutorialItemSelect : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcGuideItemSelect); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcGuideItemSelect);
        }

        [SerializeField]
        private FullscreenBlocker m_blocker;

        [SerializeField]
        private FullscreenBlocker m_blockerItems;

        [SerializeField]
        private UIStaticPopup m_popup;

        [SerializeField]
        private UIExtendedWrapContent m_itemContainer;

        private InventoryListItemHandler m_equippableItem;

        protected override void Awake()
        {
            base.Awake();
        }

        public override void Activate()
        {
            m_blocker.IncrementDepth();
            // Copying m_customs into a new list leaves the serialized list unchanged; a null
            // m_customs makes the List constructor throw.
            m_blocker.SetNonBlocked(new System.Collections.Generic.List<UIWidget>(m_customs) { m_itemContainer.GetComponent<UIWidget>() });
            board.Instance.Dispatch(new UIPopup.PopupEvent(m_popup, UIPopup.EEvent.AddDepthIncrement));
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, m_popup));
            // Takes the first InventoryListHandler found on the container or its parents, inactive
            // ones included; if there is none, the [0] index throws.
            EventDelegate.Add(m_itemContainer.GetComponentsInParent<InventoryListHandler>(true)[0].onSelectionChange, OnItemClicked);

            base.Activate();
        }

        public override void Deactivate()
        {
            DestroyObject(m_blocker.gameObject);
            DestroyObject(m_popup.gameObject);

            base.Deactivate();
        }

        private void OnItemClicked()
        {
            CancelTutorial();
        }

    }
}
