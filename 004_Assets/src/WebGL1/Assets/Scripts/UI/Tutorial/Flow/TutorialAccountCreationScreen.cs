using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public class TutorialAccountCreationScreen : TutorialFlowBase
    {
        public override void Activate()
        {
        }

        public override void Deactivate()
        {
        }
    }
}
