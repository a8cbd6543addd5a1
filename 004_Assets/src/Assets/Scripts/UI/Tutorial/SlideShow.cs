/*
 * The intro-mission slideshow step may show while the profile's first-contact step is
 * TutFcIntroMission; its activation and deactivation only set the base active flag.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial
{
    public partial class SlideShow : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcIntroMission); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcIntroMission);
        }

        [SerializeField]
        private UIWidget m_background;

        public override void Activate()
        {
            base.Activate(); 
        }

        public override void Deactivate()
        {
            base.Deactivate();
        }
    }
}
