/*
 * Registers a flow for the profile-creation first-contact step whose Activate and Deactivate are
 * empty, so showing it changes no UI and nothing here completes it.
 */
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public class TutorialAccountCreationScreen : TutorialFlowBase
    {
        public override STutorialFlowId Index
        {
            get { return new STutorialFlowId(AcierProtocol.ETutorialFirstContactStep.TutFcProfileCreation); }
        }

        public override bool ConditionAllowShow()
        {
            return IsFirstContactStep(AcierProtocol.ETutorialFirstContactStep.TutFcProfileCreation);
        }

        public override void Activate()
        {
        }

        public override void Deactivate()
        {
        }
    }
}
