using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public partial class TutorialEulaScreen : TutorialFlowBase 
    {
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
