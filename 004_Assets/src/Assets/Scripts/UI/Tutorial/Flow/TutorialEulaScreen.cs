/*
 * Shows the TutFcEula step while the profile's step counter is at it. Activate dispatches a depth
 * increment and a push for the shared tutorial static popup rather than a popup of its own, and
 * raises no blocker. Deactivate only does the base work.
 */
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public partial class TutorialEulaScreen : TutorialFlowBase 
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcEula); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcEula);
        }

        public override void Activate()
        {
            board.Instance.Dispatch(new Event(UIPopup.EEvent.AddDepthIncrement, UITutorialStaticPopup.Instance.Popup));
            board.Instance.Dispatch(new Event(UIPopup.EEvent.Push, UITutorialStaticPopup.Instance.Popup));

            base.Activate();
        }

        public override void Deactivate()
        {
            base.Deactivate();
        }
    }
}
