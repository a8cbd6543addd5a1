/*
 * Runs the assassin-creation first-contact step as a parent flow that spawns a TutorialAssassinTab
 * child flow. It completes once the assassin selection screen is on top and visible and lists at
 * least one real assassin. The child is created in Activate and destroyed in both Deactivate and
 * OnDestroy, so whichever of those runs first removes it.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Tutorial.Flow;
using Assets.Scripts.UI.Utils;
using AcierProtocol;
using UIAssassinSummaryScreen = Assets.Scripts.UI.Screens.AssassinSelectionScreen.AssassinSelectionDetails;
using UIAssassinSlotData = Assets.Scripts.UI.Behaviours.UIAssassinSelectionHelper;
using UIAssassinOverviewPage = Assets.Scripts.UI.Screens.AssassinSelectionScreen.AssassinDetailsHandler;

namespace Assets.Scripts.UI.Tutorial
{
    public class AssassinCreationTutorial : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcAssassinCreation); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcAssassinCreation);
        }

        public override void Activate()
        {
            // Creates the child under this object's transform and hooks OnScreenChanged to it, so
            // the checks below run on the child's events.
            TutorialFlowBase flow = TutorialManager.Instance.CreateTutorialFlow<TutorialAssassinTab>(transform);
            this.AddChildFlow(flow);
            flow.AddEventDelegate(OnScreenChanged);
        }

        public override void Deactivate()
        {
            TutorialManager.Instance.DestroyTutorialFlow<TutorialAssassinTab>();
        }

        protected override void OnDestroy()
        {
            // We have to be able to destroy children that has not been initialized.
            base.OnDestroy();
            
            TutorialManager.Instance.DestroyTutorialFlow<TutorialAssassinTab>();
        }

        private void OnScreenChanged()
        {
            // Only continue if the correct screen is up and all required UI items are initialized.
            // Note this implicitly checks that the child flow has been created.
            UIAssassinSummaryScreen assassinSummaryScreen = ScreenDependencies.Instance.UIStateStackController.GetTopScreenOfType<UIAssassinSummaryScreen>();
            UIAssassinSlotData assassinSlotData = GetControlObject<UIAssassinSlotData>();
            UIAssassinOverviewPage assassinOverviewPage = GetControlObject<UIAssassinOverviewPage>();
            if (assassinSlotData == null || assassinSummaryScreen == null
                || assassinSummaryScreen.CachedViewedRootTransform == null
                || assassinSummaryScreen.CachedViewedRootTransform.activeInHierarchy == false
                || assassinOverviewPage == null)
            {
                return;
            }
            // Check to make sure list is initialized.
            List<Assassin> allAssassins = new List<Assassin>(assassinSlotData.AllAssassins);
            // Remove returns true while it still finds a null, so the loop strips every empty
            // slot. For example, [A, null, B, null] becomes [A, B] with Count 2, while an all-null
            // list ends at Count 0 and the flow keeps waiting.
            while (allAssassins.Remove(null)) {}
            if (allAssassins.Count == 0)
            {
                return;
            }

            // Hands CompleteFlow a span of 250 milliseconds instead of using the parameterless
            // overload.
            CompleteFlow(TimeSpan.FromMilliseconds(250f));
        }
    }
}
